/*
 * Holds the option state of a report form and turns it into condition text for queries. The
 * constructor seeds the backing fields with defaults, builds the UI, wires the report, image and
 * print events, and finally hides the period combo. Date bounds, the Bill1/Bill2 options and the
 * checked service items are read by the condition builders. Each builder joins its parts with
 * "\nand". Before a report runs, AreControlsValid walks the constants tab and stops at the first
 * required field left empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterData.ViewData;
using Dalratra.Controls.VideoPlayers;
using Dalratra.Classes.IO;
using System.Drawing.Imaging;
using System.Drawing;
using Dalratra.Controls.Others;
using Dalratra.Controls.EnterData;

namespace Dalratra.Forms.Inherits
{
    public partial class HallReservations : Dalratra.Controls.Forms.XtraForm
    {
        public event EventHandler ReportLoaded;
        public event EventHandler ReportWillBeLoadInThread;
        public event EventHandler FormReady;
        public event System.ComponentModel.CancelEventHandler ReportWillBeLoad;
        public event EventHandler ReportWillBeView;
        /// <summary>
        /// The setter shows or hides PeriodCombo and records the choice in ComboEnabled. It moves
        /// both date inputs 24 pixels right when the combo is shown (280/311) and back to 256/287
        /// when hidden. The getter returns ComboEnabled, not PeriodCombo.Visible.
        /// </summary>
        public bool ShowStartFromCombo
        {
            set
            {
                PeriodCombo.Visible = value;
                ComboEnabled = value;
                if (value)
                {
                    DateInput.Left = 280;
                    endDate.Left = 311;
                }
                else
                {
                    DateInput.Left = 256;
                    endDate.Left = 287;
                }

            }
            get
            {
                return ComboEnabled;
            }
        }
        /// <summary>
        /// Reads and writes the reportTitle field.
        /// </summary>
        public string LoadEntriesCondition
        {
            get
            {
                return reportTitle;
            }
            set
            {
                reportTitle = value;
            }
        }
        /// <summary>
        /// Most defaults are assigned through properties before InitializeComponent, so they set
        /// only backing fields and touch no controls.
        /// </summary>
        public HallReservations()
        {
            components = null;
            LoadCurrenId = 0;
            LoadCurrentGuide = "";
            BreakNotepad = null;
            isLoaded = false;
            LoadEnteries = true;
            LoadBills = true;
            PostedField = "OrderBy";
            searchText = "";
            LoadEntriesCondition = "";
            ComboEnabled = false;
            reservationRecords = new List<ReservationFilter>();
            FormLoaded = false;
            ClearAllCols = true;
            DataSourceField = "CurrencyId";
            DateField = "DateFull";
            DetailsToAdd = "";
            phoneNumber = "";
            emailAddress = "";
            postedFieldForEntries = "";
            postedFieldForBills = "";
            comment = "";
            ShowOnlyBills = BillMovementType.All;
            IsUpdatingCell = false;
            InitializeComponent();
            this.ReportLoaded += new EventHandler(HandleReportLoaded);
            // A date value of zero means no bound to the condition builders, so the form starts
            // without a date filter.
            DateInput.DateValue = 0;
            endDate.DateValue = 0;
            ReportGrid.Details.Visible = false;
            this.FormReady += new EventHandler(OnFormLoad2);
            ColumnChecks.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(ColumnChecks_ItemChecked);
            ReportGrid.Details.StyleLoaded += new EventHandler(RefreshDetailValues);
            ReportGrid.PutSumIn = titleLabel;
            this.ReportWillBeLoadInThread += new EventHandler(OnFormResizeNoOp);
            this.ReportWillBeLoad += new System.ComponentModel.CancelEventHandler(OnFormClosingNoOp);
            RibbonTab.Click += new EventHandler(OnFormActivatedNoOp);
            this.ReportWillBeView += new EventHandler(OnFormShownNoOp);
            PrintView.PrintStart += new EventHandler(HandleRefreshRequested);
            // The Load and PageNumber.Opening handlers are attached only if
            // ProgramProperties.ProgramLoaded is already true when the form is constructed.
            if (ProgramProperties.ProgramLoaded)
            {
                this.Load += new EventHandler(OnLoaded);
                PageNumber.Opening += new EventHandler(HandleLayoutChanged);
            }
            // Going through the property also clears ComboEnabled and puts the date inputs at
            // their combo-less positions.
            this.ShowStartFromCombo = false;
            this.PeriodCombo.Visible = false;
            ReportButton.Image = ProgramIcons.BtSaveN;
            editButton.Image = ProgramIcons.BtSaveNAS;
            EditButton.Image = ProgramIcons.BtDelete;
        }
        /// <summary>
        /// Runs FillDateColumns each time ReportLoaded is raised; the constructor subscribes it.
        /// </summary>
        private void HandleReportLoaded(object Sender, EventArgs E)
        {
            FillDateColumns();
        }
        /// <summary>
        /// Puts the image on the button's foreground and background and on the print view. The view
        /// refresh and the save to DatabaseProperties under this form's ID happen only once
        /// FormLoaded is true.
        /// </summary>
        private void SetReportImage(Image Img)
        {
            imageButton.Image = Img;
            imageButton.BackgroundImage = Img;
            PrintView.myView.ReportImage = Img;
            if (FormLoaded)
            {
                PrintView.FastRefresh();
                DatabaseProperties.SetFormImage(Img, this.ID);
            }
        }
        /// <summary>
        /// Opens an owned FrmShowPic window showing the current report image, after language
        /// preparation.
        /// </summary>
        private void ShowPictureForm(object sender, EventArgs e)
        {
            FrmShowPic shh = new FrmShowPic();
            shh.Pic.Image = PrintView.myView.ReportImage;
            Voids.PrepareForLanguage(shh);
            shh.Show(this);
        }
        /// <summary>
        /// The three alignment handlers set the print view's image alignment to Near, Center or Far
        /// and refresh the view.
        /// </summary>
        private void OnLeftSelected(object sender, EventArgs e)
        {
            PrintView.myView.ImageAlignment = StringAlignment.Near;
            PrintView.FastRefresh();
        }
        private void AlignImageCenter(object sender, EventArgs e)
        {
            PrintView.myView.ImageAlignment = StringAlignment.Center;
            PrintView.FastRefresh();
        }
        private void AlignImageFar(object sender, EventArgs e)
        {
            PrintView.myView.ImageAlignment = StringAlignment.Far;
            PrintView.FastRefresh();
        }
        /// <summary>
        /// Re-applies whatever imageButton.BackgroundImage holds through SetReportImage, so the
        /// print view and saved image follow it.
        /// </summary>
        private void LoadDefaultImage(object sender, EventArgs e)
        {
            SetReportImage(imageButton.BackgroundImage);
        }
        /// <summary>
        /// Appends Sstr to the clause in a; a must not be null. For example, "" with "X=1" gives
        /// "\nwhere X=1", and then "Y=2" gives "\nwhere X=1\nand Y=2".
        /// </summary>
        internal void MyFind(ref string a, string Sstr)
        {
            if (a.ToLower().Length > 0) a = a + "\nand " + Sstr; else a = "\nwhere " + Sstr;
        }
        /// <summary>
        /// Reads and writes the isDirty field.
        /// </summary>
        public bool LoadEnteries
        {
            set
            {
                isDirty = value;
            }
            get
            {
                return isDirty;
            }
        }
        /// <summary>
        /// Any assignment switches both date inputs to the MinusShort format. The getter returns
        /// isLoaded, which the constructor sets to false.
        /// </summary>
        public bool ReadTime
        {
            set
            {
                DateInput.DateFormat = DateFormats.MinusShort;
                endDate.DateFormat = DateFormats.MinusShort;
            }
            get
            {
                return isLoaded;
            }
        }
        /// <summary>
        /// Reads and writes the isBusy field.
        /// </summary>
        public bool LoadBills
        {
            set
            {
                isBusy = value;
            }
            get
            {
                return isBusy;
            }
        }
        internal string BuildOptionFilter(string cond)
        {
            string Con = cond;
            // A flag condition is added only when exactly one of Bill1 and Bill2 is used. When
            // both or neither are used, cond is returned as it is.
            if (RoomCheckBoxes["Bill1"].Used && !RoomCheckBoxes["Bill2"].Used)
            {
                // The flag is the first character of the enum name. With cond "A=1" and only Bill1
                // used, the result is "(A=1)\nand (BMFlag='D')"; with only Bill2 used, the flag is
                // 'P'.
                Con = "(" + cond + ")" + "\nand (BMFlag='" + BillMovementType.Due.ToString()[0] + "')";
            }
            else if (!RoomCheckBoxes["Bill1"].Used && RoomCheckBoxes["Bill2"].Used)
            {
                Con = "(" + cond + ")" + "\nand (BMFlag='" + BillMovementType.Paid.ToString()[0] + "')";
            }
            return Con;
        }
        /// <summary>
        /// Runs PostedField, which defaults to "OrderBy", through the Bill1/Bill2 flag filter.
        /// </summary>
        internal string PostedFieldText()
        {
            return BuildOptionFilter(PostedField);
        }
        /// <summary>
        /// Reports whether the named RoomCheckBoxes entry is marked Used.
        /// </summary>
        public bool this[string OptionName]
        {
            get
            {
                return RoomCheckBoxes[OptionName].Used;
            }
        }
        /// <summary>
        /// Reads and writes the pendingGuide field.
        /// </summary>
        public string PostedField
        {
            set
            {
                pendingGuide = value;
            }
            get
            {
                return pendingGuide;
            }
        }
        /// <summary>
        /// Each View* property maps straight onto one control's Visible: this one onto
        /// dateRangeControl, the next onto roomControl, then TbConsts, TabPanel and searchButton.
        /// </summary>
        public bool ViewOptionsTab
        {
            set
            {
                dateRangeControl.Visible = value;
            }
            get
            {
                return dateRangeControl.Visible;
            }
        }
        public bool ViewFieldsTab
        {
            set
            {
                roomControl.Visible = value;
            }
            get
            {
                return roomControl.Visible;
            }
        }
        public bool ViewConstsTab
        {
            set
            {
                TbConsts.Visible = value;
            }
            get
            {
                return TbConsts.Visible;
            }
        }
        public bool ViewMainConstsTab
        {
            set
            {
                TabPanel.Visible = value;
            }
            get
            {
                return TabPanel.Visible;
            }
        }
        public bool ViewRefreshButton
        {
            set
            {
                searchButton.Visible = value;
            }
            get
            {
                return searchButton.Visible;
            }
        }
        /// <summary>
        /// Reads and writes movementType; the constructor starts it at BillMovementType.All.
        /// </summary>
        public BillMovementType ShowOnlyBills
        {
            set
            {
                movementType = value;
            }
            get
            {
                return movementType;
            }
        }
        /// <summary>
        /// Walks the control tree depth first. Tags "NotEmptyBind" and "NotEmptySimple" mark
        /// EnterBySearch fields, and the matching "Xtra" tags mark XtrSearchData fields. A tagged
        /// field that passes returns true right away, so its children are not visited. Controls
        /// with any other tag, or none, are judged by their children.
        /// </summary>
        private bool ValidateControl(Control c)
        {
            if (c.Tag != null)
            {
                if (c.Tag.ToString() == "NotEmptyBind" || c.Tag.ToString() == "NotEmptySimple")
                {
                    // && binds tighter than ||, so the field passes when it is not needed, or when
                    // it is needed and its Value is non-empty.
                    if (((EnterBySearch)c).IsNeeded && ((EnterBySearch)c).Value.ToLower().Length > 0 || !((EnterBySearch)c).IsNeeded) return true;
                    else
                    {
                        ExpandAndShowTip(c);
                        return false;
                    }
                }
                if (c.Tag.ToString() == "NotEmptyBindXtra" || c.Tag.ToString() == "NotEmptySimpleXtra")
                {
                    if (((XtrSearchData)c).IsNeeded && ((XtrSearchData)c).Value.ToLower().Length > 0 || !((XtrSearchData)c).IsNeeded) return true;
                    else
                    {
                        ExpandAndShowTip(c);
                        return false;
                    }
                }
            }
            // The walk stops at the first failing child, so only one tip is shown per check.
            int i;
            for (i = 0; i < c.Controls.Count; i++)
            {
                if (!ValidateControl(c.Controls[i]))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Expands both TabPanel and TbConsts so the empty field can be seen before the translated
        /// tip appears.
        /// </summary>
        private void ExpandAndShowTip(Control c)
        {
            TabPanel.Expand = TbConsts.Expand = true;
            ShowTip(c, Translator.Term("Cannot leave this field empty."));
        }
        /// <summary>
        /// The tooltip stays up for 3000 ms.
        /// </summary>
        public void ShowTip(Control Cr, string Stmnt)
        {
            toolTip.Show(Stmnt, Cr, 3000);
        }
        /// <summary>
        /// Only controls inside TbConsts are checked.
        /// </summary>
        private bool AreControlsValid()
        {
            return ValidateControl(TbConsts);
        }
        /// <summary>
        /// Reads and writes the isModified field.
        /// </summary>
        public bool ClearAllCols
        {
            set
            {
                isModified = value;
            }
            get
            {
                return isModified;
            }
        }
        /// <summary>
        /// Reads and writes hallName, which defaults to "CurrencyId". It prefixes the checked
        /// service fields and feeds DataSourceCondition.
        /// </summary>
        public string DataSourceField
        {
            set
            {
                hallName = value;
            }
            get
            {
                return hallName;
            }
        }
        /// <summary>
        /// Lists the checked items by Name, each qualified with hallName. With items A and B
        /// checked, the result is "CurrencyId.[A],CurrencyId.[B]"; with none checked, it is "".
        /// </summary>
        internal string GetCheckedItemsText()
        {
            string FieldsToList = "";
            foreach (ListViewItem Ilti in ServiceCheckBoxes.CheckedItems)
            {
                if (FieldsToList.Length > 0) FieldsToList += ",";
                FieldsToList = FieldsToList + hallName + ".[" + Ilti.Name + "]";
            }
            return FieldsToList;
        }
        /// <summary>
        /// Reads and writes hallCode, which defaults to "DateFull" and names the column used by
        /// DateCondition.
        /// </summary>
        public string DateField
        {
            set
            {
                hallCode = value;
            }
            get
            {
                return hallCode;
            }
        }
        /// <summary>
        /// A bound is used only when its value is above zero. With column "D", start 20 and end 30,
        /// the result is "D &gt;= 20\nand D &lt;= 30". With only the end set, it is "D &lt;= 30";
        /// with neither, it is "".
        /// </summary>
        internal string BuildDateCondition(string cond)
        {
            string finCon = "";
            if (DateInput.DateValue > 0) finCon = cond + " >= " + DateInput.DateValue.ToString();
            if (endDate.DateValue > 0)
            {
                if (finCon.Length > 0) finCon = finCon + "\nand " + cond + " <= " + endDate.DateValue.ToString();
                else finCon = cond + " <= " + endDate.DateValue.ToString();
            }
            return finCon;
        }
        /// <summary>
        /// Applies the same rules as BuildDateCondition, using DateField as the column.
        /// </summary>
        public string DateCondition
        {
            get
            {
                string finCon = "";
                if (DateInput.DateValue > 0) finCon = DateField + " >= " + DateInput.DateValue.ToString();
                if (endDate.DateValue > 0)
                {
                    if (finCon.Length > 0) finCon = finCon + "\nand " + DateField + " <= " + endDate.DateValue.ToString();
                    else finCon = DateField + " <= " + endDate.DateValue.ToString();
                }
                return finCon;
            }
        }
        /// <summary>
        /// Prefixes "and " without a newline, so the text can follow an existing clause; an empty
        /// condition stays empty.
        /// </summary>
        public string AndDateCondition
        {
            get
            {
                string readCond = DateCondition;
                if (readCond.Length > 0) readCond = "and " + readCond;
                return readCond;
            }
        }
        /// <summary>
        /// Passes hallName, the DataSourceField value, to LocalSourceCondition.
        /// </summary>
        public string DataSourceCondition
        {
            get
            {
                return LocalSourceCondition(hallName);
            }
        }
    }
}
