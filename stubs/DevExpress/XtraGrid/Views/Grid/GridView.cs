// Stand-in for DevExpress.XtraGrid.Views.Grid.GridView and InitNewRowEventArgs/Handler: shows the GridControl's
// DataView in the inner DataGridView (virtual mode), one grid row per view row; a row handle is the DataView index.
// A column whose ColumnEdit is a RepositoryItemCheckEdit shows check boxes, which a click (or Space) toggles.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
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
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public string GroupPanelText { get; set; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        /// <summary>Raised after a user's cell edit is written to the row; not for values code writes.</summary>
        public event CellValueChangedEventHandler CellValueChanged;

        /// <summary>Raised while the user changes a cell (a check-box click, typing), with the new value.</summary>
        public event CellValueChangedEventHandler CellValueChanging;

        public event InitNewRowEventHandler InitNewRow;

        public int RowCount => source?.Count ?? 0;

        /// <summary>The focused row (0 or 1); with OptionsSelection.MultiSelect, the rows selected in the grid.</summary>
        public int SelectedRowsCount => SelectedHandles().Count;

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

        public void SetRowCellValue(int rowHandle, GridColumn column, object value) => SetRowCellValue(rowHandle, column?.FieldName, value);

        /// <summary>Writes the row's field (null as DBNull); unknown fields and unstorable values are ignored. Raises no event.</summary>
        public void SetRowCellValue(int rowHandle, string fieldName, object value) => Write(GetDataRow(rowHandle), fieldName, value);

        /// <summary>Posts the open cell edit.</summary>
        public void CloseEditor()
        {
            DataGridView grid = Grid;
            if (grid != null && grid.IsCurrentCellInEditMode) grid.EndEdit();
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
            foreach (DataRowView row in SelectedHandles().Select(h => source[h]).ToList()) row.Delete();
        }

        internal override void Attach()
        {
            DataGridView grid = Grid;
            grid.CellValueNeeded += OnCellValueNeeded;
            grid.CellValuePushed += OnCellValuePushed;
            grid.CurrentCellChanged += OnCurrentCellChanged;
            grid.Leave += OnGridLeave;
            grid.DataError += OnDataError;
            grid.CellMouseClick += OnCellMouseClick;
            grid.KeyDown += OnGridKeyDown;
            grid.EditingControlShowing += OnEditingControlShowing;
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
            grid.CellMouseClick -= OnCellMouseClick;
            grid.KeyDown -= OnGridKeyDown;
            grid.EditingControlShowing -= OnEditingControlShowing;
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
                grid.MultiSelect = OptionsSelection.MultiSelect;
                shown.Clear();
                foreach (GridColumn column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                {
                    // Check cells are read-only to the inner grid: OnCellMouseClick toggles them.
                    DataGridViewColumn inner = column.ColumnEdit is RepositoryItemCheckEdit
                        ? new DataGridViewCheckBoxColumn { ThreeState = true, ReadOnly = true }
                        : (DataGridViewColumn)new DataGridViewTextBoxColumn { ReadOnly = !Editable(column) };
                    inner.Name = column.Name;
                    inner.HeaderText = column.Caption;
                    inner.Width = column.Width;
                    inner.SortMode = DataGridViewColumnSortMode.NotSortable;
                    if (column.DisplayFormat.FormatType != FormatType.None) inner.DefaultCellStyle.Format = column.DisplayFormat.FormatString;
                    grid.Columns.Add(inner);
                    shown.Add(column);
                }
            });
            SyncRows();
            // A newly bound source focuses its first row, and says so even when the handle stays 0.
            MoveFocus(RowCount > 0 ? 0 : InvalidRowHandle, true);
        }

        bool IsValid(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount;

        static bool Editable(GridColumn column) => column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly;

        List<int> SelectedHandles()
        {
            DataGridView grid = Grid;
            if (!OptionsSelection.MultiSelect || grid == null) return IsValid(focused) ? new List<int> { focused } : new List<int>();
            return grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).Where(IsValid).OrderBy(i => i).ToList();
        }

        /// <summary>Stores the value (null as DBNull) in the row's field; false when there is no such field or it refuses the value.</summary>
        static bool Write(DataRow row, string fieldName, object value)
        {
            DataColumn field = fieldName == null ? null : row?.Table.Columns[fieldName];
            if (field == null) return false;
            try { row[field] = value ?? DBNull.Value; }
            catch (Exception ex) when (ex is ArgumentException || ex is DataException || ex is FormatException || ex is InvalidCastException) { return false; }
            return true;
        }

        /// <summary>The user's value for a cell: written to the row, then reported by CellValueChanged.</summary>
        void Post(DataRow row, int hint, GridColumn column, object value)
        {
            if (Write(row, column.FieldName, value))
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(HandleOf(row, hint), column, row[column.FieldName]));
        }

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
                {
                    grid.CurrentCell = grid[current?.ColumnIndex ?? 0, focused];
                    if (grid.MultiSelect)
                    {   // focus moved by code selects the focused row alone
                        grid.ClearSelection();
                        grid.Rows[focused].Selected = true;
                    }
                }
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
            RepositoryItemCheckEdit check = shown[e.ColumnIndex].ColumnEdit as RepositoryItemCheckEdit;
            e.Value = check != null ? check.CheckStateOf(value) : value is DBNull ? null : value;
        }

        // The user's edit of a cell is being committed: write it to the row, then report it.
        void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRow row = GetDataRow(e.RowIndex);
            GridColumn column = e.ColumnIndex < shown.Count ? shown[e.ColumnIndex] : null;
            DataColumn field = column == null ? null : row?.Table.Columns[column.FieldName];
            if (field == null) return;
            bool empty = e.Value == null || e.Value is string && (string)e.Value == "" && field.DataType != typeof(string);
            Post(row, e.RowIndex, column, empty ? DBNull.Value : e.Value);  // a value the field refuses is dropped
        }

        // The user clicks a check cell (or presses Space on it): post the toggled value.
        void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) ToggleCheck(e.RowIndex, e.ColumnIndex);
        }

        void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            DataGridViewCell cell = Grid.CurrentCell;
            if (e.KeyData == Keys.Space && cell != null && !Grid.IsCurrentCellInEditMode) e.Handled = ToggleCheck(cell.RowIndex, cell.ColumnIndex);
        }

        bool ToggleCheck(int rowIndex, int columnIndex)
        {
            GridColumn column = columnIndex >= 0 && columnIndex < shown.Count ? shown[columnIndex] : null;
            RepositoryItemCheckEdit check = column?.ColumnEdit as RepositoryItemCheckEdit;
            if (check == null || !Editable(column) || !IsValid(rowIndex)) return false;
            DataRow row = GetDataRow(rowIndex);
            object value = check.Toggled(GetRowCellValue(rowIndex, column.FieldName));
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowIndex, column, value));
            Post(row, rowIndex, column, value);  // the row's change repaints the grid
            return true;
        }

        // The user types into a cell's editor: report each change of its text.
        void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.TextChanged -= OnEditorTextChanged;
            e.Control.TextChanged += OnEditorTextChanged;
        }

        void OnEditorTextChanged(object sender, EventArgs e)
        {
            DataGridView grid = Grid;
            DataGridViewCell cell = grid?.CurrentCell;
            if (cell == null || grid.EditingControl != sender || cell.ColumnIndex >= shown.Count) return;
            string text = ((Control)sender).Text;
            if (text != Convert.ToString(cell.FormattedValue))  // not the editor being filled with the cell's text
                CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(cell.RowIndex, shown[cell.ColumnIndex], text));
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
