/*
 * Edits user account records in a data-entry form that the base form binds to a table, while the
 * password and group are written by hand. The constructor loads the string pool before building
 * controls, then adds a colour field placed next to the branch search field. On FormLoaded the
 * language and group lists are filled and the record-load and new-record handlers are attached. A
 * save is cancelled when the two password fields differ. After an insert, or an update that
 * changed the password, SysDataInsert writes the password derived with a date-based key, then the
 * group, and clears cached database properties.
 */
using System;
using System.Text;
using Dalratra.Classes;
using System.Data;
using System.Windows.Forms;
using XPExplorerBar;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Properties;

namespace Dalratra.Forms.DataEntry.Tools
{
    public class FrmUsersAdministration : FormDataEntryDalratra
    {
        private XtrDataColor xtrDataColor1;
        private System.ComponentModel.IContainer components = null;
        private Dalratra.Controls.EnterDataXtra.SecurityComboBox txtAgent;
        private Dalratra.Controls.EnterData.EnterCheckBoxData txtPass16;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText txtMail;
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo cmbGroup;
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo cbxLanguage;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData txtSearchGroups;
        private Dalratra.Controls.EnterDataDalratra.SpXtrDataText txtPass;
        private Dalratra.Controls.EnterDataDalratra.SpXtrDataText txtPass18;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText txtShortRemarks;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData txtOptionCardSearch;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData txtPosCardSearch;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText txtWorkPhone;
        private Dalratra.Controls.EnterData.EnterCheckBoxData txtPassValidity;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData txtErpCode;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData txtBranchesCardSearch;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData txtProjectCardSearch;

        #region Constructors
        public FrmUsersAdministration()
        {
            // The pool must be ready before InitializeComponent, which reads most ids, field names
            // and texts from it.
            StringLookup.StringPool.InitializeStrings();
                        
            components = null;

            InitializeComponent();
            SecurityCardName = StringLookup.StringPool.GetString2(52200);
            // Runs after InitializeComponent because it positions the new control from
            // txtBranchesCardSearch, which must already exist.
            AddControls();
        }

        private void AddControls()
        {
            xtrDataColor1 = new XtrDataColor();

            //==========> xtrDataColor1
            xtrDataColor1.SaveInField = StringLookup.StringPool.GetString2(52242);
            //Style
            xtrDataColor1.Size = new System.Drawing.Size(180, 23);
            // With the branch field at Y 227, this puts the colour field at (380, 225), beside it
            // and two pixels higher.
            xtrDataColor1.Location = new System.Drawing.Point(380, txtBranchesCardSearch.Top - 2);
            xtrDataColor1.Word = StringLookup.StringPool.GetString2(52264);
            this.Controls.Add(xtrDataColor1);
            
        }
        #endregion


        #region Data Loading
        private void FrmUsersAdministration_FormLoaded(object sender, System.EventArgs e)
        {
            FormLoad();
        }

        private void FormLoad()
        {

            foreach (IntAndString intAndString in ProgramProperties.SupportedLanguages(true))
                cbxLanguage.AddItem(intAndString.IntValue, intAndString.StringValue, (System.Drawing.Image)null);

            //Fill Groups
            TBReader tbrGroups = Functions.GetTBReader(StringLookup.StringPool.GetString2(84260), DataAccessingType.Query);
            // Each group row adds its key column as the item value. The display text uses the
            // column for the active language and falls back to the other column when that one is
            // empty (NoText), so a row with only one name filled in still shows a name.
            while (tbrGroups.Read())
                cmbGroup.AddItem(tbrGroups[StringLookup.StringPool.GetString2(6330)], ProgramLanguage.IsSecondLang ?
                    (Functions.NoText(tbrGroups[StringLookup.StringPool.GetString2(52376)]) ?
                        tbrGroups.GetString(StringLookup.StringPool.GetString2(7012)) :
                        tbrGroups.GetString(StringLookup.StringPool.GetString2(52376))) :
                    (Functions.NoText(tbrGroups[StringLookup.StringPool.GetString2(7012)]) ?
                        tbrGroups.GetString(StringLookup.StringPool.GetString2(52376)) :
                        tbrGroups.GetString(StringLookup.StringPool.GetString2(7012))), (System.Drawing.Image)null);

            // This is a chained assignment: the language combo gets index 0 first, then the group
            // combo gets the same value, so both start on their first item.
            cmbGroup.SelectedIndex = cbxLanguage.SelectedIndex = 0;
            BooleanPropertySetter.Apply(cbxLanguage, false, BooleanPropertySetter.Editable);
            BooleanPropertySetter.Apply(cmbGroup, false, BooleanPropertySetter.Editable);
            //======>Eevents
            AfterRecordLoad += new EventHandler(FrmUsersAdministration_AfterRecordLoad);
            // These are attached here rather than in InitializeComponent, so they only run once
            // FormLoaded has fired.
            DataRecordNew += new EventHandler(FrmUsersAdministration_DataRecordNew);

        }

        void FrmUsersAdministration_DataRecordNew(object sender, EventArgs e)
        {
            // A new record always gets editable password fields, whatever AfterRecordLoad set for
            // the previous record.
            txtPass.Enabled = txtPass18.Enabled = true;
        }
        #endregion

        #region User Control

        private void FrmUsersAdministration_BeforeDataSave(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancels the save when the password fields differ; CheckPass marks both fields with
            // ShowError first.
            e.Cancel = !CheckPass();
        }

        private bool CheckPass()
        {
            // This is a plain text comparison. After AfterRecordLoad both fields hold the same
            // placeholder, so an untouched record passes.
            if (txtPass.Text != txtPass18.Text)
            {
                ShowError(txtPass); 
                ShowError(txtPass18);
                return false;
            }
            else
                return true;
        }

        private void FrmUsersAdministration_DataInsertedSuccessfully(object sender, EventArgs e)
        {
            // An insert always writes the password, even when the user left the field untouched.
            SysDataInsert(CurrentGuide, true);
        }

        private void FrmUsersAdministration_DataUpdateSuccessfully(object sender, EventArgs e)
        {
            // An update rewrites the password only when the user edited txtPass.
            SysDataInsert(CurrentGuide, txtPass.DataChanged);
        }

        private void SysDataInsert(string saveGuid, bool updatePass)
        {
            if (updatePass)
            {
                // This is reached only from the insert path with an untouched field; it clears the
                // value before Text is read for GetPass below.
                if (!txtPass.DataChanged)
                    txtPass.Value = string.Empty;

                DataTable table = Functions.GetTable(
                    StringLookup.StringPool.GetString2(52406) +
                    saveGuid +
                    StringLookup.StringPool.GetString2(1378),
                    DataAccessingType.Table);

                // Only the first row is read, so the query must return a row for saveGuid or
                // Rows[0] throws.
                DateTime lastChange = Convert.ToDateTime(table.Rows[0][StringLookup.StringPool.GetString2(52482)]);

                double lastChangeValue = lastChange.ToOADate();

                // An OLE Automation date counts days from 30 Dec 1899, so 1 Jan 1900 06:00 gives
                // 2.25 and the key becomes "2.25" followed by the guid. ToString uses the current
                // culture, so a comma decimal separator changes the key.
                string pass = lastChangeValue.ToString() + saveGuid;
                //Database Sys Update
                Functions.ExcuteThis(
                    StringLookup.StringPool.GetString2(84328) + Functions.GetPass(txtPass.Text, pass) + StringLookup.StringPool.GetString2(52570) +
                    saveGuid +
                    StringLookup.StringPool.GetString2(1378));
            }
            // This runs on every save, password or not. It reads a date for the record and passes
            // it, as OLE Automation date text, with the selected group to UpdateGruop.
            DateTime ticSys = Convert.ToDateTime(Functions.GetObject(
                StringLookup.StringPool.GetString2(52608) +
                CurrentGuide +  
                StringLookup.StringPool.GetString2(1378), 
                DataAccessingType.Query));

            double ticsSys = ticSys.ToOADate();

            DatabaseVoids.UpdateGruop(ticsSys.ToString(),
                cmbGroup.Value, 
                saveGuid);

            DatabaseProperties.ClearProperties();
        }

        void FrmUsersAdministration_AfterRecordLoad(object sender, EventArgs e)
        {
            // Only the admin group, or users viewing their own record, can edit the password
            // fields.
            txtPass.Enabled = txtPass18.Enabled = Statics.IsAdminGroup ||
                CurrentGuide == Statics.CurrentUser;

            // Both fields get the same pool placeholder, so CheckPass passes unless one of them is
            // edited.
            txtPass.Value = txtPass18.Value = StringLookup.StringPool.GetString2(32290);
            // cmbGroup has an empty SaveInField, so its value is looked up by the record guid
            // after each load and written back through UpdateGruop.
            cmbGroup.SetValue(Functions.GetString( 
                StringLookup.StringPool.GetString2(52892) +
                CurrentGuide + 
                StringLookup.StringPool.GetString2(1378), 
                DataAccessingType.Query));

            // Delete is disabled when the loaded record is the signed-in user's own.
            if (CurrentGuide == Statics.CurrentUser)
                BtnDelete.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fields. SaveInTable and GuideField bind the form to its table and key column,
        /// and the save and load events wired near the end drive the handlers above. Each
        /// SetChildIndex(…, 0) brings that control to the front, so txtProjectCardSearch ends up
        /// topmost.
        /// </summary>
        private void InitializeComponent() 
        {
            this.txtAgent = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            this.txtPass16 = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.txtMail = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.cmbGroup = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.cbxLanguage = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.txtSearchGroups = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.txtPass = new Dalratra.Controls.EnterDataDalratra.SpXtrDataText();
            this.txtPass18 = new Dalratra.Controls.EnterDataDalratra.SpXtrDataText();
            this.txtShortRemarks = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtOptionCardSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.txtPosCardSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.txtWorkPhone = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtPassValidity = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.txtErpCode = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.txtBranchesCardSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.txtProjectCardSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            ((System.ComponentModel.ISupportInitialize)(Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(532, 318);
            this.BtnClose.TabIndex = 14;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(438, 318);
            this.BtnDelete.TabIndex = 13;
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(344, 318);
            this.BtnUpdate.TabIndex = 12;
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(250, 318);
            this.BtnNew.TabIndex = 11;
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(156, 318);
            this.BtnInsert.TabIndex = 10;
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(61, 317);
            this.BtnPrint.TabIndex = 9;
            // 
            // txtAgent
            // 
            this.txtAgent.DrawMode = System.Windows.Forms.DrawMode.Normal;
            BooleanPropertySetter.Apply(this.txtAgent, false, BooleanPropertySetter.DroppedDown);
            BooleanPropertySetter.Apply(this.txtAgent, false, BooleanPropertySetter.Editable);
            this.txtAgent.FormatInfo = null;
            this.txtAgent.FormatString = "";
            this.txtAgent.FormattingEnabled = false;
            this.txtAgent.Id = StringLookup.StringPool.GetString2(84400);
            this.txtAgent.ItemHeight = 23;
            PropertySetter.Apply(this.txtAgent, StringLookup.StringPool.GetString2(49756), PropertySetter.KeyTip);
            this.txtAgent.LabelText = StringLookup.StringPool.GetString2(19754);
            this.txtAgent.Location = new System.Drawing.Point(10, 10);
            this.txtAgent.Name = StringLookup.StringPool.GetString2(31138);
            this.txtAgent.Size = new System.Drawing.Size(223, 21);
            this.txtAgent.Sorted = false;
            this.txtAgent.TabIndex = 0;
            this.txtAgent.TabStop = false;
            this.txtAgent.TextEditorWidth = 135;
            // 
            // txtPass16
            // 
            this.txtPass16.CommandKey = "";
            this.txtPass16.DefaultValue = false;
            this.txtPass16.Id = StringLookup.StringPool.GetString2(84476);
            this.txtPass16.Location = new System.Drawing.Point(479, 72);
            this.txtPass16.Name = StringLookup.StringPool.GetString2(50978);
            this.txtPass16.SaveInField = StringLookup.StringPool.GetString2(51018);
            this.txtPass16.Size = new System.Drawing.Size(121, 21);
            this.txtPass16.TabIndex = 8;
            this.txtPass16.Text = "Change password on next logon";
            this.txtPass16.Value = 0;
            this.txtPass16.Word = "Change password on next logon";
            // 
            // txtMail
            // 
            this.txtMail.ActivateAltAction = false;
            this.txtMail.CharsList = "";
            this.txtMail.ClearOnNew = true;
            this.txtMail.Id = StringLookup.StringPool.GetString2(84552);
            this.txtMail.IsNeeded = true;
            this.txtMail.IsUnique = true;
            PropertySetter.Apply(this.txtMail, StringLookup.StringPool.GetString2(49756), PropertySetter.KeyTip);
            this.txtMail.LabelText = "E-Mail";
            this.txtMail.Location = new System.Drawing.Point(10, 72);
            this.txtMail.MaxLength = 256;
            this.txtMail.Name = "txtMail";
            this.txtMail.RelatedLabel = null;
            this.txtMail.ReserveWord = "";
            this.txtMail.SaveInField = StringLookup.StringPool.GetString2(50882);
            this.txtMail.Size = new System.Drawing.Size(415, 21);
            this.txtMail.TabIndex = 2;
            this.txtMail.TextEditorWidth = 340;
            this.txtMail.ValueEquation = "";
            this.txtMail.Word = "E-Mail";
            // 
            // cmbGroup
            // 
            this.cmbGroup.ClearOnNew = false;
            this.cmbGroup.DataValue = null;
            this.cmbGroup.DefaultValue = null;
            this.cmbGroup.DisplayMemberIsTerm = false;
            this.cmbGroup.DrawMode = System.Windows.Forms.DrawMode.Normal;
            BooleanPropertySetter.Apply(this.cmbGroup, false, BooleanPropertySetter.DroppedDown);
            BooleanPropertySetter.Apply(this.cmbGroup, false, BooleanPropertySetter.Editable);
            this.cmbGroup.FormatInfo = null;
            this.cmbGroup.FormatString = "";
            this.cmbGroup.FormattingEnabled = false;
            this.cmbGroup.Id = StringLookup.StringPool.GetString2(84628);
            this.cmbGroup.IsNeeded = true;
            PropertySetter.Apply(this.cmbGroup, StringLookup.StringPool.GetString2(49756), PropertySetter.KeyTip);
            this.cmbGroup.LabelText = "Group";
            this.cmbGroup.Location = new System.Drawing.Point(10, 41);
            this.cmbGroup.Name = StringLookup.StringPool.GetString2(49782);
            this.cmbGroup.OrderField = "Description";
            this.cmbGroup.ReserveWord = "";
            this.cmbGroup.SaveInField = "";
            this.cmbGroup.SearchCondition = "";
            this.cmbGroup.Size = new System.Drawing.Size(293, 21);
            this.cmbGroup.Sorted = false;
            this.cmbGroup.SourceStatement = "";
            this.cmbGroup.TabIndex = 1;
            this.cmbGroup.TextEditorWidth = 205;
            this.cmbGroup.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.cmbGroup.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.cmbGroup.Word = "Group";
            // 
            // cbxLanguage
            // 
            this.cbxLanguage.ClearOnNew = false;
            this.cbxLanguage.DataValue = null;
            this.cbxLanguage.DefaultValue = null;
            this.cbxLanguage.DisplayMemberIsTerm = false;
            this.cbxLanguage.DrawMode = System.Windows.Forms.DrawMode.Normal;
            BooleanPropertySetter.Apply(this.cbxLanguage, false, BooleanPropertySetter.DroppedDown);
            BooleanPropertySetter.Apply(this.cbxLanguage, false, BooleanPropertySetter.Editable);
            this.cbxLanguage.FormatInfo = null;
            this.cbxLanguage.FormatString = "";
            this.cbxLanguage.FormattingEnabled = false;
            this.cbxLanguage.Id = StringLookup.StringPool.GetString2(84704);
            this.cbxLanguage.IsNeeded = false;
            PropertySetter.Apply(this.cbxLanguage, StringLookup.StringPool.GetString2(49756), PropertySetter.KeyTip);
            this.cbxLanguage.LabelText = "Language";
            this.cbxLanguage.Location = new System.Drawing.Point(10, 134);
            this.cbxLanguage.Name = StringLookup.StringPool.GetString2(50356);
            this.cbxLanguage.OrderField = "Description";
            this.cbxLanguage.ReserveWord = "";
            this.cbxLanguage.SaveInField = StringLookup.StringPool.GetString2(50382);
            this.cbxLanguage.SearchCondition = "";
            this.cbxLanguage.Size = new System.Drawing.Size(262, 21);
            this.cbxLanguage.Sorted = false;
            this.cbxLanguage.SourceStatement = "";
            this.cbxLanguage.TabIndex = 5;
            this.cbxLanguage.TextEditorWidth = 174;
            this.cbxLanguage.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.cbxLanguage.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.cbxLanguage.Word = "Language";
            // 
            // txtSearchGroups
            // 
            this.txtSearchGroups.ClearOnNew = true;
            this.txtSearchGroups.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.txtSearchGroups.DefaultValue = "";
            this.txtSearchGroups.Id = StringLookup.StringPool.GetString2(84780);
            this.txtSearchGroups.IsNeeded = false;
            this.txtSearchGroups.IsUnique = false;
            PropertySetter.Apply(this.txtSearchGroups, StringLookup.StringPool.GetString2(49756), PropertySetter.KeyTip);
            this.txtSearchGroups.LabelText = "Search Cards Group";
            this.txtSearchGroups.Location = new System.Drawing.Point(320, 165);
            this.txtSearchGroups.MaxLength = 256;
            this.txtSearchGroups.Name = "txtSearchGroups";
            this.txtSearchGroups.RelatedLabel = null;
            this.txtSearchGroups.SaveInField = StringLookup.StringPool.GetString2(23290);
            this.txtSearchGroups.SearchAutoType = ICardType.POSTypes;
            this.txtSearchGroups.SearchCondition = "";
            this.txtSearchGroups.SearchType = Dalratra.Controls.SearchType.Normal;
            this.txtSearchGroups.Size = new System.Drawing.Size(262, 21);
            this.txtSearchGroups.TabIndex = 6;
            this.txtSearchGroups.Text = StringLookup.StringPool.GetString2(8186);
            this.txtSearchGroups.TextEditorWidth = 187;
            this.txtSearchGroups.Value = "";
            this.txtSearchGroups.ValueEquation = "";
            this.txtSearchGroups.Word = "Search Cards Group";
            // 
            // txtPass
            // 
            this.txtPass.ActivateAltAction = false;
            this.txtPass.CharsList = "";
            this.txtPass.ClearOnNew = true;
            this.txtPass.Id = StringLookup.StringPool.GetString2(84856);
            this.txtPass.IsNeeded = false;
            this.txtPass.IsUnique = false;
            PropertySetter.Apply(this.txtPass, StringLookup.StringPool.GetString2(49756), PropertySetter.KeyTip);
            this.txtPass.LabelText = "Password";
            this.txtPass.Location = new System.Drawing.Point(11, 103);
            this.txtPass.MaxLength = 256;
            this.txtPass.Name = "txtPass";
            this.txtPass.PasswordChar = '*';
            this.txtPass.RelatedLabel = null;
            this.txtPass.ReserveWord = "";
            this.txtPass.SaveInField = "";
            this.txtPass.Size = new System.Drawing.Size(261, 21);
            this.txtPass.TabIndex = 3;
            this.txtPass.TextEditorWidth = 186;
            this.txtPass.Value = "";
            this.txtPass.ValueEquation = "";
            this.txtPass.Word = "Password";
            // 
            // txtPass18
            // 
            this.txtPass18.ActivateAltAction = false;
            this.txtPass18.CharsList = "";
            this.txtPass18.ClearOnNew = true;
            this.txtPass18.Id = StringLookup.StringPool.GetString2(84932);
            this.txtPass18.IsNeeded = false;
            this.txtPass18.IsUnique = false;
            PropertySetter.Apply(this.txtPass18, StringLookup.StringPool.GetString2(49756), PropertySetter.KeyTip);
            this.txtPass18.LabelText = "Confirm password";
            this.txtPass18.Location = new System.Drawing.Point(321, 103);
            this.txtPass18.MaxLength = 256;
            this.txtPass18.Name = "txtPass18";
            this.txtPass18.PasswordChar = '*';
            this.txtPass18.RelatedLabel = null;
            this.txtPass18.ReserveWord = "";
            this.txtPass18.SaveInField = "";
            this.txtPass18.Size = new System.Drawing.Size(261, 21);
            this.txtPass18.TabIndex = 4;
            this.txtPass18.TextEditorWidth = 186;
            this.txtPass18.Value = "";
            this.txtPass18.ValueEquation = "";
            this.txtPass18.Word = "Confirm password";
            // 
            // txtShortRemarks
            // 
            this.txtShortRemarks.ActivateAltAction = false;
            this.txtShortRemarks.CharsList = "";
            this.txtShortRemarks.ClearOnNew = true;
            this.txtShortRemarks.Id = StringLookup.StringPool.GetString2(85008);
            this.txtShortRemarks.IsNeeded = false;
            this.txtShortRemarks.IsUnique = false;
            PropertySetter.Apply(this.txtShortRemarks, StringLookup.StringPool.GetString2(49756), PropertySetter.KeyTip);
            this.txtShortRemarks.LabelText = "Remarks";
            this.txtShortRemarks.Location = new System.Drawing.Point(10, 258);
            this.txtShortRemarks.MaxLength = 256;
            this.txtShortRemarks.Multiline = true;
            this.txtShortRemarks.Name = "txtShortRemarks";
            this.txtShortRemarks.RelatedLabel = null;
            this.txtShortRemarks.ReserveWord = "";
            this.txtShortRemarks.SaveInField = "Remarks";
            this.txtShortRemarks.Size = new System.Drawing.Size(590, 50);
            this.txtShortRemarks.TabIndex = 7;
            this.txtShortRemarks.TextEditorWidth = 515;
            this.txtShortRemarks.ValueEquation = "";
            this.txtShortRemarks.Word = "Remarks";
            // 
            // txtOptionCardSearch
            // 
            this.txtOptionCardSearch.ClearOnNew = true;
            this.txtOptionCardSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.txtOptionCardSearch.DefaultValue = "";
            this.txtOptionCardSearch.Id = StringLookup.StringPool.GetString2(85084);
            this.txtOptionCardSearch.IsNeeded = false;
            this.txtOptionCardSearch.IsUnique = false;
            PropertySetter.Apply(this.txtOptionCardSearch, StringLookup.StringPool.GetString2(49756), PropertySetter.KeyTip);
            this.txtOptionCardSearch.LabelText = "Search Options";
            this.txtOptionCardSearch.Location = new System.Drawing.Point(10, 165);
            this.txtOptionCardSearch.MaxLength = 256;
            this.txtOptionCardSearch.Name = "txtOptionCardSearch";
            this.txtOptionCardSearch.RelatedLabel = null;
            this.txtOptionCardSearch.SaveInField = StringLookup.StringPool.GetString2(79848);
            this.txtOptionCardSearch.SearchAutoType = ICardType.AgentsCards;
            this.txtOptionCardSearch.SearchCondition = "";
            this.txtOptionCardSearch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.txtOptionCardSearch.Size = new System.Drawing.Size(262, 21);
            this.txtOptionCardSearch.TabIndex = 6;
            this.txtOptionCardSearch.Text = StringLookup.StringPool.GetString2(8186);
            this.txtOptionCardSearch.TextEditorWidth = 187;
            this.txtOptionCardSearch.Value = "";
            this.txtOptionCardSearch.ValueEquation = "";
            this.txtOptionCardSearch.Word = "Search Options";
            // 
            // txtPosCardSearch
            // 
            this.txtPosCardSearch.ClearOnNew = true;
            this.txtPosCardSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.txtPosCardSearch.DefaultValue = "";
            this.txtPosCardSearch.Id = StringLookup.StringPool.GetString2(85184);
            this.txtPosCardSearch.IsNeeded = false;
            this.txtPosCardSearch.IsUnique = false;
            PropertySetter.Apply(this.txtPosCardSearch, StringLookup.StringPool.GetString2(49756), PropertySetter.KeyTip);
            this.txtPosCardSearch.LabelText = "Default POS";
            this.txtPosCardSearch.Location = new System.Drawing.Point(321, 134);
            this.txtPosCardSearch.MaxLength = 256;
            this.txtPosCardSearch.Name = "txtPosCardSearch";
            this.txtPosCardSearch.RelatedLabel = null;
            this.txtPosCardSearch.SaveInField = StringLookup.StringPool.GetString2(85290);
            this.txtPosCardSearch.SearchAutoType = ICardType.OptionCard;
            this.txtPosCardSearch.SearchCondition = "";
            this.txtPosCardSearch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.txtPosCardSearch.Size = new System.Drawing.Size(261, 21);
            this.txtPosCardSearch.TabIndex = 6;
            this.txtPosCardSearch.Text = StringLookup.StringPool.GetString2(8186);
            this.txtPosCardSearch.TextEditorWidth = 186;
            this.txtPosCardSearch.Value = "";
            this.txtPosCardSearch.ValueEquation = "";
            this.txtPosCardSearch.Word = "Default POS";
            // 
            // txtWorkPhone
            // 
            this.txtWorkPhone.ActivateAltAction = false;
            this.txtWorkPhone.CharsList = "";
            this.txtWorkPhone.ClearOnNew = true;
            this.txtWorkPhone.Id = StringLookup.StringPool.GetString2(85316);
            this.txtWorkPhone.IsNeeded = false;
            this.txtWorkPhone.IsUnique = true;
            PropertySetter.Apply(this.txtWorkPhone, StringLookup.StringPool.GetString2(49756), PropertySetter.KeyTip);
            this.txtWorkPhone.LabelText = "Work Phone";
            this.txtWorkPhone.Location = new System.Drawing.Point(321, 41);
            this.txtWorkPhone.MaxLength = 256;
            this.txtWorkPhone.Name = "txtWorkPhone";
            this.txtWorkPhone.RelatedLabel = null;
            this.txtWorkPhone.ReserveWord = "";
            this.txtWorkPhone.SaveInField = "WorkPhone";
            this.txtWorkPhone.Size = new System.Drawing.Size(279, 21);
            this.txtWorkPhone.TabIndex = 2;
            this.txtWorkPhone.TextEditorWidth = 204;
            this.txtWorkPhone.ValueEquation = "";
            this.txtWorkPhone.Word = "Work Phone";
            // 
            // txtPassValidity
            // 
            this.txtPassValidity.CommandKey = "";
            this.txtPassValidity.DefaultValue = false;
            this.txtPassValidity.Id = StringLookup.StringPool.GetString2(85414);
            this.txtPassValidity.Location = new System.Drawing.Point(239, 10);
            this.txtPassValidity.Name = StringLookup.StringPool.GetString2(73694);
            this.txtPassValidity.SaveInField = "PassValidity";
            this.txtPassValidity.Size = new System.Drawing.Size(95, 21);
            this.txtPassValidity.TabIndex = 8;
            this.txtPassValidity.Text = "View Account";
            this.txtPassValidity.Value = 0;
            this.txtPassValidity.Word = "View Account";
            // 
            // txtErpCode
            // 
            this.txtErpCode.ClearOnNew = true;
            this.txtErpCode.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.txtErpCode.DefaultValue = "";
            this.txtErpCode.Id = StringLookup.StringPool.GetString2(85536);
            this.txtErpCode.IsNeeded = false;
            this.txtErpCode.IsUnique = false;
            PropertySetter.Apply(this.txtErpCode, StringLookup.StringPool.GetString2(49756), PropertySetter.KeyTip);
            this.txtErpCode.LabelText = "Cost Center Search";
            this.txtErpCode.Location = new System.Drawing.Point(10, 196);
            this.txtErpCode.MaxLength = 256;
            this.txtErpCode.Name = "txtErpCode";
            this.txtErpCode.RelatedLabel = null;
            this.txtErpCode.SaveInField = StringLookup.StringPool.GetString2(85612);
            this.txtErpCode.SearchAutoType = ICardType.CostCenters;
            this.txtErpCode.SearchCondition = "";
            this.txtErpCode.SearchType = Dalratra.Controls.SearchType.Normal;
            this.txtErpCode.Size = new System.Drawing.Size(262, 21);
            this.txtErpCode.TabIndex = 15;
            this.txtErpCode.Text = StringLookup.StringPool.GetString2(8186);
            this.txtErpCode.TextEditorWidth = 187;
            this.txtErpCode.Value = "";
            this.txtErpCode.ValueEquation = "";
            this.txtErpCode.Word = "Cost Center Search";
            // 
            // txtBranchesCardSearch
            // 
            this.txtBranchesCardSearch.ClearOnNew = true;
            this.txtBranchesCardSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.txtBranchesCardSearch.DefaultValue = "";
            this.txtBranchesCardSearch.Id = StringLookup.StringPool.GetString2(85646);
            this.txtBranchesCardSearch.IsNeeded = false;
            this.txtBranchesCardSearch.IsUnique = false;
            PropertySetter.Apply(this.txtBranchesCardSearch, StringLookup.StringPool.GetString2(49756), PropertySetter.KeyTip);
            this.txtBranchesCardSearch.LabelText = "Default Branch";
            this.txtBranchesCardSearch.Location = new System.Drawing.Point(10, 227);
            this.txtBranchesCardSearch.MaxLength = 256;
            this.txtBranchesCardSearch.Name = "txtBranchesCardSearch";
            this.txtBranchesCardSearch.RelatedLabel = null;
            this.txtBranchesCardSearch.SaveInField = StringLookup.StringPool.GetString2(85722);
            this.txtBranchesCardSearch.SearchAutoType = ICardType.Branches;
            this.txtBranchesCardSearch.SearchCondition = "";
            this.txtBranchesCardSearch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.txtBranchesCardSearch.Size = new System.Drawing.Size(262, 21);
            this.txtBranchesCardSearch.TabIndex = 16;
            this.txtBranchesCardSearch.Text = StringLookup.StringPool.GetString2(8186);
            this.txtBranchesCardSearch.TextEditorWidth = 187;
            this.txtBranchesCardSearch.Value = "";
            this.txtBranchesCardSearch.ValueEquation = "";
            this.txtBranchesCardSearch.Word = "Default Branch";
            // 
            // txtProjectCardSearch
            // 
            this.txtProjectCardSearch.ClearOnNew = true;
            this.txtProjectCardSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.txtProjectCardSearch.DefaultValue = "";
            this.txtProjectCardSearch.Id = StringLookup.StringPool.GetString2(85748);
            this.txtProjectCardSearch.IsNeeded = false;
            this.txtProjectCardSearch.IsUnique = false;
            PropertySetter.Apply(this.txtProjectCardSearch, StringLookup.StringPool.GetString2(49756), PropertySetter.KeyTip);
            this.txtProjectCardSearch.LabelText = "Default Project";
            this.txtProjectCardSearch.Location = new System.Drawing.Point(320, 196);
            this.txtProjectCardSearch.MaxLength = 256;
            this.txtProjectCardSearch.Name = "txtProjectCardSearch";
            this.txtProjectCardSearch.RelatedLabel = null;
            this.txtProjectCardSearch.SaveInField = StringLookup.StringPool.GetString2(85824);
            this.txtProjectCardSearch.SearchAutoType = ICardType.Projects;
            this.txtProjectCardSearch.SearchCondition = "";
            this.txtProjectCardSearch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.txtProjectCardSearch.Size = new System.Drawing.Size(262, 21);
            this.txtProjectCardSearch.TabIndex = 16;
            this.txtProjectCardSearch.Text = StringLookup.StringPool.GetString2(8186);
            this.txtProjectCardSearch.TextEditorWidth = 187;
            this.txtProjectCardSearch.Value = "";
            this.txtProjectCardSearch.ValueEquation = "";
            this.txtProjectCardSearch.Word = "Default Project";
            // 
            // FrmUsersAdministration
            //
            this.AllowPrinting = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(628, 348);
            this.Controls.Add(this.txtProjectCardSearch);
            this.Controls.Add(this.txtBranchesCardSearch);
            this.Controls.Add(this.txtErpCode);
            this.Controls.Add(this.txtPosCardSearch);
            this.Controls.Add(this.txtOptionCardSearch);
            this.Controls.Add(this.txtSearchGroups);
            this.Controls.Add(this.cbxLanguage);
            this.Controls.Add(this.cmbGroup);
            this.Controls.Add(this.txtPass18);
            this.Controls.Add(this.txtPass);
            this.Controls.Add(this.txtShortRemarks);
            this.Controls.Add(this.txtWorkPhone);
            this.Controls.Add(this.txtMail);
            this.Controls.Add(this.txtPassValidity);
            this.Controls.Add(this.txtPass16);
            this.Controls.Add(this.txtAgent);
            this.GuideField = "AgNum";
            this.Name = "FrmUsersAdministration";
            this.SaveInTable = "Agents";
            this.Text = "Agents Cards";
            this.Word = "Agents Cards";
            this.BeforeDataSave += new System.ComponentModel.CancelEventHandler(this.FrmUsersAdministration_BeforeDataSave);
            this.DataUpdateSuccessfully += new System.EventHandler(this.FrmUsersAdministration_DataUpdateSuccessfully);
            this.DataInsertedSuccessfully += new System.EventHandler(this.FrmUsersAdministration_DataInsertedSuccessfully);
            this.FormLoaded += new System.EventHandler(this.FrmUsersAdministration_FormLoaded);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.txtAgent, 0);
            this.Controls.SetChildIndex(this.txtPass16, 0);
            this.Controls.SetChildIndex(this.txtPassValidity, 0);
            this.Controls.SetChildIndex(this.txtMail, 0);
            this.Controls.SetChildIndex(this.txtWorkPhone, 0);
            this.Controls.SetChildIndex(this.txtShortRemarks, 0);
            this.Controls.SetChildIndex(this.txtPass, 0);
            this.Controls.SetChildIndex(this.txtPass18, 0);
            this.Controls.SetChildIndex(this.cmbGroup, 0);
            this.Controls.SetChildIndex(this.cbxLanguage, 0);
            this.Controls.SetChildIndex(this.txtSearchGroups, 0);
            this.Controls.SetChildIndex(this.txtOptionCardSearch, 0);
            this.Controls.SetChildIndex(this.txtPosCardSearch, 0);
            this.Controls.SetChildIndex(this.txtErpCode, 0);
            this.Controls.SetChildIndex(this.txtBranchesCardSearch, 0);
            this.Controls.SetChildIndex(this.txtProjectCardSearch, 0);
            ((System.ComponentModel.ISupportInitialize)(Errp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
