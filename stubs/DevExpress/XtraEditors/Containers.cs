// Stand-in for DevExpress.XtraEditors.GroupControl, PanelControl and SplitterControl: plain WinForms containers.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>A captioned container (Text is the caption).</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>Resizes the docked neighbour, as a Splitter does (docked left by default).</summary>
    public class SplitterControl : Splitter
    {
    }
}
