using System.Windows.Forms;

namespace ELBEREX.EmrSysUserCtl
{
    /// <summary>The EMR grid: a DataGridView that can keep to the columns its designer defined.</summary>
    public class CCEMRDataGridView : DataGridView
    {
        /// <summary>
        /// Registers the columns the grid holds now (the designer's, bound by DataPropertyName) as its only columns:
        /// a data source bound later fills those columns and adds none of its other fields. Call it before the first binding.
        /// </summary>
        public void RegisterExistHeaderColumn()
        {
            AutoGenerateColumns = false;
        }
    }
}
