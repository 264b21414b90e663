/*
 * Draws a lock indicator whose locked state and fill are dependency properties, so XAML can bind
 * and style them. Unlike the decorator, it defaults to locked, and both Fill and Foreground
 * default to dim gray.
 */
using DevExpress.Xpf.Core.Internal;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace MyPod.View
{
    /// <summary>
    /// Interaction logic for ProfileLockIndicator.xaml
    /// </summary>
    public partial class ProfileLockIndicator : UserControl
    {
        public static readonly DependencyProperty IsLockedProperty = DependencyProperty.Register("IsLocked",
            typeof(bool), typeof(ProfileLockIndicator),
            new FrameworkPropertyMetadata(BooleanBoxes.True));

        /// <summary>
        /// Reuses the Shape Fill property rather than registering a new one, giving this control
        /// its own dim gray default.
        /// </summary>
        public static readonly DependencyProperty FillProperty = Shape.FillProperty.AddOwner(typeof(ProfileLockIndicator),
            new FrameworkPropertyMetadata(new SolidColorBrush(Colors.DimGray)));

        public bool IsLocked
        {
            get { return (bool)GetValue(IsLockedProperty); }
            set { SetValue(IsLockedProperty, BooleanBoxes.Box(value)); }
        }
        public Brush Fill
        {
            get { return (Brush)GetValue(FillProperty); }
            set { SetValue(FillProperty, value); }
        }

        static ProfileLockIndicator()
        {
            // Overrides the inherited Foreground default for this type only, matching the Fill
            // default.
            Control.ForegroundProperty.OverrideMetadata(typeof(ProfileLockIndicator), new FrameworkPropertyMetadata(new SolidColorBrush(Colors.DimGray)));
        }
        public ProfileLockIndicator()
        {
            InitializeComponent();
        }
    }
}
