/*
 * Loads keyboard shortcuts and language terms from database tables into static program state, and
 * builds buttons on the restaurant ribbon tab. Shortcut rows fill the Statics collections, with
 * command shortcuts filtered by CommandAllowd, and each language's terms come from a per-language
 * column. The ribbon helpers find tabs and groups by case-insensitive name and create a missing
 * group, so the main form's ribbon must exist before they run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.XtraControls;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms;
using Dalratra.Forms.DataEntry;
namespace Dalratra.Classes
{
    public partial class DatabaseOperations
    {
        private static bool isFirstLoad;
        public static void LoadShortCuts()
        {
            // The device readiness result is passed to CommandAllowd as the admin flag, so it
            // decides which shortcut rows are kept.
            bool isAdmin = Methods.SmXDeviceInfo.DeviceReady();
            // Both collections are cleared first, so calling this again replaces the shortcuts
            // instead of appending duplicates.
            Statics.ShortCuts.Clear();
            Statics.DataShortCuts.Clear();
            string commandName = "";
            // Rows are added in orderno order, and a command that CommandAllowd rejects gets no
            // shortcut at all.
            TBReader dr = Functions.GetTBReader("SELECT * FROM shortcuts ORDER BY orderno", DataAccessingType.ManyRows);
            while (dr.Read())
            {
                commandName = dr.GetString("CommandName");
                if (DatabaseValues.CommandAllowd(commandName, isAdmin))
                {
                    Statics.ShortCuts.Add(commandName, dr.GetInt("KeyCode"), dr.GetInt("Modifiers"));
                }
            }
            // Data shortcuts are not filtered by CommandAllowd, and their Add takes OrderNo,
            // Modifiers, KeyCode, in a different argument order from the command shortcuts above.
            dr = Functions.GetTBReader("SELECT * FROM dataShortcuts ORDER BY FormName", DataAccessingType.ManyRows);
            while (dr.Read())
            {
                Statics.DataShortCuts.Add(dr.GetString("CommandName"), dr.GetInt("OrderNo"), dr.GetInt("Modifiers"), dr.GetInt("KeyCode"));
            }
        }
        public static void SetTerms()
        {
            TBReader dr = Functions.GetTBReader("SELECT * FROM languageTerms WHERE valid = 1", DataAccessingType.ManyRows);
            int MainLanguageID = DatabaseProperties.MainLanguage;
            int WordsCount = ProgramLanguage.Items.Count;
            while (dr.Read())
            {
                // An exception skips the rest of the languages for that row only, and the loop
                // goes on with the next term.
                try
                {
                    foreach (SpLanguage La in ProgramLanguage.Items)
                    {
                        // The column is named from the language ID, so language 3 reads "txt3". An
                        // empty cell leaves that language's existing term unchanged.
                        if (!Functions.NoText(dr["txt" + La.ID.ToString()]))
                            La.SetTerm(dr.GetString("Term"), Functions.CString(dr["txt" + La.ID.ToString()]));
                    }
                }
                catch
                {
                }
            }
        }
        private static ObdavoRibbonGroup GetOrAddRibbonGroup(string grname, string GroupName, ObdavoRibbonTabPage CurrentTab)
        {
            // Lowercasing makes the match case-insensitive, and a group created below gets the
            // lowercased name while GroupName keeps its case as the caption.
            grname = grname.ToLower();
            Control CTL;
            foreach (Control CTLA in CurrentTab.Controls)
            {
                CTL = CTLA;
                if (CTL.Name.ToLower() == grname)
                    return (ObdavoRibbonGroup)CTL;
            }
            ObdavoRibbonGroup GR = global::Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonGroup(grname, GroupName, ref CurrentTab);
            return GR;
        }
        public static ObdavoRibbonTabPage GetTab(string TabName)
        {
            TabName = TabName.ToLower();
            // Tab names are compared in lower case, and null is returned when no tab matches.
            foreach (Elegant.Ui.RibbonTabPage rTab in Launcher.ProgramEntry.MainForm.RbMain.TabPages)
            {
                if (rTab.Name.ToLower() == TabName)
                    return (ObdavoRibbonTabPage)(object)rTab;
            }
            return null;
        }
        private static Control AddExtraCommandButton(string TabName, string CaptionName, string ButtonName, string Term, Image img, bool hasButton)
        {
            ObdavoRibbonTabPage rtp = GetTab(TabName);
            if (rtp != null)
            {
                ObdavoRibbonGroup CurrentGroup = GetOrAddRibbonGroup(CaptionName, CaptionName, rtp);
                // Any existing button of that name is removed first, so repeated loads never stack
                // duplicates.
                Control btn = CurrentGroup[ButtonName];
                if (btn != null)
                    CurrentGroup.Controls.Remove(btn);
                // When hasButton is true, the call only removes the button and returns null.
                if (hasButton) return null;
                Elegant.Ui.Button bt = new Elegant.Ui.Button()
                {
                    Name = ButtonName,
                    Text = ProgramLanguage.Term(Term),
                    Image = img
                };
                CurrentGroup.Controls.Add(bt);
                return bt;
            }
            else return null;
        }
        public static void LoadExtraCommands()
        {
            // Without a RestCashClosePossible value, both restaurant buttons are removed.
            // Otherwise they are recreated and wired to the cash close and expense handlers.
            if (DatabaseProperties.GeneralProperties.NoValue("RestCashClosePossible"))
            {
                AddExtraCommandButton("tabpageRest", "grRestaurantTools", "btCashClose", "Cash close", global::Dalratra.Properties.Resources.Pic091, true);
                AddExtraCommandButton("tabpageRest", "grRestaurantTools", "btExpensePay", "Expense pay", global::Dalratra.Properties.Resources.Pic092, true);
            }
            else
            {
                AddExtraCommandButton("tabpageRest", "grRestaurantTools", "btCashClose", "Cash close", global::Dalratra.Properties.Resources.Pic091, false).Click +=
    new EventHandler(Forms.DataEntry.Restaurant.RestaurantTools.CloseCash_Click);
                AddExtraCommandButton("tabpageRest", "grRestaurantTools", "btExpensePay", "Expense pay", global::Dalratra.Properties.Resources.Pic092, false).Click +=
new EventHandler(Forms.DataEntry.Restaurant.RestaurantTools.PayExpense_Click);
            }
        }
        private static void FillRestaurantTab()
        {
            // The mini version gets no restaurant buttons at all.
            if (Statics.IsMiniVersion) return;
            ObdavoRibbonTabPage rtp = GetTab("tabpageRest");
            ObdavoRibbonGroup grRestaurantPage = GetOrAddRibbonGroup("grRestaurantHall", "grRestaurantHall", rtp);
            ObdavoRibbonGroup grPlanView = GetOrAddRibbonGroup("Restaurant plan", "Restaurant plan", rtp);
            // Both groups are emptied before refilling, so a reload mirrors the current
            // RestaurantMenuItems table.
            grRestaurantPage.Controls.Clear(); grPlanView.Controls.Clear();
            TBReader dr = Functions.GetTBReader("SELECT * FROM RestaurantMenuItems ORDER BY ItemOrder", DataAccessingType.ManyRowsReadOnly);
            while (dr.Read())
            {
                // Each menu row yields one button in each group with the same term and image. The
                // two differ only in command type and fallback image, POS versus plan view.
                RibbonTools.AddRibbonButton(ref grRestaurantPage, dr.GetString("Term"), dr.GetString("ItemImage") + "Large", dr.GetString("Term"), global::Dalratra.Controls.Ribbon.CommandType.RestaurantPOS, global::Dalratra.Properties.Resources.POS);
                RibbonTools.AddRibbonButton(ref grPlanView, dr.GetString("Term"), dr.GetString("ItemImage") + "Large", dr.GetString("Term"), global::Dalratra.Controls.Ribbon.CommandType.RestaurantPlanView, global::Dalratra.Properties.Resources.Pic080);
            }
        }
    }
}
