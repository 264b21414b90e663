// Stand-in for DevExpress: a layout group lines up its panels and groups along its orientation, each
// taking a share of the space, with splitters between them to resize the shares.
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Docking
{
    public class LayoutGroup : System.Windows.Controls.Grid
    {
        public static readonly DependencyProperty OrientationProperty =
            DependencyProperty.Register(nameof(Orientation), typeof(Orientation), typeof(LayoutGroup),
                new FrameworkPropertyMetadata(Orientation.Horizontal, (d, e) => ((LayoutGroup)d).UpdateItems()));

        /// <summary>An item's share of its group's length (star size).</summary>
        internal static readonly DependencyProperty ItemSizeProperty =
            DependencyProperty.RegisterAttached("ItemSize", typeof(double), typeof(LayoutGroup), new FrameworkPropertyMetadata(1.0));

        private bool updating;

        public Orientation Orientation
        {
            get => (Orientation)GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }

        /// <summary>The panels and groups in this group, in order.</summary>
        internal IEnumerable<FrameworkElement> Items =>
            Children.OfType<FrameworkElement>().Where(child => child is LayoutPanel || child is LayoutGroup);

        /// <summary>Reads the shares the splitters have set back into the items' sizes.</summary>
        internal void StoreItemSizes()
        {
            bool horizontal = Orientation == Orientation.Horizontal;
            foreach (FrameworkElement item in Items)
            {
                int index = horizontal ? GetColumn(item) : GetRow(item);
                GridLength length = horizontal
                    ? (index < ColumnDefinitions.Count ? ColumnDefinitions[index].Width : GridLength.Auto)
                    : (index < RowDefinitions.Count ? RowDefinitions[index].Height : GridLength.Auto);
                if (length.IsStar) item.SetValue(ItemSizeProperty, length.Value);
            }
        }

        /// <summary>Makes <paramref name="items"/> this group's first items, in that order, taking them out of other groups.</summary>
        internal void SetItems(IList<FrameworkElement> items)
        {
            updating = true;
            try
            {
                List<FrameworkElement> rest = Items.Where(item => !items.Contains(item)).ToList();
                foreach (FrameworkElement item in items)
                {
                    if (item.Parent is Panel parent) parent.Children.Remove(item);
                }
                foreach (FrameworkElement item in rest) Children.Remove(item);
                foreach (FrameworkElement item in items.Concat(rest)) Children.Add(item);
            }
            finally
            {
                updating = false;
            }
            UpdateItems();
        }

        /// <summary>Lays the items out again; a group with no item shown is hidden itself.</summary>
        internal void UpdateItems()
        {
            if (updating) return;
            updating = true;
            try
            {
                StoreItemSizes();
                foreach (LayoutSplitter splitter in Children.OfType<LayoutSplitter>().ToList()) Children.Remove(splitter);
                ColumnDefinitions.Clear();
                RowDefinitions.Clear();
                bool horizontal = Orientation == Orientation.Horizontal;
                bool anyShown = false;
                int index = 0;
                foreach (FrameworkElement item in Items.ToList())
                {
                    bool shown = item.Visibility == Visibility.Visible;
                    if (shown && anyShown)
                    {
                        var splitter = new LayoutSplitter(horizontal);
                        AddDefinition(horizontal, GridLength.Auto);
                        Place(splitter, horizontal, index++);
                        Children.Add(splitter);
                    }
                    AddDefinition(horizontal, shown ? new GridLength((double)item.GetValue(ItemSizeProperty), GridUnitType.Star) : GridLength.Auto);
                    Place(item, horizontal, index++);
                    anyShown |= shown;
                }
                Visibility = anyShown ? Visibility.Visible : Visibility.Collapsed;
            }
            finally
            {
                updating = false;
            }
            (Parent as LayoutGroup)?.UpdateItems();
        }

        protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved)
        {
            base.OnVisualChildrenChanged(visualAdded, visualRemoved);
            if (!(visualAdded is LayoutSplitter) && !(visualRemoved is LayoutSplitter)) UpdateItems();
        }

        private void AddDefinition(bool horizontal, GridLength length)
        {
            if (horizontal) ColumnDefinitions.Add(new ColumnDefinition { Width = length });
            else RowDefinitions.Add(new RowDefinition { Height = length });
        }

        private static void Place(UIElement element, bool horizontal, int index)
        {
            SetColumn(element, horizontal ? index : 0);
            SetRow(element, horizontal ? 0 : index);
        }

        private class LayoutSplitter : GridSplitter
        {
            public LayoutSplitter(bool horizontal)
            {
                ResizeBehavior = GridResizeBehavior.PreviousAndNext;
                ResizeDirection = horizontal ? GridResizeDirection.Columns : GridResizeDirection.Rows;
                HorizontalAlignment = HorizontalAlignment.Stretch;
                VerticalAlignment = VerticalAlignment.Stretch;
                if (horizontal) Width = 4;
                else Height = 4;
            }
        }
    }
}
