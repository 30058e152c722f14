using System;
using System.Globalization;

namespace Avatar
{
    /// <summary>
    /// 字符串处理
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// 取金额某一位上的数字（用于打印的数字格）。
        /// position：4 为个位，5 为十位 … 15 为千亿位；3、2、1 为第一、二、三位小数。
        /// 高于金额最高位的整数位返回 ""（空格）；个位和三个小数位总有数字，例如 750 的小数位都是 "0"，
        /// 0 的个位是 "0"。取绝对值，第三位以后的小数舍去；position 小于 1 返回 ""。
        /// </summary>
        public static string GetDigitOfNumber(decimal amount, int position)
        {
            decimal abs = Math.Abs(amount);
            decimal intPart = decimal.Truncate(abs);
            if (position >= 4)
            {
                string intText = intPart.ToString(CultureInfo.InvariantCulture);
                int idx = position - 4; // 0 = units
                if (idx >= intText.Length) return "";
                return intText[intText.Length - 1 - idx].ToString();
            }
            if (position >= 1)
            {
                int places = 4 - position; // 1, 2 or 3 decimal places
                decimal shifted = decimal.Truncate((abs - intPart) * Pow10(places));
                return (shifted % 10).ToString(CultureInfo.InvariantCulture);
            }
            return "";
        }

        /// <summary>
        /// 10 to the given power.
        /// </summary>
        static decimal Pow10(int n)
        {
            decimal r = 1;
            for (int i = 0; i < n; i++) r *= 10;
            return r;
        }
    }
}
