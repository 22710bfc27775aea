/*
 * Compares dotted version strings part by part as integers.
 */
using System;

namespace Zenlarel
{
    public class MiscUtil
    {
        // 比较点分版本号，如 1.2.10 与 1.2.9；a >= b 时返回值 >= 0，空版本最低
        public static int CompareVersion(string a, string b)
        {
            if (string.IsNullOrEmpty(a) || string.IsNullOrEmpty(b))
            {
                return string.IsNullOrEmpty(a) ? (string.IsNullOrEmpty(b) ? 0 : -1) : 1;
            }
            string[] pa = a.Trim().Split('.');
            string[] pb = b.Trim().Split('.');
            int count = Math.Max(pa.Length, pb.Length);
            for (int i = 0; i < count; ++i)
            {
                // A missing part counts as 0, so 1.2 equals 1.2.0. For 1.2.10 against 1.2.9, the
                // parts 1 and 2 tie, then 10 > 9 gives 1.
                int va = i < pa.Length ? ParsePart(pa[i]) : 0;
                int vb = i < pb.Length ? ParsePart(pb[i]) : 0;
                if (va != vb)
                {
                    return va > vb ? 1 : -1;
                }
            }
            return 0;
        }

        private static int ParsePart(string part)
        {
            int value;
            // A part that does not parse as an int, such as "beta", counts as 0.
            return int.TryParse(part.Trim(), out value) ? value : 0;
        }
    }
}
