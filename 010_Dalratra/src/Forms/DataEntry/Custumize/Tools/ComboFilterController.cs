// ComboFilterController: CustomizeTools.CustumizeCombos hands it a combo whose custom condition calls ItemsMainType(3,4),
// empties the combo and keeps no reference to it; like GridAutoValueFromSelection, it acts when the loaded form is shown:
// the combo then takes the condition and is filled from it.
using System;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public class ComboFilterController
    {
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo _Combo;
        private DataFormDesignLoader _Frm;
        private string _Condition = "";

        public ComboFilterController(Dalratra.Controls.EnterDataDalratra.XtrDataCombo _Combo, DataFormDesignLoader _Frm, string _Condition)
        {
            this._Combo = _Combo;
            this._Frm = _Frm;
            this._Condition = _Condition;

            if (this._Frm != null) this._Frm.Shown += OnFormShown;
        }

        private void OnFormShown(object c, EventArgs e)
        {
            _Combo.SearchCondition = _Condition;
            CustomizeTools.SetComboSource(_Combo);
        }
    }
}
