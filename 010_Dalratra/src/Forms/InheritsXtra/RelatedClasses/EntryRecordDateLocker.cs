/*
 * Blocks saving a data form when any grid row holds a date outside the range in Statics.DateStart
 * and Statics.DateEnd. The constructor subscribes to the form's BeforeDataSave event. The handler
 * then scans the rows in order and cancels on the first out-of-range date, showing a message and
 * moving the grid's current cell to that date.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Classes;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.InheritsXtra.RelatedClasses
{
    public class EntryRecordDateLocker
    {
        private XtrEnterDataGrid _tv = null;
        private string _dateField = "";
        private DataForm _frm = null;

        public EntryRecordDateLocker(XtrEnterDataGrid _tv, string _dateField, DataForm _frm)
        {
            this._tv = _tv;
            this._dateField = _dateField;
            this._frm = _frm;
            // The locker works only through this subscription, so it acts on every save attempt of
            // the form it was built for.
            _frm.BeforeDataSave += _frm_BeforeDataSave;
        }

        private void _frm_BeforeDataSave(object sender, CancelEventArgs e)
        {
            // A cancel already set by another handler is kept as it is; the scan runs only while
            // the save is still going ahead.
            if (!e.Cancel) e.Cancel = CheckIt();
        }

        private bool CheckIt()
        {
            bool UseStart = Statics.DateStart.HasValue;
            bool UseEnd = Statics.DateEnd.HasValue;
            DateTime? _start = Statics.DateStart;
            DateTime? _end = Statics.DateEnd;
            for (int i = 0; i < _tv.Rows.Count; i++)
            {
                if (_tv.Cells[i, this._dateField].Value != null)
                {
                    // Null and non-DateTime cell values are skipped, so blank or text cells never
                    // block the save.
                    if (_tv.Cells[i, this._dateField].Value is DateTime)
                    {
                        DateTime _curDate = (DateTime)_tv.Cells[i, this._dateField].Value;
                        // Each bound is checked only if it is set, and the comparisons are strict,
                        // so a date equal to DateStart or DateEnd passes.
                        if (UseStart && _curDate < _start.Value)
                        {
                            Functions.MsgBox("Invalid Date");
                            _tv.CurCell = _tv.Cells[i, this._dateField];
                            return true;
                        }
                        if (UseEnd && _curDate > _end.Value)
                        {
                            Functions.MsgBox("Invalid Date");
                            _tv.CurCell = _tv.Cells[i, this._dateField];
                            return true;
                        }
                    }
                }
            }

            return false;
        }
    }
}
