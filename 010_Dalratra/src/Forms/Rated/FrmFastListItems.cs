/*
 * A companion list window that docks beside a main form and shows rows from a database query in a
 * grid. The constructor hooks the main form's closing, size and resize events so that this window
 * follows the main form and reacts when it closes. On load, LoadGrid creates three columns and
 * then FillGrid runs the query, filtered by the text box; the filter box, the search box and the
 * delete button all refill the grid afterwards. Every SQL text is joined from string-table
 * fragments, with user values passed through SqlText first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Elegant.Ui;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;

namespace Dalratra.Forms.Rated
{
    public class FrmFastListItems : Dalratra.Controls.Forms.ObdavoRibbonForm
    {
        /// <summary>
        /// The string table is initialized before anything else because InitializeComponent reads
        /// captions and names from it. mainForm is stored before the event hooks so that SetMe,
        /// which they call, has a form to read.
        /// </summary>
        public FrmFastListItems(Form MainFrm)
{
    StringTable.StringTable.InitializeStrings();
    RuntimeBootstrap.ModuleBootstrap.Touch();
    isLoaded = false;
    components = null;
    mainForm = MainFrm;
    FormClosingBinder.Call(mainForm, new FormClosingEventHandler(MainForm_FormClosing), FormClosingBinder.FormClosing);
    StateHolder31.Call(MainFrm, new EventHandler(MainForm_SizeChanged), StateHolder31.SizeChanged);
    SlotHolderAM.AttachHandler(MainFrm, new EventHandler(MainForm_LocationChanged), SlotHolderAM.Resize);
    InitializeComponent();
}

        /// <summary>
        /// The form this window positions itself against. Dispose detaches its handlers from it.
        /// </summary>
        private Form mainForm;
        /// <summary>
        /// Stays false until LoadGrid has created the columns, so filter edits cannot fill rows
        /// into a grid that has no columns yet.
        /// </summary>
        private Boolean isLoaded;
        private void MainForm_LocationChanged(object sender, EventArgs e)
        {
            SetMe();
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            SetMe();
        }

        public void SetMe()
        {
            GammaFourStateHolder.Apply(this, LambdaTwoStateHolder.Call(mainForm, LambdaTwoStateHolder.Getter), GammaFourStateHolder.Instance02);
            GammaFourStateHolder.Apply(this, ProductCategories.Compare(mainForm, ProductCategories.Left) + ProductCategories.Compare(mainForm, ProductCategories.Width) + 5, GammaFourStateHolder.Instance03);
            GammaFourStateHolder.Apply(this, ProductCategories.Compare(mainForm, ProductCategories.Top), GammaFourStateHolder.Instance04);
        }

        private System.ComponentModel.IContainer components = null;
        private iGCellStyle cellStyle1;
        private iGColHdrStyle colHdrStyle1;

        private iGCellStyle cellStyle2;
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            InstanceActions.Apply(this, InstanceActions.ClosePrice);
        }

        /// <summary>
        /// Clears all rows and rebuilds them from the query, so repeated calls do not duplicate
        /// rows. The filter text is uppercased and escaped, then wrapped between two fixed
        /// fragments. Each cell is looked up by the same string keys that LoadGrid used for its
        /// columns. The row key holds the uppercased value of a separate field, which BtnDelete
        /// reads back.
        /// </summary>
        private void FillGrid()
        {
            ControlInitializer.Call(InstanceHolder59.GetRows(eGrd, InstanceHolder59.Rows), ControlInitializer.ClearSlot);
            System.Data.DataTable table = Dalratra.Classes.Functions.GetTable(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(436252), Dalratra.Classes.Functions.SearchStatement(SqlText(TextConverter.ToUpperText(txtFilter, TextConverter.Slot07)), StringTable.StringTable.GetString2(436298)), StringTable.StringTable.GetString2(436358), InstanceHolder26.Concat), DataAccessingType.Table);
            foreach (System.Data.DataRow row in SlotHolder02.GetRows(table, SlotHolder02.Rows))
            {
                iGRow gridRow = RowFactory.GetGridRow(InstanceHolder59.GetRows(eGrd, InstanceHolder59.Rows), RowFactory.Add);
                CommandHolder.Apply(gridRow, TextConverter.ToUpperText(RhoTwoStateHolder.GetRowValue(row, StringTable.StringTable.GetString2(6330), RhoTwoStateHolder.Item), TextConverter.Slot05), CommandHolder.Key);
                CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(gridRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(46156), StateHolder67.Item), RhoTwoStateHolder.GetRowValue(row, StringTable.StringTable.GetString2(46156), RhoTwoStateHolder.Item), CellValueSetter.Value);
                CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(gridRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(49420), StateHolder67.Item), RhoTwoStateHolder.GetRowValue(row, StringTable.StringTable.GetString2(49420), RhoTwoStateHolder.Item), CellValueSetter.Value);
                CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(gridRow, InstanceHolder10.Cells), StringTable.StringTable.GetString2(146286), StateHolder67.Item), RhoTwoStateHolder.GetRowValue(row, StringTable.StringTable.GetString2(146286), RhoTwoStateHolder.Item), CellValueSetter.Value);
            }
        }

        /// <summary>
        /// The columns must exist before FillGrid runs, because the cells are looked up by column
        /// key. Each of the three columns is 150 wide, with a translated caption.
        /// </summary>
        private void LoadGrid()
        {
            MessageHolder.CreateColumn(UpsilonStateHolder.GetColumns(eGrd, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(46156), Translator.Term(StringTable.StringTable.GetString2(112104)), 150, MessageHolder.Add);
            MessageHolder.CreateColumn(UpsilonStateHolder.GetColumns(eGrd, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(49420), Translator.Term(StringTable.StringTable.GetString2(85392)), 150, MessageHolder.Add);
            MessageHolder.CreateColumn(UpsilonStateHolder.GetColumns(eGrd, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(146286), Translator.Term(StringTable.StringTable.GetString2(146286)), 150, MessageHolder.Add);
            isLoaded = true;
            eGrd.LoadStyle();
            FillGrid();
        }

        private void FrmFastListItems_Load(object sender, EventArgs e)
        {
            LoadGrid();
        }

        private void TxtFilter_ValueChanged(object sender, EventArgs e)
        {
            if (isLoaded) FillGrid();
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for
        /// example, O'Neil becomes O''Neil. A null value stays null.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Does nothing when no cell is current. Otherwise it takes the row index of the current
        /// cell, reads that row's key, then uppercases and escapes it into the statement. The grid
        /// is refilled either way.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            if (StateHolder28.Get(eGrd, StateHolder28.CurCell) != null) Dalratra.Classes.Functions.ExcuteThis(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(436570), SqlText(TextConverter.ToUpperText(StateHolder72.GetPath(InstanceHolder59.GetRows(eGrd, InstanceHolder59.Rows), ProductCategories.Compare(StateHolder28.Get(eGrd, StateHolder28.CurCell), ProductCategories.RowIndex), StateHolder72.Item), TextConverter.TextSlot)), StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat));
            FillGrid();
        }

        /// <summary>
        /// An empty value only refills the grid. A non-empty value first runs a numeric query. The
        /// second statement runs only when that query returns exactly zero, so a value already
        /// counted is not processed again.
        /// </summary>
        private void SrchItem_ValueChanged(object sender, EventArgs e)
        {
            if (!Dalratra.Classes.Functions.NoText(srchItem.Value))
            {
                if (Dalratra.Classes.Functions.GetNumber(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(436398), SqlText(srchItem.Value), StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.Number) == 0d) Dalratra.Classes.Functions.ExcuteThis(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(436490), SqlText(srchItem.Value), StringTable.StringTable.GetString2(2094), InstanceHolder26.Concat));
            }

            FillGrid();
        }

        /// <summary>
        /// Removes the three handlers from the main form, so its later events no longer call into
        /// this disposed window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                InstanceActions.Apply(components, InstanceActions.Dispose);
            }

            if (disposing && mainForm != null)
            {
                mainForm.FormClosing -= new FormClosingEventHandler(MainForm_FormClosing);
                mainForm.SizeChanged -= new EventHandler(MainForm_SizeChanged);
                mainForm.Resize -= new EventHandler(MainForm_LocationChanged);
            }

            SlotHolderV.Apply(this, disposing, SlotHolderV.Slot10);
        }

        /// <summary>
        /// Layout is suspended, and the grid and error provider are put into begin-init, before any
        /// property is set; they are resumed and ended in the reverse order at the end. Each
        /// ValueChanged handler is attached only after the control's Value has been set to an empty
        /// string, so that assignment does not fire it during construction.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(ScoreBoard2.GetTypeByHandle(typeof(FrmFastListItems).TypeHandle, ScoreBoard2.GetTypeFromHandle));
            cellStyle1 = new iGCellStyle(true);
            colHdrStyle1 = new iGColHdrStyle(true);
            cellStyle2 = new iGCellStyle(true);
            txtFilter = new Dalratra.Controls.EnterData.EnterTextData();
            btnCancel = new Dalratra.Controls.ForProgram.ObdavoCancelButton();
            cellStyle3 = new iGCellStyle(true);
            colHdrStyle2 = new iGColHdrStyle(true);
            cellStyle4 = new iGCellStyle(true);
            eGrd = new Dalratra.Controls.ForProgram.EGrid();
            cellStyle5 = new iGCellStyle(true);
            colHdrStyle3 = new iGColHdrStyle(true);
            cellStyle6 = new iGCellStyle(true);
            srchItem = new Dalratra.Controls.EnterData.EnterBySearch();
            btnDelete = new Dalratra.Controls.Ribbon.ObdavoButton();
            InstanceActions.Apply(obdavoPanel1, InstanceActions.SuspendLayout);
            InstanceActions.Apply(Errp, InstanceActions.BeginInit);
            InstanceActions.Apply(eGrd, InstanceActions.BeginInit);
            InstanceActions.Apply(this, InstanceActions.SuspendLayout);
            TransformHolder.AddChild(obdavoPanel1.Controls, srchItem, TransformHolder.Add);
            TransformHolder.AddChild(obdavoPanel1.Controls, eGrd, TransformHolder.Add);
            TransformHolder.AddChild(obdavoPanel1.Controls, btnDelete, TransformHolder.Add);
            TransformHolder.AddChild(obdavoPanel1.Controls, btnCancel, TransformHolder.Add);
            TransformHolder.AddChild(obdavoPanel1.Controls, txtFilter, TransformHolder.Add);
            TemplateEngine.SetSize(obdavoPanel1, new System.Drawing.Size(366, 366), TemplateEngine.Size);
            AnchorSetter.SetAnchor(txtFilter, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, AnchorSetter.AnchorSlot);
            txtFilter.CaptionLenght = 18;
            txtFilter.CaptionWidth = 125;
            CommandHolder.Apply(txtFilter, StringTable.StringTable.GetString2(436646), CommandHolder.Id);
            txtFilter.IsNeeded = false;
            txtFilter.IsUnique = false;
            CommandHolder.Apply(txtFilter, StringTable.StringTable.GetString2(171806), CommandHolder.KeyTip);
            TauThreeStateHolder.SetLocation(txtFilter, new System.Drawing.Point(14, 39), TauThreeStateHolder.Location);
            TemplateEngine.SetSize(txtFilter, new System.Drawing.Size(100, 21), TemplateEngine.MinimumSize);
            CommandHolder.Apply(txtFilter, StringTable.StringTable.GetString2(436722), CommandHolder.Name);
            txtFilter.PassChar = '\0';
            txtFilter.SaveInField = "";
            TemplateEngine.SetSize(txtFilter, new System.Drawing.Size(344, 21), TemplateEngine.Size);
            GammaFourStateHolder.Apply(txtFilter, 1, GammaFourStateHolder.TabIndex);
            GammaFourStateHolder.Apply(txtFilter, 227, GammaFourStateHolder.TextEditorWidth);
            txtFilter.Value = "";
            txtFilter.Word = StringTable.StringTable.GetString2(20330);
            SlotHolderAM.AttachHandler(txtFilter, new EventHandler(TxtFilter_ValueChanged), SlotHolderAM.ValueChanged);
            AnchorSetter.SetAnchor(btnCancel, AnchorStyles.Bottom | AnchorStyles.Right, AnchorSetter.AnchorSlot);
            SlotHolderAC.AddControl(btnCancel, ColorResolver.LookupSetting(ColorResolver.Control), SlotHolderAC.Slot01);
            btnCancel.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            XiStateHolder.Call(btnCancel, DialogResult.Cancel, XiStateHolder.DialogResult);
            CommandHolder.Apply(btnCancel, StringTable.StringTable.GetString2(436744), CommandHolder.Id);
            TemplateHolder.Call(btnCancel, System.Drawing.ContentAlignment.MiddleLeft, TemplateHolder.ImageAlign);
            TauThreeStateHolder.SetLocation(btnCancel, new System.Drawing.Point(221, 316), TauThreeStateHolder.Location);
            btnCancel.MyCommand = "";
            CommandHolder.Apply(btnCancel, StringTable.StringTable.GetString2(5926), CommandHolder.Name);
            TemplateEngine.SetSize(btnCancel, new System.Drawing.Size(136, 41), TemplateEngine.Size);
            Elegant.Ui.ListWithEvents<Elegant.Ui.ControlImage> cancelImages = StateHolder26.Call(SlotHolderBK.Call(btnCancel, SlotHolderBK.Slot01), StateHolder26.Value01);
            Elegant.Ui.ControlImage[] images = new Elegant.Ui.ControlImage[] {new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), (global::System.Drawing.Image) RhoTwoStateHolder.GetRowValue(resources, StringTable.StringTable.GetString2(261342), RhoTwoStateHolder.GetObject))};
            cancelImages.AddRange(images);
            btnCancel.StartLocation = new System.Drawing.Point(0, 0);
            GammaFourStateHolder.Apply(btnCancel, 8, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(btnCancel, StringTable.StringTable.GetString2(261400), CommandHolder.Text);
            TextImageRelationSetter.Call(btnCancel, TextImageRelation.ImageBeforeText, TextImageRelationSetter.TextImageRelation);
            btnCancel.Word = StringTable.StringTable.GetString2(1214);
            AnchorSetter.SetAnchor(eGrd, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, AnchorSetter.AnchorSlot);
            eGrd.AutoFillColumnSize = true;
            FilterChain2.Call(SharedStateAw.Call(eGrd, SharedStateAw.DefaultColSlot), cellStyle5, FilterChain2.CellStyle);
            StockLocations.Call(SharedStateAw.Call(eGrd, SharedStateAw.DefaultColSlot), colHdrStyle3, StockLocations.ColHdrStyle);
            eGrd.FieldsToFill = "";
            ColorPalette3.SetFont(eGrd, new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8.5f), ColorPalette3.FontSlot);
            SlotHolderAC.AddControl(eGrd, ColorResolver.LookupSetting(ColorResolver.GridColor), SlotHolderAC.ForeColor);
            SlotHolderBB.Apply(ZipArchive.Call(eGrd, ZipArchive.DefaultRowSlot), 20, SlotHolderBB.Height);
            TauThreeStateHolder.SetLocation(eGrd, new System.Drawing.Point(9, 68), TauThreeStateHolder.Location);
            CommandHolder.Apply(eGrd, StringTable.StringTable.GetString2(436820), CommandHolder.Name);
            ProductFields.Apply(eGrd, true, ProductFields.CostPrice);
            eGrd.RecalcCol1 = false;
            eGrd.RowHieght = 16;
            FilterChain2.Call(ButtonStyles.Call(eGrd, ButtonStyles.Normal), cellStyle6, FilterChain2.Secondary);
            TemplateEngine.SetSize(eGrd, new System.Drawing.Size(348, 242), TemplateEngine.Size);
            GammaFourStateHolder.Apply(eGrd, 10, GammaFourStateHolder.TabIndex);
            DateRange.Call(eGrd, null, DateRange.Shared);
            SlotHolderAC.AddControl(SocketOptions.Call(eGrd, SocketOptions.NoDelay), ColorResolver.LookupSetting(ColorResolver.GridColor), SlotHolderAC.Slot06);
            eGrd.UseUltraColors = true;
            AnchorSetter.SetAnchor(srchItem, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, AnchorSetter.AnchorSlot);
            srchItem.AutoSave = true;
            srchItem.ClearOnNew = true;
            srchItem.DefaultKey = "";
            CommandHolder.Apply(srchItem, StringTable.StringTable.GetString2(436832), CommandHolder.Id);
            srchItem.IsNeeded = true;
            CommandHolder.Apply(srchItem, StringTable.StringTable.GetString2(171806), CommandHolder.KeyTip);
            TauThreeStateHolder.SetLocation(srchItem, new System.Drawing.Point(14, 9), TauThreeStateHolder.Location);
            CommandHolder.Apply(srchItem, StringTable.StringTable.GetString2(49580), CommandHolder.Name);
            srchItem.OrderByColumn = "";
            srchItem.ReturnFields = StringTable.StringTable.GetString2(436908);
            srchItem.SaveInField = "";
            srchItem.SearchFor = SearchControlType.Items;
            srchItem.SearchIDField = StringTable.StringTable.GetString2(6330);
            srchItem.SearchinFields = StringTable.StringTable.GetString2(436952);
            srchItem.SearchSource = StringTable.StringTable.GetString2(174516);
            TemplateEngine.SetSize(srchItem, new System.Drawing.Size(303, 21), TemplateEngine.Size);
            GammaFourStateHolder.Apply(srchItem, 36, GammaFourStateHolder.TabIndex);
            GammaFourStateHolder.Apply(srchItem, 186, GammaFourStateHolder.TextEditorWidth);
            srchItem.Value = "";
            srchItem.Word = StringTable.StringTable.GetString2(437016);
            srchItem.ValueChanged += new EventHandler(SrchItem_ValueChanged);
            AnchorSetter.SetAnchor(btnDelete, AnchorStyles.Bottom | AnchorStyles.Left, AnchorSetter.AnchorSlot);
            SlotHolderAC.AddControl(btnDelete, ColorResolver.LookupSetting(ColorResolver.Control), SlotHolderAC.Slot01);
            btnDelete.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            XiStateHolder.Call(btnDelete, DialogResult.Cancel, XiStateHolder.DialogResult);
            CommandHolder.Apply(btnDelete, StringTable.StringTable.GetString2(437052), CommandHolder.Id);
            TemplateHolder.Call(btnDelete, System.Drawing.ContentAlignment.MiddleLeft, TemplateHolder.ImageAlign);
            TauThreeStateHolder.SetLocation(btnDelete, new System.Drawing.Point(9, 316), TauThreeStateHolder.Location);
            btnDelete.MyCommand = "";
            CommandHolder.Apply(btnDelete, StringTable.StringTable.GetString2(4340), CommandHolder.Name);
            TemplateEngine.SetSize(btnDelete, new System.Drawing.Size(136, 41), TemplateEngine.Size);
            Elegant.Ui.ListWithEvents<Elegant.Ui.ControlImage> deleteImages = StateHolder26.Call(SlotHolderBK.Call(btnDelete, SlotHolderBK.Slot01), StateHolder26.Value01);
            images = new Elegant.Ui.ControlImage[] {new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), (global::System.Drawing.Image) RhoTwoStateHolder.GetRowValue(resources, StringTable.StringTable.GetString2(121024), RhoTwoStateHolder.GetObject))};
            deleteImages.AddRange(images);
            btnDelete.StartLocation = new System.Drawing.Point(0, 0);
            GammaFourStateHolder.Apply(btnDelete, 8, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(btnDelete, StringTable.StringTable.GetString2(261400), CommandHolder.Text);
            TextImageRelationSetter.Call(btnDelete, TextImageRelation.ImageBeforeText, TextImageRelationSetter.TextImageRelation);
            btnDelete.Word = StringTable.StringTable.GetString2(437128);
            SlotHolderAM.AttachHandler(btnDelete, new EventHandler(BtnDelete_Click), SlotHolderAM.Click);
            StateHolder41.SetAutoScale(this, new System.Drawing.SizeF(6f, 13f), StateHolder41.AutoScaleDimensions);
            TaxGroups.SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font, TaxGroups.AutoScaleMode);
            HandleHolder.Call(this, btnCancel, HandleHolder.CancelButton);
            TemplateEngine.SetSize(this, new System.Drawing.Size(366, 366), TemplateEngine.ClientSizeSlot);
            CommandHolder.Apply(this, StringTable.StringTable.GetString2(437176), CommandHolder.Name);
            SlotHolder67.SetStartPosition(this, FormStartPosition.Manual, SlotHolder67.StartPosition);
            CommandHolder.Apply(this, StringTable.StringTable.GetString2(437212), CommandHolder.Text);
            ProductFields.Apply(this, true, ProductFields.MaximizeBox);
            SlotHolderAM.AttachHandler(this, new EventHandler(FrmFastListItems_Load), SlotHolderAM.Load);
            SlotHolderV.Apply(obdavoPanel1, false, SlotHolderV.ResumeLayout);
            ControlInitializer.Call(obdavoPanel1, ControlInitializer.PerformLayout);
            InstanceActions.Apply(Errp, InstanceActions.EndInit);
            InstanceActions.Apply(eGrd, InstanceActions.EndInit);
            SlotHolderV.Apply(this, false, SlotHolderV.ResumeLayout);
        }

        private Dalratra.Controls.EnterData.EnterTextData txtFilter;
        private Dalratra.Controls.ForProgram.ObdavoCancelButton btnCancel;
        private iGCellStyle cellStyle3;

        private iGColHdrStyle colHdrStyle2;

        private iGCellStyle cellStyle4;
        /// <summary>
        /// Public, so code outside this class can reach the grid.
        /// </summary>
        public Dalratra.Controls.ForProgram.EGrid eGrd;

        private iGCellStyle cellStyle5;

        private TenTec.Windows.iGridLib.iGColHdrStyle colHdrStyle3;
        private iGCellStyle cellStyle6;
        private Dalratra.Controls.EnterData.EnterBySearch srchItem;
        private Dalratra.Controls.Ribbon.ObdavoButton btnDelete;
    }
}
