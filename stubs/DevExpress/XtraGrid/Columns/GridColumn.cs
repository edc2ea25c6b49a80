// Stand-in for DevExpress.XtraGrid.Columns.GridColumn, its collection (GridView.Columns) and OptionsColumn.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        bool visible;
        int visibleIndex = -1;

        public string Name { get; set; }

        /// <summary>The data field shown; matched case-insensitively.</summary>
        public string FieldName { get; set; }

        public string Caption { get; set; }

        /// <summary>Visible columns show in VisibleIndex order; hidden ones still carry data.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (!value) visibleIndex = -1;
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set
            {
                visibleIndex = value;
                visible = value >= 0;
            }
        }

        public int Width { get; set; } = 75;

        public object Tag { get; set; }

        /// <summary>A RepositoryItemCheckEdit shows the column as check boxes; other editors are ignored.</summary>
        public RepositoryItem ColumnEdit { get; set; }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public GridColumnOptions OptionsColumn { get; } = new GridColumnOptions();
    }

    public class GridColumnOptions
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns) Add(column);
        }

        /// <summary>The column bound to the field (matched case-insensitively), or null.</summary>
        public GridColumn ColumnByFieldName(string fieldName) =>
            this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
    }
}
