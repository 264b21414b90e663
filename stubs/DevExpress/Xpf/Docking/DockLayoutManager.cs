// Stand-in for DevExpress: the layout manager shows its root group, with the buttons of auto-hidden
// panels along its edges, and saves and restores the layout (each group's orientation and items, each
// panel's caption, auto-hide state and size) as XML. Panels are found by name when restoring.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Xml;
using System.Xml.Linq;
using DevExpress.Xpf.Docking.Base;

namespace DevExpress.Xpf.Docking
{
    [ContentProperty(nameof(LayoutRoot))]
    public class DockLayoutManager : ContentControl
    {
        /// <summary>
        /// Layouts are saved in this stub's own small XML format of groups and panels, not in the
        /// serializer format DevExpress writes, so a layout saved by one cannot be restored by the
        /// other.
        /// </summary>
        private const string GroupElement = "LayoutGroup";
        private const string PanelElement = "LayoutPanel";

        private readonly DockPanel host = new DockPanel();
        /// <summary>
        /// Auto-hidden panels get buttons on the top and left edges only; the DevExpress manager
        /// also has right and bottom edges.
        /// </summary>
        private readonly WrapPanel topStrip = new WrapPanel();
        private readonly StackPanel leftStrip = new StackPanel();
        private LayoutGroup layoutRoot;

        public DockLayoutManager()
        {
            DockPanel.SetDock(topStrip, Dock.Top);
            DockPanel.SetDock(leftStrip, Dock.Left);
            host.Children.Add(topStrip);
            host.Children.Add(leftStrip);
            Content = host;
        }

        /// <summary>Raised before an item is docked. This stand-in has no dragging, so no item is docked.</summary>
        public event DockItemDockingEventHandler DockItemDocking;

        public LayoutGroup LayoutRoot
        {
            get => layoutRoot;
            set
            {
                if (layoutRoot != null) host.Children.Remove(layoutRoot);
                layoutRoot = value;
                if (value != null) host.Children.Add(value);
                UpdateAutoHideStrips();
            }
        }

        public void SaveLayoutToStream(Stream stream)
        {
            CreateLayoutDocument().Save(stream);
        }

        public void SaveLayoutToXml(string path)
        {
            CreateLayoutDocument().Save(path);
        }

        public void RestoreLayoutFromStream(Stream stream)
        {
            RestoreLayout(XDocument.Load(stream));
        }

        public void RestoreLayoutFromXml(string path)
        {
            RestoreLayout(XDocument.Load(path));
        }

        internal static DockLayoutManager FindManager(DependencyObject element)
        {
            while (element != null && !(element is DockLayoutManager)) element = LogicalTreeHelper.GetParent(element);
            return (DockLayoutManager)element;
        }

        /// <summary>Puts a button for each auto-hidden panel on the edge its auto-hide type names.</summary>
        internal void UpdateAutoHideStrips()
        {
            topStrip.Children.Clear();
            leftStrip.Children.Clear();
            foreach (LayoutPanel panel in Panels(layoutRoot).Where(panel => panel.AutoHidden))
            {
                var button = new ToggleButton { Content = panel.Caption, IsChecked = panel.ShownFromStrip, Margin = new Thickness(1) };
                button.Click += (sender, e) => panel.ShownFromStrip = button.IsChecked == true;
                // Every type but Top, Default included, puts the button on the left strip.
                var side = (AutoHideType)panel.GetValue(AutoHideGroup.AutoHideTypeProperty);
                (side == AutoHideType.Top ? (Panel)topStrip : leftStrip).Children.Add(button);
            }
        }

        private XDocument CreateLayoutDocument()
        {
            if (layoutRoot == null) throw new InvalidOperationException("The layout manager has no layout.");
            return new XDocument(SaveGroup(layoutRoot));
        }

        private static XElement SaveGroup(LayoutGroup group)
        {
            group.StoreItemSizes();
            var element = new XElement(GroupElement,
                new XAttribute("Name", group.Name),
                new XAttribute("Orientation", group.Orientation),
                SizeAttribute(group));
            foreach (FrameworkElement item in group.Items)
            {
                if (item is LayoutGroup child)
                {
                    element.Add(SaveGroup(child));
                }
                else if (item is LayoutPanel panel)
                {
                    var panelElement = new XElement(PanelElement,
                        new XAttribute("Name", panel.Name),
                        new XAttribute("AutoHidden", panel.AutoHidden),
                        new XAttribute("AutoHideType", panel.GetValue(AutoHideGroup.AutoHideTypeProperty)),
                        SizeAttribute(panel));
                    if (panel.Caption is string caption) panelElement.Add(new XAttribute("Caption", caption));
                    element.Add(panelElement);
                }
            }
            return element;
        }

        private static XAttribute SizeAttribute(FrameworkElement item)
        {
            return new XAttribute("Size", ((double)item.GetValue(LayoutGroup.ItemSizeProperty)).ToString(CultureInfo.InvariantCulture));
        }

        private void RestoreLayout(XDocument document)
        {
            if (layoutRoot == null) throw new InvalidOperationException("The layout manager has no layout.");
            if (document.Root?.Name != GroupElement) throw new XmlException("The document holds no dock layout.");
            Dictionary<string, LayoutPanel> panels = Panels(layoutRoot)
                .Where(panel => !string.IsNullOrEmpty(panel.Name))
                .GroupBy(panel => panel.Name)
                .ToDictionary(named => named.Key, named => named.First());
            var sizes = new Dictionary<FrameworkElement, double>();
            RestoreGroup(document.Root, layoutRoot, panels, sizes);
            // Laying the groups out keeps the shares their splitters show, so the saved shares are set last.
            foreach (KeyValuePair<FrameworkElement, double> size in sizes) size.Key.SetValue(LayoutGroup.ItemSizeProperty, size.Value);
            foreach (LayoutGroup group in Groups(layoutRoot).ToList()) group.UpdateItems(false);
            UpdateAutoHideStrips();
        }

        /// <summary>
        /// Restores a group and, in the saved order, its items: panels by name, named groups by name,
        /// unnamed groups by their place among this group's unnamed groups.
        /// </summary>
        private void RestoreGroup(XElement element, LayoutGroup group, Dictionary<string, LayoutPanel> panels, Dictionary<FrameworkElement, double> sizes)
        {
            group.Orientation = (Orientation)Enum.Parse(typeof(Orientation), (string)element.Attribute("Orientation") ?? nameof(Orientation.Horizontal));
            ReadSize(element, group, sizes);
            List<LayoutGroup> unnamedGroups = group.Items.OfType<LayoutGroup>().Where(child => string.IsNullOrEmpty(child.Name)).ToList();
            int nextUnnamed = 0;
            var items = new List<FrameworkElement>();
            foreach (XElement itemElement in element.Elements())
            {
                string name = (string)itemElement.Attribute("Name") ?? string.Empty;
                if (itemElement.Name == PanelElement && panels.TryGetValue(name, out LayoutPanel panel))
                {
                    XAttribute caption = itemElement.Attribute("Caption");
                    if (caption != null) panel.Caption = caption.Value;
                    panel.SetValue(AutoHideGroup.AutoHideTypeProperty,
                        Enum.Parse(typeof(AutoHideType), (string)itemElement.Attribute("AutoHideType") ?? nameof(AutoHideType.Default)));
                    panel.AutoHidden = (bool?)itemElement.Attribute("AutoHidden") ?? false;
                    ReadSize(itemElement, panel, sizes);
                    items.Add(panel);
                }
                else if (itemElement.Name == GroupElement)
                {
                    LayoutGroup child = name.Length > 0
                        ? Groups(layoutRoot).FirstOrDefault(candidate => candidate.Name == name)
                        : nextUnnamed < unnamedGroups.Count ? unnamedGroups[nextUnnamed++] : null;
                    if (child == null || child == group) continue;
                    RestoreGroup(itemElement, child, panels, sizes);
                    items.Add(child);
                }
            }
            group.SetItems(items);
        }

        private static void ReadSize(XElement element, FrameworkElement item, Dictionary<FrameworkElement, double> sizes)
        {
            string size = (string)element.Attribute("Size");
            if (size != null) sizes[item] = double.Parse(size, CultureInfo.InvariantCulture);
        }

        private static IEnumerable<LayoutGroup> Groups(LayoutGroup group)
        {
            if (group == null) yield break;
            yield return group;
            foreach (LayoutGroup child in group.Items.OfType<LayoutGroup>())
            {
                foreach (LayoutGroup descendant in Groups(child)) yield return descendant;
            }
        }

        private static IEnumerable<LayoutPanel> Panels(LayoutGroup root)
        {
            return Groups(root).SelectMany(group => group.Items.OfType<LayoutPanel>());
        }
    }
}
