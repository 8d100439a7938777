/*
 * Adds a record to a target grid whenever a row is added to another grid on the same form. When
 * the form is shown, parameters naming grids are resolved and those grids' NewRowAdded is hooked.
 * On each new row the auto-fill statement is evaluated against the form, and a result starting
 * with the Description marker becomes the target grid's default value before a record is created.
 */
using System;
using System.Collections.Generic;

namespace Dalratra.Controls
{
    public class GridAutoValueFromSelection
    {
        private Dalratra.Forms.InheritsDalratra.DataForm _Frm;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid _Tv;
        private List<string> _Params;
        private string _AutoFillStatement = "";

        public GridAutoValueFromSelection(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid _Tv, Dalratra.Forms.InheritsDalratra.DataForm _Frm, List<string> _Params, string _AutoFillStatement)
        {
            this._Frm = _Frm;
            this._Tv = _Tv;
            this._Params = _Params;
            this._AutoFillStatement = _AutoFillStatement;

            // Source grids are resolved only when the form is shown, not at construction.
            this._Frm.Shown += someEvent;
        }

        private void someEvent(object c, System.EventArgs e)
        {
            foreach (string s in _Params)
            {
                // Only parameters where the marker appears past the first character count; marker
                // and value key are stripped and the rest split on dots, e.g. "Lines.Item" looks
                // up control "Lines".
                if (s.IndexOf(Dalratra.Reports.DesignStatics.Description) > 0)
                {
                    string[] s1 = s.Replace(Dalratra.Reports.DesignStatics.Description, "").Replace(Dalratra.Classes.DataHandler.ValueKey, "").Split('.');
                    if (s1.Length > 1)
                    {
                        System.Windows.Forms.Control c1 = Dalratra.Classes.Functions.FindControl(s1[0], _Frm);
                        // Removing before adding keeps one handler per grid even if Shown fires
                        // again or two parameters name the same grid.
                        if (c1 is Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid)
                        {
                            ((Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid)c1).NewRowAdded -= _i_NewRow;
                            ((Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid)c1).NewRowAdded += _i_NewRow;
                        }
                    }
                }
            }
        }

        private void _i_NewRow(object c, System.EventArgs e)
        {
            // Rows added while the form loads data are ignored, as are senders that are not grids
            // or have no Tag.
            if (_Frm.InShowData) return;

            if (!(c is Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid)) return;
            Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid _Grd = (Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid)c;
            if (_Grd.Tag == null) return;
            string s = Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.GetCommand(_AutoFillStatement, _Frm);
            // The upper-cased result must start with the marker, or the target grid is left
            // untouched.
            if (!s.ToUpper().StartsWith(Dalratra.Reports.DesignStatics.Description)) return;
            _Tv.DefaultValue = s;
            _Tv.NewRecord();
            Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.SetValue(_Tv, null, true, null);
        }
    }
}
