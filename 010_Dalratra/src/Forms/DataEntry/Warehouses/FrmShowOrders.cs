/*
 * Shows a grid of products read from a query that is filtered by a date range and a condition
 * supplied by the caller. The user ticks rows, and for each ticked row one statement is run with
 * the chosen warehouse and the row's key. ShowMe(Cndt, Txt) stores the condition and title. The
 * FormLoaded handler then builds the columns, fills the warehouse combo, hooks up the date inputs,
 * applies FromDate/ToDate and loads the rows. Done saves the ticked rows and reloads the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Forms;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public class FrmShowOrders : XtrCloseForm
    {
        #region VariableDeclaration
        /// <summary>
        /// Appended as it is after " AND " in GetCondition. Only ShowMe(string, string) sets it;
        /// otherwise it stays empty from the constructor.
        /// </summary>
        private string ConditionString;
        private string TitleString;
        /// <summary>
        /// Read once in the load handler, so set FromDate and ToDate before the form loads; later
        /// changes do not reach the date inputs.
        /// </summary>
        public DateTime? FromDate;
        public DateTime? ToDate;

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region XtrControl Declaration
        private Dalratra.Controls.EnterDataXtra.XtrDataDate FromDateInput;

        private Dalratra.Controls.EnterDataXtra.XtrDataDate ToDateInput;

        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo StoreName;

        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton DoneBtn;

        private Dalratra.Controls.EnterDataDalratra.XtrEditableGrid Dgr;

        private TenTec.Windows.iGridLib.iGCellStyle DgrDefaultCellStyle;

        private TenTec.Windows.iGridLib.iGColHdrStyle DgrDefaultColHdrStyle;

        private TenTec.Windows.iGridLib.iGCellStyle DgrRowTextColCellStyle;

        #endregion

        #region Constructors
        public FrmShowOrders()
        {
            InitializeComponent();
            ConditionString = "";
            TitleString = "";
            FromDate = null;
            ToDate = null;
        }

        /// <summary>
        /// Both values are stored before ShowMe() so the load handler and GetCondition can read
        /// them.
        /// </summary>
        public void ShowMe(string Cndt, string Txt)
        {
            TitleString = Txt;
            ConditionString = Cndt;
            ShowMe();
        }

        #endregion

        #region Form Functions

        private void FrmPayCheque_Load(object c, EventArgs e)
        {
            // Overrides the designer's AllowAddRows = true, because rows come only from LoadData.
            Dgr.AllowAddRows = false;
            Dgr.AllowDeleteRows = false;
            XtrGridTools.AddBooleanCol(Dgr, "ToOrder", "ToOrder");
            Dgr.Cols.Add("ProductName", ProgramLanguage.Term("نام کالا"), 100).CellStyle.FormatString = "{0:" + DatabaseProperties.DateFormat + "}";
            Dgr.Cols.Add("Values", ProgramLanguage.Term("اخرین قیمت"), 150);
            Dgr.Cols.Add("OrderCount", ProgramLanguage.Term("تعداد نیاز"), 100);
            Dgr.Cols.Add("PackageCount", ProgramLanguage.Term("PackageCount"), 100).CellStyle.FormatString = "{0:" + DatabaseProperties.QuantityFormat + "}";
            Dgr.Cols.Add("ItemCount", ProgramLanguage.Term("تعداد کالا"), 100).CellStyle.FormatString = "{0:" + DatabaseProperties.ValuesFormat + "}";
            Dgr.Cols.Add("Col7", ProgramLanguage.Term("Col7"), 150);
            Dgr.Cols.Add("Col8", ProgramLanguage.Term("Col8"), 100);
            Dgr.Cols.Add("Col9", ProgramLanguage.Term("Col9"), 150);

            // Starting at 2 leaves the first two added columns, ToOrder and ProductName, writable,
            // and makes every later column read-only.
            for (int i = 2; i < Dgr.Cols.Count; i++)
            {
                Dgr.Cols[i].CellStyle.ReadOnly = iGBool.True;
            }

            // SaveData returns early until a warehouse is picked here.
            StoreName.LoadFromTable("Warehouses", "Name", "ID");


            // Both inputs share one handler, so changing either bound reloads the grid.
            FromDateInput.ValueChanged+=new EventHandler(FromDate_ValueChanged);
            ToDateInput.ValueChanged+=new EventHandler(FromDate_ValueChanged);

            // The handlers are attached before these assignments, so a changed date can already
            // reload the grid; the LoadData call below loads it in any case.
            if (FromDate != null)
                FromDateInput.Value = FromDate.Value;
            if(ToDate!=null)
                ToDateInput.Value = ToDate.Value;
            LoadData();
            this.Text = TitleString;

        }

        void FromDate_ValueChanged(object c, EventArgs e)
        {
            LoadData();
        }

        private string GetCondition()
        {
            // The date test on "FD" is joined to ConditionString by " AND ", and LoadData appends
            // the result straight after its field list.
            return "FD" + Functions.GetDateCondition(FromDateInput.Value, ToDateInput.Value, "FD") + " AND " + ConditionString;
        }

        private void LoadData()
        {
            // Clearing first stops a reload after Done from adding a second copy of the rows.
            Dgr.Rows.Clear();
            TBReader rd = Functions.GetTBReader("ProductName,PackageCount,ItemCount,Values,OrderCount,1 AS ToOrder" + GetCondition(), DataAccessingType.AdvancedGetData);
            // Sizing the grid to the reader's count first means each CurrentRowIndex points to a
            // row that already exists.
            Dgr.Rows.Count = rd.Count; 
            while(rd.Read())
            {
                // The row key holds the "ProductName" field, and SaveData sends this key as the product.
                Dgr.Rows[rd.CurrentRowIndex].Key = rd.GetString("ProductName");
                Dgr.Cells[rd.CurrentRowIndex, "ProductName"].Value = rd["ProductName"];
                Dgr.Cells[rd.CurrentRowIndex, "Values"].Value = rd["Values"];
                Dgr.Cells[rd.CurrentRowIndex, "OrderCount"].Value = rd["OrderCount"];
                Dgr.Cells[rd.CurrentRowIndex, "PackageCount"].Value = rd["PackageCount"];
                Dgr.Cells[rd.CurrentRowIndex, "ItemCount"].Value = rd["ItemCount"];
                Dgr.Cells[rd.CurrentRowIndex, "Col7"].Value = rd["Col7"];
                Dgr.Cells[rd.CurrentRowIndex, "Col8"].Value = rd["Col8"];
                Dgr.Cells[rd.CurrentRowIndex, "Col9"].Value = rd["Col9"];
            }
        }

        #endregion

        #region Other Functions

        private void Done_Click(object c, EventArgs e)
        {
            SaveData();
            // Reloading rebuilds the grid from the query, so it shows whatever the executed
            // statements changed.
            LoadData();
        }

        #endregion

        #region SaveData

        void SaveData()
        {
            // With no warehouse selected, nothing is executed.
            if (StoreName.SelectedIndex < 0)
                return;
            for (int i = 0; i < Dgr.Rows.Count; i++)
            {
                // Each ticked row sends its own statement, one at a time in grid order.
                if (Functions.CBoolean(Dgr.Cells[i, "ToOrder"].Value) == true)
                    Functions.ExcuteThis("Orders" + SqlText(StoreName.Value) + "ProductName" + SqlText(Dgr.Rows[i].Key));
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted literal, e.g. it's becomes
        /// it''s; a null value turns into an empty string through Convert.ToString.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        /// <summary>
        /// The Name and Text set here are replaced at load by TitleString.
        /// </summary>
        private void InitializeComponent()
        {
            FromDateInput = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            ToDateInput = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            StoreName = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            DoneBtn = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            Dgr = new Dalratra.Controls.EnterDataDalratra.XtrEditableGrid();
            this.DgrDefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.DgrDefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.DgrRowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dgr)).BeginInit();
            this.SuspendLayout();
            // 
            // BtClose
            // 
            this.BtClose.Location = new System.Drawing.Point(668, 523);
            // 
            // FromDateInput
            // 
            this.FromDateInput.AllowNullValues = false;
            this.FromDateInput.DateFormat = DateFormats.MinusShort;
            this.FromDateInput.DateType = IDateType.Miladi;
            this.FromDateInput.DateValue = 42428D;
            this.FromDateInput.DefaultValue = new System.DateTime(((long)(0)));
            this.FromDateInput.Location = new System.Drawing.Point(10, 9);
            this.FromDateInput.MinimumSize = new System.Drawing.Size(50, 21);
            this.FromDateInput.Name = "FromDateInput";
            this.FromDateInput.OnlyDate = false;
            this.FromDateInput.SaveInField = "";
            this.FromDateInput.Size = new System.Drawing.Size(176, 21);
            this.FromDateInput.TabIndex = 10;
            this.FromDateInput.Value = new System.DateTime(2016, 3, 1, 0, 0, 0, 0);
            this.FromDateInput.ValueEquation = "";
            this.FromDateInput.Word = "FD";
            // 
            // ToDateInput
            // 
            this.ToDateInput.AllowNullValues = false;
            this.ToDateInput.DateFormat = DateFormats.MinusShort;
            this.ToDateInput.DateType = IDateType.Miladi;
            this.ToDateInput.DateValue = 42428D;
            this.ToDateInput.DefaultValue = new System.DateTime(((long)(0)));
            this.ToDateInput.Location = new System.Drawing.Point(196, 9);
            this.ToDateInput.MinimumSize = new System.Drawing.Size(50, 21);
            this.ToDateInput.Name = "ToDateInput";
            this.ToDateInput.OnlyDate = false;
            this.ToDateInput.SaveInField = "";
            this.ToDateInput.Size = new System.Drawing.Size(176, 21);
            this.ToDateInput.TabIndex = 10;
            this.ToDateInput.Value = new System.DateTime(2016, 3, 1, 0, 0, 0, 0);
            this.ToDateInput.ValueEquation = "";
            this.ToDateInput.Word = "TD";
            // 
            // StoreName
            // 
            this.StoreName.ClearOnNew = false;
            this.StoreName.DefaultValue = null;
            this.StoreName.DisplayMemberIsTerm = false;
            this.StoreName.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.StoreName.Filter = "";
            this.StoreName.IncludeNullAndBlank = false;
            this.StoreName.IntegralHeight = false;
            this.StoreName.IsNeeded = false;
            this.StoreName.ItemsSource = null;
            this.StoreName.Location = new System.Drawing.Point(394, 9);
            this.StoreName.MaterialFlatAppearance = false;
            this.StoreName.Name = "StoreName";
            this.StoreName.OrderField = "Name";
            this.StoreName.ReserveWord = "";
            this.StoreName.SaveInField = "";
            this.StoreName.SearchCondition = "";
            this.StoreName.Size = new System.Drawing.Size(176, 21);
            this.StoreName.SkinDropDown = false;
            this.StoreName.SourceStatement = "";
            this.StoreName.TabIndex = 11;
            this.StoreName.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.StoreName.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.StoreName.Word = "";
            // 
            // DoneBtn
            // 
            this.DoneBtn.Location = new System.Drawing.Point(584, 9);
            this.DoneBtn.MyCommand = Dalratra.Classes.FormCommand.None;
            this.DoneBtn.Name = "DoneBtn";
            this.DoneBtn.Size = new System.Drawing.Size(75, 21);
            this.DoneBtn.TabIndex = 12;
            this.DoneBtn.Text = "Done";
            this.DoneBtn.Word = "Done";
            this.DoneBtn.Click += new System.EventHandler(Done_Click);
            // 
            // Dgr
            // 
            this.Dgr.AllowAddRows = true;
            this.Dgr.AllowDeleteRows = false;
            this.Dgr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Dgr.BackColor = System.Drawing.SystemColors.Window;
            this.Dgr.DefaultCol.CellStyle = this.DgrDefaultCellStyle;
            this.Dgr.DefaultCol.ColHdrStyle = this.DgrDefaultColHdrStyle;
            this.Dgr.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Dgr.Header.Height = 20;
            this.Dgr.Location = new System.Drawing.Point(10, 33);
            this.Dgr.MinRowsCount = 0;
            this.Dgr.Name = "Dgr";
            this.Dgr.Ordered = false;
            this.Dgr.RecordGuideField = "";
            this.Dgr.RowTextCol.CellStyle = this.DgrRowTextColCellStyle;
            this.Dgr.RowMode = false;
            this.Dgr.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.Dgr.ShowNumbers = true;
            this.Dgr.Size = new System.Drawing.Size(765, 482);
            this.Dgr.TabIndex = 13;
            this.Dgr.ToolTipPopup = null;
            this.Dgr.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.Dgr.UseProgramStyle = true;
            this.Dgr.WindowKey = "";
            this.Dgr.Word = "";
            // 
            // FrmShowOrders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.DoneBtn);
            this.Controls.Add(this.Dgr);
            this.Controls.Add(this.FromDateInput);
            this.Controls.Add(this.ToDateInput);
            this.Controls.Add(this.StoreName);
            this.Name = "FrmPayCheque";
            this.Text = "FrmPayCheque";
            this.FormLoaded += new System.EventHandler(FrmPayCheque_Load);
            this.Controls.SetChildIndex(this.StoreName, 0);
            this.Controls.SetChildIndex(this.ToDateInput, 0);
            this.Controls.SetChildIndex(this.FromDateInput, 0);
            this.Controls.SetChildIndex(this.Dgr, 0);
            this.Controls.SetChildIndex(this.DoneBtn, 0);
            this.Controls.SetChildIndex(this.BtClose, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dgr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
