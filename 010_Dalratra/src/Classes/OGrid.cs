/*
 * Holds a grid of cell rows with column names kept apart. AddRow appends an empty row and returns
 * its index, and the private indexer reads and writes cells only within the row and column counts.
 */
namespace Dalratra.Classes
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class OGrid
    {
        public List<string> Cols;
        public List<OCelllsCollection> Rows;

        public OGrid()
        {
            this.Cols = new List<string>();
            this.Rows = new List<OCelllsCollection>();
        }

        public void Clear()
        {
            // Only rows are removed, and the column names stay.
            this.Rows.Clear();
        }

        public int AddRow()
        {
            this.Rows.Add(new OCelllsCollection());
            return (this.Rows.Count - 1);
        }

        private StringAndTowObjects this[int Row, int Col]
        {
            get
            {
                // Columns are checked against Cols, not against the row's own cell count.
                if ((Row < this.Rows.Count) && (Col < this.Cols.Count))
                {
                    return this.Rows[Row][Col];
                }
                // An out-of-range read gives the default value instead of failing.
                return default(StringAndTowObjects);
            }
            set
            {
                // An out-of-range write is silently ignored.
                if ((Row < this.Rows.Count) && (Col < this.Cols.Count))
                {
                    this.Rows[Row][Col] = value;
                }
            }
        }
    }
}
