/*
 * Shows account guide records as a tree beside an editable grid. Once the base form raises
 * FormWillBeLoad, the grid is bound to the AccountGuide table, its columns are built and the grid
 * and tree events are hooked up. The tree node the user selects, read through GetCurrentKey,
 * drives the rest: whether rows may be added, the closing account that new rows get, the new
 * account codes, and which account the ledger and agent card menu items open.
 */
using System;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using static Dalratra.Classes.FormOperations;

namespace Dalratra.Forms.ViewData
{
    public partial class XtrAccountGuide : XtrDataTreeView
    {
        public XtrAccountGuide()
        {
            // The designer call sets the card type and hooks the FormWillBeLoad and NewCodeNeeded
            // handlers, so it has to run before anything here depends on them.
            InitializeComponent();
            extraFilter = "AccountName";
        }

        #region Grid

        private void XtrAccountGuide_FormWillBeLoad(object c, EventArgs e)
        {
            mainGrid.SaveinTable = "AccountGuide";
            if (DatabaseProperties.CurrentUser.LockAccounts) 
                mainGrid.CustomShowSource = "SELECT * FROM AccountGuide WHERE AccountNumber = ";
            if (DatabaseProperties.CurrentUser.LockAccounts)
                mainGrid.CustomShowSource = DatabaseValues.DefaultSearchSource(ICardType.AllAccounts);

            mainGrid.MainField = "AccountNumber";
            // For ForeignName and TheMark, the last argument is read from the ShowForeignName
            // general setting and not fixed.
            mainGrid.AddTextColumn("AccountName", "الاسم", 100, true, false);
            mainGrid.AddBoolean("StopTreat", Translator.Term("توقيف")).IsRowReadOnly = false;
            mainGrid.AddTextColumn("ForeignName", "الاسم اللاتيني", 100, true, DatabaseProperties.GeneralProperties.GetBoolean("ShowForeignName"));
            mainGrid.AddTextColumn("TheMark", "الشعار", 100, false, DatabaseProperties.GeneralProperties.GetBoolean("ShowForeignName"));
            mainGrid.AddTextColumn("Nationality","Nationality", 100, false);
            mainGrid.AddSearchColumn("AccountNumber", "حساب رئيسي", false, ICardType.MainAccounts);
            mainGrid.AddSearchColumn("AccountNumber", "عملة", false, ICardType.Currency);
            mainGrid.AddSearchColumn("AccountNumber", "مركز تكلفة", false, ICardType.CostCenters);
            mainGrid.AddSearchColumn("AccountNumber", "مشروع", false, ICardType.Projects);
            mainGrid.AddSearchColumn("AccountNumber", "فرع", false, ICardType.Branches);
            mainGrid.AddSearchColumn("AccountClosingAccount", "حساب إقفال", true, ICardType.ClosingAccounts);
            mainGrid.AddTextColumn("LastDate", Dalratra.Classes.ProgramLanguage.Term("آخر تاريخ"), 120, false);
            mainGrid.AddNumber("ThePrevDebit", "المدين السابق", false, "", "", DatabaseProperties.ValuesFormat);
            mainGrid.AddNumber("ThePrevCredit", "الدائن السابق", false, "", "", DatabaseProperties.ValuesFormat);

            // The grid's own card and ledger menus are switched off, and the tree gets its own
            // menu entries that act on the selected node.
            mainGrid.NewRowAdded += Grid_NewRowAdded;
            SelectedNodeChanged += XtrGeneralLedgerAccount_SelectedNodeChanged;
            treeGrid.AddMenuItem("accountsCardsMenu", Translator.Term("كرت حساب")).Click += ShowAgentCard_Click;
            treeGrid.AddMenuItem("GL", Translator.Term("دفتر الأستاذ العام")).Click += ShowGeneralLedger_Click;
            mainGrid.AddShowCardMenu = false;
            mainGrid.AddShowGeneralLedgerMenu = false;
            treeGrid.KeyDown += TreeGrid_KeyDown;
            StaticForms.RemoveIgnoredFields(this, "LevelsData");
        }

        private void TreeGrid_KeyDown(object c, KeyEventArgs e)
        {
            // Plus, minus, Enter and Space each flip the current row between expanded and
            // collapsed, so pressing the same key twice restores the row.
            switch (e.KeyCode)
            {
                case Keys.Add:
                case Keys.Subtract:
                case Keys.Enter:
                case Keys.OemMinus:
                case Keys.Oemplus:
                case Keys.Space:
                    // With no current cell there is no row to toggle, so the key does nothing.
                    if (treeGrid.CurCell != null)
                        treeGrid.CurCell.Row.Expanded = !treeGrid.CurCell.Row.Expanded;
                    break;
            }
        }

        private void Grid_NewRowAdded(XtrEnterDataGrid c, RowEventArgs e)
        {
            // An empty key means no node is selected, so the new row keeps its closing account
            // cell unchanged.
            if (GetCurrentKey().Length > 0) 
                mainGrid["AccountClosingAccount", e.RowIndex] = DatabaseValues.AccountClosingAccount(GetCurrentKey());
        }

        private void XtrGeneralLedgerAccount_SelectedNodeChanged(ref StringAndBool c)
        {
            // Rows may be added only with insert rights and when no AccountGuide row names the
            // selected key as MainAccount, so new rows can go only under accounts that have no
            // children. For example, if three records list it as their main account, COUNT is 3,
            // which is not below 1, so adding is blocked. Quotes in the key are doubled before it
            // goes into the SQL.
            if (GetCurrentKey().Length > 0)
                mainGrid.AllowAddRows = accessLevel.Inserting > 0 && Functions.GetNumber(string.Concat("SELECT COUNT(*) FROM AccountGuide WHERE MainAccount = '", GetCurrentKey().Replace("'", "''"), "'"), DataAccessingType.Regular) < 1 ; 
            else
                mainGrid.AllowAddRows = accessLevel.Inserting > 0;
        }
        #endregion

        private void XtrAccountGuide_NewCodeNeeded(IntAndStringEventArgs c)
        {
            // The code is built from the selected key and the integer in the event args, and it
            // goes back to the caller through ForText.
            c.ForText = DatabaseValues.NewAccountCode(GetCurrentKey(), c.ForInt);
        }

        void ShowGeneralLedger_Click(object c, EventArgs e)
        {
            // This does nothing while no node is selected.
            if (GetCurrentKey().Length > 0) DatabaseVoids.RunCommand(ICardType.GeneralLedger, GetCurrentKey());
        }

        void ShowAgentCard_Click(object c, EventArgs e)
        {
            if (GetCurrentKey().Length > 0)
            {
                string n = DatabaseValues.AccountAgent(GetCurrentKey());
                // An agent value longer than five characters is taken as an existing agent code,
                // and that agent's card is opened.
                if (n.Length > 5)
                {
                    DatabaseVoids.RunCommand(ICardType.AgentsCards, n);
                }
                else if ((Statics.IsAdminGroup|| DatabaseValues.SecurityInsertLevel(SearchControlType.Agents) > 0) &&
                       Functions.BooleanMessege("هذا الحساب لا يخصّ أيّ عميل[br]هل ترغب في إنشاء بطاقة عميل جديد لهذا الحساب؟"))
                {
                    // If the user is in the admin group or has agent insert rights, and confirms
                    // the prompt, a new agent record is inserted under a fresh Guid code. The
                    // record gets the account's name and this account as its AgentAccount.
                    n = Guid.NewGuid().ToString();
                    Functions.InsertValues(16, 
                                            "Agent",
                                            string.Concat(new object[] { "AgentCode", n, 
                                                    "AgentName", DatabaseValues.AccountName(GetCurrentKey()),
                                                    "PrevBalance", Functions.GetNumber(string.Concat("AccountCurrentBalance", GetCurrentKey(), "AgentCode"), DataAccessingType.Regular),
                                                    "AgentAccount", GetCurrentKey(),
                                                    "AgentCode"
                                        }), true);
                }
            }
        }
    }
}
