/*
 * Loads the set of goods or groups whose prices are to be refreshed, runs that refresh through a
 * timer, and handles the form's list-value buttons. RefreshPricingData picks its rows from the
 * search fields, the category tree or the checked filter list. It stores them in itemTable, sizes
 * the progress bar and starts a timer that is created on first use and calls OnRefreshRequested on
 * each tick. The add and delete handlers change LIValues rows using viewFunction and
 * comboVoucherSeries, then reload the combo.
 */
using System;
using System.Data;
using System.Windows.Forms;
using XPExplorerBar;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.ViewData;

namespace Dalratra.Forms.Tools
{
    public partial class FrmPricingManagement : XtrCloseForm
    {

        #region Load
        /// <summary>
        /// Progress state is reset first, so each new run starts from zero even if counters from an
        /// earlier run remain.
        /// </summary>
        private void RefreshPricingData()
        {
            // تهيئة عناصر التحكم
            progressBar.Enabled = true;
            labelLinked.Enabled = true;
            progressBar.ObdavoBarValue = 0;
            lastSelectedIndex = 0;

            // تحديد البيانات بناءً على المدخلات
            if (Dalratra.Classes.Functions.CInt(searchCode.Value) + Dalratra.Classes.Functions.CInt(searchName.Value) > 0
                && !radioTreeView.Checked == true && !radioFilterList.Checked == true)
            {
                // إذا تم التحديد باستخدام الحقول النصية
                if (Dalratra.Classes.Functions.CInt(searchName.Value) > 0)
                    itemTable = Functions.GetTable("select ID1 from MainGroup where ID=1 AND Code" + Dalratra.Classes.Functions.CInt(searchName.Value).ToString() + " and Type=5", DataAccessingType.Client);
                else
                    itemTable = Functions.GetTable("select ID,Code,Title from Goods where " + Dalratra.Classes.DatabaseValues.GroupCondition(searchCode.Value, "[Group]"), DataAccessingType.Client);
            }
            else if (radioTreeView.Checked == true) // الخيار الأول
            {
                itemTable = BuildTreeSelectionTable();
            }
            else if (radioFilterList.Checked == true) // الخيار الثاني
            {
                itemTable = BuildCheckedItemsTable();
            }
            else
            {
                itemTable = Functions.GetTable("select ID,Code,Title from Goods Order by Code*1", DataAccessingType.Client);
            }

            // تحديث شريط التقدم
            pageIndex = itemTable.Rows.Count;
            // pageIndex holds the row count. When the counter type equals this fixed value,
            // average cost prices are checked before any tick runs.
            if (Dalratra.Classes.Functions.CString(comboCounterType.SelectedValue) == "자동지정") Dalratra.Classes.DatabaseVoids.CheckCostAvrgPrices();
            
            // With zero rows the timer is not started and the progress maximum keeps its earlier
            // value.
            if (itemTable.Rows.Count > 0)
            {
                progressBar.ObdavoBarMaximum = itemTable.Rows.Count;
                StartRefreshTimer();
            }
        }

        /// <summary>
        /// The timer is built once and reused. The Tick handler is attached only when the timer is
        /// created, so repeated starts do not call OnRefreshRequested more than once per tick.
        /// </summary>
        private void StartRefreshTimer()
        {
            if (refreshTimer == null) // إنشاء المؤقت عند أول استخدام
            {
                refreshTimer = new Timer();
                refreshTimer.Interval = 10; // تحديد الفاصل الزمني
                refreshTimer.Tick += new EventHandler(OnRefreshRequested); // ربط الحدث
            }
            refreshTimer.Enabled = true; // تشغيل المؤقت
        }

        /// <summary>
        /// Each checked list item gives one row, with its Name as ID and its Text as Code. With
        /// nothing checked the table is empty.
        /// </summary>
        private DataTable BuildCheckedItemsTable()
        {
            System.Data.DataTable SMartData = new System.Data.DataTable();
            SMartData.Columns.Add("ID", typeof(string));
            SMartData.Columns.Add("Code", typeof(string));
            for (int i = 0; i < checkListFilter.CheckedItems.Count; i++)
            {
                SMartData.Rows.Add(new Object[] { checkListFilter.CheckedItems[i].Name, checkListFilter.CheckedItems[i].Text });
            }
            return SMartData;
        }

        /// <summary>
        /// Walks every top-level node, but root nodes are never added themselves because
        /// AddTreeNodeRows requires a Level above zero.
        /// </summary>
        private DataTable BuildTreeSelectionTable()
        {
            System.Data.DataTable SMartData = new System.Data.DataTable();
            SMartData.Columns.Add("ID", typeof(string));
            SMartData.Columns.Add("Code", typeof(string));
            for (int i = 0; i < categoryTree.Nodes.Count; i++) AddTreeNodeRows(categoryTree.Nodes[i], SMartData);
            return SMartData;
        }

        /// <summary>
        /// A checked node below the root is added with its Text as ID and its Name as Code, and its
        /// children are not visited. Any other node is searched recursively, so a checked group
        /// with three checked children yields one row, not four.
        /// </summary>
        private void AddTreeNodeRows(TreeNode thisNode, System.Data.DataTable SMartData)
        {
            if (thisNode.Level > 0 && thisNode.Checked == true)
                SMartData.Rows.Add(new Object[] { thisNode.Text, thisNode.Name });
            else
                for (int i = 0; i < thisNode.Nodes.Count; i++) AddTreeNodeRows(thisNode.Nodes[i], SMartData);
        }
        #endregion

        #region Functions

        private void OnEditFunctionClick(object sender, EventArgs e)
        {
            // The source and its Code parameter are set only while Source is empty, so the
            // parameter is added only once across repeated clicks.
            if (Dalratra.Classes.Functions.NoText(viewFunction.Source))
            {
                viewFunction.Parameters.Add(new TowStringsValue("Code", Dalratra.Classes.ProgramLanguage.Term("Item")));
                viewFunction.Source = "PRICEnSALARYKind";
                viewFunction.Caption = Dalratra.Classes.ProgramLanguage.Term("Kinds");
            }
            viewFunction.EditFunction();
        }

        private void UpdateDeleteButtonState(object sender, EventArgs e)
        {
            // The save button is enabled only when viewFunction has text.
            buttonSave.Enabled = !Dalratra.Classes.Functions.NoText(viewFunction.Text);
        }

        private void OnAddValueClick(object sender, EventArgs e)
        {

            StringAndBool SingleString = Dalratra.Classes.Functions.InpuBox("اسم العلامة التجارية");
            // The insert runs only if the input box was confirmed. Single quotes in the
            // viewFunction value are doubled before it goes into the statement, and the combo is
            // reloaded so the new entry shows.
            if (SingleString.BoolValue)
            {
                Dalratra.Classes.Functions.InsertValues(94, "LIValues", string.Concat(new string[] {
                            "Code",this.Name,
                            "Title",SingleString.StringValue,
                            "Number",viewFunction.Value.Replace("'", "''"),
                            "ID"}));
                LoadComboItems();
            }
        }

        private void OnDataComboSelectedIndexChanged(object sender, EventArgs e)
        {
            // Only XtrComboboxItem entries copy their Tag into viewFunction; other selections
            // leave it unchanged.
            if (comboVoucherSeries.SelectedItem is Dalratra.Controls.EnterDataDalratra.XtrComboboxItem)
                viewFunction.Value= Dalratra.Classes.Functions.CString(((Dalratra.Controls.EnterDataDalratra.XtrComboboxItem)comboVoucherSeries.SelectedItem).Tag);
        }

        private void OnDeleteClick(object sender, EventArgs e)
        {
            string BrandID = comboVoucherSeries.Value;
            // Deleting needs a non-empty selected ID and a confirmed message, and the combo is
            // reloaded afterwards.
            if (!Dalratra.Classes.Functions.NoText(BrandID) && Dalratra.Classes.Functions.BooleanMessege("سوف يتم حذف كل الاسواق, استمرار؟"))
            {
                Dalratra.Classes.Functions.ExcuteThis("delete from LIValues where ID=" + BrandID.Replace("'", "''") + "");
                LoadComboItems();
            }
        }

        private void OnPlaceholderClick(object sender, EventArgs e)
        {

        }

        private void OnCheckChangedUpdateSearches(object sender, EventArgs e)
        {
            // The branch, cost centre and project searches are enabled only when
            // IsCostBasedPriceType returns true.
            searchBranch.Enabled = searchCostCenter.Enabled = searchProject.Enabled = IsCostBasedPriceType();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is released only on explicit disposal, before the base form disposes
            // itself.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
