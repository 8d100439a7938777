/*
 * Shows a modal dialog where the user picks one or more bills from a filterable grid. It returns
 * them with a card type, a use-access-tree flag and the name of the fiscal-year database they came
 * from. SelectBill loads the allowed and excluded bill-type lists for the calling form, fills the
 * type combo, adds grid columns and wires filter events, then blocks in ShowMeAsDialog until the
 * form closes. Each filter change runs RefreshGrid, which builds SQL through DbSearchGrid and
 * AddCondition and reloads rows keyed by BillID. Grid selection fills valueList through
 * SelectCurrentRow, and RefreshValues shows the first bill and enables the set-bond button. When
 * the previous-years combo is filled, the queries read from another database.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Classes.Database;
using Dalratra.Controls.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using System.Collections.Generic;
using System.Drawing;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.XtraControls.XtrGrid;

namespace Dalratra.Forms.DataEntry.Tools.RelatedForm
{
    public class FrmSetBondForBill : XtrForm
    {
        #region ثوابت و متغیر ها

        /// <summary>
        /// Selected bill IDs. The first entry drives the label and the set-bond command. Only the
        /// Value setter refreshes the label, so code that calls Clear or Add through the getter
        /// must call RefreshValues itself.
        /// </summary>
        List<string> valueList = new List<string>();

        /// <summary>
        /// Set only in CmdOk, so a cancelled dialog returns false here even if valueList holds a
        /// grid selection.
        /// </summary>
        bool multyBill;

        /// <summary>
        /// Bill-type IDs the caller may pick. Null or empty means no restriction, both in
        /// FindBillInList and in the IN clause of DbSearchBillsGrid.
        /// </summary>
        List<string> listBillCanSelect;

        /// <summary>
        /// Bill types marked not selectable for the calling form. They are removed from the type
        /// combo only, not from the grid query.
        /// </summary>
        List<string> billNotSelect;

        /// <summary>
        /// Makes a RefreshGrid call that arrives while a reload is under way return at once.
        /// </summary>
        bool isLoading;

        /// <summary>
        /// Set only by the two-argument constructor. It shows the select-type combo and allows the
        /// AllOperationsBills result type.
        /// </summary>
        bool isOpBill;

        /// <summary>
        /// When true and the user's group is a separate group, the bills query adds that group's
        /// data condition.
        /// </summary>
        bool checkUsageGroup;

        System.ComponentModel.IContainer components;

        XtrButton XtrButtonAccept;
        XtrButton XtrButtonCancel;
        XtrSearchData XtrSearchData_BillNo;
        ObdavoGroupBox ObdavoGroupBoxFilter;
        XtrButton XtrButtonSetBond;
        XtrButton XtrButtonDelete;
        XtrDataCombo DalratraComboBillName;
        xGrid xGrid1;
        iGCellStyle xGrid1DefaultCellStyle;
        iGColHdrStyle xGrid1DefaultColHdrStyle;
        iGCellStyle xGrid1RowTextColCellStyle;
        XtrDataDate XtrDataDate_DateTo;
        XtrDataDate XtrDataDate_DateFrom;
        ObdavoNumeric XtrNumeric_Top;
        Elegant.Ui.Label DalratraLabelBillName;
        XtrSearchData XtrSearchData_CustName;
        ObdavoLabel ObdavoLabelCode;
        XtrCheckBox XtrCheckBoxEntryBills;
        XtrCheckBox XtrCheckBoxIsIssued;
        XtrCheckBox XtrCheckBoxOperationBills;
        XtrDataCombo XtrComboSelectType;
        XtrCheckBox XtrCheckBoxUseAccessTree;
        XtrDataCombo XtrComboPreviousYears;

        #endregion

        #region همه خصوصیت ها

        /// <summary>
        /// The setter replaces the list and refreshes the label and button straight away.
        /// </summary>
        List<string> Value
        {
            get
            {
                return valueList;
            }
            set
            {
                valueList = value;
                RefreshValues();
            }
        }

        /// <summary>
        /// Reads the first selected ID from BillsDetail. The name follows the program language, and
        /// the other name is used when that one is empty. Example: BillName empty, AdvanceName "X",
        /// ID "B1" in the first language gives "X - B1". If no row is found, the label and button
        /// keep their previous state.
        /// </summary>
        void RefreshValues()
        {
            if (valueList.Count > 0)
            {
                TBReader tbBills = Functions.GetTBReader(
                    string.Concat("SELECT * FROM BillsDetail WHERE BillID = '", SqlText(valueList[0]), "'"),
                    DataAccessingType.CurrentDatabase);

                if (tbBills.Read())
                {
                    if (!ProgramLanguage.IsSecondLang)
                        DalratraLabelBillName.Text = Functions.NoText(tbBills["BillName"]) ? tbBills.GetString("AdvanceName") : tbBills.GetString("BillName");
                    else
                        DalratraLabelBillName.Text = Functions.NoText(tbBills["AdvanceName"]) ? tbBills.GetString("BillName") : tbBills.GetString("AdvanceName");

                    DalratraLabelBillName.Text = string.Concat(DalratraLabelBillName.Text, " - ", Functions.CString(tbBills["BillID"]));
                    XtrButtonSetBond.Enabled = true;
                }
            }
            else
            {
                DalratraLabelBillName.Text = Translator.Term("NotSelect");
                XtrButtonSetBond.Enabled = false;
            }
        }

        /// <summary>
        /// A null or empty list counts as a match, meaning no restriction. Both sides are trimmed
        /// and compared exactly and case-sensitively, so " A1 " matches "A1".
        /// </summary>
        bool FindBillInList(string BillValue, List<string> BillList)
        {
            if (BillList == null)
                return true;

            if (BillList.Count == 0)
                return true;

            BillValue = BillValue.Trim();
            foreach (string BillSelectedFilter in BillList)
            {
                if (BillSelectedFilter.Trim() == BillValue)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Doubles single quotes so the text can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil. Null becomes an empty string.
        /// </summary>
        static string SqlText(string text)
        {
            return text == null ? "" : text.Replace("'", "''");
        }

        #endregion

        #region نمایش اصلی و فرم اصلی

        public FrmSetBondForBill(bool _showOperationControls, bool _checkGroupPolicy)
        {
            InitializeComponent();
            isOpBill = _showOperationControls;
            SetButtonsText();
            checkUsageGroup = _checkGroupPolicy;
        }

        /// <summary>
        /// Leaves isOpBill false, so the result type is always EntryBills.
        /// </summary>
        public FrmSetBondForBill(bool _checkGroupPolicy)
        {
            InitializeComponent();
            SetButtonsText();
            checkUsageGroup = _checkGroupPolicy;
        }

        /// <summary>
        /// Each constructor calls this once, so the set-bond click handler is attached only once.
        /// </summary>
        void SetButtonsText()
        {
            XtrButtonCancel.Image = ProgramResource.BtCancel;
            XtrButtonAccept.Image = ProgramResource.BtAccept;
            XtrButtonSetBond.Click += new EventHandler(CmdSetBond);
        }

        /// <summary>
        /// A null list makes SelectBill read the allowed types from the forms table.
        /// </summary>
        public ListStringBooleanCardType SelectBill(Form Frm, string DefValue)
        {
            List<string> MnBill = null;
            return SelectBill(Frm, DefValue, MnBill);
        }

        /// <summary>
        /// Wraps the single bill-type ID in a one-item list, which replaces the database lookup of
        /// allowed types.
        /// </summary>
        public ListStringBooleanCardType SelectBill(Form Frm, string DefValue, string MnBill)
        {
            List<string> mnFLST = new List<string>();
            mnFLST.Add(MnBill);
            return SelectBill(Frm, DefValue, mnFLST);
        }

        public ListStringBooleanCardType SelectBill(Form Frm, string DefValue, List<string> mLst)
        {
            return SelectBill(Frm, DefValue, mLst, false);
        }

        /// <summary>
        /// When Frm.Name is a GUID, the BillIDs under that ParentID are read from
        /// OperationBillsForms or BillsForms, depending on OpBill. Rows with Selectable = 0 become
        /// the exclusion list, and rows with Selectable = 1 become the allowed list unless the
        /// caller passes one. Any other name yields null, meaning no restriction. Both lists must
        /// be ready before the combo is filled, and the columns must exist before the first grid
        /// load. The dates are set to 0 so neither date filter applies. The result is read from
        /// form state after the dialog closes.
        /// </summary>
        public ListStringBooleanCardType SelectBill(Form Frm, string DefValue, List<string> mLst, bool OpBill)
        {
            billNotSelect = Functions.IsGuid(Frm.Name) ? Functions.GetList(
                    string.Concat("SELECT BillID FROM ",
                    (OpBill ? "OperationBillsForms" : "BillsForms"),
                    " WHERE ParentID = '",
                    Frm.Name,
                    "' AND Selectable = 0")) : null;

            if (mLst == null)
                listBillCanSelect = Functions.IsGuid(Frm.Name) ? Functions.GetList(
                        string.Concat("SELECT BillID FROM ",
                        (OpBill ? "OperationBillsForms" : "BillsForms"),
                        " WHERE ParentID = '",
                        Frm.Name,
                        "' AND Selectable = 1")) : null;
            else
                listBillCanSelect = mLst;

            RefreshComboIsOpBill();

            DalratraComboBillName.SelectedIndexChanged += new EventHandler(CtlTypeChanged);

            xGrid1.Cols.Add("BillID", Translator.Term("Code"), 100);
            xGrid1.Cols.Add("BillType", Translator.Term("Type"), 100);
            xGrid1.Cols.Add("CustName", Translator.Term("CustName"), 150);
            xGrid1.Cols.Add("BillDate", Translator.Term("BillDate"), 100);
            xGrid1.Cols.Add("IssuesType", Translator.Term("IssuesType"), 100);
            xGrid1.Cols.Add("IssuesName", Translator.Term("IssueName"), 125);
            xGrid1.Cols.Add("BillNo", Translator.Term("BillNo"), 125);
            xGrid1.Cols.Add("IBAdvanceState", Translator.Term("IBAdvanceState"), 125);
            xGrid1.Cols.Add("IBState", Translator.Term("IBState"), 125);
            xGrid1.Cols.Add("SaveTime", Translator.Term("SaveTime"), 125);

            xGrid1.SortObject.Add("BillType");

            XtrDataDate_DateFrom.DateValue = XtrDataDate_DateTo.DateValue = 0;

            Value = new List<string>();

            if (!Functions.NoText(DefValue))
                Value.Add(DefValue);

            XtrSearchData_BillNo.ValueChanged += new EventHandler(CtlValueChange);
            XtrSearchData_CustName.ValueChanged += new EventHandler(CtlValueChange);
            XtrDataDate_DateFrom.ValueChanged += new EventHandler(CtlValueChange);
            XtrDataDate_DateTo.ValueChanged += new EventHandler(CtlValueChange);

            XtrNumeric_Top.ValueChanged += new EventHandler(CtlValueChange);

            xGrid1.SelectionChanged += new EventHandler(xGrid1_SelectionChanged);

            // Selects the empty first entry. When this changes the index, CtlTypeChanged runs,
            // sets the code limit and loads the grid with no type filter.
            DalratraComboBillName.SelectedIndex = 0;

            // In operation mode, index 0 means entry bills and index 1 means all types. The
            // handler is wired after the initial selection so that selection does not refill the
            // combo.
            if (isOpBill)
            {
                XtrComboSelectType.AddItem("EntryBills");
                XtrComboSelectType.AddItem("AllTypeBill");

                XtrComboSelectType.SelectedIndex = 0;

                XtrComboSelectType.SelectedIndexChanged += new EventHandler(XtrComboSelectType_SelectedIndexChanged);

                XtrComboSelectType.Visible = true;
            }

            ShowMeAsDialog();

            return new ListStringBooleanCardType(
                CtlTypeResult(),
                valueList,
                multyBill,
                XtrCheckBoxUseAccessTree.Checked,
                CtlSelectBillSource());
        }

        /// <summary>
        /// Without operation mode this is always EntryBills. Otherwise index 1 maps to
        /// AllOperationsBills and every other index to EntryBills.
        /// </summary>
        ICardType CtlTypeResult()
        {
            if (!isOpBill)
                return ICardType.EntryBills;

            switch (XtrComboSelectType.SelectedIndex)
            {
                case 1:
                    return ICardType.AllOperationsBills;

                default:
                    return ICardType.EntryBills;
            }
        }

        void XtrComboSelectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshCombo();
        }

        /// <summary>
        /// Clears and refills the type combo for the current select-type index. Resetting it to the
        /// first entry then raises CtlTypeChanged, which recomputes the code limit and reloads the
        /// grid.
        /// </summary>
        void RefreshCombo()
        {
            DalratraComboBillName.Items.Clear();

            switch (XtrComboSelectType.SelectedIndex)
            {
                case -1:
                case 0:
                    RefreshComboIsOpBill();
                    break;

                case 1:
                    RefreshComboIsNotOpBill();
                    break;
            }

            DalratraComboBillName.SelectedIndex = 0;
        }

        /// <summary>
        /// Lists bills from the current or the selected previous-year source, keeping types that
        /// are allowed and not excluded. The exclusion test is guarded by a nonempty check because
        /// FindBillInList returns true for a null or empty list. Without the guard, every type
        /// would be dropped.
        /// </summary>
        void RefreshComboIsOpBill()
        {
            TBReader TbSelectBill = DatabaseValues.GetBills(CtlSelectBillSource());

            DalratraComboBillName.AddItem("", Translator.Term("NotSelect"));

            while (TbSelectBill.Read())
            {
                if (FindBillInList(TbSelectBill.GetString("BillID"), listBillCanSelect) &&
                    (!(billNotSelect != null && billNotSelect.Count > 0) ||
                    !FindBillInList(TbSelectBill.GetString("BillID"), billNotSelect)))
                {
                    if (!ProgramLanguage.IsSecondLang)
                        DalratraComboBillName.AddItem(TbSelectBill["BillID"], Functions.CString(TbSelectBill.IsNull("BillName", "AdvanceName")));
                    else
                        DalratraComboBillName.AddItem(TbSelectBill["BillID"], Functions.CString(TbSelectBill.IsNull("AdvanceName", "BillName")));
                }
            }
        }

        /// <summary>
        /// Lists every operations bill, with no allowed or excluded filtering.
        /// </summary>
        void RefreshComboIsNotOpBill()
        {
            DalratraComboBillName.AddItem("", Translator.Term("NotSelect"));

            TBReader tbAll = DatabaseValues.GetOperationsBills();
            while (tbAll.Read())
                DalratraComboBillName.AddItem(tbAll["BillID"], tbAll.GetName("BillName", "AdvanceName"), null);
        }

        void xGrid1_SelectionChanged(object sender, EventArgs e)
        {
            SelectCurrentRow();
        }

        /// <summary>
        /// The current row's key goes first, then any other selected rows are appended without
        /// duplicates. Example: current B2 with B1, B2 and B3 selected gives [B2, B1, B3]. With no
        /// current row or an empty key, the list stays as it was, but the label is still refreshed.
        /// </summary>
        void SelectCurrentRow()
        {
            if (xGrid1.CurRow != null && !Functions.NoText(xGrid1.CurRow.Key))
            {
                Value.Clear();
                Value.Add(Functions.CString(xGrid1.CurRow.Key).Trim());

                if (xGrid1.SelectedRows.Count > 1)
                {
                    foreach (iGRow row in xGrid1.SelectedRows)
                    {
                        string rowKey = Functions.CString(row.Key).Trim();
                        if (Value.IndexOf(rowKey) < 0)
                            Value.Add(rowKey);
                    }
                }
            }

            RefreshValues();
        }

        /// <summary>
        /// Double-clicking a row acts like the Accept button.
        /// </summary>
        void xGrid1_CellDoubleClick(object sender, iGCellDoubleClickEventArgs e)
        {
            CmdOk(XtrButtonAccept, null);
        }

        /// <summary>
        /// Counts BillsView rows for the chosen type, or all rows when none is chosen, and uses the
        /// count as the upper bound of the code box. The code resets to 0, which turns the code
        /// filter off.
        /// </summary>
        void CtlTypeChanged(object sender, EventArgs e)
        {
            string countQuery = "SELECT COUNT(*) FROM BillsView";
            string billType = Functions.CString(DalratraComboBillName.Value);
            if (billType.Length > 0)
                countQuery = string.Concat(countQuery, " WHERE ParentID = '", SqlText(billType), "'");

            XtrNumeric_Top.Value = 0;
            XtrNumeric_Top.Maximum = (int)Functions.GetNumber(countQuery, DataAccessingType.CurrentDatabase);

            RefreshGrid();
        }

        /// <summary>
        /// The button is enabled only after RefreshValues found the first selected bill, so
        /// valueList has an entry whenever this can be clicked.
        /// </summary>
        void CmdSetBond(object sender, EventArgs e)
        {
            DatabaseVoids.RunCommand("SetBondForBill", 0, "", valueList[0]);
        }

        /// <summary>
        /// Clears the picked IDs only. The grid's own selection is left as it is.
        /// </summary>
        void CmdDelete(object sender, EventArgs e)
        {
            Value.Clear();
            RefreshValues();
        }

        /// <summary>
        /// With no current row, the first grid row becomes current and is collected. An empty grid
        /// leaves the dialog open. The selection is collected again just before closing so the
        /// result matches the grid at that moment.
        /// </summary>
        void CmdOk(object sender, EventArgs e)
        {
            if (xGrid1.CurRow == null)
            {
                if (xGrid1.Rows.Count > 0)
                {
                    xGrid1.CurCell = xGrid1.Cells[0, 1];
                    SelectCurrentRow();
                }
                else
                    return;
            }

            if (valueList.Count < 1)
                return;

            // The result's Bool: callers read it as "a bill was accepted".
            multyBill = valueList.Count > 0;

            SelectCurrentRow();

            Close();
        }

        void CtlValueChange(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        void CtlCheckedChanged(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        /// <summary>
        /// Sets the row count first, then fills cells by the reader's current row index. Dates are
        /// formatted with the database date format.
        /// </summary>
        void RefreshGrid()
        {
            if (isLoading)
                return;

            isLoading = true;

            xGrid1.Rows.Clear();

            TBReader Tb = Functions.GetTBReader(DbSearchGrid(), DataAccessingType.CurrentDatabase);

            xGrid1.Rows.Count = Tb.Rows.Count;

            string dFormat = DatabaseProperties.DateFormat;
            while (Tb.Read())
            {
                xGrid1.Rows[Tb.CurrentRowIndex].Key = Tb.GetString("BillID");
                xGrid1.Cells[Tb.CurrentRowIndex, "BillID"].Value = Tb["BillID"];
                xGrid1.Cells[Tb.CurrentRowIndex, "IssuesType"].Value = Tb["IssuesType"];

                if (!ProgramLanguage.IsSecondLang)
                    xGrid1.Cells[Tb.CurrentRowIndex, "BillType"].Value = Tb.IsNull("BillName", "AdvanceName");
                else
                    xGrid1.Cells[Tb.CurrentRowIndex, "BillType"].Value = Tb.IsNull("AdvanceName", "BillName");

                xGrid1.Cells[Tb.CurrentRowIndex, "CustName"].Value = Tb["AgentName"];

                DateTime date = Functions.CDate(Tb["BillDate"]);
                xGrid1.Cells[Tb.CurrentRowIndex, "BillDate"].Value = date.ToString(dFormat);

                xGrid1.Cells[Tb.CurrentRowIndex, "IssuesName"].Value = Tb["IssuesName"];
                xGrid1.Cells[Tb.CurrentRowIndex, "BillNo"].Value = Tb["BillNo"];
                xGrid1.Cells[Tb.CurrentRowIndex, "IBAdvanceState"].Value = Tb["IBAdvanceState"];
                xGrid1.Cells[Tb.CurrentRowIndex, "IBState"].Value = Tb["IBState"];
                xGrid1.Cells[Tb.CurrentRowIndex, "SaveTime"].Value = Tb["SaveTime"];
            }

            xGrid1.Refresh();

            isLoading = false;
        }

        /// <summary>
        /// Index 1 of the select-type combo uses the operations query. Any other index, including
        /// the unfilled combo outside operation mode, uses the bills query.
        /// </summary>
        string DbSearchGrid()
        {
            if (XtrComboSelectType.SelectedIndex == 1)
                return DbSearchOperationsGrid();

            return DbSearchBillsGrid();
        }

        /// <summary>
        /// When the entry-bills box is unchecked, a left join on EntryBills with "EB.BillID IS
        /// NULL" hides bills that have an entry. The type condition also applies when the combo
        /// holds a single item. Name and number filters need more than five characters, and dates
        /// are compared as numeric date values.
        /// </summary>
        string DbSearchOperationsGrid()
        {
            string query = "SELECT * FROM OperationsBillsView B";
            if (!XtrCheckBoxEntryBills.Checked)
                query = string.Concat(query, " LEFT JOIN EntryBills EB ON EB.BillID = B.BillID");

            string sStr = "";
            if (!XtrCheckBoxEntryBills.Checked)
                AddCondition(ref sStr, "EB.BillID IS NULL");

            if (XtrNumeric_Top.Value > 0)
                AddCondition(ref sStr, string.Concat("B.BillCode = ", XtrNumeric_Top.Value.ToString("0")));

            if (DalratraComboBillName.SelectedIndex > 0 || DalratraComboBillName.Items.Count == 1)
                AddCondition(ref sStr, string.Concat("B.BillTypeID = '", SqlText(Functions.CString(DalratraComboBillName.Value)), "'"));

            if (XtrSearchData_CustName.Value.Length > 5)
                AddCondition(ref sStr, string.Concat("B.CustName = '", SqlText(XtrSearchData_CustName.Value), "'"));

            if (XtrSearchData_BillNo.Value.Length > 5)
                AddCondition(ref sStr, string.Concat("B.BillNo = '", SqlText(XtrSearchData_BillNo.Value), "'"));

            if (XtrDataDate_DateFrom.DateValue > 0)
                AddCondition(ref sStr, string.Concat("B.BillDate >= ", XtrDataDate_DateFrom.DateValue.ToString()));

            if (XtrDataDate_DateTo.DateValue > 0)
                AddCondition(ref sStr, string.Concat("B.BillDate <= ", XtrDataDate_DateTo.DateValue.ToString()));

            return string.Concat(query, sStr, " ORDER BY B.BillDate");
        }

        /// <summary>
        /// For a previous year, the database name plus ".dbo." prefixes every table. For example,
        /// source "Db2" gives "Db2.dbo.BillsView". Non-admin users are limited by an inner join to
        /// the bill types granted to their group, and the WHERE clause starts with the
        /// group-or-null test. Later conditions are therefore appended with AND.
        /// </summary>
        string DbSearchBillsGrid()
        {
            string SCmd = CtlSelectBillSource();
            if (!Functions.NoText(SCmd))
                SCmd = string.Concat(SCmd, ".dbo.");

            string query;
            string sStr = "";

            if (Statics.IsAdminGroup)
            {
                query = string.Concat(new string[] {
                    "SELECT B.* FROM ", SCmd, "BillsView B LEFT JOIN ",
                    SCmd, "BillTypes T ON T.BillTypeID = B.BillTypeID LEFT JOIN ",
                    SCmd, "Agents A ON A.AgentID = B.AgentID" });
            }
            else
            {
                query = string.Concat(new string[] {
                    "SELECT B.* FROM ", SCmd, "BillsView B INNER JOIN (SELECT BillTypeID FROM ",
                    SCmd, "GroupBillTypes WHERE GroupID = '", SqlText(Statics.CurrentGroup), "') G ON G.BillTypeID = B.BillTypeID LEFT JOIN ",
                    SCmd, "BillTypes T ON T.BillTypeID = B.BillTypeID LEFT JOIN ",
                    SCmd, "Agents A ON A.AgentID = B.AgentID" });

                sStr = string.Concat(" WHERE (B.GroupID = '", SqlText(Statics.CurrentGroup), "' OR B.GroupID IS NULL)");
            }

            if (!XtrCheckBoxEntryBills.Checked)
                query = string.Concat(query, " LEFT JOIN ", SCmd, "EntryBills EB ON EB.BillID = B.BillID");

            if (!XtrCheckBoxOperationBills.Checked)
                query = string.Concat(query, " LEFT JOIN ", SCmd, "OperationBills OB ON OB.BillID = B.BillID");

            AddCondition(ref sStr, "B.IsDeleted = 0");

            if (!XtrCheckBoxEntryBills.Checked)
                AddCondition(ref sStr, "EB.BillID IS NULL");

            if (!XtrCheckBoxOperationBills.Checked)
                AddCondition(ref sStr, "OB.BillID IS NULL");

            if (checkUsageGroup && UserProperties.Group.SeparateGroup)
                AddCondition(ref sStr, UserProperties.Group.GetGroupsDataCondition("B"));

            if (XtrNumeric_Top.Value > 0)
                AddCondition(ref sStr, string.Concat("(B.BillCode = ", XtrNumeric_Top.Value.ToString("0"), " OR B.AdvanceCode = ", XtrNumeric_Top.Value.ToString("0"), ")"));

            if (listBillCanSelect != null && listBillCanSelect.Count > 0)
            {
                string strAc = "";
                foreach (string FltID in listBillCanSelect)
                {
                    if (strAc.Length > 0)
                        strAc += ",";

                    strAc = string.Concat(strAc, "'", SqlText(FltID), "'");
                }

                AddCondition(ref sStr, string.Concat("B.BillTypeID IN (", strAc, ")"));
            }

            if (!Functions.NoText(DalratraComboBillName.Value))
                AddCondition(ref sStr, string.Concat("B.BillTypeID = '", SqlText(Functions.CString(DalratraComboBillName.Value)), "'"));

            if (XtrSearchData_CustName.Value.Length > 5)
                AddCondition(ref sStr, string.Concat("A.AgentName = '", SqlText(XtrSearchData_CustName.Value), "'"));

            // AddCondition wraps this OR in parentheses, so it stays grouped against the other AND
            // conditions.
            if (XtrSearchData_BillNo.Value.Length > 5)
                AddCondition(ref sStr, string.Concat("B.BillNo = '", SqlText(XtrSearchData_BillNo.Value), "' OR B.AdvanceNo = '", SqlText(XtrSearchData_BillNo.Value), "'"));

            if (XtrDataDate_DateFrom.DateValue > 0)
                AddCondition(ref sStr, string.Concat("B.BillDate >= ", XtrDataDate_DateFrom.DateValue.ToString()));

            if (XtrDataDate_DateTo.DateValue > 0)
                AddCondition(ref sStr, string.Concat("B.BillDate <= ", XtrDataDate_DateTo.DateValue.ToString()));

            // The issued box is checked by default, so issued bills are shown unless it is
            // cleared.
            if (!XtrCheckBoxIsIssued.Checked)
                AddCondition(ref sStr, "B.IsIssued = 0");

            return string.Concat(query, sStr, " ORDER BY B.BillDate");
        }

        /// <summary>
        /// The first condition opens the WHERE clause and later ones are joined with AND, each in
        /// parentheses. Example: from "", adding "B.IsDeleted = 0" gives " WHERE (B.IsDeleted =
        /// 0)", and a second condition adds " AND (EB.BillID IS NULL)".
        /// </summary>
        void AddCondition(ref string where, string condition)
        {
            if (where.Length > 1)
                where = string.Concat(where, " AND (", condition, ")");
            else
                where = string.Concat(" WHERE (", condition, ")");
        }

        void FrmSetBondForBill_FormLoaded(object sender, EventArgs e)
        {
            XtrCheckBoxEntryBills.Text = string.Concat(Term("Show"), " (", Term("EntryBills"), ")");
            XtrCheckBoxOperationBills.Text = string.Concat(Term("Show"), " (", Term("OperationBills"), ")");
        }

        /// <summary>
        /// Fills the year options before loading the grid, so the grid reads from the source the
        /// year combo selects.
        /// </summary>
        void FrmSetBondForBill_Load(object sender, EventArgs e)
        {
            LoadPreviousYearsOptions();
            RefreshGrid();
        }

        /// <summary>
        /// Reads fiscal years from the master database. With none, the combo stays hidden and the
        /// layout is unchanged. Otherwise the grid moves down 30 pixels to make room. The first
        /// item has a null value for the current year, and the others are "PY_" plus a database
        /// name. The handler is wired after the initial selection so that selection does not
        /// reload.
        /// </summary>
        public void LoadPreviousYearsOptions()
        {
            TBReader tbYears = Functions.GetTBReader("SELECT DatabaseName, FiscalYear FROM FiscalYears", DataAccessingType.MasterDatabase);
            if (tbYears.Count < 1)
                return;

            XtrComboPreviousYears.Visible = true;
            xGrid1.Top = xGrid1.Top + 30;
            xGrid1.Height = xGrid1.Height - 30;

            XtrComboPreviousYears.AddItem(null, Term("CurrentYear"));
            while (tbYears.Read())
                XtrComboPreviousYears.AddItem(string.Concat("PY_", tbYears.GetString("DatabaseName")), string.Concat(Term("FiscalYear"), " : ", tbYears.GetString("FiscalYear")));

            XtrComboPreviousYears.SelectedIndex = 0;
            XtrComboPreviousYears.SelectedIndexChanged += new EventHandler(XtrComboPreviousYears_SelectedIndexChanged);
        }

        /// <summary>
        /// Changing the year refills the type combo from that year's source and reloads the grid.
        /// </summary>
        void XtrComboPreviousYears_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshCombo();
            RefreshGrid();
        }

        /// <summary>
        /// Strips the three-character "PY_" prefix. Index 0 or the hidden combo returns an empty
        /// string, meaning the current database.
        /// </summary>
        string CtlSelectBillSource()
        {
            if (XtrComboPreviousYears.SelectedIndex > 0)
                return Functions.CString(XtrComboPreviousYears.Value).Substring(3);

            return "";
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls. It wires Accept to CmdOk, Delete to CmdDelete, the check boxes to
        /// CtlCheckedChanged, grid double-click, Load and FormLoaded. It also sets multi-extended
        /// selection so several rows can be picked.
        /// </summary>
        private void InitializeComponent()
        {
            this.XtrButtonAccept = new XtrButton();
            this.XtrButtonCancel = new XtrButton();
            this.XtrSearchData_BillNo = new XtrSearchData();
            this.ObdavoGroupBoxFilter = new ObdavoGroupBox();
            this.XtrCheckBoxUseAccessTree = new XtrCheckBox();
            this.XtrCheckBoxIsIssued = new XtrCheckBox();
            this.XtrCheckBoxOperationBills = new XtrCheckBox();
            this.XtrCheckBoxEntryBills = new XtrCheckBox();
            this.ObdavoLabelCode = new ObdavoLabel();
            this.XtrSearchData_CustName = new XtrSearchData();
            this.DalratraLabelBillName = new Elegant.Ui.Label();
            this.XtrDataDate_DateTo = new XtrDataDate();
            this.XtrDataDate_DateFrom = new XtrDataDate();
            this.XtrNumeric_Top = new ObdavoNumeric();
            this.XtrComboSelectType = new XtrDataCombo();
            this.DalratraComboBillName = new XtrDataCombo();
            this.XtrButtonSetBond = new XtrButton();
            this.XtrButtonDelete = new XtrButton();
            this.xGrid1 = new xGrid();
            this.xGrid1DefaultCellStyle = new iGCellStyle(true);
            this.xGrid1DefaultColHdrStyle = new iGColHdrStyle(true);
            this.xGrid1RowTextColCellStyle = new iGCellStyle(true);
            this.XtrComboPreviousYears = new XtrDataCombo();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.ObdavoGroupBoxFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.XtrNumeric_Top)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // XtrButtonAccept
            // 
            this.XtrButtonAccept.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.XtrButtonAccept.ImageAlign = ContentAlignment.MiddleLeft;
            this.XtrButtonAccept.Location = new Point(649, 350);
            this.XtrButtonAccept.MyCommand = FormCommand.None;
            this.XtrButtonAccept.Name = "XtrButtonAccept";
            this.XtrButtonAccept.Size = new Size(116, 30);
            this.XtrButtonAccept.TabIndex = 9;
            this.XtrButtonAccept.Text = "Accept";
            this.XtrButtonAccept.Word = "Accept";
            this.XtrButtonAccept.Click += new EventHandler(this.CmdOk);
            // 
            // XtrButtonCancel
            // 
            this.XtrButtonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.XtrButtonCancel.DialogResult = DialogResult.Cancel;
            this.XtrButtonCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.XtrButtonCancel.Location = new Point(408, 350);
            this.XtrButtonCancel.MyCommand = FormCommand.CloseForm;
            this.XtrButtonCancel.Name = "XtrButtonCancel";
            this.XtrButtonCancel.Size = new Size(116, 30);
            this.XtrButtonCancel.TabIndex = 10;
            this.XtrButtonCancel.Text = "Cancel";
            this.XtrButtonCancel.Word = "Cancel";
            // 
            // XtrSearchData_BillNo
            // 
            this.XtrSearchData_BillNo.ClearOnNew = true;
            this.XtrSearchData_BillNo.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.XtrSearchData_BillNo.DefaultValue = "";
            this.XtrSearchData_BillNo.IsNeeded = false;
            this.XtrSearchData_BillNo.IsUnique = false;
            this.XtrSearchData_BillNo.LabelWord = "BillNo";
            this.XtrSearchData_BillNo.Location = new Point(14, 124);
            this.XtrSearchData_BillNo.MaxLength = 256;
            this.XtrSearchData_BillNo.Name = "XtrSearchData_BillNo";
            this.XtrSearchData_BillNo.RelatedLabel = null;
            this.XtrSearchData_BillNo.SaveInField = "";
            this.XtrSearchData_BillNo.SearchAutoType = ICardType.AllAccounts;
            this.XtrSearchData_BillNo.SearchCondition = "";
            this.XtrSearchData_BillNo.SearchType = SearchType.Normal;
            this.XtrSearchData_BillNo.Size = new Size(251, 21);
            this.XtrSearchData_BillNo.TabIndex = 11;
            this.XtrSearchData_BillNo.TextBoxWidth = 176;
            this.XtrSearchData_BillNo.Value = "";
            this.XtrSearchData_BillNo.ValueEquation = "";
            this.XtrSearchData_BillNo.Word = "BillNo";
            // 
            // ObdavoGroupBoxFilter
            // 
            this.ObdavoGroupBoxFilter.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.ObdavoGroupBoxFilter.BackColor = Color.Transparent;
            this.ObdavoGroupBoxFilter.Controls.Add(this.XtrCheckBoxUseAccessTree);
            this.ObdavoGroupBoxFilter.Controls.Add(this.XtrCheckBoxIsIssued);
            this.ObdavoGroupBoxFilter.Controls.Add(this.XtrCheckBoxOperationBills);
            this.ObdavoGroupBoxFilter.Controls.Add(this.XtrCheckBoxEntryBills);
            this.ObdavoGroupBoxFilter.Controls.Add(this.ObdavoLabelCode);
            this.ObdavoGroupBoxFilter.Controls.Add(this.XtrSearchData_CustName);
            this.ObdavoGroupBoxFilter.Controls.Add(this.DalratraLabelBillName);
            this.ObdavoGroupBoxFilter.Controls.Add(this.XtrDataDate_DateTo);
            this.ObdavoGroupBoxFilter.Controls.Add(this.XtrDataDate_DateFrom);
            this.ObdavoGroupBoxFilter.Controls.Add(this.XtrNumeric_Top);
            this.ObdavoGroupBoxFilter.Controls.Add(this.XtrComboSelectType);
            this.ObdavoGroupBoxFilter.Controls.Add(this.DalratraComboBillName);
            this.ObdavoGroupBoxFilter.Controls.Add(this.XtrSearchData_BillNo);
            this.ObdavoGroupBoxFilter.Controls.Add(this.XtrButtonSetBond);
            this.ObdavoGroupBoxFilter.Location = new Point(12, 7);
            this.ObdavoGroupBoxFilter.Name = "ObdavoGroupBoxFilter";
            this.ObdavoGroupBoxFilter.RelatedControl = null;
            this.ObdavoGroupBoxFilter.ReplasmentLabel = "";
            this.ObdavoGroupBoxFilter.Size = new Size(319, 371);
            this.ObdavoGroupBoxFilter.TabIndex = 12;
            this.ObdavoGroupBoxFilter.TabStop = false;
            this.ObdavoGroupBoxFilter.Text = "Filter";
            this.ObdavoGroupBoxFilter.Word = "Filter";
            // 
            // XtrCheckBoxUseAccessTree
            // 
            this.XtrCheckBoxUseAccessTree.Location = new Point(14, 272);
            this.XtrCheckBoxUseAccessTree.Name = "XtrCheckBoxUseAccessTree";
            this.XtrCheckBoxUseAccessTree.Size = new Size(251, 20);
            this.XtrCheckBoxUseAccessTree.TabIndex = 22;
            this.XtrCheckBoxUseAccessTree.Text = "UseAccessTree";
            this.XtrCheckBoxUseAccessTree.Word = "UseAccessTree";
            this.XtrCheckBoxUseAccessTree.CheckedChanged += new EventHandler(this.CtlCheckedChanged);
            // 
            // XtrCheckBoxIsIssued
            // 
            this.XtrCheckBoxIsIssued.Checked = true;
            this.XtrCheckBoxIsIssued.CheckState = CheckState.Checked;
            this.XtrCheckBoxIsIssued.Location = new Point(14, 249);
            this.XtrCheckBoxIsIssued.Name = "XtrCheckBoxIsIssued";
            this.XtrCheckBoxIsIssued.Size = new Size(251, 20);
            this.XtrCheckBoxIsIssued.TabIndex = 22;
            this.XtrCheckBoxIsIssued.Text = "IsIssued";
            this.XtrCheckBoxIsIssued.Word = "IsIssued";
            this.XtrCheckBoxIsIssued.CheckedChanged += new EventHandler(this.CtlCheckedChanged);
            // 
            // XtrCheckBoxOperationBills
            // 
            this.XtrCheckBoxOperationBills.Location = new Point(14, 226);
            this.XtrCheckBoxOperationBills.Name = "XtrCheckBoxOperationBills";
            this.XtrCheckBoxOperationBills.Size = new Size(251, 20);
            this.XtrCheckBoxOperationBills.TabIndex = 21;
            this.XtrCheckBoxOperationBills.Text = "Show";
            this.XtrCheckBoxOperationBills.Word = "Show";
            this.XtrCheckBoxOperationBills.CheckedChanged += new EventHandler(this.CtlCheckedChanged);
            // 
            // XtrCheckBoxEntryBills
            // 
            this.XtrCheckBoxEntryBills.Location = new Point(14, 203);
            this.XtrCheckBoxEntryBills.Name = "XtrCheckBoxEntryBills";
            this.XtrCheckBoxEntryBills.Size = new Size(251, 20);
            this.XtrCheckBoxEntryBills.TabIndex = 21;
            this.XtrCheckBoxEntryBills.Text = "Show";
            this.XtrCheckBoxEntryBills.Word = "Show";
            this.XtrCheckBoxEntryBills.CheckedChanged += new EventHandler(this.CtlCheckedChanged);
            // 
            // ObdavoLabelCode
            // 
            this.ObdavoLabelCode.Location = new Point(242, 70);
            this.ObdavoLabelCode.Name = "ObdavoLabelCode";
            this.ObdavoLabelCode.Size = new Size(68, 20);
            this.ObdavoLabelCode.TabIndex = 20;
            this.ObdavoLabelCode.Text = "BillCode";
            this.ObdavoLabelCode.TextAlign = ContentAlignment.MiddleLeft;
            this.ObdavoLabelCode.Word = "BillCode";
            // 
            // XtrSearchData_CustName
            // 
            this.XtrSearchData_CustName.ClearOnNew = true;
            this.XtrSearchData_CustName.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.XtrSearchData_CustName.DefaultValue = "";
            this.XtrSearchData_CustName.IsNeeded = false;
            this.XtrSearchData_CustName.IsUnique = false;
            this.XtrSearchData_CustName.LabelWord = "CustName";
            this.XtrSearchData_CustName.Location = new Point(14, 97);
            this.XtrSearchData_CustName.MaxLength = 256;
            this.XtrSearchData_CustName.Name = "XtrSearchData_CustName";
            this.XtrSearchData_CustName.RelatedLabel = null;
            this.XtrSearchData_CustName.SaveInField = "";
            this.XtrSearchData_CustName.SearchAutoType = ICardType.AgentsCards;
            this.XtrSearchData_CustName.SearchCondition = "";
            this.XtrSearchData_CustName.SearchType = SearchType.Normal;
            this.XtrSearchData_CustName.Size = new Size(251, 21);
            this.XtrSearchData_CustName.TabIndex = 19;
            this.XtrSearchData_CustName.TextBoxWidth = 176;
            this.XtrSearchData_CustName.Value = "";
            this.XtrSearchData_CustName.ValueEquation = "";
            this.XtrSearchData_CustName.Word = "CustName";
            // 
            // DalratraLabelBillName
            // 
            this.DalratraLabelBillName.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.DalratraLabelBillName.Font = new Font("Tahoma", 10F, (FontStyle)((FontStyle.Bold | FontStyle.Italic)));
            this.DalratraLabelBillName.Location = new Point(14, 294);
            this.DalratraLabelBillName.Name = "DalratraLabelBillName";
            this.DalratraLabelBillName.Size = new Size(293, 31);
            this.DalratraLabelBillName.TabIndex = 18;
            this.DalratraLabelBillName.Text = "BillName";
            this.DalratraLabelBillName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // XtrDataDate_DateTo
            // 
            this.XtrDataDate_DateTo.AllowNullValues = true;
            this.XtrDataDate_DateTo.DateFormat = DateFormats.MinusShort;
            this.XtrDataDate_DateTo.DateType = IDateType.Miladi;
            this.XtrDataDate_DateTo.DateValue = 44689D;
            this.XtrDataDate_DateTo.DefaultValue = new DateTime(((long)(0)));
            this.XtrDataDate_DateTo.LabelWord = "DateTo";
            this.XtrDataDate_DateTo.Location = new Point(14, 178);
            this.XtrDataDate_DateTo.MinimumSize = new Size(50, 21);
            this.XtrDataDate_DateTo.Name = "XtrDataDate_DateTo";
            this.XtrDataDate_DateTo.OnlyDate = false;
            this.XtrDataDate_DateTo.RelatedTimeControl = null;
            this.XtrDataDate_DateTo.SaveInField = "";
            this.XtrDataDate_DateTo.Size = new Size(251, 21);
            this.XtrDataDate_DateTo.TabIndex = 17;
            this.XtrDataDate_DateTo.Text = "2022-05-10";
            this.XtrDataDate_DateTo.TextBoxWidth = 146;
            this.XtrDataDate_DateTo.Value = new DateTime(2022, 5, 10, 0, 0, 0, 0);
            this.XtrDataDate_DateTo.ValueEquation = "";
            this.XtrDataDate_DateTo.Word = "DateTo";
            // 
            // XtrDataDate_DateFrom
            // 
            this.XtrDataDate_DateFrom.AllowNullValues = true;
            this.XtrDataDate_DateFrom.DateFormat = DateFormats.MinusShort;
            this.XtrDataDate_DateFrom.DateType = IDateType.Miladi;
            this.XtrDataDate_DateFrom.DateValue = 44689D;
            this.XtrDataDate_DateFrom.DefaultValue = new DateTime(((long)(0)));
            this.XtrDataDate_DateFrom.LabelWord = "DateFrom";
            this.XtrDataDate_DateFrom.Location = new Point(14, 151);
            this.XtrDataDate_DateFrom.MinimumSize = new Size(50, 21);
            this.XtrDataDate_DateFrom.Name = "XtrDataDate_DateFrom";
            this.XtrDataDate_DateFrom.OnlyDate = false;
            this.XtrDataDate_DateFrom.RelatedTimeControl = null;
            this.XtrDataDate_DateFrom.SaveInField = "";
            this.XtrDataDate_DateFrom.Size = new Size(251, 21);
            this.XtrDataDate_DateFrom.TabIndex = 16;
            this.XtrDataDate_DateFrom.Text = "2022-05-10";
            this.XtrDataDate_DateFrom.TextBoxWidth = 146;
            this.XtrDataDate_DateFrom.Value = new DateTime(2022, 5, 10, 0, 0, 0, 0);
            this.XtrDataDate_DateFrom.ValueEquation = "";
            this.XtrDataDate_DateFrom.Word = "DateFrom";
            // 
            // XtrNumeric_Top
            // 
            this.XtrNumeric_Top.FontStyle = FontStyle.Regular;
            this.XtrNumeric_Top.FormatString = null;
            this.XtrNumeric_Top.IntValue = 0;
            this.XtrNumeric_Top.LabelWord = "Code";
            this.XtrNumeric_Top.Location = new Point(40, 70);
            this.XtrNumeric_Top.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.XtrNumeric_Top.Name = "XtrNumeric_Top";
            this.XtrNumeric_Top.Size = new Size(197, 21);
            this.XtrNumeric_Top.TabIndex = 15;
            this.XtrNumeric_Top.TextBoxWidth = 119;
            this.XtrNumeric_Top.Word = "Code";
            // 
            // XtrComboSelectType
            // 
            this.XtrComboSelectType.ClearOnNew = false;
            this.XtrComboSelectType.DataValue = null;
            this.XtrComboSelectType.DefaultValue = null;
            this.XtrComboSelectType.DisplayMemberIsTerm = false;
            this.XtrComboSelectType.DrawMode = DrawMode.Normal;
            this.XtrComboSelectType.Editable = false;
            this.XtrComboSelectType.FilterOnType = false;
            this.XtrComboSelectType.FormatInfo = null;
            this.XtrComboSelectType.FormatString = "";
            this.XtrComboSelectType.FormattingEnabled = false;
            this.XtrComboSelectType.IsNeeded = false;
            this.XtrComboSelectType.LabelWord = "Select";
            this.XtrComboSelectType.Location = new Point(14, 16);
            this.XtrComboSelectType.Name = "XtrComboSelectType";
            this.XtrComboSelectType.OrderField = "ID";
            this.XtrComboSelectType.ReserveWord = "";
            this.XtrComboSelectType.SaveInField = "";
            this.XtrComboSelectType.SearchCondition = "";
            this.XtrComboSelectType.Size = new Size(251, 21);
            this.XtrComboSelectType.Sorted = false;
            this.XtrComboSelectType.SourceStatement = "";
            this.XtrComboSelectType.TabIndex = 14;
            this.XtrComboSelectType.TextBoxWidth = 232;
            this.XtrComboSelectType.ValueMemberType = XtrValueMemberType.Number;
            this.XtrComboSelectType.ValueType = XtrComboValueType.ValueMember;
            this.XtrComboSelectType.Visible = false;
            this.XtrComboSelectType.Word = "Select";
            // 
            // DalratraComboBillName
            // 
            this.DalratraComboBillName.ClearOnNew = false;
            this.DalratraComboBillName.DataValue = null;
            this.DalratraComboBillName.DefaultValue = null;
            this.DalratraComboBillName.DisplayMemberIsTerm = false;
            this.DalratraComboBillName.DrawMode = DrawMode.Normal;
            this.DalratraComboBillName.Editable = false;
            this.DalratraComboBillName.FilterOnType = false;
            this.DalratraComboBillName.FormatInfo = null;
            this.DalratraComboBillName.FormatString = "";
            this.DalratraComboBillName.FormattingEnabled = false;
            this.DalratraComboBillName.IsNeeded = false;
            this.DalratraComboBillName.LabelWord = "Type";
            this.DalratraComboBillName.Location = new Point(14, 43);
            this.DalratraComboBillName.Name = "DalratraComboBillName";
            this.DalratraComboBillName.OrderField = "ID";
            this.DalratraComboBillName.ReserveWord = "";
            this.DalratraComboBillName.SaveInField = "";
            this.DalratraComboBillName.SearchCondition = "";
            this.DalratraComboBillName.Size = new Size(251, 21);
            this.DalratraComboBillName.Sorted = false;
            this.DalratraComboBillName.SourceStatement = "";
            this.DalratraComboBillName.TabIndex = 14;
            this.DalratraComboBillName.TextBoxWidth = 232;
            this.DalratraComboBillName.ValueMemberType = XtrValueMemberType.String;
            this.DalratraComboBillName.ValueType = XtrComboValueType.ValueMember;
            this.DalratraComboBillName.Word = "Type";
            // 
            // XtrButtonSetBond
            // 
            this.XtrButtonSetBond.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.XtrButtonSetBond.Location = new Point(14, 328);
            this.XtrButtonSetBond.MyCommand = FormCommand.None;
            this.XtrButtonSetBond.Name = "XtrButtonSetBond";
            this.XtrButtonSetBond.Size = new Size(293, 30);
            this.XtrButtonSetBond.TabIndex = 13;
            this.XtrButtonSetBond.Text = "SetBond";
            this.XtrButtonSetBond.Word = "SetBond";
            // 
            // XtrButtonDelete
            // 
            this.XtrButtonDelete.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.XtrButtonDelete.Location = new Point(529, 350);
            this.XtrButtonDelete.MyCommand = FormCommand.None;
            this.XtrButtonDelete.Name = "XtrButtonDelete";
            this.XtrButtonDelete.Size = new Size(116, 30);
            this.XtrButtonDelete.TabIndex = 14;
            this.XtrButtonDelete.Text = "Delete";
            this.XtrButtonDelete.Word = "Delete";
            this.XtrButtonDelete.Click += new EventHandler(this.CmdDelete);
            // 
            // xGrid1
            // 
            this.xGrid1.AllowUserToSortData = true;
            this.xGrid1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.xGrid1.BorderStyle = iGBorderStyle.Flat;
            this.xGrid1.DefaultCol.CellStyle = this.xGrid1DefaultCellStyle;
            this.xGrid1.DefaultCol.ColHdrStyle = this.xGrid1DefaultColHdrStyle;
            this.xGrid1.ForeColor = SystemColors.WindowText;
            this.xGrid1.Header.DrawSystem = true;
            this.xGrid1.Header.Height = 19;
            this.xGrid1.Location = new Point(338, 13);
            this.xGrid1.Name = "xGrid1";
            this.xGrid1.RowTextCol.CellStyle = this.xGrid1RowTextColCellStyle;
            this.xGrid1.SelectionMode = iGSelectionMode.MultiExtended;
            this.xGrid1.Size = new Size(427, 330);
            this.xGrid1.TabIndex = 15;
            this.xGrid1.TreeCol = null;
            this.xGrid1.TreeLines.Color = SystemColors.WindowText;
            this.xGrid1.UseProgramStyle = true;
            this.xGrid1.WindowKey = "";
            this.xGrid1.Word = "";
            this.xGrid1.CellDoubleClick += new iGCellDoubleClickEventHandler(this.xGrid1_CellDoubleClick);
            // 
            // XtrComboPreviousYears
            // 
            this.XtrComboPreviousYears.ClearOnNew = false;
            this.XtrComboPreviousYears.DataValue = null;
            this.XtrComboPreviousYears.DefaultValue = null;
            this.XtrComboPreviousYears.DisplayMemberIsTerm = false;
            this.XtrComboPreviousYears.DrawMode = DrawMode.Normal;
            this.XtrComboPreviousYears.Editable = false;
            this.XtrComboPreviousYears.FilterOnType = false;
            this.XtrComboPreviousYears.FormatInfo = null;
            this.XtrComboPreviousYears.FormatString = "";
            this.XtrComboPreviousYears.FormattingEnabled = false;
            this.XtrComboPreviousYears.IsNeeded = false;
            this.XtrComboPreviousYears.LabelWord = "Select";
            this.XtrComboPreviousYears.Location = new Point(338, 13);
            this.XtrComboPreviousYears.Name = "XtrComboPreviousYears";
            this.XtrComboPreviousYears.OrderField = "ID";
            this.XtrComboPreviousYears.ReserveWord = "";
            this.XtrComboPreviousYears.SaveInField = "";
            this.XtrComboPreviousYears.SearchCondition = "";
            this.XtrComboPreviousYears.Size = new Size(279, 21);
            this.XtrComboPreviousYears.Sorted = false;
            this.XtrComboPreviousYears.SourceStatement = "";
            this.XtrComboPreviousYears.TabIndex = 16;
            this.XtrComboPreviousYears.TextBoxWidth = 191;
            this.XtrComboPreviousYears.ValueMemberType = XtrValueMemberType.Number;
            this.XtrComboPreviousYears.ValueType = XtrComboValueType.ValueMember;
            this.XtrComboPreviousYears.Visible = false;
            this.XtrComboPreviousYears.Word = "Select";
            // 
            // FrmSetBondForBill
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(774, 389);
            this.Controls.Add(this.XtrComboPreviousYears);
            this.Controls.Add(this.xGrid1);
            this.Controls.Add(this.XtrButtonDelete);
            this.Controls.Add(this.ObdavoGroupBoxFilter);
            this.Controls.Add(this.XtrButtonAccept);
            this.Controls.Add(this.XtrButtonCancel);
            this.Font = new Font("Tahoma", 8.5F);
            this.Name = "FrmSetBondForBill";
            this.Text = "SetBondForBill";
            this.Word = "SetBondForBill";
            this.Load += new EventHandler(this.FrmSetBondForBill_Load);
            this.FormLoaded += new EventHandler(this.FrmSetBondForBill_FormLoaded);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ObdavoGroupBoxFilter.ResumeLayout(false);
            this.ObdavoGroupBoxFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.XtrNumeric_Top)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xGrid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
