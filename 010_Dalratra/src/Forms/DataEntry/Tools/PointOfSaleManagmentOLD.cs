/*
 * Builds a point-of-sale settings data-entry form. The constructor adds controls to obdavoPanel1
 * in code: a hidden store-setting combo, a sales-point search box and five search fields. It also
 * adds ordering menu items under deleteMenuItem and hooks the record-show, insert and update
 * events. Inserts and updates are cancelled when the source and target combos rest on the same
 * non-first row. SaveTvs and LoadAllData store and reload the tree, font options and logicprofile
 * settings keyed by the current record.
 */
namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class PointOfSaleManagmentOLD : Dalratra.Forms.Inherits.FormDataEntry
    {
        private void InitializeFirstCombo()
        {
            Dalratra.Controls.EnterData.EnterComboData comboUsertype = new Dalratra.Controls.EnterData.EnterComboData();
            comboUsertype.Location = new System.Drawing.Point(226, 126);
            comboUsertype.Size = new System.Drawing.Size(247, 21);
            // Created hidden, so it takes no space on the panel until something else makes it
            // visible.
            comboUsertype.Visible = false;
            comboUsertype.Word = "customer_type";
            comboUsertype.SaveInField = "log_default_usertype";
            comboUsertype.Text = "Database";
            obdavoPanel1.Controls.Add(comboUsertype);
            // The first row is a fixed ID 1 labelled 'Not Needed'; the rest are stor_setting rows
            // whose store type has is_production = 0.
            System.Data.DataTable TheTable = Classes.Functions.GetTable("SELECT 1 AS ID,'<'+translate_Lang('Not Needed')+'>' AS NAME  UNION ALL SELECT ID,NAME FROM stor_setting where stor_type_ID IN (select ID FROM stor_type WHERE is_production=0);", DataAccessingType.Normal);
            // The new row sets only column 1 (NAME), so its ID stays DBNull. Inserting it at
            // position 0 makes the list read: the 'Select Items' prompt, then 'Not Needed', then
            // the settings.
            System.Data.DataRow DR = TheTable.NewRow();
            DR[1] = Dalratra.Classes.ProgramLanguage.Term("Select Items");
            TheTable.Rows.InsertAt(DR, 0);
            // ValueType is set before DataSource, so the combo already uses ValueMember mode when
            // the table is bound.
            comboUsertype.ValueType = Dalratra.Controls.EnterData.ComboValueType.ValueMember;
            comboUsertype.DataSource = TheTable;
            comboUsertype.DisplayMember = "NAME";
            comboUsertype.ValueMember = "ID";
        }
        private void InitializeSearchBox()
        {
            Dalratra.Controls.EnterData.EnterBySearch logstore = new Dalratra.Controls.EnterData.EnterBySearch();
            logstore.IsNeeded = false;
            logstore.Word = "Sales Point";
            logstore.ReturnFields = "NAME+' '+FAMILY";
            logstore.SearchFor = SearchControlType.Stors;
            logstore.SearchIDField = "ID";
            logstore.SearchinFields = "NAME+' '+FAMILY";
            logstore.SearchSource = "SELECT ID,NAME FROM stors WHERE type=2";
            logstore.Text = "Suggest";
            logstore.SaveInField = "";
            logstore.Location = new System.Drawing.Point(530, 43);
            logstore.Size = new System.Drawing.Size(250, 21);
            logstore.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            // This replaces the empty SaveInField set a few lines above, so the control saves into
            // user_ID.
            logstore.SaveInField = "user_ID";
            obdavoPanel1.Controls.Add(logstore);
        }
        public PointOfSaleManagmentOLD()
        {
            // components is cleared before InitializeComponent, so the designer code starts from
            // an empty container.
            this.components = null;
            InitializeComponent();
            dataSource.AddItem("POS management", "You can set time after which the button should be enabled: Logout required: 5 min, Logout required including clock-out: 5 min and Shift needs to be closed: 5 min.");
            dataSource.AddItem("stor", "Limit to store");
            dataSource.AddItem("stors", "Store that should be POS related");
            // Set after InitializeComponent, so this size overrides the one from the designer.
            lookupSearch.Size = new System.Drawing.Size(208, 21);
            InitializeFirstCombo();
            InitializeSearchBox();
            // The first argument becomes the item's Text, and OnMenuItemClick uses that Text as
            // the tree's ordering key.
            AddMenuItem("log_print_email_ticket", "print_and_email_ticket");
            AddMenuItem("DBSequenceStart", "less_billsnb");
            AddMenuItem("log_item_search_wait", "log_item_search_wait");
            AddMenuItem("log_customer_0_default_customer", "log_customer_0_default_customer");
            AddMenuItem("log_operator_0_default_operator", "log_operator_0_default_operator");
            AddMenuItem("stor_stor_0_default_stor", "stor_stor_0_default_stor");
            AddMenuItem("log_default_<unselected>", "log_default_<unselected>");
            AddMenuItem("log_logout_0_no_button_click", "log_logout_0_no_button_click");
            // Registered before the dynamic fields exist; LoadData2 then runs before every record
            // is shown.
            BeforeShowRecord += new System.ComponentModel.CancelEventHandler(this.OnBeforeShowRecord);
            // Runs for i = 1 to 5, giving controls named Field 1 to Field 5 that save into
            // log_field_1 to log_field_5.
            for (int i = 1; i < 6; i++)
            {
                Dalratra.Controls.EnterData.EnterBySearch field = new Dalratra.Controls.EnterData.EnterBySearch();
                field.AlwaysSearch = false;
                field.AutoSave = true;
                field.AutoSetButtonLeft = true;
                field.ClearOnNew = true;
                field.DefaultKey = "";
                field.IsNeeded = false;
                field.Text = "Field";
                // Odd i goes in the left column (x 225) and even i in the right (x 532). Every two
                // fields move down a row: i 1 and 2 at y 290, 3 and 4 at 315, and 5 at 340 on the
                // left.
                field.Location = new System.Drawing.Point(i % 2 > 0 ? 225 : 532, i > 4 ? 340 : (i > 2 ? 315 : 290));
                field.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
                field.Name = "Field " + i;
                field.ReturnFields = "CardNumber";
                field.SaveInField = "log_field_" + i;
                field.SearchFor = SearchControlType.Others;
                field.SearchIDField = "ID";
                field.SearchinFields = "CardNumber";
                field.SearchSource = "SELECT NAME+' '+FAMILY FROM dbo.storeowner WHERE ID IN (0,1)";
                field.Size = new System.Drawing.Size(270, 21);
                field.Word = "Setting field " + i;
                obdavoPanel1.Controls.Add(field);
            }
            // Inserts and updates share one check, and a false result cancels the save.
            this.BeforeDataInsert += new System.ComponentModel.CancelEventHandler(this.OnBeforeDataInsert);
            this.BeforeDataUpdate += new System.ComponentModel.CancelEventHandler(this.OnBeforeDataUpdate);

        }
        private void OnBeforeDataUpdate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !ValidateSelections();
        }
        private void OnBeforeDataInsert(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !ValidateSelections();
        }
        private bool ValidateSelections()
        {
            // While targetCombo is hidden, no comparison is made and any selection passes.
            if (targetCombo.Visible)
            {
                // Compares positions, not IDs; both combos list the same rows in the same order,
                // so equal positions mean the same store. Two matching positions are refused even
                // when both are -1 (nothing selected), but both may rest on the first 'Not Needed' row.
                if (sourceCombo.SelectedIndex == targetCombo.SelectedIndex && sourceCombo.SelectedIndex != 0)
                {
                    ShowError(sourceCombo);
                    ShowError(targetCombo);
                    return false;
                }
            }
            return true;
        }
        private void OnBeforeShowRecord(object sender, System.ComponentModel.CancelEventArgs e)
        {
            LoadData2();
        }

        /// <summary>
        /// Menu fills Text and DataMember fills Word; each item is added to the drop-down of
        /// deleteMenuItem.
        /// </summary>
        private void AddMenuItem(string Menu, string DataMember)
        {
            Dalratra.Controls.VSControls.ObdavoToolStripItem TheItem = new Dalratra.Controls.VSControls.ObdavoToolStripItem();
            TheItem.Word = DataMember;
            TheItem.Text = Menu;
            TheItem.Click += new System.EventHandler(this.OnMenuItemClick);
            deleteMenuItem.DropDown.Items.Add(TheItem);
        }
        private void OnMenuItemClick(object sender, System.EventArgs e)
        {
            // sender is the clicked menu item. For example, clicking "DBSequenceStart" sets
            // TreeOrderBy to "DBSequenceStart" before the tree reloads.
            ItemTree.TreeOrderBy = ((System.Windows.Forms.ToolStripItem)sender).Text;
            ItemTree.LoadMain();
        }

        private void LoadComboData()
        {
            // Both combos receive the same rows in the same order, which is what lets
            // ValidateSelections compare positions.
            System.Data.DataTable TheTable = Classes.Functions.GetTable("SELECT 1 AS ID,'<'+translate_Lang('Not Needed')+'>' AS NAME  UNION ALL SELECT ID,NAME FROM stor_setting;", DataAccessingType.Normal);
            targetCombo.DisplayMember = sourceCombo.DisplayMember = "NAME";
            targetCombo.ValueMember = sourceCombo.ValueMember = "ID";
            sourceCombo.DataSource = TheTable;
            // The target binds to CopyFromTable's result rather than to TheTable itself. Two
            // combos bound to one DataTable on a form share a single currency position, so their
            // selections would move together.
            targetCombo.DataSource = Dalratra.Classes.Functions.CopyFromTable(TheTable);

        }
        private void LoadGroupCombo()
        {
            // Only stores with storenature_ID 5 are read. Each NAME is built as the ID, two
            // spaces, a dash, two spaces, then the translated name: ID 12 named X gives "12  -
            // X".
            System.Data.DataTable STORTable = Classes.Functions.GetTable("SELECT ID,CONVERT(NVARCHAR(15), ID) + '  -  ' + dbo.translate_Lang(NAME) AS NAME FROM dbo.stor WHERE (storenature_ID = 5)", DataAccessingType.Normal);
            // The new column is untyped, so it defaults to string, and it is filled row by row
            // below for display.
            STORTable.Columns.Add("SortName");
            foreach (System.Data.DataRow dtr in STORTable.Rows)
            {
                dtr["SortName"] = Translator.Term(dtr["NAME"].ToString());
            }
            ModeCombo.ValueMember = "ID";
            ModeCombo.DisplayMember = "SortName";
            ModeCombo.DataSource = STORTable;
        }

        /// <summary>
        /// Runs DatabaseOperations.LoadPOS only after the form has closed, so it sees whatever was
        /// saved while the form was open.
        /// </summary>
        private void OnFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            Dalratra.Classes.DatabaseOperations.LoadPOS();
        }

        private void LoadTypeCombo()
        {
            // DataTable column lookups ignore case when names are unique, so "Title" below finds
            // the selected title column.
            System.Data.DataTable POStypeTable = Classes.Functions.GetTable("SELECT id,title FROM POS_Type", DataAccessingType.Normal);
            POStypeTable.Columns.Add("SortName");
            foreach (System.Data.DataRow dtr in POStypeTable.Rows)
            {
                dtr["SortName"] = Translator.Term(dtr["Title"].ToString());
            }
            PeriodCombo.DisplayMember = "SortName";
            PeriodCombo.ValueMember = "ID";
            PeriodCombo.DataSource = POStypeTable;
        }

        /// <summary>
        /// ItemContextMenu.PrepareMe runs before the menu appears, so it can set up the menu for
        /// the current state.
        /// </summary>
        private void OnContextMenuOpening(object sender, System.EventArgs e)
        {
            ItemContextMenu.PrepareMe();
        }

        /// <summary>
        /// Saving follows a fixed order: the tree, then logicprofile, then the bills query, then
        /// the header and body font options.
        /// </summary>
        public void SaveTvs()
        {
            // With CurrentID 7 this builds "( 7 = POSsetting_ID )", which is then placed into the
            // WHERE clauses below.
            string Guide = "( " + CurrentID + " = POSsetting_ID )";
            ItemTree.SaveData(CurrentGuide);
            // The count returns a number compared as a double. tvID is reset to 0 only when at
            // least one 'POS' logicprofile row exists for this setting.
            if (Classes.Functions.GetNumber("SELECT COUNT(*) FROM logicprofile WHERE " + Guide + " AND tvname4print = 'POS'", DataAccessingType.Direct) > 0d)
            {
                Dalratra.Classes.Functions.ExcuteThis("UPDATE logicprofile SET tvID = 0 WHERE " + Guide + " AND tvname4print = 'POS'");
            }
            Classes.DatabaseVoids.BuildNewBillsQry(CurrentGuide);
            if (Classes.Functions.GetNumber("SELECT COUNT(*) FROM logicprofile WHERE isnewPOSgridformat=1 AND " + CurrentGuide + " = POSType", DataAccessingType.Direct) == 0d) Classes.Functions.ExcuteThis("UPDATE logicprofile SET isnewPOSgridformat=0 WHERE POSType = " + CurrentGuide);
            HeaderFontOptions.SaveData(CurrentGuide);
            BodyFontOptions.SaveData(CurrentGuide);
        }


        /// <summary>
        /// Loads the same pieces that SaveTvs stores, all keyed by CurrentGuide, and enables the
        /// Add and Print buttons once the tree is loaded.
        /// </summary>
        private void LoadAllData()
        {
            ItemTree.LoadData(CurrentGuide);
            AddButton.Enabled = true;
            PrintButton.Enabled = true;
            BodyFontOptions.LoadButtonData(CurrentGuide);
            HeaderFontOptions.LoadButtonData(CurrentGuide);
        }

    }
}
