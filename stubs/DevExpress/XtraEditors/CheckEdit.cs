// Stand-in for DevExpress.XtraEditors.CheckEdit: a CheckBox whose label is Properties.Caption.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties.CaptionChanged = () => Text = Properties.Caption;
        }

        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();
    }
}
