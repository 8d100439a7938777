/*
 * Configures the employee card form's grids and search filters, and keeps two grid fields in step
 * with user input. InitializeExtraColumns adds columns to each grid and registers save keys. It
 * reads two stored options: one filters the category search column, the other hides document
 * columns. It also reads five general-property keys that set the search filters' conditions. The
 * additions grid's before-change and after-change handlers tie the "SI_المقابل" cell to the row's
 * QryType value. FillAgentAccount fills the agent account search only while it is empty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using TenTec.Windows.iGridLib;

using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.HR
{
    /// <summary>
    /// بطاقات الموظفين
    /// </summary>
    public partial class EmployeesCards : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        void InitializeExtraColumns()
        {
            ApplyAutoComplete(textData2);
            ApplyAutoComplete(textData3);
            ApplyAutoComplete(textData4);
            ApplyAutoComplete(textData5);

            // If the option has items and a non-empty QryType, the filter is that value wrapped as
            // "UserInfo" + value + "TType" (for example "7" gives "UserInfo7TType"). Otherwise it
            // is an empty string, which is passed to the search column below.
            ValuesCollections values = DatabaseProperties.GetOption("HR_البطاقة_القسمين");

            string where = values.Items != null && values.Items.Count > 0 && !Functions.NoText(values["QryType"].StringValue)
                ? "UserInfo" + values["QryType"].StringValue + "TType"
                : "";

            documentsGrid.AddSearchColumn("Category", "قسم الموظف", false, ICardType.Category, 200, "", (Control)null, "", "", where);
            documentsGrid.AddTextColumn("LicensceNumber", "رقم الرخصة", 100, false);
            documentsGrid.AddTextColumn("Notes", "ملاحظات", 200, false);

            documentsGrid.AddDateColumn("LicensceFromDate", "الرخصة من تاريخ", 100, false, DatabaseProperties.DateFormat);
            documentsGrid.AddDateColumn("LicensceToDate", "الرخصة إلى تاريخ", 100, false, DatabaseProperties.DateFormat);
            documentsGrid.AddNumber("Workingdays", "أيام الدوام", false, "", "", "");
            XtrGridTools.AddImageCol(documentsGrid, "TPictureTable.ImageFile", "صورة الموظف", false);
            XtrGridTools.AddAttachmentCol(documentsGrid, "TPictureTable.ImageFile", "TPictureTable.ImageFile", false);

            values = DatabaseProperties.GetOption("HR_البطاقة_الخصومات");

            // This runs after all document columns are added, so each of them is checked. The list
            // is split on commas with no trimming, so "Notes, Category" passes " Category" with
            // its leading space to Functions.InRange. Columns of zero width are skipped and keep
            // their current visibility. If the option is missing or empty, no column is changed.
            if (values.Items != null && values.Items.Count > 0 && !Functions.NoText(values["SArray"].StringValue))
            {
                string[] array = values["SArray"].StringValue.Split(",".ToCharArray());

                foreach (iGCol col in documentsGrid.Cols)
                {
                    if (col.Width > 0)
                        col.Visible = Functions.InRange(col.Key, array);
                }
            }

            HRStaticsTools.AddDiscountsExtrasLock(discountsGrid, this);
            HRStaticsTools.AddInsuranceLock(insuranceGrid, this);

            operationsGrid.AddNumber("SI_منح", "منح", false, "", "", "ITNRcrd");
            operationsGrid.AddTextColumn("TypeStr", "الأسباب", 100, false);
            operationsGrid.AddDateColumn("GDate", "التاريخ", 100, false, DatabaseProperties.ShortDateFormat);
            operationsGrid.AddDateColumn("PaymentDate", "تاريخ الصرف", 100, false, DatabaseProperties.ShortDateFormat);
            operationsGrid.AddNumber("Value", "المبلغ", false, "", "", DatabaseProperties.ValuesFormat);
            operationsGrid.AddSearchColumn("نوع العملة", "TXT_NkdName", false, ICardType.CostCenters);
            operationsGrid.AddSearchColumn("Lb_حساب", "SI_الحساب", false, ICardType.Category);
            operationsGrid.AddSearchColumn("المقابل", "SI_المقابل", false, ICardType.Category);
            operationsGrid.AddBoolean("Bo_خصم_بالدولار", "خصم بالدولار");
            operationsGrid.AddBoolean("Bo_خصم_بالليرة_السورية", "خصم بالليرة السورية");
            operationsGrid.AddBoolean("Bo_خصم_بالليرة_التركية", "خصم بالليرة التركية");
            operationsGrid.AddBoolean("Bo_خصم_بالجنيه_المصري", "خصم بالجنيه المصري");
            operationsGrid.AddBoolean("Bo_خصم_باليورو", "خصم باليورو");
            operationsGrid.AddBoolean("Bo_خصم_بالريال_السعودي", "خصم بالريال السعودي");
            operationsGrid.AddBoolean("Bo_بدون_برنامج", "بدون برنامج");


            // The QryType combo drives the two handlers attached below. Those handlers read this
            // column for each row to decide how the "SI_المقابل" cell behaves.
            XtrGridTools.AddComo(benefitsGrid, "QryType", "نوع الإضافة", 125, HRStaticsTools.GetOperations(), true);
            benefitsGrid.AddSearchColumn("FDED_حساب", "FDED_Account", true, ICardType.NormalAccounts);
            benefitsGrid.AddTextColumn("CategoryName", "CategoryName", 125, false);
            benefitsGrid.AddSearchColumn("SI_المقابل", "اسم الإضافة", false, ICardType.HRAddition_Deduction);
            benefitsGrid.BeforeCellValueChange += new CellEventHandler(AdditionsGrid_BeforeCellValueChanged);
            benefitsGrid.AfterCellValueChanged += new CellEventHandler(AdditionsGrid_AfterCellValueChanged);

            // Each grid gets its save-key pair and then ResetExtraKeys. The pair is added before
            // the reset in every case.
            discountsGrid.KeysToSave.Add(new TowStringsValue("SpecialKey", "HrOutgoTrans"));
            discountsGrid.ResetExtraKeys();

            documentsGrid.KeysToSave.Add(new TowStringsValue("SpecialKey", "HREmployeePictureTable"));
            documentsGrid.ResetExtraKeys();

            insuranceGrid.KeysToSave.Add(new TowStringsValue("SpecialKey", "HR_EXTRA_FROM_AMOUNT"));
            insuranceGrid.ResetExtraKeys();

            operationsGrid.KeysToSave.Add(new TowStringsValue("CostCenterNo", "DiscountGiftCostCenterNo"));
            operationsGrid.ResetExtraKeys();

            benefitsGrid.KeysToSave.Add(new TowStringsValue("SpecialKey", "HREmployeeAdditionTable"));
            benefitsGrid.ResetExtraKeys();

            attendanceGrid.KeysToSave.Add(new TowStringsValue("SpecialKey", "HREmployeePermanenceCardsTable"));
            attendanceGrid.ResetExtraKeys();

            // After all keys are registered, these two grids are reset once more.
            discountsGrid.ResetExtraKeys();
            documentsGrid.ResetExtraKeys();

            permissionsGrid.AddTextColumn("TXT_Num", "الرقم", 150, false);
            permissionsGrid.AddDateColumn("Bo_WDate", "التاريخ", 150, false, DatabaseProperties.DateFormat);
            permissionsGrid.AddDateColumn("WDate2", "التاريخ", 150, false, DatabaseProperties.DateFormat);

            vacationGrid.AddSearchColumn("SI_المقابل", "نوع الإجازة", true, ICardType.HRGeneral_Vacation);
            vacationGrid.AddNumber("SI_منح", "عدد الأيام", true, 100, "", "", (Control)null, "", 0d, "", true);
            vacationGrid.AddTextColumn("TypeStr", "نوع الإجازة", 125, false);
            vacationGrid.KeysToSave.Add(new TowStringsValue("SpecialKey", "EMPLOYEE_Vacations_TABLE"));
            vacationGrid.ResetExtraKeys();

            XtrGridTools.AddComo(attendanceGrid, "SI_منح", "أيام الدوام", 125, HRStaticsTools.GetDays(), false);
            attendanceGrid.AddSearchColumn("SI_المقابل", "نوع وقت الدوام", true, ICardType.HRPermanenceCards);

            // Unlike the other grids, the history grid gets its save key before its columns are
            // added.
            historyGrid.KeysToSave.Add(new TowStringsValue("Acc_No", "HREmployeeTransferTable"));
            historyGrid.ResetExtraKeys();

            historyGrid.AddTextColumn("TXT_Num", "الرقم", 150, false);
            historyGrid.AddDateColumn("Bo_WDate", "التاريخ", 150, false, DatabaseProperties.DateFormat);

            // The loop reads keys "HR_البطاقة_قس1" through "HR_البطاقة_قس5". Each key maps to the
            // search filter with the same number. An empty key leaves that filter's condition as
            // it was.
            for (int i = 1; i < 6; i++)
            {
                string condition = DatabaseProperties.GeneralProperties.GetKey("HR_البطاقة_قس" + Convert.ToString(i));

                if (!Functions.NoText(condition))
                {
                    // This uses the same wrapping as the category filter. For example, key 3
                    // holding "Q" sets searchFilter3.SearchCondition to "UserInfoQTType".
                    condition = "UserInfo" + condition + "TType";
                    switch (i)
                    {
                        case 1:
                            searchFilter1.SearchCondition = condition;
                            break;
                        case 2:
                            searchFilter2.SearchCondition = condition;
                            break;
                        case 3:
                            searchFilter3.SearchCondition = condition;
                            break;
                        case 4:
                            searchFilter4.SearchCondition = condition;
                            break;
                        case 5:
                            searchFilter5.SearchCondition = condition;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs after a cell in the additions grid changes. It acts only on edits to the QryType
        /// column.
        /// </summary>
        void AdditionsGrid_AfterCellValueChanged(XtrEnterDataGrid c, CellEventArgs e)
        {
            string columnKey = benefitsGrid.Cols[e.ColIndex].Key.ToUpper();

            if (columnKey == null)
                return;

            // The key is upper-cased before comparing, so a column keyed in any letter case
            // matches "QRYTYPE".
            if (columnKey != "QRYTYPE")
                return;

            // Functions.CInt turns the stored combo value into an integer for the comparison with
            // 5.
            int typ = Functions.CInt(benefitsGrid["QryType", e.RowIndex]);

            // For any type other than 5, the row's "SI_المقابل" value is cleared. This way the row
            // does not keep a value picked under the previous type.
            if (typ != 5)
                benefitsGrid["SI_المقابل", e.RowIndex] = null;
        }

        /// <summary>
        /// Runs before a cell value changes. It sets read-only on the current row's "SI_المقابل"
        /// cell from that row's QryType. It returns early when there is no current cell, because
        /// the row index comes from CurCell.
        /// </summary>
        void AdditionsGrid_BeforeCellValueChanged(object c, EventArgs e)
        {
            if (benefitsGrid.CurCell == null)
                return;

            int typ = Functions.CInt(benefitsGrid["QryType", benefitsGrid.CurCell.RowIndex]);

            if (typ != 5)
            {
                // NotSet removes the cell-level lock, so the cell follows the column's setting
                // again.
                benefitsGrid.Cells[benefitsGrid.CurCell.RowIndex, "SI_المقابل"].ReadOnly = iGBool.NotSet;
            }
            else
            {
                // Type 5 locks the cell against editing.
                benefitsGrid.Cells[benefitsGrid.CurCell.RowIndex, "SI_المقابل"].ReadOnly = iGBool.True;
            }
        }

        /// <summary>
        /// Changing either this control or agentCategorySearch re-runs FillAgentAccount.
        /// </summary>
        private void agentAccountSearch_ValueChanged(object sender, BooleanEventArgs e)
        {
            FillAgentAccount();
        }

        private void agentCategorySearch_ValueChanged(object sender, EventArgs e)
        {
            FillAgentAccount();
        }

        /// <summary>
        /// Fills the agent account only while the account search is empty, so an account already
        /// chosen is never replaced. It passes the agent name, textData8's text, the category and
        /// the job to DatabaseValues.AddAgentAccount and stores the returned value.
        /// </summary>
        void FillAgentAccount()
        {
            if (agentAccountSearch.IsEmpty)
            {
                agentAccountSearch.Value = DatabaseValues.AddAgentAccount(agentNameText.Text, textData8.Text, agentCategorySearch.Value, jobSearch.Value);
            }
        }
    }
}
