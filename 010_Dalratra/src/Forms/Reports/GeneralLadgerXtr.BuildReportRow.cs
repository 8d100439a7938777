/*
 * Turns one ledger DataRow into a new row of the report grid. BuildReportRow adds a row to
 * ViewGridQ.Details and keys it by the row's Sn. It copies amount, account, cheque and description
 * columns into named cells. It then attaches an MvInfo to the first cell's Tag, recording which
 * kind of source the line came from. The Date and Sn_EstWealth cells come from the caller's
 * arguments rather than from the DataRow.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.ViewData;
using Dalratra.Forms.Inherits;
using Microsoft.VisualBasic;

namespace Dalratra.Forms.Reports
{
	public partial class GeneralLadgerXtr : FinalReport
	{
		#region Private Methods
		/// <summary>
		/// Returns the row it added. Cells are addressed by column key, so each key used here has
		/// to match a column of ViewGridQ.Details.
		/// </summary>
		private iGRow BuildReportRow(DataRow row, ObdavoReportGrid ViewGridQ, string MvDateColumn, string MvDebitColumn, double Sn)
		{
			MvInfo TMrInfo = new MvInfo();
			// The row joins the grid before any cell is filled, so it stays in the grid even if a
			// later step throws.
			iGRow TMrow = ViewGridQ.Details.Rows.Add();
			TMrow.Key = Functions.CString(row["Sn"]);
            
			TMrInfo.SourceGuide = Functions.CString(row["SourceType"]);
			// The source kind comes from the first non-empty column in the order FiscalPeriod,
			// Fis_ForeignerSecond, LL_SiteRef_R. For example, with FiscalPeriod empty and
			// Fis_ForeignerSecond "X", Type is Bill and SourceTypeGuide is "X".
			if (!Functions.NoText(row["FiscalPeriod"]))
			{
				TMrInfo.Type = SourceType.Bond;
				TMrInfo.SourceTypeGuide = Functions.CString(row["FiscalPeriod"]);
			}
			else if (!Functions.NoText(row["Fis_ForeignerSecond"]))
			{
				TMrInfo.Type = SourceType.Bill;
				TMrInfo.SourceTypeGuide = Functions.CString(row["Fis_ForeignerSecond"]);
			}
			else
			{
				TMrInfo.Type = SourceType.Entry;
				TMrInfo.SourceTypeGuide = Functions.CString(row["LL_SiteRef_R"]);
			}
			// These four amount cells are set only for positive values, so a zero or negative
			// amount leaves its cell empty instead of showing the number.
			if (Functions.CNumber(row["LL_DebitForeign_M"]) > 0) TMrow.Cells["CurrencyDebit"].Value = row["LL_DebitForeign_M"];
			if (Functions.CNumber(row["LL_CreditForeign_M"]) > 0) TMrow.Cells["CurrencyCredit"].Value = row["LL_CreditForeign_M"];
			if (Functions.CNumber(row["Debit"]) > 0) TMrow.Cells["Debit"].Value = row["Debit"];
			if (Functions.CNumber(row["Credit"]) > 0) TMrow.Cells["Credit"].Value = row["Credit"];

			// From here on, cells are copied as they stand, with no positive-value check, so
			// DBNull values reach the grid unchanged.
			TMrow.Cells["DebitYCost"].Value = row["LL_DiscountDebit_M"];
			TMrow.Cells["CreditYCost"].Value = row["LL_DiscountCredit_M"];
            TMrow.Cells["SecondaryDebitM_Hold"].Value = row["SecondaryDebitM_Hold"];
            TMrow.Cells["SecondaryCreditM_Hold"].Value = row["SecondaryCreditM_Hold"];
            TMrow.Cells["AccountFullCode"].Value = row["AccountFullCode"];
            TMrow.Cells["Sn_EstWealth"].Value = Sn;
            TMrow.Cells["SecondaryDebitM_Sell"].Value = row["SecondaryDebitM_Sell"];

            // Each of these cells is filled only when its tested column has text. The value shown
            // is two other columns joined on two lines.
            if (!Functions.NoText(row["ResponsibilityCenterName"]))
                TMrow.Cells["ResponsibilityCenterName"].Value = row["ResponsibilityCentre"].ToString() + Constants.vbCrLf + row["CostCenterPrentCode_M"].ToString();
            if (!Functions.NoText(row["SLVoucherRef"]))
                TMrow.Cells["SLVoucherRef"].Value = row["ItemID_liaison"].ToString() + Constants.vbCrLf + row["SingleVoucherCode"].ToString();
            if (!Functions.NoText(row["ChequeDate"]))
                TMrow.Cells["ChequeDate"].Value = row["DateRef_MLCheqes"].ToString() + Constants.vbCrLf + row["DateRef_MLPayable"].ToString();

            // When a row has no alternate account name, the report title fills the cell.
            if (!Functions.NoText(row["AltAccountName"]))
                TMrow.Cells["AltAccountName"].Value = row["AltAccountName"];
            else
                TMrow.Cells["AltAccountName"].Value = this.ReportTitle;

			TMrow.Cells["SLAccountName"].Value = row["SLAccountName"];
			//For Description       
			if (!Functions.NoText(row["LL_Description_R"]))
				TMrow.Cells["SLDescription"].Value = Functions.CString(row["LL_Description_M"]) + Constants.vbCrLf + Functions.CString(row["LL_MnaghelAccountName_M"]);

            TMrow.Cells["SecondaryCreditM_Sell"].Value = row["SecondaryCreditM_Sell"];
            TMrow.Cells["CreditM_Sell"].Value = row["CreditM_Sell"];
            TMrow.Cells["ForeignerDebitM_Hold"].Value = row["ForeignerDebitM_Hold"];
            TMrow.Cells["ForeignerCreditM_Hold"].Value = row["ForeignerCreditM_Hold"];
            TMrow.Cells["ForeignerDebitM_Sell"].Value = row["ForeignerDebitM_Sell"];
            TMrow.Cells["ForeignerCreditM_Sell"].Value = row["ForeignerCreditM_Sell"];
            TMrow.Cells["DebitM_Hold"].Value = row["DebitM_Hold"];
            TMrow.Cells["CreditM_Hold"].Value = row["CreditM_Hold"];
            TMrow.Cells["DebitM_Sell"].Value = row["DebitM_Sell"];
            TMrow.Cells["Date"].Value = MvDateColumn;

            TMrow.Cells["BoxRef_MLCheqes"].Value = row["BoxRef_MLCheqes"];
            TMrow.Cells["AccountCodeRef_MLCheqes"].Value = row["AccountCodeRef_MLCheqes"];
            TMrow.Cells["Sn_MLCheqes"].Value = row["Sn_MLCheqes"];
            TMrow.Cells["AccountFullCode"].Value = row["AccountFullCode"];
            // This works with the earlier description check. With LL_Description_R empty,
            // SLDescription takes the row's own SLDescription. Otherwise it keeps the two-line
            // text set above.
            if (Functions.NoText(row["LL_Description_R"])) TMrow.Cells["SLDescription"].Value = row["SLDescription"];
            TMrow.Cells["LL_Description_M"].Value = row["LL_Description_M"];
            TMrow.Cells["LL_MnaghelAccountName_M"].Value = row["LL_MnaghelAccountName_M"];
            TMrow.Cells["LL_DiscountDebit_M_Hold"].Value = row["LL_DiscountDebit_M_Hold"];
            TMrow.Cells["LL_DiscountCredit_M_Hold"].Value = row["LL_DiscountCredit_M_Hold"];
            TMrow.Cells["LL_DiscountDebit_M_Sell"].Value = row["LL_DiscountDebit_M_Sell"];
            TMrow.Cells["LL_DiscountCredit_M_Sell"].Value = row["LL_DiscountCredit_M_Sell"];
            TMrow.Cells["LL_MnaghelAccountName_R"].Value = row["LL_MnaghelAccountName_R"];

            // Only when HasExtraFields is true are further cells filled, through
            // FillRowFromDataRow, from the same DataRow.
            if (HasExtraFields) FillRowFromDataRow(TMrow, row);

            // LL_SL_FK is stored as an integer through CInt, unlike most cells, which hold the raw
            // column value.
            TMrow.Cells["LL_SL_FK"].Value = Functions.CInt(row["LL_SL_FK"]);

            // With no columns there is no first cell, so the MvInfo is dropped and the row is
            // returned without it.
            if (ViewGridQ.Details.Cols.Count > 0) TMrow.Cells[0].Tag = TMrInfo;
			return TMrow;
		}

        #endregion
    }
}
