using Dalratra.Controls.EnterDataXtra;
namespace Dalratra.Forms.Chating
{
    using Dalratra.Controls.Ribbon;
    using System.ComponentModel;
    using Dalratra.Controls.EnterDataDalratra;


    partial class MessageBuilder : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        private System.ComponentModel.IContainer components = null;
        private XtrDataText NoXtr;
        private XtrDataText NameXtr;
        private XtrDataCombo ActiveXtr;
        private XtrDataText DailyXtr;
        private XtrDataText MonthXtr;
        private XtrDataText YearXtr;
        private XtrDataText PeriodicXtr;
        private XtrDataText TextXtr;
        private XtrEnterDataGrid ItemsXtr;
        private ObdavoLabel label1;
        private XtrSearchData PositionXtr;
 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer

        private void InitializeComponent()
        {
            this.NoXtr = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.NameXtr = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.ActiveXtr = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.DailyXtr = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.MonthXtr = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.YearXtr = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.PeriodicXtr = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TextXtr = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.ItemsXtr = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.label1 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.PositionXtr = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemsXtr)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(551, 367);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(457, 367);
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(363, 367);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(269, 367);
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(175, 367);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(76, 365);
            // 
            // NoXtr
            // 
            this.NoXtr.CharsList = "";
            this.NoXtr.ClearOnNew = true;
            this.NoXtr.DataJoint = StringTable.StringTable.GetString2(1550446);
            this.NoXtr.IsNeeded = true;
            this.NoXtr.IsUnique = true;
            CommandHolder.Apply(this.NoXtr, StringTable.StringTable.GetString2(50304), CommandHolder.KeyTip);
            CommandHolder.Apply(this.NoXtr, StringTable.StringTable.GetString2(994390), CommandHolder.LabelText);
            this.NoXtr.Location = new System.Drawing.Point(10, 9);
            this.NoXtr.MaxLength = 256;
            this.NoXtr.Name = StringTable.StringTable.GetString2(112116);
            this.NoXtr.RelatedLabel = null;
            this.NoXtr.ReserveWord = "";
            this.NoXtr.SaveInField = StringTable.StringTable.GetString2(7012);
            this.NoXtr.Size = new System.Drawing.Size(325, 21);
            this.NoXtr.TabIndex = 4;
            this.NoXtr.Tag = 220;
            this.NoXtr.ValueEquation = "";
            this.NoXtr.Word = StringTable.StringTable.GetString2(994390);
            // 
            // NameXtr
            // 
            this.NameXtr.CharsList = "";
            this.NameXtr.ClearOnNew = true;
            this.NameXtr.DataJoint = StringTable.StringTable.GetString2(1550522);
            this.NameXtr.IsNeeded = false;
            this.NameXtr.IsUnique = true;
            CommandHolder.Apply(this.NameXtr, StringTable.StringTable.GetString2(50304), CommandHolder.KeyTip);
            CommandHolder.Apply(this.NameXtr, StringTable.StringTable.GetString2(19254), CommandHolder.LabelText);
            this.NameXtr.Location = new System.Drawing.Point(10, 34);
            this.NameXtr.MaxLength = 256;
            this.NameXtr.Name = StringTable.StringTable.GetString2(150904);
            this.NameXtr.RelatedLabel = null;
            this.NameXtr.ReserveWord = "";
            this.NameXtr.SaveInField = StringTable.StringTable.GetString2(19232);
            this.NameXtr.Size = new System.Drawing.Size(288, 21);
            this.NameXtr.TabIndex = 5;
            this.NameXtr.Tag = 183;
            this.NameXtr.ValueEquation = "";
            this.NameXtr.Word = StringTable.StringTable.GetString2(19254);
            // 
            // ActiveXtr
            // 
            this.ActiveXtr.ClearOnNew = false;
            this.ActiveXtr.DataValue = null;
            this.ActiveXtr.DefaultValue = null;
            this.ActiveXtr.DisplayMemberIsTerm = false;
            this.ActiveXtr.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.ActiveXtr.EditText = false;
            this.ActiveXtr.FixValue = false;
            this.ActiveXtr.IntValue = null;
            CommandHolder.Apply(this.ActiveXtr, "", CommandHolder.FormatString);
            ProductFields.Apply(this.ActiveXtr, false, ProductFields.FormattingEnabled);
            CommandHolder.Apply(this.ActiveXtr, StringTable.StringTable.GetString2(1550598), CommandHolder.Id);
            this.ActiveXtr.IsNeeded = false;
            CommandHolder.Apply(this.ActiveXtr, StringTable.StringTable.GetString2(50304), CommandHolder.KeyTip);
            CommandHolder.Apply(this.ActiveXtr, StringTable.StringTable.GetString2(6924), CommandHolder.LabelText);
            this.ActiveXtr.Location = new System.Drawing.Point(349, 34);
            this.ActiveXtr.Name = StringTable.StringTable.GetString2(59286);
            this.ActiveXtr.OrderField = StringTable.StringTable.GetString2(5704);
            this.ActiveXtr.ReserveWord = "";
            this.ActiveXtr.SaveInField = StringTable.StringTable.GetString2(8452);
            this.ActiveXtr.SearchCondition = "";
            this.ActiveXtr.Size = new System.Drawing.Size(288, 21);
            this.ActiveXtr.Sorted = false;
            this.ActiveXtr.SourceStatement = "";
            this.ActiveXtr.TabIndex = 6;
            this.ActiveXtr.Tag = 242;
            this.ActiveXtr.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.ActiveXtr.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.ActiveXtr.Word = StringTable.StringTable.GetString2(6924);
            // 
            // DailyXtr
            // 
            this.DailyXtr.CharsList = "";
            this.DailyXtr.ClearOnNew = true;
            this.DailyXtr.DataJoint = StringTable.StringTable.GetString2(1550674);
            this.DailyXtr.IsNeeded = false;
            this.DailyXtr.IsUnique = false;
            CommandHolder.Apply(this.DailyXtr, StringTable.StringTable.GetString2(50304), CommandHolder.KeyTip);
            CommandHolder.Apply(this.DailyXtr, StringTable.StringTable.GetString2(209622), CommandHolder.LabelText);
            this.DailyXtr.Location = new System.Drawing.Point(10, 59);
            this.DailyXtr.MaxLength = 256;
            this.DailyXtr.Name = StringTable.StringTable.GetString2(1550750);
            this.DailyXtr.RelatedLabel = null;
            this.DailyXtr.ReserveWord = "";
            this.DailyXtr.SaveInField = StringTable.StringTable.GetString2(322360);
            this.DailyXtr.Size = new System.Drawing.Size(288, 21);
            this.DailyXtr.TabIndex = 4;
            this.DailyXtr.Tag = 183;
            this.DailyXtr.ValueEquation = "";
            this.DailyXtr.Word = StringTable.StringTable.GetString2(209622);
            // 
            // MonthXtr
            // 
            this.MonthXtr.CharsList = "";
            this.MonthXtr.ClearOnNew = true;
            this.MonthXtr.DataJoint = StringTable.StringTable.GetString2(1550774);
            this.MonthXtr.IsNeeded = false;
            this.MonthXtr.IsUnique = false;
            CommandHolder.Apply(this.MonthXtr, StringTable.StringTable.GetString2(50304), CommandHolder.KeyTip);
            CommandHolder.Apply(this.MonthXtr, StringTable.StringTable.GetString2(1134978), CommandHolder.LabelText);
            this.MonthXtr.Location = new System.Drawing.Point(349, 59);
            this.MonthXtr.MaxLength = 256;
            this.MonthXtr.Name = StringTable.StringTable.GetString2(1550850);
            this.MonthXtr.RelatedLabel = null;
            this.MonthXtr.ReserveWord = "";
            this.MonthXtr.SaveInField = StringTable.StringTable.GetString2(8320);
            this.MonthXtr.Size = new System.Drawing.Size(288, 21);
            this.MonthXtr.TabIndex = 4;
            this.MonthXtr.Tag = 183;
            this.MonthXtr.ValueEquation = "";
            this.MonthXtr.Word = StringTable.StringTable.GetString2(1134978);
            // 
            // YearXtr
            // 
            this.YearXtr.CharsList = "";
            this.YearXtr.ClearOnNew = true;
            this.YearXtr.DataJoint = StringTable.StringTable.GetString2(1550870);
            this.YearXtr.IsNeeded = false;
            this.YearXtr.IsUnique = false;
            CommandHolder.Apply(this.YearXtr, StringTable.StringTable.GetString2(50304), CommandHolder.KeyTip);
            CommandHolder.Apply(this.YearXtr, StringTable.StringTable.GetString2(50618), CommandHolder.LabelText);
            this.YearXtr.Location = new System.Drawing.Point(349, 84);
            this.YearXtr.MaxLength = 256;
            this.YearXtr.Name = StringTable.StringTable.GetString2(50638);
            this.YearXtr.NoSpaceAllowed = '*';
            this.YearXtr.RelatedLabel = null;
            this.YearXtr.ReserveWord = "";
            this.YearXtr.SaveInField = StringTable.StringTable.GetString2(8346);
            this.YearXtr.Size = new System.Drawing.Size(288, 21);
            this.YearXtr.TabIndex = 8;
            this.YearXtr.Tag = 183;
            this.YearXtr.ValueEquation = "";
            this.YearXtr.Word = StringTable.StringTable.GetString2(50618);
            // 
            // PeriodicXtr
            // 
            this.PeriodicXtr.CharsList = "";
            this.PeriodicXtr.ClearOnNew = true;
            this.PeriodicXtr.DataJoint = StringTable.StringTable.GetString2(1550946);
            this.PeriodicXtr.IsNeeded = false;
            this.PeriodicXtr.IsUnique = false;
            CommandHolder.Apply(this.PeriodicXtr, StringTable.StringTable.GetString2(50304), CommandHolder.KeyTip);
            CommandHolder.Apply(this.PeriodicXtr, StringTable.StringTable.GetString2(50834), CommandHolder.LabelText);
            this.PeriodicXtr.Location = new System.Drawing.Point(10, 84);
            this.PeriodicXtr.MaxLength = 256;
            this.PeriodicXtr.Name = StringTable.StringTable.GetString2(1551022);
            this.PeriodicXtr.RelatedLabel = null;
            this.PeriodicXtr.ReserveWord = "";
            this.PeriodicXtr.SaveInField = StringTable.StringTable.GetString2(8426);
            this.PeriodicXtr.Size = new System.Drawing.Size(288, 21);
            this.PeriodicXtr.TabIndex = 7;
            this.PeriodicXtr.Tag = 183;
            this.PeriodicXtr.ValueEquation = "";
            this.PeriodicXtr.Word = StringTable.StringTable.GetString2(50834);
            // 
            // TextXtr
            // 
            this.TextXtr.CharsList = "";
            this.TextXtr.ClearOnNew = true;
            this.TextXtr.DataJoint = StringTable.StringTable.GetString2(1551038);
            this.TextXtr.IsNeeded = false;
            this.TextXtr.IsUnique = false;
            CommandHolder.Apply(this.TextXtr, StringTable.StringTable.GetString2(50304), CommandHolder.KeyTip);
            CommandHolder.Apply(this.TextXtr, StringTable.StringTable.GetString2(86450), CommandHolder.LabelText);
            this.TextXtr.Location = new System.Drawing.Point(10, 109);
            this.TextXtr.MaxLength = 256;
            this.TextXtr.MultiLines = true;
            this.TextXtr.Name = StringTable.StringTable.GetString2(1551114);
            this.TextXtr.RelatedLabel = null;
            this.TextXtr.ReserveWord = "";
            this.TextXtr.SaveInField = StringTable.StringTable.GetString2(8678);
            this.TextXtr.Size = new System.Drawing.Size(627, 40);
            this.TextXtr.TabIndex = 7;
            this.TextXtr.Tag = 534;
            this.TextXtr.ValueEquation = "";
            this.TextXtr.Word = StringTable.StringTable.GetString2(86450);
            // 
            // ItemsXtr
            // 
            this.ItemsXtr.AfectRowSaveEvent = false;
            this.ItemsXtr.AllowAddRows = true;
            this.ItemsXtr.AllowDeleteRows = true;
            this.ItemsXtr.AllowUserToSortData = true;
            this.ItemsXtr.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.ItemsXtr.AutoLoadData = true;
            this.ItemsXtr.AutoSaveData = true;
            SlotHolderAC.AddControl(this.ItemsXtr, ColorResolver.LookupSetting(ColorResolver.ColorA), SlotHolderAC.BackColor);
            this.ItemsXtr.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.ManagerColored;
            this.ItemsXtr.ClearOnNew = true;
            this.ItemsXtr.CurrencyField = "";
            this.ItemsXtr.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8.5F);
            SlotHolderAC.AddControl(this.ItemsXtr, ColorResolver.LookupSetting(ColorResolver.ColorB), SlotHolderAC.ForeColor);
            SlotHolderBB.Apply(ZipArchive.Get(this.ItemsXtr, ZipArchive.DefaultRow), 20, SlotHolderBB.Height);
            this.ItemsXtr.IsNeeded = false;
            this.ItemsXtr.Location = new System.Drawing.Point(10, 206);
            this.ItemsXtr.MainField = StringTable.StringTable.GetString2(13880);
            this.ItemsXtr.MinRowsCount = 10;
            this.ItemsXtr.Name = StringTable.StringTable.GetString2(60590);
            this.ItemsXtr.NeedToSetChange = true;
            ProductFields.Apply(this.ItemsXtr, false, ProductFields.Image);
            ProductFields.Apply(this.ItemsXtr, false, ProductFields.ReadOnly);
            this.ItemsXtr.RecordGuideField = "";
            this.ItemsXtr.SaveinTable = StringTable.StringTable.GetString2(326050);
            this.ItemsXtr.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            ProductFields.Apply(this.ItemsXtr, false, ProductFields.ShowControlsInAllCells);
            this.ItemsXtr.ShowNumbers = true;
            this.ItemsXtr.Size = new System.Drawing.Size(629, 156);
            MenuItems.SetFlag(this.ItemsXtr, true, MenuItems.DeleteItem);
            this.ItemsXtr.TabIndex = 9;
            DateRange.Apply(this.ItemsXtr, null, DateRange.Shared);
            SlotHolderAC.AddControl(SocketOptions.Get(this.ItemsXtr, SocketOptions.NoDelay), ColorResolver.LookupSetting(ColorResolver.ColorB), SlotHolderAC.Slot06);
            this.ItemsXtr.UseProgramStyle = true;
            this.ItemsXtr.WindowKey = "";
            this.ItemsXtr.Word = "";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 11F);
            CommandHolder.Apply(this.label1, StringTable.StringTable.GetString2(1551136), CommandHolder.Id);
            this.label1.Location = new System.Drawing.Point(21, 185);
            this.label1.Name = StringTable.StringTable.GetString2(966520);
            this.label1.Size = new System.Drawing.Size(126, 18);
            this.label1.TabIndex = 10;
            this.label1.Text = StringTable.StringTable.GetString2(1135534);
            this.label1.Word = StringTable.StringTable.GetString2(1135534);
            // 
            // PositionXtr
            // 
            this.PositionXtr.ClearOnNew = true;
            this.PositionXtr.DefaultValue = "";
            CommandHolder.Apply(this.PositionXtr, StringTable.StringTable.GetString2(1551212), CommandHolder.Id);
            this.PositionXtr.IsNeeded = false;
            this.PositionXtr.IsUnique = false;
            CommandHolder.Apply(this.PositionXtr, StringTable.StringTable.GetString2(50304), CommandHolder.KeyTip);
            CommandHolder.Apply(this.PositionXtr, StringTable.StringTable.GetString2(74226), CommandHolder.LabelText);
            this.PositionXtr.Location = new System.Drawing.Point(10, 153);
            this.PositionXtr.MaxLength = 256;
            this.PositionXtr.Name = StringTable.StringTable.GetString2(55598);
            this.PositionXtr.RelatedLabel = null;
            this.PositionXtr.SaveInField = StringTable.StringTable.GetString2(741028);
            this.PositionXtr.SearchAutoType = ICardType.AgentsGroups;
            this.PositionXtr.SearchCondition = "";
            this.PositionXtr.Size = new System.Drawing.Size(347, 21);
            this.PositionXtr.TabIndex = 11;
            this.PositionXtr.Text = StringTable.StringTable.GetString2(8186);
            this.PositionXtr.Tag = 230;
            this.PositionXtr.Value = "";
            this.PositionXtr.ValueEquation = "";
            this.PositionXtr.Word = StringTable.StringTable.GetString2(74226);
            // 
            // MessageBuilder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(647, 397);
            this.Controls.Add(this.PositionXtr);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.YearXtr);
            this.Controls.Add(this.TextXtr);
            this.Controls.Add(this.PeriodicXtr);
            this.Controls.Add(this.ActiveXtr);
            this.Controls.Add(this.MonthXtr);
            this.Controls.Add(this.DailyXtr);
            this.Controls.Add(this.NoXtr);
            this.Controls.Add(this.NameXtr);
            this.Controls.Add(this.ItemsXtr);
            this.FormID = StringTable.StringTable.GetString2(618786);
            this.SaveInTable = StringTable.StringTable.GetString2(216182);
            this.Text = StringTable.StringTable.GetString2(618846);
            this.Word = StringTable.StringTable.GetString2(618846);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MessageBuilder_FormClosed);
            this.FormWillBeLoad += new System.EventHandler(this.MessageBuilder_FormWillBeLoad);
            this.FormLoaded += new System.EventHandler(this.MessageBuilder_FormLoaded);
            this.Controls.SetChildIndex(this.ItemsXtr, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.NameXtr, 0);
            this.Controls.SetChildIndex(this.NoXtr, 0);
            this.Controls.SetChildIndex(this.DailyXtr, 0);
            this.Controls.SetChildIndex(this.MonthXtr, 0);
            this.Controls.SetChildIndex(this.ActiveXtr, 0);
            this.Controls.SetChildIndex(this.PeriodicXtr, 0);
            this.Controls.SetChildIndex(this.TextXtr, 0);
            this.Controls.SetChildIndex(this.YearXtr, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.PositionXtr, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemsXtr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
    }
}
