/*
 * A button control with an image, a text label and a flyout menu, driven by three dependency
 * properties. Each property's change callback copies the new value straight into a named element:
 * ButtonImage, ButtonTextLabel or ButtonItem. The mouse handlers give press and hover feedback by
 * swapping the image's RenderTransform and the button's drop shadow, and mouse-down also opens
 * FlyoutMenu. Every mouse handler returns early while ButtonEnabled is false, and turning
 * ButtonEnabled off also shows BtnDisabledBorder.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace MyPod.Controls
{
    /// <summary>
    /// Interaction logic for EZMDropdownButton.xaml
    /// </summary>
    public partial class EZMDropdownButton : UserControl
    {
        /// <summary>
        /// No default value is given, so ButtonImage stays empty until IdleImage is first set and
        /// the callback runs.
        /// </summary>
        public static readonly DependencyProperty IdleImageProperty =
            DependencyProperty.Register("IdleImage", typeof(ImageSource), typeof(EZMDropdownButton),
              new PropertyMetadata(ButtonIdleImagePropertyChanged));
        public static readonly DependencyProperty ButtonTextProperty =
            DependencyProperty.Register("ButtonText", typeof(string), typeof(EZMDropdownButton),
              new PropertyMetadata(ButtonTextPropertyChanged));
        /// <summary>
        /// A bool dependency property with no explicit default starts as false; the constructor
        /// sets it to true.
        /// </summary>
        public static readonly DependencyProperty ButtonEnabledProperty =
            DependencyProperty.Register("ButtonEnabled", typeof(bool), typeof(EZMDropdownButton),
              new PropertyMetadata(ButtonEnabledPropertyChanged));
        public string ButtonText
        {
            get => (string)GetValue(ButtonTextProperty);
            set => SetValue(ButtonTextProperty, value);
        }
        public bool ButtonEnabled
        {
            get => (bool)GetValue(ButtonEnabledProperty);
            set => SetValue(ButtonEnabledProperty, value);
        }
        public ImageSource IdleImage
        {
            get => (ImageSource)GetValue(IdleImageProperty);
            set => SetValue(IdleImageProperty, value);
        }

        public EZMDropdownButton()
        {
            InitializeComponent();

            // This is set after InitializeComponent because the callback touches ButtonItem and
            // BtnDisabledBorder, which exist only once the XAML is loaded. Moving from the default
            // false to true fires the callback, which enables ButtonItem and hides the disabled
            // border.
            ButtonEnabled = true;
        }

        private static void ButtonIdleImagePropertyChanged(DependencyObject sender,
          DependencyPropertyChangedEventArgs e)
        {
            var control = (EZMDropdownButton)sender;
            control.ButtonImage.Source = (ImageSource)e.NewValue;
        }

        /// <summary>
        /// This runs on every change of ButtonEnabled, including the constructor's first
        /// assignment, and keeps the inner button's IsEnabled and the disabled border in step.
        /// </summary>
        public static void ButtonEnabledPropertyChanged(DependencyObject sender,
         DependencyPropertyChangedEventArgs e)
        {
            var control = (EZMDropdownButton)sender;
            control.ButtonItem.IsEnabled = (bool)e.NewValue;
            SetDisabledBorder((bool)e.NewValue, control);
        }

        public static void ButtonTextPropertyChanged(DependencyObject sender,
           DependencyPropertyChangedEventArgs e)
        {
            var control = (EZMDropdownButton)sender;
            control.ButtonTextLabel.Text = (string)e.NewValue;
        }

        private void Button_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (ReturnIfDisabled()) return;
            TransformGroup transformGroup = new TransformGroup();
            // Shrinks the image to 0.8 about the point at half its rendered size, for example (50,
            // 30) for a 100 by 60 image. The 5 px upward translate is added to the group first, so
            // it is applied before the scale.
            ScaleTransform transform = new ScaleTransform(0.8f, 0.8f, ButtonImage.ActualWidth / 2, ButtonImage.ActualHeight / 2);
            TranslateTransform translateTransform = new TranslateTransform(0, -5);
            transformGroup.Children.Add(translateTransform);
            transformGroup.Children.Add(transform);
            ButtonImage.RenderTransform = transformGroup;
            // The flyout opens on mouse-down itself, not on a completed click.
            FlyoutMenu.IsOpen = true;
        }
        private void Button_MouseUp(object Sender, MouseButtonEventArgs e)
        {
            if (ReturnIfDisabled()) return;
            ButtonImage.UseLayoutRounding = true;
            // This is the same shadow as on hover, so releasing the press returns the button to
            // its hover look.
            ButtonItem.Effect = new DropShadowEffect()
            {
                Direction = 300,
                BlurRadius = 20,
                ShadowDepth = 5,
                Opacity = 0.5
            };
            TransformGroup transformGroup = new TransformGroup();
            TranslateTransform translateTransform = new TranslateTransform(0, -5);
            transformGroup.Children.Add(translateTransform);
            // Only the 5 px lift is assigned, with no scale, which undoes the shrink applied on
            // mouse-down.
            ButtonImage.RenderTransform = translateTransform;
        }
        private void Button_MouseEnter(object sender, MouseEventArgs e)
        {
            if (ReturnIfDisabled()) return;
            ButtonImage.UseLayoutRounding = true;
            ButtonItem.Effect = new DropShadowEffect()
            {
                Direction = 300,
                BlurRadius = 20,
                ShadowDepth = 5,
                Opacity = 0.5
            };
            TransformGroup transformGroup = new TransformGroup();
            TranslateTransform translateTransform = new TranslateTransform(0, -5);
            transformGroup.Children.Add(translateTransform);
            ButtonImage.RenderTransform = translateTransform;
        }
        private void Button_MouseLeave(object sender, MouseEventArgs e)
        {
            if (ReturnIfDisabled()) return;
            // Removing the shadow and resetting the offset to (0, 0) returns the button to its
            // resting look.
            ButtonItem.Effect = null; ;
            TransformGroup transformGroup = new TransformGroup();
            TranslateTransform translateTransform = new TranslateTransform(0, 0);
            transformGroup.Children.Add(translateTransform);
            ButtonImage.RenderTransform = translateTransform;
        }
        /// <summary>
        /// Hidden, unlike Collapsed, keeps the border's layout space, so the layout does not shift
        /// when it is toggled.
        /// </summary>
        private static void SetDisabledBorder(bool enabbled, EZMDropdownButton sender)
        {
            if (enabbled) sender.BtnDisabledBorder.Visibility = Visibility.Hidden;
            else sender.BtnDisabledBorder.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Returns true when the caller should return without acting.
        /// </summary>
        private bool ReturnIfDisabled()
        {
            return (!this.ButtonEnabled);
        }
    }
}
