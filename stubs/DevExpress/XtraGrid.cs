// Stand-in for the DevExpress XtraGrid that Form1 uses, built on System.Windows.Forms'
// DataGridView. It is not DevExpress code: it is written from Form1's calls alone.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Shows the visible columns of its MainView over the items of DataSource, one row an item.
    /// The row handles are the row indexes.
    /// </summary>
    public class GridControl : DataGridView, ISupportInitialize
    {
        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        public BaseView MainView { get; set; }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                // The columns are made anew, so that a lookup's DataSource set after
                // InitializeComponent is the one the grid uses.
                BuildColumns();
                base.DataSource = value;
            }
        }

        public void RefreshDataSource()
        {
            // This stub only repaints, unlike DevExpress, where RefreshDataSource reloads the rows
            // from the data source; items added to a bound list do not show here.
            Invalidate();
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            BuildColumns();
        }

        GridView View
        {
            get { return (GridView)MainView; }
        }

        void BuildColumns()
        {
            Columns.Clear();
            // MultiSelect is copied only when the columns are built, at EndInit or when DataSource
            // is set, unlike DevExpress, where a change to OptionsSelection.MultiSelect takes
            // effect at once.
            MultiSelect = View.OptionsSelection.MultiSelect;
            List<GridColumn> visible = View.Columns.FindAll(column => column.Visible);
            visible.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            foreach (GridColumn column in visible)
            {
                RepositoryItemLookUpEdit lookup = column.ColumnEdit as RepositoryItemLookUpEdit;
                DataGridViewColumn cells = new DataGridViewTextBoxColumn();
                if (lookup != null)
                {
                    DataGridViewComboBoxColumn combo = new DataGridViewComboBoxColumn();
                    combo.CellTemplate = new LookUpEditCell();
                    combo.DataSource = lookup.DataSource;
                    combo.DisplayMember = lookup.DisplayMember;
                    combo.ValueMember = lookup.ValueMember;
                    cells = combo;
                }
                cells.HeaderText = column.Caption;
                cells.DataPropertyName = column.FieldName;
                cells.Name = column.Name;
                cells.ReadOnly = column.OptionsColumn.ReadOnly;
                cells.Tag = column;
                Columns.Add(cells);
            }
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            // Row header cells come with column index -1.
            if (e.ColumnIndex >= 0)
            {
                GridColumn column = (GridColumn)Columns[e.ColumnIndex].Tag;
                RepositoryItemLookUpEdit lookup = column.ColumnEdit as RepositoryItemLookUpEdit;
                if (lookup != null)
                {
                    e.Value = lookup.GetDisplayText(e.Value);
                    e.FormattingApplied = true;
                }
                // Here CustomDrawCell is raised while a cell is formatted, also when
                // FormattedValue is read with nothing painted, and Appearance is the cell style;
                // in DevExpress it is raised as the cell is painted.
                View.RaiseCustomDrawCell(new RowCellCustomDrawEventArgs(e.RowIndex, column, e.CellStyle));
            }
            base.OnCellFormatting(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A right-click keeps the selection, so that the selected rows can be edited at once.
            if (e.Button != MouseButtons.Right)
            {
                base.OnMouseDown(e);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            HitTestInfo hit = HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.Cell)
            {
                View.RaiseRowCellClick(new RowCellClickEventArgs(e.Button, e.X, e.Y, (GridColumn)Columns[hit.ColumnIndex].Tag));
            }
            base.OnMouseClick(e);
        }
    }

    // A lookup cell: its drop-down starts at the cell's value, and the entry picked there gives
    // the value stored, also where two entries show the same text.
    class LookUpEditCell : DataGridViewComboBoxCell
    {
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            ((ComboBox)DataGridView.EditingControl).SelectedValue = GetValue(rowIndex);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            return ((ComboBox)DataGridView.EditingControl).SelectedValue;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView
    {
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    /// <summary>
    /// Raised before a data cell is drawn: the ForeColor set on Appearance colours its text.
    /// </summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, DataGridViewCellStyle appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public DataGridViewCellStyle Appearance { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : BaseView, ISupportInitialize
    {
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public event RowCellClickEventHandler RowCellClick;
        public event RowCellCustomDrawEventHandler CustomDrawCell;

        public object GetRow(int rowHandle)
        {
            return GridControl.Rows[rowHandle].DataBoundItem;
        }

        public int[] GetSelectedRows()
        {
            List<int> rows = new List<int>();
            foreach (DataGridViewRow row in GridControl.SelectedRows)
            {
                rows.Add(row.Index);
            }
            rows.Sort();
            return rows.ToArray();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void RaiseRowCellClick(RowCellClickEventArgs e)
        {
            RowCellClick?.Invoke(this, e);
        }

        internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e)
        {
            CustomDrawCell?.Invoke(this, e);
        }
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
    }

    public class GridOptionsView
    {
        /// <summary>
        /// This stub ignores it, unlike DevExpress, where it shows or hides the group panel above
        /// the grid.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
    }

    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class RowCellClickEventArgs : EventArgs
    {
        public RowCellClickEventArgs(MouseButtons button, int x, int y, GridColumn column)
        {
            Button = button;
            X = x;
            Y = y;
            Column = column;
        }

        public MouseButtons Button { get; }
        public int X { get; }
        public int Y { get; }
        public GridColumn Column { get; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public string Caption { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
    }

    public class OptionsColumn
    {
        public bool ReadOnly { get; set; }
    }
}
