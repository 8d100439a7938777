using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Linq;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Accounting
{
    public class FinancialStatementsCards : FormDataEntryDalratra
    {
        public FinancialStatementsCards()
        {
            DefaultEscapeButton = "BtnClose";
            DefaultNewButton = "BtnNew";
            DefaultSaveButton = "BtnUpdate";

            components = null;
            // Required for Windows Form Designer support
            InitializeComponent();
            KeysToSave["BranchId"] = "1";

        }


        #region Variables

        private System.ComponentModel.IContainer components;
        private SecurityComboBox SecurityProgramCombo;
        private XtrDataText textBoxStatementCode;
        private XtrDataText textBoxStatementName;
        private XtrDataNumber numericUpDownLevelNumber;
        private XtrEnterDataGrid GridGroups;
        private XtrDataCombo comboBoxAccountsStatementEntryParent;
        private XtrDataText textBoxStatementExplainTerm;
        private XtrDataCombo comboBoxFinStatementEntryType;
        private XtrDataCombo comboBoxInvoiceSide;
        private XtrDataCombo comboBoxFinStatementEntryShowOption;
        
        #endregion

        #region Initialize Grids

        private void FinancialStatementsCards_FormWillBeLoad(object sender, System.EventArgs e)
        {
            
            #region Grid 1

            GridGroups.AddTextColumn("Akar", "System Number", 150, false);
            GridGroups.AddSearchColumn("Account", "Account", false, ICardType.AllAccounts);

            XtrGridTools.AddScriptCol(GridGroups, "Title", "Title", "Yes", 150, false, ItemsList(0));

            List<TowStringsValue> sourceValueBalanceSide = new List<TowStringsValue>();

            sourceValueBalanceSide.Add(new TowStringsValue("Type", Term("Operator")));

            sourceValueBalanceSide.Add(new TowStringsValue("Or Select From",
                                        FC.S(Term("Select"), ProgramProperties.IsRightToLeft ? "<--" : "-->",
                                        Term("Type"))));

            sourceValueBalanceSide.Add(new TowStringsValue("Or Select From",
                                        FC.S(Term("Select"), ProgramProperties.IsRightToLeft ? "<--" : "-->",
                                        Term("Financial Statement Manage"))));

            XtrGridTools.AddComo(GridGroups, "BalanceSide", "BalanceSide", 100, sourceValueBalanceSide, false);

            XtrGridTools.AddComo(GridGroups, "Side", "Invoice", 120, ItemsList(), true);

            GridGroups.AddNumber("Sort", "Sort", false, "", "", "Financial Statement Manage");

            GridGroups.AddSearchColumn("CostCenter", "CostCenter", false, ICardType.CostCentersAllWithMain);
            GridGroups.AddSearchColumn("Project", "Project", false, ICardType.ProjectsAllWithMain);
            GridGroups.AddSearchColumn("Branch", "Branch", false, ICardType.BranchesAllWithMain);

            GridGroups.AddNumber
                ("Number", "Number", true, "", "", "Financial Statement Manage").CellStyle.ReadOnly = iGBool.True;

            GridGroups.BeforeCellEdit += new CellEventHandler(GridGroups_BeforeCellEdit);
            GridGroups.CellValueChanged += new CellEventHandler(GridGroups_CellValueChanged);

            #endregion
        }

        #endregion

        #region Grids Functions

        private List<TowStringsValue> ItemsList()
        {
            List<TowStringsValue> list = new List<TowStringsValue>();
            list.Add(new TowStringsValue("Yes", "Yes"));

            list.Add(new TowStringsValue("Select", "Select"));

            list.Add(new TowStringsValue("No", "No"));
            return list;
        }

     
        private void GridGroups_BeforeCellEdit(XtrEnterDataGrid sender, CellEventArgs e)
        {
            string value = Functions.CString(GridGroups.Cols[e.ColIndex].Key);
            if (value != null)
            {
                if (value != "Title")
                    return;
                SetList(e.RowIndex);
            }
        }

        private void SetList(int Index)
        {
            XtrColInformations Codes = (XtrColInformations)GridGroups.Cols["Title"].Tag;
            if (!(Codes.ObjectValue1 is List<TowStringsValue>))
                return;

            Codes.ObjectValue1 = ItemsList(Index);
            GridGroups.Cols["Title"].Tag = Codes;
        }

        private List<TowStringsValue> ItemsList(int Index)
        {
            List<TowStringsValue> list = new List<TowStringsValue>();
            list.Add(new TowStringsValue("Yes", Term("Yes")));
            list.Add(new TowStringsValue("Total Of", Term("Total Of")));

            for (int i = 0; i < Index; i++)
            {
                list.Add(new TowStringsValue(FC.S("T", Functions.CString(GridGroups["Number", i]), "T"),
                             Functions.CString(Functions.IsNull(GridGroups["Akar", i],
                                                                GridGroups.Cells[i, "Account"].Text))));
            }

            foreach (DataRow row in Functions.GetTable("ACC_FinancialStatements", DataAccessingType.Online).Rows)
            {
                list.Add(new TowStringsValue(FC.S("T", Functions.CString(row["Code"]), "TI"),
                                             FC.S(Term("InvoiceSide"), ": ", Functions.CString(row["Name"]))));
                list.Add(new TowStringsValue(FC.S("T", Functions.CString(row["Code"]), "TS"),
                                             FC.S(Term("FinStatementEntryShowOption"), ": ", Functions.CString(row["Name"]))));
            }

            list.Add(new TowStringsValue("Total", "Total"));
            list.Add(new TowStringsValue("Net", "Net"));
            return list;
        }

        #endregion

        private bool SetGrids()
        {
            for (int i = GridGroups.Rows.Count - 1; i >= 0; i--)
            {
                if (Functions.NoText(GridGroups["Akar", i]) &&
                    (Functions.NoText(GridGroups["Account", i])))
                {
                    if (Functions.NoText(GridGroups["Title", i]))
                    {
                        if (!Functions.NoNumber(GridGroups["Number", i]))
                            GridGroups.Rows.RemoveAt(i);
                    }
                    else
                    {
                        ShowTip(GridGroups, new Point(0, GridGroups.Rows[i].Height),
                                                  Term("TryToWriteAValueOrCode"));
                        return false;
                    }
                }
            }
            return true;
        }

        #region Validation Functions

        private void FinancialStatementsCards_BeforeDataSave(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !SetGrids();
        }
        #endregion

        #region Row Numbering Functions
        private int InvSide
        {
            get { return Functions.CInt(comboBoxInvoiceSide.Value); }
        }

        private void GridGroups_CellValueChanged(XtrEnterDataGrid sender, CellEventArgs e)
        {
            if (Functions.NoNumber(GridGroups["Number", e.RowIndex])
                && !(Functions.NoText(GridGroups["Akar", e.RowIndex])
                 && Functions.NoText(GridGroups["Account", e.RowIndex])))
            {

                GridGroups["Number", e.RowIndex] = NewID();
            }
        }

        private int NewID()
        {
            int i = 0;
            int j = 0;
            for (int row = 0; (row < GridGroups.Rows.Count); row++)
            {
                j = (int)Functions.CNumber(GridGroups["Number", row]);
                if (j > i)
                    i = j;
            }
            i++;

            return i;
        }


        #endregion
        #region Initial Values

        private void FinancialStatementsCards_FormLoaded(object sender, EventArgs e)
        {
            foreach (DataRow row in DatabaseValues.PricesTable(false).Rows)
            {
                comboBoxAccountsStatementEntryParent.AddItem(row["PriceNumber"], Term(Functions.CString(row["PriceTerm"])));
            }
            comboBoxAccountsStatementEntryParent.SelectedIndex = 0;
            comboBoxAccountsStatementEntryParent.Enabled = false;

            comboBoxFinStatementEntryType.AddItem(1, string.Concat(new string[] { Term("Debit"), " ", Term("ShowForemost"), ProgramLanguage.IsRightToLeft ? "<--" : "-->", Term("Credit"), " ", Term("Don't Show") }), null);
            comboBoxFinStatementEntryType.AddItem(-1, string.Concat(new string[] { Term("Debit"), " ", Term("Don't Show"), ProgramLanguage.IsRightToLeft ? "<--" : "-->", Term("Credit"), " ", Term("ShowForemost") }), null);
            comboBoxFinStatementEntryType.Enabled = false;
            comboBoxFinStatementEntryType.SelectedIndex = 0;

            comboBoxInvoiceSide.AddItem(1, "ShowForemost");
            comboBoxInvoiceSide.AddItem(-1, "Don't Show");
            comboBoxInvoiceSide.SelectedIndex = 0;

            comboBoxFinStatementEntryShowOption.AddItem(1, "ShowForemost");
            comboBoxFinStatementEntryShowOption.AddItem(-1, "Don't Show");
            comboBoxFinStatementEntryShowOption.SelectedIndex = 0;


        }

        // The bulk of the clean-up code is implemented in Dispose(bool)
        protected override void Dispose(bool disposing)
        {


            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SecurityProgramCombo = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            this.textBoxStatementCode = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.textBoxStatementName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.numericUpDownLevelNumber = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.GridGroups = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.comboBoxAccountsStatementEntryParent = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.textBoxStatementExplainTerm = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.comboBoxFinStatementEntryType = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.comboBoxInvoiceSide = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.comboBoxFinStatementEntryShowOption = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridGroups)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(671, 431);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(577, 431);
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(483, 431);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(389, 431);
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(295, 431);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(198, 431);
            // 
            // SecurityProgramCombo
            // 
            this.SecurityProgramCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.SecurityProgramCombo.Editable = false;
            this.SecurityProgramCombo.Enabled = false;
            this.SecurityProgramCombo.FormatInfo = null;
            this.SecurityProgramCombo.FormatString = "";
            this.SecurityProgramCombo.FormattingEnabled = false;
            this.SecurityProgramCombo.Id = "00000000-0000-0000-0000-000000000001";
            this.SecurityProgramCombo.ItemHeight = 23;
            this.SecurityProgramCombo.KeyField = "SecurityKey";
            this.SecurityProgramCombo.LabelText = "SecurityProgram";
            this.SecurityProgramCombo.Location = new System.Drawing.Point(241, 9);
            this.SecurityProgramCombo.Name = "SecurityProgramCombo";
            this.SecurityProgramCombo.Size = new System.Drawing.Size(169, 21);
            this.SecurityProgramCombo.Sorted = false;
            this.SecurityProgramCombo.TabIndex = 46;
            this.SecurityProgramCombo.TabStop = false;
            this.SecurityProgramCombo.TextEditorWidth = 87;
            // 
            // textBoxStatementCode
            // 
            this.textBoxStatementCode.CharsList = "";
            this.textBoxStatementCode.ClearOnNew = true;
            this.textBoxStatementCode.Id = "00000000-0000-0000-0000-000000000002";
            this.textBoxStatementCode.IsNeeded = false;
            this.textBoxStatementCode.IsUnique = true;
            this.textBoxStatementCode.KeyField = "Key";
            this.textBoxStatementCode.LabelText = "StatementCode";
            this.textBoxStatementCode.Location = new System.Drawing.Point(392, 39);
            this.textBoxStatementCode.MaxLength = 256;
            this.textBoxStatementCode.Name = "textBoxStatementCode";
            this.textBoxStatementCode.RelatedLabel = null;
            this.textBoxStatementCode.ReserveWord = "";
            this.textBoxStatementCode.SaveInField = "StatementCode";
            this.textBoxStatementCode.Size = new System.Drawing.Size(365, 21);
            this.textBoxStatementCode.TabIndex = 44;
            this.textBoxStatementCode.TextEditorWidth = 290;
            this.textBoxStatementCode.ValueEquation = "";
            this.textBoxStatementCode.Word = "StatementCode";
            // 
            // textBoxStatementName
            // 
            this.textBoxStatementName.CharsList = "";
            this.textBoxStatementName.ClearOnNew = true;
            this.textBoxStatementName.Id = "00000000-0000-0000-0000-000000000003";
            this.textBoxStatementName.IsNeeded = true;
            this.textBoxStatementName.IsUnique = true;
            this.textBoxStatementName.KeyField = "Key";
            this.textBoxStatementName.LabelText = "StatementName";
            this.textBoxStatementName.Location = new System.Drawing.Point(7, 39);
            this.textBoxStatementName.MaxLength = 256;
            this.textBoxStatementName.Name = "textBoxStatementName";
            this.textBoxStatementName.RelatedLabel = null;
            this.textBoxStatementName.ReserveWord = "";
            this.textBoxStatementName.SaveInField = "StatementName";
            this.textBoxStatementName.Size = new System.Drawing.Size(365, 21);
            this.textBoxStatementName.TabIndex = 45;
            this.textBoxStatementName.TextEditorWidth = 290;
            this.textBoxStatementName.ValueEquation = "";
            this.textBoxStatementName.Word = "StatementName";
            // 
            // numericUpDownLevelNumber
            // 
            this.numericUpDownLevelNumber.AllowNegative = true;
            this.numericUpDownLevelNumber.AllowPart = false;
            this.numericUpDownLevelNumber.AutoNumber = true;
            this.numericUpDownLevelNumber.CharsList = "";
            this.numericUpDownLevelNumber.ClearOnNew = true;
            this.numericUpDownLevelNumber.DefaultValue = 0D;
            this.numericUpDownLevelNumber.FormatCostom = "";
            this.numericUpDownLevelNumber.FormatType = IFormatetype.Custom;
            this.numericUpDownLevelNumber.Id = "00000000-0000-0000-0000-000000000004";
            this.numericUpDownLevelNumber.IsNeeded = true;
            this.numericUpDownLevelNumber.IsUnique = true;
            this.numericUpDownLevelNumber.KeyField = "Key";
            this.numericUpDownLevelNumber.LabelText = "LevelNumber";
            this.numericUpDownLevelNumber.Location = new System.Drawing.Point(7, 9);
            this.numericUpDownLevelNumber.MaxLength = 256;
            this.numericUpDownLevelNumber.Name = "numericUpDownLevelNumber";
            this.numericUpDownLevelNumber.RelatedLabel = null;
            this.numericUpDownLevelNumber.ReserveWord = "";
            this.numericUpDownLevelNumber.SaveInField = "LevelNumber";
            this.numericUpDownLevelNumber.Size = new System.Drawing.Size(222, 21);
            this.numericUpDownLevelNumber.TabIndex = 43;
            this.numericUpDownLevelNumber.TabStop = false;
            this.numericUpDownLevelNumber.Text = "Or Select From";
            this.numericUpDownLevelNumber.TextEditorWidth = 153;
            this.numericUpDownLevelNumber.UseGroupStartNumber = false;
            this.numericUpDownLevelNumber.Value = 1D;
            this.numericUpDownLevelNumber.ValueEquation = "";
            this.numericUpDownLevelNumber.Word = "LevelNumber";
            // 
            // GridGroups
            // 
            this.GridGroups.AfectRowSaveEvent = true;
            this.GridGroups.AllowAddRows = true;
            this.GridGroups.AllowDeleteRows = true;
            this.GridGroups.AllowUserToSortData = true;
            this.GridGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GridGroups.AutoLoadData = true;
            this.GridGroups.AutoSaveData = true;
            this.GridGroups.BackColor = System.Drawing.SystemColors.Control;
            this.GridGroups.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.FixedSingle;
            this.GridGroups.ClearOnNew = true;
            this.GridGroups.CurrencyField = "";
            this.GridGroups.CustomShowSource = "";
            this.GridGroups.DataForeColor = System.Drawing.SystemColors.WindowText;
            this.GridGroups.DefaultCol.Width = 20;
            this.GridGroups.IsNeeded = false;
            this.GridGroups.Location = new System.Drawing.Point(7, 159);
            this.GridGroups.MainField = "Id";
            this.GridGroups.MinRowsCount = 100;
            this.GridGroups.Name = "GridGroups";
            this.GridGroups.NeedToSetChange = true;
            this.GridGroups.PrintEnabled = false;
            this.GridGroups.ReadOnly = false;
            this.GridGroups.RecordGuideField = "RecordGuide";
            this.GridGroups.SaveinTable = "ACC_FinStatementEntryDetails";
            this.GridGroups.ShowFilter = false;
            this.GridGroups.ShowNumbers = true;
            this.GridGroups.Size = new System.Drawing.Size(754, 264);
            this.GridGroups.TabIndex = 47;
            this.GridGroups.ToolTipCalculator = null;
            this.GridGroups.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.GridGroups.UseProgramStyle = true;
            this.GridGroups.WindowKey = "";
            this.GridGroups.Word = "";
            // 
            // comboBoxAccountsStatementEntryParent
            // 
            this.comboBoxAccountsStatementEntryParent.ClearOnNew = false;
            this.comboBoxAccountsStatementEntryParent.DataValue = null;
            this.comboBoxAccountsStatementEntryParent.DefaultValue = null;
            this.comboBoxAccountsStatementEntryParent.DisplayMemberIsTerm = false;
            this.comboBoxAccountsStatementEntryParent.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBoxAccountsStatementEntryParent.Editable = false;
            this.comboBoxAccountsStatementEntryParent.Enabled = false;
            this.comboBoxAccountsStatementEntryParent.FormatInfo = null;
            this.comboBoxAccountsStatementEntryParent.FormatString = "";
            this.comboBoxAccountsStatementEntryParent.FormattingEnabled = false;
            this.comboBoxAccountsStatementEntryParent.Id = "00000000-0000-0000-0000-000000000005";
            this.comboBoxAccountsStatementEntryParent.IsNeeded = false;
            this.comboBoxAccountsStatementEntryParent.KeyField = "Key";
            this.comboBoxAccountsStatementEntryParent.LabelText = "ParentCode";
            this.comboBoxAccountsStatementEntryParent.Location = new System.Drawing.Point(7, 69);
            this.comboBoxAccountsStatementEntryParent.Name = "comboBoxAccountsStatementEntryParent";
            this.comboBoxAccountsStatementEntryParent.OrderField = "SortNo";
            this.comboBoxAccountsStatementEntryParent.ReserveWord = "";
            this.comboBoxAccountsStatementEntryParent.SaveInField = "ParentCode";
            this.comboBoxAccountsStatementEntryParent.SearchCondition = "";
            this.comboBoxAccountsStatementEntryParent.Size = new System.Drawing.Size(276, 21);
            this.comboBoxAccountsStatementEntryParent.Sorted = false;
            this.comboBoxAccountsStatementEntryParent.SourceStatement = "";
            this.comboBoxAccountsStatementEntryParent.TabIndex = 48;
            this.comboBoxAccountsStatementEntryParent.TextEditorWidth = 257;
            this.comboBoxAccountsStatementEntryParent.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.comboBoxAccountsStatementEntryParent.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.comboBoxAccountsStatementEntryParent.Word = "ParentCode";
            // 
            // textBoxStatementExplainTerm
            // 
            this.textBoxStatementExplainTerm.CharsList = "";
            this.textBoxStatementExplainTerm.ClearOnNew = true;
            this.textBoxStatementExplainTerm.Id = "00000000-0000-0000-0000-000000000006";
            this.textBoxStatementExplainTerm.IsNeeded = false;
            this.textBoxStatementExplainTerm.IsUnique = false;
            this.textBoxStatementExplainTerm.KeyField = "Key";
            this.textBoxStatementExplainTerm.LabelText = "StatementExplainTerm";
            this.textBoxStatementExplainTerm.Location = new System.Drawing.Point(10, 129);
            this.textBoxStatementExplainTerm.MaxLength = 256;
            this.textBoxStatementExplainTerm.Name = "textBoxStatementExplainTerm";
            this.textBoxStatementExplainTerm.RelatedLabel = null;
            this.textBoxStatementExplainTerm.ReserveWord = "";
            this.textBoxStatementExplainTerm.SaveInField = "StatementExplainTerm";
            this.textBoxStatementExplainTerm.Size = new System.Drawing.Size(747, 21);
            this.textBoxStatementExplainTerm.TabIndex = 49;
            this.textBoxStatementExplainTerm.TextEditorWidth = 672;
            this.textBoxStatementExplainTerm.ValueEquation = "";
            this.textBoxStatementExplainTerm.Word = "StatementExplainTerm";
            // 
            // comboBoxFinStatementEntryType
            // 
            this.comboBoxFinStatementEntryType.ClearOnNew = false;
            this.comboBoxFinStatementEntryType.DataValue = null;
            this.comboBoxFinStatementEntryType.DefaultValue = null;
            this.comboBoxFinStatementEntryType.DisplayMemberIsTerm = false;
            this.comboBoxFinStatementEntryType.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBoxFinStatementEntryType.Editable = false;
            this.comboBoxFinStatementEntryType.Enabled = false;
            this.comboBoxFinStatementEntryType.FormatInfo = null;
            this.comboBoxFinStatementEntryType.FormatString = "";
            this.comboBoxFinStatementEntryType.FormattingEnabled = false;
            this.comboBoxFinStatementEntryType.Id = "00000000-0000-0000-0000-000000000007";
            this.comboBoxFinStatementEntryType.IsNeeded = false;
            this.comboBoxFinStatementEntryType.KeyField = "Key";
            this.comboBoxFinStatementEntryType.LabelText = "FinStatementEntryType";
            this.comboBoxFinStatementEntryType.Location = new System.Drawing.Point(392, 69);
            this.comboBoxFinStatementEntryType.Name = "comboBoxFinStatementEntryType";
            this.comboBoxFinStatementEntryType.OrderField = "SortNo";
            this.comboBoxFinStatementEntryType.ReserveWord = "";
            this.comboBoxFinStatementEntryType.SaveInField = "FinStatementEntryType";
            this.comboBoxFinStatementEntryType.SearchCondition = "";
            this.comboBoxFinStatementEntryType.Size = new System.Drawing.Size(313, 21);
            this.comboBoxFinStatementEntryType.Sorted = false;
            this.comboBoxFinStatementEntryType.SourceStatement = "";
            this.comboBoxFinStatementEntryType.TabIndex = 48;
            this.comboBoxFinStatementEntryType.TextEditorWidth = 225;
            this.comboBoxFinStatementEntryType.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.comboBoxFinStatementEntryType.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.comboBoxFinStatementEntryType.Word = "FinStatementEntryType";
            // 
            // comboBoxInvoiceSide
            // 
            this.comboBoxInvoiceSide.ClearOnNew = false;
            this.comboBoxInvoiceSide.DataValue = null;
            this.comboBoxInvoiceSide.DefaultValue = null;
            this.comboBoxInvoiceSide.DisplayMemberIsTerm = false;
            this.comboBoxInvoiceSide.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBoxInvoiceSide.Editable = false;
            this.comboBoxInvoiceSide.Enabled = false;
            this.comboBoxInvoiceSide.FormatInfo = null;
            this.comboBoxInvoiceSide.FormatString = "";
            this.comboBoxInvoiceSide.FormattingEnabled = false;
            this.comboBoxInvoiceSide.Id = "00000000-0000-0000-0000-000000000008";
            this.comboBoxInvoiceSide.IsNeeded = false;
            this.comboBoxInvoiceSide.KeyField = "Key";
            this.comboBoxInvoiceSide.LabelText = "InvoiceSide";
            this.comboBoxInvoiceSide.Location = new System.Drawing.Point(7, 99);
            this.comboBoxInvoiceSide.Name = "comboBoxInvoiceSide";
            this.comboBoxInvoiceSide.OrderField = "SortNo";
            this.comboBoxInvoiceSide.ReserveWord = "";
            this.comboBoxInvoiceSide.SaveInField = "InvoiceSide";
            this.comboBoxInvoiceSide.SearchCondition = "";
            this.comboBoxInvoiceSide.Size = new System.Drawing.Size(276, 21);
            this.comboBoxInvoiceSide.Sorted = false;
            this.comboBoxInvoiceSide.SourceStatement = "";
            this.comboBoxInvoiceSide.TabIndex = 50;
            this.comboBoxInvoiceSide.TextEditorWidth = 257;
            this.comboBoxInvoiceSide.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.comboBoxInvoiceSide.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.comboBoxInvoiceSide.Word = "InvoiceSide";
            // 
            // comboBoxFinStatementEntryShowOption
            // 
            this.comboBoxFinStatementEntryShowOption.ClearOnNew = false;
            this.comboBoxFinStatementEntryShowOption.DataValue = null;
            this.comboBoxFinStatementEntryShowOption.DefaultValue = null;
            this.comboBoxFinStatementEntryShowOption.DisplayMemberIsTerm = false;
            this.comboBoxFinStatementEntryShowOption.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBoxFinStatementEntryShowOption.Editable = false;
            this.comboBoxFinStatementEntryShowOption.Enabled = false;
            this.comboBoxFinStatementEntryShowOption.FormatInfo = null;
            this.comboBoxFinStatementEntryShowOption.FormatString = "";
            this.comboBoxFinStatementEntryShowOption.FormattingEnabled = false;
            this.comboBoxFinStatementEntryShowOption.Id = "00000000-0000-0000-0000-000000000009";
            this.comboBoxFinStatementEntryShowOption.IsNeeded = false;
            this.comboBoxFinStatementEntryShowOption.KeyField = "Key";
            this.comboBoxFinStatementEntryShowOption.LabelText = "FinStatementEntryShowOption";
            this.comboBoxFinStatementEntryShowOption.Location = new System.Drawing.Point(392, 99);
            this.comboBoxFinStatementEntryShowOption.Name = "comboBoxFinStatementEntryShowOption";
            this.comboBoxFinStatementEntryShowOption.OrderField = "SortNo";
            this.comboBoxFinStatementEntryShowOption.ReserveWord = "";
            this.comboBoxFinStatementEntryShowOption.SaveInField = "FinStatementEntryShowOption";
            this.comboBoxFinStatementEntryShowOption.SearchCondition = "";
            this.comboBoxFinStatementEntryShowOption.Size = new System.Drawing.Size(313, 21);
            this.comboBoxFinStatementEntryShowOption.Sorted = false;
            this.comboBoxFinStatementEntryShowOption.SourceStatement = "";
            this.comboBoxFinStatementEntryShowOption.TabIndex = 51;
            this.comboBoxFinStatementEntryShowOption.TextEditorWidth = 206;
            this.comboBoxFinStatementEntryShowOption.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.comboBoxFinStatementEntryShowOption.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.comboBoxFinStatementEntryShowOption.Word = "FinStatementEntryShowOption";
            // 
            // FinancialStatementsCards
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(767, 461);
            this.Controls.Add(this.comboBoxFinStatementEntryShowOption);
            this.Controls.Add(this.comboBoxInvoiceSide);
            this.Controls.Add(this.textBoxStatementExplainTerm);
            this.Controls.Add(this.comboBoxFinStatementEntryType);
            this.Controls.Add(this.comboBoxAccountsStatementEntryParent);
            this.Controls.Add(this.GridGroups);
            this.Controls.Add(this.SecurityProgramCombo);
            this.Controls.Add(this.textBoxStatementCode);
            this.Controls.Add(this.textBoxStatementName);
            this.Controls.Add(this.numericUpDownLevelNumber);
            this.Name = "FinancialStatementsCards";
            this.SaveInTable = "ACC_FinStatementEntrys";
            this.Text = "CostumStatements";
            this.Word = "CostumStatements";
            this.FormWillBeLoad += new System.EventHandler(this.FinancialStatementsCards_FormWillBeLoad);
            this.BeforeDataSave += new System.ComponentModel.CancelEventHandler(this.FinancialStatementsCards_BeforeDataSave);
            this.FormLoaded += new System.EventHandler(this.FinancialStatementsCards_FormLoaded);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.numericUpDownLevelNumber, 0);
            this.Controls.SetChildIndex(this.textBoxStatementName, 0);
            this.Controls.SetChildIndex(this.textBoxStatementCode, 0);
            this.Controls.SetChildIndex(this.SecurityProgramCombo, 0);
            this.Controls.SetChildIndex(this.GridGroups, 0);
            this.Controls.SetChildIndex(this.comboBoxAccountsStatementEntryParent, 0);
            this.Controls.SetChildIndex(this.comboBoxFinStatementEntryType, 0);
            this.Controls.SetChildIndex(this.textBoxStatementExplainTerm, 0);
            this.Controls.SetChildIndex(this.comboBoxInvoiceSide, 0);
            this.Controls.SetChildIndex(this.comboBoxFinStatementEntryShowOption, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridGroups)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
