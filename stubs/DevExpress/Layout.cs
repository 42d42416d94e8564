// Stand-in for DevExpress v21.2 WPF layout parts (DevExpress.Xpf.Docking, Xpf.LayoutControl,
// Xpf.Accordion, Xpf.Bars, Xpf.Ribbon), which no registry serves: plain WPF panels, tabs, group
// boxes, a tree and buttons that lay out what the XAML puts in them. Nothing docks, floats or
// customizes; a hidden panel auto-hides to its caption.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;

namespace DevExpress.Xpf.Docking
{
    public abstract class BaseLayoutItem : ContentControl
    {
        /// Share of the parent group's width (pixels or n*); the stand-in has no ItemHeight, so
        /// items of a vertical group share its height equally.
        public GridLength ItemWidth { get; set; } = new GridLength(1, GridUnitType.Star);
    }

    public interface IDockController
    {
        void Hide(BaseLayoutItem item);
    }

    [ContentProperty("LayoutRoot")]
    public class DockLayoutManager : ContentControl
    {
        public LayoutGroup LayoutRoot { get => Content as LayoutGroup; set => Content = value; }
        public IDockController DockController { get; } = new Controller();

        // Opaque like the real control: a view laid over another one hides it.
        public DockLayoutManager() => Background = SystemColors.WindowBrush;

        /// <summary>
        /// The real DockController.Hide moves an item to the hidden items; this stub auto-hides it
        /// instead. It also casts to LayoutPanel, so other items throw InvalidCastException here.
        /// </summary>
        sealed class Controller : IDockController
        {
            // Auto-hides the panel: it shrinks to its caption, which shows or hides its content.
            public void Hide(BaseLayoutItem item) => ((LayoutPanel)item).AutoHide();
        }
    }

    /// Lays its items side by side (or one above the other) by their ItemWidth.
    [ContentProperty("Items")]
    public class LayoutGroup : BaseLayoutItem
    {
        public Orientation Orientation { get; set; } = Orientation.Horizontal;
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();

        /// <summary>
        /// Items are placed once here, so items added to the list later are not shown, while the
        /// real group lays out items added at any time.
        /// </summary>
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            var panel = new GroupPanel(Orientation == Orientation.Horizontal);
            foreach (BaseLayoutItem item in Items) panel.Children.Add(item);
            Content = panel;
        }

        sealed class GroupPanel : Panel
        {
            readonly bool horizontal;
            public GroupPanel(bool horizontal) { this.horizontal = horizontal; }

            double[] Lengths(double total)
            {
                GridLength[] lengths = InternalChildren.Cast<UIElement>().Select(c =>
                    c.Visibility == Visibility.Collapsed ? new GridLength(0)
                    : c is LayoutPanel panel && panel.ShowsCaptionOnly ? new GridLength(horizontal ? panel.DesiredSize.Width : panel.DesiredSize.Height)
                    : horizontal && c is BaseLayoutItem item && !item.ItemWidth.IsAuto ? item.ItemWidth
                    : new GridLength(1, GridUnitType.Star)).ToArray();
                double fixedSum = lengths.Where(l => l.IsAbsolute).Sum(l => l.Value);
                double stars = lengths.Where(l => l.IsStar).Sum(l => l.Value);
                return lengths.Select(l => l.IsAbsolute ? l.Value : stars > 0 ? Math.Max(0, total - fixedSum) * l.Value / stars : 0).ToArray();
            }

            protected override Size MeasureOverride(Size available)
            {
                // An auto-hidden panel takes only its caption's size.
                foreach (UIElement child in InternalChildren)
                    if (child is LayoutPanel panel && panel.ShowsCaptionOnly) child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                double[] lengths = Lengths(horizontal ? available.Width : available.Height);
                for (int i = 0; i < lengths.Length; i++)
                    InternalChildren[i].Measure(horizontal ? new Size(lengths[i], available.Height) : new Size(available.Width, lengths[i]));
                return new Size(double.IsInfinity(available.Width) ? 0 : available.Width, double.IsInfinity(available.Height) ? 0 : available.Height);
            }

            protected override Size ArrangeOverride(Size size)
            {
                double[] lengths = Lengths(horizontal ? size.Width : size.Height);
                double position = 0;
                for (int i = 0; i < lengths.Length; i++)
                {
                    InternalChildren[i].Arrange(horizontal ? new Rect(position, 0, lengths[i], size.Height) : new Rect(0, position, size.Width, lengths[i]));
                    position += lengths[i];
                }
                return size;
            }
        }
    }

    /// Its panels become tabs headed by their captions.
    [ContentProperty("Items")]
    public class TabbedGroup : BaseLayoutItem
    {
        public List<LayoutPanel> Items { get; } = new List<LayoutPanel>();

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            var tabs = new TabControl();
            foreach (LayoutPanel panel in Items)
            {
                panel.ShowCaption = false;
                tabs.Items.Add(new TabItem { Header = panel.Caption, Content = panel });
            }
            Content = tabs;
        }
    }

    /// Its content under a caption bar (when ShowCaption); panels cannot be closed by the user. An
    /// auto-hidden panel shows only its caption until the caption is clicked, and again on the next click.
    public class LayoutPanel : BaseLayoutItem
    {
        // Set as a local value, since the theme's ContentControl style would override a default value.
        static readonly ControlTemplate template = (ControlTemplate)XamlReader.Parse(
            "<ControlTemplate xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml'" +
            " TargetType='ContentControl'><DockPanel><TextBlock x:Name='caption' DockPanel.Dock='Top' Padding='6,3' FontWeight='Bold' Background='#FFEDEDED'" +
            " Text='{Binding Caption, RelativeSource={RelativeSource TemplatedParent}}'/><ContentPresenter x:Name='content'/></DockPanel></ControlTemplate>");

        bool autoHidden, expanded;

        public LayoutPanel() { Template = template; }

        internal bool ShowsCaptionOnly => autoHidden && !expanded;

        public string Caption { get; set; }
        public bool ShowCaption { get; set; } = true;
        /// <summary>
        /// Ignored here and false by default, whereas the real LayoutPanel allows closing by
        /// default.
        /// </summary>
        public bool AllowClose { get; set; }
        public bool AllowHide { get; set; }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (GetTemplateChild("caption") is UIElement caption)
            {
                if (!ShowCaption || string.IsNullOrEmpty(Caption)) caption.Visibility = Visibility.Collapsed;
                caption.MouseLeftButtonUp += (s, e) => { if (autoHidden) { expanded = !expanded; ShowContent(); } };
            }
            if (autoHidden) ShowContent();
        }

        internal void AutoHide()
        {
            autoHidden = true;
            expanded = false;
            ShowContent();
        }

        void ShowContent()
        {
            if (GetTemplateChild("content") is UIElement content) content.Visibility = ShowsCaptionOnly ? Visibility.Collapsed : Visibility.Visible;
            (VisualParent as UIElement)?.InvalidateMeasure();
        }
    }
}

namespace DevExpress.Xpf.LayoutControl
{
    public class LayoutGroup : StackPanel
    {
        public LayoutGroup() { Orientation = Orientation.Horizontal; }
    }

    public class LayoutControl : LayoutGroup
    {
        public LayoutControl() { Orientation = Orientation.Vertical; }
        /// The stand-in adds no padding of its own; kept for the XAML that sets it to 0.
        public Thickness Padding { get; set; }
    }

    /// Label at the left, content filling the rest.
    [ContentProperty("Content")]
    public class LayoutItem : DockPanel
    {
        readonly ContentPresenter label = new ContentPresenter { Margin = new Thickness(0, 0, 8, 0), VerticalAlignment = VerticalAlignment.Center };
        UIElement content;

        public LayoutItem()
        {
            Margin = new Thickness(0, 2, 0, 2);
            SetDock(label, Dock.Left);
            Children.Add(label);
        }

        public object Label { get => label.Content; set => label.Content = value; }

        public UIElement Content
        {
            get => content;
            set
            {
                if (content != null) Children.Remove(content);
                content = value;
                if (value != null) Children.Add(value);
            }
        }
    }

    public enum TileSize { Small, Large }

    public class TileLayoutControl : WrapPanel { }

    /// A coloured box with its header at the bottom; with ContentSource it shows each item in turn.
    public class Tile : ContentControl
    {
        static readonly ControlTemplate template = (ControlTemplate)XamlReader.Parse(
            "<ControlTemplate xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' TargetType='ContentControl'>" +
            "<Border Background='#FF2B78C8' Margin='4' Padding='8'><DockPanel><TextBlock DockPanel.Dock='Bottom' Foreground='White'" +
            " Text='{Binding Header, RelativeSource={RelativeSource TemplatedParent}}'/><ContentPresenter TextElement.Foreground='White'/></DockPanel></Border></ControlTemplate>");

        IEnumerable source;
        int shown;
        DispatcherTimer timer;
        TileSize size;

        public Tile()
        {
            Template = template;
            Size = TileSize.Small;
        }

        public object Header { get; set; }

        public TileSize Size
        {
            get => size;
            set { size = value; Width = value == TileSize.Large ? 310 : 150; Height = 150; }
        }

        public IEnumerable ContentSource
        {
            get => source;
            set
            {
                source = value;
                shown = 0;
                ShowNext();
                if (timer == null)
                {
                    timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(5) };
                    timer.Tick += (s, e) => ShowNext();
                    timer.Start();
                }
            }
        }

        void ShowNext()
        {
            List<object> items = source?.Cast<object>().ToList() ?? new List<object>();
            Content = items.Count == 0 ? null : items[shown++ % items.Count];
        }
    }
}

namespace DevExpress.Xpf.Accordion
{
    public interface IChildrenSelector
    {
        IEnumerable SelectChildren(object item);
    }

    public class AccordionSelectedItemChangedEventArgs : EventArgs
    {
        internal AccordionSelectedItemChangedEventArgs(object newItem) { NewItem = newItem; }
        public object NewItem { get; }
    }

    public delegate void AccordionSelectedItemChangedEventHandler(object sender, AccordionSelectedItemChangedEventArgs e);

    /// A tree node of the accordion; its DataContext is the menu item it shows.
    public class AccordionItem : TreeViewItem
    {
        string childrenPath;

        protected override DependencyObject GetContainerForItemOverride() => new AccordionItem();
        protected override bool IsItemItsOwnContainerOverride(object item) => item is AccordionItem;

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            Setup((AccordionItem)element, DisplayMemberPath, childrenPath);
        }

        internal static void Setup(AccordionItem item, string displayMemberPath, string childrenPath)
        {
            item.DisplayMemberPath = displayMemberPath;
            item.childrenPath = childrenPath;
            item.IsExpanded = true;
            if (!string.IsNullOrEmpty(childrenPath)) item.SetBinding(ItemsSourceProperty, new Binding(childrenPath));
        }
    }

    /// A tree of ItemsSource; children come from the ChildrenPath property of each item.
    public class AccordionControl : ContentControl
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            nameof(ItemsSource), typeof(IEnumerable), typeof(AccordionControl),
            new PropertyMetadata(null, (d, e) => ((AccordionControl)d).tree.ItemsSource = (IEnumerable)e.NewValue));

        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(
            nameof(SelectedItem), typeof(object), typeof(AccordionControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((AccordionControl)d).OnSelectedItemChanged(e.NewValue)));

        readonly Tree tree;

        public AccordionControl()
        {
            tree = new Tree(this);
            tree.SelectedItemChanged += (s, e) =>
            {
                e.Handled = true;
                SelectedItem = e.NewValue;
            };
            Content = tree;
        }

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public string DisplayMemberPath { get => tree.DisplayMemberPath; set => tree.DisplayMemberPath = value; }
        public string ChildrenPath { get; set; }
        public event AccordionSelectedItemChangedEventHandler SelectedItemChanged;

        void OnSelectedItemChanged(object item)
        {
            // ContainerFromItem finds only top-level nodes, so setting a nested item raises
            // SelectedItemChanged but marks no node; the real AccordionControl selects nested
            // items too.
            if (item != null && tree.ItemContainerGenerator.ContainerFromItem(item) is TreeViewItem container) container.IsSelected = true;
            SelectedItemChanged?.Invoke(this, new AccordionSelectedItemChangedEventArgs(item));
        }

        sealed class Tree : TreeView
        {
            readonly AccordionControl owner;
            public Tree(AccordionControl owner) { this.owner = owner; }
            protected override DependencyObject GetContainerForItemOverride() => new AccordionItem();
            protected override bool IsItemItsOwnContainerOverride(object item) => item is AccordionItem;

            protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
            {
                base.PrepareContainerForItemOverride(element, item);
                AccordionItem.Setup((AccordionItem)element, owner.DisplayMemberPath, owner.ChildrenPath);
            }
        }
    }
}

namespace DevExpress.Xpf.Bars
{
    public class ItemClickEventArgs : EventArgs { }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// A button raising ItemClick; a Glyph is shown left of the caption.
    public class BarButtonItem : Button
    {
        ImageSource glyph;
        object caption;

        public BarButtonItem() { Margin = new Thickness(2); Padding = new Thickness(8, 3, 8, 3); }

        public event ItemClickEventHandler ItemClick;

        public ImageSource Glyph
        {
            get => glyph;
            set
            {
                glyph = value;
                caption = caption ?? Content;
                var content = new StackPanel { Orientation = Orientation.Horizontal };
                content.Children.Add(new Image { Source = value, Width = 16, Height = 16, Margin = new Thickness(0, 0, 4, 0) });
                content.Children.Add(new ContentPresenter { Content = caption });
                Content = content;
            }
        }

        protected override void OnClick()
        {
            base.OnClick();
            ItemClick?.Invoke(this, new ItemClickEventArgs());
        }
    }
}

namespace DevExpress.Xpf.Ribbon
{
    /// Tabs of pages, with the page header items at the right.
    [ContentProperty("Categories")]
    public class RibbonControl : DockPanel
    {
        readonly TabControl tabs = new TabControl();
        readonly StackPanel header = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Top };

        public RibbonControl()
        {
            SetDock(header, Dock.Right);
            Children.Add(header);
            Children.Add(tabs);
        }

        public List<RibbonPageCategoryBase> Categories { get; } = new List<RibbonPageCategoryBase>();
        public UIElementCollection PageHeaderItems => header.Children;
        public RibbonPage SelectedPage { get => tabs.SelectedItem as RibbonPage; set => tabs.SelectedItem = value; }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            foreach (RibbonPage page in Categories.SelectMany(c => c.Pages)) tabs.Items.Add(page);
        }
    }

    [ContentProperty("Pages")]
    public class RibbonPageCategoryBase : FrameworkElement
    {
        public List<RibbonPage> Pages { get; } = new List<RibbonPage>();
    }

    public class RibbonDefaultPageCategory : RibbonPageCategoryBase { }

    [ContentProperty("Groups")]
    public class RibbonPage : TabItem
    {
        readonly StackPanel groups = new StackPanel { Orientation = Orientation.Horizontal };
        public RibbonPage() { Content = groups; }
        public object Caption { get => Header; set => Header = value; }
        public UIElementCollection Groups => groups.Children;
    }

    [ContentProperty("Items")]
    public class RibbonPageGroup : GroupBox
    {
        readonly StackPanel items = new StackPanel { Orientation = Orientation.Horizontal };
        public RibbonPageGroup() { Content = items; Margin = new Thickness(2); }
        public object Caption { get => Header; set => Header = value; }
        public UIElementCollection Items => items.Children;
        public new bool IsVisible { get => Visibility == Visibility.Visible; set => Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
    }
}
