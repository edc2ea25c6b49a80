// Stand-in for DevExpress.LookAndFeel.UserLookAndFeel (placed in DevExpress.Utils; no code names the type): a plain
// holder, the stand-in has no skins.
namespace DevExpress.Utils
{
    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
}
