/*
 * Builds a two-grid data-entry form whose layout and behaviour come from per-table settings stored
 * in the TowTableData table. ShowMe(string) reads those settings into TsVal, sets the splitter
 * orientation and keeps the header and grid statement strings, and the FormLoaded handler then
 * applies them to the two grids. On Load the detail grid is filled and the items grid emptied, and
 * choosing a detail row reloads the items grid by that row's key. Both grids share one auto-save
 * switch, which pasting turns off.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Properties;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Custumize
{
    public class FrmTowTable : DataForm
    {
        /// <summary>
        /// Applied to DetailGrid in the FormLoaded handler, while GridStatments goes to ItemsGrid.
        /// </summary>
        private string HeaderStatments;
        private string GridStatments;
        /// <summary>
        /// Property name/value pairs read by ShowMe(string); null until then, and
        /// FrmTowTable_FormLoaded reads MASTERField from it.
        /// </summary>
        private TowStringsValueCollection TsVal;
        IContainer components;
        internal Dalratra.Controls.EnterDataXtra.XtrAutoSaveGrid ItemsGrid;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtFreeSave;
        private Dalratra.Controls.Ribbon.XtrCheckBox ChkAutoSave;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtCopyExcel;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtCancel;
        public Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtPrint;
        private Dalratra.Controls.VSControls.ObdavoSplitContainer SplitGrids;
        internal Dalratra.Controls.EnterDataXtra.XtrAutoSaveGrid DetailGrid;

        public FrmTowTable()
        {
            this.HeaderStatments = "";
            this.GridStatments = "";
            TsVal = null;
            components = null;
            this.InitializeComponent();
            this.BtFreeSave.Image = ProgramResource.FileSave;
            this.BtCancel.Image = Resources.Remove;
            this.Load += new EventHandler(this.FrmTowTable_Load);
            ItemsGrid.BeforeDataPast += new EventHandler(Grid_BeforeDataPast);
            DetailGrid.BeforeDataPast += new EventHandler(Grid_BeforeDataPast);
            this.IsXtrDataEntry = false;
            this.BtCopyExcel.Image = Resources.Pic018;
        }

        /// <summary>
        /// Shared by both grids: a paste turns auto-save off on both and unchecks ChkAutoSave so
        /// the checkbox matches the grids.
        /// </summary>
        void Grid_BeforeDataPast(object c, EventArgs e) { DetailGrid.AutoSave = ItemsGrid.AutoSave = false; ChkAutoSave.Checked = false; }

        private void FrmTowTable_Load(object c, EventArgs e)
        {
            this.ShowDetailData();
            this.DetailGrid.CurRowChanged += new EventHandler(DetailGrid_CurRowChanged);
        }

        void DetailGrid_CurRowChanged(object c, EventArgs e)
        {
            // With no current row or an empty key, the items grid keeps what it showed before.
            if (DetailGrid.CurRow == null) return;
            string A_0 = Functions.CString(DetailGrid.CurRow.Key);
            if (A_0.Length < 1) return;
            XtrGridTools.ShowGridData(ItemsGrid, A_0);
        }

        public void ShowMe(string CardID)
        {
            this.TsVal = new TowStringsValueCollection();
            long tableId;
            // A CardID that does not parse leaves tableId at 0, so "abc" queries TableID=0; only
            // the parsed number goes into the query text.
            long.TryParse(CardID, out tableId);
            TBReader tBReader = Functions.GetTBReader("Select PropertyName,Propertyvalue,DisplayName,EditorTypeName,ComboBoxItems,ComboBoxDisplayTexts,ValidateType,AllowBlank,NotBlankAlerting FROM TowTableData Where TableID=" + tableId.ToString() + " order by PropertyIdx", DataAccessingType.SystemDataBase);
            string a_ = "";
            while (tBReader.Read())
            {
                a_ = tBReader.GetString("PropertyName");
                string text = a_.ToUpper();
                // Compared in upper case, so "GridVertical" also matches; this row only sets the
                // splitter and is not stored in TsVal.
                if (text != null && text == "GRIDVERTICAL")
                {
                    int @int = tBReader.GetInt("PropertyValue");
                    // Any non-zero value, e.g. 1, stacks the grids one above the other; 0 places
                    // them side by side.
                    if (@int != 0)
                    {
                        this.SplitGrids.Orientation = Orientation.Horizontal;
                    }
                    else
                    {
                        this.SplitGrids.Orientation = Orientation.Vertical;
                    }
                    continue;
                }
                TsVal[a_] = tBReader.GetString("PropertyValue");
            }
            this.Text = TsVal["TableName"];
            HeaderStatments = TsVal["HeaderStatments"];
            GridStatments = TsVal["GridStatments"];
            this.DesigningState = CardID;
            this.ShowMe();
        }

        private void FrmTowTable_FormLoaded(object c, EventArgs e)
        {
            this.ItemsGrid.MainField = this.TsVal["MASTERField"];
            StatementsTools.SetTv(this.DetailGrid, this.HeaderStatments);
            StatementsTools.SetTv(this.ItemsGrid, this.GridStatments);
        }

        private void BtFreeSave_Click(object c, EventArgs e)
        {
            // Detail rows are saved before item rows.
            this.DetailGrid.SaveAll();
            this.ItemsGrid.SaveAll();
        }

        private void ChkAutoSave_CheckedChanged(object c, EventArgs e)
        {
            // The chained assignment copies the checkbox state to both grids; the manual save
            // button shows only while auto-save is off.
            bool @checked = this.ItemsGrid.AutoSave = (this.DetailGrid.AutoSave = this.ChkAutoSave.Checked);
            BtFreeSave.Visible = !@checked;
        }

        private void BtCopyExcel_Click(object c, EventArgs e)
        {
        }

        private void ShowDetailData()
        {
            // Items stay empty until a detail row is selected.
            StatementsTools.ShowData(this.DetailGrid);
            this.ItemsGrid.Rows.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both grids save into TowTableData and start with auto-save on, matching ChkAutoSave
        /// starting checked, so BtFreeSave starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ItemsGrid = new Dalratra.Controls.EnterDataXtra.XtrAutoSaveGrid();
            this.BtFreeSave = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.ChkAutoSave = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.BtCopyExcel = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.BtCancel = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.BtPrint = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.SplitGrids = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.DetailGrid = new Dalratra.Controls.EnterDataXtra.XtrAutoSaveGrid();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemsGrid)).BeginInit();
            this.SplitGrids.Panel1.SuspendLayout();
            this.SplitGrids.Panel2.SuspendLayout();
            this.SplitGrids.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DetailGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // ItemsGrid
            // 
            this.ItemsGrid.AfectRowSaveEvent = true;
            this.ItemsGrid.AllowAddRows = true;
            this.ItemsGrid.AllowDeleteRows = true;
            this.ItemsGrid.AutoLoadData = true;
            this.ItemsGrid.AutoSave = true;
            this.ItemsGrid.AutoSaveData = true;
            this.ItemsGrid.BackColor = System.Drawing.SystemColors.Window;
            this.ItemsGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.ItemsGrid.ClearOnNew = true;
            this.ItemsGrid.CurrencyField = "";
            this.ItemsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemsGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ItemsGrid.GroupBox.Visible = true;
            this.ItemsGrid.Header.Height = 20;
            this.ItemsGrid.IsNeeded = true;
            this.ItemsGrid.Location = new System.Drawing.Point(0, 0);
            this.ItemsGrid.MainField = "";
            this.ItemsGrid.MinRowsCount = 100;
            this.ItemsGrid.Name = "ItemsGrid";
            this.ItemsGrid.NeedToSetChange = true;
            this.ItemsGrid.ReadOnly = false;
            this.ItemsGrid.RecordGuideEnabled = false;
            this.ItemsGrid.RecordGuideField = "MASTER";
            this.ItemsGrid.SaveinTable = "TowTableData";
            this.ItemsGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.ItemsGrid.ShowControlsInAllCells = false;
            this.ItemsGrid.ShowNumbers = true;
            this.ItemsGrid.Size = new System.Drawing.Size(491, 452);
            this.ItemsGrid.TabIndex = 85;
            this.ItemsGrid.TextBuilder = null;
            this.ItemsGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.ItemsGrid.UseProgramStyle = true;
            this.ItemsGrid.WindowKey = "";
            this.ItemsGrid.Word = "";
            // 
            // BtFreeSave
            // 
            this.BtFreeSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.BtFreeSave.DesigningState = "P4EZButton";
            this.BtFreeSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtFreeSave.Location = new System.Drawing.Point(248, 462);
            this.BtFreeSave.MyCommand = Dalratra.Classes.FormCommand.None;
            this.BtFreeSave.Name = "BtFreeSave";
            this.BtFreeSave.Size = new System.Drawing.Size(149, 24);
            this.BtFreeSave.TabIndex = 87;
            this.BtFreeSave.Text = "手动保存数据";
            this.BtFreeSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtFreeSave.Visible = false;
            this.BtFreeSave.Word = "手动保存数据";
            this.BtFreeSave.Click += new System.EventHandler(this.BtFreeSave_Click);
            // 
            // ChkAutoSave
            // 
            this.ChkAutoSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ChkAutoSave.Checked = true;
            this.ChkAutoSave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkAutoSave.DesigningState = "P4SCheckBox";
            this.ChkAutoSave.Location = new System.Drawing.Point(9, 464);
            this.ChkAutoSave.Name = "sCheckBox3";
            this.ChkAutoSave.Size = new System.Drawing.Size(108, 22);
            this.ChkAutoSave.TabIndex = 88;
            this.ChkAutoSave.Text = "自动保存";
            this.ChkAutoSave.Word = "自动保存";
            this.ChkAutoSave.CheckedChanged += new System.EventHandler(this.ChkAutoSave_CheckedChanged);
            // 
            // BtCopyExcel
            // 
            this.BtCopyExcel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.BtCopyExcel.DesigningState = "P4EZButton";
            this.BtCopyExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtCopyExcel.Location = new System.Drawing.Point(130, 462);
            this.BtCopyExcel.MyCommand = Dalratra.Classes.FormCommand.None;
            this.BtCopyExcel.Name = "BtCopyExcel";
            this.BtCopyExcel.Size = new System.Drawing.Size(108, 24);
            this.BtCopyExcel.TabIndex = 86;
            this.BtCopyExcel.Text = "复制数据";
            this.BtCopyExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtCopyExcel.Word = "复制数据";
            this.BtCopyExcel.Click += new System.EventHandler(this.BtCopyExcel_Click);
            // 
            // BtCancel
            // 
            this.BtCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BtCancel.DesigningState = "P4EZButton";
            this.BtCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtCancel.Location = new System.Drawing.Point(665, 462);
            this.BtCancel.MyCommand = Dalratra.Classes.FormCommand.CloseForm;
            this.BtCancel.Name = "BtCancel";
            this.BtCancel.Size = new System.Drawing.Size(110, 24);
            this.BtCancel.TabIndex = 89;
            this.BtCancel.Text = "关闭";
            this.BtCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtCancel.Word = "关闭";
            // 
            // BtPrint
            // 
            this.BtPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.BtPrint.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtPrint.DesigningState = "P4EZButton";
            this.BtPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtPrint.Location = new System.Drawing.Point(410, 462);
            this.BtPrint.MyCommand = Dalratra.Classes.FormCommand.RecordPrint;
            this.BtPrint.Name = "cp0";
            this.BtPrint.Size = new System.Drawing.Size(154, 24);
            this.BtPrint.TabIndex = 90;
            this.BtPrint.Text = "打印";
            this.BtPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtPrint.Word = "打印";
            // 
            // SplitGrids
            // 
            this.SplitGrids.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.SplitGrids.BackColor = System.Drawing.SystemColors.Control;
            this.SplitGrids.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SplitGrids.Location = new System.Drawing.Point(5, 5);
            this.SplitGrids.Name = "sSplitContainer1";
            // 
            // SplitGrids.Panel1
            // 
            this.SplitGrids.Panel1.Controls.Add(this.DetailGrid);
            this.SplitGrids.Panel1Word = "";
            // 
            // SplitGrids.Panel2
            // 
            this.SplitGrids.Panel2.Controls.Add(this.ItemsGrid);
            this.SplitGrids.Panel2Word = "";
            this.SplitGrids.Size = new System.Drawing.Size(774, 452);
            this.SplitGrids.SplitterDistance = 279;
            this.SplitGrids.TabIndex = 91;
            // 
            // DetailGrid
            // 
            this.DetailGrid.AfectRowSaveEvent = true;
            this.DetailGrid.AllowAddRows = true;
            this.DetailGrid.AllowDeleteRows = true;
            this.DetailGrid.AutoLoadData = true;
            this.DetailGrid.AutoSave = true;
            this.DetailGrid.AutoSaveData = true;
            this.DetailGrid.BackColor = System.Drawing.SystemColors.Window;
            this.DetailGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.DetailGrid.ClearOnNew = true;
            this.DetailGrid.CurrencyField = "";
            this.DetailGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.DetailGrid.GroupBox.Visible = true;
            this.DetailGrid.Header.Height = 20;
            this.DetailGrid.IsNeeded = true;
            this.DetailGrid.Location = new System.Drawing.Point(0, 0);
            this.DetailGrid.MainField = "";
            this.DetailGrid.MinRowsCount = 100;
            this.DetailGrid.Name = "DetailGrid";
            this.DetailGrid.NeedToSetChange = true;
            this.DetailGrid.ReadOnly = false;
            this.DetailGrid.RecordGuideEnabled = false;
            this.DetailGrid.RecordGuideField = "MASTER";
            this.DetailGrid.SaveinTable = "TowTableData";
            this.DetailGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.DetailGrid.ShowControlsInAllCells = false;
            this.DetailGrid.ShowNumbers = true;
            this.DetailGrid.Size = new System.Drawing.Size(279, 452);
            this.DetailGrid.TabIndex = 86;
            this.DetailGrid.TextBuilder = null;
            this.DetailGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.DetailGrid.UseProgramStyle = true;
            this.DetailGrid.WindowKey = "";
            this.DetailGrid.Word = "";
            // 
            // FrmTowTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 492);
            this.Controls.Add(this.SplitGrids);
            this.Controls.Add(this.BtPrint);
            this.Controls.Add(this.BtCancel);
            this.Controls.Add(this.BtFreeSave);
            this.Controls.Add(this.ChkAutoSave);
            this.Controls.Add(this.BtCopyExcel);
            this.DesigningState = "FrmDataZD";
            this.Text = "数据内容";
            this.FormLoaded += new System.EventHandler(this.FrmTowTable_FormLoaded);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemsGrid)).EndInit();
            this.SplitGrids.Panel1.ResumeLayout(false);
            this.SplitGrids.Panel2.ResumeLayout(false);
            this.SplitGrids.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DetailGrid)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
