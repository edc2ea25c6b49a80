// Stand-in for DevExpress.XtraGrid.GridControl (with its ViewCollection and EmbeddedNavigator): a control hosting a
// DataGridView, which its MainView fills from DataSource.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        object dataSource;
        BaseView mainView;

        /// <summary>The inner grid (Controls[0]); the MainView runs it in virtual mode.</summary>
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            VirtualMode = true,
            AutoGenerateColumns = false,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
        };

        public GridControl()
        {
            Controls.Add(Grid);
        }

        /// <summary>A DataView or a DataTable (shown through its DefaultView).</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                mainView?.Bind();
            }
        }

        internal DataView DataView => dataSource as DataView ?? (dataSource as DataTable)?.DefaultView;

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView?.Detach();
                mainView = value;
                if (value == null) return;
                value.GridControl = this;
                value.Attach();
            }
        }

        public ViewCollection ViewCollection { get; } = new ViewCollection();

        public GridEmbeddedNavigator EmbeddedNavigator { get; } = new GridEmbeddedNavigator();

        /// <summary>Registration only: the columns' ColumnEdit decides the editors.</summary>
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        /// <summary>Appearance only.</summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { mainView?.Bind(); }
    }

    public class ViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views) Add(view);
        }
    }

    /// <summary>Appearance only: the stand-in has no navigator.</summary>
    public class GridEmbeddedNavigator
    {
        public string Name { get; set; }
    }
}
