// Stand-in for DevExpress.Utils.FormatType and FormatInfo (GridColumn.DisplayFormat): the grid hands FormatString to the
// inner DataGridViewColumn's cell style, which applies it to DateTime and other IFormattable cell values.
namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
    }
}
