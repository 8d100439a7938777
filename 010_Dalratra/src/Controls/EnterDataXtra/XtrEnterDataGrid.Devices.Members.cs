// XtrEnterDataGrid.MyGridController: what DevicesControler.CheckPicture asks of a grid that collects a fingerprint reader's
// pictures: the pictures already in its "_Picture" column (the next one goes into the row after them).
using System.Collections.Generic;

namespace Dalratra.Controls.EnterDataXtra
{
    public partial class XtrEnterDataGrid
    {
        public GridController MyGridController
        {
            get { return new GridController(this); }
        }

        /// <summary>The grid's collected pictures.</summary>
        public class GridController
        {
            private readonly XtrEnterDataGrid grid;

            public GridController(XtrEnterDataGrid grid)
            {
                this.grid = grid;
            }

            /// <summary>The filled cells of the "_Picture" column, top down to the first empty one; null without the column.</summary>
            public string[] Picture
            {
                get
                {
                    if (grid.Cols.KeyExists("_Picture") == false) return null;
                    List<string> pictures = new List<string>();
                    for (int i = 0; i < grid.Rows.Count; i++)
                    {
                        string value = System.Convert.ToString(grid["_Picture", i]);
                        if (string.IsNullOrEmpty(value)) break;
                        pictures.Add(value);
                    }
                    return pictures.ToArray();
                }
            }
        }
    }
}
