/*
 * Removes every whitespace character from the editor's inner text box whenever its text changes.
 * It then restores the caret and selection, shifting each left by the number of removed characters
 * that came before it. The constructor hooks the bubbling TextChanged routed event, and the
 * handler rebuilds the text in one pass.
 */
using DevExpress.Xpf.Editors;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace MyPod.View.DeviceSettings
{
    class DisallowWhitespaceTextEdit : TextEdit
    {
        public DisallowWhitespaceTextEdit()
        {
            AddHandler(
                TextBoxBase.TextChangedEvent,
                new TextChangedEventHandler(OnTextChanged));
        }

        void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // The event bubbles up from the TextEdit's inner editor, so OriginalSource is the
            // TextBox that actually holds the text.
            var senderTextBox = e.OriginalSource as TextBox;
            if (senderTextBox != null)
            {
                var originalText = senderTextBox.Text;
                // Assigning the cleaned text raises TextChanged again. This check makes that
                // second call do nothing, so the handler doesn't keep recursing.
                if (originalText.Any(char.IsWhiteSpace)) //If original text contains whitespaces
                {
                    var originalCaretIndex = senderTextBox.CaretIndex;
                    var originalSelectionStart = senderTextBox.SelectionStart;
                    var originalSelectionLength = senderTextBox.SelectionLength;

                    var selectionStartAdjustment = 0;
                    var selectionLengthAdjustment = 0;
                    var caretIndexAdjustment = 0;

                    var originalTextLength = originalText.Length;
                    var whiteSpaceCount = originalText.Count(char.IsWhiteSpace);
                    var lastWhiteSpaceIndex = 0;
                    var insertionIndex = 0;

                    // Max capacity equals the exact output length (at least 1, as StringBuilder
                    // requires), so any miscount in the copy loop throws instead of growing silently.
                    var outputStringBuilder = new StringBuilder(
                        capacity: originalTextLength - whiteSpaceCount,
                        maxCapacity: System.Math.Max(1, originalTextLength - whiteSpaceCount));

                    // Copies each run of text that lies between whitespace characters. Example:
                    // "ab c d" with the caret at 6 becomes "abcd". The whitespace at 2 and 4 both
                    // lie before the caret, so it moves to 4.
                    while (insertionIndex < originalTextLength)
                    {
                        if (char.IsWhiteSpace(originalText, insertionIndex))
                        {
                            outputStringBuilder.Append(originalText, lastWhiteSpaceIndex, insertionIndex - lastWhiteSpaceIndex);
                            // A whitespace strictly inside the selection shortens it, and one
                            // before its start shifts it left. For "a b c" fully selected (start
                            // 0, length 5), both spaces are inside, so the length becomes 3 over
                            // "abc".
                            if (originalSelectionStart < insertionIndex &&
                                originalSelectionStart + originalSelectionLength > insertionIndex)
                            {
                                selectionLengthAdjustment--;
                            }
                            else if (originalSelectionStart > insertionIndex)
                            {
                                selectionStartAdjustment--;
                            }

                            if (originalCaretIndex > insertionIndex)
                                caretIndexAdjustment--;

                            // The next segment to copy starts just after this whitespace
                            // character.
                            lastWhiteSpaceIndex = insertionIndex + 1;
                        }

                        insertionIndex++;
                    }
                    // Appends the tail after the last whitespace, which the loop itself never
                    // copies.
                    outputStringBuilder.Append(originalText, lastWhiteSpaceIndex, insertionIndex - lastWhiteSpaceIndex);

                    senderTextBox.Text = outputStringBuilder.ToString();
                    senderTextBox.CaretIndex = originalCaretIndex + caretIndexAdjustment;
                    senderTextBox.SelectionStart = originalSelectionStart + selectionStartAdjustment;
                    senderTextBox.SelectionLength = originalSelectionLength + selectionLengthAdjustment;
                }
            }
        }
    }
}
