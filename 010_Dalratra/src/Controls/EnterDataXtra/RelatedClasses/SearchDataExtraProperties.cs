/*
 * Adds an optional detail grid to a search form when extra options are given. The constructor
 * keeps the form and options only when the options are non-empty. LoadOptions is then called, and
 * for a "more-sids" option it builds a horizontal split container with the form's search grid on
 * top and a new ResultGrid below. When the current row or cell of the search grid changes,
 * ResultGrid is reloaded with the rows from the form's SearchSource whose sid equals that search
 * row's key. A double-click or key-up on ResultGrid passes the chosen row keys back to the form
 * through AcceptThis.
 */
using System;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public class SearchDataExtraProperties
    {
        XtrSearchClass _Form;
        string[]       _options;

        public xGrid ResultGrid;

        public SearchDataExtraProperties(XtrSearchClass _frm, string[] _extraOptions)
        {
            _Form = null;
            _options = null;
            ResultGrid = null;

            // With null or empty options, _Form and _options stay null, so LoadOptions returns at
            // once and no grid is built.
            if (_extraOptions == null || _extraOptions.Length == 0) return;

            _Form    = _frm;
            _options = _extraOptions;
        }

        public void LoadOptions()
        {
            if (_options == null) return;

            foreach (string s in _options)
            {
                // Each option is reduced by KeyPart, and only the key "more-sids" has a case; any
                // other option is ignored.
                switch (s.KeyPart())
                {
                    case "more-sids" :
                        Creator_Part1();
                        break;
                }
            }
        }

        void Creator_Part1()
        {
            Dalratra.Controls.VSControls.ObdavoSplitContainer _new = new Controls.VSControls.ObdavoSplitContainer();
            _Form.Controls.Add(_new);

            // The container takes the search grid's bounds and anchoring first, and the grid is
            // then moved into Panel1 and docked, so the new container fills the space the grid
            // held.
            _new.Location = _Form.xGrdSearch.Location;
            _new.Size = _Form.xGrdSearch.Size;
            _new.Anchor = _Form.xGrdSearch.Anchor;
            _new.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // The splitter sits 100 pixels above the bottom, which leaves Panel2 about 100 pixels
            // tall; a height of 400 gives a distance of 300.
            _new.SplitterDistance = _new.Height - 100;

            _new.Panel1.Controls.Add(_Form.xGrdSearch);
            ResultGrid = new xGrid();
            _new.Panel2.Controls.Add(ResultGrid);
            ResultGrid.Dock = System.Windows.Forms.DockStyle.Fill;            
            // The column keys are the names DetailData reads from the reader and writes into the
            // cells, while the headers come from _Form.Term.
            ResultGrid.Cols.Add("sid", _Form.Term("sid"), 150);
            ResultGrid.Cols.Add("sidnm", _Form.Term("sidnm"), 150);
            ResultGrid.Cols.Add("Quantity_per_Unit", _Form.Term("Quantity_per_Unit"), 150);
            ResultGrid.AddColumn("sum(total)", _Form.Term("sum(total)"), 100, Dalratra.DatabaseProperties.QuantityFormat);
            ResultGrid.AddColumn("xdt", _Form.Term("unit"), 100, Dalratra.DatabaseProperties.QuantityFormat);
            ResultGrid.AddColumn("multiplied", _Form.Term("defunit"), 100, Dalratra.DatabaseProperties.ValuesFormat);
            ResultGrid.AddColumn("divided", _Form.Term("Fixed_Cost"), 100, Dalratra.DatabaseProperties.ValuesFormat);
            ResultGrid.AddColumn("total", _Form.Term("FixCost"), 100, Dalratra.DatabaseProperties.ValuesFormat);
            ResultGrid.AddColumn("Fixed_Cost", _Form.Term("CostPerUnit"), 100, Dalratra.DatabaseProperties.ValuesFormat);
            ResultGrid.AddColumn("FixCost", _Form.Term("Sum Cost"), 100, Dalratra.DatabaseProperties.ValuesFormat);
            ResultGrid.AddColumn("CostPerUnit", _Form.Term("CostPerUnit"), 100, Dalratra.DatabaseProperties.ValuesFormat);
            ResultGrid.ShowColumnHeaders = true;

            /* add event handlers */
            ResultGrid.DoubleClick += new EventHandler(extraGrid_DoubleClick);
            ResultGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(extraGrid_KeyUp);
            // Either event reloads the detail rows for the search grid's current row.
            _Form.xGrdSearch.CurCellChanged += new EventHandler(xGrdSearchCurCellChanged);
            _Form.xGrdSearch.CurRowChanged += new EventHandler(xGrdSearchCurRowChanged);
            _Form.xGrdSearch.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        void extraGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            extraGrid_attributes();
        }

        void extraGrid_DoubleClick(object sender, EventArgs e)
        {
            extraGrid_attributes();
        }

        /// <summary>
        /// Selected rows take priority, and the current row is used only when none is selected.
        /// Each key is sent with a value of 0. When there is neither, AcceptThis is not called.
        /// </summary>
        void extraGrid_attributes()
        {
            System.Collections.Generic.List<StringAndDouble> sad = new System.Collections.Generic.List<StringAndDouble>();
            if (ResultGrid.SelectedRows.Count > 0)
            {
                for (int i = 0; i < ResultGrid.SelectedRows.Count; i++)
                    sad.Add(new StringAndDouble(ResultGrid.SelectedRows[i].Key.CString(), 0));
                _Form.AcceptThis(sad);    
            }
            else if (ResultGrid.CurRow != null)
            {
                sad.Add(new StringAndDouble(ResultGrid.CurRow.Key.CString(), 0));
                _Form.AcceptThis(sad);
            }
        }        

        void xGrdSearchCurRowChanged(object sender, EventArgs e)
        {
            if (_Form.xGrdSearch.CurRow == null) return;
            DetailData(_Form.xGrdSearch.CurRow.Index);
        }

        void xGrdSearchCurCellChanged(object sender, EventArgs e)
        {
            if (_Form.xGrdSearch.CurCell == null) return;
            DetailData(_Form.xGrdSearch.CurCell.RowIndex);
        }

        void DetailData(int row)
        {
            // The grid is cleared first, so a key that is not numeric leaves it empty rather than
            // showing the previous row's details.
            ResultGrid.Rows.Clear();
            string archieve = _Form.xGrdSearch.Rows[row].Key;
            long sidValue;
            // A key of "42" parses and builds "select * from " plus SearchSource plus " where sid
            // = 42;".
            if (!long.TryParse(archieve, out sidValue)) return;
            Dalratra.Classes.TBReader r =
                 Dalratra.Classes.Functions.GetTBReader(string.Concat(new string[]{"select * from ", _Form.SearchSource, 
                    " where sid = ", sidValue.ToString(), ";"
			    }), Dalratra.Classes.DataAccessingType.Data);            
            // The row count is set from the reader's Count up front, and each row read is written
            // at r.CurrentRowIndex.
            ResultGrid.Rows.Count = r.Count;
            while (r.Read())
            {
                ResultGrid.Rows[r.CurrentRowIndex].Key = r.GetString("sid");
                string[] colNames = { "sid", "sidnm", "Quantity_per_Unit", "sum(total)", "xdt", "multiplied", "divided", "total", "Fixed_Cost", "FixCost", "CostPerUnit" };                  
                foreach(string s in colNames)
                        ResultGrid.Cells[r.CurrentRowIndex, s].Value = r[s];
            }
        }
    }
}
