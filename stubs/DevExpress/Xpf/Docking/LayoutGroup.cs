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

        private readonly Dictionary<FrameworkElement, int> shownAt = new Dictionary<FrameworkElement, int>();
        private bool updating;

        public Orientation Orientation
        {
            get => (Orientation)GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }

        /// <summary>The panels and groups in this group, in order.</summary>
        internal IEnumerable<FrameworkElement> Items =>
            Children.OfType<FrameworkElement>().Where(child => child is LayoutPanel || child is LayoutGroup);

        /// <summary>Reads the shares the splitters have set back into the sizes of the items shown.</summary>
        internal void StoreItemSizes()
        {
            foreach (KeyValuePair<FrameworkElement, int> shown in shownAt)
            {
                GridLength length = Orientation == Orientation.Horizontal
                    ? (shown.Value < ColumnDefinitions.Count ? ColumnDefinitions[shown.Value].Width : GridLength.Auto)
                    : (shown.Value < RowDefinitions.Count ? RowDefinitions[shown.Value].Height : GridLength.Auto);
                if (length.IsStar) shown.Key.SetValue(ItemSizeProperty, length.Value);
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

        /// <summary>
        /// Lays the items out again, then its parent group; a group with no item shown is hidden itself.
        /// With <paramref name="keepResizedShares"/> the shares set by the splitters are kept first.
        /// </summary>
        internal void UpdateItems(bool keepResizedShares = true)
        {
            if (updating) return;
            updating = true;
            try
            {
                if (keepResizedShares) StoreItemSizes();
                foreach (LayoutSplitter splitter in Children.OfType<LayoutSplitter>().ToList()) Children.Remove(splitter);
                ColumnDefinitions.Clear();
                RowDefinitions.Clear();
                bool horizontal = Orientation == Orientation.Horizontal;
                bool anyShown = false;
                int index = 0;
                shownAt.Clear();
                foreach (FrameworkElement item in Items.ToList())
                {
                    // A hidden item takes no place: it sits collapsed in the first cell.
                    if (item.Visibility != Visibility.Visible)
                    {
                        Place(item, horizontal, 0);
                        continue;
                    }
                    if (anyShown)
                    {
                        var splitter = new LayoutSplitter(horizontal);
                        AddDefinition(horizontal, GridLength.Auto);
                        Place(splitter, horizontal, index++);
                        Children.Add(splitter);
                    }
                    AddDefinition(horizontal, new GridLength((double)item.GetValue(ItemSizeProperty), GridUnitType.Star));
                    shownAt[item] = index;
                    Place(item, horizontal, index++);
                    anyShown = true;
                }
                Visibility = anyShown ? Visibility.Visible : Visibility.Collapsed;
            }
            finally
            {
                updating = false;
            }
            (Parent as LayoutGroup)?.UpdateItems(keepResizedShares);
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
