// Members of XtrSearchData that no piece declares: SetInsertParameters, which DataEntryMethods.CollectInsertParameters (InheritsXtra, DataEntryMethods.ControlDataSaving)
// calls to add the control's field and value to the record's insert.
using Dalratra.Classes;

namespace Dalratra.Controls.EnterDataXtra
{
    public partial class XtrSearchData
    {
        /// <summary>Name of the control that follows this one (CustomizeTools' "nexttocontrol" rows), as SecurityComboBox.NextControl; kept.</summary>
        public string NextControl { get; set; }

        /// <summary>Sets the following control's name (CustomizeTools.SetAttributeSetting).</summary>
        public void GoToNextControl(string name)
        {
            NextControl = name;
        }

        /// <summary>The value under SaveInField.</summary>
        public void SetInsertParameters(ref string Flds, ref string Vls)
        {
            if (!Functions.NoText(_SaveInField)) InsertParameters.Add(ref Flds, ref Vls, _SaveInField, InsertParameters.Text(Value));
        }

        /// <summary>
        /// The control whose boxes the caption statement (DblCaption) names: DataEntryMethods.ValidateSearchData hands it to
        /// Functions.GetQueryFromStatement, which finds each named box under it by SaveInField or name; the box's form.
        /// </summary>
        public System.Windows.Forms.Control StatementIntervalTableView
        {
            get { return FindForm(); }
        }

        /// <summary>Sets the key the search window keeps this box's last search under (LastSearchKey); an empty key falls back to "form.box".</summary>
        public void SetWindowKey(string key)
        {
            _LastSearchInForm = key ?? "";
        }

        /// <summary>Raised before a search result is applied; nothing shows where, so nothing raises it (FrmPOS5 subscribes an empty handler).</summary>
        public event System.EventHandler XBeforeResult;

        /// <summary>Raised when the value is saved; nothing shows when that is, so nothing raises it (BillsTools keeps the last rate on it).</summary>
        public event System.EventHandler OnSaveHot;

        /// <summary>The kind of value the box accepts (CurrencyExchangeReport's designer sets it); nothing reads it.</summary>
        public Dalratra.Classes.DbDataType ValidType { get; set; }

        /// <summary>POS.d reads it at load and later gives it back to the box's Visible; nothing sets it and nothing at its
        /// call site shows what it is, so it keeps the box's designer default (shown).</summary>
        public bool search = true;
    }
}
