/*
 * Lets the user split an amount into dated installments in a modal dialog and returns them as a
 * DataTable. ShowMe stores the amount, the start date and any existing rows, fills the frequency
 * combo from tFrequency, then shows the form. On load, the grid either shows the passed rows or
 * gets rows generated by CalculateData from the installment amount, the first date and the
 * frequency. Changing the installment count or the installment amount regenerates the rows, and a
 * read-only box shows the grid total. Accepting succeeds only when that total matches the amount
 * to three decimals; the grid rows are then copied back into the working table, which is returned.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;

namespace Dalratra.Controls.EnterDataXtra.RelatedDataControls
{
    /// <summary>
    /// Form do input Related tables data
    /// </summary>
    public class XtrFrmPayments : XtrForm
    {
        /// <summary>
        /// Input Table
        /// </summary>
        private DataTable _inputTable;
        /// <summary>
        /// For Number
        /// </summary>
        private double _forNumber;
        /// <summary>
        /// Start Date
        /// </summary>
        private DateTime _startDate;
        /// <summary>
        /// The exit table
        /// </summary>
        private DataTable _exitTable;
        private IContainer components = null;
        private XtrDataCombo xtrDataCombo1;
        private XtrDataNumber xtrDataNumber1;
        private XtrButton xtrButton1;
        private XtrNumeric xtrNumeric1;
        /// <summary>
        /// Its value is passed to MathRoundUpNumber when the installment count changes.
        /// </summary>
        private XtrDataNumber xtrDataNumber2;
        /// <summary>
        /// Read-only box holding the RecordID total of the grid.
        /// </summary>
        private XtrDataNumber xtrDataNumber3;
        private XtrButton xtrButton2;
        private XtrButton xtrButton3;
        private XtrEnterDataGrid xtrEnterDataGrid1;
        private iGCellStyle iGCellStyle1;
        private iGColHdrStyle iGColHdrStyle1;
        private iGCellStyle iGCellStyle2;
        private XtrDataDate xtrDataDate1;
        private ObdavoLabel obdavoLabel1;

        public XtrFrmPayments()
        {
            _forNumber = 0;
            components = null;
            InitializeComponent();
            xtrButton3.SetButton(ProgramResource.BtCancel);
            xtrButton2.SetButton(ProgramResource.BtAccept);
        }

        /// <summary>
        /// Dt itself becomes the working table, so its rows are replaced whenever rows are
        /// regenerated or accepted. Returns the copy taken before showing when the dialog is not
        /// accepted (null if Dt was null), or the working table after a successful accept.
        /// </summary>
        public DataTable ShowMe(DataTable Dt, double ForNumber, DateTime StartDate)
        {
            _inputTable = Dt;
            // Must run before the form loads, because the load handler reads
            // _inputTable.Rows.Count.
            MakeStructTable();
            foreach (DataRow row in Functions.GetTable("select id,lName from tFrequency", DataAccessingType.Offline).Rows)
                xtrDataCombo1.AddItem(row["id"], Translator.Term(row["lName"].CString()));
            _startDate = StartDate;
            _forNumber = ForNumber;
            // The copy is taken before the dialog opens, so closing without accepting returns the
            // rows as they were passed in.
            if (Dt != null) _exitTable = Dt.CopyFromTable();
            ShowMeAsDialog();
            return _exitTable;
        }

        private void MakeStructTable()
        {
            // A caller's table is used as given and needs RecordID, RecDate and RecNo columns for
            // CheckTable.
            if (_inputTable != null) return;
            _inputTable = new DataTable();
            _inputTable.Columns.Add("RecordID", typeof(double));
            _inputTable.Columns.Add("RecDate", typeof(DateTime));
            _inputTable.Columns.Add("RecNo", typeof(string));
        }

        #region Event_Controller

        private void XtrLazyReportPayment_Load(object c, System.EventArgs e)
        {
            xtrEnterDataGrid1.AddNumber("RecordID", "RecordID", true, "", "", DatabaseProperties.ValuesFormat);
            xtrEnterDataGrid1.AddDateColumn("RecDate", Terms.Date, 120, true, DatabaseProperties.DateFormat);
            xtrEnterDataGrid1.AddTextColumn("RecNo", "RecNo", 150, false);
            if (xtrDataCombo1.Items.Count > 0) xtrDataCombo1.SelectedIndex = 0;
            xtrNumeric1.Value = 5;
            // With the default of five installments, an amount of 1000 gives 200 here, without the
            // rounding applied on later count changes.
            xtrDataNumber1.Value = _forNumber / (double)xtrNumeric1.Value;
            // Handlers are attached only after the initial values are set, so those assignments do
            // not trigger a regeneration.
            xtrNumeric1.ValueChanged += XtrNumeric1_ValueChanged;
            xtrDataNumber1.ValueChanged += xtrDataNumber1_ValueChanged;
            if (_inputTable.Rows.Count > 0) xtrEnterDataGrid1.ShowGridData(_inputTable);
            else CalculateData();
            CalcGridTotal();
        }

        private void xtrDataNumber1_ValueChanged(object c, System.EventArgs e)
        {
            CalculateData();
            CalcGridTotal();
        }

        private void CalculateData()
        {
            _inputTable.Rows.Clear();
            double x = _forNumber;
            // A DateValue of 10 or less is treated as an empty date, and the date passed to ShowMe
            // is used instead.
            DateTime startDate = xtrDataDate1.DateValue > 10 ? xtrDataDate1.Value : _startDate;
            // Each row takes the installment amount, or the remainder if smaller: 1000 with
            // installments of 300 gives 300, 300, 300, 100.
            while (x > 0 && xtrDataNumber1.Value > 0)
            {
                DataRow row = _inputTable.NewRow();
                if (x > xtrDataNumber1.Value)
                    row["RecordID"] = xtrDataNumber1.Value;
                else
                    row["RecordID"] = x;
                row["RecDate"] = startDate;
                // Without any frequency item the date cannot advance, so the loop stops before
                // adding even the first row.
                if (xtrDataCombo1.Items.Count > 0) startDate = startDate.AddDate(xtrDataCombo1.Value.CString(), 1);
                else
                {
                    break;
                }
                x -= xtrDataNumber1.Value;
                _inputTable.Rows.Add(row);
            }
            xtrEnterDataGrid1.ShowGridData(_inputTable);
        }

        private void iGrid1_CellValueChanged(XtrEditableGrid sender, CellEventArgs e)
        {
            CalcGridTotal();
        }

        private void CalcGridTotal()
        {
            xtrDataNumber3.Value = xtrEnterDataGrid1.GetTotal("RecordID");
        }

        private void XtrNumeric1_ValueChanged(object sender, System.EventArgs e)
        {
            // Amount 1000 over 3 installments gives 333.33…, rounded up using xtrDataNumber2.
            // Writing the result into xtrDataNumber1 is what passes a count change on to that
            // control's ValueChanged handler, which rebuilds the rows.
            xtrDataNumber1.Value = (_forNumber / (double)xtrNumeric1.Value).MathRoundUpNumber(xtrDataNumber2.Value);
        }

        private void xtrButton1_Click(object sender, System.EventArgs e)
        {
            CalculateData();
        }

        private void xtrButton2_Click(object sender, System.EventArgs e)
        {
            if (CheckTable())
            {
                // The returned table is now the working table itself, not the copy taken in
                // ShowMe.
                _exitTable = _inputTable;
                Close();
            }
        }

        private bool CheckTable()
        {
            // Both sides are rounded to three decimals, so tiny floating-point differences in the
            // summed installments do not block accepting.
            double x = Math.Round(xtrEnterDataGrid1.GetTotal("RecordID"), 3);
            if (x != Math.Round(_forNumber, 3))
            {
                Functions.MsgBox(
                    "مقدار ثبت شده با مبلغ قابل پرداخت مطابقت ندارد ، لطفا پرداختی ها را بررسی نمایید");
                return false;
            }
            // The working table is rebuilt from the grid, so edits the user made in the grid are
            // what gets returned.
            _inputTable.Rows.Clear();
            for (int row = 0; row < xtrEnterDataGrid1.Rows.Count; row++)
            {
                // Only rows for which the grid produces a non-empty save statement are copied.
                if (xtrEnterDataGrid1.GetSaveStatement(row, "", "", false).Length > 0)
                {
                    DataRow x2 = _inputTable.NewRow();
                    x2["RecordID"] = xtrEnterDataGrid1["RecordID", row];
                    x2["RecDate"] = xtrEnterDataGrid1["RecDate", row];
                    x2["RecNo"] = xtrEnterDataGrid1["RecNo", row];
                    _inputTable.Rows.Add(x2);
                }
            }
            return true;
        }

        /// <summary>
        /// clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton is the calculate button, so Enter recalculates rather than accepting. The
        /// cancel button closes with DialogResult.Cancel, leaving _exitTable as ShowMe set it.
        /// </summary>
        private void InitializeComponent()
        {
            xtrDataCombo1 = new XtrDataCombo();
            xtrDataNumber1 = new XtrDataNumber();
            xtrButton1 = new XtrButton();
            xtrNumeric1 = new XtrNumeric();
            xtrDataNumber2 = new XtrDataNumber();
            xtrDataNumber3 = new XtrDataNumber();
            xtrButton2 = new XtrButton();
            xtrButton3 = new XtrButton();
            xtrEnterDataGrid1 = new XtrEnterDataGrid();
            iGCellStyle1 = new iGCellStyle(true);
            iGColHdrStyle1 = new iGColHdrStyle(true);
            iGCellStyle2 = new iGCellStyle(true);
            obdavoLabel1 = new ObdavoLabel();
            xtrDataDate1 = new XtrDataDate();
            ((System.ComponentModel.ISupportInitialize)Errp).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xtrNumeric1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xtrEnterDataGrid1).BeginInit();
            SuspendLayout();
            // 
            // xtrDataCombo1
            // 
            xtrDataCombo1.ClearOnNew = false;
            xtrDataCombo1.DataValue = null;
            xtrDataCombo1.DefaultValue = null;
            xtrDataCombo1.DisplayMemberIsTerm = false;
            xtrDataCombo1.DrawMode = DrawMode.Normal;
            xtrDataCombo1.HideIfOneItem = false;
            xtrDataCombo1.HideIfOneItemFrom = null;
            xtrDataCombo1.ImageForButton = "";
            xtrDataCombo1.IsNeeded = false;
            xtrDataCombo1.Location = new System.Drawing.Point(10, 9);
            xtrDataCombo1.Name = "xtrDataCombo1";
            xtrDataCombo1.OrderField = "";
            xtrDataCombo1.ReserveWord = "";
            xtrDataCombo1.SaveInField = "";
            xtrDataCombo1.SearchCondition = "";
            xtrDataCombo1.Size = new System.Drawing.Size(275, 21);
            xtrDataCombo1.SortComboItems = false;
            xtrDataCombo1.SourceStatement = "";
            xtrDataCombo1.TabIndex = 1;
            xtrDataCombo1.ValueMemberType = XtrValueMemberType.String;
            xtrDataCombo1.ValueType = XtrComboValueType.ValueMember;
            xtrDataCombo1.Word = "فرکانس پرداخت";
            // 
            // xtrDataNumber1
            // 
            xtrDataNumber1.AllowNegative = true;
            xtrDataNumber1.AllowPart = true;
            xtrDataNumber1.AutoNumber = false;
            xtrDataNumber1.CharsList = "";
            xtrDataNumber1.ClearOnNew = true;
            xtrDataNumber1.DefaultValue = 0d;
            xtrDataNumber1.FormatCostom = "";
            xtrDataNumber1.FormatType = IFormatetype.Ammount;
            xtrDataNumber1.IsNeeded = false;
            xtrDataNumber1.IsUnique = false;
            xtrDataNumber1.LinkKind = "";
            xtrDataNumber1.Location = new System.Drawing.Point(287, 9);
            xtrDataNumber1.MaxLength = 256;
            xtrDataNumber1.Name = "xtrDataNumber1";
            xtrDataNumber1.RelatedLabel = null;
            xtrDataNumber1.ReserveWord = "";
            xtrDataNumber1.SaveInField = "";
            xtrDataNumber1.Size = new System.Drawing.Size(152, 21);
            xtrDataNumber1.TabIndex = 2;
            xtrDataNumber1.TextAlign = HorizontalAlignment.Center;
            xtrDataNumber1.Value = 0d;
            xtrDataNumber1.ValueEquation = "";
            xtrDataNumber1.Word = "";
            // 
            // xtrButton1
            // 
            xtrButton1.Location = new System.Drawing.Point(440, 9);
            xtrButton1.MyCommand = FormCommand.None;
            xtrButton1.Name = "xtrButton1";
            xtrButton1.Size = new System.Drawing.Size(133, 21);
            xtrButton1.TabIndex = 3;
            xtrButton1.Text = "محاسبه";
            xtrButton1.Word = "محاسبه";
            xtrButton1.Click += xtrButton1_Click;
            // 
            // xtrNumeric1
            // 
            xtrNumeric1.LinkKind = null;
            xtrNumeric1.Location = new System.Drawing.Point(193, 39);
            xtrNumeric1.Name = "xtrNumeric1";
            xtrNumeric1.Size = new System.Drawing.Size(177, 21);
            xtrNumeric1.TabIndex = 4;
            xtrNumeric1.Word = "";
            // 
            // xtrDataNumber2
            // 
            xtrDataNumber2.AllowNegative = true;
            xtrDataNumber2.AllowPart = false;
            xtrDataNumber2.AutoNumber = false;
            xtrDataNumber2.CharsList = "";
            xtrDataNumber2.ClearOnNew = true;
            xtrDataNumber2.DefaultValue = 1d;
            xtrDataNumber2.FormatCostom = "";
            xtrDataNumber2.FormatType = IFormatetype.Custom;
            xtrDataNumber2.IsNeeded = false;
            xtrDataNumber2.IsUnique = false;
            xtrDataNumber2.LinkKind = null;
            xtrDataNumber2.Location = new System.Drawing.Point(381, 39);
            xtrDataNumber2.MaxLength = 256;
            xtrDataNumber2.Name = "xtrDataNumber2";
            xtrDataNumber2.RelatedLabel = null;
            xtrDataNumber2.ReserveWord = "";
            xtrDataNumber2.SaveInField = "";
            xtrDataNumber2.Size = new System.Drawing.Size(192, 21);
            xtrDataNumber2.TabIndex = 5;
            xtrDataNumber2.TextAlign = HorizontalAlignment.Center;
            xtrDataNumber2.Value = 1d;
            xtrDataNumber2.ValueEquation = "";
            xtrDataNumber2.Word = "هر چند ماه يكبار";
            // 
            // xtrDataNumber3
            // 
            xtrDataNumber3.AllowNegative = true;
            xtrDataNumber3.AllowPart = true;
            xtrDataNumber3.AutoNumber = false;
            xtrDataNumber3.CharsList = "";
            xtrDataNumber3.ClearOnNew = true;
            xtrDataNumber3.DefaultValue = 0d;
            xtrDataNumber3.FormatCostom = "";
            xtrDataNumber3.FormatType = IFormatetype.Ammount;
            xtrDataNumber3.IsNeeded = false;
            xtrDataNumber3.IsUnique = false;
            xtrDataNumber3.LinkKind = null;
            xtrDataNumber3.Location = new System.Drawing.Point(10, 358);
            xtrDataNumber3.MaxLength = 256;
            xtrDataNumber3.Name = "xtrDataNumber3";
            xtrDataNumber3.ReadOnly = true;
            xtrDataNumber3.RelatedLabel = null;
            xtrDataNumber3.ReserveWord = "";
            xtrDataNumber3.SaveInField = "";
            xtrDataNumber3.Size = new System.Drawing.Size(198, 21);
            xtrDataNumber3.TabIndex = 2;
            xtrDataNumber3.TextAlign = HorizontalAlignment.Center;
            xtrDataNumber3.Value = 0d;
            xtrDataNumber3.ValueEquation = "";
            xtrDataNumber3.Word = "جمع مبالغ ثبت شده";
            // 
            // xtrButton2
            // 
            xtrButton2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            xtrButton2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            xtrButton2.Location = new System.Drawing.Point(467, 358);
            xtrButton2.MyCommand = FormCommand.None;
            xtrButton2.Name = "xtrButton2";
            xtrButton2.Size = new System.Drawing.Size(107, 30);
            xtrButton2.TabIndex = 9;
            xtrButton2.Text = "تایید";
            xtrButton2.Word = "تایید";
            xtrButton2.Click += xtrButton2_Click;
            // 
            // xtrButton3
            // 
            xtrButton3.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            xtrButton3.DialogResult = DialogResult.Cancel;
            xtrButton3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            xtrButton3.Location = new System.Drawing.Point(351, 358);
            xtrButton3.MyCommand = FormCommand.CloseForm;
            xtrButton3.Name = "xtrButton3";
            xtrButton3.Size = new System.Drawing.Size(107, 30);
            xtrButton3.TabIndex = 10;
            xtrButton3.Text = "انصراف";
            xtrButton3.Word = "انصراف";
            // 
            // xtrEnterDataGrid1
            // 
            xtrEnterDataGrid1.AfectRowSaveEvent = false;
            xtrEnterDataGrid1.AllowAddRows = true;
            xtrEnterDataGrid1.AllowDeleteRows = true;
            xtrEnterDataGrid1.AllowUserToSortData = true;
            xtrEnterDataGrid1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            xtrEnterDataGrid1.AutoLoadData = true;
            xtrEnterDataGrid1.AutoSaveData = true;
            xtrEnterDataGrid1.BackColor = System.Drawing.SystemColors.Window;
            xtrEnterDataGrid1.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Thin;
            xtrEnterDataGrid1.ClearOnNew = true;
            xtrEnterDataGrid1.CurrencyField = "";
            xtrEnterDataGrid1.DefaultCol.CellStyle = iGCellStyle1;
            xtrEnterDataGrid1.DefaultCol.ColHdrStyle = iGColHdrStyle1;
            xtrEnterDataGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
            xtrEnterDataGrid1.Header.Height = 19;
            xtrEnterDataGrid1.IsNeeded = true;
            xtrEnterDataGrid1.Location = new System.Drawing.Point(10, 89);
            xtrEnterDataGrid1.MainField = "";
            xtrEnterDataGrid1.MinRowsCount = 0;
            xtrEnterDataGrid1.Name = "xtrEnterDataGrid1";
            xtrEnterDataGrid1.NeedToSetChange = true;
            xtrEnterDataGrid1.NeedToShowNumber = false;
            xtrEnterDataGrid1.RecordGuideField = "";
            xtrEnterDataGrid1.RowTextCol.CellStyle = iGCellStyle2;
            xtrEnterDataGrid1.SaveinTable = "";
            xtrEnterDataGrid1.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            xtrEnterDataGrid1.ShowFocusRect = false;
            xtrEnterDataGrid1.ShowNumbers = true;
            xtrEnterDataGrid1.Size = new System.Drawing.Size(563, 257);
            xtrEnterDataGrid1.TabIndex = 11;
            xtrEnterDataGrid1.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            xtrEnterDataGrid1.UseProgramStyle = true;
            xtrEnterDataGrid1.WindowKey = "";
            xtrEnterDataGrid1.Word = "";
            xtrEnterDataGrid1.CellValueChanged += iGrid1_CellValueChanged;
            // 
            // obdavoLabel1
            // 
            obdavoLabel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            obdavoLabel1.Location = new System.Drawing.Point(11, 65);
            obdavoLabel1.Name = "obdavoLabel1";
            obdavoLabel1.Size = new System.Drawing.Size(563, 21);
            obdavoLabel1.TabIndex = 18;
            obdavoLabel1.Text = "نتايج محاسبه";
            obdavoLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            obdavoLabel1.Word = "نتايج محاسبه";
            // 
            // xtrDataDate1
            // 
            xtrDataDate1.AllowNullValues = true;
            xtrDataDate1.DateFormat = DateFormats.MinusShort;
            xtrDataDate1.DateType = IDateType.Miladi;
            xtrDataDate1.DateValue = 44215d;
            xtrDataDate1.DefaultValue = new DateTime(0L);
            xtrDataDate1.LinkKind = null;
            xtrDataDate1.Location = new System.Drawing.Point(10, 39);
            xtrDataDate1.MinimumSize = new System.Drawing.Size(50, 21);
            xtrDataDate1.Name = "xtrDataDate1";
            xtrDataDate1.OnlyDate = false;
            xtrDataDate1.SaveInField = "";
            xtrDataDate1.Size = new System.Drawing.Size(181, 21);
            xtrDataDate1.TabIndex = 19;
            xtrDataDate1.Value = new DateTime(2021, 1, 21, 0, 0, 0, 0);
            xtrDataDate1.ValueEquation = "";
            xtrDataDate1.Word = "تاریخ قسط اول";
            // 
            // XtrFrmPayments
            // 
            AcceptButton = xtrButton1;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = xtrButton3;
            ClientSize = new System.Drawing.Size(583, 397);
            Controls.Add(xtrDataDate1);
            Controls.Add(xtrEnterDataGrid1);
            Controls.Add(obdavoLabel1);
            Controls.Add(xtrButton2);
            Controls.Add(xtrButton3);
            Controls.Add(xtrDataNumber2);
            Controls.Add(xtrDataNumber3);
            Controls.Add(xtrButton1);
            Controls.Add(xtrDataCombo1);
            Controls.Add(xtrNumeric1);
            Controls.Add(xtrDataNumber1);
            Font = new System.Drawing.Font("Arial", 8.5F);
            ImageForWindow = "";
            FormLoaded += new System.EventHandler(XtrLazyReportPayment_Load);
            ((System.ComponentModel.ISupportInitialize)Errp).EndInit();
            ((System.ComponentModel.ISupportInitialize)xtrNumeric1).EndInit();
            ((System.ComponentModel.ISupportInitialize)xtrEnterDataGrid1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion Event_Controller
    }
}
