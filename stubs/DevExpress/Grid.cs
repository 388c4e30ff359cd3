// Stand-in for the DevExpress grid: a GridControl is a DataGridView whose columns come from its
// GridView's GridColumns; a GridColumn's SummaryText is the Sum or Count of its field over the
// bound rows. Only the members QueryFlow calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}

namespace DevExpress.XtraGrid
{
    public class GridSummaryItem
    {
        public SummaryItemType SummaryType { get; set; }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem(SummaryItemType summaryType) { SummaryType = summaryType; }
    }

    public class GridControl : DataGridView
    {
        private BaseView mainView;

        public GridControl()
        {
            AutoGenerateColumns = false;
            ReadOnly = true;
            AllowUserToAddRows = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public BaseView MainView
        {
            get { return mainView; }
            set { mainView = value; value.GridControl = this; }
        }

        /// <summary>The bound list; the grid shows the main view's visible columns of it.</summary>
        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                // Grid columns are built only on the first bind, while the grid has none. Columns
                // added to the view later never show, unlike in DevExpress, where the view's
                // column set is what the grid shows.
                if (Columns.Count == 0 && MainView is GridView view)
                {
                    foreach (GridColumn col in view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                    {
                        Columns.Add(new DataGridViewTextBoxColumn { Name = col.FieldName, DataPropertyName = col.FieldName, HeaderText = col.Caption, Width = col.Width });
                    }
                }
                base.DataSource = value;
            }
        }

        public void BeginInit() { ((ISupportInitialize)this).BeginInit(); }
        public void EndInit() { ((ISupportInitialize)this).EndInit(); }

        /// <summary>Shows the bound list again after it was changed in place.</summary>
        internal void Rebind()
        {
            object data = base.DataSource;
            base.DataSource = null;
            base.DataSource = data;
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    using DevExpress.XtraGrid.Views.Grid;

    public class OptionsColumn
    {
        public bool ReadOnly { get; set; }
    }

    public class GridColumn
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public List<GridSummaryItem> Summary { get; } = new List<GridSummaryItem>();
        public GridView View { get; internal set; }

        /// <summary>The column's summary over the bound rows: a Sum as 0.00, a Count as a whole number.</summary>
        public string SummaryText
        {
            get
            {
                GridSummaryItem item = Summary.FirstOrDefault();
                IEnumerable rows = View?.GridControl?.DataSource as IEnumerable;
                if (item == null || rows == null) return "";
                List<object> values = rows.Cast<object>().Select(r => TypeDescriptor.GetProperties(r)[FieldName]?.GetValue(r)).ToList();
                if (item.SummaryType == SummaryItemType.Count) return values.Count.ToString();
                // Min, Max, Average and Custom are all summed here, unlike DevExpress, which
                // computes each summary type.
                return values.Where(v => v != null && v.ToString() != "").Sum(v => Convert.ToDecimal(v)).ToString("0.00");
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Never, Always, Auto }

    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public class GridViewAppearances { public AppearanceObject HeaderPanel { get; } = new AppearanceObject(); }
    public class OptionsBehavior { public bool Editable { get; set; } public EditorShowMode EditorShowMode { get; set; } }
    public class OptionsCustomization { public bool AllowColumnMoving { get; set; } public bool AllowColumnResizing { get; set; } public bool AllowSort { get; set; } }
    public class OptionsNavigation { public bool AutoFocusNewRow { get; set; } }
    public class OptionsView { public bool ShowGroupPanel { get; set; } public bool ShowIndicator { get; set; } }

    public class GridColumnCollection : List<GridColumn>
    {
        private readonly GridView view;
        internal GridColumnCollection(GridView view) { this.view = view; }

        public new void AddRange(IEnumerable<GridColumn> columns)
        {
            foreach (GridColumn col in columns) { col.View = view; Add(col); }
        }
    }

    public class GridView : BaseView
    {
        public GridView() { Columns = new GridColumnCollection(this); }

        public GridColumnCollection Columns { get; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public OptionsBehavior OptionsBehavior { get; } = new OptionsBehavior();
        public OptionsCustomization OptionsCustomization { get; } = new OptionsCustomization();
        public OptionsNavigation OptionsNavigation { get; } = new OptionsNavigation();
        public OptionsView OptionsView { get; } = new OptionsView();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        public int RowHeight { get; set; }

        /// <summary>The index of the current row in the bound list, -1 when there is none.</summary>
        public int FocusedRowHandle
        {
            // Gives -1 when no cell is current. DevExpress instead gives
            // GridControl.InvalidRowHandle, which is also negative, so FocusedRow's row >= 0 check
            // covers both.
            get { return GridControl.CurrentCellAddress.Y; }
            set { GridControl.CurrentCell = GridControl.Rows[value].Cells[0]; }
        }

        public void RefreshData() { GridControl.Rebind(); }
    }
}
