using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Warehouses.POSItems
{
	public partial class FrmPOSItems : Controls.Forms.FormOKCancel
	{
		private bool isWorking = false;
		private string OldTonbola = "", NewTonbola = "";
		private string OldBN = "", TemporaryBill = "";
		private string FrmMGD = "";
		private bool itrFr = false, itrTo = false;
        #region InitializeComponent
        private System.ComponentModel.IContainer components = null;

		private Controls.XtraControls.XtrGrid.xGrid dgvItemsFrom;
        private TenTec.Windows.iGridLib.iGCellStyle dgvItemsFromDefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle dgvItemsFromDefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle dgvItemsFromRowTextColCellStyle;

        private Controls.XtraControls.XtrGrid.xGrid dgvItemsTo;
        private Controls.DalratraControls.XtrRibbon.XtrButton btnMove;
        private Controls.DalratraControls.XtrRibbon.XtrButton btnCopy;
        private Controls.DalratraControls.XtrRibbon.XtrButton btnMoveTrans;
        private Controls.EnterDataDalratra.XtrDataCombo FromSection;
        private Controls.EnterDataDalratra.XtrDataCombo ToSection;
        private Controls.EnterDataXtra.XtrDataNumber TotalAmount;
        private Controls.EnterDataXtra.XtrDataNumber TotalNet;
        private void InitializeComponent()
        {
            dgvItemsFrom = new Controls.XtraControls.XtrGrid.xGrid();
            dgvItemsFromDefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            dgvItemsFromDefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            dgvItemsFromRowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            dgvItemsTo = new Controls.XtraControls.XtrGrid.xGrid();
            btnMove = new Controls.DalratraControls.XtrRibbon.XtrButton();
            btnCopy = new Controls.DalratraControls.XtrRibbon.XtrButton();
            btnMoveTrans = new Controls.DalratraControls.XtrRibbon.XtrButton();
            FromSection = new Controls.EnterDataDalratra.XtrDataCombo();
            ToSection = new Controls.EnterDataDalratra.XtrDataCombo();
            TotalAmount = new Controls.EnterDataXtra.XtrDataNumber();
            TotalNet = new Controls.EnterDataXtra.XtrDataNumber();
            ((System.ComponentModel.ISupportInitialize)Errp).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvItemsFrom).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvItemsTo).BeginInit();
            SuspendLayout();
            // 
            // dgvItemsFrom
            // 
            dgvItemsFrom.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvItemsFrom.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Standard;
            dgvItemsFrom.DefaultCol.CellStyle = dgvItemsFromDefaultCellStyle;
            dgvItemsFrom.DefaultCol.ColHdrStyle = dgvItemsFromDefaultColHdrStyle;
            dgvItemsFrom.Font = new Font(Config.DM12.DBN003, 11F);
            dgvItemsFrom.ForeColor = SystemColors.WindowText;
            dgvItemsFrom.Header.Height = 24;
            dgvItemsFrom.Location = new Point(7, 39);
            dgvItemsFrom.Name = "Project Grid";
            dgvItemsFrom.RowTextCol.CellStyle = dgvItemsFromRowTextColCellStyle;
            dgvItemsFrom.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            dgvItemsFrom.Size = new Size(237, 291);
            dgvItemsFrom.TabIndex = 1;
            dgvItemsFrom.TreeCol = null;
            dgvItemsFrom.TreeLines.Color = SystemColors.WindowText;
            dgvItemsFrom.UseProgramStyle = true;
            dgvItemsFrom.WindowKey = "";
            dgvItemsFrom.Word = "";
            // 
            // dgvItemsTo
            // 
            dgvItemsTo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvItemsTo.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Standard;
            dgvItemsTo.Font = new Font(Config.DM12.DBN003, 11F);
            dgvItemsTo.ForeColor = SystemColors.WindowText;
            dgvItemsTo.Header.Height = 24;
            dgvItemsTo.Location = new Point(366, 39);
            dgvItemsTo.Name = "Project Grid";
            dgvItemsTo.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            dgvItemsTo.Size = new Size(237, 291);
            dgvItemsTo.TabIndex = 1;
            dgvItemsTo.TreeCol = null;
            dgvItemsTo.TreeLines.Color = SystemColors.WindowText;
            dgvItemsTo.UseProgramStyle = true;
            dgvItemsTo.WindowKey = "";
            dgvItemsTo.Word = "";
            // 
            // btnMove
            // 
            btnMove.Id = "btnMove";
            btnMove.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", Properties.Resources.Pic027)});
            btnMove.Location = new Point(247, 100);
            btnMove.MyCommand = FormCommand.None;
            btnMove.Name = "btnMove";
            btnMove.Size = new Size(116, 35);
            btnMove.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", Properties.Resources.Pic027)});
            btnMove.TabIndex = 3;
            btnMove.Word = "";
            // 
            // btnCopy
            // 
            btnCopy.Id = "btnCopy";
            btnCopy.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", Properties.Resources.Pic026)});
            btnCopy.Location = new Point(247, 52);
            btnCopy.MyCommand = FormCommand.None;
            btnCopy.Name = "btnCopy";
            btnCopy.Size = new Size(116, 39);
            btnCopy.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", Properties.Resources.Pic026)});
            btnCopy.TabIndex = 3;
            btnCopy.Word = "";
            // 
            // btnMoveTrans
            // 
            btnMoveTrans.Id = "btnMoveTrans";
            btnMoveTrans.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", Properties.Resources.Pic028)});
            btnMoveTrans.Location = new Point(247, 155);
            btnMoveTrans.MyCommand = FormCommand.None;
            btnMoveTrans.Name = "btnMoveTrans";
            btnMoveTrans.Size = new Size(116, 65);
            btnMoveTrans.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", Properties.Resources.Pic028)});
            btnMoveTrans.TabIndex = 4;
            btnMoveTrans.Word = "";
            btnMoveTrans.Click += MoveTransBill_Click;
            // 
            // FromSection
            // 
            FromSection.ClearOnNew = false;
            FromSection.DataValue = "";
            FromSection.DefaultValue = null;
            FromSection.DisplayMemberIsTerm = false;
            FromSection.DrawMode = DrawMode.Normal;
            FromSection.Editable = false;
            FromSection.Enabled = false;
            FromSection.Font = new Font(Config.DM12.DBN003, 10F);
            FromSection.FormatInfo = null;
            FromSection.FormatString = "";
            FromSection.FormattingEnabled = false;
            FromSection.Id = "FromSection";
            FromSection.IsNeeded = false;
            FromSection.KeyTip = "S";
            FromSection.LabelText = "8";
            FromSection.Location = new Point(10, 9);
            FromSection.Name = "FromSection";
            FromSection.OrderField = "OrderNumber";
            FromSection.ReserveWord = "";
            FromSection.SaveInField = "";
            FromSection.SearchCondition = "";
            FromSection.Size = new Size(231, 24);
            FromSection.Sorted = false;
            FromSection.SourceStatement = "";
            FromSection.TabIndex = 5;
            FromSection.TextEditorWidth = 212;
            FromSection.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            FromSection.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.Text;
            FromSection.Word = "8";
            // 
            // ToSection
            // 
            ToSection.ClearOnNew = false;
            ToSection.DataValue = "";
            ToSection.DefaultValue = null;
            ToSection.DisplayMemberIsTerm = false;
            ToSection.DrawMode = DrawMode.Normal;
            ToSection.Editable = false;
            ToSection.Font = new Font(Config.DM12.DBN003, 10F);
            ToSection.FormatInfo = null;
            ToSection.FormatString = "";
            ToSection.FormattingEnabled = false;
            ToSection.Id = "ToSection";
            ToSection.IsNeeded = false;
            ToSection.KeyTip = "S";
            ToSection.LabelText = "8";
            ToSection.Location = new Point(369, 9);
            ToSection.Name = "ToSection";
            ToSection.OrderField = "OrderNumber";
            ToSection.ReserveWord = "";
            ToSection.SaveInField = "";
            ToSection.SearchCondition = "";
            ToSection.Size = new Size(231, 24);
            ToSection.Sorted = false;
            ToSection.SourceStatement = "";
            ToSection.TabIndex = 6;
            ToSection.TextEditorWidth = 212;
            ToSection.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            ToSection.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.Text;
            ToSection.Word = "8";
            // 
            // TotalAmount
            // 
            TotalAmount.AllowNegative = true;
            TotalAmount.AllowPart = true;
            TotalAmount.AutoNumber = false;
            TotalAmount.ClearOnNew = true;
            TotalAmount.DefaultValue = 0D;
            TotalAmount.FormatCostom = "0,0.00";
            TotalAmount.FormatType = IFormatetype.Custom;
            TotalAmount.Id = "TotalAmount";
            TotalAmount.IsNeeded = false;
            TotalAmount.IsUnique = false;
            TotalAmount.KeyTip = "T";
            TotalAmount.Location = new Point(10, 337);
            TotalAmount.MaxLength = 256;
            TotalAmount.Name = "TotalAmount";
            TotalAmount.RelatedLabel = null;
            TotalAmount.ReserveWord = "";
            TotalAmount.SaveInField = "";
            TotalAmount.Size = new Size(231, 21);
            TotalAmount.TabIndex = 8;
            TotalAmount.TextEditorWidth = 126;
            TotalAmount.Value = 0D;
            TotalAmount.ValueEquation = "";
            TotalAmount.Word = "";
            TotalAmount.ValueChanged += TotalAmount_ValueChanged;
            // 
            // TotalNet
            // 
            TotalNet.AllowNegative = true;
            TotalNet.AllowPart = true;
            TotalNet.AutoNumber = false;
            TotalNet.ClearOnNew = true;
            TotalNet.DefaultValue = 0D;
            TotalNet.FormatCostom = "0,0.00";
            TotalNet.FormatType = IFormatetype.Custom;
            TotalNet.Id = "TotalNet";
            TotalNet.IsNeeded = false;
            TotalNet.IsUnique = false;
            TotalNet.KeyTip = "T";
            TotalNet.Location = new Point(369, 337);
            TotalNet.MaxLength = 256;
            TotalNet.Name = "TotalNet";
            TotalNet.RelatedLabel = null;
            TotalNet.ReserveWord = "";
            TotalNet.SaveInField = "";
            TotalNet.Size = new Size(231, 21);
            TotalNet.TabIndex = 8;
            TotalNet.TextEditorWidth = 126;
            TotalNet.Value = 0D;
            TotalNet.ValueEquation = "";
            TotalNet.Word = "";
            TotalNet.ValueChanged += TotalNet_ValueChanged;
            // 
            // FrmPOSItems
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(609, 367);
            Controls.Add(TotalNet);
            Controls.Add(TotalAmount);
            Controls.Add(ToSection);
            Controls.Add(btnMoveTrans);
            Controls.Add(btnCopy);
            Controls.Add(btnMove);
            Controls.Add(FromSection);
            Controls.Add(dgvItemsFrom);
            Controls.Add(dgvItemsTo);
            Font = new Font(Config.DM12.DBN003, 8.5F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmPOSItems";
            Text = "POS Items";
            Word = "POS Items";
            Accepted += FrmPOSItems_Accepted;
            Controls.SetChildIndex(dgvItemsTo, 0);
            Controls.SetChildIndex(dgvItemsFrom, 0);
            Controls.SetChildIndex(FromSection, 0);
            Controls.SetChildIndex(btnMove, 0);
            Controls.SetChildIndex(btnCopy, 0);
            Controls.SetChildIndex(btnMoveTrans, 0);
            Controls.SetChildIndex(ToSection, 0);
            Controls.SetChildIndex(TotalAmount, 0);
            Controls.SetChildIndex(TotalNet, 0);
            ((System.ComponentModel.ISupportInitialize)Errp).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvItemsFrom).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvItemsTo).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
