using System.Text;

namespace WinMarket
{
    public class Classfun
    {
        /// <summary>
        /// GB2312 codes where each pinyin initial starts, for the level-1 characters (sorted by
        /// pinyin); I, U and V start no syllable.
        /// </summary>
        static readonly int[] Starts = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481, 55290 };
        const string Letters = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>
        /// 首字母: the upper-case pinyin initial of a Chinese character, the upper-case letter of
        /// a Latin one; any other text comes back as it is.
        /// </summary>
        public string ChineseCap(string AChar)
        {
            if (string.IsNullOrEmpty(AChar)) return AChar;
            char c = AChar[0];
            if (c < 128) return char.ToUpperInvariant(c).ToString();
            byte[] bytes = Encoding.GetEncoding("GB2312").GetBytes(c.ToString());
            if (bytes.Length < 2) return AChar;
            int code = bytes[0] * 256 + bytes[1];
            for (int i = 0; i < Letters.Length; i++)
            {
                if (code >= Starts[i] && code < Starts[i + 1]) return Letters[i].ToString();
            }
            return AChar;
        }
    }
}
