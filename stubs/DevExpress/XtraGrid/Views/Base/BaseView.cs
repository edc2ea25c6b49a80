// Stand-in for DevExpress.XtraGrid.Views.Base.BaseView: a view that shows its GridControl's DataSource.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }

        public string Name { get; set; }

        /// <summary>The inner grid while this view is its GridControl's MainView, else null.</summary>
        internal DataGridView Grid => GridControl != null && GridControl.MainView == this ? GridControl.Grid : null;

        /// <summary>Called when the view becomes its GridControl's MainView.</summary>
        internal abstract void Attach();

        /// <summary>Called when the view stops being the MainView.</summary>
        internal abstract void Detach();

        /// <summary>(Re)reads the GridControl's DataSource and the view's columns.</summary>
        internal abstract void Bind();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { if (Grid != null) Bind(); }
    }
}
