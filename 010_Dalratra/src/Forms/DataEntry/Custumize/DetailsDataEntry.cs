/*
 * Shows a grid for entering detail rows of one card, chosen by card type and card ID. ShowMe
 * records the card, attaches a type-specific tools object, picks the save table and an optional
 * extra statement, then calls the base ShowMe. On the FormWillBeLoad event, LoadCardSettings reads
 * the card's title and name and applies its block rule to the grid's access levels. Load reloads
 * the rows, and FormLoaded prepares the grid for the current card ID.
 */
using System;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Custumize
{
    public class DetailsDataEntry : Dalratra.Forms.InheritsDalratra.DataForm
    {
        /// <summary>
        /// Set by ShowMe and read later by LoadCardSettings and the FormLoaded handler, so ShowMe
        /// has to run before those events.
        /// </summary>
        private ICardType CurrentCardType;
        private string CurrentCardID;
        private System.ComponentModel.IContainer components;
        internal Dalratra.Controls.EnterDataXtra.XtrAutoSaveGrid DetailsGrid;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtSaveAll;
        private Dalratra.Controls.Ribbon.XtrCheckBox ChkAutoSave;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtReloadData;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtClose;
        public Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtPrint;
        /// <summary>
        /// Raised once per ShowMe call, after any tools object for the card type has been created.
        /// </summary>
        internal event EventHandler AddingNewRowWillBeSet;
        public DetailsDataEntry()
        {
            CurrentCardType = ICardType.None;
            CurrentCardID = "";
            components = null;
            InitializeComponent();
            BtSaveAll.Image2 = BtSaveAll.Image = Dalratra.Classes.ProgramResource.FileSave;
            BtClose.Image2 = BtReloadData.Image = Dalratra.Properties.Resources.Remove;

            Load += DetailsDataEntry_Load;
            // Pasting into the grid turns auto save off (see DetailsGrid_BeforeDataPast).
            DetailsGrid.BeforeDataPast += DetailsGrid_BeforeDataPast;

            IsXtrDataEntry = false;

            BtReloadData.Image2 = BtReloadData.Image = Dalratra.Properties.Resources.Pic018;

            DetailsGrid.CheckForUniqueField = true;
        }

        private void DetailsGrid_BeforeDataPast(object sender, EventArgs e)
        {
            // Unchecking raises CheckedChanged, so BtAutoSave_Click turns the grid's AutoSave off
            // and shows BtSaveAll.
            ChkAutoSave.Checked = false;
        }

        private void DetailsDataEntry_Load(object sender, EventArgs e)
        {
            ReloadData();
        }

        public void ShowMe(ICardType CTp, string CardID, string ExtraCndt)
        {
            Dalratra.Classes.DatabaseVoids.LastOpenedForm = this;

            CurrentCardID = CardID;
            CurrentCardType = CTp;

            // Card types other than AgentsCards and Items create no tools object.
            switch (CurrentCardType)
            {
                case ICardType.AgentsCards:
                    new Dalratra.Forms.DataEntry.Custumize.Tools.DetailsDataEntryToolsForAgents(this);
                    break;
                case ICardType.Items:
                    new Dalratra.Forms.DataEntry.Custumize.Tools.DetailsDataEntryToolsForItems(this);
                    break;
            }
            // The tools made above turn on their row-save handling before rows can be added.
            if (AddingNewRowWillBeSet != null) AddingNewRowWillBeSet(this, EventArgs.Empty);

            // LoadCardSettings later derives the card's access level from the grid's SaveinTable,
            // so this value must be set before the settings load.
            SaveInTable = DetailsGrid.SaveinTable = Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.GetSaveInField(CTp);

            // The card ID is escaped and closed with a quote so it stays inside the SQL literal.
            // An empty result leaves the grid's extra statement as it was.
            string ExtraSqlStr = Dalratra.Classes.Functions.GetString(
                    global::StringTable.StringTable.GetString2(23686) + SqlText(CardID) + "'", DataAccessingType.Settings);

            if (!Dalratra.Classes.Functions.NoText(ExtraSqlStr))
            {
                DetailsGrid.ExtraOnShowStatement = ExtraSqlStr;
            }

            ShowMe();
        }

        /// <summary>
        /// Doubles single quotes so the value cannot end the literal early, so a'b becomes a''b.
        /// Null is treated as an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Only the first matching row is used. If there is no row, the title, name and access
        /// levels keep their current values.
        /// </summary>
        private void LoadCardSettings()
        {
            Dalratra.Classes.TBReader CardReader = Dalratra.Classes.Functions.GetTBReader(
                        global::StringTable.StringTable.GetString2(13334) + SqlText(CurrentCardID) + "'", DataAccessingType.Settings);

            if (CardReader.Read())
            {
                Text = CardReader.GetString("TC");
                Name = CardReader.GetString("SS");
                AccessLevel = Dalratra.Classes.DatabaseValues.CardAccessLevel(Dalratra.Classes.DatabaseValues.GetSourceType(DetailsGrid.SaveinTable).ToString());
                FourIntBoolString BlockRule
                 = Dalratra.Classes.DatabaseValues.GetBlockRule(this, Name);

                // Each of Int1 to Int4 that is above zero blocks browsing, inserting, updating or
                // deleting in turn. It zeroes every matching AccessLevel field and the grid level.
                // Otherwise the grid takes the card's own level.
                if (BlockRule.Bool)
                {
                    DetailsGrid.LoadWithSecurity = true;

                    if (BlockRule.Int1 > 0)
                        DetailsGrid.ViewLvl = AccessLevel.Browsing = AccessLevel.BrowsingUnPosted = AccessLevel.Browsing2 = AccessLevel.BrowsingUnPosted2 = 0;
                    else DetailsGrid.ViewLvl = AccessLevel.Browsing;

                    if (BlockRule.Int2 > 0)
                        DetailsGrid.InsertLvl = AccessLevel.Inserting = AccessLevel.InsertingUnPosted = AccessLevel.Inserting2 = AccessLevel.InsertingUnPosted2 = 0;
                    else DetailsGrid.InsertLvl = AccessLevel.Inserting;

                    if (BlockRule.Int3 > 0)
                        DetailsGrid.UpdateLvl = AccessLevel.Updating = AccessLevel.UpdatingUnPosted = AccessLevel.Updating2 = AccessLevel.UpdatingUnPosted2 = 0;
                    else DetailsGrid.UpdateLvl = AccessLevel.Updating;

                    if (BlockRule.Int4 > 0)
                    {
                        DetailsGrid.AllowDeleteRows = false;
                        AccessLevel.Deleting = AccessLevel.DeletingUnPosted = AccessLevel.Deleting2 = AccessLevel.DeletingUnPosted2 = 0;
                        // The grid's delete permission is already off here, and this handler also
                        // stops any delete that still reaches BeforeRowDeleted.
                        DetailsGrid.BeforeRowDeleted += DetailsGrid_BeforeRowDeleted;
                    }
                    else DetailsGrid.AllowDeleteRows = AccessLevel.Deleting > 0;
                }
            }
        }

        private void DetailsGrid_BeforeRowDeleted(object sender, Dalratra.Controls.EnterData.CancelRowEventArgs e)
        {
            // Shows a no-permission message and cancels the row deletion.
            Dalratra.Classes.Functions.MsgBox("لا يوجد لديك صلاحيات لحذف البيانات");
            e.Cancel = true;
        }

        private void DetailsDataEntry_FormLoaded(object sender, EventArgs e)
        {
            // Needs CurrentCardID, which ShowMe sets.
            Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.SetTv(DetailsGrid, CurrentCardID);
            DetailsGrid.PrepareFoceEnFields();
        }

        private void ReloadData()
        {
            Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.ShowData(DetailsGrid);

            // When security is on and inserting is not allowed, each row that is not expanded has
            // its ReadOnly flag reset to NotSet.
            if (DetailsGrid.LoadWithSecurity && DetailsGrid.InsertLvl < 1)
            {
                foreach (TenTec.Windows.iGridLib.iGRow iGR in DetailsGrid.Rows)
                {
                    if (!iGR.Expanded) iGR.ReadOnly = TenTec.Windows.iGridLib.iGBool.NotSet;
                }
            }
        }

        private void BtReloadData_Click(object sender, EventArgs e)
        {
            ReloadData();
        }

        private void BtSaveAll_Click(object sender, EventArgs e)
        {
            DetailsGrid.SaveAll();
        }

        private void BtAutoSave_Click(object sender, EventArgs e)
        {
            // The grid's AutoSave follows the checkbox, and the Save All button is visible only
            // when auto save is off. For example, unchecked gives AutoSave false and shows the
            // button.
            BtSaveAll.Visible = !(DetailsGrid.AutoSave = ChkAutoSave.Checked);
        }

        private void DetailsDataEntry_FormWillBeLoad(object sender, EventArgs e)
        {
            LoadCardSettings();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the events. The auto-save checkbox starts checked and
        /// BtSaveAll starts hidden, which matches the grid's AutoSave set to true.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DetailsGrid = new Dalratra.Controls.EnterDataXtra.XtrAutoSaveGrid();
            BtSaveAll = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            ChkAutoSave = new Dalratra.Controls.Ribbon.XtrCheckBox();
            BtReloadData = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            BtClose = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            BtPrint = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            ((System.ComponentModel.ISupportInitialize)(Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(DetailsGrid)).BeginInit();
            SuspendLayout();
            // 
            // DetailsGrid
            // 
            DetailsGrid.AfectRowSaveEvent = true;
            DetailsGrid.AllowAddRows = true;
            DetailsGrid.AllowDeleteRows = true;
            DetailsGrid.AllowUserToSortData = true;
            DetailsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            DetailsGrid.AutoLoadData = true;
            DetailsGrid.AutoSave = true;
            DetailsGrid.AutoSaveData = true;
            DetailsGrid.BackColor = System.Drawing.SystemColors.Window;
            DetailsGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
            DetailsGrid.ClearOnNew = true;
            DetailsGrid.CurrencyField = "";
            DetailsGrid.CustomShowSource = "";
            DetailsGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            DetailsGrid.GroupBox.Visible = true;
            DetailsGrid.Header.Height = 20;
            DetailsGrid.IsNeeded = true;
            DetailsGrid.Location = new System.Drawing.Point(7, 8);
            DetailsGrid.MainField = "";
            DetailsGrid.MinRowsCount = 100;
            DetailsGrid.Name = global::StringTable.StringTable.GetString2(3506);
            DetailsGrid.NeedToSetChange = true;
            DetailsGrid.NewVersionStyle = false;
            DetailsGrid.PreExpandedGroup = false;
            DetailsGrid.RecordGuideField = "SS";
            DetailsGrid.SaveinTable = "";
            DetailsGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            DetailsGrid.ShowDetailsRows = false;
            DetailsGrid.ShowNumbers = true;
            DetailsGrid.Size = new System.Drawing.Size(770, 446);
            DetailsGrid.TabIndex = 85;
            DetailsGrid.TreeCol = null;
            DetailsGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            DetailsGrid.UseProgramStyle = true;
            DetailsGrid.WindowKey = "";
            DetailsGrid.WithEvents = true;
            DetailsGrid.Word = "";
            // 
            // BtSaveAll
            // 
            BtSaveAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            BtSaveAll.Guid = global::StringTable.StringTable.GetString2(1230270);
            BtSaveAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            BtSaveAll.Location = new System.Drawing.Point(248, 462);
            BtSaveAll.MyCommand = FormCommand.None;
            BtSaveAll.Name = global::StringTable.StringTable.GetString2(112728);
            BtSaveAll.Size = new System.Drawing.Size(149, 24);
            BtSaveAll.TabIndex = 87;
            BtSaveAll.Text = "حفظ سجل";
            BtSaveAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            BtSaveAll.Visible = false;
            BtSaveAll.Word = "حفظ سجل";
            BtSaveAll.Click += BtSaveAll_Click;
            // 
            // ChkAutoSave
            // 
            ChkAutoSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            ChkAutoSave.Checked = true;
            ChkAutoSave.CheckState = System.Windows.Forms.CheckState.Checked;
            ChkAutoSave.Guid = global::StringTable.StringTable.GetString2(1230346);
            ChkAutoSave.Location = new System.Drawing.Point(9, 464);
            ChkAutoSave.Name = global::StringTable.StringTable.GetString2(145168);
            ChkAutoSave.Size = new System.Drawing.Size(108, 22);
            ChkAutoSave.TabIndex = 88;
            ChkAutoSave.Text = "حفظ تلقائى";
            ChkAutoSave.Word = "حفظ تلقائى";
            ChkAutoSave.CheckedChanged += BtAutoSave_Click;
            // 
            // BtReloadData
            // 
            BtReloadData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            BtReloadData.Guid = global::StringTable.StringTable.GetString2(1230422);
            BtReloadData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            BtReloadData.Location = new System.Drawing.Point(130, 462);
            BtReloadData.MyCommand = FormCommand.None;
            BtReloadData.Name = global::StringTable.StringTable.GetString2(329448);
            BtReloadData.Size = new System.Drawing.Size(108, 24);
            BtReloadData.TabIndex = 86;
            BtReloadData.Text = "تعديل الهيكلة";
            BtReloadData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            BtReloadData.Word = "تعديل الهيكلة";
            BtReloadData.Click += BtReloadData_Click;
            // 
            // BtClose
            // 
            BtClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            BtClose.Guid = global::StringTable.StringTable.GetString2(1230498);
            BtClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            BtClose.Location = new System.Drawing.Point(665, 462);
            BtClose.MyCommand = FormCommand.CloseForm;
            BtClose.Name = global::StringTable.StringTable.GetString2(19022);
            BtClose.Size = new System.Drawing.Size(110, 24);
            BtClose.TabIndex = 89;
            BtClose.Text = "إغلاق النافذة";
            BtClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            BtClose.Word = "إغلاق النافذة";
            // 
            // BtPrint
            // 
            BtPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            BtPrint.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            BtPrint.Guid = global::StringTable.StringTable.GetString2(1230574);
            BtPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            BtPrint.Location = new System.Drawing.Point(410, 462);
            BtPrint.MyCommand = FormCommand.RecordPrint;
            BtPrint.Name = "BtPrint";
            BtPrint.Size = new System.Drawing.Size(154, 24);
            BtPrint.TabIndex = 90;
            BtPrint.Text = "طباعة الصفحة";
            BtPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            BtPrint.Word = "طباعة الصفحة";
            // 
            // DetailsDataEntry
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(784, 492);
            Controls.Add(BtPrint);
            Controls.Add(BtClose);
            Controls.Add(BtSaveAll);
            Controls.Add(ChkAutoSave);
            Controls.Add(BtReloadData);
            Controls.Add(DetailsGrid);
            Name = "المقررات الشهرية";
            Text = "المقررات الشهرية";
            FormWillBeLoad += DetailsDataEntry_FormWillBeLoad;
            FormLoaded += DetailsDataEntry_FormLoaded;
            ((System.ComponentModel.ISupportInitialize)(Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(DetailsGrid)).EndInit();
            ResumeLayout(false);
        }
    }
}
