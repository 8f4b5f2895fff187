// Stand-in for Yaowi.Common.Collections.ColumnComparerCollection of the Yaowi.Common library (written for this project).
using System.Collections;
using System.Collections.Generic;

namespace Yaowi.Common.Collections
{
    // The comparer to use for each column of a ListView, keyed by the column header's text.
    public class ColumnComparerCollection
    {
        private readonly Dictionary<string, IComparer> comparers = new Dictionary<string, IComparer>();

        // Returns null when no comparer is set for the column.
        public IComparer this[string column]
        {
            get
            {
                IComparer comparer;
                if (column != null && comparers.TryGetValue(column, out comparer))
                {
                    return comparer;
                }
                return null;
            }
            set
            {
                comparers[column] = value;
            }
        }
    }
}
