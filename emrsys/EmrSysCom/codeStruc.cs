namespace ELBEREX.EmrSysCom
{
    /// <summary>The pick of a code picker (openCodeInput): the code and its name; an empty name means nothing was picked.</summary>
    public class codeStruc
    {
        /// <summary>The picked name; "" when the picker was cancelled. Never null.</summary>
        public string codename = "";
        /// <summary>The picked code (text); null when nothing was picked.</summary>
        public object codeitem;
    }
}
