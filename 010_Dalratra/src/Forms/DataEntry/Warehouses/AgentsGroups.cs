/*
 * Defines a data-entry form for groups. It inherits from FormDataEntryDalratra and binds each
 * field through SaveInField: the form record goes to GLAccountsGroups, and grid rows go to
 * GLAgentsGroups under MainField GroupCode. Two toggle buttons are each tied to a group box
 * through MyGroupBox: the field box starts shown and the grid box starts hidden. The
 * FormWillBeLoad handler fills the language list, and the FormLoaded handler adds the grid's
 * account column.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterData;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.Warehouses
{
	public class AgentsGroups : FormDataEntryDalratra
	{
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// MainCardControl of the form; it looks up AgentsGroups cards and stores GroupCode.
    /// </summary>
    private XtrSearchData XtrSearchValue1;
    private XtrDataText ParentName;
    private XtrDataText EngName;
    private XtrSearchData XtrSearchValue5;
    private XtrDataText ArbName;
    private SecurityComboBox CmbGroups;
          private ObdavoNavigationBar obdavoNavigationBar1;
          private Elegant.Ui.Separator separatorV;
          private ObdavoToggleButton obdavoForm;
          private Elegant.Ui.Separator separatorH2;
          private ObdavoToggleButton obdavoTable;
          private Elegant.Ui.Separator separatorH1;
          private ObdavoGroupBox obdavoTableGroup;
          private ObdavoGroupBox obdavoFormGroup;
          /// <summary>
          /// Grid whose rows save with the form (AutoSaveWithForm) into GLAgentsGroups, not the
          /// form's own table.
          /// </summary>
          private EnterDataGrid data;
          private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle1;
          private TenTec.Windows.iGridLib.iGColHdrStyle iGColHdrStyle1;
          private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle2;
          private XtrDataCombo XtrDataCombo3;
          private XtrSearchData XtrSearchValue2;


    public AgentsGroups()
		{
      components = null;
			InitializeComponent();
		}
    private void AgentsGroups_FormLoaded(object sender, System.EventArgs e)
    {
      // Adds the Account column, 150 wide, with lookups over MainAccounts by Code.
      data.AddSearchColumn("Account", Translator.Term("Account"), "MainAccounts", "Code", "Code", true, "Code", null, 150, SearchControlType.Accounts);
      // Read-only on screen; its value is still bound to Lang.
      XtrDataCombo3.Enabled = false;
    }
    private void Form_AgentsGroups_FormWillBeLoad(object sender, System.EventArgs e)
    {
      // Fills choices with Name shown and Ser as the stored numeric value.
      XtrDataCombo3.LoadFromTable("ICardLanguages", "Name", "Ser");
    }
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgentsGroups));
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern1 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern2 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern3 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern4 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern5 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern6 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern7 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern8 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern9 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern10 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern1 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern5 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern6 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern7 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern9 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern11 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern12 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern13 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern14 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern15 = new TenTec.Windows.iGridLib.iGCellPattern();
            this.XtrSearchValue1 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.ParentName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.EngName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.XtrSearchValue5 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.ArbName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.CmbGroups = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            this.obdavoNavigationBar1 = new Dalratra.Controls.Ribbon.ObdavoNavigationBar();
            this.separatorV = new Elegant.Ui.Separator();
            this.obdavoForm = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.obdavoFormGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.XtrDataCombo3 = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.XtrSearchValue2 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.separatorH2 = new Elegant.Ui.Separator();
            this.obdavoTable = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.obdavoTableGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.data = new Dalratra.Controls.EnterData.EnterDataGrid();
            this.iGCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGCellStyle2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.separatorH1 = new Elegant.Ui.Separator();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.obdavoNavigationBar1.SuspendLayout();
            this.obdavoFormGroup.SuspendLayout();
            this.obdavoTableGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.data)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(586, 341);
            this.BtnClose.TabIndex = 10;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(492, 341);
            this.BtnDelete.TabIndex = 9;
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(398, 341);
            this.BtnUpdate.TabIndex = 8;
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(304, 341);
            this.BtnNew.TabIndex = 7;
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(210, 341);
            this.BtnInsert.TabIndex = 6;
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(10, 341);
            this.BtnPrint.TabIndex = 11;
            // 
            // XtrSearchValue1
            // 
            this.XtrSearchValue1.ClearOnNew = false;
            this.XtrSearchValue1.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.XtrSearchValue1.DefaultValue = "";
            this.XtrSearchValue1.Id = "";
            this.XtrSearchValue1.IsNeeded = false;
            this.XtrSearchValue1.IsUnique = false;
            this.XtrSearchValue1.KeyTip = "";
            this.XtrSearchValue1.LabelText = "";
            this.XtrSearchValue1.Location = new System.Drawing.Point(10, 25);
            this.XtrSearchValue1.MaxLength = 256;
            this.XtrSearchValue1.Name = "XtrSearchValue1";
            this.XtrSearchValue1.RelatedLabel = null;
            this.XtrSearchValue1.SaveInField = "GroupCode";
            this.XtrSearchValue1.SearchAutoType = ICardType.AgentsGroups;
            this.XtrSearchValue1.SearchCondition = "";
            this.XtrSearchValue1.SearchType = Dalratra.Controls.SearchType.Normal;
            this.XtrSearchValue1.Size = new System.Drawing.Size(368, 21);
            this.XtrSearchValue1.TabIndex = 2;
            this.XtrSearchValue1.Text = "";
            this.XtrSearchValue1.TextEditorWidth = 300;
            this.XtrSearchValue1.Value = "";
            this.XtrSearchValue1.ValueEquation = "";
            this.XtrSearchValue1.Word = "";
            // 
            // ParentName
            // 
            this.ParentName.ActivateAltAction = false;
            this.ParentName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ParentName.CharsList = "";
            this.ParentName.ClearOnNew = true;
            this.ParentName.Id = "";
            this.ParentName.IsNeeded = false;
            this.ParentName.IsUnique = true;
            this.ParentName.KeyTip = "";
            this.ParentName.LabelText = "GroupName1";
            this.ParentName.Location = new System.Drawing.Point(345, 43);
            this.ParentName.MaxLength = 256;
            this.ParentName.MinimumSize = new System.Drawing.Size(100, 21);
            this.ParentName.Name = "ParentName";
            this.ParentName.RelatedLabel = null;
            this.ParentName.ReserveWord = "";
            this.ParentName.SaveInField = "GroupName1";
            this.ParentName.Size = new System.Drawing.Size(324, 21);
            this.ParentName.TabIndex = 1;
            this.ParentName.TextEditorWidth = 207;
            this.ParentName.ValueEquation = "";
            this.ParentName.Word = "GroupName1";
            // 
            // EngName
            // 
            this.EngName.ActivateAltAction = false;
            this.EngName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EngName.CharsList = "";
            this.EngName.ClearOnNew = true;
            this.EngName.Id = "";
            this.EngName.IsNeeded = true;
            this.EngName.IsUnique = true;
            this.EngName.KeyTip = "";
            this.EngName.LabelText = "GroupName";
            this.EngName.Location = new System.Drawing.Point(10, 43);
            this.EngName.MaxLength = 256;
            this.EngName.MinimumSize = new System.Drawing.Size(100, 21);
            this.EngName.Name = "EngName";
            this.EngName.RelatedLabel = null;
            this.EngName.ReserveWord = "";
            this.EngName.SaveInField = "GroupName";
            this.EngName.Size = new System.Drawing.Size(324, 21);
            this.EngName.TabIndex = 0;
            this.EngName.TextEditorWidth = 207;
            this.EngName.ValueEquation = "";
            this.EngName.Word = "GroupName";
            // 
            // XtrSearchValue5
            // 
            this.XtrSearchValue5.ClearOnNew = false;
            this.XtrSearchValue5.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.XtrSearchValue5.DefaultValue = "";
            this.XtrSearchValue5.Id = "";
            this.XtrSearchValue5.IsNeeded = true;
            this.XtrSearchValue5.IsUnique = false;
            this.XtrSearchValue5.KeyTip = "";
            this.XtrSearchValue5.LabelText = "AccNo";
            this.XtrSearchValue5.Location = new System.Drawing.Point(10, 57);
            this.XtrSearchValue5.MaxLength = 256;
            this.XtrSearchValue5.Name = "XtrSearchValue5";
            this.XtrSearchValue5.RelatedLabel = null;
            this.XtrSearchValue5.SaveInField = "AccNo";
            this.XtrSearchValue5.SearchAutoType = ICardType.MainAccounts;
            this.XtrSearchValue5.SearchCondition = "";
            this.XtrSearchValue5.SearchType = Dalratra.Controls.SearchType.Normal;
            this.XtrSearchValue5.Size = new System.Drawing.Size(368, 21);
            this.XtrSearchValue5.TabIndex = 3;
            this.XtrSearchValue5.Text = "";
            this.XtrSearchValue5.TextEditorWidth = 300;
            this.XtrSearchValue5.Value = "";
            this.XtrSearchValue5.ValueEquation = "";
            this.XtrSearchValue5.Word = "AccNo";
            // 
            // ArbName
            // 
            this.ArbName.ActivateAltAction = false;
            this.ArbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ArbName.CharsList = "";
            this.ArbName.ClearOnNew = true;
            this.ArbName.Id = "";
            this.ArbName.IsNeeded = false;
            this.ArbName.IsUnique = false;
            this.ArbName.KeyTip = "";
            this.ArbName.LabelText = "Notes";
            this.ArbName.Location = new System.Drawing.Point(10, 153);
            this.ArbName.MaxLength = 256;
            this.ArbName.MinimumSize = new System.Drawing.Size(100, 21);
            this.ArbName.Multiline = true;
            this.ArbName.Name = "ArbName";
            this.ArbName.RelatedLabel = null;
            this.ArbName.ReserveWord = "";
            this.ArbName.SaveInField = "Notes";
            this.ArbName.Size = new System.Drawing.Size(475, 91);
            this.ArbName.TabIndex = 4;
            this.ArbName.TextEditorWidth = 358;
            this.ArbName.ValueEquation = "";
            this.ArbName.Word = "Notes";
            // 
            // CmbGroups
            // 
            this.CmbGroups.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.CmbGroups.Editable = false;
            this.CmbGroups.Enabled = false;
            this.CmbGroups.FormatInfo = null;
            this.CmbGroups.FormatString = "";
            this.CmbGroups.FormattingEnabled = false;
            this.CmbGroups.Id = "";
            this.CmbGroups.ItemHeight = 23;
            this.CmbGroups.KeyTip = "";
            this.CmbGroups.LabelText = "";
            this.CmbGroups.Location = new System.Drawing.Point(10, 10);
            this.CmbGroups.Name = "CmbGroups";
            this.CmbGroups.Size = new System.Drawing.Size(261, 21);
            this.CmbGroups.Sorted = false;
            this.CmbGroups.TabIndex = 5;
            this.CmbGroups.TabStop = false;
            this.CmbGroups.TextEditorWidth = 131;
            // 
            // obdavoNavigationBar1
            // 
            this.obdavoNavigationBar1.BackColor = System.Drawing.Color.Transparent;
            this.obdavoNavigationBar1.Controls.Add(this.separatorV);
            this.obdavoNavigationBar1.Controls.Add(this.obdavoForm);
            this.obdavoNavigationBar1.Controls.Add(this.separatorH2);
            this.obdavoNavigationBar1.Controls.Add(this.obdavoTable);
            this.obdavoNavigationBar1.Controls.Add(this.separatorH1);
            this.obdavoNavigationBar1.Id = "";
            this.obdavoNavigationBar1.Location = new System.Drawing.Point(7, 76);
            this.obdavoNavigationBar1.Name = "obdavoNavigationBar1";
            this.obdavoNavigationBar1.Size = new System.Drawing.Size(164, 192);
            this.obdavoNavigationBar1.TabIndex = 12;
            this.obdavoNavigationBar1.Text = "obdavoNavigationBar1";
            this.obdavoNavigationBar1.UseRightBorder = false;
            this.obdavoNavigationBar1.UseTopBorder = false;
            this.obdavoNavigationBar1.UseVisualStyleBackColor = false;
            // 
            // separatorV
            // 
            this.separatorV.Id = "";
            this.separatorV.Location = new System.Drawing.Point(2, 2);
            this.separatorV.Name = "separatorV";
            this.separatorV.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separatorV.Size = new System.Drawing.Size(160, 5);
            this.separatorV.TabIndex = 8;
            // 
            // obdavoForm
            // 
            this.obdavoForm.Id = "";
            this.obdavoForm.Location = new System.Drawing.Point(2, 9);
            this.obdavoForm.MyGroupBox = this.obdavoFormGroup;
            this.obdavoForm.Name = "obdavoForm";
            this.obdavoForm.Pushed = true;
            this.obdavoForm.RadioGroupName = "";
            this.obdavoForm.Size = new System.Drawing.Size(160, 28);
            this.obdavoForm.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Pushed.Image", ((System.Drawing.Image)(resources.GetObject("obdavoForm.Pushed"))))});
            this.obdavoForm.TabIndex = 1;
            this.obdavoForm.Text = "البيانات الرئيسسة";
            this.obdavoForm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.obdavoForm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.obdavoForm.Word = "البيانات الرئيسسة";
            // 
            // obdavoFormGroup
            // 
            this.obdavoFormGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obdavoFormGroup.BackColor = System.Drawing.Color.Transparent;
            this.obdavoFormGroup.Controls.Add(this.XtrDataCombo3);
            this.obdavoFormGroup.Controls.Add(this.XtrSearchValue1);
            this.obdavoFormGroup.Controls.Add(this.XtrSearchValue2);
            this.obdavoFormGroup.Controls.Add(this.XtrSearchValue5);
            this.obdavoFormGroup.Controls.Add(this.ArbName);
            this.obdavoFormGroup.Location = new System.Drawing.Point(174, 67);
            this.obdavoFormGroup.Name = "obdavoFormGroup";
            this.obdavoFormGroup.RelatedControl = null;
            this.obdavoFormGroup.ReplasmentLabel = "GroupCode19";
            this.obdavoFormGroup.Size = new System.Drawing.Size(496, 258);
            this.obdavoFormGroup.TabIndex = 13;
            this.obdavoFormGroup.TabStop = false;
            this.obdavoFormGroup.Word = "";
            // 
            // XtrDataCombo3
            // 
            this.XtrDataCombo3.ClearOnNew = false;
            this.XtrDataCombo3.DataValue = null;
            this.XtrDataCombo3.DefaultValue = null;
            this.XtrDataCombo3.DisplayMemberIsTerm = true;
            this.XtrDataCombo3.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.XtrDataCombo3.Editable = false;
            this.XtrDataCombo3.Enabled = false;
            this.XtrDataCombo3.FormatInfo = null;
            this.XtrDataCombo3.FormatString = "";
            this.XtrDataCombo3.FormattingEnabled = false;
            this.XtrDataCombo3.Id = "";
            this.XtrDataCombo3.IsNeeded = false;
            this.XtrDataCombo3.KeyTip = "";
            this.XtrDataCombo3.LabelText = "Lang";
            this.XtrDataCombo3.Location = new System.Drawing.Point(10, 89);
            this.XtrDataCombo3.Name = "XtrDataCombo3";
            this.XtrDataCombo3.OrderField = "Name";
            this.XtrDataCombo3.ReserveWord = "";
            this.XtrDataCombo3.SaveInField = "Lang";
            this.XtrDataCombo3.SearchCondition = "";
            this.XtrDataCombo3.Size = new System.Drawing.Size(368, 21);
            this.XtrDataCombo3.Sorted = false;
            this.XtrDataCombo3.SourceStatement = "";
            this.XtrDataCombo3.TabIndex = 5;
            this.XtrDataCombo3.TextEditorWidth = 349;
            this.XtrDataCombo3.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.XtrDataCombo3.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.XtrDataCombo3.Word = "Lang";
            // 
            // XtrSearchValue2
            // 
            this.XtrSearchValue2.ClearOnNew = false;
            this.XtrSearchValue2.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.XtrSearchValue2.DefaultValue = "";
            this.XtrSearchValue2.Id = "";
            this.XtrSearchValue2.IsNeeded = false;
            this.XtrSearchValue2.IsUnique = false;
            this.XtrSearchValue2.KeyTip = "";
            this.XtrSearchValue2.LabelText = "ElementNum";
            this.XtrSearchValue2.Location = new System.Drawing.Point(10, 121);
            this.XtrSearchValue2.MaxLength = 256;
            this.XtrSearchValue2.Name = "XtrSearchValue2";
            this.XtrSearchValue2.RelatedLabel = null;
            this.XtrSearchValue2.SaveInField = "ElementNum";
            this.XtrSearchValue2.SearchAutoType = ICardType.MainAccounts;
            this.XtrSearchValue2.SearchCondition = "";
            this.XtrSearchValue2.SearchType = Dalratra.Controls.SearchType.Normal;
            this.XtrSearchValue2.Size = new System.Drawing.Size(368, 21);
            this.XtrSearchValue2.TabIndex = 3;
            this.XtrSearchValue2.Text = "";
            this.XtrSearchValue2.TextEditorWidth = 300;
            this.XtrSearchValue2.Value = "";
            this.XtrSearchValue2.ValueEquation = "";
            this.XtrSearchValue2.Word = "ElementNum";
            // 
            // separatorH2
            // 
            this.separatorH2.Id = "";
            this.separatorH2.Location = new System.Drawing.Point(2, 39);
            this.separatorH2.Name = "separatorH2";
            this.separatorH2.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separatorH2.Size = new System.Drawing.Size(160, 5);
            this.separatorH2.TabIndex = 2;
            // 
            // obdavoTable
            // 
            this.obdavoTable.Id = "";
            this.obdavoTable.Location = new System.Drawing.Point(2, 46);
            this.obdavoTable.MyGroupBox = this.obdavoTableGroup;
            this.obdavoTable.Name = "obdavoTable";
            this.obdavoTable.RadioGroupName = "";
            this.obdavoTable.Size = new System.Drawing.Size(160, 28);
            this.obdavoTable.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Pushed.Image", ((System.Drawing.Image)(resources.GetObject("obdavoTable.Pushed"))))});
            this.obdavoTable.TabIndex = 3;
            this.obdavoTable.Text = "بيانات اضافية";
            this.obdavoTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.obdavoTable.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.obdavoTable.Word = "بيانات اضافية";
            // 
            // obdavoTableGroup
            // 
            this.obdavoTableGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obdavoTableGroup.BackColor = System.Drawing.Color.Transparent;
            this.obdavoTableGroup.Controls.Add(this.data);
            this.obdavoTableGroup.Location = new System.Drawing.Point(174, 67);
            this.obdavoTableGroup.Name = "obdavoTableGroup";
            this.obdavoTableGroup.RelatedControl = null;
            this.obdavoTableGroup.ReplasmentLabel = "GroupCode19";
            this.obdavoTableGroup.Size = new System.Drawing.Size(496, 258);
            this.obdavoTableGroup.TabIndex = 14;
            this.obdavoTableGroup.TabStop = false;
            this.obdavoTableGroup.Visible = false;
            this.obdavoTableGroup.Word = "";
            // 
            // data
            // 
            this.data.AllowAddRows = true;
            this.data.AllowDeleteRow = true;
            this.data.AllowPasteData = true;
            this.data.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.data.AutoFillColumnSize = false;
            this.data.AutoLoadFormData = true;
            this.data.AutoRecalc = true;
            this.data.AutoSaveWithForm = true;
            this.data.CurrentID = "";
            this.data.DefaultCol.CellStyle = this.iGCellStyle1;
            this.data.DefaultCol.ColHdrStyle = this.iGColHdrStyle1;
            this.data.EntersColumns = new string[0];
            this.data.FieldsToFill = "";
            this.data.FieldToReturn = "";
            this.data.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.data.ForeColor = System.Drawing.SystemColors.WindowText;
            this.data.Header.Height = 20;
            this.data.IDField = "Name";
            this.data.IsNeeded = false;
            this.data.KeyField = "";
            this.data.LoadFromSource = "";
            this.data.Location = new System.Drawing.Point(3, 16);
            this.data.MainField = "GroupCode";
            this.data.Name = "data";
            this.data.OrderByColumn = "";
            this.data.ReadOnly = false;
            this.data.RecalcCol1 = false;
            this.data.ReCalcMyForm = false;
            this.data.RowHieght = 16;
            this.data.Rows.AddRange(new TenTec.Windows.iGridLib.iGRowPattern[] {
            iGRowPattern1,
            iGRowPattern2,
            iGRowPattern3,
            iGRowPattern4,
            iGRowPattern5,
            iGRowPattern6,
            iGRowPattern7,
            iGRowPattern8,
            iGRowPattern9,
            iGRowPattern10}, new TenTec.Windows.iGridLib.iGCellPattern[] {
            iGCellPattern1,
            iGCellPattern5,
            iGCellPattern6,
            iGCellPattern7,
            iGCellPattern9,
            iGCellPattern11,
            iGCellPattern12,
            iGCellPattern13,
            iGCellPattern14,
            iGCellPattern15});
            this.data.RowsCount = 0;
            this.data.RowTextCol.CellStyle = this.iGCellStyle2;
            this.data.SaveInTable = "GLAgentsGroups";
            this.data.ShowControlsInAllCells = false;
            this.data.Size = new System.Drawing.Size(490, 239);
            this.data.SortByLeftMouseButton = true;
            this.data.TabIndex = 0;
            this.data.TreeCol = null;
            this.data.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.data.UseProgramStyle = true;
            this.data.UseUltraColors = true;
            this.data.Word = "";
            // 
            // separatorH1
            // 
            this.separatorH1.Id = "";
            this.separatorH1.Location = new System.Drawing.Point(2, 76);
            this.separatorH1.Name = "separatorH1";
            this.separatorH1.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separatorH1.Size = new System.Drawing.Size(160, 5);
            this.separatorH1.TabIndex = 4;
            // 
            // AgentsGroups
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(682, 371);
            this.Controls.Add(this.obdavoNavigationBar1);
            this.Controls.Add(this.CmbGroups);
            this.Controls.Add(this.ParentName);
            this.Controls.Add(this.EngName);
            this.Controls.Add(this.obdavoFormGroup);
            this.Controls.Add(this.obdavoTableGroup);
            this.ControlToGetNewText = this.EngName;
            this.MainCardControl = this.XtrSearchValue1;
            this.Name = "GroupAccounts";
            this.SaveInTable = "GLAccountsGroups";
            this.Text = "مجموعة الحسابات";
            this.Word = "مجموعة الحسابات";
            this.FormLoaded += new System.EventHandler(this.AgentsGroups_FormLoaded);
            this.FormWillBeLoad += new System.EventHandler(this.Form_AgentsGroups_FormWillBeLoad);
            this.Controls.SetChildIndex(this.obdavoTableGroup, 0);
            this.Controls.SetChildIndex(this.obdavoFormGroup, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.EngName, 0);
            this.Controls.SetChildIndex(this.ParentName, 0);
            this.Controls.SetChildIndex(this.CmbGroups, 0);
            this.Controls.SetChildIndex(this.obdavoNavigationBar1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.obdavoNavigationBar1.ResumeLayout(false);
            this.obdavoNavigationBar1.PerformLayout();
            this.obdavoFormGroup.ResumeLayout(false);
            this.obdavoFormGroup.PerformLayout();
            this.obdavoTableGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.data)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
