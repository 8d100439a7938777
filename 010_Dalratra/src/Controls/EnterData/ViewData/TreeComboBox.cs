/*
 * A text box that lets the user pick records of one table (stores, groups, branches, projects or
 * cost centers, set through ControlsType) from two popups: a checkable tree opened by a side
 * button, and a search list that opens while the user types. Both popups rebuild the same state,
 * MyItems1 holding the record keys and Text holding their display names joined by SqlSeperator.
 * Loaded is cleared while that state is rebuilt, so the TextChanged handler does not start a
 * search. LocalLoad must run after the control sits on an ObdavoRibbonForm, because it places the
 * button on that form and hooks form events that hide the popups. LoadCondition turns the chosen
 * keys into a condition on SaveInField.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Translator = Dalratra.Translator;
using Dalratra.Classes;
using Dalratra.Properties;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterData.ViewData.Tree;

namespace Dalratra.Controls.EnterData.ViewData
{
    public partial class TreeComboBox : EnterTextData
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public string DblAction { get; set; }
        public string Ext { get; set; }
        public string Lang { get; set; }
        public string LbMessage { get; set; }
        public string LinkField { get; set; }
        public int TakeOnlySelectedValues { get; set; }


        /// <summary>
        /// Starts at Accounts, for which SetC has no case, so the tree and popup keep their own
        /// settings for that type.
        /// </summary>
        private SearchControlType controlsType = SearchControlType.Accounts;
        public SearchControlType ControlsType
        {
            get
            {
                return controlsType;
            }
            set
            {
                SetC(value);
            }
        }
        /// <summary>
        /// Points the tree and the search popup at the table and name column for the chosen type,
        /// and sets Word, which LocalLoad later translates into the banner text. A value with no
        /// case, such as Accounts, changes nothing here but is still stored in controlsType.
        /// </summary>
        private void SetC(SearchControlType c)
        {
            switch (c)
            {
                case SearchControlType.Stors:
                    {
                        MyTree.MyView.DefaultItemImage = AppearenceClass.MiniTrade_32;
                        MyTree.MyView.DefaultMainItemImage = AppearenceClass.MiniTrade_32;
                        MyTree.MyView.MainField = "StorNameField";
                        MyTree.MyView.TableName = "Stors";
                        // TextFields is also joined into the column list of the lookup query in
                        // the MyItems setter, so ID must stay first.
                        MyTree.MyView.TextFields = new string[] { "ID", "StorNameField" };

                        MyPopup.NameFld = "StorNameField";
                        MyPopup.Tbl = "Stors";

                        Word = "PanelStor";
                        break;
                    }

                case SearchControlType.Groups:
                    {
                        MyTree.MyView.DefaultItemImage = AppearenceClass.MiniTrade_32;
                        MyTree.MyView.DefaultMainItemImage = AppearenceClass.MiniTrade_32;
                        MyTree.MyView.MainField = "GroupField";
                        MyTree.MyView.TableName = "Groups";
                        MyTree.MyView.TextFields = new string[] { "ID", "GroupField" };

                        MyPopup.NameFld = "GroupField";
                        MyPopup.Tbl = "Groups";

                        Word = "PanelGroup";
                        break;

                    }

                case SearchControlType.Branches:
                    {
                        MyTree.MyView.DefaultItemImage = AppearenceClass.MiniTrade_32;
                        MyTree.MyView.DefaultMainItemImage = AppearenceClass.MiniTrade_32;
                        MyTree.MyView.MainField = "BranchNameField";
                        MyTree.MyView.TableName = "Branches";
                        MyTree.MyView.TextFields = new string[] { "ID", "BranchNameField" };

                        MyPopup.NameFld = "BranchNameField";
                        MyPopup.Tbl = "Branches";

                        Word = "PanelBranch";

                        break;

                    }

                case SearchControlType.Projects:
                    {
                        MyTree.MyView.DefaultItemImage = AppearenceClass.MiniTrade_32;
                        MyTree.MyView.DefaultMainItemImage = AppearenceClass.MiniTrade_32;
                        MyTree.MyView.MainField = "ProjectID";
                        MyTree.MyView.TableName = "Projects";
                        MyTree.MyView.TextFields = new string[] { "ID", "ProjectID" };

                        MyPopup.NameFld = "ProjectID";
                        MyPopup.Tbl = "Projects";

                        Word = "PanelProj";

                        break;

                    }

                case SearchControlType.CostCenters:
                    {
                        MyTree.MyView.DefaultItemImage = AppearenceClass.MiniTrade_32;
                        MyTree.MyView.DefaultMainItemImage = AppearenceClass.MiniTrade_32;
                        MyTree.MyView.MainField = "CostFieldName";
                        MyTree.MyView.TableName = "CostCenters";
                        MyTree.MyView.TextFields = new string[] { "ID", "CostFieldName" };

                        MyPopup.NameFld = "CostFieldName";
                        MyPopup.Tbl = "CostCenters";

                        Word = "PanelCostCenter";

                        break;

                    }


            }
            controlsType = c;
        }
        /// <summary>
        /// When set, popup positions are computed relative to this container, and the button is
        /// added to it instead of to the form's obdavoPanel1.
        /// </summary>
        private Control mainControl = null;
        public Control MainControl { get { return mainControl; } set { mainControl = value; } }




        private Elegant.Ui.Button Btn;
        private PopupAccountsTree MyTree;
        private PopupAccountsSearch MyPopup;
        /// <summary>
        /// Keys of the chosen records, kept in step with the names in Text by every path that
        /// changes the selection.
        /// </summary>
        private List<string> MyItems1 = new List<string>();



        /// <summary>
        /// While false, the TextChanged handler ignores typing; LocalLoad sets it to true at its
        /// end.
        /// </summary>
        public bool Loaded = false;
        /// <summary>
        /// True while the search popup is being shown and filtered; it blocks re-entry from
        /// TextChanged, list checks and the Enter handler.
        /// </summary>
        public bool InSearch = false;
        private ObdavoRibbonForm MyObdavoForm;
        public TreeComboBox()
        {
            __Styles.SetForm(this);
            Dalratra.Classes.Voids.PrepareForLanguage(this);
            // This runs before MyTree and MyPopup are created below, which works only because SetC
            // touches neither of them for Accounts.
            ControlsType = SearchControlType.Accounts;
            Btn = new Elegant.Ui.Button();
            Btn.TabStop = false;
            Btn.Size = new Size(25, this.Height);

            MyTree = new PopupAccountsTree();
            MyTree.MyView.AfterCheck += new TreeViewEventHandler(MyView_AfterCheck);


            MyPopup = new PopupAccountsSearch();
            this.TextChanged += new EventHandler(TreeComboBox_TextChanged);
            MyPopup.ResultsList.ItemChecked += new ItemCheckedEventHandler(MyPopup_ItemChecked);

            this.EnabledChanged += new EventHandler(TreeComboBox_EnabledChanged);
            MyPopup.VisibleChanged += new EventHandler(MyPopup_VisibleChanged);
            this.VisibleChanged += new EventHandler(TreeComboBox_VisibleChanged);

        }

        private void MyPopup_VisibleChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The getter clears the keys when Text is empty, so erasing the text also drops the
        /// selection the next time MyItems is read.
        /// </summary>
        public List<string> MyItems
        {
            get
            {
                if (Text.Length == 0) MyItems1.Clear();
                return MyItems1;
            }
            set
            {
                // Assignments made before the program has finished loading are ignored and leave
                // the current selection as it is.
                if (!ProgramProperties.ProgramLoaded) return;
                bool wasLoaded = Loaded;
                // Loaded is cleared so that each change to Text below does not open the search
                // popup; its earlier value is restored afterwards.
                Loaded = false;
                MyItems1.Clear();
                Text = "";
                if (value != null)
                {
                    string AccountsToTake;
                    foreach (string c in value)
                    {
                        MyItems1.Add(c);
                        AccountsToTake = "";
                        // Builds the column list from TextFields, skipping empty names; for Stors
                        // this gives ID, Seperator, StorNameField.
                        foreach (string fields in MyTree.MyView.TextFields)
                        {
                            if (fields.Length > 0)
                            {
                                if (AccountsToTake.Length > 0) AccountsToTake += Seperator;
                                AccountsToTake += fields;
                            }
                        }

                        if (Text.Length > 0) Text += SqlSeperator;
                        // Each key becomes a query of the form "<columns> FROM Stors WHERE ID =
                        // 5", and the string that comes back is appended to Text.
                        Text += Dalratra.Classes.Functions.GetString(string.Concat(new string[] { "", AccountsToTake, " FROM ", MyTree.MyView.TableName, " WHERE ID = ", c, "" }), DataAccessingType.NormalString);

                    }
                }
                Loaded = wasLoaded;
            }
        }

        /// <summary>
        /// Rebuilds the whole selection from the checked rows of the search list, each row's Name
        /// as the key and its Text as the name. Checks caused while a search is running are
        /// skipped.
        /// </summary>
        private void MyPopup_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (InSearch) return;
            Loaded = false;
            MyItems1.Clear();
            Text = "";
            foreach (ListViewItem c in MyPopup.ResultsList.CheckedItems)
            {
                MyItems1.Add(c.Name);
                if (Text.Length > 0) Text += SqlSeperator;
                Text += c.Text;
            }
            Loaded = true;
        }





        private void TreeComboBox_VisibleChanged(object sender, EventArgs e)
        {
            Btn.Visible = Visible;
        }

        private void TreeComboBox_EnabledChanged(object sender, EventArgs e)
        {
            MyTree.Hide();
        }

        private void TreeComboBox_TextChanged(object sender, EventArgs e)
        {
            // The popup position adds the form top, the control's top and height, a 35-pixel gap
            // and CustomTop. For example, form top 50, control top 120 and height 22 give Y = 227,
            // plus MainControl.Top when a container is set.
            if (!Loaded || InSearch) return;
            ObdavoRibbonForm MyForm = (ObdavoRibbonForm)this.FindForm();
            MyPopup.RightToLeftLayout = MyForm.RightToLeftLayout;
            MyPopup.RightToLeft = MyForm.RightToLeft;
            InSearch = true;
            if (!MyPopup.Visible)
            {
                int Aa = 0;
                int Bb = MyForm.Top + this.Top + this.Height + 35 + this.CustomTop;
                if (MainControl != null) Bb += MainControl.Top;
                if (Aa == 0)
                {
                    if (MainControl == null) Aa = GetForX(MyForm); else Aa = GetForX(MainControl);
                }

                MyPopup.SetColor(MyObdavoForm.obdavoPanel1.BackColor);
                MyPopup.Location = new Point(Aa, Bb);
                // The width covers the text box, the 3-pixel gap and the button, matching where
                // LocalLoad places the button.
                MyPopup.Width = Width + Btn.Width + 3;
                MyPopup.ResultsList.Columns[0].Width = MyPopup.Width - 40;

                MyPopup.Visible = true;
                MyPopup.Visible = true;
                MyForm.Refresh();

                // Moves the caret to the end so that typing goes on after the existing text.
                if (Text.Length > 0) SelectionStart = Text.Length;
            }
            // Filters the popup list by the whole current text, including names added by earlier
            // selections.
            MyPopup.SearchTxt(Text);
            InSearch = false;
        }

        
        /// <summary>
        /// Returns an empty string when Text is empty, even if keys are still stored. Otherwise
        /// each non-empty key becomes "SaveInField = key", and the parts are joined with
        /// LogicalOperations.And, so keys 3 and 7 give two equality terms joined by And.
        /// </summary>
        public string LoadCondition()
        {
            if (Text.Length == 0) return "";
            else
            {
                string addCond = "";
                if (MyItems1.Count > 0)
                {
                    foreach (string c in MyItems1)
                    {
                        if (c.Length > 0)
                        {
                            if (addCond.Length > 0) addCond += LogicalOperations.And;
                            addCond += SaveInField + " = " + c + "";

                        }
                    }
                }

                return addCond;
            }
        }
        private void MyView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Skipped while the view is checking nodes in bulk; otherwise the selection is rebuilt
            // from all checked nodes, not only from the one that changed.
            if (MyTree.MyView.IsCheckingNodes) return;
            Loaded = false;
            MyItems1.Clear(); Text = "";
            foreach (TreeNode c in MyTree.MyView.ChechedItems)
            {
                MyItems1.Add(c.Name);
                if (Text.Length > 0) Text += SqlSeperator;
                Text += c.Text;
            }
            Loaded = true;
        }

        /// <summary>
        /// Appends one entry without clearing the current selection or checking for a key already
        /// present, so adding the same key twice lists it twice.
        /// </summary>
        public void AddItem(string Txt, string aKey)
        {
            Loaded = false;
            MyItems1.Add(aKey);
            if (Text.Length > 0) Text += SqlSeperator;
            Text += Txt;
            Loaded = true;
        }
        public bool TakeAll
        {
            get { return MyTree.MyView.AllSelect; }
            set { MyTree.MyView.AllSelect = value; }
        }
        /// <summary>
        /// Must be called once the control is on an ObdavoRibbonForm, because the form from
        /// FindForm is cast to that type and its obdavoPanel1 and events are used.
        /// </summary>
        public void LocalLoad()
        {
            MyTree.PrepareMe();
            MyPopup.LocalLoad();

            MyObdavoForm = (ObdavoRibbonForm)this.FindForm();

            if (!Loaded)
            {
                // The Activated handler is attached only while Loaded is still false, so a call
                // made after loading does not attach it again.
                MyObdavoForm.Activated += new EventHandler(MyObdavoForm_Activated);
            }

            MyPopup.RightToLeftLayout = MyObdavoForm.RightToLeftLayout;
            MyPopup.RightToLeft = MyObdavoForm.RightToLeft;
            Btn.Top = this.Top;
            Btn.Text = "";
            // Places the button 3 pixels to the right of the text box, level with its top.
            Btn.Left = this.Left + this.Width + 3;
            Btn.TabStop = false;
            if (MyObdavoForm != null)
            {
                MyObdavoForm.Shown += new EventHandler(MyObdavoForm_Shown);
                MyObdavoForm.FormClosed += new FormClosedEventHandler(MyObdavoForm_FormClosed);
                this.Enter += new EventHandler(TreeComboBox_Enter);
                AutoSetTo();
                if (MainControl == null)
                {
                    ((Control)MyObdavoForm.obdavoPanel1).Controls.Add(Btn);
                }
                else
                {
                    MainControl.Controls.Add(Btn);
                    if (MainControl.GetType() == typeof(Dalratra.Controls.Ribbon.ObdavoGroupBox) && MainControl.RightToLeft == RightToLeft.Yes)
                    {
                        // In a right-to-left ObdavoGroupBox the button moves to the left side
                        // instead, 3 pixels before the text box.
                        Btn.Left = this.Left - this.Btn.Width - 3;
                    }
                }
                // The form's Resize and Move hide the popups only when AutoSetButtonLocation is
                // set; Click and SomethingHapend always hide them.
                if (AutoSetButtonLocation)
                {
                    MyObdavoForm.Resize += new EventHandler(MyObdavoForm_Resize);
                    MyObdavoForm.Move += new EventHandler(MyObdavoForm_Move);
                }
                MyObdavoForm.Click += new EventHandler(MyObdavoForm_Click);
                MyObdavoForm.SomethingHapend += new EventHandler(MyObdavoForm_SomethingHapend);
            }
            Btn.Click += new EventHandler(Btn_Click);

            Dalratra.Classes.Voids.PrepareForLanguage(MyTree);
            Dalratra.Classes.Voids.PrepareForLanguage(MyPopup);
            // Clears any text left from design time and shows the translated Word for the current
            // type as the banner.
            Text = ""; BannerText = Translator.Term(Word);
            MyTree.MyView.ReLoadMe();

            // Only from here on does typing in the box open and filter the search popup.
            Loaded = true;
        }

        private void TreeComboBox_Enter(object c, EventArgs e)
        {
            if (!InSearch) MyObdavoForm.ReCallActivation();
        }

        private void MyObdavoForm_FormClosed(object c, FormClosedEventArgs e)
        {
            // The tree and the popup are disposed together with the form, so neither can be shown
            // again after the form closes.
            MyTree.Dispose();
            MyPopup.Dispose();

        }

        private string valueKey = "";
        public string ValueKey
        {
            get { return valueKey; }
            set { valueKey = value; }
        }

        private void MyObdavoForm_Move(object c, EventArgs e)
        {
            HidePopups();
        }

        private void MyObdavoForm_Resize(object c, EventArgs e)
        {
            HidePopups();
        }

        private void MyObdavoForm_SomethingHapend(object c, EventArgs e)
        {
            HidePopups();
        }

        private void MyObdavoForm_Click(object c, EventArgs e)
        {
            HidePopups();
        }

        /// <summary>
        /// Both popups are hidden on form activation, move, resize, click and SomethingHapend, so a
        /// popup is never left floating at an old position.
        /// </summary>
        private void HidePopups()
        {
            MyTree.Hide();
            MyPopup.Hide();
        }

        private void MyObdavoForm_Activated(object c, EventArgs e)
        {
            HidePopups();
        }

        private void Btn_Click(object c, EventArgs e)
        {
            // Places and sizes the tree the same way the TextChanged handler places the search
            // popup, then shows it.
            ObdavoRibbonForm MyForm = (ObdavoRibbonForm)this.FindForm();

            MyTree.RightToLeftLayout = MyForm.RightToLeftLayout;
            MyTree.RightToLeft = MyForm.RightToLeft;

            int Aa = 0;
            int Bb = MyForm.Top + this.Top + this.Height + 35 + this.CustomTop;
            if (MainControl != null) Bb += MainControl.Top;

            if (Aa == 0)
            {
                if (MainControl == null) Aa = GetForX(MyForm); else Aa = GetForX (MainControl);
            }

            MyTree.SetColor(MyForm.obdavoPanel1.BackColor);
            MyTree.Location = new Point(Aa, Bb);
            MyTree.Width = this.Width + this.Btn.Width + 3;
            // Reading MyItems here also clears the keys if Text was erased, so an empty box opens
            // the tree with every item unchecked.
            if (MyItems.Count == 0)
            {
                MyTree.UncheckAllItems();
            }
            MyObdavoForm.ReCallActivation();
            MyTree.Show();
        }

        private bool autoSetButtonLocation = false;
        public bool AutoSetButtonLocation
        {
            get { return autoSetButtonLocation; }
            set { autoSetButtonLocation = value; }
        }


        private int customTop = 0;
        public int CustomTop
        {
            get { return customTop; }
            set { customTop = value; }
        }

        private int customLeft = 0;
        public int CustomLeft
        {
            get { return customLeft; }
            set { customLeft = value; }
        }

        /// <summary>
        /// CustomLeft wins when above zero. In right-to-left layout on an ObdavoPanel, X is the
        /// form's left plus the panel width minus the control's Left, width and button width; for
        /// example 100 + (800 − 500 − 200 − 25) = 175. Otherwise it is the form's left plus the
        /// container's and the control's Left plus 10, such as 100 + 0 + 50 + 10 = 160.
        /// </summary>
        private int GetForX(Control c)
        {
            if (this.CustomLeft > 0) return this.CustomLeft;
            else if (this.RightToLeft == RightToLeft.Yes)
            {
                if (c.GetType() == typeof(Dalratra.Controls.Ribbon.ObdavoPanel))
                {
                    return this.FindForm().Left + (c.Width - Left - this.Width - Btn.Width);
                }
                else
                {
                    return c.Left + Left;
                }
            }
            else
            {
                return this.FindForm().Left + c.Left + Left + 10;

            }
        }
        /// <summary>
        /// Makes the button follow the control's anchoring: when the control is anchored to the
        /// right, the button stays against the right edge. It runs in LocalLoad and again when the
        /// form is shown.
        /// </summary>
        private void AutoSetTo()
        {
            if (this.Anchor == (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right))
            {
                Btn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            }
            else if (this.Anchor == (AnchorStyles.Top | AnchorStyles.Right)) Btn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            else
            {
                Btn.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            }

        }

        private void MyObdavoForm_Shown(object c, EventArgs e)
        {
            AutoSetTo();
        }
    }
}
