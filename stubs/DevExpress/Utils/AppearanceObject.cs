// Stand-in for DevExpress.Utils.AppearanceObject and AppearanceOptions: plain holders, the stand-in draws nothing with them.
using System.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        /// <summary>
        /// Setting this leaves Options.UseBackColor unchanged in this stub; DevExpress turns it on.
        /// </summary>
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
    }
}
