/*
 * Tracks the tax settings of the selected tax method and exposes them as flags and a ratio. Tax
 * method records are read once from the "TaxID" table into a cached list. Each property getter
 * first takes the ID from the linked combo, or the stored ID when no combo is attached, and copies
 * the matching record's settings into the fields. Until a matching ID is loaded, the flags stay
 * true and the ratio stays 0, as set by the constructors.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public class TaxMethodTools
    {
        private bool _ItemsTax;
        private bool _BillTax;
        private bool _CheckConditions;

        private double _BillTaxRatio;

        private String _CurrentID;

        private XtrDataCombo _TaxMethodID;
        private List<TaxSingleClass> _TaxMethods;

        public void DisableAll()
        {
            // Only the flags are cleared and _CurrentID is kept. If the combo still holds that ID,
            // LoadID returns early, so the flags stay false until a different ID is selected.
            _ItemsTax = _BillTax = _CheckConditions = false;
        }

        //Properties
        //***********************************************************
        public bool ItemsTax { get { CheckTaxMethods(); return _ItemsTax; } }
        public bool BillTax { get { CheckTaxMethods(); return _BillTax; } }
        public bool CheckConditions { get { CheckTaxMethods(); return _CheckConditions; } }

        public double BillTaxRatio { get { CheckTaxMethods(); return _BillTaxRatio; } }
        /// <summary>
        /// With no ID loaded yet, _CurrentID is blank, so the indexer returns a new empty
        /// TaxSingleClass rather than null.
        /// </summary>
        public TaxSingleClass CurrentMethod { get { CheckTaxMethods(); return this[_CurrentID]; } }
        //***********************************************************
        //***********************************************************
        //Constructor
        //***********************************************************
        public TaxMethodTools(XtrDataCombo _txCr)
        {
            _ItemsTax = true;
            _BillTax = true;
            _CheckConditions = true;

            _BillTaxRatio = 0;

            _CurrentID = "";

            _TaxMethodID = null;
            _TaxMethods = null;

            PrepareMe(_txCr);
        }
        public TaxMethodTools()
        {
            _ItemsTax = true;
            _BillTax = true;
            _CheckConditions = true;

            _BillTaxRatio = 0;

            _CurrentID = "";

            _TaxMethodID = null;
            _TaxMethods = null;
        }
        //***********************************************************
        //***********************************************************
        //Prepare
        //***********************************************************
        public List<TaxSingleClass> TaxMethods
        {
            get
            {
                PrepareMethods();
                return _TaxMethods;
            }
        }
        /// <summary>
        /// Combo changes reach the fields only when a property getter calls CheckTaxMethods.
        /// </summary>
        public void PrepareMe(XtrDataCombo _txCr)
        {
            _TaxMethodID = _txCr;
            SlotHolderAM.AttachHandler(_TaxMethodID, new EventHandler(TaxMethodID_Change), SlotHolderAM.SelectedValueChanged);
        }
        private void TaxMethodID_Change(object c, EventArgs e)
        {
        }
        public void CheckTaxMethods()
        {
            // A combo value takes priority over the stored ID. A blank value leaves the current
            // settings as they are.
            String _TaxMethodID_Value = _CurrentID;
            if (_TaxMethodID != null) _TaxMethodID_Value = _TaxMethodID.Value;
            if (Functions.NoText(_TaxMethodID_Value)) return;

            LoadID(_TaxMethodID_Value);
        }
        public void PrepareMethods()
        {
            // The list is filled only on the first call and is never refreshed, so later table
            // changes are not seen by this instance.
            if (_TaxMethods == null)
            {
                _TaxMethods = new List<TaxSingleClass>();

                TBReader _DR = Functions.GetTBReader("TaxID", DataAccessingType.ReCheckData);

                while (_DR.Read()) _TaxMethods.Add(new TaxSingleClass(_DR));
            }
        }
        public void LoadID(String _txID)
        {
            if (Functions.NoText(_txID)) return;
            _txID = _txID.Trim();

            // Reloading the same ID is skipped, which avoids a scan on every property read.
            if (String.Equals(_txID, _CurrentID)) return;

            PrepareMethods();

            // Matching is exact and case-sensitive, and only the input is trimmed. When no card
            // matches, the fields and _CurrentID keep their old values, so the same ID is searched
            // again on each later read.
            foreach (TaxSingleClass _TTx in _TaxMethods)
            {
                if (String.Equals(_TTx.CardID, _txID))
                {
                    _BillTax = _TTx.BillTax;
                    _BillTaxRatio = _TTx.BillTaxRatio;
                    _CheckConditions = _TTx.CheckConditions;
                    _ItemsTax = _TTx.ItemsTax;
                    _CurrentID = _txID;
                    break;
                }
            }
        }
        public TaxSingleClass this[String TxID]
        {
            get
            {
                // Blank or unknown IDs both yield a new empty instance, so callers never receive
                // null.
                if (Functions.NoText(TxID)) return new TaxSingleClass();

                TxID = TxID.Trim();
                foreach (TaxSingleClass _TTx in TaxMethods)
                {
                    if (String.Equals(TxID, _TTx.CardID)) return _TTx;
                }
                return new TaxSingleClass();
            }
        }
        //***********************************************************
    }
}
