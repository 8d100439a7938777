/*
 * A data-entry form for a barcode card: a code, a name, a print-photo checkbox, a barcode-type
 * combo and a detail grid whose rows are saved to the grid's own table. When the form is about to
 * load, the grid's columns are built and two handlers are attached, one for record load and one
 * for before save. Choosing a value in the first combo column rebuilds that row's dropdowns from
 * Getcombo and, for some types, from a database table. A save is cancelled while that first column
 * holds the same value in more than one row.
 */
using System;
using System.Collections.Generic;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Tools
{
    /// <summary>
    /// Gets its record handling (loading, saving, buttons, security) from FormDataEntryDalratra and
    /// adds the grid-specific behaviour on top.
    /// </summary>
    public class BarcodeCard : FormDataEntryDalratra
    {
        private IContainer components;
        private XtrDataText XtrDtCode;
        private XtrDataText XtrDtName;
        private XtrEnterDataGrid grdDetail;
        private iGCellStyle iGcellStyle1;
        private iGColHdrStyle iGcolHdrStyle1;
        private iGCellStyle iGcellStyleHeader;
        private ObdavoLabel lblByCard;
        private SecurityComboBox ddlSecurityLevel;
        private EnterCheckBoxData ChkPrintPhoto;
        private XtrDataCombo ddlBarcodeType;

        #region 窗规
        public BarcodeCard()
        {
            InitializeComponent();
            // Set after InitializeComponent so the base form's security mode is fixed before any
            // load event runs.
            SecurityType = SecurityType.ByLevel;
        }
        #endregion

        #region TA00
        private void FormWillBeLoad_FormWillBeLoad(object sender, EventArgs e)
        {
            BarcodeDictionary();
        }
        /// <summary>
        /// Builds the grid columns at runtime and then subscribes the handlers, so the columns
        /// exist before DataRecordLoaded or BeforeDataSave can touch them.
        /// </summary>
        private void BarcodeDictionary()
        {
            // Ten value and label pairs that become the fixed option list of the first combo
            // column, the column that drives the rest of the row.
            List<TowStringsValue> lDictionary = new List<TowStringsValue>();
            lDictionary.Add(new TowStringsValue(StringLookup.StringPool.GetString2(21854), StringLookup.StringPool.GetString2(25644)));
            lDictionary.Add(new TowStringsValue(StringLookup.StringPool.GetString2(30210), StringLookup.StringPool.GetString2(32698)));
            lDictionary.Add(new TowStringsValue(StringLookup.StringPool.GetString2(11760), StringLookup.StringPool.GetString2(60344)));
            lDictionary.Add(new TowStringsValue(StringLookup.StringPool.GetString2(30010), StringLookup.StringPool.GetString2(60188)));
            lDictionary.Add(new TowStringsValue(StringLookup.StringPool.GetString2(30060), StringLookup.StringPool.GetString2(60032)));
            lDictionary.Add(new TowStringsValue(StringLookup.StringPool.GetString2(30110), StringLookup.StringPool.GetString2(59876)));
            lDictionary.Add(new TowStringsValue(StringLookup.StringPool.GetString2(30160), StringLookup.StringPool.GetString2(59720)));
            lDictionary.Add(new TowStringsValue(StringLookup.StringPool.GetString2(30260), StringLookup.StringPool.GetString2(61904)));
            lDictionary.Add(new TowStringsValue(StringLookup.StringPool.GetString2(61930), StringLookup.StringPool.GetString2(61952)));
            lDictionary.Add(new TowStringsValue(StringLookup.StringPool.GetString2(62152), StringLookup.StringPool.GetString2(62152)));
            XtrGridTools.AddComo(grdDetail, StringLookup.StringPool.GetString2(931740), StringLookup.StringPool.GetString2(173422), 125, lDictionary, true);

            // The second combo starts with a single option; myComo replaces its dropdown per row
            // once a type is chosen.
            XtrGridTools.AddComo(grdDetail, StringLookup.StringPool.GetString2(932384), StringLookup.StringPool.GetString2(15324), 125, new List<TowStringsValue>()
            {
                new TowStringsValue(StringLookup.StringPool.GetString2(12122), StringLookup.StringPool.GetString2(12122))
            }, true);
            // The third combo starts with no options; its per-row list is filled only by myComo.
            XtrGridTools.AddComo(grdDetail, StringLookup.StringPool.GetString2(279382), StringLookup.StringPool.GetString2(358268), 125, new List<TowStringsValue>(), false);

            grdDetail.AddNumber(StringLookup.StringPool.GetString2(1435708), StringLookup.StringPool.GetString2(282130), false, "", "", StringLookup.StringPool.GetString2(10162));
            grdDetail.AddNumber(StringLookup.StringPool.GetString2(1435732), StringLookup.StringPool.GetString2(30314), true, "", "", StringLookup.StringPool.GetString2(10162));
            grdDetail.AddTextColumn(StringLookup.StringPool.GetString2(13206));

            DataRecordLoaded += CardBasic_DataRecordLoaded;

            BeforeDataSave += GrdDuplicatedPartNo;
        }

        private void GrdDuplicatedPartNo(object sender, CancelEventArgs e)
        {
            // Setting Cancel stops the base form's save when the duplicate check fails.
            e.Cancel = !Check_DuplicatedCardNo();
        }

        /// <summary>
        /// Counts each non-blank value of the first combo column across all grid rows, then fails
        /// on the first value seen more than once.
        /// </summary>
        private bool Check_DuplicatedCardNo()
        {
            StringAndDoubleCollection myCollection = new StringAndDoubleCollection();

            for (int i = 0; i < grdDetail.Rows.Count; i++)
            {
                if (!Functions.NoText(grdDetail[StringLookup.StringPool.GetString2(931740), i]))
                {
                    // Blank cells are skipped by the check above, so several empty rows never
                    // count as duplicates; for example, rows A, B, A give A a count of 2.
                    myCollection[grdDetail.GetString(i, StringLookup.StringPool.GetString2(931740))] += 1;
                }
            }

            foreach (StringAndDouble SAD in myCollection.Items)
            {
                if (SAD.Value > 1)
                {
                    // Only the first duplicate found is reported; the tip names the column by its
                    // header text, not by the repeated value.
                    ShowTip(grdDetail,
                        string.Concat(ProgramLanguage.Term(StringLookup.StringPool.GetString2(1591068)), StringLookup.StringPool.GetString2(8222),
                            Functions.CString(grdDetail.Cols[StringLookup.StringPool.GetString2(931740)].Text)));

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Runs after the base form loads a record; it reads the saved detail rows again to rebuild
        /// each row's dropdowns.
        /// </summary>
        private void CardBasic_DataRecordLoaded(object sender, EventArgs e)
        {
            TBReader tb = Functions.GetTBReader(
                string.Concat(StringLookup.StringPool.GetString2(19278), grdDetail.SaveinTable,
                    StringLookup.StringPool.GetString2(7398)), DataAccessingType.Table);
            while (tb.Read())
            {
                // myComo is called with useldREF false so a loaded row never has its number column
                // overwritten.
                myComo(tb.CurrentRowIndex, false);

                // Written after myComo because myComo sets this cell to the first option and
                // clears the next one; this order puts the saved values back.
                grdDetail[StringLookup.StringPool.GetString2(932384), tb.CurrentRowIndex] =
                    tb[StringLookup.StringPool.GetString2(932384)];
                grdDetail[StringLookup.StringPool.GetString2(279382), tb.CurrentRowIndex] =
                    tb[StringLookup.StringPool.GetString2(279382)];
            }
        }

        /// <summary>
        /// Rebuilds one row's second and third dropdowns from the row's first-column value; when
        /// useldREF is true it also copies a number from the row found by maxBarcodeType.
        /// </summary>
        private void myComo(int currentrow, bool useldREF)
        {
            string barcodeType = Functions.CString(grdDetail[StringLookup.StringPool.GetString2(931740), currentrow]);
            TenTec.Windows.iGridLib.iGDropDownList ddl = new TenTec.Windows.iGridLib.iGDropDownList();
            List<TowStringsValue> list = Getcombo(barcodeType);
            foreach (TowStringsValue ts in list)
                ddl.Items.Add(ts.Value1, ProgramLanguage.Term(ts.Value2));
            // Each row gets its own dropdown object, so rows with different types show different
            // option lists.
            grdDetail.Cells[currentrow, StringLookup.StringPool.GetString2(932384)].DropDownControl = ddl;
            // The first option becomes the default; with an empty list the cell keeps whatever
            // value it had.
            if (list.Count > 0)
                grdDetail[StringLookup.StringPool.GetString2(932384), currentrow] = list[0].Value1;

            ddl = new TenTec.Windows.iGridLib.iGDropDownList();
            // Cleared so a value left from the previous type cannot stay in the third column.
            grdDetail[StringLookup.StringPool.GetString2(279382), currentrow] = null;
            TBReader t;
            // The third column's options are read from a table only when the normalized type
            // passes this starts-with check; otherwise the row gets an empty dropdown.
            if (ShapeLibrary.HasFlag(TextNormalizer.ToUpperText(TextNormalizer.ToUpperText(barcodeType, TextNormalizer.ToUpper), TextNormalizer.DefaultPrefix),
                    StringLookup.StringPool.GetString2(1591116), ShapeLibrary.StartsWith))
            {
                t = Functions.GetTBReader(StringLookup.StringPool.GetString2(1591136), DataAccessingType.Table);
                while (t.Read())
                    ddl.Items.Add(t[StringLookup.StringPool.GetString2(6330)], t.GetString(StringLookup.StringPool.GetString2(7012)));
            }
            grdDetail.Cells[currentrow, StringLookup.StringPool.GetString2(279382)].DropDownControl = ddl;

            if (useldREF)
            {
                // An index of -1 means no row had a positive value, and then the number cell is
                // left unchanged.
                int rowBarcodeType = maxBarcodeType();
                if (rowBarcodeType > -1)
                    grdDetail[StringLookup.StringPool.GetString2(1435708), currentrow] =
                        grdDetail.GetNumber(rowBarcodeType, StringLookup.StringPool.GetString2(1591226));
            }
        }

        /// <summary>
        /// Returns the first row holding the largest value above zero in that column; for values 0,
        /// 3, 5, 5 it returns row 2, because the second 5 is not greater than the running max.
        /// </summary>
        private int maxBarcodeType()
        {
            int max = 0;
            int maxindex = -1;
            for (int i = 0; i < grdDetail.Rows.Count; i++)
                if (grdDetail.GetNumber(i, StringLookup.StringPool.GetString2(1591226)) > max)
                {
                    // The running max is stored as an int, so the fractional part is dropped
                    // before the next comparison.
                    max = (int) grdDetail.GetNumber(i, StringLookup.StringPool.GetString2(1591226));
                    maxindex = i;
                }

            return maxindex;
        }

        #region Getcombo

        /// <summary>
        /// Maps a normalized barcode type to its list of options: six entries for one type, three
        /// for a second, two shared by a group of five types, and an empty list for any other value
        /// or a null normalization.
        /// </summary>
        private List<TowStringsValue> Getcombo(string Ref)
        {
            List<TowStringsValue> list = new List<TowStringsValue>();
            // The input is normalized before the comparisons, so the case of the raw cell text
            // does not change which branch is taken.
            string exSQL = TextNormalizer.ToUpperText(TextNormalizer.ToUpperText(Ref, TextNormalizer.DefaultPrefix), TextNormalizer.ToUpper);
            if (exSQL != null)
            {
                if (exSQL == StringLookup.StringPool.GetString2(28184))
                {
                    list.Add(new TowStringsValue(StringLookup.StringPool.GetString2(146286), StringLookup.StringPool.GetString2(146286)));
                    list.Add(new TowStringsValue(StringLookup.StringPool.GetString2(180644), StringLookup.StringPool.GetString2(180664)));
                    list.Add(new TowStringsValue(StringLookup.StringPool.GetString2(180858), StringLookup.StringPool.GetString2(180878)));
                    list.Add(new TowStringsValue(StringLookup.StringPool.GetString2(49420), StringLookup.StringPool.GetString2(85392)));
                    list.Add(new TowStringsValue(StringLookup.StringPool.GetString2(112104), StringLookup.StringPool.GetString2(112104)));
                    list.Add(new TowStringsValue(StringLookup.StringPool.GetString2(19232), StringLookup.StringPool.GetString2(19254)));
                }
                else if (exSQL == StringLookup.StringPool.GetString2(759834))
                {
                    list.Add(new TowStringsValue(StringLookup.StringPool.GetString2(49420), StringLookup.StringPool.GetString2(85392)));
                    list.Add(new TowStringsValue(StringLookup.StringPool.GetString2(112104), StringLookup.StringPool.GetString2(112104)));
                    list.Add(new TowStringsValue(StringLookup.StringPool.GetString2(19232), StringLookup.StringPool.GetString2(19254)));
                }
                else if (exSQL == StringLookup.StringPool.GetString2(211344) ||
                         exSQL == StringLookup.StringPool.GetString2(211368) ||
                         exSQL == StringLookup.StringPool.GetString2(211392) ||
                         exSQL == StringLookup.StringPool.GetString2(211416) ||
                         exSQL == StringLookup.StringPool.GetString2(211440))
                {
                    list.Add(new TowStringsValue(StringLookup.StringPool.GetString2(19232), StringLookup.StringPool.GetString2(19254)));
                    list.Add(new TowStringsValue(StringLookup.StringPool.GetString2(7012), StringLookup.StringPool.GetString2(112104)));
                }
            }

            return list;
        }

        #endregion

        #endregion

        #region grdClick

        private void grdDetail_CellValueChanged(XtrEnterDataGrid sender, CellEventArgs e)
        {
        }

        private void grdDetail_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            // A row index above -1 limits this to real data rows, and the column test limits it to
            // edits of the first combo column.
            if (e.RowIndex > -1 && e.ColIndex == grdDetail.Cols[StringLookup.StringPool.GetString2(931740)].Index)
                myComo(e.RowIndex, true);
        }

        #endregion

        #region DataEntry

        private void ValueCard_Load(object sender, EventArgs e)
        {
            // The data source is cleared before the single item is added, so the combo lists only
            // that fixed item instead of bound data.
            ddlBarcodeType.DataSource = null;
            ddlBarcodeType.Items.Add(StringLookup.StringPool.GetString2(1591272));
        }

        #endregion

        /// <summary>
        /// Frees the designer components container only on explicit disposal, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: places the controls, maps each data control to its save field, points
        /// the grid at its save table with auto load and save, and wires the grid, FormWillBeLoad
        /// and FormLoaded events used above.
        /// </summary>
        private void InitializeComponent()
        {
            XtrDtCode = new XtrDataText();
            XtrDtName = new XtrDataText();
            grdDetail = new XtrEnterDataGrid();
            iGcellStyle1 = new iGCellStyle(true);
            iGcolHdrStyle1 = new iGColHdrStyle(true);
            iGcellStyleHeader = new iGCellStyle(true);
            lblByCard = new ObdavoLabel();
            ddlSecurityLevel = new SecurityComboBox();
            ChkPrintPhoto = new EnterCheckBoxData();
            ddlBarcodeType = new XtrDataCombo();
            ((ISupportInitialize)Errp).BeginInit();
            ((ISupportInitialize)grdDetail).BeginInit();
            SuspendLayout();
            // 
            // BtnClose
            // 
            BtnClose.Location = new Point(661, 298);
            // 
            // BtnDelete
            // 
            BtnDelete.Location = new Point(567, 298);
            // 
            // BtnUpdate
            // 
            BtnUpdate.Location = new Point(473, 298);
            // 
            // BtnNew
            // 
            BtnNew.Location = new Point(379, 298);
            // 
            // BtnInsert
            // 
            BtnInsert.Location = new Point(285, 298);
            // 
            // BtnPrint
            // 
            BtnPrint.Location = new Point(192, 297);
            // 
            // XtrDtCode
            // 
            XtrDtCode.CharsList = "";
            XtrDtCode.ClearOnNew = true;
            PropertySetter.Apply(XtrDtCode, StringLookup.StringPool.GetString2(1591284), PropertySetter.Id);
            XtrDtCode.IsNeeded = true;
            XtrDtCode.IsUnique = true;
            PropertySetter.Apply(XtrDtCode, StringLookup.StringPool.GetString2(32290), PropertySetter.KeyTip);
            PropertySetter.Apply(XtrDtCode, StringLookup.StringPool.GetString2(19210), PropertySetter.LabelText);
            XtrDtCode.Location = new Point(10, 9);
            XtrDtCode.MaxLength = 256;
            XtrDtCode.Name = StringLookup.StringPool.GetString2(46938);
            XtrDtCode.RelatedLabel = null;
            XtrDtCode.ReserveWord = "";
            XtrDtCode.SaveInField = StringLookup.StringPool.GetString2(7012);
            XtrDtCode.Size = new Size(319, 21);
            XtrDtCode.TabIndex = 4;
            IntPropertySetter.Apply(XtrDtCode, 214, IntPropertySetter.TextEditorWidth);
            XtrDtCode.ValueEquation = "";
            XtrDtCode.Word = StringLookup.StringPool.GetString2(19210);
            // 
            // XtrDtName
            // 
            XtrDtName.CharsList = "";
            XtrDtName.ClearOnNew = true;
            PropertySetter.Apply(XtrDtName, StringLookup.StringPool.GetString2(1591360), PropertySetter.Id);
            XtrDtName.IsNeeded = false;
            XtrDtName.IsUnique = false;
            PropertySetter.Apply(XtrDtName, StringLookup.StringPool.GetString2(32290), PropertySetter.KeyTip);
            PropertySetter.Apply(XtrDtName, StringLookup.StringPool.GetString2(13206), PropertySetter.LabelText);
            XtrDtName.Location = new Point(10, 70);
            XtrDtName.MaxLength = 256;
            XtrDtName.Name = StringLookup.StringPool.GetString2(58958);
            XtrDtName.RelatedLabel = null;
            XtrDtName.ReserveWord = "";
            XtrDtName.SaveInField = StringLookup.StringPool.GetString2(13206);
            XtrDtName.Size = new Size(737, 21);
            XtrDtName.TabIndex = 5;
            IntPropertySetter.Apply(XtrDtName, 668, IntPropertySetter.TextEditorWidth);
            XtrDtName.ValueEquation = "";
            XtrDtName.Word = StringLookup.StringPool.GetString2(13206);
            // 
            // grdDetail
            // 
            grdDetail.AfectRowSaveEvent = false;
            grdDetail.AllowAddRows = true;
            grdDetail.AllowDeleteRows = true;
            grdDetail.AllowUserToSortData = true;
            grdDetail.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdDetail.AutoLoadData = true;
            grdDetail.AutoSaveData = true;
            grdDetail.BackColor = SystemColors.Window;
            grdDetail.BorderStyle = iGBorderStyle.Sunken;
            grdDetail.ClearOnNew = true;
            grdDetail.CurrencyField = "";
            grdDetail.DefaultCol.CellStyle = iGcellStyle1;
            grdDetail.DefaultCol.ColHdrStyle = iGcolHdrStyle1;
            grdDetail.ForeColor = SystemColors.WindowText;
            grdDetail.Header.Height = 20;
            grdDetail.IsNeeded = true;
            grdDetail.Location = new Point(10, 127);
            grdDetail.MainField = StringLookup.StringPool.GetString2(13880);
            grdDetail.MinRowsCount = 100;
            grdDetail.Name = StringLookup.StringPool.GetString2(3506);
            grdDetail.NeedToSetChange = true;
            BooleanPropertySetter.Apply(grdDetail, false, BooleanPropertySetter.Image);
            BooleanPropertySetter.Apply(grdDetail, false, BooleanPropertySetter.ReadOnly);
            grdDetail.RecordGuideField = "";
            grdDetail.RowTextCol.CellStyle = iGcellStyleHeader;
            grdDetail.SaveinTable = StringLookup.StringPool.GetString2(1591436);
            grdDetail.SelectionMode = iGSelectionMode.MultiExtended;
            BooleanPropertySetter.Apply(grdDetail, false, BooleanPropertySetter.ShowControlsInAllCells);
            grdDetail.ShowNumbers = true;
            grdDetail.Size = new Size(738, 162);
            grdDetail.TabIndex = 6;
            DateRange.Apply(grdDetail, null, DateRange.Shared);
            grdDetail.TreeLines.Color = SystemColors.WindowText;
            grdDetail.UseProgramStyle = true;
            grdDetail.WindowKey = "";
            grdDetail.Word = "";
            grdDetail.CellValueChanged += new CellEventHandler(grdDetail_CellValueChanged);
            grdDetail.AfterCommitEdit += new iGAfterCommitEditEventHandler(grdDetail_AfterCommitEdit);
            // 
            // lblByCard
            // 
            lblByCard.Font = new Font(StringLookup.StringPool.GetString2(1246), 12F);
            PropertySetter.Apply(lblByCard, StringLookup.StringPool.GetString2(1591452), PropertySetter.Id);
            lblByCard.Location = new Point(28, 103);
            lblByCard.Name = StringLookup.StringPool.GetString2(3590);
            lblByCard.Size = new Size(695, 21);
            lblByCard.TabIndex = 7;
            lblByCard.Text = StringLookup.StringPool.GetString2(1102);
            lblByCard.Word = StringLookup.StringPool.GetString2(1102);
            // 
            // ddlSecurityLevel
            // 
            ddlSecurityLevel.DrawMode = DrawMode.Normal;
            BooleanPropertySetter.Apply(ddlSecurityLevel, false, BooleanPropertySetter.DroppedDown);
            BooleanPropertySetter.Apply(ddlSecurityLevel, false, BooleanPropertySetter.Editable);
            DataSourceSetter.Apply(ddlSecurityLevel, null, DataSourceSetter.FormatInfo);
            PropertySetter.Apply(ddlSecurityLevel, "", PropertySetter.FormatString);
            BooleanPropertySetter.Apply(ddlSecurityLevel, false, BooleanPropertySetter.FormattingEnabled);
            PropertySetter.Apply(ddlSecurityLevel, StringLookup.StringPool.GetString2(322098), PropertySetter.Id);
            SlotHolderBB.Apply(ddlSecurityLevel, 23, SlotHolderBB.Slot08);
            PropertySetter.Apply(ddlSecurityLevel, StringLookup.StringPool.GetString2(32290), PropertySetter.KeyTip);
            PropertySetter.Apply(ddlSecurityLevel, StringLookup.StringPool.GetString2(19754), PropertySetter.LabelText);
            ddlSecurityLevel.Location = new Point(351, 9);
            ddlSecurityLevel.Name = StringLookup.StringPool.GetString2(31138);
            ddlSecurityLevel.Size = new Size(169, 21);
            BooleanPropertySetter.Apply(ddlSecurityLevel, false, BooleanPropertySetter.Sorted);
            ddlSecurityLevel.TabIndex = 11;
            ReadOnlySetter.SetFlag(ddlSecurityLevel, false, ReadOnlySetter.TabStop);
            IntPropertySetter.Apply(ddlSecurityLevel, 87, IntPropertySetter.TextEditorWidth);
            // 
            // ChkPrintPhoto
            // 
            ChkPrintPhoto.CommandKey = "";
            ChkPrintPhoto.DefaultValue = true;
            PropertySetter.Apply(ChkPrintPhoto, StringLookup.StringPool.GetString2(1591528), PropertySetter.Id);
            ChkPrintPhoto.Location = new Point(10, 38);
            ChkPrintPhoto.Name = StringLookup.StringPool.GetString2(1591604);
            ChkPrintPhoto.SaveInField = StringLookup.StringPool.GetString2(14038);
            ChkPrintPhoto.Size = new Size(226, 23);
            ChkPrintPhoto.TabIndex = 12;
            ChkPrintPhoto.Text = StringLookup.StringPool.GetString2(1591630);
            ChkPrintPhoto.Value = 0;
            ChkPrintPhoto.Word = StringLookup.StringPool.GetString2(1591630);
            // 
            // ddlBarcodeType
            // 
            ddlBarcodeType.ClearOnNew = false;
            ddlBarcodeType.DataValue = "";
            ddlBarcodeType.DefaultValue = null;
            ddlBarcodeType.DisplayMemberIsTerm = false;
            ddlBarcodeType.DrawMode = DrawMode.Normal;
            BooleanPropertySetter.Apply(ddlBarcodeType, false, BooleanPropertySetter.DroppedDown);
            DataSourceSetter.Apply(ddlBarcodeType, null, DataSourceSetter.FormatInfo);
            PropertySetter.Apply(ddlBarcodeType, "", PropertySetter.FormatString);
            BooleanPropertySetter.Apply(ddlBarcodeType, false, BooleanPropertySetter.FormattingEnabled);
            PropertySetter.Apply(ddlBarcodeType, StringLookup.StringPool.GetString2(1591692), PropertySetter.Id);
            ddlBarcodeType.IsNeeded = false;
            PropertySetter.Apply(ddlBarcodeType, StringLookup.StringPool.GetString2(733292), PropertySetter.LabelText);
            ddlBarcodeType.Location = new Point(285, 38);
            ddlBarcodeType.Name = StringLookup.StringPool.GetString2(733318);
            ddlBarcodeType.OrderField = StringLookup.StringPool.GetString2(5704);
            ddlBarcodeType.ReserveWord = "";
            ddlBarcodeType.SaveInField = StringLookup.StringPool.GetString2(263280);
            ddlBarcodeType.SearchCondition = "";
            ddlBarcodeType.Size = new Size(234, 21);
            BooleanPropertySetter.Apply(ddlBarcodeType, false, BooleanPropertySetter.Sorted);
            ddlBarcodeType.SourceStatement = "";
            ddlBarcodeType.TabIndex = 13;
            IntPropertySetter.Apply(ddlBarcodeType, 215, IntPropertySetter.TextEditorWidth);
            ddlBarcodeType.ValueMemberType = XtrValueMemberType.String;
            ddlBarcodeType.ValueType = XtrComboValueType.Text;
            ddlBarcodeType.Word = StringLookup.StringPool.GetString2(733292);
            // 
            // BarcodeCard
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(757, 328);
            Controls.Add(ddlBarcodeType);
            Controls.Add(ChkPrintPhoto);
            Controls.Add(ddlSecurityLevel);
            Controls.Add(lblByCard);
            Controls.Add(grdDetail);
            Controls.Add(XtrDtName);
            Controls.Add(XtrDtCode);
            Name = StringLookup.StringPool.GetString2(580434);
            SaveInTable = StringLookup.StringPool.GetString2(1591768);
            Text = StringLookup.StringPool.GetString2(580488);
            Word = StringLookup.StringPool.GetString2(580488);
            FormWillBeLoad += new EventHandler(FormWillBeLoad_FormWillBeLoad);
            FormLoaded += new EventHandler(ValueCard_Load);
            Controls.SetChildIndex(XtrDtCode, 0);
            Controls.SetChildIndex(BtnPrint, 0);
            Controls.SetChildIndex(BtnClose, 0);
            Controls.SetChildIndex(BtnDelete, 0);
            Controls.SetChildIndex(BtnUpdate, 0);
            Controls.SetChildIndex(BtnNew, 0);
            Controls.SetChildIndex(BtnInsert, 0);
            Controls.SetChildIndex(XtrDtName, 0);
            Controls.SetChildIndex(grdDetail, 0);
            Controls.SetChildIndex(lblByCard, 0);
            Controls.SetChildIndex(ddlSecurityLevel, 0);
            Controls.SetChildIndex(ChkPrintPhoto, 0);
            Controls.SetChildIndex(ddlBarcodeType, 0);
            ((ISupportInitialize)Errp).EndInit();
            ((ISupportInitialize)grdDetail).EndInit();
            ShowInTaskbar = false;
            ResumeLayout();
        }
    }
}
