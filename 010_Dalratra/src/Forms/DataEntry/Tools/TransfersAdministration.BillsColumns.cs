/*
 * Sets up the transfer grid, the bills grid and the agent combo when the form loads, and keeps the
 * column-edit result in the shared criteria field. OnFormLoad2 builds the transfer columns, fills
 * agentCombo from a stored procedure reader and then calls AddBillsColumns. OnEditColumnsClick and
 * OnResetClick replace criteria, and SaveColumnValues passes it to DataEntryMethods with
 * CurrentGuide.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class TransfersAdministration
    {
        #region Events

        private void OnFormLoad2(object sender, EventArgs e)
        {
            // Header style is set on DefaultCol before the columns below are added, so the new
            // columns take it up.
            transferGrid.DefaultCol.ColHdrStyle.ContentAlignment = iGContentAlignment.MiddleCenter;
            transferGrid.DefaultCol.ColHdrStyle.FormatFlags = iGStringFormatFlags.NoWrap;
            transferGrid.AddSearchColumn("Account_PNo", Translator.Term("ر.ح"), false, ICardType.AgentsGroups);
            transferGrid.AddSearchColumn("Account_No", Translator.Term("رقم الحساب"), false,ICardType.AgentsGroups);
            transferGrid.AddTextColumn("Account_Name", "اسم الحساب",200, true);
            transferGrid.AddSearchColumn("Normal_Credit_No", Translator.Term("ح/ دائن جاري"), false, ICardType.NormalAccounts);
            // Each of the two type columns gets its own list, both mapping 1 and 2 to the same two
            // terms.
            var ibt1 = new List<IntAndString>();
            ibt1.Add(new IntAndString(1, Translator.Term("جاري")));
            ibt1.Add(new IntAndString(2, Translator.Term("استثماري")));
            XtrGridTools.AddMultiValuesCol(transferGrid, "Normal_Credit_Type", Translator.Term("نوع الصرف المخفض"),ibt1 );
            var ibt2 = new List<IntAndString>();
            ibt2.Add(new IntAndString(1, Translator.Term("جاري")));
            ibt2.Add(new IntAndString(2, Translator.Term("استثماري")));
            XtrGridTools.AddMultiValuesCol(transferGrid, "Normal_Debit_Type", Translator.Term("نوع الصرف العادي"),ibt2 );
            transferGrid.AddSearchColumn("Normal_Debit_By", Translator.Term("مخصوص من جاري"), false, ICardType.NormalAccounts);
            // The null-valued first item is the empty choice that SelectedIndex = 0 selects below.
            agentCombo.AddItem(null, ProgramLanguage.Term(string.Empty));
            var r = Functions.GetTBReader("هات_الكود_و_الأسم_من_انواع_الفواتير", DataAccessingType.StoredProcedure);
            // Each reader row adds one item whose value is Bill_Type_No and whose text is
            // Bill_Type_Name, with no image.
            while (r.Read())
                agentCombo.AddItem(r["Bill_Type_No"], r.GetString("Bill_Type_Name"), (Image)null);
            agentCombo.SelectedIndex = 0;
            AddBillsColumns();
        }

        private void AddBillsColumns()
        {
            billsGrid.AddSearchColumn("BtPNo", LongPNoStr, true, ICardType.BillsTypes);
        }

        private void OnEditColumnsClick(object sender, EventArgs e)
        {
            var result = new Dalratra.Forms.Tools.RelatedForms.FrmEditCols().ShowMe( ICardType.TransferWithEntry, CurrentGuide);
            // When the dialog's BoolValue is false, the earlier criteria is kept unchanged.
            if (result.BoolValue)
                criteria = result;
        }

        private void OnResetClick(object sender, EventArgs e)
        {
            LoadTransferData();
            // Reset swaps in a new criteria with BoolValue false, so a later save gets that flag.
            criteria=new BoolAnd5StringsInt();
            criteria.BoolValue = false;
            resetButton.Enabled = true;
        }

        #endregion

        #region Methods

        private void SaveColumnValues()
        {
            DataEntryMethods.SaveColumndValues(criteria,CurrentGuide);
        }

        #endregion
    }
}
