/*
 * Cheque data-entry form that fills its bond fields from the BONDS table when a searched number
 * changes, and keeps the amount and rate fields in step with each other. ConfigureSearch hooks a
 * search control and sets three form-wide fields: the column that flags a number as already used,
 * the column read as the amount, and the message shown for a used number. Every bond lookup then
 * uses those fields. The calculating flag is shared by the amount handlers and the bond loader, so
 * that one set of values never triggers recalculation of another. Grid columns are built when the
 * form is loaded, and each successful insert or update calls the bond-entry check with
 * CurrentGuide.
 */
using System;using System.Collections.Generic;using System.ComponentModel;using System.Data;using System.Drawing;using System.Text;using System.Windows.Forms;using Dalratra.Classes;using Dalratra.Controls.EnterData;
namespace Dalratra.Forms.DataEntry.Cheques{public partial class FrmCheque:Dalratra.Forms.Inherits.FormDataEntry{private string relatedField="BondValue";private string duplicateMessage="الرقم مسجل مسبقاً";private string checkField="";private bool calculating=false;
/// <summary>
/// InitializeComponent must run first, because the layout changes and the handler subscription
/// below use controls that it creates.
/// </summary>
public FrmCheque():base(){InitializeComponent();addButton.Location=new Point(20,myButton1.Top); addButton.Anchor=AnchorStyles.Bottom|AnchorStyles.Right;addButton.Size=new Size(155,33); grdItems.Height=172;srhKeyOtherExpenses.QuickLeft=45;ButRelateBousCashComplet.CheckedChanged+=new EventHandler(ButRelateBousCashComplet_CheckedChanged);}
/// <summary>
/// A null value becomes an empty string, and O'Neil becomes O''Neil, so the value stays one quoted
/// literal inside the BondNumber queries.
/// </summary>
private static string SqlText(string value){return value==null?"":value.Replace("'","''");}
/// <summary>
/// The due date is reset to today on every toggle, whether the picker is being shown or hidden.
/// </summary>
private void ButRelateBousCashComplet_CheckedChanged(object sender, EventArgs e){DueDate.Visible=ButRelateBousCashComplet.Checked;DueDate.Value=DateTime.Now.Date;}
/// <summary>
/// Passing empty strings keeps the defaults: BondValue is the amount column, no check column is
/// set, and the duplicate check is therefore skipped.
/// </summary>
internal void SetupSearch(EnterBySearch a){ConfigureSearch(a,"","","");}
/// <summary>
/// An empty argument keeps the current setting. Because the settings are form-level fields, a
/// non-empty one applies to every hooked search, not just to this one. Each call adds another
/// subscription, so hooking the same control twice runs the handler twice.
/// </summary>
internal void ConfigureSearch(EnterBySearch a,string Val,string bs,string mtKeyVal){a.IsNeeded=true;a.ValueChanged+=new EventHandler(SrhKeyBnk_ValueChanged);if(mtKeyVal.Length > 0) duplicateMessage=mtKeyVal;if(bs.Length > 0) relatedField=bs; if(Val.Length > 0) checkField=Val;}
/// <summary>
/// This check is skipped while a record is being shown, so loading a record never raises the
/// duplicate message. It runs only when a caller names a check field: a number whose field reads above
/// 0 in BONDS shows the message and leaves the fields unchanged; any other number loads its bond.
/// </summary>
private void SrhKeyBnk_ValueChanged(object sender, EventArgs e){if(InShowRecord) return;EnterBySearch SrhKey=(EnterBySearch)sender;if(SrhKey.Value.Length > 0 && checkField.Length > 0 && !InShowRecord){if(Functions.GetNumber("select "+checkField+" from BONDS where BondNumber='"+SqlText(SrhKey.Value)+"'")>0){Functions.MsgBox(duplicateMessage);return;}}ShowRelatedBous(SrhKey.Value,relatedField);}
/// <summary>
/// Grid columns are added only once the program has finished loading, and LoadStyle must run after
/// all of them are added. The button alignment below runs in every case.
/// </summary>
private void FrmPayment_FormLoaded(object sender, EventArgs e){if(ProgramProperties.ProgramLoaded){ this.Text=DatabaseValues.EntryName(this.Name);grdItems.AddNumber("BondNumber",Translator.Term("CheckNumber"),false,125,DatabaseProperties.ValuesFormat,"9015","BondValue","2301");grdItems.AddNumber("ad_amount",Translator.Term("BondValue"),false,125,DatabaseProperties.ValuesFormat,"9051","Amount","2302");grdItems.AddSearchColumn("ACCOUNT",Translator.Term("SubAccount")," ACCOUNTS ","AC_NAME","AC_NAME",true,"ac_key",null,200,SearchControlType.Accounts);grdItems.AddDate("Sys_Date","SYS_DATE",true);grdItems.AddSearchColumn("KeyCurrency",Translator.Term("Currency")," CURRENCIES ","CURRENCIES","CURRENCIES",true,"ac_key",CurrencySearch,null,150,SearchControlType.Currencies);grdItems.AddNumberViewOnly("CurrencyRate",Translator.Term("CurrencyRate"),125,DatabaseProperties.RateFormat,"9075","@CashRate","3051","9079",CurrencyRate,false);grdItems.AddNumber("CheckNumber",Translator.Term("BondValue"),false,125,DatabaseProperties.ValuesFormat,"9003","BondValue","3003");grdItems.AddNumber("BondValue",Translator.Term("Amount"),false,125,DatabaseProperties.ValuesFormat,"9079","AD_Amount","3003");grdItems.AddText("Notes");grdItems.LoadStyle();ChequeEntryForm.AddControlForsave(CurrencySearch,"KeyCurrency");}ButRelateBousCashComplet.Top=DueDate.Top;}
/// <summary>
/// Base amount is value times rate, so 200 × 3.7 gives 740. The flag stops the resulting change
/// from re-entering the handler below and recomputing the value.
/// </summary>
private void numRate_ValueChanged(object sender, EventArgs e){if(calculating) return;calculating=true;BaseAmount.Number=NmbValue.Number*CurrencyRate.Number;calculating=false;}
/// <summary>
/// Reverse of the handler above: 740 and a rate of 3.7 give a value of 200. The flag is set for the
/// same reason.
/// </summary>
private void numAmount_ValueChanged(object sender, EventArgs e){if(calculating) return;calculating=true;NmbValue.Number=Functions.Ratio(BaseAmount.Number,CurrencyRate.Number);calculating=false;}
/// <summary>
/// A row committed with an empty date takes the form's entry date, so every edited row ends up with
/// a date.
/// </summary>
private void grdItems_AfterCommitEdit(object sender, TenTec.Windows.iGridLib.iGAfterCommitEditEventArgs e){ if(Functions.NoText(grdItems["Sys_Date",e.RowIndex])) grdItems["Sys_Date",e.RowIndex]=this.EntryDate.Deneme.Value;}
/// <summary>
/// Locks exactly the fields that ShowRelatedBous fills, leaving them as a read-only view of the
/// loaded bond. The grid stays editable.
/// </summary>
internal void DisableSearches() {SrhAccount.Enabled=false;CurrencySearch.Enabled=false;numericControl3.Enabled=false;CurrencyRate.Enabled=false;BaseAmount.Enabled=false;ReferenceText.Enabled=false;IssueDate.Enabled=false;EntryDate.Enabled=false;NmbValue.Enabled=false;TxBnkName.Enabled=false;}
/// <summary>
/// The rate is derived from the two amounts, ValueField and ValueField * Rate; 200 and 740 give
/// 3.7. The calculating flag is held while they load, so the amount handlers don't recompute one
/// amount from a rate that is not loaded yet.
/// </summary>
internal void ShowRelatedBous(string KeyVal,string ValueField){if(KeyVal.Length > 0){calculating=true;SrhAccount.Value=Functions.GetString("select ACCOUNTS from BONDS where BondNumber='"+SqlText(KeyVal)+"'");CurrencySearch.Value=Functions.GetString("select CURRENCIES from BONDS where BondNumber='"+SqlText(KeyVal)+"'");numericControl3.Number=Functions.GetNumber("select CD_NUM from BONDS where BondNumber='"+SqlText(KeyVal)+"'");NmbValue.Number=Functions.GetNumber("select "+ValueField+" from BONDS where BondNumber='"+SqlText(KeyVal)+"'");BaseAmount.Number=Functions.GetNumber("select "+ValueField+" * Rate from BONDS where BondNumber='"+SqlText(KeyVal)+"'");CurrencyRate.Number=Functions.Ratio(BaseAmount.Number,NmbValue.Number);calculating=false;ReferenceText.Text=Functions.GetString("select USERNAME from BONDS where BondNumber='"+SqlText(KeyVal)+"'");IssueDate.Value=Functions.CDate(Functions.GetObject("select ADD_Date from BONDS where BondNumber='"+SqlText(KeyVal)+"'"));EntryDate.Value=Functions.CDate(Functions.GetObject("select UPDATE_Date from BONDS where BondNumber='"+SqlText(KeyVal)+"'"));TxBnkName.Text=Functions.GetString("select A_BENKNAME from BONDS where BondNumber='"+SqlText(KeyVal)+"'");}else{ SrhAccount.Value=""; CurrencySearch.Value="";numericControl3.Number=0;numericControl3.Text="";CurrencyRate.Number=0;CurrencyRate.Text="";BaseAmount.Number=0;BaseAmount.Text="";ReferenceText.Text="";IssueDate.Deneme=null;EntryDate.Deneme=null;TxBnkName.Text="";}}
/// <summary>
/// The same bond-entry check runs after an insert and after an update. The bank-transfer checkbox
/// sets IsSecuredCard directly.
/// </summary>
private void ChequeSubForm_DataInsertSuccessfuly(object sender, EventArgs e){DatabaseValues.CheckBondEntry(CurrentGuide);}private void CheqSbForm_DataUpdatedSuccessfuly(object sender, EventArgs e){DatabaseValues.CheckBondEntry(CurrentGuide);}private void chkBnkTransfere_CheckedChanged(object sender, EventArgs e){IsSecuredCard=chkBnkTransfere.Checked;}
// The derived cheque forms show the bond of a picked number as the key search does; the operation word they pass is not read (nothing shows what for).
internal void ShowCheque(string KeyVal,string Operation){ShowRelatedBous(KeyVal,relatedField);}}}
