/*
 * Runs a student data-entry form on top of FormDataEntryDalratra: the constructor builds the
 * controls and hooks a mail lost-focus handler and a pre-insert handler, Load checks a setting and
 * defines the grid, and Shown fills option combos and sets which fields are required. Load and the
 * pre-insert handler share the KeysToSave entry under one string-table key: Load writes it and the
 * insert handler reads it back, so Load must run before any insert. The grid's context-menu items
 * and the course-request action open other records or forms through DatabaseVoids.RunCommand, and
 * the request form's closing reloads the grid for CurrentGuide.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Elegant.Ui;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.DalratraControls;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.SP.Education
{
  public partial class FrmStudents : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
  {
		#region Designer
		/// <summary>
		/// Holds designer components; the constructor sets it to null before InitializeComponent,
		/// and Dispose releases it only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber xtrDataNumber1;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrAccountName;
		private ObdavoGroupBox obdavoGroupBox3;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrDataText1;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText XtrFirstInCountryDatee;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrDataText2;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText XtrBooBirthDescriptione;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrDataText3;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText XtrVisaNumberDatee;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrDataText4;
		private Dalratra.Controls.EnterDataXtra.XtrDataDate XtrBirthDate;
		private ObdavoGroupBox obdavoGroupBox2;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrDataText5;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrDataText6;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrDataText7;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrDataText8;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrDataText9;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrDataText10;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrDataText11;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrDataText12;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrMail;
		private Dalratra.Controls.EnterDataXtra.SecurityComboBox securityComboBox1;
		private ObdavoButton obdavoButton1;
		private EnterImageData enterImageData1;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData xtrSearchData1;
		private ObdavoGroupBox obdavoGroupBox4;
		private ObdavoGroupBox obdavoGroupBox5;
		private ObdavoGroupBox obdavoGroupBox6;
		private Dalratra.Controls.EnterDataDalratra.XtrCategorySelector xtrCategorySelector1;
		private Dalratra.Controls.EnterDataDalratra.XtrCategorySelector xtrCategorySelector2;
		private Dalratra.Controls.EnterDataDalratra.XtrCategorySelector xtrCategorySelector3;
		private ObdavoGroupBox obdavoGroupBox7;
		private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid xtrEnterDataGrid1;
		private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle1;
		private TenTec.Windows.iGridLib.iGColHdrStyle iGColHdrStyle1;
		private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle2;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton xtrButton1;
		private Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio xtrDataRadio1;
		private Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio xtrDataRadio2;
		private ObdavoLabel obdavoLabel2;
		private ObdavoNavigationBar obdavoNavigationBar1;
		private Separator separator1;
		private ObdavoToggleButton obdavoToggleButton1;
		private Separator separator2;
		private ObdavoGroupBox obdavoGroupBox8;
		private ObdavoGroupBox obdavoGroupBox9;
		private ObdavoToggleButton obdavoToggleButton2;
		private Separator separator3;
		private ObdavoGroupBox obdavoGroupBox10;
		private Dalratra.Controls.EnterDataDalratra.XtrDataCombo xtrDataCombo5;
		private Dalratra.Controls.EnterDataDalratra.XtrDataCombo xtrDataCombo4;
		private Dalratra.Controls.EnterDataDalratra.XtrDataCombo xtrDataCombo3;
		private Dalratra.Controls.EnterDataDalratra.XtrDataCombo xtrDataCombo2;
		private Dalratra.Controls.EnterDataDalratra.XtrDataCombo xtrDataCombo1;
		private ObdavoToggleButton obdavoToggleButton3;
		private Separator separator4;
		private Dalratra.Controls.EnterDataXtra.XtrDataDate XtrBookSubscribee;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrDataText13;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrDataText14;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrDataText15;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrDataText16;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrDataText17;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrDataText18;
		#endregion
        public FrmStudents()
        {
            // String-table lookups are made ready before InitializeComponent and before every
            // GetString2 call below, since captions and keys all come from that table.
            StringTable.StringTable.InitializeStrings();
            this.components = null;
            InitializeComponent();
            this.CardSecurityType = global::CardSecurityType.Card;
            SecurityCardName = StringTable.StringTable.GetString2(150138);
            // The mail box gets the shared FormOperations.TxMail_LostFocus handler through slot
            // 13, so leaving the field runs the common mail handling.
            SlotHolderAM.AttachHandler(xtrMail, new System.EventHandler(Dalratra.Classes.FormOperations.TxMail_LostFocus), SlotHolderAM.Slot13);
            this.DataWillBeInserted += new BooleanEventHandler(FrmStudent_DataWillBeInserted);
        }

        /// <summary>
        /// Runs just before a record is inserted and adds one computed value to ExtraToSave, which
        /// is saved together with the form's own fields.
        /// </summary>
        void FrmStudent_DataWillBeInserted(object c, BooleanEventArgs e)
        {
            // The account is built from the upper-cased account-name text plus a string fetched by
            // a command query; that query is built around the KeysToSave value that
            // FrmStudent_Load stored under the same key.
            this.ExtraToSave[StringTable.StringTable.GetString2(147080)] = Dalratra.Classes.DatabaseValues.BuidAccount(TextProxy.ToUpperText(xtrAccountName, TextProxy.LabelText), Dalratra.Classes.Functions.GetString(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(549072), KeysToSave[StringTable.StringTable.GetString2(145844)], StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.Command));
        }

        void FrmStudent_Shown(object c, EventArgs e)
        {
            // Fills the five option combos in turn; d picks the option number, so each combo reads
            // its own configured option.
            FillOptionCombo(xtrDataCombo1, 1);
            FillOptionCombo(xtrDataCombo2, 2);
            FillOptionCombo(xtrDataCombo3, 3);
            FillOptionCombo(xtrDataCombo4, 4);
            FillOptionCombo(xtrDataCombo5, 5);

            // When this general database flag is true, the three text fields become optional and
            // the account name is enabled and editable; otherwise AddThreeTextLocker takes charge
            // of the same three fields and the account name.
            if (DatabaseProperties.GeneralProperties.GetBoolean(StringTable.StringTable.GetString2(657298)))
            {
                this.XtrFirstInCountryDatee.IsNeeded = XtrVisaNumberDatee.IsNeeded = this.XtrBooBirthDescriptione.IsNeeded = false;
                ProductFields.Apply(xtrAccountName, true, ProductFields.Enabled);
                MenuItems.SetFlag(xtrAccountName, false, MenuItems.ReadOnly);
            }
            else Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.AddThreeTextLocker(this, XtrFirstInCountryDatee, XtrVisaNumberDatee, XtrBooBirthDescriptione, xtrAccountName);
        }

        /// <summary>
        /// Sets up one option combo from a database option whose key ends in the formatted number
        /// d, so d = 3 reads a different option than d = 1; if the test on the option value fails,
        /// the combo is left as it is.
        /// </summary>
        private void FillOptionCombo(Dalratra.Controls.EnterDataDalratra.XtrDataCombo comboContainer, int d)
        {
            string languageID = DatabaseProperties.GetXtrStrinOption(UploadLimiter.MergeText(StringTable.StringTable.GetString2(795478), NumberFormatter.Format(ref d, StringTable.StringTable.GetString2(45252), NumberFormatter.ToStringCall), UploadLimiter.Concat), StringTable.StringTable.GetString2(144390));
            // The combo is only filled when ProductCategories.Compare on the option value returns
            // more than 1.
            if (ProductCategories.Compare(languageID, ProductCategories.Length) > 1)
            {
                // The option value goes into two queries: one returns the caption shown as the
                // combo's label, the other a reader with the items to list.
                string title = Dalratra.Classes.Functions.GetString(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(45558), languageID, StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.Command);
                CommandHolder.Apply(comboContainer, title, CommandHolder.LabelText);
                Dalratra.Classes.TBReader dataData = Dalratra.Classes.Functions.GetTBReader(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(45652), languageID, StringTable.StringTable.GetString2(795520), InstanceHolder26.Concat), DataAccessingType.Reader);
                while (dataData.Read()) comboContainer.AddItem(dataData[0], dataData.GetString(StringTable.StringTable.GetString2(7012)), (System.Drawing.Image)null);
                SlotHolderV.Apply(comboContainer, true, SlotHolderV.Visible);
                // After the combo is made visible, its resolved primary control is also made
                // visible, but only when the WorkbookHolder check on that control returns false.
                if (!WorkbookHolder.MoveNext(SessionHolder.Resolve(comboContainer, SessionHolder.Primary), WorkbookHolder.Visible2))
                SlotHolderV.Apply(SessionHolder.Resolve(comboContainer, SessionHolder.Primary), true, SlotHolderV.Visible);
            }
        }
        
        /// <summary>
        /// Reads a setting value, stops the form from opening when the check on that value returns
        /// 0, and then defines the related-records grid.
        /// </summary>
        private void FrmStudent_Load(object c, EventArgs e)
        {
            string languageID = Dalratra.Classes.Functions.GetString(StringTable.StringTable.GetString2(795568), DataAccessingType.Setting);
            // There is no return after CancelOpenForm is set, so the KeysToSave entry and the grid
            // columns below are still set up.
            if (ProductCategories.Compare(languageID, ProductCategories.Length) == 0)
            {
                Dalratra.Classes.Functions.MsgBox(StringTable.StringTable.GetString2(141356));
                this.CancelOpenForm = true;
            }
            // This stored value is the one the pre-insert handler reads back to build the account.
            KeysToSave[StringTable.StringTable.GetString2(145844)] = languageID;
            // The grid gets six columns in order: number, text, number, two dates in the database
            // short-date format, and text; each text and date column is 125 wide.
            xtrEnterDataGrid1.AddNumber(StringTable.StringTable.GetString2(242868), Translator.Term(StringTable.StringTable.GetString2(150778)), false, "", "", StringTable.StringTable.GetString2(10162));
            xtrEnterDataGrid1.AddTextColumn(StringTable.StringTable.GetString2(795700), Translator.Term(StringTable.StringTable.GetString2(87694)), 125, false);
            xtrEnterDataGrid1.AddNumber(StringTable.StringTable.GetString2(19160), Translator.Term(StringTable.StringTable.GetString2(795718)), false, "", "", StringTable.StringTable.GetString2(10162));
            xtrEnterDataGrid1.AddDateColumn(StringTable.StringTable.GetString2(325182), StringTable.StringTable.GetString2(117932), 125, false, DatabaseProperties.ShortDateFormat);
            xtrEnterDataGrid1.AddDateColumn(StringTable.StringTable.GetString2(86222), StringTable.StringTable.GetString2(118146), 125, false, DatabaseProperties.ShortDateFormat);
            xtrEnterDataGrid1.AddTextColumn(StringTable.StringTable.GetString2(795748), StringTable.StringTable.GetString2(795768), 125, false);
            // Two context-menu items are added to the grid, and each one is wired through its
            // Click slot to one of the open handlers below.
            SlotHolderAM.AttachHandler(xtrEnterDataGrid1.AddMenuItem(StringTable.StringTable.GetString2(795798), StringTable.StringTable.GetString2(795822), true), new System.EventHandler(this.MenuOpenRelated_Click), SlotHolderAM.Click);
            SlotHolderAM.AttachHandler(xtrEnterDataGrid1.AddMenuItem(StringTable.StringTable.GetString2(795848), StringTable.StringTable.GetString2(795882), true), new System.EventHandler(this.MenuOpenRequest_Click), SlotHolderAM.Click);
        }

        /// <summary>
        /// Opens the record for the current grid row; it does nothing when no row is current or
        /// when the check on the row value does not return more than 5.
        /// </summary>
        private void MenuOpenRequest_Click(object c, System.EventArgs e)
        {
            if (StateHolder28.Get(xtrEnterDataGrid1, StateHolder28.CurRow) == null) return;
            // The current row value is upper-cased and turned into a string before it is checked
            // and passed on.
            string iD = Dalratra.Classes.Functions.CString(TextProxy.ToUpperText(StateHolder28.Get(xtrEnterDataGrid1, StateHolder28.CurRow), TextProxy.ValueKind));
            if (ProductCategories.Compare(iD, ProductCategories.Length) > 5)
            {
                Dalratra.Classes.DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(795918), 0, iD, "");
            }
        }

        /// <summary>
        /// Like MenuOpenRequest_Click, but it first turns the row value into a second id with a
        /// command query and checks that id again before opening it.
        /// </summary>
        void MenuOpenRelated_Click(object c, System.EventArgs e)
        {
            if (StateHolder28.Get(xtrEnterDataGrid1, StateHolder28.CurRow) == null) return;
            string iD = Dalratra.Classes.Functions.CString(TextProxy.ToUpperText(StateHolder28.Get(xtrEnterDataGrid1, StateHolder28.CurRow), TextProxy.ValueKind));
            if (ProductCategories.Compare(iD, ProductCategories.Length) > 5)
            {
                iD = Dalratra.Classes.Functions.GetString(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(795958), iD, StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.Command);
                // The second check stops a failed or short lookup result from being passed on to
                // RunCommand.
                if (ProductCategories.Compare(iD, ProductCategories.Length) > 5) Dalratra.Classes.DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(796064), 0, iD, "");
            }
        }

        private void ButtonRun_Click(object c, System.EventArgs e)
        {
            // Runs a statement built from CurrentGuide wrapped in two string-table fragments;
            // MenuRun_Click builds and runs the same statement.
            Dalratra.Classes.Functions.ExcuteThis(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(346234), CurrentGuide, StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat));
        }

        /// <summary>
        /// Opens a course-request form for the current record, fills it with defaults and reloads
        /// the grid when it closes; it returns at once when the check on CurrentGuide returns less
        /// than 5.
        /// </summary>
        private void AddCourseRequest_Click(object c, System.EventArgs e)
        {
            if (ProductCategories.Compare(CurrentGuide, ProductCategories.Length) < 5) return;
            // The cast throws InvalidCastException if RunCommand returns a form of any other type.
            FrmWantCource form = (FrmWantCource)Dalratra.Classes.DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(795918));
            FormClosingBinder.Attach(form, new System.Windows.Forms.FormClosingEventHandler(Edit_DataSavedSucssefuly), FormClosingBinder.FormClosing);
            // The agent search defaults to the current record, and the contra-account search
            // defaults to that agent's account.
            form.SrhAgent.DefaultValue = CurrentGuide;
            form.SrhContraAccount.DefaultValue = Dalratra.Classes.DatabaseValues.AgentAccount(CurrentGuide);
            Dalratra.Controls.EnterDataXtra.XtrSearchData agentSearch = form.SrhAgent;
            // Both search fields are made read-only or left editable together, based on one check
            // on CurrentGuide.
            bool locked = ProductCategories.Compare(CurrentGuide, ProductCategories.Length) > 2;
            MenuItems.SetFlag(form.SrhContraAccount, locked, MenuItems.ReadOnly);
            MenuItems.SetFlag(agentSearch, locked, MenuItems.ReadOnly);
        }

        /// <summary>
        /// Runs when the request form closes and reloads the grid rows for CurrentGuide, so a new
        /// request shows up without reopening this form.
        /// </summary>
        void Edit_DataSavedSucssefuly(object c, System.Windows.Forms.FormClosingEventArgs e)
        {
            Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.ShowGridData(xtrEnterDataGrid1, CurrentGuide);
        }

        private void MenuRun_Click(object c, System.EventArgs e)
        {
            Dalratra.Classes.Functions.ExcuteThis(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(346234), CurrentGuide, StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat));
        }

        private void NoAction_Click(object c, System.EventArgs e)
        {
        }

        /// <summary>
        /// Deletes the stored image file for the current record after the user confirms; it does
        /// nothing when the stored file name is empty.
        /// </summary>
        private void DeleteImage_Click(object c, System.EventArgs e)
        {
            string imageFile = MyReader.GetString(StringTable.StringTable.GetString2(147080));
            if (!Dalratra.Classes.Functions.NoText(imageFile) && Dalratra.Classes.Functions.BooleanMessegeYesNo(StringTable.StringTable.GetString2(796082)))
            {
                try
                {
                    // A failed delete is caught and shown to the user as a message box instead of
                    // being thrown, and the stored file name is left as it is.
                    Dalratra.Classes.Functions.DeleteThis(4, imageFile, false);
                }
                catch { Dalratra.Classes.Functions.MsgBox(StringTable.StringTable.GetString2(210860)); }
            }
        }

        #region Designer
		/// <summary>
		/// Releases the designer components when disposing is true and always calls the base
		/// Dispose, so the base form is released even when components is null.
		/// </summary>
		protected override void Dispose(bool disposing) 
		{
			if (disposing && (this.components != null)) 
			{
				ComponentDisposer.Apply(this.components, ComponentDisposer.DisposeAction);
			}
			base.Dispose(disposing);
		}
		#endregion
    }
}
