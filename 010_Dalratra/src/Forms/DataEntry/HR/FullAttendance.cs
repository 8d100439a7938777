/*
 * Defines a data-entry form for monthly attendance cards. It fills a grid of employees with entry
 * and exit times, either typed in by hand or imported from fingerprint devices and other import
 * types. ShowMe(tp, onid) must run first: it stores the attendance-type code among the keys to
 * save and reads that type's record into treader. The form-load handlers then use both, building
 * the grid columns and the import drop-down menu. Device imports write one grid row per device
 * user, keeping the first time and the latest later time read from or after the selected start
 * date.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Elegant.Ui;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Properties;
using Strings = StringTable.StringTable;
using Dalratra.Forms.InheritsDalratra;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.HR
{
    /// <summary>
    /// کارت تردد ماهانه
    /// </summary>
    public class FullAttendance : FormDataEntryDalratra
    {
        /// <summary>Required designer variable.</summary>
        private IContainer components;

        private Dalratra.Controls.EnterDataDalratra.XtrDataText OnumText;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber OnumX;
        private Dalratra.Controls.EnterDataXtra.SecurityComboBox OnumCombo;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton xtrDataDate1;
        /// <summary>
        /// Its date is the lower bound used to skip older device log records on import.
        /// </summary>
        private Dalratra.Controls.VSControls.DataDateSelector xtrNumber2;
        /// <summary>
        /// The grid receives imported device records, one row per device user key.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid OnumGrid;
        private Dalratra.Controls.Ribbon.ObdavoDropDownButton obdavoDropDownButton1;

        /// <summary>
        /// ریدر رکورد نوع تردد
        /// </summary>
        private TBReader treader;

        /// <summary>
        /// کد نوع تردد
        /// </summary>
        private String inoutCode;

        /// <summary>
        /// دستگاه  
        /// </summary>
        private DvicesCollection dc;

        /// <summary>
        /// فیلتر اضافه
        /// </summary>
        private String addfilter;

        /// <summary>
        /// ساخت اولیه منوی دریافت
        /// </summary>
        private bool show;

        /// <summary>
        /// رشته سرچ
        /// </summary>
        private String sqr;

        /// <summary>
        /// رشته اسامی
        /// </summary>
        private String sqr2;

        /// <summary>
        /// The fields are reset before InitializeComponent runs, and show starts true, so the first
        /// import button built creates the drop-down menu.
        /// </summary>
        public FullAttendance()
        {
            components = null;
            treader = null;
            inoutCode = "";
            dc = null;
            addfilter = "";
            show = true;
            sqr = "";
            sqr2 = "";
            InitializeComponent();
        }

        /// <summary>
        /// نمایش فرم
        /// </summary>
        /// <param name="onid">رکورد جاری</param>
        /// <param name="tp"></param>
        public void ShowMe(String tp, String onid)
        {
            // The type code is stored in KeysToSave as well as inoutCode, because
            // FullAttendance_FormWillBeLoad reads it back from KeysToSave to query this type's
            // rows.
            KeysToSave[Strings.GetString2(13880)] = inoutCode = tp;
            treader = Dalratra.Classes.Functions.GetTBReader(Strings.GetString2(1071798) +
                SqlEscape(tp) + Strings.GetString2(1378), DataAccessingType.SQLDataReader);
            // If no record exists for the type, the form is never shown and treader stays at a
            // reader with no current row.
            if (!treader.Read())
                return;
            // FullAttendance_FormLoaded reads its caption from treader, so this overload must run
            // before the form loads.
            ShowMe(onid);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.OnumText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.OnumX = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.OnumCombo = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            this.xtrDataDate1 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.xtrNumber2 = new Dalratra.Controls.VSControls.DataDateSelector();
            this.OnumGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.obdavoDropDownButton1 = new Dalratra.Controls.Ribbon.ObdavoDropDownButton();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OnumGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(678, 431);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(584, 431);
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(490, 431);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(396, 431);
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(302, 431);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(206, 431);
            // 
            // OnumText
            // 
            this.OnumText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OnumText.CharsList = "";
            this.OnumText.ClearOnNew = true;
            CommandHolder.Apply(this.OnumText, Strings.GetString2(1071354), CommandHolder.Id);
            this.OnumText.IsNeeded = false;
            this.OnumText.IsUnique = false;
            CommandHolder.Apply(this.OnumText, Strings.GetString2(30840), CommandHolder.KeyTip);
            CommandHolder.Apply(this.OnumText, Strings.GetString2(13206), CommandHolder.LabelText);
            this.OnumText.Location = new System.Drawing.Point(199, 42);
            this.OnumText.MaxLength = 256;
            this.OnumText.Name = Strings.GetString2(46938);
            this.OnumText.RelatedLabel = null;
            this.OnumText.ReserveWord = "";
            this.OnumText.SaveInField = Strings.GetString2(13206);
            this.OnumText.Size = new System.Drawing.Size(384, 21);
            this.OnumText.TabIndex = 74;
            GammaFourStateHolder.Apply(this.OnumText, 327, GammaFourStateHolder.TextEditorWidth);
            this.OnumText.ValueEquation = "";
            this.OnumText.Word = Strings.GetString2(13206);
            // 
            // OnumX
            // 
            this.OnumX.AllowNegative = true;
            this.OnumX.AllowPart = false;
            this.OnumX.AutoNumber = true;
            this.OnumX.CharsList = "";
            this.OnumX.ClearOnNew = true;
            this.OnumX.DefaultValue = 0d;
            this.OnumX.FormatCostom = Strings.GetString2(10162);
            this.OnumX.FormatType = IFormatetype.Custom;
            CommandHolder.Apply(this.OnumX, Strings.GetString2(1071430), CommandHolder.Id);
            this.OnumX.IsNeeded = true;
            this.OnumX.IsUnique = true;
            CommandHolder.Apply(this.OnumX, Strings.GetString2(30840), CommandHolder.KeyTip);
            CommandHolder.Apply(this.OnumX, Strings.GetString2(150778), CommandHolder.LabelText);
            this.OnumX.Location = new System.Drawing.Point(10, 42);
            this.OnumX.MaxLength = 256;
            this.OnumX.Name = Strings.GetString2(320316);
            this.OnumX.RelatedLabel = null;
            this.OnumX.ReserveWord = "";
            this.OnumX.SaveInField = Strings.GetString2(19160);
            this.OnumX.Size = new System.Drawing.Size(183, 21);
            this.OnumX.TabIndex = 73;
            this.OnumX.TabStop = false;
            this.OnumX.Text = Strings.GetString2(31510);
            GammaFourStateHolder.Apply(this.OnumX, 126, GammaFourStateHolder.TextEditorWidth);
            this.OnumX.Value = 1d;
            this.OnumX.ValueEquation = "";
            this.OnumX.Word = Strings.GetString2(150778);
            // 
            // OnumCombo
            // 
            this.OnumCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            ProductFields.Apply(this.OnumCombo, false, ProductFields.DroppedDown);
            ProductFields.Apply(this.OnumCombo, false, ProductFields.Editable);
            PrinterHolder.Apply(this.OnumCombo, null, PrinterHolder.FormatInfo);
            CommandHolder.Apply(this.OnumCombo, "", CommandHolder.FormatString);
            ProductFields.Apply(this.OnumCombo, false, ProductFields.FormattingEnabled);
            CommandHolder.Apply(this.OnumCombo, Strings.GetString2(1071506), CommandHolder.Id);
            SlotHolderBB.Apply(this.OnumCombo, 23, SlotHolderBB.Slot08);
            CommandHolder.Apply(this.OnumCombo, Strings.GetString2(30840), CommandHolder.KeyTip);
            CommandHolder.Apply(this.OnumCombo, Strings.GetString2(19754), CommandHolder.LabelText);
            this.OnumCombo.Location = new System.Drawing.Point(310, 11);
            this.OnumCombo.Name = Strings.GetString2(31138);
            this.OnumCombo.Size = new System.Drawing.Size(244, 21);
            this.OnumCombo.Sorted = false;
            this.OnumCombo.TabIndex = 75;
            this.OnumCombo.TabStop = false;
            GammaFourStateHolder.Apply(this.OnumCombo, 174, GammaFourStateHolder.TextEditorWidth);
            // 
            // xtrDataDate1
            // 
            this.xtrDataDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            CommandHolder.Apply(this.xtrDataDate1, Strings.GetString2(1071582), CommandHolder.Id);
            this.xtrDataDate1.Location = new System.Drawing.Point(590, 42);
            this.xtrDataDate1.MyCommand = FormCommand.None;
            this.xtrDataDate1.Name = Strings.GetString2(857342);
            this.xtrDataDate1.Size = new System.Drawing.Size(177, 21);
            this.xtrDataDate1.TabIndex = 80;
            this.xtrDataDate1.Text = Strings.GetString2(857364);
            this.xtrDataDate1.Word = Strings.GetString2(857364);
            // 
            // xtrNumber2
            // 
            this.xtrNumber2.AllowNullValues = true;
            this.xtrNumber2.DateFormat = DateFormats.MinusShort;
            this.xtrNumber2.DateType = IDateType.Miladi;
            this.xtrNumber2.Font = new System.Drawing.Font(Strings.GetString2(1246), 12F);
            this.xtrNumber2.Location = new System.Drawing.Point(13, 8);
            this.xtrNumber2.Padding = new System.Windows.Forms.Padding(4);
            this.xtrNumber2.Name = Strings.GetString2(217484);
            this.xtrNumber2.SaveInField = Strings.GetString2(86222);
            this.xtrNumber2.Size = new System.Drawing.Size(292, 26);
            this.xtrNumber2.TabIndex = 81;
            // 
            // OnumGrid
            // 
            this.OnumGrid.AfectRowSaveEvent = true;
            this.OnumGrid.AllowAddRows = true;
            this.OnumGrid.AllowDeleteRows = true;
            this.OnumGrid.AllowUserToSortData = true;
            this.OnumGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OnumGrid.AutoLoadData = true;
            this.OnumGrid.AutoSaveData = true;
            SlotHolderAC.AddControl(this.OnumGrid, ColorResolver.LookupSetting(ColorResolver.ColorA), SlotHolderAC.BackColor);
            this.OnumGrid.BorderStyle = ((TenTec.Windows.iGridLib.iGBorderStyle)(2));
            this.OnumGrid.ClearOnNew = true;
            this.OnumGrid.CurrencyField = "";
            SlotHolderAC.AddControl(this.OnumGrid, ColorResolver.LookupSetting(ColorResolver.ColorB), SlotHolderAC.ForeColor);
            this.OnumGrid.DefaultRow.Height = 20;
            this.OnumGrid.IsNeeded = true;
            this.OnumGrid.Location = new System.Drawing.Point(10, 75);
            this.OnumGrid.MainField = Strings.GetString2(13880);
            this.OnumGrid.MinRowsCount = 1000;
            this.OnumGrid.Name = Strings.GetString2(3506);
            this.OnumGrid.NeedToSetChange = true;
            ProductFields.Apply(this.OnumGrid, false, ProductFields.Image);
            ProductFields.Apply(this.OnumGrid, false, ProductFields.ReadOnly);
            this.OnumGrid.RecordGuideField = Strings.GetString2(856218);
            this.OnumGrid.SaveinTable = Strings.GetString2(1071658);
            this.OnumGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.OnumGrid.ShowEditSaveStatus = false;
            this.OnumGrid.ShowNumbers = true;
            this.OnumGrid.Size = new System.Drawing.Size(755, 347);
            this.OnumGrid.TabIndex = 82;
            this.OnumGrid.TitleDataField = null;
            SlotHolderAC.AddControl(SocketOptions.Apply(this.OnumGrid, SocketOptions.NoDelay), ColorResolver.LookupSetting(ColorResolver.ColorB), SlotHolderAC.Slot06);
            this.OnumGrid.UseProgramStyle = true;
            this.OnumGrid.WindowKey = "";
            this.OnumGrid.Word = "...";
            // 
            // obdavoDropDownButton1
            // 
            this.obdavoDropDownButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            CommandHolder.Apply(this.obdavoDropDownButton1, Strings.GetString2(1071674), CommandHolder.Id);
            TemplateHolder.Apply(this.obdavoDropDownButton1, System.Drawing.ContentAlignment.MiddleLeft, TemplateHolder.ImageAlign);
            this.obdavoDropDownButton1.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage(Strings.GetString2(6034), global::Dalratra.Properties.Resources.Pic022)});
            this.obdavoDropDownButton1.Location = new System.Drawing.Point(13, 431);
            this.obdavoDropDownButton1.Name = Strings.GetString2(856412);
            this.obdavoDropDownButton1.Size = new System.Drawing.Size(180, 23);
            this.obdavoDropDownButton1.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage(Strings.GetString2(6034), global::Dalratra.Properties.Resources.Pic022)});
            this.obdavoDropDownButton1.TabIndex = 83;
            this.obdavoDropDownButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.obdavoDropDownButton1.Visible = false;
            this.obdavoDropDownButton1.Word = Strings.GetString2(728);
            // 
            // FullAttendance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 461);
            this.Controls.Add(this.obdavoDropDownButton1);
            this.Controls.Add(this.OnumGrid);
            this.Controls.Add(this.xtrNumber2);
            this.Controls.Add(this.xtrDataDate1);
            this.Controls.Add(this.OnumCombo);
            this.Controls.Add(this.OnumText);
            this.Controls.Add(this.OnumX);
            this.MCaption = Strings.GetString2(1071750);
            this.SaveInTable = Strings.GetString2(1071782);
            this.Text = Strings.GetString2(1071750);
            this.FormWillBeLoad += new System.EventHandler(this.FullAttendance_FormWillBeLoad);
            this.FormLoaded += new System.EventHandler(this.FullAttendance_FormLoaded);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.OnumX, 0);
            this.Controls.SetChildIndex(this.OnumText, 0);
            this.Controls.SetChildIndex(this.OnumCombo, 0);
            this.Controls.SetChildIndex(this.xtrDataDate1, 0);
            this.Controls.SetChildIndex(this.xtrNumber2, 0);
            this.Controls.SetChildIndex(this.OnumGrid, 0);
            this.Controls.SetChildIndex(this.obdavoDropDownButton1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OnumGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        void FullAttendance_FormLoaded(object sender, System.EventArgs e)
        {
            // The caption is taken from the attendance-type record that ShowMe(tp, onid) read.
            Text = treader.GetName(Strings.GetString2(7012), Strings.GetString2(19232));
            LoadImportButtons();            
        }

        /// <summary>
        /// ساخت دکمه‌های دریافت تردد
        /// </summary>
        private void LoadImportButtons()
        {
            // Each fingerprint device adds its own button, named with the device guide, which
            // ImportFromDevice_Click later uses to look the device up in dc.
            dc = new DvicesCollection(DeviceType.FingerPrint);
            if (dc.Items.Count > 0)
            {
                foreach (DeviceInfo d in dc.Items)
                {
                    AddImportButton(d.DeviceGuide, d.DeviceTypeName).Click +=
                        new EventHandler(ImportFromDevice_Click);
                }
            }
            // Each returned row adds a further button, using the first column as its name and the
            // second as its text, handled by ImportFromType_Click.
            TBReader tbr1 = Dalratra.Classes.Functions.GetTBReader(Strings.GetString2(857870),
                DataAccessingType.SQLConnection);            
            while (tbr1.Read())
            {
                AddImportButton(tbr1.GetString(0), tbr1.GetString(1)).Click +=
                    new EventHandler(ImportFromType_Click);
            }
        }

        private void ImportFromType_Click(object s, EventArgs er)
        {
            // The button name carries the import-type code, and its text is passed along as the
            // label.
            HRStaticsTools.ImportLogFromType(((Control)s).Name, true, ((Control)s).Text);
        }

        private void ImportFromDevice_Click(object s, EventArgs er)
        {
            String sfilter = addfilter;
            // A non-empty extra filter is appended after a fixed prefix, and an empty filter adds
            // nothing to the name lookup query.
            if (!Functions.NoText(sfilter))
                sfilter = Strings.GetString2(8702) + sfilter;
            Control c = (Control)s;
            DeviceInfo d = dc[c.Name];
            TBReader tbr = d.Tools.FingerGetAttLog();
            // row counts the rows already used in the grid, and row2 is the row for the current
            // record's user key, looked up in q.
            int row = -1;
            int row2 = -1;
            StringAndDoubleCollection q = new StringAndDoubleCollection();
            if (tbr == null)
                return;
            while (tbr.Read())
            {
                DateTime dt = tbr.GetDate(Strings.GetString2(179844));
                if (dt.Date >= xtrNumber2.Value.Date)
                {
                    row2 = (int)q[tbr.GetString(Strings.GetString2(179828))];
                    // A negative lookup is treated as a user key with no row yet. For example, key
                    // A at 08:00 gets row 0 in the first time column, a later A at 16:00 goes to
                    // row 0's second column, and key B then gets row 1.
                    if (row2 < 0)
                    {
                        row++;
                        row2 = row;
                        OnumGrid[Strings.GetString2(138622), row2] = tbr.GetDate(Strings.GetString2(179844));
                        q[tbr.GetString(Strings.GetString2(179828))] = row2;
                    }
                    else
                    {
                        // The second column is overwritten by each later record for the same key,
                        // so it ends with the last one read.
                        OnumGrid[Strings.GetString2(138668), row2] = tbr.GetDate(Strings.GetString2(179844));
                    }
                    // The record's user key and the device's Info01 value are escaped before being
                    // placed in the query that finds the matching agent for this row.
                    OnumGrid[Strings.GetString2(29764), row2] = Functions.GetString(
                        Strings.GetString2(858008) + SqlEscape(d.Info01) +
                        Strings.GetString2(18708) + SqlEscape(tbr.GetString(Strings.GetString2(179828))) +
                        Strings.GetString2(1378) + sfilter, DataAccessingType.SQLConnection);
                    // If no agent matches, the name cell is filled with a text label that includes
                    // the device user key, so unmatched rows remain visible.
                    if (Functions.NoText(OnumGrid[Strings.GetString2(29764), row2]))
                        OnumGrid[Strings.GetString2(13206), row2] = Term(Strings.GetString2(150778)) +
                            Strings.GetString2(129678) +
                            tbr.GetString(Strings.GetString2(179828)) +
                            Strings.GetString2(858094) + Term(Strings.GetString2(858102));
                }
            }
        }

        /// <summary>
        /// آماده‌سازی مقدار برای درج در رشته پرس‌وجو
        /// </summary>
        /// <param name="value">مقدار</param>
        /// <returns>مقدار با نقل‌قول‌های دوتایی</returns>
        private static String SqlEscape(String value)
        {
            // Doubling single quotes keeps a value inside a quoted SQL string literal, and null
            // passes through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// گرفتن دکمه
        /// </summary>
        /// <param name="code">کد</param>
        /// <param name="name">نام روش</param>
        /// <returns>دکمه ساخته شده</returns>
        private Elegant.Ui.Button AddImportButton(String code, String name)
        {
            // The shared menu is fetched or created on each call, so buttons from devices and from
            // import types all land in one popup.
            PopupMenu p = GetImportMenu();
            Elegant.Ui.Button b = new Elegant.Ui.Button();
            b.Text = name;
            b.Name = code;
            p.Items.Add(b);
            return b;
        }

        /// <summary>
        /// گرفتن منوی دریافت
        /// </summary>
        /// <returns>منوی دریافت</returns>
        private PopupMenu GetImportMenu()
        {
            PopupMenu p;
            // Only the first call makes the drop-down visible and attaches a new menu. Later calls
            // reuse the attached menu through a cast.
            if (show)
            {
                obdavoDropDownButton1.Visible = true;                
                p = new PopupMenu();
                obdavoDropDownButton1.PopupMenu = p;
                obdavoDropDownButton1.Text = ProgramLanguage.Term(Strings.GetString2(728));
                show = false;
            }
            else
                p = (PopupMenu)obdavoDropDownButton1.PopupMenu;
            return p;
        }

        private void FullAttendance_FormWillBeLoad(object sender, System.EventArgs e)
        {
            XtrColInformations xci;
            #region Tags
            // The search column picks agent cards, with a second card type of Employees set on its
            // tag, and it is filtered by addfilter.
            iGCol gc0 = OnumGrid.AddSearchColumn(Strings.GetString2(29764), Strings.GetString2(33522), true,
                ICardType.AgentsCards, 200, "", null, "", addfilter, Strings.GetString2(858346));
            xci = (XtrColInformations)gc0.Tag;
            xci.CardType2 = ICardType.Employees;
            gc0.Tag = xci;
            TBReader tbr = Functions.GetTBReader(Strings.GetString2(1071878) +
                SqlEscape(KeysToSave[Strings.GetString2(13880)]) + Strings.GetString2(1378),
                DataAccessingType.SQLDataAdapter);
            // Each row adds one clause to sqr, with a separator placed before every clause after
            // the first. sqr2 keeps only the last row's value.
            while (tbr.Read())
            {
                if (sqr.Length > 0)
                    sqr = sqr + Strings.GetString2(130158);
                sqr2 = tbr.GetString(Strings.GetString2(18150));
                sqr = sqr + Strings.GetString2(87220) + tbr.GetString(Strings.GetString2(18150)) +
                    Strings.GetString2(1378);
            }
            // With no rows for this type, the column keeps the tag it was created with and no
            // fourth string parameter is set.
            if (sqr.Length > 0)
            {
                xci = (XtrColInformations)gc0.Tag;
                xci.StringParametr4 = sqr;
                gc0.Tag = xci;
            }
            #endregion
            #region In , OuterData
            // Four date-time columns are added at width 150. Device imports write only into the
            // first two of them.
            XtrGridTools.AddTimeDate(OnumGrid, Strings.GetString2(138622), Strings.GetString2(138638), 150, false);
            XtrGridTools.AddTimeDate(OnumGrid, Strings.GetString2(138668), Strings.GetString2(858536), 150, false);
            XtrGridTools.AddTimeDate(OnumGrid, Strings.GetString2(858554), Strings.GetString2(141226), 150, false);
            XtrGridTools.AddTimeDate(OnumGrid, Strings.GetString2(858570), Strings.GetString2(141288), 150, false);            
            #endregion

        }

    }
}
