/*
 * Turns an iGrid's column layout into a table-data-source report element. Each grid column becomes
 * a FastGridField, and that column's header cells become child controls of the field. The source
 * name is the given text, or the grid's own name when Functions.NoText rejects that text. FullLoad
 * or LoadFields must be called after construction to build the fields.
 */
using System;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;

namespace Dalratra.Controls.Report.ForFastReport
{
    public class FastGridReport : FastBlankControl
    {
        public FastBlankControl LoadedFields = null;
        private iGrid _MyGrid = null;
        private FastReportPreviewTools _MyClass = null;
        public int MaxSpinRows { get { return _MyGrid.Header.Rows.Count; } }
        public FastGridReport(iGrid eTv, FastReportPreviewTools _myClass, string _src)
            : base(FastObjectType.TableDataSource)
        {
            _MyGrid = null;
            _MyClass = null;
            if (Functions.NoText(_src)) Source = eTv.Name; else Source = _src;
            _MyGrid = eTv;
            this.Name = "eTv";
            _MyClass = _myClass;
        }
        public void FullLoad()
        {
            LoadFields();
        }
        public void LoadFields()
        {
            foreach (iGCol c in _MyGrid.Cols)
            {
                FastGridField f = new FastGridField();
                // Field names wrap the source and the column key in carets, so source S and key K
                // give ^S^K^.
                f["Name"] = String.Concat(new string[] { "^", Source, "^", c.Key, "^" });
                f.Headers = new FastBlankControl(FastObjectType.ColumnHeaderBand);
                int i = 0;
                f.Index = c.Index;
                while (i < MaxSpinRows)
                {
                    FastGridHeaderCell fh = new FastGridHeaderCell();
                    fh.SpinCols = _MyGrid.Header.Cells[i, c.Index].SpanCols;
                    fh.SpinRows = _MyGrid.Header.Cells[i, c.Index].SpanRows;
                    fh["Name"] = _MyGrid.Header.Cells[i, c.Index].Value;
                    f.AddControl(fh);
                    // Stepping by the cell's row span adds a merged header cell only once: with 3
                    // header rows and a row-0 cell spanning 2, i goes 0, 2, 3 and two cells are
                    // added.
                    i += fh.SpinRows;
                }
                AddControl(f);
            }
        }
    }
}
