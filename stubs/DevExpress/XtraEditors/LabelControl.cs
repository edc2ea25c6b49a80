// Stand-in for DevExpress.XtraEditors.LabelControl: a Label that sizes itself to its text.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }

        /// <summary>Appearance only; not applied.</summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
}
