/*
 * Models a report table as rows (Childs, each a yFastTableRow) whose own Childs are the cells,
 * plus Fields with one column object per column. The two-index indexer reads and writes a cell's
 * Text by column, then row, and grows rows, cells and columns on write. LoadFromGrid fills the
 * table from an iGrid: it picks the visible columns, writes cells or one spanning cell per group
 * row, and then scales the column widths to the table's Width. GetFullXmlPath writes the table as
 * indented XML-like text, recursing into nested tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;

namespace Dalratra.Controls.Report.ForFastReport
{
    public class yFastTable : yFastCategory
    {
        /// <summary>
        /// Stays null until the indexer setter first writes; one entry is added for each column
        /// index reached.
        /// </summary>
        public List<yFastCategory> Fields;
        /// <summary>
        /// Override texts keyed by row and column, taken from LoadFromGrid's SrcData.
        /// </summary>
        private List<TowIntAndString> TextData;
        public yFastTable()
            : base(FastObjectType.TableObject)
        {
            Fields = null;
            this["FillSpace"] = true;
        }

        /// <summary>
        /// A negative Rw applies the alignment to every row; otherwise only row Rw's cells change.
        /// </summary>
        public void SetAlignmentByRow(int Rw, FastContentAlignment NAl)
        {
            if (Childs == null) return;
            for (int i = 0; i < Childs.Count; i++)
            {
                if ((Rw < 0) || ((i == Rw) && (Childs.Count > i)))
                {
                    if (Childs[i].Childs != null)
                    {
                        foreach (yFastCategory ff in Childs[i].Childs)
                            ((yFastControl)ff).Alignment = NAl;
                    }
                }
            }
        }

        /// <summary>
        /// A negative Fw applies the alignment to every cell; otherwise only the cell at position
        /// Fw in each row changes.
        /// </summary>
        public void SetAlignmentByCol(int Fw, FastContentAlignment NAl)
        {
            if (Childs == null) return;
            for (int i = 0; i < Childs.Count; i++)
            {
                if (Childs[i].Childs != null)
                {
                    for (int i2 = 0; i2 < Childs[i].Childs.Count; i2++)
                    {
                        if ((Fw < 0) || (Fw == i2))
                            ((yFastControl)Childs[i].Childs[i2]).Alignment = NAl;
                    }
                }
            }
        }
        public object this[int Fw, int Rw]
        {
            get
            {
                // Returns null instead of throwing whenever the table, the row or the cell does
                // not reach the requested position.
                if ((Fields == null) || (Childs == null))
                    return null;
                else if ((Fw >= Fields.Count) || (Rw >= Childs.Count))
                    return null;
                else if (Childs[Rw].Childs == null) return null;
                else if (Childs[Rw].Childs.Count <= Fw) return null;
                else return Childs[Rw].Childs[Fw]["Text"];
            }
            set
            {
                // Growing example: on an empty table, this[2,1] = "x" creates two rows, gives row
                // 1 three cells and adds three columns to Fields. Row 0 gets no cells from this
                // call.
                if (Fields == null) Fields = new List<yFastCategory>();
                EnsureRow(Rw);
                if (Childs[Rw].Childs == null) Childs[Rw].Childs = new List<yFastCategory>();
                while (Childs[Rw].Childs.Count <= Fw)
                {
                    if (Fields.Count <= Fw) Fields.Add(GetSnColProps());
                    Childs[Rw].Childs.Add((yFastCategory)GetSnRowProps());
                }
                Childs[Rw].Childs[Fw]["Text"] = value;

            }
        }

        /// <summary>
        /// Pads the row list with default rows up to index c; existing rows are kept.
        /// </summary>
        private void EnsureRow(int c)
        {
            if (Childs == null) Childs = new List<yFastCategory>();
            while (Childs.Count <= c) Childs.Add((yFastCategory)GetSnFragProps());
        }

        public yFastTableRow GetRow(int Rw)
        {
            EnsureRow(Rw);
            // The cast holds for rows made by EnsureRow, since GetSnFragProps creates
            // yFastTableRow objects.
            return (yFastTableRow)Childs[Rw];
        }

        public string GetFullXmlPath(int Lvl)
        {
            string SS = "";
            while (SS.Length < Lvl) SS += "\t";
            string TT = SS + "<" + TagName;
            yFastCategory ITG;
            if ((Properties != null) && (Properties.Items != null))
            {
                foreach (TreePropertyCollection TTP in Properties.Items)
                {
                    // A property is written only when its Value has text, but the attribute
                    // carries its Text.
                    if (!Functions.NoText(TTP.Value))
                        TT += "\t" + TTP.Name + "=\"" + TTP.Text + "\"";
                }
            }
            TT += ">\r\n";
            if (Fields != null)
            {
                foreach (object IT in Fields)
                {
                    ITG = (yFastCategory)IT;
                    TT += SS + "\t" + ITG.ToString();
                }
            }
            if ((Childs != null) && (Childs.Count > 0))
            {
                foreach (object IT in Childs)
                {
                    ITG = (yFastCategory)IT;
                    // Nested tables recurse so their own Fields are written too; other children
                    // use GetXmlPath.
                    if (ITG is yFastTable)
                        TT += ((yFastTable)ITG).GetFullXmlPath(Lvl + 1);
                    else
                        TT += ITG.GetXmlPath(Lvl + 1);
                }
            }
            TT += SS + "</" + TagName + ">\r\n";
            return TT;
        }

        yFastTableRow GetSnFragProps()
        {
            yFastTableRow TTC = new yFastTableRow();
            // Default row height is 26 and the row fills the available space.
            TTC["Height"] = 26;
            TTC["FillSpace"] = true;
            return TTC;
        }

        yFastCategory GetSnColProps()
        {
            yFastCategory TTC = new yFastCategory(FastObjectType.TableColumn);
            return TTC;
        }

        yFastControl GetSnRowProps()
        {
            yFastControl TTC = new yFastControl(FastControlObject.TableCell);
            TTC["Visible"] = "true";
            TTC["FillSpace"] = true;
            return TTC;
        }

        private string TextText(int Rw, int Cl)
        {
            int igt = _IndOfTxt(Rw, Cl);
            if (igt >= 0) return TextData[igt].Text; else return "";
        }

        /// <summary>
        /// Returns the first entry matching the row. A negative Cl accepts any column, which is how
        /// group rows find their text.
        /// </summary>
        private int _IndOfTxt(int Rw, int Cl)
        {
            if ((TextData == null) || (TextData.Count == 0)) return -1;
            for (int i = 0; i < TextData.Count; i++)
            {
                if ((TextData[i].FirstNumber == Rw) && ((TextData[i].SecondNumber == Cl) || (Cl < 0))) return i;
            }
            return -1;
        }
        /// <summary>
        /// SrcData entries override grid values and print in brackets. Their column number is the
        /// grid column's index, mirrored for right-to-left. Hidden columns are left out.
        /// </summary>
        public void LoadFromGrid(TenTec.Windows.iGridLib.iGrid iGv, bool SetRightToLeft, List<TowIntAndString> SrcData)
        {
            TextData = SrcData;
            // Keeps the table's width before filling; it is the total the column widths are later
            // scaled to.
            double SumOfWidth = Width;
            List<iGCol> ActCols = new List<iGCol>();

            int i;
            // In right-to-left mode the visible columns are taken in reverse, so the table's first
            // column is the grid's last visible one.
            if (SetRightToLeft)
            {
                for (i = iGv.Cols.Count - 1; i >= 0; i--)
                    if (iGv.Cols[i].Visible) ActCols.Add(iGv.Cols[i]);
            }
            else
            {
                for (i = 0; i < iGv.Cols.Count; i++)
                    if (iGv.Cols[i].Visible) ActCols.Add(iGv.Cols[i]);
            }

            for (int f = 0; f < iGv.Rows.Count; f++)
            {
                string aaaa = "";
                // Group rows and other non-normal rows become one left-aligned cell spanning all
                // active columns. Its text comes from any override for that row, or else from the
                // row text cell.
                if (iGv.Rows[f].Type != iGRowType.Normal)
                {
                    yFastTableRow rrrww = GetRow(f);
                    rrrww.IsGroupRow = true;
                    aaaa = TextText(f, -1);

                    if (Functions.NoText(aaaa))
                        this[0, f] = iGv.Rows[f].RowTextCell.Value;
                    else
                        this[0, f] = (object)("[" + aaaa + "]");
                    rrrww.Childs[0]["ColSpan"] = ActCols.Count;
                    ((yFastControl)rrrww.Childs[0]).Alignment = FastContentAlignment.MiddleLeft;
                    continue;
                }
                for (i = 0; i < ActCols.Count; i++)
                {
                    // Example: with 5 grid columns in right-to-left mode, grid column index 3
                    // looks up override column 1.
                    aaaa = TextText(f, SetRightToLeft ? iGv.Cols.Count - 1 - ActCols[i].Index : ActCols[i].Index);
                    // Cells are indexed by position among the visible columns, so hidden columns
                    // leave no gaps in the table.
                    if (Functions.NoText(aaaa)) this[i, f] = ActCols[i].Cells[f].Value; else this[i, f] = (object)("[" + aaaa + "]");
                }
            }
            if (Fields != null)
            {
                // ClmX sums the pixel widths of the active columns. When it is zero the width step
                // is skipped and the column widths stay unchanged.
                double ClmX = 0;
                foreach (iGCol cccx in ActCols)
                {
                    if (cccx.Visible) ClmX += cccx.Int32Width;
                }
                if (ClmX > 0)
                {
                    for (i = 0; i < Fields.Count; i++)
                    {
                        // Fields[i] is paired with ActCols[i]. Its width is that column's width
                        // scaled by Functions.Ratio of the table width to ClmX, rounded to two
                        // decimals.
                        Fields[i].Width = Math.Round(ActCols[i].Int32Width * Functions.Ratio(SumOfWidth, ClmX), 2);
                    }
                }
            }
        }
    }
}
