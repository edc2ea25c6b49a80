// Stand-in for DevExpress.XtraGrid.Views.Grid.GridView and InitNewRowEventArgs/Handler: shows the GridControl's
// DataView in the inner DataGridView (virtual mode), one grid row per view row; a row handle is the DataView index.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : BaseView
    {
        const int InvalidRowHandle = int.MinValue;  // DevExpress's GridControl.InvalidRowHandle

        DataView source;
        readonly List<GridColumn> shown = new List<GridColumn>();  // the inner grid's columns, in order
        int focused = InvalidRowHandle;
        DataRow focusedRow;
        bool syncing;  // set while the stand-in itself moves the inner grid's rows or current cell

        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        /// <summary>Raised after a user's cell edit is written to the row; not for values code writes.</summary>
        public event CellValueChangedEventHandler CellValueChanged;

        public event InitNewRowEventHandler InitNewRow;

        public int RowCount => source?.Count ?? 0;

        public int SelectedRowsCount => IsValid(focused) ? 1 : 0;

        public int FocusedRowHandle
        {
            get { return focused; }
            set { MoveFocus(value, false); }
        }

        public DataRow GetDataRow(int rowHandle) => IsValid(rowHandle) ? source[rowHandle].Row : null;

        /// <summary>The row's field (DBNull for NULL); null for an invalid handle or an unknown field.</summary>
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            DataRow row = GetDataRow(rowHandle);
            DataColumn column = row?.Table.Columns[fieldName];
            return column == null ? null : row[column];
        }

        /// <summary>Adds a row through the bound view, commits it, focuses it and raises InitNewRow.</summary>
        public void AddNewRow()
        {
            if (source == null) return;
            DataRowView added = source.AddNew();
            added.EndEdit();
            int handle = HandleOf(added.Row, RowCount - 1);
            MoveFocus(handle, false);
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(handle));
        }

        public void DeleteSelectedRows()
        {
            if (IsValid(focused)) source[focused].Delete();
        }

        internal override void Attach()
        {
            DataGridView grid = Grid;
            grid.CellValueNeeded += OnCellValueNeeded;
            grid.CellValuePushed += OnCellValuePushed;
            grid.CurrentCellChanged += OnCurrentCellChanged;
            grid.Leave += OnGridLeave;
            grid.DataError += OnDataError;
            Bind();
        }

        internal override void Detach()
        {
            DataGridView grid = Grid;
            grid.CellValueNeeded -= OnCellValueNeeded;
            grid.CellValuePushed -= OnCellValuePushed;
            grid.CurrentCellChanged -= OnCurrentCellChanged;
            grid.Leave -= OnGridLeave;
            grid.DataError -= OnDataError;
            if (source != null) source.ListChanged -= OnListChanged;
            source = null;
        }

        internal override void Bind()
        {
            if (source != null) source.ListChanged -= OnListChanged;
            source = GridControl.DataView;
            if (source != null) source.ListChanged += OnListChanged;
            Quietly(grid =>
            {
                ClearRows(grid);
                grid.Columns.Clear();
                shown.Clear();
                foreach (GridColumn column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                {
                    grid.Columns.Add(new DataGridViewTextBoxColumn
                    {
                        Name = column.Name,
                        HeaderText = column.Caption,
                        Width = column.Width,
                        ReadOnly = !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly,
                        SortMode = DataGridViewColumnSortMode.NotSortable,
                    });
                    shown.Add(column);
                }
            });
            SyncRows();
            // A newly bound source focuses its first row, and says so even when the handle stays 0.
            MoveFocus(RowCount > 0 ? 0 : InvalidRowHandle, true);
        }

        bool IsValid(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount;

        /// <summary>The row's handle: hint if it still shows the row there, else a search; invalid when not shown.</summary>
        int HandleOf(DataRow row, int hint)
        {
            if (row == null) return InvalidRowHandle;
            if (IsValid(hint) && source[hint].Row == row) return hint;
            for (int i = 0; i < RowCount; i++)
                if (source[i].Row == row) return i;
            return InvalidRowHandle;
        }

        void MoveFocus(int rowHandle, bool raiseForNewSource)
        {
            int oldHandle = focused;
            DataRow oldRow = focusedRow;
            focused = IsValid(rowHandle) ? rowHandle : InvalidRowHandle;
            focusedRow = GetDataRow(focused);
            Quietly(grid =>
            {
                DataGridViewCell current = grid.CurrentCell;
                if (!IsValid(focused) || focused >= grid.RowCount || grid.ColumnCount == 0)
                    grid.CurrentCell = null;
                else if (current == null || current.RowIndex != focused)
                    grid.CurrentCell = grid[current?.ColumnIndex ?? 0, focused];
            });
            if (oldHandle != focused || oldRow != focusedRow || raiseForNewSource && focusedRow != null)
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(focused));
        }

        /// <summary>Makes the inner grid's row count match the view and repaints it.</summary>
        void SyncRows()
        {
            Quietly(grid =>
            {
                int count = grid.ColumnCount == 0 ? 0 : RowCount;
                if (grid.RowCount != count)
                {
                    ClearRows(grid);
                    grid.RowCount = count;
                }
                grid.Invalidate();
            });
        }

        /// <summary>Drops an open, unposted cell edit and the rows (Mono's grid fails to reshape under an open editor).</summary>
        static void ClearRows(DataGridView grid)
        {
            grid.CancelEdit();
            grid.CurrentCell = null;
            grid.RowCount = 0;
        }

        /// <summary>Runs a change of the inner grid that must not be taken for the user's doing.</summary>
        void Quietly(Action<DataGridView> change)
        {
            DataGridView grid = Grid;
            if (grid == null) return;
            bool wasSyncing = syncing;
            syncing = true;
            try { change(grid); }
            catch (InvalidOperationException) { }  // the grid refuses to move its current cell now
            finally { syncing = wasSyncing; }
        }

        // The bound view changed (filter, added, deleted or edited rows): follow the focused row if it still shows.
        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            SyncRows();
            int handle = HandleOf(focusedRow, focused);
            if (!IsValid(handle)) handle = focused < 0 ? 0 : Math.Min(focused, RowCount - 1);
            MoveFocus(handle, false);
        }

        void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex >= shown.Count) return;
            object value = GetRowCellValue(e.RowIndex, shown[e.ColumnIndex].FieldName);
            e.Value = value is DBNull ? null : value;
        }

        // The user's edit of a cell is being committed: write it to the row, then report it.
        void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRow row = GetDataRow(e.RowIndex);
            GridColumn column = e.ColumnIndex < shown.Count ? shown[e.ColumnIndex] : null;
            DataColumn field = column == null ? null : row?.Table.Columns[column.FieldName];
            if (field == null) return;
            bool empty = e.Value == null || e.Value is string && (string)e.Value == "" && field.DataType != typeof(string);
            try { row[field] = empty ? DBNull.Value : e.Value; }
            catch (Exception ex) when (ex is ArgumentException || ex is DataException) { return; }  // not storable: dropped
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(HandleOf(row, e.RowIndex), column, row[field]));
        }

        void OnCurrentCellChanged(object sender, EventArgs e)
        {
            DataGridViewCell current = Grid?.CurrentCell;
            if (!syncing && current != null) MoveFocus(current.RowIndex, false);
        }

        // Focus leaves the grid (e.g. for a button): post the open cell edit.
        void OnGridLeave(object sender, EventArgs e)
        {
            if (Grid.IsCurrentCellInEditMode) Grid.EndEdit();
        }

        void OnDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;  // no modal error dialog
        }
    }

    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
    }
}
