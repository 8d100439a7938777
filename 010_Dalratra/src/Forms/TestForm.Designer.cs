using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.SpControls.SimpleChart;
using Dalratra.Controls.VSControls;
using TenTec.Windows.iGridLib;
namespace Dalratra.Forms
{	
	public class TestForm : Dalratra.Controls.Forms.XtrForm
	{
		private System.ComponentModel.IContainer components;
		private Dalratra.Controls.SpControls.SimpleChart.SpChartView chartView;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnSetValue;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber inputNumber;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText inputName;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnEditScript;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText inputScript;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnParseXml;
		private TenTec.Windows.iGridLib.iGCellStyle cellStyle1;
		private TenTec.Windows.iGridLib.iGColHdrStyle colHdrStyle1;
		private TenTec.Windows.iGridLib.iGCellStyle cellStyle2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnQrCode;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnGroups;
		private Dalratra.Controls.XtraControls.XtrGrid.xGrid grid;
		private TenTec.Windows.iGridLib.iGCellStyle gridCellStyle;
		private TenTec.Windows.iGridLib.iGColHdrStyle gridColHdrStyle;
		private TenTec.Windows.iGridLib.iGCellStyle gridRowTextCellStyle;
		private System.Windows.Forms.PropertyGrid propertyGrid1;
		private Dalratra.Controls.VSControls.ObdavoSplitContainer splitContainer1;
		private Dalratra.Classes.ObjectsTree objectsTree;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing){
			if(disposing && (components != null)){ ComponentCalls.Apply(components, ComponentCalls.Dispose); }
			SlotHolderV.Apply(this,disposing,SlotHolderV.Slot10);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(ScoreBoard2.GetTypeByHandle(typeof(TestForm).TypeHandle, ScoreBoard2.GetTypeFromHandle));
			this.inputNumber = new Controls.EnterDataXtra.XtrDataNumber();
			this.btnSetValue = new Controls.DalratraControls.XtrRibbon.XtrButton();
			this.chartView = new Controls.SpControls.SimpleChart.SpChartView();
			this.inputName = new Controls.EnterDataDalratra.XtrDataText();
			this.btnEditScript = new Controls.DalratraControls.XtrRibbon.XtrButton();
			this.inputScript = new Controls.EnterDataDalratra.XtrDataText();
			this.btnParseXml = new Controls.DalratraControls.XtrRibbon.XtrButton();
			this.cellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.colHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.cellStyle2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnQrCode = new Controls.DalratraControls.XtrRibbon.XtrButton();
			this.btnGroups = new Controls.DalratraControls.XtrRibbon.XtrButton();
			this.grid = new Controls.XtraControls.XtrGrid.xGrid();
			this.gridCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.gridColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.gridRowTextCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
			this.splitContainer1 = new Controls.VSControls.ObdavoSplitContainer();

ComponentCalls.Apply(this.Errp, ComponentCalls.BeginInit);
ComponentCalls.Apply(this.chartView, ComponentCalls.BeginInit);
ComponentCalls.Apply(this.pictureBox1, ComponentCalls.BeginInit);
ComponentCalls.Apply(this.grid, ComponentCalls.BeginInit);
ComponentCalls.Apply(this.splitContainer1, ComponentCalls.SuspendLayout);

ComponentCalls.Apply(this, ComponentCalls.SuspendLayout);
			// 
			// inputNumber
			// 
			this.inputNumber.AllowNegative = true;
			this.inputNumber.AllowPart = true;
			this.inputNumber.AutoNumber = false;
			this.inputNumber.CharsList = "";
			this.inputNumber.ClearOnNew = true;
			this.inputNumber.DefaultValue = 0D;
			this.inputNumber.FormatCostom = StringTable.StringTable.GetString2(30906);
			this.inputNumber.FormatType = IFormatetype.Custom;
CommandHolder.Apply(this.inputNumber, StringTable.StringTable.GetString2(898860), CommandHolder.Id);
			this.inputNumber.IsNeeded = false;
			this.inputNumber.IsUnique = false;
CommandHolder.Apply(this.inputNumber, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
CommandHolder.Apply(this.inputNumber, StringTable.StringTable.GetString2(11838), CommandHolder.LabelText);
TauThreeStateHolder.SetLocation(this.inputNumber, new System.Drawing.Point(10, 46), TauThreeStateHolder.Location);
			this.inputNumber.MaxLength = 256;
CommandHolder.Apply(this.inputNumber, StringTable.StringTable.GetString2(187894), CommandHolder.Name);
			this.inputNumber.RelatedLabel = null;
			this.inputNumber.ReserveWord = "";
			this.inputNumber.SaveInField = "";
TemplateEngine.SetSize(this.inputNumber, new System.Drawing.Size(231, 21), TemplateEngine.Size);
GammaFourStateHolder.Apply(this.inputNumber,4,GammaFourStateHolder.TabIndex);
GammaFourStateHolder.Apply(this.inputNumber,126,GammaFourStateHolder.TextEditorWidth);
			this.inputNumber.Value = 0D;
			this.inputNumber.ValueEquation = "";
SlotHolderV.Apply(this.inputNumber, false, SlotHolderV.Visible);
			this.inputNumber.Word = StringTable.StringTable.GetString2(11838);
			// 
			// btnSetValue
			// 
			CommandHolder.Apply(this.btnSetValue, StringTable.StringTable.GetString2(898936), CommandHolder.Id);
TauThreeStateHolder.SetLocation(this.btnSetValue, new System.Drawing.Point(8, 77), TauThreeStateHolder.Location);
			this.btnSetValue.MyCommand = FormCommand.None;
CommandHolder.Apply(this.btnSetValue, StringTable.StringTable.GetString2(899012), CommandHolder.Name);
TemplateEngine.SetSize(this.btnSetValue, new System.Drawing.Size(232, 23), TemplateEngine.Size);
GammaFourStateHolder.Apply(this.btnSetValue,2,GammaFourStateHolder.TabIndex);
CommandHolder.Apply(this.btnSetValue, StringTable.StringTable.GetString2(899034), CommandHolder.Text);
SlotHolderV.Apply(this.btnSetValue, false, SlotHolderV.Visible);
			this.btnSetValue.Word = StringTable.StringTable.GetString2(899034);
this.btnSetValue.Click += new System.EventHandler(this.BtnSetValue_Click);
			// 
			// chartView
			// 
			this.chartView.Anchor = ((System.Windows.Forms.AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right)));
			this.chartView.AutoSetConsts = true;
			this.chartView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.chartView.FixedValues = ((System.Collections.Generic.List<double>)(RhoTwoStateHolder.GetRowValue(resources, StringTable.StringTable.GetString2(899056), RhoTwoStateHolder.GetObject)));
ChatRoom.SetDataSource(this.chartView, ((System.Drawing.Image)(RhoTwoStateHolder.GetRowValue(resources, StringTable.StringTable.GetString2(899088), RhoTwoStateHolder.GetObject))), ChatRoom.Group);
TauThreeStateHolder.SetLocation(this.chartView, new System.Drawing.Point(259, 12), TauThreeStateHolder.Location);
CommandHolder.Apply(this.chartView, StringTable.StringTable.GetString2(899108), CommandHolder.Name);
TemplateEngine.SetSize(this.chartView, new System.Drawing.Size(503, 309), TemplateEngine.Size);
SlotHolderG.Apply(this.chartView, System.Windows.Forms.PictureBoxSizeMode.StretchImage, SlotHolderG.SizeMode);
GammaFourStateHolder.Apply(this.chartView,1,GammaFourStateHolder.Instance16);
ProductFields.Apply(this.chartView, false, ProductFields.Model);
SlotHolderV.Apply(this.chartView, false, SlotHolderV.Visible);
			// 
			// inputName
			// 
			this.inputName.CharsList = "";
			this.inputName.ClearOnNew = true;
CommandHolder.Apply(this.inputName, StringTable.StringTable.GetString2(899116), CommandHolder.Id);
			this.inputName.IsNeeded = false;
			this.inputName.IsUnique = false;
CommandHolder.Apply(this.inputName, StringTable.StringTable.GetString2(69908), CommandHolder.KeyTip);
TauThreeStateHolder.SetLocation(this.inputName, new System.Drawing.Point(9, 12), TauThreeStateHolder.Location);
			this.inputName.MaxLength = 256;
CommandHolder.Apply(this.inputName, StringTable.StringTable.GetString2(3506), CommandHolder.Name);
			this.inputName.RelatedLabel = null;
			this.inputName.ReserveWord = "";
			this.inputName.SaveInField = "";
TemplateEngine.SetSize(this.inputName, new System.Drawing.Size(231, 21), TemplateEngine.Size);
GammaFourStateHolder.Apply(this.inputName,5,GammaFourStateHolder.TabIndex);
GammaFourStateHolder.Apply(this.inputName,126,GammaFourStateHolder.TextEditorWidth);
			this.inputName.ValueEquation = "";
SlotHolderV.Apply(this.inputName, false, SlotHolderV.Visible);
			this.inputName.Word = "";
			// 
			// btnEditScript
			// 
			CommandHolder.Apply(this.btnEditScript, StringTable.StringTable.GetString2(899192), CommandHolder.Id);
TauThreeStateHolder.SetLocation(this.btnEditScript, new System.Drawing.Point(10, 301), TauThreeStateHolder.Location);
			this.btnEditScript.MyCommand = FormCommand.None;
CommandHolder.Apply(this.btnEditScript, StringTable.StringTable.GetString2(186060), CommandHolder.Name);
TemplateEngine.SetSize(this.btnEditScript, new System.Drawing.Size(232, 23), TemplateEngine.Size);
GammaFourStateHolder.Apply(this.btnEditScript,2,GammaFourStateHolder.TabIndex);
CommandHolder.Apply(this.btnEditScript, StringTable.StringTable.GetString2(899268), CommandHolder.Text);
SlotHolderV.Apply(this.btnEditScript, false, SlotHolderV.Visible);
			this.btnEditScript.Word = StringTable.StringTable.GetString2(899268);
this.btnEditScript.Click += new System.EventHandler(this.BtnEditScript_Click);
			// 
			// inputScript
			// 
			this.inputScript.CharsList = "";
			this.inputScript.ClearOnNew = true;
CommandHolder.Apply(this.inputScript, StringTable.StringTable.GetString2(899290), CommandHolder.Id);
			this.inputScript.IsNeeded = false;
			this.inputScript.IsUnique = false;
CommandHolder.Apply(this.inputScript, "", CommandHolder.KeyTip);
TauThreeStateHolder.SetLocation(this.inputScript, new System.Drawing.Point(311, 12), TauThreeStateHolder.Location);
			this.inputScript.MaxLength = 256;
MenuItems.SetFlag(this.inputScript, true, MenuItems.Multiline);
CommandHolder.Apply(this.inputScript, StringTable.StringTable.GetString2(899366), CommandHolder.Name);
			this.inputScript.RelatedLabel = null;
			this.inputScript.ReserveWord = "";
			this.inputScript.SaveInField = "";
TemplateEngine.SetSize(this.inputScript, new System.Drawing.Size(216, 279), TemplateEngine.Size);
GammaFourStateHolder.Apply(this.inputScript,5,GammaFourStateHolder.TabIndex);
GammaFourStateHolder.Apply(this.inputScript,210,GammaFourStateHolder.TextEditorWidth);
			this.inputScript.ValueEquation = "";
			this.inputScript.Word = "";
			// 
			// btnParseXml
			// 
			CommandHolder.Apply(this.btnParseXml, StringTable.StringTable.GetString2(899378), CommandHolder.Id);
TauThreeStateHolder.SetLocation(this.btnParseXml, new System.Drawing.Point(10, 109), TauThreeStateHolder.Location);
			this.btnParseXml.MyCommand = FormCommand.None;
CommandHolder.Apply(this.btnParseXml, StringTable.StringTable.GetString2(321980), CommandHolder.Name);
TemplateEngine.SetSize(this.btnParseXml, new System.Drawing.Size(232, 23), TemplateEngine.Size);
GammaFourStateHolder.Apply(this.btnParseXml,2,GammaFourStateHolder.TabIndex);
CommandHolder.Apply(this.btnParseXml, StringTable.StringTable.GetString2(899454), CommandHolder.Text);
SlotHolderV.Apply(this.btnParseXml, false, SlotHolderV.Visible);
			this.btnParseXml.Word = StringTable.StringTable.GetString2(899454);
this.btnParseXml.Click += new System.EventHandler(this.BtnParseXml_Click);
			// 
			// pictureBox1
			// 
TauThreeStateHolder.SetLocation(this.pictureBox1, new System.Drawing.Point(259, 12), TauThreeStateHolder.Location);
CommandHolder.Apply(this.pictureBox1, StringTable.StringTable.GetString2(899482), CommandHolder.Name);
TemplateEngine.SetSize(this.pictureBox1, new System.Drawing.Size(503, 309), TemplateEngine.Size);
GammaFourStateHolder.Apply(this.pictureBox1,6,GammaFourStateHolder.Instance16);
ProductFields.Apply(this.pictureBox1, false, ProductFields.Model);
			// 
			// btnQrCode
			// 
CommandHolder.Apply(this.btnQrCode, StringTable.StringTable.GetString2(899492), CommandHolder.Id);
TauThreeStateHolder.SetLocation(this.btnQrCode, new System.Drawing.Point(8, 301), TauThreeStateHolder.Location);
			this.btnQrCode.MyCommand = FormCommand.None;
CommandHolder.Apply(this.btnQrCode, StringTable.StringTable.GetString2(899568), CommandHolder.Name);
TemplateEngine.SetSize(this.btnQrCode, new System.Drawing.Size(232, 23), TemplateEngine.Size);
GammaFourStateHolder.Apply(this.btnQrCode,2,GammaFourStateHolder.TabIndex);
CommandHolder.Apply(this.btnQrCode, StringTable.StringTable.GetString2(110904), CommandHolder.Text);
			this.btnQrCode.Word = StringTable.StringTable.GetString2(110904);
this.btnQrCode.Click += new System.EventHandler(this.BtnQrCode_Click);
			// 
			// btnGroups
			// 
CommandHolder.Apply(this.btnGroups, StringTable.StringTable.GetString2(899592), CommandHolder.Id);
TauThreeStateHolder.SetLocation(this.btnGroups, new System.Drawing.Point(765, 12), TauThreeStateHolder.Location);
			this.btnGroups.MyCommand = FormCommand.None;
CommandHolder.Apply(this.btnGroups, StringTable.StringTable.GetString2(899668), CommandHolder.Name);
TemplateEngine.SetSize(this.btnGroups, new System.Drawing.Size(97, 55), TemplateEngine.Size);
GammaFourStateHolder.Apply(this.btnGroups,2,GammaFourStateHolder.TabIndex);
CommandHolder.Apply(this.btnGroups, StringTable.StringTable.GetString2(316842), CommandHolder.Text);
			this.btnGroups.Word = StringTable.StringTable.GetString2(316842);
this.btnGroups.Click += new System.EventHandler(this.BtnGroups_Click);
			// 
			// grid
			// 
this.grid.AllowUserToSortData = true;
DeviceRegistry.Apply(this.grid, (iGBorderStyle)(2), DeviceRegistry.BorderStyle);
FilterChain2.Apply(SharedStateAw.Get(this.grid, SharedStateAw.DefaultStylesSlot),this.gridCellStyle,FilterChain2.CellStyle);
StockLocations.Apply(SharedStateAw.Get(this.grid, SharedStateAw.DefaultStylesSlot),this.gridColHdrStyle,StockLocations.ColHdrStyle);
SlotHolderAC.AddControl(this.grid, ColorResolver.LookupSetting(ColorResolver.WindowColor),SlotHolderAC.ForeColor);
SlotHolderBB.Apply(ZipArchive.Get(this.grid, ZipArchive.DefaultRow), 19, SlotHolderBB.Height);
TauThreeStateHolder.SetLocation(this.grid, new System.Drawing.Point(354, 5), TauThreeStateHolder.Location);
CommandHolder.Apply(this.grid, StringTable.StringTable.GetString2(899692), CommandHolder.Name);
FilterChain2.Apply(ButtonStyles.Get(this.grid, ButtonStyles.Normal),this.gridRowTextCellStyle,FilterChain2.Secondary);
TemplateEngine.SetSize(this.grid, new System.Drawing.Size(245, 286), TemplateEngine.Size);
GammaFourStateHolder.Apply(this.grid,7,GammaFourStateHolder.TabIndex);
DateRange.Apply(this.grid, null, DateRange.Shared);
SlotHolderAC.AddControl(SocketOptions.Get(this.grid, SocketOptions.NoDelay),ColorResolver.LookupSetting(ColorResolver.WindowColor),SlotHolderAC.Slot06);
			this.grid.UseProgramStyle = true;
			this.grid.WindowKey = "";
			this.grid.Word = "";
			// 
			// propertyGrid1
			// 
TauThreeStateHolder.SetLocation(this.propertyGrid1, new System.Drawing.Point(605, 5), TauThreeStateHolder.Location);
CommandHolder.Apply(this.propertyGrid1, StringTable.StringTable.GetString2(177688), CommandHolder.Name);
ValueSetter.SetCellValue2(this.propertyGrid1, this.grid, ValueSetter.Theme);
TemplateEngine.SetSize(this.propertyGrid1, new System.Drawing.Size(254, 286), TemplateEngine.Size);
GammaFourStateHolder.Apply(this.propertyGrid1,8,GammaFourStateHolder.TabIndex);
			// 
			// splitContainer1
			// 
SlotHolderAC.AddControl(this.splitContainer1, ColorResolver.LookupSetting(ColorResolver.AnchorValue), SlotHolderAC.Slot01);
SlotHolder52.Apply(this.splitContainer1, true, SlotHolder52.Slot6);
TauThreeStateHolder.SetLocation(this.splitContainer1, new System.Drawing.Point(22, 146), TauThreeStateHolder.Location);
CommandHolder.Apply(this.splitContainer1, StringTable.StringTable.GetString2(5028), CommandHolder.Name);
SupportContacts.Apply(this.splitContainer1, System.Windows.Forms.Orientation.Horizontal, SupportContacts.Orientation);
			this.splitContainer1.Panel1Word = "";
			this.splitContainer1.Panel2Word = "";
TemplateEngine.SetSize(this.splitContainer1, new System.Drawing.Size(185, 131), TemplateEngine.Size);
GammaFourStateHolder.Apply(this.splitContainer1,98,GammaFourStateHolder.SplitterDistanceSlot);
GammaFourStateHolder.Apply(this.splitContainer1,9,GammaFourStateHolder.TabIndex);
			// 
			// TestForm
			// 
TemplateEngine.SetSize(this, new System.Drawing.Size(871, 333), TemplateEngine.ClientSizeSlot);
TransformHolder.AddChild(this.Controls, this.splitContainer1, TransformHolder.Add);
TransformHolder.AddChild(this.Controls, this.propertyGrid1, TransformHolder.Add);
TransformHolder.AddChild(this.Controls, this.grid, TransformHolder.Add);
TransformHolder.AddChild(this.Controls, this.pictureBox1, TransformHolder.Add);
TransformHolder.AddChild(this.Controls, this.inputScript, TransformHolder.Add);
TransformHolder.AddChild(this.Controls, this.inputName, TransformHolder.Add);
TransformHolder.AddChild(this.Controls, this.inputNumber, TransformHolder.Add);
TransformHolder.AddChild(this.Controls, this.btnSetValue, TransformHolder.Add);
TransformHolder.AddChild(this.Controls, this.btnQrCode, TransformHolder.Add);
TransformHolder.AddChild(this.Controls, this.btnEditScript, TransformHolder.Add);
TransformHolder.AddChild(this.Controls, this.btnGroups, TransformHolder.Add);
TransformHolder.AddChild(this.Controls, this.btnParseXml, TransformHolder.Add);
TransformHolder.AddChild(this.Controls, this.chartView, TransformHolder.Add);
ColorPalette3.SetFont(this, new System.Drawing.Font(StringTable.StringTable.GetString2(3868), 8.5F), ColorPalette3.FontSlot);
CommandHolder.Apply(this, StringTable.StringTable.GetString2(899708), CommandHolder.Name);
this.FormLoaded += new System.EventHandler(this.TestForm_FormLoaded);

ComponentCalls.Apply(this.Errp, ComponentCalls.EndInit);
ComponentCalls.Apply(this.chartView, ComponentCalls.EndInit);
ComponentCalls.Apply(this.pictureBox1, ComponentCalls.EndInit);
ComponentCalls.Apply(this.grid, ComponentCalls.EndInit);
SlotHolderV.Apply(this.splitContainer1, false, SlotHolderV.ResumeLayout);

SlotHolderV.Apply(this, false, SlotHolderV.ResumeLayout);

ComponentCalls.Apply(this, ComponentCalls.PerformLayout);
		}
		
		public TestForm()
		{
StringTable.StringTable.InitializeStrings();
RuntimeBootstrap.ModuleBootstrap.Touch();
			this.components=null;
			this.InitializeComponent();
		}
		void BtnSetValue_Click(object c,System.EventArgs e){
			this.chartView[TextAccess.ToUpperText(this.inputName, TextAccess.Text)]=this.inputNumber.Value;
		}
		void BtnEditScript_Click(object c,System.EventArgs e){
			StringAndBool result = new Forms.InheritsDalratra.RelatedClasses.FrmJavascriptEditor().ShowMe(TextAccess.ToUpperText(this.inputScript, TextAccess.Text),"");
			if (result.BoolValue) CommandHolder.Apply(this.inputScript, result.StringValue, CommandHolder.Text);
		}
		void BtnParseXml_Click(object c,System.EventArgs e){
			this.objectsTree=Classes.Functions.ObjectsTreeFromXMLString(StringTable.StringTable.GetString2(759442), TextAccess.ToUpperText(this.inputScript, TextAccess.Text));
		}
		void BtnQrCode_Click(object c,System.EventArgs e){
			string f = TextAccess.ToUpperText(TextAccess.ToUpperText(this.inputScript, TextAccess.Text), TextAccess.Slot11);
			if (ProductCategories.Compare(f, ProductCategories.Length) > 0)
			{
ChatRoom.SetDataSource(this.pictureBox1, StateHolder15.Encode(f,
					QRCodeEncoderDecoderLibrary.ErrorCorrection.H,true,StateHolder15.EncodeOperation), ChatRoom.Group);
			}
		}
		void BtnGroups_Click(object c,System.EventArgs e){
			new Forms.DataEntry.Tools.FrmUsersGroupsAdministration().ShowMe();
		}
		void TestForm_FormLoaded(object c,System.EventArgs e){
FieldHolder.Add(UpsilonStateHolder.GetColumns(this.grid, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(178546), FieldHolder.AddCall);
FieldHolder.Add(UpsilonStateHolder.GetColumns(this.grid, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(480722), FieldHolder.AddCall);
FieldHolder.Add(UpsilonStateHolder.GetColumns(this.grid, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(821838), FieldHolder.AddCall);
FieldHolder.Add(UpsilonStateHolder.GetColumns(this.grid, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(564730), FieldHolder.AddCall);
FieldHolder.Add(UpsilonStateHolder.GetColumns(this.grid, UpsilonStateHolder.Cols), StringTable.StringTable.GetString2(899728), FieldHolder.AddCall);
SlotHolderBB.Apply(InstanceHolder59.GetRows(this.grid, InstanceHolder59.Rows), 100, SlotHolderBB.Count);
			int iii=0,jjj=0;
for(int i=0;!(i>=450);i=i+1)
{if(!(iii<ProductCategories.Compare(UpsilonStateHolder.GetColumns(this.grid, UpsilonStateHolder.Cols), ProductCategories.Count))){iii=0;jjj=jjj+1;}
ValueSetter.SetCellValue2(SupplierOptions.GetCell(GridAccess.GetGridCells(this.grid, GridAccess.CellsKey), jjj, iii, SupplierOptions.Item), i, ValueSetter.Value);
iii=iii+1;}
		}
	}
}
