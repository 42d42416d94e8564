// Stand-in for the DevExpress v21.2 WPF grid (DevExpress.Xpf.Grid), which no registry serves:
// GridControl wraps a WPF DataGrid (TableView) or a wrapping ListBox (CardView) built from the
// declared columns and keeps the selection API the program calls; a row handle is the row's index
// in the grid's items. TreeViewControl builds a WPF TreeView from a flat list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using DevExpress.Utils;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
}

namespace DevExpress.Xpf.Grid
{
    public enum MultiSelectMode { None, Row }
    public enum AutoGenerateColumnsMode { None, AddNew }
    public enum GridViewNavigationStyle { Row }

    public class GridSelectionChangedEventArgs : EventArgs { }
    public delegate void GridSelectionChangedEventHandler(object sender, GridSelectionChangedEventArgs e);

    public class GridViewHitInfoBase
    {
        internal GridViewHitInfoBase(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public class RowDoubleClickEventArgs : EventArgs
    {
        internal RowDoubleClickEventArgs(int rowHandle) { HitInfo = new GridViewHitInfoBase(rowHandle); }
        public GridViewHitInfoBase HitInfo { get; }
    }
    public delegate void RowDoubleClickEventHandler(object sender, RowDoubleClickEventArgs e);

    public class CanSelectRowEventArgs : EventArgs
    {
        internal CanSelectRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public bool CanSelectRow { get; set; } = true;
    }
    public delegate void CanSelectRowEventHandler(object sender, CanSelectRowEventArgs e);

    public class SelectedItemChangedEventArgs : EventArgs
    {
        internal SelectedItemChangedEventArgs(object newItem) { NewItem = newItem; }
        public object NewItem { get; }
    }
    public delegate void SelectedItemChangedEventHandler(object sender, SelectedItemChangedEventArgs e);

    /// Data context of a CellTemplate or CardTemplate: the row object and the cell's value.
    public class CellData
    {
        CellData(object row, object value) { Row = row; Value = value; }
        public object Row { get; }
        public object Value { get; }
        public CellData RowData => this;

        /// A template that shows inner with a CellData for the row it is given.
        internal static DataTemplate Wrap(DataTemplate inner, string fieldName)
        {
            var presenter = new FrameworkElementFactory(typeof(ContentPresenter));
            presenter.SetBinding(ContentPresenter.ContentProperty, new Binding { Converter = new ToCellData(fieldName) });
            presenter.SetValue(ContentPresenter.ContentTemplateProperty, inner);
            return new DataTemplate { VisualTree = presenter };
        }

        sealed class ToCellData : IValueConverter
        {
            readonly string field;
            public ToCellData(string field) { this.field = field; }
            public object Convert(object value, Type t, object p, CultureInfo c) => new CellData(value, string.IsNullOrEmpty(field) ? null : Fields.Get(value, field));
            public object ConvertBack(object value, Type t, object p, CultureInfo c) => throw new NotSupportedException();
        }
    }

    public class GridColumn
    {
        DataGridLength? width;
        public string FieldName { get; set; }
        public object Header { get; set; }
        public DataGridLength Width { get => width ?? DataGridLength.Auto; set => width = value; }
        public DataTemplate CellTemplate { get; set; }
        // The stand-in grid is read-only; templates (e.g. check boxes) stay clickable.
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowEditing { get; set; } = DefaultBoolean.Default;

        internal DataGridColumn Create(bool autoWidth)
        {
            DataGridColumn column = CellTemplate != null
                ? new DataGridTemplateColumn { CellTemplate = CellData.Wrap(CellTemplate, FieldName) }
                : new DataGridTextColumn { Binding = new Binding(FieldName) { Mode = BindingMode.OneWay } };
            column.Header = Header ?? FieldName;
            column.Width = width ?? (autoWidth ? new DataGridLength(1, DataGridLengthUnitType.Star) : DataGridLength.Auto);
            return column;
        }
    }

    /// A grid view: hosts the grid's inner list and raises MouseLeftButtonDown for row clicks too
    /// (the inner list marks them handled).
    public abstract class DataViewBase : ContentControl
    {
        protected DataViewBase()
        {
            AddHandler(Mouse.MouseDownEvent, new MouseButtonEventHandler((s, e) =>
            {
                if (e.Handled && e.ChangedButton == MouseButton.Left)
                    RaiseEvent(new MouseButtonEventArgs(e.MouseDevice, e.Timestamp, MouseButton.Left) { RoutedEvent = MouseLeftButtonDownEvent });
            }), true);
        }

        // Kept for the XAML; the stand-in grid is read-only, has no group panel and always moves by row.
        public bool AllowEditing { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public GridViewNavigationStyle NavigationStyle { get; set; }

        internal abstract Selector Build(GridControl grid);

        internal static int RowHandleAt(ItemsControl list, object source)
        {
            DependencyObject container = source is DependencyObject d ? ItemsControl.ContainerFromElement(list, d) : null;
            return container == null ? DataControlBase.InvalidRowHandle : list.ItemContainerGenerator.IndexFromContainer(container);
        }
    }

    public class TableView : DataViewBase
    {
        /// Columns without a Width share the grid's width.
        public bool AutoWidth { get; set; }
        public event RowDoubleClickEventHandler RowDoubleClick;
        public event CanSelectRowEventHandler CanSelectRow;

        internal bool HasCanSelectRow => CanSelectRow != null;
        internal void OnCanSelectRow(CanSelectRowEventArgs e) => CanSelectRow?.Invoke(this, e);

        internal override Selector Build(GridControl grid)
        {
            var dataGrid = new DataGrid
            {
                AutoGenerateColumns = grid.AutoGenerateColumns == AutoGenerateColumnsMode.AddNew,
                IsReadOnly = true, CanUserAddRows = false, HeadersVisibility = DataGridHeadersVisibility.Column,
                SelectionUnit = DataGridSelectionUnit.FullRow,
                SelectionMode = grid.IsMultiSelect ? DataGridSelectionMode.Extended : DataGridSelectionMode.Single,
            };
            foreach (GridColumn column in grid.Columns) dataGrid.Columns.Add(column.Create(AutoWidth));
            dataGrid.AutoGeneratingColumn += (s, e) => e.Cancel = grid.Columns.Any(c => c.FieldName == e.PropertyName);
            dataGrid.MouseDoubleClick += (s, e) => RowDoubleClick?.Invoke(this, new RowDoubleClickEventArgs(RowHandleAt(dataGrid, e.OriginalSource)));
            return dataGrid;
        }
    }

    public class CardView : DataViewBase
    {
        public DataTemplate CardTemplate { get; set; }

        internal override Selector Build(GridControl grid)
        {
            var list = new ListBox
            {
                SelectionMode = grid.IsMultiSelect ? System.Windows.Controls.SelectionMode.Extended : System.Windows.Controls.SelectionMode.Single,
                ItemTemplate = CardTemplate == null ? null : CellData.Wrap(CardTemplate, null),
                ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(WrapPanel))),
            };
            ScrollViewer.SetHorizontalScrollBarVisibility(list, ScrollBarVisibility.Disabled);
            // A press selects its card before the card's own elements (e.g. a delete icon) see it.
            list.PreviewMouseLeftButtonDown += (s, e) =>
            {
                if (ItemsControl.ContainerFromElement(list, e.OriginalSource as DependencyObject) is ListBoxItem item && !item.IsSelected)
                    list.SelectedItem = list.ItemContainerGenerator.ItemFromContainer(item);
            };
            return list;
        }
    }

    public class DataControlBase : ContentControl
    {
        public const int InvalidRowHandle = int.MinValue;
    }

    public class GridControl : DataControlBase
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            nameof(ItemsSource), typeof(IEnumerable), typeof(GridControl),
            new PropertyMetadata(null, (d, e) => { if (((GridControl)d).list != null) ((GridControl)d).list.ItemsSource = (IEnumerable)e.NewValue; }));

        Selector list;
        bool checkingRows;

        public ObservableCollection<GridColumn> Columns { get; } = new ObservableCollection<GridColumn>();
        public DataViewBase View { get; set; }
        public AutoGenerateColumnsMode AutoGenerateColumns { get; set; }
        public MultiSelectMode SelectionMode { get; set; }
        public event GridSelectionChangedEventHandler SelectionChanged;

        internal bool IsMultiSelect => SelectionMode == MultiSelectMode.Row;
        IList Selection => list is DataGrid grid ? grid.SelectedItems : ((ListBox)list).SelectedItems;

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            View = View ?? new TableView();
            list = View.Build(this);
            list.ItemsSource = ItemsSource;
            list.SelectionChanged += OnListSelectionChanged;
            View.Content = list;
            Content = View;
        }

        public object SelectedItem
        {
            get => list.SelectedItem;
            set => list.SelectedItem = value;
        }

        /// A copy of the selected rows; setting it selects the given rows.
        public IList SelectedItems
        {
            get => Selection.Cast<object>().ToList();
            set
            {
                if (!IsMultiSelect) { SelectedItem = value?.Cast<object>().FirstOrDefault(); return; }
                Selection.Clear();
                foreach (object item in value ?? new object[0]) Selection.Add(item);
            }
        }

        /// The row last clicked (focused), else the selected row.
        public object CurrentItem
        {
            get
            {
                object current = (list as DataGrid)?.CurrentItem;
                return current != null && list.Items.Contains(current) ? current : list.SelectedItem;
            }
        }

        /// The program only clears it: the stand-in grid filters nothing.
        public string FilterString { get; set; }

        public int[] GetSelectedRowHandles() => Selection.Cast<object>().Select(i => list.Items.IndexOf(i)).ToArray();

        public object GetCellValue(int rowHandle, string fieldName) => Row(rowHandle) is object row ? Fields.Get(row, fieldName) : null;

        public void SelectItem(int rowHandle)
        {
            object row = Row(rowHandle);
            if (row == null) return;
            if (!IsMultiSelect) SelectedItem = row;
            else if (!Selection.Contains(row)) Selection.Add(row);
        }

        public void UnselectItem(int rowHandle)
        {
            object row = Row(rowHandle);
            if (row == null) return;
            if (IsMultiSelect) Selection.Remove(row);
            else if (Equals(SelectedItem, row)) SelectedItem = null;
        }

        /// <summary>
        /// Unlike the DevExpress grid, where group rows have negative handles, this stub has no
        /// grouping: a handle is only a position in the list's items, and any negative or
        /// out-of-range handle gives null.
        /// </summary>
        object Row(int rowHandle) => rowHandle >= 0 && rowHandle < list.Items.Count ? list.Items[rowHandle] : null;

        /// Drops rows the view's CanSelectRow refuses, then raises SelectionChanged.
        void OnListSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.OriginalSource != list) return;
            // DevExpress raises CanSelectRow before a row is selected. This stub lets the inner
            // list select the row first, then takes refused rows back out. That removal raises a
            // nested SelectionChanged, which skips the check because checkingRows is set, so the
            // grid's SelectionChanged fires twice.
            if (!checkingRows && View is TableView view && view.HasCanSelectRow)
            {
                checkingRows = true;
                foreach (object row in e.AddedItems.Cast<object>().ToList())
                {
                    var args = new CanSelectRowEventArgs(list.Items.IndexOf(row));
                    view.OnCanSelectRow(args);
                    if (args.CanSelectRow) continue;
                    if (IsMultiSelect) Selection.Remove(row);
                    else SelectedItem = e.RemovedItems.Count > 0 ? e.RemovedItems[0] : null;
                }
                checkingRows = false;
            }
            SelectionChanged?.Invoke(this, new GridSelectionChangedEventArgs());
        }
    }

    public enum TreeDerivationMode { Selfreference, ChildNodesSelector }

    /// Shows a flat list, as a tree when TreeDerivationMode is Selfreference: an item goes under the
    /// item whose KeyFieldName value equals its ParentFieldName value, or at the top when there is
    /// none. TreeViewFieldName is the text shown.
    public class TreeViewControl : ContentControl
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            nameof(ItemsSource), typeof(IEnumerable), typeof(TreeViewControl),
            new PropertyMetadata(null, (d, e) => ((TreeViewControl)d).Build()));

        readonly TreeView tree = new TreeView();

        public TreeViewControl()
        {
            Content = tree;
            tree.SelectedItemChanged += (s, e) =>
            {
                e.Handled = true;
                SelectedItemChanged?.Invoke(this, new SelectedItemChangedEventArgs((e.NewValue as TreeViewItem)?.Tag));
            };
        }

        public string KeyFieldName { get; set; }
        public string ParentFieldName { get; set; }
        // No child nodes selector is set, so the default mode shows every item at the top.
        public TreeDerivationMode TreeDerivationMode { get; set; } = TreeDerivationMode.ChildNodesSelector;
        public string TreeViewFieldName { get; set; }
        public event SelectedItemChangedEventHandler SelectedItemChanged;

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            Build();
        }

        void Build()
        {
            tree.Items.Clear();
            var nodes = (ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>())
                .Select(item => new TreeViewItem { Header = Convert.ToString(Fields.Get(item, TreeViewFieldName)), Tag = item, IsExpanded = true }).ToList();
            var byKey = new Dictionary<object, TreeViewItem>();
            foreach (TreeViewItem node in nodes)
                if (!string.IsNullOrEmpty(KeyFieldName) && Fields.Get(node.Tag, KeyFieldName) is object key) byKey.TryAdd(key, node);
            foreach (TreeViewItem node in nodes)
            {
                object parentKey = string.IsNullOrEmpty(ParentFieldName) || TreeDerivationMode != TreeDerivationMode.Selfreference ? null : Fields.Get(node.Tag, ParentFieldName);
                if (parentKey != null && byKey.TryGetValue(parentKey, out TreeViewItem parent) && parent != node) parent.Items.Add(node);
                else tree.Items.Add(node);
            }
        }
    }
}
