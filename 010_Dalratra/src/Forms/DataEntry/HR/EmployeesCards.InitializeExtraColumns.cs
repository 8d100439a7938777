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
            ApplyAutoComplete(y3A1AuDc7WK);
            ApplyAutoComplete(ooj1AnJnEkD);
            ApplyAutoComplete(W9I1A1oQ20n);
            ApplyAutoComplete(IMQ1AEHlg93);

            ValuesCollections values = DatabaseProperties.GetOption("HR_البطاقة_القسمين");

            // The filter is built only when the option has items and a non-blank QryType, which is
            // wrapped as "UserInfo" + QryType + "TType". For example, "X" gives "UserInfoXTType".
            // Otherwise the filter is an empty string.
            string where = values.Items != null && values.Items.Count > 0 && !Functions.NoText(values["QryType"].StringValue)
                ? "UserInfo" + values["QryType"].StringValue + "TType"
                : "";

            ug61AlZCWU2.AddSearchColumn("Category", "قسم الموظف", false, ICardType.Category, 200, "", (Control)null, "", "", where);
            ug61AlZCWU2.AddTextColumn("LicensceNumber", "رقم الرخصة", 100, false);
            ug61AlZCWU2.AddTextColumn("Notes", "ملاحظات", 200, false);

            ug61AlZCWU2.AddDateColumn("LicensceFromDate", "الرخصة من تاريخ", 100, false, DatabaseProperties.DateFormat);
            ug61AlZCWU2.AddDateColumn("LicensceToDate", "الرخصة إلى تاريخ", 100, false, DatabaseProperties.DateFormat);
            ug61AlZCWU2.AddNumber("Workingdays", "أيام الدوام", false, "", "", "");
            XtrGridTools.AddImageCol(ug61AlZCWU2, "TPictureTable.ImageFile", "صورة الموظف", false);
            XtrGridTools.AddAttachmentCol(ug61AlZCWU2, "TPictureTable.ImageFile", "TPictureTable.ImageFile", false);

            values = DatabaseProperties.GetOption("HR_البطاقة_الخصومات");

            // When the settings list column keys in SArray, only those columns stay visible in the
            // licences grid.
            if (values.Items != null && values.Items.Count > 0 && !Functions.NoText(values["SArray"].StringValue))
            {
                // The split is on commas only, with no trimming, so "A, B" yields "A" and " B".
                string[] array = values["SArray"].StringValue.Split(",".ToCharArray());

                foreach (iGCol col in ug61AlZCWU2.Cols)
                {
                    // Columns with zero width are skipped, so their visibility is never changed
                    // here.
                    if (col.Width > 0)
                        col.Visible = Functions.InRange(col.Key, array);
                }
            }

            HRStaticsTools.AddDiscountsExtrasLock(eg11dTl0mvX, this);
            HRStaticsTools.AddInsuranceLock(yUv1A7ZAgD1, this);

            PQg1AcnffxP.AddNumber("SI_منح", "منح", false, "", "", "ITNRcrd");
            PQg1AcnffxP.AddTextColumn("TypeStr", "الأسباب", 100, false);
            PQg1AcnffxP.AddDateColumn("GDate", "التاريخ", 100, false, DatabaseProperties.ShortDateFormat);
            PQg1AcnffxP.AddDateColumn("PaymentDate", "تاريخ الصرف", 100, false, DatabaseProperties.ShortDateFormat);
            PQg1AcnffxP.AddNumber("Value", "المبلغ", false, "", "", DatabaseProperties.ValuesFormat);
            PQg1AcnffxP.AddSearchColumn("نوع العملة", "TXT_NkdName", false, ICardType.CostCenters);
            PQg1AcnffxP.AddSearchColumn("Lb_حساب", "SI_الحساب", false, ICardType.Category);
            PQg1AcnffxP.AddSearchColumn("المقابل", "SI_المقابل", false, ICardType.Category);
            PQg1AcnffxP.AddBoolean("Bo_خصم_بالدولار", "خصم بالدولار");
            PQg1AcnffxP.AddBoolean("Bo_خصم_بالليرة_السورية", "خصم بالليرة السورية");
            PQg1AcnffxP.AddBoolean("Bo_خصم_بالليرة_التركية", "خصم بالليرة التركية");
            PQg1AcnffxP.AddBoolean("Bo_خصم_بالجنيه_المصري", "خصم بالجنيه المصري");
            PQg1AcnffxP.AddBoolean("Bo_خصم_باليورو", "خصم باليورو");
            PQg1AcnffxP.AddBoolean("Bo_خصم_بالريال_السعودي", "خصم بالريال السعودي");
            PQg1AcnffxP.AddBoolean("Bo_بدون_برنامج", "بدون برنامج");


            XtrGridTools.AddComo(xLu1ARGeLfK, "QryType", "نوع الإضافة", 125, HRStaticsTools.GetOperations(), true);
            xLu1ARGeLfK.AddSearchColumn("FDED_حساب", "FDED_Account", true, ICardType.NormalAccounts);
            xLu1ARGeLfK.AddTextColumn("CategoryName", "CategoryName", 125, false);
            xLu1ARGeLfK.AddSearchColumn("SI_المقابل", "اسم الإضافة", false, ICardType.HRAddition_Deduction);
            xLu1ARGeLfK.BeforeCellValueChange += new CellEventHandler(AdditionsGrid_BeforeCellValueChanged);
            xLu1ARGeLfK.AfterCellValueChanged += new CellEventHandler(AdditionsGrid_AfterCellValueChanged);

            // Each grid gets its extra save key before ResetExtraKeys runs, so the reset includes
            // the key just added.
            eg11dTl0mvX.KeysToSave.Add(new TowStringsValue("SpecialKey", "HrOutgoTrans"));
            eg11dTl0mvX.ResetExtraKeys();

            ug61AlZCWU2.KeysToSave.Add(new TowStringsValue("SpecialKey", "HREmployeePictureTable"));
            ug61AlZCWU2.ResetExtraKeys();

            yUv1A7ZAgD1.KeysToSave.Add(new TowStringsValue("SpecialKey", "HR_EXTRA_FROM_AMOUNT"));
            yUv1A7ZAgD1.ResetExtraKeys();

            PQg1AcnffxP.KeysToSave.Add(new TowStringsValue("CostCenterNo", "DiscountGiftCostCenterNo"));
            PQg1AcnffxP.ResetExtraKeys();

            xLu1ARGeLfK.KeysToSave.Add(new TowStringsValue("SpecialKey", "HREmployeeAdditionTable"));
            xLu1ARGeLfK.ResetExtraKeys();

            WLZ17yF3jb9.KeysToSave.Add(new TowStringsValue("SpecialKey", "HREmployeePermanenceCardsTable"));
            WLZ17yF3jb9.ResetExtraKeys();

            eg11dTl0mvX.ResetExtraKeys();
            ug61AlZCWU2.ResetExtraKeys();

            McI1AjGq0n2.AddTextColumn("TXT_Num", "الرقم", 150, false);
            McI1AjGq0n2.AddDateColumn("Bo_WDate", "التاريخ", 150, false, DatabaseProperties.DateFormat);
            McI1AjGq0n2.AddDateColumn("WDate2", "التاريخ", 150, false, DatabaseProperties.DateFormat);

            NBh1ABUrOh7.AddSearchColumn("SI_المقابل", "نوع الإجازة", true, ICardType.HRGeneral_Vacation);
            NBh1ABUrOh7.AddNumber("SI_منح", "عدد الأيام", true, 100, "", "", (Control)null, "", 0d, "", true);
            NBh1ABUrOh7.AddTextColumn("TypeStr", "نوع الإجازة", 125, false);
            NBh1ABUrOh7.KeysToSave.Add(new TowStringsValue("SpecialKey", "EMPLOYEE_Vacations_TABLE"));
            NBh1ABUrOh7.ResetExtraKeys();

            XtrGridTools.AddComo(WLZ17yF3jb9, "SI_منح", "أيام الدوام", 125, HRStaticsTools.GetDays(), false);
            WLZ17yF3jb9.AddSearchColumn("SI_المقابل", "نوع وقت الدوام", true, ICardType.HRPermanenceCards);

            // The transfer grid's keys are set before its columns are added. Column setup here
            // does not depend on the saved keys.
            TFq1AxeAiMo.KeysToSave.Add(new TowStringsValue("Acc_No", "HREmployeeTransferTable"));
            TFq1AxeAiMo.ResetExtraKeys();

            TFq1AxeAiMo.AddTextColumn("TXT_Num", "الرقم", 150, false);
            TFq1AxeAiMo.AddDateColumn("Bo_WDate", "التاريخ", 150, false, DatabaseProperties.DateFormat);

            // Settings HR_البطاقة_قس1 to HR_البطاقة_قس5 map one-to-one onto five lookup controls.
            // A blank setting leaves that control's SearchCondition untouched.
            for (int i = 1; i < 6; i++)
            {
                string condition = DatabaseProperties.GeneralProperties.GetKey("HR_البطاقة_قس" + Convert.ToString(i));

                if (!Functions.NoText(condition))
                {
                    // This is the same "UserInfo…TType" wrapping used for the category column
                    // filter above.
                    condition = "UserInfo" + condition + "TType";
                    switch (i)
                    {
                        case 1:
                            CUX17DcBSk4.SearchCondition = condition;
                            break;
                        case 2:
                            GZX17nC1rZ3.SearchCondition = condition;
                            break;
                        case 3:
                            EiH17uYi0c0.SearchCondition = condition;
                            break;
                        case 4:
                            CnW171saDpu.SearchCondition = condition;
                            break;
                        case 5:
                            Pt217XlbVj9.SearchCondition = condition;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// After the addition type changes in a row, the addition name in that row is cleared
        /// unless the type is 5. This keeps a name from surviving a type change that does not use
        /// it.
        /// </summary>
        void AdditionsGrid_AfterCellValueChanged(XtrEnterDataGrid c, CellEventArgs e)
        {
            string columnKey = xLu1ARGeLfK.Cols[e.ColIndex].Key.ToUpper();

            if (columnKey == null)
                return;

            // The key is upper-cased before comparing, so a column keyed in any letter case
            // matches "QRYTYPE".
            if (columnKey != "QRYTYPE")
                return;

            // CInt turns the row's QryType into an integer before it is compared with 5.
            int typ = Functions.CInt(xLu1ARGeLfK["QryType", e.RowIndex]);

            if (typ != 5)
                xLu1ARGeLfK["SI_المقابل", e.RowIndex] = null;
        }

        /// <summary>
        /// Before an edit is committed, the addition name cell is locked for type 5 rows. For any
        /// other type, the cell falls back to the grid's default read-only setting.
        /// </summary>
        void AdditionsGrid_BeforeCellValueChanged(object c, EventArgs e)
        {
            // There is nothing to lock when no cell is being edited.
            if (xLu1ARGeLfK.CurCell == null)
                return;

            int typ = Functions.CInt(xLu1ARGeLfK["QryType", xLu1ARGeLfK.CurCell.RowIndex]);

            if (typ != 5)
            {
                // NotSet is used instead of False so the column or grid setting decides whether
                // the cell can be edited.
                xLu1ARGeLfK.Cells[xLu1ARGeLfK.CurCell.RowIndex, "SI_المقابل"].ReadOnly = iGBool.NotSet;
            }
            else
            {
                xLu1ARGeLfK.Cells[xLu1ARGeLfK.CurCell.RowIndex, "SI_المقابل"].ReadOnly = iGBool.True;
            }
        }

        /// <summary>
        /// Changing either this control or gG41drvYX30 re-runs FillAgentAccount.
        /// </summary>
        private void cYm1d0wcgc1_ValueChanged(object sender, BooleanEventArgs e)
        {
            FillAgentAccount();
        }

        private void gG41drvYX30_ValueChanged(object sender, EventArgs e)
        {
            FillAgentAccount();
        }

        /// <summary>
        /// A new agent account is created and assigned only when none is set yet. An existing or
        /// hand-entered account is never replaced.
        /// </summary>
        void FillAgentAccount()
        {
            if (cYm1d0wcgc1.IsEmpty)
            {
                // The account is built from the two text fields and the two values passed here, so
                // it reflects their state at the time of the change.
                cYm1d0wcgc1.Value = DatabaseValues.AddAgentAccount(bcL1d3Zhx8d.Text, UiX1dBNb9d3.Text, gG41drvYX30.Value, IbD1AVdBSKm.Value);
            }
        }
    }
}
