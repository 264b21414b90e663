using System;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using SWC = System.Windows.Controls;

namespace MyPod.View.DeviceSettings
{
    /// <summary>Edits a text box by removing any whitespace the user types or pastes.</summary>
    internal class DisallowWhitespaceButtonEdit : ButtonEdit
    {
        /// <summary>
        /// Listens for the routed TextChanged of the inner text box, so both typed and pasted text
        /// pass through the same stripping.
        /// </summary>
        public DisallowWhitespaceButtonEdit ( )
        {
            AddHandler( SWC.Primitives.TextBoxBase.TextChangedEvent , new TextChangedEventHandler( OnTextChanged ) );
        }

        private void OnTextChanged ( object sender , TextChangedEventArgs e )
        {
            if( e.OriginalSource is TextBox textBox )
            {
                var text = textBox.Text;
                // Setting Text below raises TextChanged again; the second pass finds no whitespace
                // and stops here, which keeps the handler from recursing.
                if( text.Any( char.IsWhiteSpace ) )
                {
                    // Save the beginning CaretIndex, SelectionStart and SelectionLength
                    int caretIndex = textBox.CaretIndex;
                    int selectionStart = textBox.SelectionStart;
                    int selectionLength = textBox.SelectionLength;

                    int selectionStartMod = 0;
                    int selectionLengthMod = 0;
                    int caretPositionMod = 0;

                    // First step: Strip the whitespace from the text
                    // count the amount of white space in the entire text
                    var textLength = text.Length;
                    // The stripped text is exactly this many characters shorter, e.g. "a b c" (5)
                    // with 2 spaces becomes "abc" (3).
                    var whitespaceCount = text.Count( char.IsWhiteSpace );

                    var copyFrom = 0;
                    int i = 0;

                    // Set a new string builder with the size which is 
                    // required to hold the trimmed text.  This avoids
                    // unnecessary allocs/moves while the text is rebuilt
                    var builder = new StringBuilder(
                        textLength - whitespaceCount,
                        Math.Max( 1 , textLength - whitespaceCount ) );

                    // Copies each run of non-whitespace in one Append and skips the whitespace
                    // character itself.
                    while( i < textLength )
                    {
                        if( char.IsWhiteSpace( text, i ) )
                        {
                            // A whitespace character strictly inside the selection shrinks its
                            // length; one before the selection start shifts the start instead.
                            builder.Append( text, copyFrom, i - copyFrom );

                            // Handling for Selection... Decrement if whitespace occurred
                            // within the range of the existing text box selection.
                            if( selectionStart < i && ( selectionStart + selectionLength ) > i )
                            {
                                selectionLengthMod--;
                            }
                            else if( selectionStart > i )
                            {
                                selectionStartMod--;
                            }

                            // Handling for CaretIndex position
                            if( caretIndex > i )
                                caretPositionMod--;

                            copyFrom = i + 1;
                        }

                        ++i;
                    }

                    // Appends the tail after the last whitespace, or the whole text when none
                    // precedes the end.
                    builder.Append( text, copyFrom, i - copyFrom );

                    // Replace the text with the stripped-down text
                    textBox.Text = builder.ToString();

                    // Lastly, Update the values for the TextBox
                    textBox.CaretIndex = caretIndex + caretPositionMod;
                    // Caret and selection are restored after Text is replaced, because replacing
                    // the text resets them.
                    textBox.SelectionStart = selectionStart + selectionStartMod;
                    textBox.SelectionLength = selectionLength + selectionLengthMod;
                }
            }
        }
    }
}
