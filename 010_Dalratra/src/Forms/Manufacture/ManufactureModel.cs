/*
 * Edits a manufacture model record: header fields plus four grids for input items, output items,
 * input expenses and output expenses, each saved to its own table and linked to the record through
 * ParentGuide. Grid columns are added on FormWillBeLoad, tabelA for the item grids and tabelB for
 * the expense grids, and each grid gets a TableType value that is saved with its rows. When typed
 * item text matches no item, looser code lookups run, and a match fills the cell. Before saving,
 * the output percents must total 100 unless the user confirms. After saving, an approved record
 * can have AppDate stamped.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using static Dalratra.Controls.EnterDataXtra.XtrRadioButton;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.Manufacture
{
    public class ManufactureModel : FormDataEntryDalratra
    {
        /// <summary>
        /// Prefix stripped from typed item text before lookup; while it is empty, the prefix branch
        /// in X_BeforeCellNotFoundSearch is skipped.
        /// </summary>
        string CostCenter = "";
        /// <summary>
        /// Size captured in Load and restored when Trashed is unchecked; it stays (0,0) until Load
        /// runs.
        /// </summary>
        private Size formSize = new Size(0, 0);
        private IContainer components = null;
        private XtrDataText TextCode;
        private XtrDataText TextLatinName;
        private XtrDataText TextName;
        private SecurityComboBox ComboSecurity;
        private XtrDataNumber NumberSerial;
        private XtrDataText TextJointProduct;
        private ObdavoSplitContainer SplitMain;
        private ObdavoSplitContainer SplitInputs;
        private XtrEnterDataGrid xtrEnterDataGrid10;
        private XtrEnterDataGrid xtrEnterDataGrid40;
        private ObdavoSplitContainer SplitOutputs;
        private XtrEnterDataGrid xtrEnterDataGrid20;
        private XtrEnterDataGrid xtrEnterDataGrid30;
        private ObdavoLabel LabelInputs;
        private ObdavoLabel LabelOutputs;
        private XtrSearchData SearchCurrency;
        private XtrDataNumber NumberRate;
        private XtrSearchData SearchManufactureMethod;
        private XtrDataRadio CardSaveTypeNone;
        private XtrDataRadio CardSaveType;
        private ObdavoLabel LabelSaveType;
        private XtrDataDate DateRecord;
        private EnterCheckBoxData CardTrashed;

        /// <summary>
        /// Hooks the percent check into BeforeDataSave so it runs on every save attempt.
        /// </summary>
        public ManufactureModel()
        {
            InitializeComponent();
            Name = "ManufactureModel";
            BtnPrint.Image = ProgramResource.BTPrint1;
            CardSecurityType = CardSecurityType.Card;
            BeforeDataSave += new System.ComponentModel.CancelEventHandler(ManufactureModel_BeforeDataSave);
        }

        /// <summary>
        /// The total is rounded first, so percents of 60 and 39.6 give 99.6, which rounds to 100
        /// and passes, while 60 and 39 give 99 and show the message; the save is cancelled only
        /// when the confirmation returns false.
        /// </summary>
        private void ManufactureModel_BeforeDataSave(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Math.Round(xtrEnterDataGrid20.GetTotal("percent")) != 100)
            {
                e.Cancel = !(Functions.BooleanMessege("تاييد النسبه يجب ان يكون 100 في المائه في المدخلات والمخرجات"));
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, for example a'b
        /// becomes a''b; null is returned as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the item, quantity, unit, joint product and cost center columns shared by the
        /// input and output grids; the unit column is tied to ItemName, and both handlers are
        /// attached to each grid this is called on.
        /// </summary>
        private void tabelA(XtrEnterDataGrid x)
        {
            x.AddSearchColumn("ItemName", "اسم الصنف", true, ICardType.Items, 175, "");
            x.AddNumber("Qty", "Qty", true, 100, "", "", null, DatabaseProperties.QuantityFormat, 1, "");
            x.AddItemUnitCol("unit", "unit", true, 100, "ItemName", "");
            x.AddTextColumn("منتج مشترك");
            x.AddSearchColumn("CostCenter", "CostCenter", false, ICardType.CostCenters);
            x.AfterCellValueChanged += new CellEventHandler(X_AfterCellValueChanged);
            x.BeforeCellNotFoundSearch += new CancelCellEventHandler(X_BeforeCellNotFoundSearch);
        }

        /// <summary>
        /// Runs when text typed in a cell matches no record, and acts only on the ItemName column.
        /// It tries the exact code or name first, then the first three code characters, then the
        /// first code character; invExist records the level that matched (1, 2 or 3).
        /// </summary>
        private void X_BeforeCellNotFoundSearch(XtrEditableGrid c, CancelCellEventArgs e)
        {
            XtrEnterDataGrid s = (XtrEnterDataGrid)c;
            string colName = s.Cols[e.ColIndex].Key;
            if (colName == null)
            {
                return;
            }
            if (colName != "ItemName")
            {
                return;
            }

            byte invExist = 0;
            string next = Functions.CString(s.Cells[e.RowIndex, e.ColIndex].Value);
            string prefixFilter = "";
            string valueFound = "";
            // The text must be longer than the prefix plus six characters; the prefix and the last
            // six characters are removed. With CostCenter "CC" and text "CCA1000001" (length 10 >
            // 8), Substring(2, 10 - 8) gives "A1".
            if (CostCenter.Length > 0
                && next.Length > 6 + CostCenter.Length
                && next.StartsWith(CostCenter))
            {
                prefixFilter = next.Substring(CostCenter.Length, next.Length - (CostCenter.Length + 6));
                valueFound = Functions.GetString(string.Concat(
                    new[] { "select ItemName from Items where Closed=0 and ItemCode = '",
                        SqlText(prefixFilter), "' or Closed=0 and ItemName = '", SqlText(prefixFilter), "'" }), DataAccessingType.Data);
                if (valueFound.Length > 0)
                {
                    invExist = 1;
                }
                else
                {
                    // Level 2: the first three characters of the code equal the filter text.
                    valueFound = Functions.GetString(
                 "select ItemName from Items where Closed=0 and LEFT(ItemCode, 3) = '" + SqlText(prefixFilter) + "'", DataAccessingType.Data);
                    if (valueFound.Length > 0)
                    {
                        invExist = 2;
                    }
                    else
                    {
                        valueFound = Functions.GetString(
                              "select ItemName from Items where Closed=0 and LEFT(ItemCode,1 ) = '" + SqlText(prefixFilter) + "'", DataAccessingType.Data);
                        if (valueFound.Length > 0)
                        {
                            invExist = 3;
                        }
                    }
                }
            }
            // Reached when the prefix branch was skipped or found nothing; repeats the same three
            // levels on the raw typed text.
            if (Functions.NoText(valueFound))
            {
                valueFound = Functions.GetString(
                        "select ItemName from Items where Closed=0 and ItemCode = '" + SqlText(next) + "'", DataAccessingType.Data);
                if (valueFound.Length > 0)
                {
                    invExist = 1;
                }
                else
                {
                    valueFound = Functions.GetString(
                 "select ItemName from Items where Closed=0 and LEFT(ItemCode, 3) = '" + SqlText(next) + "'", DataAccessingType.Data);
                    if (valueFound.Length > 0)
                    {
                        invExist = 2;
                    }
                    else
                    {
                        valueFound = Functions.GetString(
                              "select ItemName from Items where Closed=0 and LEFT(ItemCode,1 ) = '" + SqlText(next) + "'", DataAccessingType.Data);
                        if (valueFound.Length > 0)
                        {
                            invExist = 3;
                        }
                    }
                }
            }

            // A match cancels the default not-found handling and writes the found item name into
            // the cell. The match level goes into the unit column's tag, which belongs to the
            // column rather than a row, so each lookup overwrites the level left by the previous
            // one.
            if (valueFound.Length > 0)
            {
                e.Cancel = true;
                s[e.ColIndex, e.RowIndex] = valueFound;
                if (invExist > 0)
                {
                    XtrColInformations y = (XtrColInformations)s.Cols["unit"].Tag;
                    y.NumberParametr1 = invExist;
                    s.Cols["unit"].Tag = y;
                }
            }
        }

        /// <summary>
        /// Runs after any cell edit in either item grid; the helper ignores columns other than
        /// ItemName.
        /// </summary>
        private void X_AfterCellValueChanged(XtrEditableGrid c, CellEventArgs e)
        {
            DeterminingConvertionRatio((XtrEnterDataGrid)c, e.RowIndex, e.ColIndex);
        }

        /// <summary>
        /// Expense columns: a GL account with debit and credit amounts that each name the other
        /// column as their final argument, then currency and rate columns bound to the header
        /// SearchCurrency and NumberRate, and debit and credit amounts in that currency.
        /// </summary>
        private void tabelB(XtrEnterDataGrid x)
        {
            x.AddSearchColumn("GLAccountCode", "GLAccountname", true, ICardType.NormalAccounts, 250, "");
            x.AddNumber("debitValue", "debitValue", true, 175, "GLAccountname", "debitCurrency", null, DatabaseProperties.ValuesFormat, 0, "creditValue");
            x.AddNumber("creditValue", "creditValue", true, 175, "GLAccountname", "creditCurrency", null, DatabaseProperties.ValuesFormat, 0, "debitValue");
            x.AddSearchColumn("guide", "guide", false, ICardType.NormalAccounts);
            x.AddSearchColumn("CostCenter", "CostCenter", false, ICardType.CostCenters);
            x.AddTextColumn("Notes");
            x.AddSearchColumn("ObjectCodeCurrency", "Currency", true, ICardType.Currency, 150, "", SearchCurrency);
            x.AddNumberView("RateCurrency", "RateCurrency", 125, "ObjectCodeCurrency", "RateCurrency", DatabaseProperties.RateFormat, "", NumberRate, true);
            x.AddNumber("debitCurrency", "debitCurrency", false,
               125, "ObjectCodeCurrency", "debitCurrency", null, DatabaseProperties.ValuesFormat, 0, "creditCurrency");
            x.AddNumber("creditCurrency", "creditCurrency", false,
               125, "ObjectCodeCurrency", "creditCurrency", null, DatabaseProperties.ValuesFormat, 0, "debitCurrency");
        }

        /// <summary>
        /// Runs only for the ItemName column. The unit default is applied before the empty-item
        /// return, and the quantity default after it.
        /// </summary>
        private void DeterminingConvertionRatio(XtrEnterDataGrid x, int rIndex, int cIndex)
        {
            string getColName = x.Cols[cIndex].Key;
            if (getColName != null)
            {
                if (getColName != "ItemName")
                    return;

                // A default unit is filled only when the unit is empty and an item is present, so
                // a unit the user already picked is kept.
                if (Functions.NoNumber(x["unit", rIndex]) && !Functions.NoText(x["ItemName", rIndex]))
                    x["unit", rIndex] = DatabaseValues.ItemDefaultUint(x.GetString(rIndex, "ItemName"));

                if (Functions.NoText(x["ItemName", rIndex]))
                    return;

                string gValue = Functions.GetString(
                     "select convUne from ConvertionUnits where fromUnit = '" + SqlText(x["ItemName", rIndex].ToString()) + "'", DataAccessingType.Data);

                // Choosing an item in a row whose Qty is 0 or blank sets Qty to 1.
                if (!Functions.NoText(x["ItemName", rIndex]) && Functions.CNumber(x["Qty", rIndex]) == 0)
                    x["Qty", rIndex] = 1;
            }
        }

        /// <summary>
        /// The percent column is added before tabelA so it comes first in the output grid.
        /// TableType 1 marks the output and output-expense grids, and 0 marks the input grids,
        /// which lets rows be told apart when saved.
        /// </summary>
        private void ManufactureModel_FormWillBeLoad(object sender, EventArgs e)
        {
            xtrEnterDataGrid20.AddNumber("percent", "percent", true, 100, "", "", null, DatabaseProperties.RatioFormat, 100, "");

            tabelA(xtrEnterDataGrid20);
            xtrEnterDataGrid20.ExtraValuesToSave.Add(new ObjectValue(ValueType.Number, "TableType", 1));

            tabelA(xtrEnterDataGrid10);
            xtrEnterDataGrid10.ExtraValuesToSave.Add(new ObjectValue(ValueType.Number, "TableType", 0));
            xtrEnterDataGrid10.AddSearchColumn("InputCombination", "InputCombination",
                false, ICardType.ManufactureModules_SingleOutput, 0, "", null, "", "", "InputCombinationName");

            tabelB(xtrEnterDataGrid30);
            xtrEnterDataGrid30.ExtraValuesToSave.Add(new ObjectValue(ValueType.Number, "TableType", 1));
            tabelB(xtrEnterDataGrid40);
            xtrEnterDataGrid40.ExtraValuesToSave.Add(new ObjectValue(ValueType.Number, "TableType", 0));
            SearchCurrency.DefaultValue = DatabaseProperties.DefaultCurrency;
        }

        /// <summary>
        /// Wired to the output grid in InitializeComponent. A row that gets an item but has no
        /// percent is given 100, so a single output row passes the save check; two rows of 100 each
        /// total 200 and trigger the confirmation.
        /// </summary>
        private void x_CellValueChanged(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid c, Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventArgs e)
        {
            if (!Functions.NoText(xtrEnterDataGrid20["ItemName", e.RowIndex]) && Functions.NoNumber(xtrEnterDataGrid20["percent", e.RowIndex]))
            {
                xtrEnterDataGrid20["percent", e.RowIndex] = 100;
            }
        }

        /// <summary>
        /// The handler is attached only after the form has loaded, so setting the method during
        /// load does not raise it.
        /// </summary>
        private void ManufactureModel_FormLoaded(object sender, EventArgs e)
        {
            SearchManufactureMethod.ValueChanged += new EventHandler(ReadManufactureMethod);
        }

        private void ReadManufactureMethod(object sender, EventArgs e)
        {
            if (InShowData || SearchManufactureMethod.IsEmpty)
                return;
        }

        /// <summary>
        /// Inserts and updates both end in AfterSave.
        /// </summary>
        private void okEditing_DataUpdatedSuccessfully(object sender, EventArgs e)
        {
            AfterSave();
        }

        private void okEditing_DataInsertedSuccessfully(object sender, EventArgs e)
        {
            AfterSave();
        }

        /// <summary>
        /// Runs only while the Approved radio is checked. It reads RecordSerial rows from
        /// UserInformations for CurrentGuide, asks one yes/no question if any rows exist, then sets
        /// AppDate to the SQL Server time on the ManufactureModel row for each serial.
        /// </summary>
        private void AfterSave()
        {
            if (CardSaveType.Checked)
            {
                TBReader CurrentTb = Functions.GetTBReader(string.Concat(
                 new string[] { "select RecordSerial from UserInformations where RecordGuide ='", SqlText(CurrentGuide), "' or RecordGuide ='", SqlText(CurrentGuide), "'" }), DataAccessingType.Data);
                if (CurrentTb.Count > 0)
                {
                    if (Functions.BooleanMessegeYesNo("موافق على الحفظ في النظام؟"))
                    {
                        while (CurrentTb.Read())
                            Functions.ExcuteThis("update ManufactureModel set AppDate=getdate() where ManufactureModel.Serial='" + SqlText(CurrentTb.GetString("RecordSerial")) + "'");
                    }
                }
            }
        }

        /// <summary>
        /// Checking Trashed hides the grids and save-type controls, shrinks the form to a height of
        /// 250 while keeping the loaded width as its minimum, and clears IsNeeded on the two item
        /// grids; unchecking reverses all of this using the size captured in Load.
        /// </summary>
        private void CardTrashed_CheckedChanged(object sender, EventArgs e)
        {
            bool f;
            if (CardTrashed.Checked)
            {
                SplitMain.Visible = f = false;
                CardSaveTypeNone.Visible = f;
                CardSaveType.Visible = f;
                LabelSaveType.Visible = f;
                MinimumSize = new Size(formSize.Width, 250);
                Height = 250;
                xtrEnterDataGrid20.IsNeeded = f = false;
                xtrEnterDataGrid10.IsNeeded = f;
            }
            else
            {
                SplitMain.Visible = f = true;
                CardSaveTypeNone.Visible = f;
                CardSaveType.Visible = f;
                LabelSaveType.Visible = f;
                Size = formSize;
                MinimumSize = formSize;
                xtrEnterDataGrid20.IsNeeded = f = true;
                xtrEnterDataGrid10.IsNeeded = f;
            }
        }

        /// <summary>
        /// Captures the designed size after InitializeComponent so CardTrashed_CheckedChanged can
        /// restore it.
        /// </summary>
        private void ManufactureModel_Load(object sender, EventArgs e)
        {
            formSize = Size;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Header controls map to record fields through SaveInField, and each grid saves its rows
        /// to SaveinTable linked by ParentGuide. CardCurrency and CardRate hand the header currency
        /// and rate to the base form, and the form events are wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            TextCode = new XtrDataText();
            TextLatinName = new XtrDataText();
            TextName = new XtrDataText();
            ComboSecurity = new SecurityComboBox();
            NumberSerial = new XtrDataNumber();
            TextJointProduct = new XtrDataText();
            SplitMain = new ObdavoSplitContainer();
            SplitInputs = new ObdavoSplitContainer();
            xtrEnterDataGrid10 = new XtrEnterDataGrid();
            LabelInputs = new ObdavoLabel();
            xtrEnterDataGrid40 = new XtrEnterDataGrid();
            SplitOutputs = new ObdavoSplitContainer();
            xtrEnterDataGrid20 = new XtrEnterDataGrid();
            LabelOutputs = new ObdavoLabel();
            xtrEnterDataGrid30 = new XtrEnterDataGrid();
            SearchCurrency = new XtrSearchData();
            NumberRate = new XtrDataNumber();
            SearchManufactureMethod = new XtrSearchData();
            CardSaveTypeNone = new XtrDataRadio();
            CardSaveType = new XtrDataRadio();
            LabelSaveType = new ObdavoLabel();
            DateRecord = new XtrDataDate();
            CardTrashed = new EnterCheckBoxData();
            ((ISupportInitialize)Errp).BeginInit();
            SplitMain.Panel1.SuspendLayout();
            SplitMain.Panel2.SuspendLayout();
            SplitMain.SuspendLayout();
            SplitInputs.Panel1.SuspendLayout();
            SplitInputs.Panel2.SuspendLayout();
            SplitInputs.SuspendLayout();
            ((ISupportInitialize)xtrEnterDataGrid10).BeginInit();
            ((ISupportInitialize)xtrEnterDataGrid40).BeginInit();
            SplitOutputs.Panel1.SuspendLayout();
            SplitOutputs.Panel2.SuspendLayout();
            SplitOutputs.SuspendLayout();
            ((ISupportInitialize)xtrEnterDataGrid20).BeginInit();
            ((ISupportInitialize)xtrEnterDataGrid30).BeginInit();
            SuspendLayout();
            // 
            // BtnClose
            // 
            BtnClose.Location = new Point(688, 448);
            BtnClose.TabIndex = 13;
            // 
            // BtnDelete
            // 
            BtnDelete.Location = new Point(594, 448);
            BtnDelete.TabIndex = 12;
            // 
            // BtnUpdate
            // 
            BtnUpdate.Location = new Point(500, 448);
            BtnUpdate.TabIndex = 11;
            // 
            // BtnNew
            // 
            BtnNew.Location = new Point(406, 448);
            BtnNew.TabIndex = 10;
            // 
            // BtnInsert
            // 
            BtnInsert.Location = new Point(312, 448);
            BtnInsert.TabIndex = 9;
            // 
            // BtnPrint
            // 
            BtnPrint.ImageAlign = ContentAlignment.MiddleLeft;
            BtnPrint.Location = new Point(10, 446);
            BtnPrint.Size = new Size(181, 23);
            BtnPrint.TabIndex = 8;
            // 
            // TextCode
            // 
            TextCode.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            TextCode.CharsList = "";
            TextCode.ClearOnNew = true;
            TextCode.Guide = "6f1c2a4e-93b7-4d28-a5e0-1c7b9f3d2e41";
            TextCode.IsNeeded = false;
            TextCode.IsUnique = true;
            TextCode.LabelStyle = "Normal";
            TextCode.LabelWord = "Code";
            TextCode.Location = new Point(585, 39);
            TextCode.MaximumSize = new Size(287, 21);
            TextCode.MaxLength = 256;
            TextCode.MinimumSize = new Size(100, 21);
            TextCode.Name = "TextCode";
            TextCode.RelatedLabel = null;
            TextCode.ReserveWord = "";
            TextCode.SaveInField = "ModelCode";
            TextCode.Size = new Size(189, 21);
            TextCode.TabIndex = 2;
            TextCode.TextWidth = 96;
            TextCode.ValueEquation = "";
            TextCode.Word = "Code";
            // 
            // TextLatinName
            // 
            TextLatinName.CharsList = "";
            TextLatinName.ClearOnNew = true;
            TextLatinName.Guide = "b84e0d17-2c6a-4f95-8e13-7a5d4c9b0f62";
            TextLatinName.IsNeeded = false;
            TextLatinName.IsUnique = true;
            TextLatinName.LabelStyle = "Main";
            TextLatinName.LabelWord = "Latin name";
            TextLatinName.Location = new Point(10, 69);
            TextLatinName.MaxLength = 256;
            TextLatinName.MinimumSize = new Size(100, 21);
            TextLatinName.Name = "TextLatinName";
            TextLatinName.RelatedLabel = null;
            TextLatinName.ReserveWord = "";
            TextLatinName.SaveInField = "LatinName";
            TextLatinName.Size = new Size(268, 21);
            TextLatinName.TabIndex = 3;
            TextLatinName.TextWidth = 175;
            TextLatinName.ValueEquation = "";
            TextLatinName.Word = "Latin name";
            // 
            // TextName
            // 
            TextName.CharsList = "";
            TextName.ClearOnNew = true;
            TextName.Guide = "0d9a7c35-e4f1-4b62-9c8d-3f2e1a6b5c73";
            TextName.IsNeeded = true;
            TextName.IsUnique = true;
            TextName.LabelStyle = "Main";
            TextName.LabelWord = "Name";
            TextName.Location = new Point(10, 39);
            TextName.MaxLength = 256;
            TextName.MinimumSize = new Size(100, 21);
            TextName.Name = "TextName";
            TextName.RelatedLabel = null;
            TextName.ReserveWord = "";
            TextName.SaveInField = "ModelName";
            TextName.Size = new Size(362, 21);
            TextName.TabIndex = 1;
            TextName.TextWidth = 269;
            TextName.ValueEquation = "";
            TextName.Word = "Name";
            // 
            // ComboSecurity
            // 
            ComboSecurity.DrawMode = DrawMode.Normal;
            ComboSecurity.DropDownOnEnter = false;
            ComboSecurity.EnterAsTab = false;
            ComboSecurity.ErrorProvider = null;
            ComboSecurity.FilterField = "";
            ComboSecurity.FormattingEnabled = false;
            ComboSecurity.Guide = "e27b5f90-1d4c-4a83-b6f2-9c0e8d7a1b84";
            ComboSecurity.ItemHeight = 23;
            ComboSecurity.LabelStyle = "Normal";
            ComboSecurity.LabelWord = "Security";
            ComboSecurity.Location = new Point(384, 9);
            ComboSecurity.Name = "ComboSecurity";
            ComboSecurity.Size = new Size(168, 21);
            ComboSecurity.Sorted = false;
            ComboSecurity.TabIndex = 20;
            ComboSecurity.TabStop = false;
            ComboSecurity.TextWidth = 86;
            // 
            // NumberSerial
            // 
            NumberSerial.AllowNegative = true;
            NumberSerial.AllowPart = false;
            NumberSerial.AutoNumber = true;
            NumberSerial.CharsList = "";
            NumberSerial.ClearOnNew = true;
            NumberSerial.DefaultValue = 0D;
            NumberSerial.FormatCostom = "0";
            NumberSerial.FormatType = IFormatetype.Custom;
            NumberSerial.Guide = "4a6e8c21-7f3b-49d0-8a15-2b9c6e0d3f95";
            NumberSerial.IsNeeded = true;
            NumberSerial.IsUnique = true;
            NumberSerial.LabelStyle = "Main";
            NumberSerial.LabelWord = "Number";
            NumberSerial.Location = new Point(10, 9);
            NumberSerial.MaxLength = 256;
            NumberSerial.Name = "NumberSerial";
            NumberSerial.RelatedLabel = null;
            NumberSerial.ReserveWord = "";
            NumberSerial.SaveInField = "Number";
            NumberSerial.Size = new Size(220, 21);
            NumberSerial.TabIndex = 0;
            NumberSerial.TabStop = false;
            NumberSerial.Text = "1";
            NumberSerial.TextWidth = 127;
            NumberSerial.Value = 1D;
            NumberSerial.ValueEquation = "";
            NumberSerial.Word = "Number";
            // 
            // TextJointProduct
            // 
            TextJointProduct.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            TextJointProduct.CharsList = "";
            TextJointProduct.ClearOnNew = true;
            TextJointProduct.Guide = "93c1d7e4-5a2f-4e86-b0c9-6d4a8f1e2a06";
            TextJointProduct.IsNeeded = false;
            TextJointProduct.IsUnique = false;
            TextJointProduct.LabelStyle = "Main";
            TextJointProduct.LabelWord = "منتج مشترك";
            TextJointProduct.Location = new Point(9, 130);
            TextJointProduct.MaxLength = 256;
            TextJointProduct.Name = "TextJointProduct";
            TextJointProduct.RelatedLabel = null;
            TextJointProduct.ReserveWord = "";
            TextJointProduct.SaveInField = "منتج مشترك";
            TextJointProduct.Size = new Size(764, 21);
            TextJointProduct.TabIndex = 6;
            TextJointProduct.TextWidth = 757;
            TextJointProduct.ValueEquation = "";
            TextJointProduct.Word = "منتج مشترك";
            // 
            // SplitMain
            // 
            SplitMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            SplitMain.BackColor = Color.Transparent;
            SplitMain.Location = new Point(10, 154);
            SplitMain.Name = "SplitMain";
            SplitMain.Panel1.Controls.Add(SplitInputs);
            SplitMain.Panel1Word = "";
            SplitMain.Panel2.Controls.Add(SplitOutputs);
            SplitMain.Panel2Word = "";
            SplitMain.Size = new Size(764, 289);
            SplitMain.SplitterDistance = 382;
            SplitMain.SplitterWidth = 5;
            SplitMain.TabIndex = 7;
            // 
            // SplitInputs
            // 
            SplitInputs.BackColor = Color.Transparent;
            SplitInputs.Dock = DockStyle.Fill;
            SplitInputs.Location = new Point(0, 0);
            SplitInputs.Name = "SplitInputs";
            SplitInputs.Orientation = Orientation.Horizontal;
            SplitInputs.Panel1.Controls.Add(xtrEnterDataGrid10);
            SplitInputs.Panel1.Controls.Add(LabelInputs);
            SplitInputs.Panel1Word = "";
            SplitInputs.Panel2.Controls.Add(xtrEnterDataGrid40);
            SplitInputs.Panel2Word = "";
            SplitInputs.Size = new Size(382, 289);
            SplitInputs.SplitterDistance = 186;
            SplitInputs.TabIndex = 0;
            // 
            // xtrEnterDataGrid10
            // 
            xtrEnterDataGrid10.AfectRowSaveEvent = false;
            xtrEnterDataGrid10.AllowAddRows = true;
            xtrEnterDataGrid10.AllowDeleteRows = true;
            xtrEnterDataGrid10.AllowUserToSortData = true;
            xtrEnterDataGrid10.AutoLoadData = true;
            xtrEnterDataGrid10.AutoSaveData = true;
            xtrEnterDataGrid10.BackColor = SystemColors.Window;
            xtrEnterDataGrid10.BorderStyle = iGBorderStyle.Sunken;
            xtrEnterDataGrid10.ClearOnNew = true;
            xtrEnterDataGrid10.CurrencyField = "";
            xtrEnterDataGrid10.Dock = DockStyle.Fill;
            xtrEnterDataGrid10.ForeColor = SystemColors.WindowText;
            xtrEnterDataGrid10.DefaultRow.Height = 20;
            xtrEnterDataGrid10.IsNeeded = true;
            xtrEnterDataGrid10.Location = new Point(0, 23);
            xtrEnterDataGrid10.MainField = "ParentGuide";
            xtrEnterDataGrid10.MinRowsCount = 100;
            xtrEnterDataGrid10.Name = "xtrEnterDataGrid10";
            xtrEnterDataGrid10.NeedToSetChange = true;
            xtrEnterDataGrid10.ReadOnly = false;
            xtrEnterDataGrid10.RecalculateTotals = false;
            xtrEnterDataGrid10.RecordGuideField = "";
            xtrEnterDataGrid10.SaveinTable = "ManufactureModelInputs";
            xtrEnterDataGrid10.SelectionMode = iGSelectionMode.MultiExtended;
            xtrEnterDataGrid10.ShowControlsInAllCells = false;
            xtrEnterDataGrid10.ShowNumbers = true;
            xtrEnterDataGrid10.Size = new Size(382, 163);
            xtrEnterDataGrid10.TabIndex = 0;
            xtrEnterDataGrid10.TotalControl = null;
            xtrEnterDataGrid10.TreeLines.Color = SystemColors.WindowText;
            xtrEnterDataGrid10.UseProgramStyle = true;
            xtrEnterDataGrid10.WindowKey = "";
            xtrEnterDataGrid10.Word = "Items";
            // 
            // LabelInputs
            // 
            LabelInputs.AutoSize = false;
            LabelInputs.Dock = DockStyle.Top;
            LabelInputs.Guide = "1f5b9e62-8d0a-4c37-9e24-5a7c3b6d8e17";
            LabelInputs.Location = new Point(0, 0);
            LabelInputs.Name = "LabelInputs";
            LabelInputs.Size = new Size(382, 23);
            LabelInputs.TabIndex = 2;
            LabelInputs.Text = "المدخلات";
            LabelInputs.TextAlign = ContentAlignment.MiddleCenter;
            LabelInputs.Word = "المدخلات";
            // 
            // xtrEnterDataGrid40
            // 
            xtrEnterDataGrid40.AfectRowSaveEvent = false;
            xtrEnterDataGrid40.AllowAddRows = true;
            xtrEnterDataGrid40.AllowDeleteRows = true;
            xtrEnterDataGrid40.AllowUserToSortData = true;
            xtrEnterDataGrid40.AutoLoadData = true;
            xtrEnterDataGrid40.AutoSaveData = true;
            xtrEnterDataGrid40.BackColor = SystemColors.Window;
            xtrEnterDataGrid40.BorderStyle = iGBorderStyle.Sunken;
            xtrEnterDataGrid40.ClearOnNew = true;
            xtrEnterDataGrid40.CurrencyField = "";
            xtrEnterDataGrid40.Dock = DockStyle.Fill;
            xtrEnterDataGrid40.ForeColor = SystemColors.WindowText;
            xtrEnterDataGrid40.DefaultRow.Height = 20;
            xtrEnterDataGrid40.IsNeeded = false;
            xtrEnterDataGrid40.Location = new Point(0, 0);
            xtrEnterDataGrid40.MainField = "ParentGuide";
            xtrEnterDataGrid40.MinRowsCount = 25;
            xtrEnterDataGrid40.Name = "xtrEnterDataGrid40";
            xtrEnterDataGrid40.NeedToSetChange = true;
            xtrEnterDataGrid40.ReadOnly = false;
            xtrEnterDataGrid40.RecalculateTotals = false;
            xtrEnterDataGrid40.RecordGuideField = "";
            xtrEnterDataGrid40.SaveinTable = "ManufactureModelInputExpenses";
            xtrEnterDataGrid40.SelectionMode = iGSelectionMode.MultiExtended;
            xtrEnterDataGrid40.ShowControlsInAllCells = false;
            xtrEnterDataGrid40.ShowNumbers = true;
            xtrEnterDataGrid40.Size = new Size(382, 99);
            xtrEnterDataGrid40.TabIndex = 0;
            xtrEnterDataGrid40.TotalControl = null;
            xtrEnterDataGrid40.TreeLines.Color = SystemColors.WindowText;
            xtrEnterDataGrid40.UseProgramStyle = true;
            xtrEnterDataGrid40.WindowKey = "";
            xtrEnterDataGrid40.Word = "Expenses";
            // 
            // SplitOutputs
            // 
            SplitOutputs.BackColor = Color.Transparent;
            SplitOutputs.Dock = DockStyle.Fill;
            SplitOutputs.Location = new Point(0, 0);
            SplitOutputs.Name = "SplitOutputs";
            SplitOutputs.Orientation = Orientation.Horizontal;
            SplitOutputs.Panel1.Controls.Add(xtrEnterDataGrid20);
            SplitOutputs.Panel1.Controls.Add(LabelOutputs);
            SplitOutputs.Panel1Word = "";
            SplitOutputs.Panel2.Controls.Add(xtrEnterDataGrid30);
            SplitOutputs.Panel2Word = "";
            SplitOutputs.Size = new Size(377, 289);
            SplitOutputs.SplitterDistance = 186;
            SplitOutputs.TabIndex = 0;
            // 
            // xtrEnterDataGrid20
            // 
            xtrEnterDataGrid20.AfectRowSaveEvent = false;
            xtrEnterDataGrid20.AllowAddRows = true;
            xtrEnterDataGrid20.AllowDeleteRows = true;
            xtrEnterDataGrid20.AllowUserToSortData = true;
            xtrEnterDataGrid20.AutoLoadData = true;
            xtrEnterDataGrid20.AutoSaveData = true;
            xtrEnterDataGrid20.BackColor = SystemColors.Window;
            xtrEnterDataGrid20.BorderStyle = iGBorderStyle.Sunken;
            xtrEnterDataGrid20.ClearOnNew = true;
            xtrEnterDataGrid20.CurrencyField = "";
            xtrEnterDataGrid20.Dock = DockStyle.Fill;
            xtrEnterDataGrid20.ForeColor = SystemColors.WindowText;
            xtrEnterDataGrid20.DefaultRow.Height = 20;
            xtrEnterDataGrid20.IsNeeded = true;
            xtrEnterDataGrid20.Location = new Point(0, 23);
            xtrEnterDataGrid20.MainField = "ParentGuide";
            xtrEnterDataGrid20.MinRowsCount = 100;
            xtrEnterDataGrid20.Name = "xtrEnterDataGrid20";
            xtrEnterDataGrid20.NeedToSetChange = true;
            xtrEnterDataGrid20.ReadOnly = false;
            xtrEnterDataGrid20.RecalculateTotals = false;
            xtrEnterDataGrid20.RecordGuideField = "";
            xtrEnterDataGrid20.SaveinTable = "ManufactureModelOutputs";
            xtrEnterDataGrid20.SelectionMode = iGSelectionMode.MultiExtended;
            xtrEnterDataGrid20.ShowControlsInAllCells = false;
            xtrEnterDataGrid20.ShowNumbers = true;
            xtrEnterDataGrid20.Size = new Size(377, 163);
            xtrEnterDataGrid20.TabIndex = 0;
            xtrEnterDataGrid20.TotalControl = null;
            xtrEnterDataGrid20.TreeLines.Color = SystemColors.WindowText;
            xtrEnterDataGrid20.UseProgramStyle = true;
            xtrEnterDataGrid20.WindowKey = "";
            xtrEnterDataGrid20.Word = "Items";
            xtrEnterDataGrid20.CellValueChanged += new CellEventHandler(x_CellValueChanged);
            // 
            // LabelOutputs
            // 
            LabelOutputs.AutoSize = false;
            LabelOutputs.Dock = DockStyle.Top;
            LabelOutputs.Guide = "c6d2a8f3-0b9e-4175-8f6a-1e3d5c7b9a28";
            LabelOutputs.Location = new Point(0, 0);
            LabelOutputs.Name = "LabelOutputs";
            LabelOutputs.Size = new Size(377, 23);
            LabelOutputs.TabIndex = 2;
            LabelOutputs.Text = "المخرجات";
            LabelOutputs.TextAlign = ContentAlignment.MiddleCenter;
            LabelOutputs.Word = "المخرجات";
            // 
            // xtrEnterDataGrid30
            // 
            xtrEnterDataGrid30.AfectRowSaveEvent = false;
            xtrEnterDataGrid30.AllowAddRows = true;
            xtrEnterDataGrid30.AllowDeleteRows = true;
            xtrEnterDataGrid30.AllowUserToSortData = true;
            xtrEnterDataGrid30.AutoLoadData = true;
            xtrEnterDataGrid30.AutoSaveData = true;
            xtrEnterDataGrid30.BackColor = SystemColors.Window;
            xtrEnterDataGrid30.BorderStyle = iGBorderStyle.Sunken;
            xtrEnterDataGrid30.ClearOnNew = true;
            xtrEnterDataGrid30.CurrencyField = "";
            xtrEnterDataGrid30.Dock = DockStyle.Fill;
            xtrEnterDataGrid30.ForeColor = SystemColors.WindowText;
            xtrEnterDataGrid30.DefaultRow.Height = 20;
            xtrEnterDataGrid30.IsNeeded = false;
            xtrEnterDataGrid30.Location = new Point(0, 0);
            xtrEnterDataGrid30.MainField = "ParentGuide";
            xtrEnterDataGrid30.MinRowsCount = 25;
            xtrEnterDataGrid30.Name = "xtrEnterDataGrid30";
            xtrEnterDataGrid30.NeedToSetChange = true;
            xtrEnterDataGrid30.ReadOnly = false;
            xtrEnterDataGrid30.RecalculateTotals = false;
            xtrEnterDataGrid30.RecordGuideField = "";
            xtrEnterDataGrid30.SaveinTable = "ManufactureModelOutputExpenses";
            xtrEnterDataGrid30.SelectionMode = iGSelectionMode.MultiExtended;
            xtrEnterDataGrid30.ShowControlsInAllCells = false;
            xtrEnterDataGrid30.ShowNumbers = true;
            xtrEnterDataGrid30.Size = new Size(377, 99);
            xtrEnterDataGrid30.TabIndex = 0;
            xtrEnterDataGrid30.TotalControl = null;
            xtrEnterDataGrid30.TreeLines.Color = SystemColors.WindowText;
            xtrEnterDataGrid30.UseProgramStyle = true;
            xtrEnterDataGrid30.WindowKey = "";
            xtrEnterDataGrid30.Word = "Expenses";
            // 
            // SearchCurrency
            // 
            SearchCurrency.ClearOnNew = true;
            SearchCurrency.CostomFilter = CustomSecurityFilter.NeedToSet;
            SearchCurrency.DefaultValue = "";
            SearchCurrency.Guide = "5e7f1b04-a3c8-4d69-b2e5-8c0a6f4d1b39";
            SearchCurrency.IsNeeded = true;
            SearchCurrency.IsUnique = false;
            SearchCurrency.LabelStyle = "Currency";
            SearchCurrency.LabelWord = "Currency";
            SearchCurrency.Location = new Point(291, 69);
            SearchCurrency.MaxLength = 256;
            SearchCurrency.Name = "SearchCurrency";
            SearchCurrency.RelatedLabel = null;
            SearchCurrency.SaveInField = "ObjectCodeCurrency";
            SearchCurrency.SearchAutoType = ICardType.Currency;
            SearchCurrency.SearchCondition = "";
            SearchCurrency.Size = new Size(261, 21);
            SearchCurrency.TabIndex = 4;
            SearchCurrency.Text = "Search";
            SearchCurrency.TextWidth = 192;
            SearchCurrency.Value = "";
            SearchCurrency.ValueEquation = "";
            SearchCurrency.Word = "Currency";
            // 
            // NumberRate
            // 
            NumberRate.AllowNegative = true;
            NumberRate.AllowPart = true;
            NumberRate.AutoNumber = false;
            NumberRate.CharsList = "";
            NumberRate.ClearOnNew = false;
            NumberRate.DefaultValue = 0D;
            NumberRate.FormatCostom = "#,##0.000000";
            NumberRate.FormatType = IFormatetype.Rate;
            NumberRate.Guide = "a9b3e5c7-6f1d-4082-9d4b-3e7f2a8c5d4a";
            NumberRate.IsNeeded = true;
            NumberRate.IsUnique = false;
            NumberRate.LabelStyle = "Normal";
            NumberRate.LabelWord = "RateCurrency";
            NumberRate.Location = new Point(585, 69);
            NumberRate.MaxLength = 256;
            NumberRate.Name = "NumberRate";
            NumberRate.RelatedLabel = null;
            NumberRate.ReserveWord = "";
            NumberRate.SaveInField = "RateCurrency";
            NumberRate.Size = new Size(189, 21);
            NumberRate.TabIndex = 5;
            NumberRate.TextWidth = 120;
            NumberRate.Value = 0D;
            NumberRate.ValueEquation = "";
            NumberRate.Word = "RateCurrency";
            // 
            // SearchManufactureMethod
            // 
            SearchManufactureMethod.ClearOnNew = true;
            SearchManufactureMethod.CostomFilter = CustomSecurityFilter.NeedToSet;
            SearchManufactureMethod.DefaultValue = "";
            SearchManufactureMethod.Guide = "2c8d4f6a-9e0b-4b13-a7c6-4f1e9d3b7e5b";
            SearchManufactureMethod.IsNeeded = false;
            SearchManufactureMethod.IsUnique = false;
            SearchManufactureMethod.LabelStyle = "Main";
            SearchManufactureMethod.LabelWord = "Manufacture method";
            SearchManufactureMethod.Location = new Point(10, 99);
            SearchManufactureMethod.MaxLength = 256;
            SearchManufactureMethod.Name = "SearchManufactureMethod";
            SearchManufactureMethod.RelatedLabel = null;
            SearchManufactureMethod.SaveInField = "ParentGuide";
            SearchManufactureMethod.SearchAutoType = ICardType.AllManufactureMethods;
            SearchManufactureMethod.SearchCondition = "";
            SearchManufactureMethod.Size = new Size(358, 21);
            SearchManufactureMethod.TabIndex = 21;
            SearchManufactureMethod.Text = "Search";
            SearchManufactureMethod.TextWidth = 289;
            SearchManufactureMethod.Value = "";
            SearchManufactureMethod.ValueEquation = "";
            SearchManufactureMethod.Word = "Manufacture method";
            // 
            // CardSaveTypeNone
            // 
            CardSaveTypeNone.AutoLoadFromRecord = true;
            CardSaveTypeNone.AutoSaveFromRecord = true;
            CardSaveTypeNone.CheckedValue = 0;
            CardSaveTypeNone.DefaultValue = false;
            CardSaveTypeNone.Guide = "f0a6c2e8-4b7d-4e24-8c3f-7b5a1d9e0f6c";
            CardSaveTypeNone.Location = new Point(624, 99);
            CardSaveTypeNone.MyControl = null;
            CardSaveTypeNone.Name = "CardSaveTypeNone";
            CardSaveTypeNone.SaveInField = "SaveType";
            CardSaveTypeNone.Size = new Size(98, 21);
            CardSaveTypeNone.TabIndex = 23;
            CardSaveTypeNone.Text = "Draft";
            CardSaveTypeNone.Word = "Draft";
            // 
            // CardSaveType
            // 
            CardSaveType.AutoLoadFromRecord = true;
            CardSaveType.AutoSaveFromRecord = true;
            CardSaveType.Checked = true;
            CardSaveType.CheckedValue = 1;
            CardSaveType.DefaultValue = true;
            CardSaveType.Guide = "7d3f9a1c-e5b2-4f35-9a8e-0c6b4e2d1a7d";
            CardSaveType.Location = new Point(539, 99);
            CardSaveType.MyControl = null;
            CardSaveType.Name = "CardSaveType";
            CardSaveType.SaveInField = "SaveType";
            CardSaveType.Size = new Size(73, 21);
            CardSaveType.TabIndex = 22;
            CardSaveType.Text = "Approved";
            CardSaveType.Word = "Approved";
            // 
            // LabelSaveType
            // 
            LabelSaveType.AutoSize = false;
            LabelSaveType.Guide = "38e0b6d2-1c9f-4a46-b5d7-2a8e6c4f3b8e";
            LabelSaveType.Location = new Point(445, 99);
            LabelSaveType.Name = "LabelSaveType";
            LabelSaveType.Size = new Size(80, 21);
            LabelSaveType.TabIndex = 24;
            LabelSaveType.Text = "Save type";
            LabelSaveType.TextAlign = ContentAlignment.MiddleLeft;
            LabelSaveType.Word = "Save type";
            // 
            // DateRecord
            // 
            DateRecord.AllowNullValues = false;
            DateRecord.DateFormat = DateFormats.MinusShort;
            DateRecord.DateType = IDateType.Miladi;
            DateRecord.DateValue = 43980D;
            DateRecord.DefaultValue = new DateTime(0L);
            DateRecord.Guide = "d15c7e93-8a4f-4b57-a1e9-5d3b7f0c2e9f";
            DateRecord.LabelStyle = "Date";
            DateRecord.LabelWord = "Date";
            DateRecord.Location = new Point(397, 39);
            DateRecord.MinimumSize = new Size(50, 21);
            DateRecord.Name = "DateRecord";
            DateRecord.OnlyDate = false;
            DateRecord.SaveInField = "RecordDate";
            DateRecord.Size = new Size(155, 21);
            DateRecord.TabIndex = 25;
            DateRecord.Text = "31-05-2020";
            DateRecord.TextWidth = 98;
            DateRecord.Value = new DateTime(2020, 5, 31, 0, 0, 0, 0);
            DateRecord.ValueEquation = "";
            DateRecord.Word = "Date";
            // 
            // CardTrashed
            // 
            CardTrashed.CommandKey = "";
            CardTrashed.DefaultValue = false;
            CardTrashed.Guide = "84f2a0b6-3d8e-4c68-9f1a-6e4c2b8d5fa0";
            CardTrashed.Location = new Point(233, 9);
            CardTrashed.Name = "CardTrashed";
            CardTrashed.SaveInField = "Trashed";
            CardTrashed.Size = new Size(146, 21);
            CardTrashed.TabIndex = 51;
            CardTrashed.Text = "Trashed";
            CardTrashed.Value = 0;
            CardTrashed.Word = "Trashed";
            CardTrashed.CheckedChanged += new EventHandler(CardTrashed_CheckedChanged);
            // 
            // ManufactureModel
            // 
            AllowPrinting = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CardCurrency = SearchCurrency;
            CardRate = NumberRate;
            ClientSize = new Size(784, 478);
            Controls.Add(CardTrashed);
            Controls.Add(DateRecord);
            Controls.Add(LabelSaveType);
            Controls.Add(CardSaveTypeNone);
            Controls.Add(CardSaveType);
            Controls.Add(SearchManufactureMethod);
            Controls.Add(SearchCurrency);
            Controls.Add(NumberRate);
            Controls.Add(SplitMain);
            Controls.Add(TextJointProduct);
            Controls.Add(NumberSerial);
            Controls.Add(ComboSecurity);
            Controls.Add(TextCode);
            Controls.Add(TextLatinName);
            Controls.Add(TextName);
            Name = "ManufactureModel";
            SaveInTable = "ManufactureModel";
            Text = "InputCombination";
            Word = "InputCombination";
            FormWillBeLoad += new EventHandler(ManufactureModel_FormWillBeLoad);
            Load += new EventHandler(ManufactureModel_Load);
            DataUpdateSuccessfully += new EventHandler(okEditing_DataUpdatedSuccessfully);
            DataInsertedSuccessfully += new EventHandler(okEditing_DataInsertedSuccessfully);
            FormLoaded += new EventHandler(ManufactureModel_FormLoaded);
            Controls.SetChildIndex(BtnClose, 0);
            Controls.SetChildIndex(BtnPrint, 0);
            Controls.SetChildIndex(BtnDelete, 0);
            Controls.SetChildIndex(BtnUpdate, 0);
            Controls.SetChildIndex(BtnNew, 0);
            Controls.SetChildIndex(BtnInsert, 0);
            Controls.SetChildIndex(TextName, 0);
            Controls.SetChildIndex(TextLatinName, 0);
            Controls.SetChildIndex(TextCode, 0);
            Controls.SetChildIndex(ComboSecurity, 0);
            Controls.SetChildIndex(NumberSerial, 0);
            Controls.SetChildIndex(TextJointProduct, 0);
            Controls.SetChildIndex(SplitMain, 0);
            Controls.SetChildIndex(NumberRate, 0);
            Controls.SetChildIndex(SearchCurrency, 0);
            Controls.SetChildIndex(SearchManufactureMethod, 0);
            Controls.SetChildIndex(CardSaveType, 0);
            Controls.SetChildIndex(CardSaveTypeNone, 0);
            Controls.SetChildIndex(LabelSaveType, 0);
            Controls.SetChildIndex(DateRecord, 0);
            Controls.SetChildIndex(CardTrashed, 0);
            ((ISupportInitialize)Errp).EndInit();
            SplitMain.Panel1.ResumeLayout(false);
            SplitMain.Panel2.ResumeLayout(false);
            SplitMain.ResumeLayout(false);
            SplitInputs.Panel1.ResumeLayout(false);
            SplitInputs.Panel2.ResumeLayout(false);
            SplitInputs.ResumeLayout(false);
            ((ISupportInitialize)xtrEnterDataGrid10).EndInit();
            ((ISupportInitialize)xtrEnterDataGrid40).EndInit();
            SplitOutputs.Panel1.ResumeLayout(false);
            SplitOutputs.Panel2.ResumeLayout(false);
            SplitOutputs.ResumeLayout(false);
            ((ISupportInitialize)xtrEnterDataGrid20).EndInit();
            ((ISupportInitialize)xtrEnterDataGrid30).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
