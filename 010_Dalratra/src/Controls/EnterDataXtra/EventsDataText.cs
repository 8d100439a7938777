/*
 * Wraps an XtrDataText and passes on its TextChanged, with the text box as sender, only while the
 * owning DataForm is neither showing data nor setting up a new record and HoldBack is false, so
 * changes made while a record is being filled in are not forwarded.
 */
using System;
using Dalratra.Controls.EnterDataDalratra;
namespace Dalratra.Controls.EnterDataXtra
{
    public class EventsDataText
    {
        public event EventHandler TextChanged;
        public string Text { get { return _txt.Text; } set { _txt.Text = value; } }
        public bool HoldBack;
        private Dalratra.Forms.InheritsDalratra.DataForm _nfrm;
        private XtrDataText _txt;
        public EventsDataText(XtrDataText txt, Dalratra.Forms.InheritsDalratra.DataForm _nfrm )
        {
            this._nfrm = _nfrm;
            this._txt = txt;
            this._txt.TextChanged += new EventHandler(_txt_TextChanged);
        }
        
        void _txt_TextChanged(object c, EventArgs e)
        {
            if (!Opend) return;
            if (TextChanged != null) TextChanged(_txt, e);
        }

        System.Windows.Forms.Timer Timeout;
        private bool Opend
        {
            get
            {
                if ((_nfrm.InShowData) || (_nfrm.InSetNewRecord)) return false;
                return !HoldBack;
            }
        }
    }
}
