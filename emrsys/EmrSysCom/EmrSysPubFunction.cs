using System.Text;

namespace ELBEREX.EmrSysCom
{
    /// <summary>Utility functions shared by the EMR modules.</summary>
    public static class EmrSysPubFunction
    {
        // First GB2312 code of each pinyin initial among the level-1 characters, which GB2312 orders by pinyin.
        private static readonly int[] PinyinStarts =
        {
            0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7, 0xBFA6, 0xC0AC, 0xC2E8,
            0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB, 0xC8F6, 0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1, 0xD7FA
        };
        private const string PinyinInitials = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>
        /// The input code of a text: the upper-case pinyin initial of each Chinese character (肺炎 gives "FY"),
        /// letters and digits as they are in upper case; other characters are left out.
        /// </summary>
        public static string IndexCode(string text)
        {
            StringBuilder code = new StringBuilder();
            if (text == null) return "";
            Encoding gb2312 = Encoding.GetEncoding("GB2312");
            foreach (char c in text)
            {
                if (c < 128)
                {
                    if (char.IsLetterOrDigit(c)) code.Append(char.ToUpperInvariant(c));
                    continue;
                }
                byte[] bytes = gb2312.GetBytes(c.ToString());
                if (bytes.Length != 2) continue;
                int gbCode = bytes[0] * 256 + bytes[1];
                for (int i = 0; i < PinyinInitials.Length; i++)
                {
                    if (gbCode >= PinyinStarts[i] && gbCode < PinyinStarts[i + 1])
                    {
                        code.Append(PinyinInitials[i]);
                        break;
                    }
                }
            }
            return code.ToString();
        }
    }
}
