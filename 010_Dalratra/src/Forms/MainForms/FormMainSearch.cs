/*
 * Provides a search panel with a title image and a text box. Typing in the box fills a drop-down
 * list with matching ribbon commands and database records. Each text change runs RunSearch, which
 * clears the list, fills it first from a cached table of ribbon commands, then from each card type
 * in SearchTypes until maxItems entries exist, and places it under the box. The command cache is
 * built lazily from the main form's ribbon and is dropped when the program becomes ready or a
 * language loads. PrepareMe must run after construction, since it picks the title image and
 * attaches the paint and resize handlers that lay out the box. Choosing an entry by click or
 * keyboard passes its type, name and related data to DatabaseVoids.RunCommand.
 */
namespace Dalratra.Forms.MainForms
{
	using System;
	using System.Drawing;
	using System.Collections.Generic;
	using System.Data;
	using System.Windows.Forms;
	using Dalratra.Classes;
	using Dalratra.Controls;
	using Dalratra.Controls.Ribbon;
	using System.Drawing.Drawing2D;
	using Dalratra.Controls.VSControls;
	using TenTec.Windows.iGridLib;

	public class FormMainSearch : System.Windows.Forms.Control
	{
		/// <summary>
		/// A declaration of a list containing the search through the specified global types defined in the Enum ICardType.
		/// </summary>
		public System.Collections.Generic.List<ICardType> SearchTypes;

		private Elegant.Ui.TextBox searchBox;
        /// <summary>
        /// Upper bound on the entries in resultsMenu across commands and all card types together;
        /// the constructor sets it to 10.
        /// </summary>
        private int maxItems;
        /// <summary>
        /// Image position and the vertical space between the image bottom and the search box;
        /// PrepareMe changes imageTop and searchBoxGap for the default program type, and the resize
        /// handler recomputes imageLeft.
        /// </summary>
        private int imageTop;
        private int imageLeft;
        private int searchBoxGap;
        /// <summary>
        /// Cached command rows; null means the next CommandsView read rebuilds the table from the
        /// ribbon.
        /// </summary>
        private System.Data.DataTable commandsTable;
        private Dalratra.Controls.VSControls.ObdavoContexMenuStrip resultsMenu;
        /// <summary>
        /// Translated captions for the tool entries under each card result, loaded in PrepareMe and
        /// again on each language load.
        /// </summary>
        private string accountCardText;
        private string agentCardText;
        private string costCenterCardText;
        private string itemCardText;
        /// <summary>
        /// Index of the keyboard-highlighted entry; SearchCards sets it to -1, so the first Down
        /// press selects entry 0.
        /// </summary>
        private int selectedIndex;
        /// <summary>
        /// Set while a search runs so that a TextChanged raised during it does not start a nested
        /// search.
        /// </summary>
        private bool isSearching;
        public System.Drawing.Image Img;
        private void RunSearch()
        {
            // Emptying and hiding the list first means an empty box leaves no stale results
            // visible.
            resultsMenu.Items.Clear();
            resultsMenu.Visible = false;
            if (Functions.NetText(searchBox.Text).Length > 0)
            {
                SearchAll();
                ShowResults();
            }
        }
        /// <summary>
        /// Each read returns a fresh DataView over the shared table, so a RowFilter set by one
        /// caller does not affect another.
        /// </summary>
        public System.Data.DataView CommandsView
        {
            get
            {
                if (commandsTable == null)
                {
                    commandsTable = new System.Data.DataTable();
                    commandsTable.Columns.Add("CommandName", typeof(string));
                    commandsTable.Columns.Add("Text", typeof(string));
                    commandsTable.Columns.Add("Type", typeof(Dalratra.Controls.Ribbon.CommandType));
                    commandsTable.Columns.Add("Image", typeof(System.Drawing.Image));
                    commandsTable.Columns.Add("Related", typeof(object));
                    // Only the child named "RibbonTabs" is walked; if it is absent the table stays
                    // empty but non-null, so nothing is rebuilt until the cache is reset.
                    foreach (Control c in Launcher.ProgramEntry.MainForm.RbMain.Controls)
                    {
                        if (c.Name == "RibbonTabs") CollectCommands(c);
                    }
                }
                return new System.Data.DataView(commandsTable);
            }
        }
        /// <summary>
        /// Walks the control tree depth first and skips any hidden control together with its
        /// children. The Tag decides the handling: "WindowMenu" controls become rows, and "mniFile"
        /// and "mniWindow" controls are entered through their drop-down menu, whose own Tag selects
        /// the cast used to reach its children. All other controls are recursed into directly.
        /// </summary>
        private void CollectCommands(Control c)
        {
            if (c.Visible)
            {
                object e = null;
                string j = Convert.ToString(c.Tag);
                if (j == "WindowMenu")
                {
                    AddCommandRow((Dalratra.Controls.Ribbon.ObdavoButton)c);
                }
                else if (j == "mniFile" || j == "mniWindow")
                {
                    if (j == "mniFile")
                    {
                        e = ((Elegant.Ui.DropDown)c).DropDownMenu;
                    }
                    else
                    {
                        e = ((Dalratra.Controls.Ribbon.ObdavoRibbonDropDown)c).DropDownMenu;
                    }
                    // A drop-down menu whose Tag matches none of the three names below is skipped
                    // along with its items.
                    if (((e) != null))
                    {
                        j = Convert.ToString(((Control)e).Tag);
                        if (j == "mnuFile")
                        {
                            foreach (Control f in ((Elegant.Ui.ApplicationMenuRightPanePopupMenu)e).Controls) CollectCommands(f);
                        }
                        else if (j == "mnuFileCmd")
                        {
                            foreach (Control f in ((Dalratra.Controls.Ribbon.ObdavoApplicationMenuRightPanePopupMenu)e).Controls) CollectCommands(f);
                        }
                        else if (j == "fileMenu")
                        {
                            foreach (Control f in ((Dalratra.Controls.Ribbon.ObdavoApplicationMenu)e).Controls) CollectCommands(f);
                        }
                    }
                }
                else
                {
                    foreach (Control g in c.Controls) CollectCommands(g);
                }
            }
        }
        private void AddCommandRow(Dalratra.Controls.Ribbon.ObdavoButton c)
        {
            commandsTable.Rows.Add(new object[] { c.MyCommand, c.Text, c.CommandType, c.Image, c.RelatedObject });
        }
        /// <summary>
        /// Returns true while the list still has room, which tells SearchAll to go on to the card
        /// searches.
        /// </summary>
        private bool SearchCommands()
        {
            string c = Functions.NetText(searchBox.Text);
            System.Data.DataView e = CommandsView;
            string f = Functions.SearchRandomFields(c, new string[] { "Text" });
            // A row matches when the text hits either its caption or its command name.
            e.RowFilter = "(" + f + ") OR (" + Functions.SearchRandomFields(c, new string[] { "CommandName" }) + ")";
			// The loop keeps running after the list is full but adds nothing more.
			foreach(DataRowView g in e)
			{
				if(maxItems > resultsMenu.Items.Count)
				{
					MyMenuButton i;
					System.Drawing.Image j;
					i = new MyMenuButton();
					i.Text = Functions.CString(g["Text"]);
					i.Font = this.Font;
					i.BackColor = this.BackColor;
					i.Name = Functions.CString(g["CommandName"]);
					// A blank Type cell leaves CmdType at the button's default.
					if(!Functions.NoText(g["Type"])) i.CmdType = (Dalratra.Controls.Ribbon.CommandType)g["Type"];
					i.RightToLeft = this.RightToLeft;
					j = g["Image"] as System.Drawing.Image;
					i.ImageScaling = ToolStripItemImageScaling.SizeToFit;
					i.Image = j;
					i.RelatedObject = g["Related"];
					i.Click += (System.EventHandler)(new System.EventHandler(CommandItem_Click));
					resultsMenu.Items.Add(i);
				}
			}
			return maxItems > resultsMenu.Items.Count;
        }
        /// <summary>
        /// Shared by mouse clicks on command entries and by Return in SearchBox_KeyDown.
        /// </summary>
        private void CommandItem_Click(object c, System.EventArgs e)
        {
            MyMenuButton f = (MyMenuButton)c;
            DatabaseVoids.RunCommand(f.CmdType, f.Name, f.RelatedObject);
            resultsMenu.Visible = false;
        }
        public FormMainSearch()
        {
            maxItems = 10;
            imageTop = 100;
            imageLeft = 100;
            searchBoxGap = 30;
            accountCardText = "";
            agentCardText = "";
            costCenterCardText = "";
            itemCardText = "";
            selectedIndex = 0;
            isSearching = false;
            // The order here is the order in which card types fill the slots left after commands.
            SearchTypes = new System.Collections.Generic.List<ICardType>(new ICardType[] { ICardType.AgentsCards, ICardType.AllAccounts, ICardType.CostCenters, ICardType.Items });
            resultsMenu = new Dalratra.Controls.VSControls.ObdavoContexMenuStrip();
            // The control and the results list share one font object, so entries match the box's
            // text size.
            System.Drawing.Font e = new System.Drawing.Font("Segoe UI", 16F);
            this.Font = e;
            resultsMenu.Font = e;
            searchBox = new Elegant.Ui.TextBox();
            searchBox.Text = "";
            this.Size = new System.Drawing.Size(600, 400);
            searchBox.Size = new System.Drawing.Size(600, 21);
            resultsMenu.Size = new System.Drawing.Size(600, 20);
            resultsMenu.ShowCheckMargin = false;
            // Starting position only; the resize handler attached in PrepareMe recenters the box.
            searchBox.Location = new System.Drawing.Point(0, 100);
            resultsMenu.Width = 600;
            resultsMenu.ShowImageMargin = false;
            resultsMenu.ImageScalingSize = new System.Drawing.Size(32, 32);
            resultsMenu.RenderMode = ToolStripRenderMode.System;
            this.Controls.Add(searchBox);
            this.LocationChanged += (System.EventHandler)(new System.EventHandler(FormMainSearch_LocationChanged));
            this.RightToLeftChanged += (System.EventHandler)(new System.EventHandler(FormMainSearch_RightToLeftChanged));
            searchBox.TextChanged += (System.EventHandler)(new System.EventHandler(SearchBox_TextChanged));
            this.MouseEnter += (FormMainSearch_MouseEnter);
            this.MouseLeave += (FormMainSearch_MouseLeave);
            Dalratra.Classes.Statics.LanguageLoaded += (System.EventHandler)(new System.EventHandler(Statics_LanguageLoaded));
            Launcher.ProgramEntry.Ready += (System.EventHandler)(new System.EventHandler(Program_Ready));
            searchBox.KeyDown += (KeyEventHandler)(new KeyEventHandler(SearchBox_KeyDown));
        }
        private void SearchBox_KeyDown(object c, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Return acts on the highlighted entry, or on entry 0 when none is highlighted (-1
                // or out of range). Card results always carry tool entries in their drop-down, so
                // they open the record through RunCommand(MyType, Name). Command results carry
                // none and run as a click.
                case Keys.Return:
                    if (resultsMenu.Items.Count > 0)
                    {
                        MyMenuButton k = (MyMenuButton)resultsMenu.Items[(selectedIndex < 0 || selectedIndex >= resultsMenu.Items.Count) ? 0 : selectedIndex];
                        if (k.DropDownItems.Count > 0)
                        {
                            resultsMenu.Visible = false;
                            DatabaseVoids.RunCommand(k.MyType, k.Name);
                        }
                        else CommandItem_Click(k, e);
                    }
                    break;
                // Down wraps: with 10 entries, index 9 becomes 10 and then 0; from -1 it becomes
                // 0.
                case Keys.Down:
                    if (resultsMenu.Items.Count == 0) return;
                    selectedIndex++;
                    if (selectedIndex >= resultsMenu.Items.Count) selectedIndex = 0;
                    resultsMenu.Items[selectedIndex].Select();
                    break;
                // Up does not wrap: from 0 or -1 the index goes negative and is held at 0.
                case Keys.Up:
                    if (resultsMenu.Items.Count == 0) return;
                    selectedIndex--;
                    if (selectedIndex < 0)
                        selectedIndex = 0;
                    else
                    {
                        if (selectedIndex >= resultsMenu.Items.Count) selectedIndex = 0;
                    }
                    resultsMenu.Items[selectedIndex].Select();
                    break;
                case Keys.Left:
                case Keys.Right:
                    // The key that points into the drop-down depends on layout direction: Left in
                    // right-to-left mode, Right otherwise; the other key does nothing.
                    if ((
						(Dalratra.Classes.ProgramProperties.IsRightToLeft && e.KeyCode == Keys.Left) || 
						(!Dalratra.Classes.ProgramProperties.IsRightToLeft && e.KeyCode == Keys.Right)
						)
					)
                    {
                        if (resultsMenu.Items.Count == 0) return;
                        if (selectedIndex < 0)
                            selectedIndex = 0;
                        else
                        {
                            if (selectedIndex >= resultsMenu.Items.Count) selectedIndex = 0;
                        }
                        // Opens the drop-down of the highlighted entry, which for card results
                        // lists their tool entries.
                        if (resultsMenu.Items[selectedIndex] is System.Windows.Forms.ToolStripMenuItem) ((System.Windows.Forms.ToolStripMenuItem)resultsMenu.Items[selectedIndex]).DropDown.Show();
                    }
                    break;
            }
        }
        /// <summary>
        /// Drops the command cache so the next search rebuilds it from the ribbon as it stands once
        /// the program is ready.
        /// </summary>
        private void Program_Ready(object c, System.EventArgs e)
        {
            commandsTable = null;
        }
        /// <summary>
        /// Refreshes the tool captions and drops the command cache so command texts are re-read in
        /// the new language; entries already in the list keep their old captions until the next
        /// search.
        /// </summary>
        private void Statics_LanguageLoaded(object c, System.EventArgs e)
        {
            accountCardText = Translator.Term("Ui.AccountsCard");
            agentCardText = Translator.Term("Words.AgentCard");
            costCenterCardText = Translator.Term("Ui.CostCenterCard");
            itemCardText = Translator.Term("Words.ItemCard");
            commandsTable = null;
        }
        /// <summary>
        /// Both enter and leave move focus to the search box, so typing goes to it whenever the
        /// pointer crosses the panel.
        /// </summary>
        private void FormMainSearch_MouseLeave(object c, System.EventArgs e)
        {
            searchBox.Select();
        }
        private void FormMainSearch_MouseEnter(object c, System.EventArgs e)
        {
            searchBox.Select();
        }
        private void FormMainSearch_RightToLeftChanged(object c, System.EventArgs e)
        {
            resultsMenu.RightToLeft = this.RightToLeft;
        }
        private void FormMainSearch_LocationChanged(object c, System.EventArgs e)
        {
            ShowResults();
        }
        /// <summary>
        /// Moves the results list directly below the search box as a child of this control. Focus
        /// then returns to the box with the caret at the end, so typing continues where it left
        /// off.
        /// </summary>
        private void ShowResults()
        {
            System.Drawing.Point c = searchBox.Location;
            c.Y = c.Y + searchBox.Height;
            // A drop-down is a top-level window and can't be a child until it stops being one.
            resultsMenu.TopLevel = false;
            resultsMenu.Parent = this;
            resultsMenu.Location = c;
            searchBox.Select();
            searchBox.SelectionStart = searchBox.Text.Length;
        }
        /// <summary>
        /// Commands are searched first; each card search runs only while the list still has room,
        /// and the loop stops at the first type that fills it.
        /// </summary>
        private void SearchAll()
        {
            if (SearchCommands())
            {
                foreach(var c in SearchTypes)
                {
                    if (!SearchCards(Functions.NetText(searchBox.Text), c)) return;
                }
            }
        }
        /// <summary>
        /// With a 600-wide box in an 800-wide panel the box sits at x = 400 - 300 = 100. Its top is
        /// imageTop + image height + searchBoxGap, or half the panel height when there is no image.
        /// </summary>
        private void FormMainSearch_SizeChanged(object c, System.EventArgs e)
        {
            resultsMenu.Visible = false;
            if (Img != null) searchBox.Location = new System.Drawing.Point(this.Width / 2 - searchBox.Width / 2, imageTop + Img.Height + searchBoxGap);
            else searchBox.Location = new System.Drawing.Point(this.Width / 2 - searchBox.Width / 2, this.Height / 2);
            imageLeft = this.Width / 2 - Img.Width / 2;
            // Redraws at once instead of waiting for a Paint event.
            DrawBackground(this.CreateGraphics());
        }
        /// <summary>
        /// Needs to run after construction, once ProgramProperties and Translator are usable; until
        /// it runs there is no image, no paint handler and no resize layout.
        /// </summary>
        public void PrepareMe()
        {
            System.Drawing.Color c = Dalratra.Classes.ProgramProperties.StyleFormColor;
            this.BackColor = c;
            resultsMenu.BackColor = c;
            this.Paint += (System.Windows.Forms.PaintEventHandler)(new System.Windows.Forms.PaintEventHandler(FormMainSearch_Paint));
            accountCardText = Translator.Term("Ui.AccountsCard");
            agentCardText = Translator.Term("Words.AgentCard");
            costCenterCardText = Translator.Term("Ui.CostCenterCard");
            itemCardText = Translator.Term("Words.ItemCard");
            switch (Dalratra.Classes.Statics.ProgramType)
            {
                case TypeProgram.Xtra:
                case TypeProgram.Mini_Xtra:
                    Img = Dalratra.Classes.ProgramResource.XtraTitle;
                    break;
                case TypeProgram.GarlaTro_Mini:
                    Img = Dalratra.Classes.ProgramResource.GarlaTroMiniTitle;
                    break;
                case TypeProgram.Qawi:
                    Img = Dalratra.Classes.ProgramResource.QuadarenTitle;
                    break;
                // Default layout: the image sits at the top edge and the gap of -10 makes the box
                // overlap the image bottom by 10 pixels.
                default:
                    Img = Dalratra.Classes.ProgramResource.intro2;
                    imageTop = 0;
                    searchBoxGap = -10;
                    break;
            }
            this.SizeChanged += (System.EventHandler)(new System.EventHandler(FormMainSearch_SizeChanged));
        }
        private void SearchBox_TextChanged(object c, System.EventArgs e)
        {
            if (isSearching) return;
            isSearching = true;
            RunSearch();
            isSearching = false;
        }
        private void DrawBackground(System.Drawing.Graphics c)
        {
            c.Clear(this.BackColor);
            c.DrawImage(Img, imageLeft, imageTop, Img.Width, Img.Height);
        }
        private void FormMainSearch_Paint(object c, System.Windows.Forms.PaintEventArgs e)
        {
            DrawBackground(e.Graphics);
        }
        /// <summary>
        /// Queries one card type and appends up to 9 rows (TOP 9), stopping once the list holds
        /// maxItems entries; returns true while room remains.
        /// </summary>
        private bool SearchCards(string c, ICardType STp)
        {
            // Reset because the list has just changed; the keyboard handlers treat -1 as nothing
            // highlighted.
            selectedIndex = -1;
            string s = c;
            string v = DatabaseValues.QuickFindFields(STp);
            // QuickFindFields gives a comma-separated field list, and each of those fields is
            // searched for the text.
            string f = Functions.SearchRandomFields(s, v.Split(new char[] { ',' }));
            if (f.Length > 0) f = "(" + f + ")";
            // Non-admin users see only cards whose SecurityLevel is at most the level allowed for
            // this type. A filter of five characters or fewer is replaced by the security
            // condition alone; a longer one is ANDed with it.
            if (!Statics.IsAdminGroup)
            {
                if (f.Length > 5) f = f + " AND (SecurityLevel <= " + DatabaseValues.CardSecurityLevel(STp) + ")";
                else f = "(SecurityLevel <= " + DatabaseValues.CardSecurityLevel(STp) + ")";
            }
            // Value2 names the key column, which is read back as column 0 and stored as the entry
            // name; Value1 lists the display columns and Value3 is the table.
            ThreeStringsValues g = Functions.GetSearchInformation(STp);
            TBReader i = Functions.GetTBReader("SELECT TOP 9 " + g.Value2 + ", " + g.Value1 + " FROM " + g.Value3 + " WHERE " + f, DataAccessingType.TB);
            string j = "";
            string x = g.Value1;
            string[] l = x.Split(new char[] { ',' });
            while (resultsMenu.Items.Count < maxItems && i.Read())
            {
                j = Functions.CString(i[l[0]]);
                // With display columns "Code,Name" an entry reads "A100 - Cash"; the second part
                // is added only when a second column name is given.
                if (l.Length > 1 && !Functions.NoText(l[1])) j = j + " - " + Functions.CString(i[l[1]]);
                AddMenuItem(i[0].ToString(), j, STp);
            }
            return resultsMenu.Items.Count < maxItems;
        }
        /// <summary>
        /// The entry's Name holds the record key, which Return and the tool entries pass to
        /// RunCommand.
        /// </summary>
        public void AddMenuItem(string IName, string IText, ICardType STp)
        {
            MyMenuButton c = new MyMenuButton();
            c.MyType = STp;
            c.Text = ((IText + "~" + "BlankForMargin") + "~" + "BlankForMargin");
            c.Font = this.Font;
            c.BackColor = this.BackColor;
            c.Name = IName;
            c.RightToLeft = this.RightToLeft;
            AddRelatedButtons(c);
            resultsMenu.Items.Add(c);
        }
        /// <summary>
        /// Every card result gets the accounts tool entry, plus one more by type. Agents get the
        /// agent card entry, accounts get the cost center card entry, items get the item card
        /// entry, and cost centers get no extra entry.
        /// </summary>
        public void AddRelatedButtons(MyMenuButton Btn)
        {
            Btn.DropDown.RenderMode = ToolStripRenderMode.System;
            Btn.DropDownClosed += (System.EventHandler)(new System.EventHandler(MenuButton_DropDownClosed));
            Btn.DropDown.BackColor = Dalratra.Classes.ProgramProperties.StyleFormColor;
            AddToolsButton("Xtra.Tools.ChrtAcc", accountCardText, Btn);
            switch (Btn.MyType)
            {
                case ICardType.AgentsCards:
                    AddToolsButton("Xtra.Tools.ChrtAgn", agentCardText, Btn);
                    break;
                case ICardType.AllAccounts:
                    AddToolsButton("Xtra.Tools.ChrtCst", costCenterCardText, Btn);
                    break;
                case ICardType.Items:
                    AddToolsButton("Xtra.Tools.ChrtItm", itemCardText, Btn);
                    break;
            }
        }
        /// <summary>
        /// Reopens the drop-down whenever it closes.
        /// </summary>
        private void MenuButton_DropDownClosed(object c, System.EventArgs e)
        {
            MyMenuButton f = (MyMenuButton)c;
            f.DropDown.Show();
        }
        /// <summary>
        /// The tool entry copies the card type, font and direction of its parent result; its Name
        /// is the tool command passed to RunCommand.
        /// </summary>
        public MyMenuButton AddToolsButton(string IName, string iTxt, MyMenuButton Btn)
        {
            MyMenuButton c = new MyMenuButton();
            c.Click += (System.EventHandler)(new System.EventHandler(ToolsButton_Click));
            c.MyType = Btn.MyType;
            c.Name = IName;
            c.Text = iTxt;
            c.Font = Btn.Font;
            c.RightToLeft = Btn.RightToLeft;
            Btn.DropDown.Items.Add(c);
            return c;
        }
        /// <summary>
        /// OwnerItem is the card result this entry sits under, so its Name is the record key.
        /// </summary>
        private void ToolsButton_Click(object c, System.EventArgs e)
        {
            resultsMenu.Visible = false;
            MyMenuButton f = (MyMenuButton)c;
            string g = f.Name;
            if ((((g) != null)))
            {
                // The accounts tool opens the record by card type, just as Return does on the
                // result; other tools run by their own command name with the record key as an
                // argument.
                if (g == "Xtra.Tools.ChrtAcc")
                {
                    DatabaseVoids.RunCommand(f.MyType, f.OwnerItem.Name);
                    return;
                }
            }
            DatabaseVoids.RunCommand(f.Name, 0, f.OwnerItem.Name, "");
        }
    }
}
