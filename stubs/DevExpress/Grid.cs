// Stand-in for DevExpress's WPF grid v12.2: only what this project's XAML and code use, built on WPF's DataGrid.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Grid.LookUp;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/grid", "DevExpress.Xpf.Grid")]

namespace DevExpress.Xpf.Grid
{
    public class GridControl : DataGrid
    {
        private DataViewBase view;

        static GridControl()
        {
            CurrentItemProperty.OverrideMetadata(typeof(GridControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        }

        public GridControl()
        {
            AutoGenerateColumns = false;
            CanUserAddRows = false;
        }

        public DataViewBase View
        {
            get { return view; }
            set
            {
                view = value;
                view.Attach(this);
            }
        }

        public object GetFocusedRow()
        {
            return CurrentItem;
        }

        /// <summary>
        /// The grid has no Copy of its own: the command goes on to whoever holds the grid.
        /// </summary>
        protected override void OnCanExecuteCopy(CanExecuteRoutedEventArgs args)
        {
        }

        protected override void OnExecutedCopy(ExecutedRoutedEventArgs args)
        {
        }
    }

    /// <summary>
    /// Shows the row's FieldName value, or CellTemplate over the cell's data; a bool value is edited with a check box,
    /// a lookup column with its settings' editor, any other value with a text box.
    /// </summary>
    public class GridColumn : DataGridColumn
    {
        public string FieldName { get; set; }

        public DataTemplate CellTemplate { get; set; }

        public BaseEditSettings EditSettings { get; set; }

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            if (CellTemplate != null)
            {
                return new ContentPresenter { Content = new GridCellData(dataItem), ContentTemplate = CellTemplate };
            }
            var text = new TextBlock();
            text.SetBinding(TextBlock.TextProperty, new Binding(FieldName));
            return text;
        }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            var lookUpSettings = EditSettings as LookUpEditSettings;
            if (lookUpSettings != null)
            {
                return lookUpSettings.CreateEditor(GenerateElement(cell, dataItem));
            }
            var binding = new Binding(FieldName) { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, NotifyOnSourceUpdated = true };
            var property = dataItem.GetType().GetProperty(FieldName);
            FrameworkElement editor;
            if (property != null && property.PropertyType == typeof(bool))
            {
                editor = new CheckBox();
                editor.SetBinding(ToggleButton.IsCheckedProperty, binding);
            }
            else
            {
                editor = new TextBox();
                editor.SetBinding(TextBox.TextProperty, binding);
            }
            editor.SourceUpdated += delegate
            {
                var tableView = ((GridControl)DataGridOwner).View as TableView;
                if (tableView != null)
                {
                    tableView.RaiseCellValueChanging(this);
                }
            };
            return editor;
        }
    }

    /// <summary>
    /// What a column's CellTemplate binds to: RowData.Row is the row of the cell.
    /// </summary>
    public class GridCellData
    {
        public GridCellData(object row)
        {
            RowData = new GridRowData { Row = row };
        }

        public GridRowData RowData { get; private set; }
    }

    public class GridRowData
    {
        public object Row { get; set; }
    }

    /// <summary>
    /// How a grid lays out its columns.
    /// </summary>
    public class DataViewBase : DependencyObject
    {
        /// <summary>
        /// AutoWidth is read only when the view is attached, so later changes have no effect here,
        /// unlike DevExpress, which refits the columns.
        /// </summary>
        public bool AutoWidth { get; set; }

        protected GridControl Grid { get; private set; }

        internal virtual void Attach(GridControl grid)
        {
            Grid = grid;
            grid.ColumnWidth = AutoWidth ? new DataGridLength(1, DataGridLengthUnitType.Star) : DataGridLength.Auto;
        }
    }

    public class TableView : DataViewBase
    {
        /// <summary>
        /// Ignored in this stub, which never shows a group panel; DevExpress shows one when this is
        /// true.
        /// </summary>
        public bool ShowGroupPanel { get; set; }

        public event CellValueChangedEventHandler CellValueChanging;

        public void CommitEditing()
        {
            Grid.CommitEdit();
        }

        internal void RaiseCellValueChanging(GridColumn column)
        {
            if (CellValueChanging != null)
            {
                CellValueChanging(this, new CellValueChangedEventArgs(column));
            }
        }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(GridColumn column)
        {
            Column = column;
        }

        public GridColumn Column { get; private set; }

        public bool Handled { get; set; }
    }

    public class TreeListControl : GridControl
    {
    }

    public class TreeListColumn : GridColumn
    {
    }

    public class TreeListView : DataViewBase
    {
        public TreeListView()
        {
            ShowColumnHeaders = true;
        }

        public bool ShowColumnHeaders { get; set; }

        internal override void Attach(GridControl grid)
        {
            base.Attach(grid);
            grid.HeadersVisibility = ShowColumnHeaders ? DataGridHeadersVisibility.All : DataGridHeadersVisibility.None;
        }
    }
}

namespace DevExpress.Xpf.Grid.LookUp
{
    /// <summary>
    /// Edits a cell with its content beside a button: the button raises DefaultButtonClick, then opens a popup
    /// templated by PopupContentTemplate.
    /// </summary>
    public class LookUpEditSettings : BaseEditSettings
    {
        public event RoutedEventHandler DefaultButtonClick;

        public ControlTemplate PopupContentTemplate { get; set; }

        internal FrameworkElement CreateEditor(FrameworkElement content)
        {
            var editor = new DockPanel();
            var button = new Button { Content = "..." };
            DockPanel.SetDock(button, Dock.Right);
            editor.Children.Add(button);
            editor.Children.Add(content);
            button.Click += (sender, e) =>
            {
                if (DefaultButtonClick != null)
                {
                    DefaultButtonClick(this, e);
                }
                new Popup { PlacementTarget = editor, StaysOpen = false, Child = new Control { Template = PopupContentTemplate }, IsOpen = true };
            };
            return editor;
        }
    }
}
