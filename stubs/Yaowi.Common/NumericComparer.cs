// Stand-in for Yaowi.Common.Collections.NumericComparer of the Yaowi.Common library (written for this project).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Yaowi.Common.Collections
{
    // Compares two cell texts as numbers. Texts that are not one plain number
    // (durations such as "3:45" or "1:02:03") are compared by their digit groups:
    // fewer groups first, then group by group; texts without digits come first.
    public class NumericComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            string a = x == null ? string.Empty : x.ToString().Trim();
            string b = y == null ? string.Empty : y.ToString().Trim();

            double da;
            double db;
            if (TryParse(a, out da) && TryParse(b, out db))
            {
                return da.CompareTo(db);
            }

            List<long> ga = DigitGroups(a);
            List<long> gb = DigitGroups(b);
            if (ga.Count != gb.Count)
            {
                return ga.Count.CompareTo(gb.Count);
            }
            for (int i = 0; i < ga.Count; i++)
            {
                int result = ga[i].CompareTo(gb[i]);
                if (result != 0)
                {
                    return result;
                }
            }
            return string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
        }

        private static bool TryParse(string text, out double value)
        {
            NumberStyles styles = NumberStyles.Float | NumberStyles.AllowThousands;
            return double.TryParse(text, styles, CultureInfo.CurrentCulture, out value)
                || double.TryParse(text, styles, CultureInfo.InvariantCulture, out value);
        }

        private static List<long> DigitGroups(string text)
        {
            List<long> groups = new List<long>();
            long current = 0;
            bool inGroup = false;
            foreach (char c in text)
            {
                if (c >= '0' && c <= '9')
                {
                    current = current < long.MaxValue / 10 ? current * 10 + (c - '0') : long.MaxValue;
                    inGroup = true;
                }
                else if (inGroup)
                {
                    groups.Add(current);
                    current = 0;
                    inGroup = false;
                }
            }
            if (inGroup)
            {
                groups.Add(current);
            }
            return groups;
        }
    }
}
