using System;
using System.Text;

namespace Avatar
{
    /// <summary>
    /// 人民币金额大写
    /// </summary>
    public static class RMBHelper
    {
        static readonly string[] Digits = { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
        static readonly string[] Units = { "", "拾", "佰", "仟" };
        static readonly string[] GroupUnits = { "", "万", "亿", "兆", "京" };

        /// <summary>
        /// 金额转中文大写，例如 750 → 柒佰伍拾元整，1005 → 壹仟零伍元整，35.5 → 叁拾伍元伍角，
        /// 12.05 → 壹拾贰元零伍分，0 → 零元整。四舍五入到分，负数前加“负”。
        /// </summary>
        public static string MoneyToCHS(decimal amount)
        {
            decimal money = Math.Round(amount, 2, MidpointRounding.AwayFromZero);
            string sign = money < 0 ? "负" : "";
            money = Math.Abs(money);
            long yuan = (long)decimal.Truncate(money);
            int cents = (int)((money - yuan) * 100);
            int jiao = cents / 10;
            int fen = cents % 10;

            StringBuilder sb = new StringBuilder();
            if (yuan > 0) sb.Append(IntegerToCHS(yuan)).Append("元");
            if (jiao == 0 && fen == 0)
            {
                if (yuan == 0) return "零元整";
                return sign + sb.Append("整").ToString();
            }
            if (jiao > 0) sb.Append(Digits[jiao]).Append("角");
            else if (yuan > 0) sb.Append("零"); // e.g. 12.05 → 壹拾贰元零伍分
            if (fen > 0) sb.Append(Digits[fen]).Append("分");
            return sign + sb.ToString();
        }

        /// <summary>
        /// A positive integer in capital digits with 拾佰仟 inside each group of four and 万亿 between
        /// groups; one 零 stands for any run of zeros between non-zero digits.
        /// </summary>
        static string IntegerToCHS(long n)
        {
            // Groups of four digits, lowest first.
            int[] groups = new int[GroupUnits.Length];
            int count = 0;
            while (n > 0)
            {
                groups[count++] = (int)(n % 10000);
                n /= 10000;
            }
            StringBuilder sb = new StringBuilder();
            bool pendingZero = false;
            for (int g = count - 1; g >= 0; g--)
            {
                int value = groups[g];
                if (value == 0)
                {
                    // A whole empty group only needs a 零 if something non-zero follows.
                    if (sb.Length > 0) pendingZero = true;
                    continue;
                }
                for (int p = 3; p >= 0; p--)
                {
                    int d = value / Pow(p) % 10;
                    if (d == 0)
                    {
                        if (sb.Length > 0) pendingZero = true;
                        continue;
                    }
                    if (pendingZero) sb.Append("零");
                    pendingZero = false;
                    sb.Append(Digits[d]).Append(Units[p]);
                }
                sb.Append(GroupUnits[g]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 10 to the power p (p = 0…3).
        /// </summary>
        static int Pow(int p)
        {
            int r = 1;
            for (int i = 0; i < p; i++) r *= 10;
            return r;
        }
    }
}
