/*
 * Builds the main window: the constructor creates the nine style entries, picks the window icon by
 * program type, fills the style combo and then restores the saved style from
 * ProgramProperties.DefaultStyle. Choosing a style closes open forms, loads the matching embedded
 * skin and saves the combo index back to ProgramProperties. Ribbon buttons hand off to
 * DatabaseOperations and Voids. When shown, the form either reopens the saved quick-open database
 * or asks the user to pick one. A calendar popup and a date text box keep each other in sync, with
 * a flag so that typing is not reformatted.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;
using Elegant.Ui.Samples.ControlsSample;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.Settings;
using Dalratra.Forms.Tools;
using Dalratra.Properties;
using Launcher;

namespace Dalratra
{
    public partial class FrmMain : MnForm
    {
        public FrmMain()
        {
            // StyleIndex reports this field, which starts at 0; the combo's selection is stored
            // separately in ProgramProperties.DefaultStyle.
            SelectedStyleIndex = 0;
            // Every Theme object must exist before ConfigureStyleCombo runs, because the combo
            // holds these exact instances and OnStyleChanged matches on them by reference.
            mainTheme = new Theme("Office 2007 Blue", Resources.Office2007Blue);
            accentTheme = new Theme("Office 2007 Black", Resources.Office2007Black);
            office2007SilverTheme = new Theme("Office 2007 Silver", Resources.Office2007Silver);
            headerTheme = new Theme("Office 2010 Blue", Resources.Office2010Blue);
            blue32x32Theme = new Theme("Blue", Resources.Blue32x32);
            black32x32Theme = new Theme("Black", Resources.Black32x32);
            ribbonTheme = new Theme("Silver", Resources.Silver32x32);
            buttonTheme = new Theme("Windows7", Resources.Windows7);
            systemTheme = new Theme("System", Resources.System);
            calendar = new MonthCalendar();
            InitializeComponent();
            // Any program type not listed here falls to the default icon.
            switch (Statics.ProgramType)
            {
                    case TypeProgram.Xtra:
                    Icon = ProgramIcons.Xtra;
                    break;
                    case TypeProgram.Mini_Xtra:
                    Icon = Resources.XtraMini;
                    break;
                    case TypeProgram.GarlaTro_Mini:
                    Icon = Resources.Icon05;
                    break;
                    case TypeProgram.Qawi:
                    Icon = Resources.Icon06;
                    break;
                default:
                    Icon = Resources.Icon03;
                    break;
            }
            // Order matters: the combo is filled and its handler attached first, so the
            // DefaultStyle index restored inside UpdateWindowsTypeCombo goes through
            // OnStyleChanged when it changes the selection.
            ConfigureStyleCombo();
            UpdateWindowsTypeCombo();
            RbMain.SelectedTabPage = RbTpOptions;
            Text = Statics.ProgramTitle;
            FormClosing += OnMainFormClosing;
            importCsvButton.Image = ProgramIcons.ServiceMaintenanceSittings;
            importExcelButton.Image = ProgramIcons.ToolsMergeTwoItems;
            pic001Button.Image = pic001Button.SmallImage = ProgramIcons.Picture001;
        }

        public int StyleIndex
        {
            get { return SelectedStyleIndex; }
        }

        /// <summary>
        /// Asks for confirmation only while the data connection is open; otherwise the form closes
        /// without any prompt.
        /// </summary>
        private void OnMainFormClosing(object c, FormClosingEventArgs e)
        {
            if (Statics.DataConnection.State != ConnectionState.Open) return;
            // A negative answer sets Cancel, which keeps the form open and also skips the backup
            // question below.
            e.Cancel = !Functions.BooleanMessege("هل أنت متأكد من غلق البرنامج؟");
            if (!e.Cancel && Functions.BooleanMessegeYesNo("هل تريد عمل نسخة احتياطية للبيانات؟"))
            {
                Functions.QuiqeBackUP(true);
            }
        }
        #region Methods
        #region Style
        private ObdavoComboBox StyleCombo
        {
            get { return CmbStyle; }
        }

        /// <summary>
        /// Item order fixes the index saved in DefaultStyle: 0 blue32x32Theme, 1 ribbonTheme, 2
        /// black32x32Theme, 3 headerTheme, 4 buttonTheme, 5 mainTheme, 6 office2007SilverTheme, 7
        /// accentTheme, 8 systemTheme.
        /// </summary>
        private void ConfigureStyleCombo()
        {
            StyleCombo.DrawMode = DrawMode.Normal;
            StyleCombo.Id = "style-combo";
            StyleCombo.Editable = false;
            StyleCombo.FormattingEnabled = false;
            StyleCombo.DataSource = null;
            StyleCombo.DisplayMember = "";
            StyleCombo.Sorted = false;
            StyleCombo.LabelText = "Style:";
            StyleCombo.Name = "CmbStyle";
            StyleCombo.Left = 38;
            StyleCombo.KeyTip = "S";
            StyleCombo.AccessibleName = "Style";
            StyleCombo.Margin = new Padding(1, 0, 1, 0);
            StyleCombo.ButtonSize = new Size(32, 32);
            StyleCombo.LargeImageSize = 40;
            StyleCombo.TabStop = false;
            StyleCombo.TabIndex = 0;
            StyleCombo.TextEditorWidth = 108;
            StyleCombo.Items.Add(blue32x32Theme);
            StyleCombo.Items.Add(ribbonTheme);
            StyleCombo.Items.Add(black32x32Theme);
            StyleCombo.Items.Add(headerTheme);
            StyleCombo.Items.Add(buttonTheme);
            StyleCombo.Items.Add(mainTheme);
            StyleCombo.Items.Add(office2007SilverTheme);
            StyleCombo.Items.Add(accentTheme);
            StyleCombo.Items.Add(systemTheme);
            StyleCombo.SelectedItem = blue32x32Theme;
            // This index overrides the SelectedItem set just above, and because the handler is
            // only attached afterwards, neither assignment loads a skin.
            StyleCombo.SelectedIndex = 2;
            StyleCombo.SelectedIndexChanged += OnStyleChanged;
        }

        /// <summary>
        /// Open forms are closed before the skin changes, and DefaultStyle is written afterwards so
        /// the choice survives a restart. For example, saved index 3 selects headerTheme and loads
        /// the Vista skin.
        /// </summary>
        private void OnStyleChanged(object c, EventArgs e)
        {
            DatabaseOperations.CloseOpendForms();
            try
            {
                // Items are matched by reference, so a selection that matches none of the eight
                // named themes, here only systemTheme, reaches the final else and loads the System
                // skin.
                if (StyleCombo.SelectedItem == mainTheme)
                {
                    SkinManager.LoadEmbeddedTheme(EmbeddedTheme.Office2007Blue);
                }
                else if (StyleCombo.SelectedItem == accentTheme)
                {
                    SkinManager.LoadEmbeddedTheme(EmbeddedTheme.Office2007Black);
                }
                else if (StyleCombo.SelectedItem == office2007SilverTheme)
                {
                    SkinManager.LoadEmbeddedTheme(EmbeddedTheme.Office2007Silver);
                }
                else if (StyleCombo.SelectedItem == headerTheme)
                {
                    SkinManager.LoadEmbeddedTheme(EmbeddedTheme.Vista);
                }
                else if (StyleCombo.SelectedItem == buttonTheme)
                {
                    SkinManager.LoadEmbeddedTheme(EmbeddedTheme.Windows7);
                }
                else if (StyleCombo.SelectedItem == blue32x32Theme)
                {
                    SkinManager.LoadEmbeddedTheme(EmbeddedTheme.Office2010Blue);
                }
                else if (StyleCombo.SelectedItem == ribbonTheme)
                {
                    SkinManager.LoadEmbeddedTheme(EmbeddedTheme.Office2010Silver);
                }
                else if (StyleCombo.SelectedItem == black32x32Theme)
                {
                    SkinManager.LoadEmbeddedTheme(EmbeddedTheme.Office2010Black);
                }
                else
                {
                    SkinManager.LoadEmbeddedTheme(EmbeddedTheme.System);
                }
            }
            catch
            {
            }
            RefreshRibbon();
            Refresh();
            ProgramProperties.DefaultStyle = CmbStyle.SelectedIndex;
        }

        private void RefreshRibbon()
        {
            RbMain.Refresh();
        }
        #endregion
        #region Windows Types
        /// <summary>
        /// Clears the list before refilling it, so a repeated call does not duplicate the two
        /// translated entries; it also reapplies the saved style index to CmbStyle.
        /// </summary>
        public void UpdateWindowsTypeCombo()
        {
            CmbWindowsType.Items.Clear();
            CmbWindowsType.Items.Add(Translator.Term("تسجيل الدخول"));
            CmbWindowsType.Items.Add(Translator.Term("إدارة المستخدمين"));
            CmbStyle.SelectedIndex = ProgramProperties.DefaultStyle;
        }
        #endregion
        private void FrmMain_VisibleChanged(object c, EventArgs e)
        {
        }

        private void OnCloseOpenForms(object c, EventArgs e)
        {
            DatabaseOperations.CloseOpendForms();
        }

        private void OnPlaceholderEvent(object c, EventArgs e)
        {
        }
        #endregion
        #region Ribbon Actions
        private void OnExitClicked(object c, EventArgs e)
        {
            Voids.ExitProgram();
        }

        private void OnConnectionSettingsClicked(object c, EventArgs e)
        {
            new FrmConnection().ShowMeAsDialog();
        }

        private void OnLocalizeClicked(object c, EventArgs e)
        {
            Refresh();
        }

        private void OnNewDatabaseClicked(object c, EventArgs e)
        {
            Voids.BuildNewDatabase();
        }

        private void OnCloseDatabaseClicked(object c, EventArgs e)
        {
            DatabaseOperations.CloseCurrentDatabase();
        }

        /// <summary>
        /// An empty QuickOpenDatabase path opens the database chooser; otherwise BTNew is disabled
        /// and the saved path is opened directly with an empty second argument.
        /// </summary>
        private void OnOpenQuickDatabaseClicked(object c, EventArgs e)
        {
            string path = ProgramProperties.QuickOpenDatabase;
            if (path.NoText())
                new FrmShowDatabases().ShowMeAsDialog();
            else
            {
                BTNew.Enabled = false;
                DatabaseOperations.CheckAndOpen(path, "");
            }
        }

        private void OnBlankEventOne(object c, EventArgs e)
        {
        }

        private void OnBlankEventTwo(object c, EventArgs e)
        {
        }

        private void OnBlankEventThree(object c, EventArgs e)
        {
        }

        private void OnBlankEventFour(object c, EventArgs e)
        {
        }

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // The about form is closed first so it does not stay over the main window while the
            // database chooser or the open runs.
            ProgramEntry.AboutForm.Close();
            // Mini builds drop tab pages before the language buttons are prepared.
            if (Statics.IsMiniVersion)
            {
                RemoveTabPages();
            }

            PrepareLangsButtons();
            // Same quick-open decision as OnOpenQuickDatabaseClicked: the chooser when no path is
            // saved, otherwise a direct open with BTNew disabled.
            string path = ProgramProperties.QuickOpenDatabase;
            if (path.NoText())
                new FrmShowDatabases().ShowMeAsDialog();
            else
            {
                BTNew.Enabled = false;
                DatabaseOperations.CheckAndOpen(path, "");
            }
        }
        #endregion
        #region DatePckichker
        private void InitializeCalendarControls()
        {
            // With one selectable day, SelectionStart is always the chosen date, which the step
            // buttons and the text box rely on.
            calendar.MaxSelectionCount = 1;
            calendarPopup.Items.Add(calendar);
            calendar.DateChanged += OnCalendarDateChanged;
            calendar.DateSelected += OnCalendarDateSelected;
            okButton.Text = Translator.Term("اليوم");
            // The buttons are wired by role rather than by name: cancelButton steps forward a day,
            // applyButton steps back a day, and okButton, relabelled with the translated term,
            // jumps to today.
            cancelButton.Click += OnNextDayClicked;
            applyButton.Click += OnPreviousDayClicked;
            dateTextBox.KeyDown += OnDateKeyDown;
            dateTextBox.TextChanged += OnDateTextChanged;
            okButton.Click += OnTodayClicked;
            // Seeds the text box from the calendar's starting date in the database date format.
            dateTextBox.Text = calendar.SelectionStart.ToString(DatabaseProperties.DateFormat);
        }
        /// <summary>
        /// True only while a typed change is being pushed into the calendar, so
        /// OnCalendarDateChanged leaves the text box as typed.
        /// </summary>
        private bool dateTextEditing;
        private void OnDateTextChanged(object sender, EventArgs e)
        {
            dateTextEditing = true;
            try
            {
                // Parsing uses the current culture. Partial or invalid text falls back to today,
                // e.g. typing "2" moves the calendar to today while the box still shows "2".
                calendar.SetDate(Convert.ToDateTime(dateTextBox.Text));
            }
            catch
            {
                calendar.SetDate(DateTime.Now.Date);
            }
            finally
            {
                // Resetting the flag in finally keeps later calendar changes updating the text box
                // even if SetDate throws.
                dateTextEditing = false;
            }
        }
        private void OnDateKeyDown(object sender, KeyEventArgs e)
        {
            // Enter triggers the form's validation of the focused control.
            if (e.KeyCode == Keys.Return) Validate();
        }
        private void OnTodayClicked(object sender, EventArgs e)
        {
            calendar.SetDate(DateTime.Now.Date);
        }
        // Select Previous day
        private void OnPreviousDayClicked(object sender, EventArgs e)
        {
            // AddDays crosses month and year boundaries, so stepping back from 1 March gives the
            // last day of February; the resulting DateChanged rewrites the text box.
            calendar.SetDate(calendar.SelectionStart.AddDays(-1));
        }
        // Select next day
        private void OnNextDayClicked(object sender, EventArgs e)
        {
            calendar.SetDate(calendar.SelectionStart.AddDays(1));
        }

        private void OnCalendarDateSelected(object sender, DateRangeEventArgs e)
        {
            // Picking a date in the calendar closes the popup; the text box has already been
            // updated by the date change.
            calendarPopup.Hide();
        }

        /// <summary>
        /// Every calendar change not made from the text box, including the day-step buttons, rewrites the text box in
        /// DatabaseProperties.DateFormat.
        /// </summary>
        private void OnCalendarDateChanged(object sender, DateRangeEventArgs e)
        {
            // Skipping here stops the calendar from reformatting text that the user is still
            // typing.
            if (dateTextEditing) return;
            dateTextBox.Text = calendar.SelectionStart.ToString(DatabaseProperties.DateFormat);
        }
        #endregion
    }
}
