/*
 * Builds an empty 387 by 280 form with no controls or handlers.
 */
using System.Windows.Forms;

namespace MRCATALOGWS
{
    public partial class frmBatchMrPaperConfirm : Form
    {
        public frmBatchMrPaperConfirm()
        {
            InitializeComponent();

        }
    }
}
