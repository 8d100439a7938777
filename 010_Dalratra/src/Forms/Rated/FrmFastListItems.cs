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
        public FrmFastListItems(Form MainFrm)
{
    StringTable.StringTable.InitializeStrings();
    RuntimeBootstrap.ModuleBootstrap.Touch();
    isLoaded = false;
    components = null;
    mainForm = MainFrm;
    FormClosingBinder.Call(mainForm, new FormClosingEventHandler(MainForm_FormClosing), FormClosingBinder.ClosingEvent);
    StateHolder31.Call(MainFrm, new EventHandler(MainForm_SizeChanged), StateHolder31.Value07);
    SlotHolderAM.AttachHandler(MainFrm, new EventHandler(MainForm_LocationChanged), SlotHolderAM.Slot17);
    InitializeComponent();
}

        private Form mainForm;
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
            GammaFourStateHolder.Apply(this, ProductCategories.Compare(mainForm, ProductCategories.Cleaning) + ProductCategories.Compare(mainForm, ProductCategories.Snacks) + 5, GammaFourStateHolder.Instance03);
            GammaFourStateHolder.Apply(this, ProductCategories.Compare(mainForm, ProductCategories.Stationery), GammaFourStateHolder.Instance04);
        }

        private System.ComponentModel.IContainer components = null;
        private iGCellStyle cellStyle1;
        private iGColHdrStyle colHdrStyle1;

        private iGCellStyle cellStyle2;
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            InstanceActions.Apply(this, InstanceActions.ClosePrice);
        }

        private void FillGrid()
        {
            ControlInitializer.Call(InstanceHolder59.GetRows(eGrd, InstanceHolder59.Slot01), ControlInitializer.ClearSlot);
            System.Data.DataTable table = Dalratra.Classes.Functions.GetTable(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(436252), Dalratra.Classes.Functions.SearchStatement(SqlText(TextConverter.ToUpperText(txtFilter, TextConverter.Slot07)), StringTable.StringTable.GetString2(436298)), StringTable.StringTable.GetString2(436358), InstanceHolder26.Slot01), DataAccessingType.Table);
            foreach (System.Data.DataRow row in SlotHolder02.GetRows(table, SlotHolder02.Slot1))
            {
                iGRow gridRow = RowFactory.GetGridRow(InstanceHolder59.GetRows(eGrd, InstanceHolder59.Slot01), RowFactory.DefaultColumn);
                CommandHolder.Apply(gridRow, TextConverter.ToUpperText(RhoTwoStateHolder.GetRowValue(row, StringTable.StringTable.GetString2(6330), RhoTwoStateHolder.Instance02), TextConverter.Slot05), CommandHolder.Rho);
                CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(gridRow, InstanceHolder10.Slot01), StringTable.StringTable.GetString2(46156), StateHolder67.Value01), RhoTwoStateHolder.GetRowValue(row, StringTable.StringTable.GetString2(46156), RhoTwoStateHolder.Instance02), CellValueSetter.Contrast);
                CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(gridRow, InstanceHolder10.Slot01), StringTable.StringTable.GetString2(49420), StateHolder67.Value01), RhoTwoStateHolder.GetRowValue(row, StringTable.StringTable.GetString2(49420), RhoTwoStateHolder.Instance02), CellValueSetter.Contrast);
                CellValueSetter.SetCellValue2(StateHolder67.GetCell(InstanceHolder10.GetCells(gridRow, InstanceHolder10.Slot01), StringTable.StringTable.GetString2(146286), StateHolder67.Value01), RhoTwoStateHolder.GetRowValue(row, StringTable.StringTable.GetString2(146286), RhoTwoStateHolder.Instance02), CellValueSetter.Contrast);
            }
        }

        private void LoadGrid()
        {
            MessageHolder.CreateColumn(UpsilonStateHolder.GetColumns(eGrd, UpsilonStateHolder.Instance01), StringTable.StringTable.GetString2(46156), Translator.Term(StringTable.StringTable.GetString2(112104)), 150, MessageHolder.ColumnSlot);
            MessageHolder.CreateColumn(UpsilonStateHolder.GetColumns(eGrd, UpsilonStateHolder.Instance01), StringTable.StringTable.GetString2(49420), Translator.Term(StringTable.StringTable.GetString2(85392)), 150, MessageHolder.ColumnSlot);
            MessageHolder.CreateColumn(UpsilonStateHolder.GetColumns(eGrd, UpsilonStateHolder.Instance01), StringTable.StringTable.GetString2(146286), Translator.Term(StringTable.StringTable.GetString2(146286)), 150, MessageHolder.ColumnSlot);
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

        private static string SqlText(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            if (StateHolder28.Get(eGrd, StateHolder28.Value01) != null) Dalratra.Classes.Functions.ExcuteThis(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(436570), SqlText(TextConverter.ToUpperText(StateHolder72.GetPath(InstanceHolder59.GetRows(eGrd, InstanceHolder59.Slot01), ProductCategories.Compare(StateHolder28.Get(eGrd, StateHolder28.Value01), ProductCategories.Jewelry), StateHolder72.Value01), TextConverter.TextSlot)), StringTable.StringTable.GetString2(1378), InstanceHolder26.Slot01));
            FillGrid();
        }

        private void SrchItem_ValueChanged(object sender, EventArgs e)
        {
            if (!Dalratra.Classes.Functions.NoText(srchItem.Value))
            {
                if (Dalratra.Classes.Functions.GetNumber(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(436398), SqlText(srchItem.Value), StringTable.StringTable.GetString2(1378), InstanceHolder26.Slot01), DataAccessingType.Number) == 0d) Dalratra.Classes.Functions.ExcuteThis(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(436490), SqlText(srchItem.Value), StringTable.StringTable.GetString2(2094), InstanceHolder26.Slot01));
            }

            FillGrid();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                InstanceActions.Apply(components, InstanceActions.OpenPrice);
            }

            if (disposing && mainForm != null)
            {
                mainForm.FormClosing -= new FormClosingEventHandler(MainForm_FormClosing);
                mainForm.SizeChanged -= new EventHandler(MainForm_SizeChanged);
                mainForm.Resize -= new EventHandler(MainForm_LocationChanged);
            }

            SlotHolderV.Apply(this, disposing, SlotHolderV.Slot10);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(ScoreBoard2.GetTypeByHandle(typeof(FrmFastListItems).TypeHandle, ScoreBoard2.Shared));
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
            InstanceActions.Apply(obdavoPanel1, InstanceActions.AskPrice);
            InstanceActions.Apply(Errp, InstanceActions.BidPrice);
            InstanceActions.Apply(eGrd, InstanceActions.BidPrice);
            InstanceActions.Apply(this, InstanceActions.BidSize);
            TransformHolder.AddChild(obdavoPanel1.Controls, srchItem, TransformHolder.Primary);
            TransformHolder.AddChild(obdavoPanel1.Controls, eGrd, TransformHolder.Primary);
            TransformHolder.AddChild(obdavoPanel1.Controls, btnDelete, TransformHolder.Primary);
            TransformHolder.AddChild(obdavoPanel1.Controls, btnCancel, TransformHolder.Primary);
            TransformHolder.AddChild(obdavoPanel1.Controls, txtFilter, TransformHolder.Primary);
            TemplateEngine.SetSize(obdavoPanel1, new System.Drawing.Size(366, 366), TemplateEngine.Slot1);
            AnchorSetter.SetAnchor(txtFilter, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, AnchorSetter.AnchorSlot);
            txtFilter.CaptionLenght = 18;
            txtFilter.CaptionWidth = 125;
            CommandHolder.Apply(txtFilter, StringTable.StringTable.GetString2(436646), CommandHolder.Theta);
            txtFilter.IsNeeded = false;
            txtFilter.IsUnique = false;
            CommandHolder.Apply(txtFilter, StringTable.StringTable.GetString2(171806), CommandHolder.Sigma);
            TauThreeStateHolder.SetLocation(txtFilter, new System.Drawing.Point(14, 39), TauThreeStateHolder.Instance01);
            TemplateEngine.SetSize(txtFilter, new System.Drawing.Size(100, 21), TemplateEngine.Slot4);
            CommandHolder.Apply(txtFilter, StringTable.StringTable.GetString2(436722), CommandHolder.Alpha);
            txtFilter.PassChar = '\0';
            txtFilter.SaveInField = "";
            TemplateEngine.SetSize(txtFilter, new System.Drawing.Size(344, 21), TemplateEngine.Slot1);
            GammaFourStateHolder.Apply(txtFilter, 1, GammaFourStateHolder.Instance05);
            GammaFourStateHolder.Apply(txtFilter, 227, GammaFourStateHolder.Instance15);
            txtFilter.Value = "";
            txtFilter.Word = StringTable.StringTable.GetString2(20330);
            SlotHolderAM.AttachHandler(txtFilter, new EventHandler(TxtFilter_ValueChanged), SlotHolderAM.Slot12);
            AnchorSetter.SetAnchor(btnCancel, AnchorStyles.Bottom | AnchorStyles.Right, AnchorSetter.AnchorSlot);
            SlotHolderAC.AddControl(btnCancel, ColorResolver.LookupSetting(ColorResolver.ButtonColor), SlotHolderAC.Slot01);
            btnCancel.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            XiStateHolder.Call(btnCancel, DialogResult.Cancel, XiStateHolder.Instance01);
            CommandHolder.Apply(btnCancel, StringTable.StringTable.GetString2(436744), CommandHolder.Theta);
            TemplateHolder.Call(btnCancel, System.Drawing.ContentAlignment.MiddleLeft, TemplateHolder.Alpha);
            TauThreeStateHolder.SetLocation(btnCancel, new System.Drawing.Point(221, 316), TauThreeStateHolder.Instance01);
            btnCancel.MyCommand = "";
            CommandHolder.Apply(btnCancel, StringTable.StringTable.GetString2(5926), CommandHolder.Alpha);
            TemplateEngine.SetSize(btnCancel, new System.Drawing.Size(136, 41), TemplateEngine.Slot1);
            Elegant.Ui.ListWithEvents<Elegant.Ui.ControlImage> cancelImages = StateHolder26.Call(SlotHolderBK.Call(btnCancel, SlotHolderBK.Slot01), StateHolder26.Value01);
            Elegant.Ui.ControlImage[] images = new Elegant.Ui.ControlImage[] {new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), (global::System.Drawing.Image) RhoTwoStateHolder.GetRowValue(resources, StringTable.StringTable.GetString2(261342), RhoTwoStateHolder.Instance01))};
            cancelImages.AddRange(images);
            btnCancel.StartLocation = new System.Drawing.Point(0, 0);
            GammaFourStateHolder.Apply(btnCancel, 8, GammaFourStateHolder.Instance05);
            CommandHolder.Apply(btnCancel, StringTable.StringTable.GetString2(261400), CommandHolder.Epsilon);
            TextImageRelationSetter.Call(btnCancel, TextImageRelation.ImageBeforeText, TextImageRelationSetter.RelationSlot);
            btnCancel.Word = StringTable.StringTable.GetString2(1214);
            AnchorSetter.SetAnchor(eGrd, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, AnchorSetter.AnchorSlot);
            eGrd.AutoFillColumnSize = true;
            FilterChain2.Call(SharedStateAw.Call(eGrd, SharedStateAw.DefaultColSlot), cellStyle5, FilterChain2.Primary);
            StockLocations.Call(SharedStateAw.Call(eGrd, SharedStateAw.DefaultColSlot), colHdrStyle3, StockLocations.Main);
            eGrd.FieldsToFill = "";
            ColorPalette3.SetFont(eGrd, new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8.5f), ColorPalette3.FontSlot);
            SlotHolderAC.AddControl(eGrd, ColorResolver.LookupSetting(ColorResolver.GridColor), SlotHolderAC.Slot05);
            SlotHolderBB.Apply(ZipArchive.Call(eGrd, ZipArchive.DefaultRowSlot), 20, SlotHolderBB.Slot03);
            TauThreeStateHolder.SetLocation(eGrd, new System.Drawing.Point(9, 68), TauThreeStateHolder.Instance01);
            CommandHolder.Apply(eGrd, StringTable.StringTable.GetString2(436820), CommandHolder.Alpha);
            ProductFields.Apply(eGrd, true, ProductFields.CostPrice);
            eGrd.RecalcCol1 = false;
            eGrd.RowHieght = 16;
            FilterChain2.Call(ButtonStyles.Call(eGrd, ButtonStyles.Normal), cellStyle6, FilterChain2.Secondary);
            TemplateEngine.SetSize(eGrd, new System.Drawing.Size(348, 242), TemplateEngine.Slot1);
            GammaFourStateHolder.Apply(eGrd, 10, GammaFourStateHolder.Instance05);
            DateRange.Call(eGrd, null, DateRange.Shared);
            SlotHolderAC.AddControl(SocketOptions.Call(eGrd, SocketOptions.NoDelay), ColorResolver.LookupSetting(ColorResolver.GridColor), SlotHolderAC.Slot06);
            eGrd.UseUltraColors = true;
            AnchorSetter.SetAnchor(srchItem, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, AnchorSetter.AnchorSlot);
            srchItem.AutoSave = true;
            srchItem.ClearOnNew = true;
            srchItem.DefaultKey = "";
            CommandHolder.Apply(srchItem, StringTable.StringTable.GetString2(436832), CommandHolder.Theta);
            srchItem.IsNeeded = true;
            CommandHolder.Apply(srchItem, StringTable.StringTable.GetString2(171806), CommandHolder.Sigma);
            TauThreeStateHolder.SetLocation(srchItem, new System.Drawing.Point(14, 9), TauThreeStateHolder.Instance01);
            CommandHolder.Apply(srchItem, StringTable.StringTable.GetString2(49580), CommandHolder.Alpha);
            srchItem.OrderByColumn = "";
            srchItem.ReturnFields = StringTable.StringTable.GetString2(436908);
            srchItem.SaveInField = "";
            srchItem.SearchFor = SearchControlType.Items;
            srchItem.SearchIDField = StringTable.StringTable.GetString2(6330);
            srchItem.SearchinFields = StringTable.StringTable.GetString2(436952);
            srchItem.SearchSource = StringTable.StringTable.GetString2(174516);
            TemplateEngine.SetSize(srchItem, new System.Drawing.Size(303, 21), TemplateEngine.Slot1);
            GammaFourStateHolder.Apply(srchItem, 36, GammaFourStateHolder.Instance05);
            GammaFourStateHolder.Apply(srchItem, 186, GammaFourStateHolder.Instance15);
            srchItem.Value = "";
            srchItem.Word = StringTable.StringTable.GetString2(437016);
            srchItem.ValueChanged += new EventHandler(SrchItem_ValueChanged);
            AnchorSetter.SetAnchor(btnDelete, AnchorStyles.Bottom | AnchorStyles.Left, AnchorSetter.AnchorSlot);
            SlotHolderAC.AddControl(btnDelete, ColorResolver.LookupSetting(ColorResolver.ButtonColor), SlotHolderAC.Slot01);
            btnDelete.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            XiStateHolder.Call(btnDelete, DialogResult.Cancel, XiStateHolder.Instance01);
            CommandHolder.Apply(btnDelete, StringTable.StringTable.GetString2(437052), CommandHolder.Theta);
            TemplateHolder.Call(btnDelete, System.Drawing.ContentAlignment.MiddleLeft, TemplateHolder.Alpha);
            TauThreeStateHolder.SetLocation(btnDelete, new System.Drawing.Point(9, 316), TauThreeStateHolder.Instance01);
            btnDelete.MyCommand = "";
            CommandHolder.Apply(btnDelete, StringTable.StringTable.GetString2(4340), CommandHolder.Alpha);
            TemplateEngine.SetSize(btnDelete, new System.Drawing.Size(136, 41), TemplateEngine.Slot1);
            Elegant.Ui.ListWithEvents<Elegant.Ui.ControlImage> deleteImages = StateHolder26.Call(SlotHolderBK.Call(btnDelete, SlotHolderBK.Slot01), StateHolder26.Value01);
            images = new Elegant.Ui.ControlImage[] {new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), (global::System.Drawing.Image) RhoTwoStateHolder.GetRowValue(resources, StringTable.StringTable.GetString2(121024), RhoTwoStateHolder.Instance01))};
            deleteImages.AddRange(images);
            btnDelete.StartLocation = new System.Drawing.Point(0, 0);
            GammaFourStateHolder.Apply(btnDelete, 8, GammaFourStateHolder.Instance05);
            CommandHolder.Apply(btnDelete, StringTable.StringTable.GetString2(261400), CommandHolder.Epsilon);
            TextImageRelationSetter.Call(btnDelete, TextImageRelation.ImageBeforeText, TextImageRelationSetter.RelationSlot);
            btnDelete.Word = StringTable.StringTable.GetString2(437128);
            SlotHolderAM.AttachHandler(btnDelete, new EventHandler(BtnDelete_Click), SlotHolderAM.Slot05);
            StateHolder41.SetAutoScale(this, new System.Drawing.SizeF(6f, 13f), StateHolder41.Value01);
            TaxGroups.SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font, TaxGroups.ModeSlot);
            HandleHolder.Call(this, btnCancel, HandleHolder.Primary);
            TemplateEngine.SetSize(this, new System.Drawing.Size(366, 366), TemplateEngine.ClientSizeSlot);
            CommandHolder.Apply(this, StringTable.StringTable.GetString2(437176), CommandHolder.Delta);
            SlotHolder67.SetStartPosition(this, FormStartPosition.Manual, SlotHolder67.Slot1);
            CommandHolder.Apply(this, StringTable.StringTable.GetString2(437212), CommandHolder.Epsilon);
            ProductFields.Apply(this, true, ProductFields.FormFlagSlot);
            SlotHolderAM.AttachHandler(this, new EventHandler(FrmFastListItems_Load), SlotHolderAM.Slot02);
            SlotHolderV.Apply(obdavoPanel1, false, SlotHolderV.Slot05);
            ControlInitializer.Call(obdavoPanel1, ControlInitializer.LayoutSlot);
            InstanceActions.Apply(Errp, InstanceActions.AskSize);
            InstanceActions.Apply(eGrd, InstanceActions.AskSize);
            SlotHolderV.Apply(this, false, SlotHolderV.Slot06);
        }

        private Dalratra.Controls.EnterData.EnterTextData txtFilter;
        private Dalratra.Controls.ForProgram.ObdavoCancelButton btnCancel;
        private iGCellStyle cellStyle3;

        private iGColHdrStyle colHdrStyle2;

        private iGCellStyle cellStyle4;
        public Dalratra.Controls.ForProgram.EGrid eGrd;

        private iGCellStyle cellStyle5;

        private TenTec.Windows.iGridLib.iGColHdrStyle colHdrStyle3;
        private iGCellStyle cellStyle6;
        private Dalratra.Controls.EnterData.EnterBySearch srchItem;
        private Dalratra.Controls.Ribbon.ObdavoButton btnDelete;
    }
}
