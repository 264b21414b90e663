// Stand-in for DevExpress: a docking panel is its content under a caption; while auto-hidden it is
// collapsed to a button on an edge of its layout manager, which shows or hides it.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace DevExpress.Xpf.Docking
{
    public class LayoutPanel : ContentControl
    {
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register(nameof(Caption), typeof(object), typeof(LayoutPanel),
                new FrameworkPropertyMetadata(null, OnAutoHideStateChanged));

        public static readonly DependencyProperty AutoHiddenProperty =
            DependencyProperty.Register(nameof(AutoHidden), typeof(bool), typeof(LayoutPanel),
                new FrameworkPropertyMetadata(false, OnAutoHideStateChanged));

        private bool shownFromStrip;

        static LayoutPanel()
        {
            // The template is only a caption bar over the content, without the close, pin and
            // other header buttons a DevExpress panel shows.
            var caption = new FrameworkElementFactory(typeof(ContentPresenter));
            caption.SetBinding(ContentPresenter.ContentProperty,
                new Binding(nameof(Caption)) { RelativeSource = RelativeSource.TemplatedParent });
            caption.SetValue(MarginProperty, new Thickness(4, 2, 4, 2));
            var captionBar = new FrameworkElementFactory(typeof(Border));
            captionBar.SetValue(DockPanel.DockProperty, Dock.Top);
            captionBar.SetValue(Border.BackgroundProperty, SystemColors.ControlBrush);
            captionBar.AppendChild(caption);
            var dock = new FrameworkElementFactory(typeof(DockPanel));
            dock.AppendChild(captionBar);
            dock.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));
            var frame = new FrameworkElementFactory(typeof(Border));
            frame.SetValue(Border.BorderBrushProperty, SystemColors.ActiveBorderBrush);
            frame.SetValue(Border.BorderThicknessProperty, new Thickness(1));
            frame.AppendChild(dock);
            TemplateProperty.OverrideMetadata(typeof(LayoutPanel),
                new FrameworkPropertyMetadata(new ControlTemplate(typeof(LayoutPanel)) { VisualTree = frame }));
        }

        public object Caption
        {
            get => GetValue(CaptionProperty);
            set => SetValue(CaptionProperty, value);
        }

        public bool AutoHidden
        {
            get => (bool)GetValue(AutoHiddenProperty);
            set => SetValue(AutoHiddenProperty, value);
        }

        /// <summary>True while an auto-hidden panel is shown through its edge button.</summary>
        internal bool ShownFromStrip
        {
            get => shownFromStrip;
            set
            {
                shownFromStrip = value;
                UpdateVisibility();
            }
        }

        private void UpdateVisibility()
        {
            // An auto-hidden panel shown from its button takes its place back in the group and
            // pushes its neighbours aside, where DevExpress slides it out over them.
            Visibility = AutoHidden && !shownFromStrip ? Visibility.Collapsed : Visibility.Visible;
            (Parent as LayoutGroup)?.UpdateItems();
        }

        private static void OnAutoHideStateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var panel = (LayoutPanel)d;
            if (e.Property == AutoHiddenProperty) panel.ShownFromStrip = false;
            DockLayoutManager.FindManager(panel)?.UpdateAutoHideStrips();
        }
    }
}
