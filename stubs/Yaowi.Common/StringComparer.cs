// Stand-in for Yaowi.Common.Collections.StringComparer of the Yaowi.Common library (written for this project).
using System;
using System.Collections;

namespace Yaowi.Common.Collections
{
    // Compares two cell texts as strings (current culture, case ignored).
    public class StringComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            string a = x == null ? string.Empty : x.ToString();
            string b = y == null ? string.Empty : y.ToString();
            return string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
