/*
 * Wraps arbitrary content in a UserControl and exposes the settings for a lock indicator shown
 * with it. Because Child is the content property, elements written inside the tag in XAML are
 * assigned to Child. Fill is the same property identity as ProfileLockIndicator.Fill, so one style
 * setter or binding name works for both controls. The indicator's size and margin are separate
 * properties so callers can place it without touching the wrapped content.
 */
using DevExpress.Xpf.Core.Internal;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

namespace MyPod.View
{
    /// <summary>
    /// Interaction logic for ProfileLockIndicatorDecorator.xaml
    /// </summary>
    [ContentProperty("Child")]
    public partial class ProfileLockIndicatorDecorator : UserControl
    {
        /// <summary>
        /// Defaults to unlocked, the opposite of ProfileLockIndicator, so content wrapped without a
        /// binding shows as unlocked.
        /// </summary>
        public static readonly DependencyProperty IsLockedProperty = DependencyProperty.Register("IsLocked", typeof(bool), typeof(ProfileLockIndicatorDecorator), new FrameworkPropertyMetadata(BooleanBoxes.False));

        /// <summary>
        /// Registered with no change callback. Setting Child only stores the element, and how it is
        /// displayed is left to the XAML.
        /// </summary>
        public static readonly DependencyProperty ChildProperty = DependencyProperty.Register("Child", typeof(UIElement), typeof(ProfileLockIndicatorDecorator), new FrameworkPropertyMetadata((PropertyChangedCallback)null));

        public static readonly DependencyProperty FillProperty = ProfileLockIndicator.FillProperty.AddOwner(typeof(ProfileLockIndicatorDecorator),
            new FrameworkPropertyMetadata(new SolidColorBrush(Colors.DimGray)));

        /// <summary>
        /// NaN is WPF's value for automatic sizing, so by default the indicator's width follows
        /// layout instead of a fixed size. IndicatorHeight below uses the same default.
        /// </summary>
        public static readonly DependencyProperty IndicatorWidthProperty = DependencyProperty.Register("IndicatorWidth", typeof(double), typeof(ProfileLockIndicatorDecorator), new FrameworkPropertyMetadata(double.NaN));

        public static readonly DependencyProperty IndicatorHeightProperty = DependencyProperty.Register("IndicatorHeight", typeof(double), typeof(ProfileLockIndicatorDecorator), new FrameworkPropertyMetadata(double.NaN));

        /// <summary>
        /// Defaults to a zero thickness on all four sides.
        /// </summary>
        public static readonly DependencyProperty IndicatorMarginProperty = DependencyProperty.Register("IndicatorMargin", typeof(Thickness), typeof(ProfileLockIndicatorDecorator), new FrameworkPropertyMetadata(default(Thickness)));

        public bool IsLocked
        {
            get
            {
                return (bool)GetValue(IsLockedProperty);
            }
            set
            {
                SetValue(IsLockedProperty, BooleanBoxes.Box(value));
            }
        }
        public UIElement Child
        {
            get { return (UIElement)GetValue(ChildProperty); }
            set { SetValue(ChildProperty, value); }
        }

        public Brush Fill
        {
            get { return (Brush)GetValue(FillProperty); }
            set { SetValue(FillProperty, value); }
        }

        public double IndicatorHeight
        {
            get {
                return (double)GetValue(IndicatorHeightProperty);
            }
            set {
                SetValue(IndicatorHeightProperty, value);
            }
        }
        public double IndicatorWidth
        {
            get {
                return (double)GetValue(IndicatorWidthProperty);
            }
            set {
                SetValue(IndicatorWidthProperty, value);
            }
        }
        public Thickness IndicatorMargin
        {
            get
            {
                return (Thickness)GetValue(IndicatorMarginProperty);
            }
            set
            {
                SetValue(IndicatorMarginProperty, value);
            }
        }
        public ProfileLockIndicatorDecorator()
        {
            InitializeComponent();
        }
    }
}
