/*
 * Defines an asset card data-entry form that saves to the AssetsCards table, built on the shared
 * data-entry form base. A navigation bar of toggle buttons switches among three group boxes that
 * occupy the same area: basic data, a pictures grid saved to AssetsCardPictures, and an image
 * picker. Each input control names its column in SaveInField. The FormWillBeLoad handler sets
 * account search filters from database options and builds the grid columns, and the FormLoaded
 * handler fills the item group combo and the default group. Choosing a group or starting a new
 * record regenerates the product code.
 */
namespace Dalratra.Forms.DataEntry.Assets
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using Dalratra.Classes;
	using Dalratra.Controls;
	using Dalratra.Controls.Ribbon;
	using Dalratra.Controls.EnterData;
	using Elegant.Ui;
	using System.Collections.Generic;
	using TenTec.Windows.iGridLib;
	using Dalratra.Controls.EnterDataXtra;
	using Dalratra.Controls.EnterDataXtra.RelatedClasses;
	using Dalratra.Forms.InheritsXtra;
	using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
	public class AssetsCards : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
	{
		private System.ComponentModel.IContainer components= null;
		private Dalratra.Controls.EnterDataXtra.SecurityComboBox securityComboBox;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText codeText;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText arabicTitleText;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText englishTitleText;
		private Dalratra.Controls.Ribbon.ObdavoNavigationBar navigationBar;
		private Elegant.Ui.Separator separator1;
		private Dalratra.Controls.Ribbon.ObdavoToggleButton basicDataToggle;
		private Elegant.Ui.Separator separator2;
		private Dalratra.Controls.Ribbon.ObdavoToggleButton picturesToggle;
		private Elegant.Ui.Separator separator3;
		private Dalratra.Controls.Ribbon.ObdavoToggleButton imageToggle;
		private Elegant.Ui.Separator separator4;
		private Dalratra.Controls.Ribbon.ObdavoGroupBox imageGroup;
		private Dalratra.Controls.Ribbon.ObdavoButton browseButton;
		private Dalratra.Controls.EnterData.EnterImageData pictureImage;
		private Dalratra.Controls.Ribbon.ObdavoGroupBox basicDataGroup;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText inflationMethodText;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText deprecationMethodText;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText inflationExpressionText;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText furnitureText;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText descriptionText;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText machineryText;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText vehiclesText;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText equipmentText;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData groupSearch;
		private Dalratra.Controls.Ribbon.ObdavoGroupBox picturesGroup;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData expensesAccountSearch;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData mainAccountSearch;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData accumulatedAccountSearch;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData expirationAccountSearch;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData facilityAccountSearch;
		private TenTec.Windows.iGridLib.iGCellStyle cellStyle1;
		private TenTec.Windows.iGridLib.iGColHdrStyle colHdrStyle1;
		private TenTec.Windows.iGridLib.iGCellStyle cellStyle2;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData currencySearch;
		private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid picturesGrid;
		private TenTec.Windows.iGridLib.iGCellStyle gridCellStyle;
		private TenTec.Windows.iGridLib.iGColHdrStyle gridColHdrStyle;
		private TenTec.Windows.iGridLib.iGCellStyle gridRowTextCellStyle;
		private Dalratra.Controls.EnterDataDalratra.XtrDataCombo itemGroupCombo;
		private Dalratra.Controls.EnterData.EnterCheckBoxData onHandCheckBox;
		public string MainGroup;
		/// <summary>
		/// Built in the constructor from this form, englishTitleText and groupSearch, after
		/// InitializeComponent so both controls already exist.
		/// </summary>
		private ItemAccountLocker accountLocker;
		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then always defers to the
		/// base form for its own cleanup.
		/// </summary>
		protected override void Dispose(bool disposing )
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
		/// <summary>
		/// Layout is suspended on every container until the end so the many property changes apply
		/// in one pass. The three group boxes share location 125,61 and size 651x464, and only
		/// basicDataGroup starts visible, matching basicDataToggle.Value being true. Each
		/// SetChildIndex(…, 0) call moves that control to the front, so the last one called,
		/// BtnInsert, ends up frontmost.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssetsCards));
			securityComboBox = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
			codeText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			arabicTitleText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			englishTitleText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			navigationBar = new Dalratra.Controls.Ribbon.ObdavoNavigationBar();
			separator1 = new Elegant.Ui.Separator();
			basicDataToggle = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
			basicDataGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
			itemGroupCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
			currencySearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			mainAccountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			accumulatedAccountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			expirationAccountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			facilityAccountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			expensesAccountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			inflationMethodText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			deprecationMethodText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			inflationExpressionText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			furnitureText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			descriptionText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			machineryText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			vehiclesText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			equipmentText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			groupSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			separator2 = new Elegant.Ui.Separator();
			picturesToggle = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
			picturesGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
			onHandCheckBox = new Dalratra.Controls.EnterData.EnterCheckBoxData();
			picturesGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
			gridCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			gridColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			gridRowTextCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			separator3 = new Elegant.Ui.Separator();
			imageToggle = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
			imageGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
			browseButton = new Dalratra.Controls.Ribbon.ObdavoButton();
			pictureImage = new Dalratra.Controls.EnterData.EnterImageData();
			separator4 = new Elegant.Ui.Separator();
			cellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
			colHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			cellStyle2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			navigationBar.SuspendLayout();
			basicDataGroup.SuspendLayout();
			picturesGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)picturesGrid).BeginInit();
			imageGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pictureImage).BeginInit();
			this.SuspendLayout();
			// 
			// BtnClose
			// 
			BtnClose.Location = new System.Drawing.Point( 688, 532 );
			// 
			// BtnDelete
			// 
			BtnDelete.Location = new System.Drawing.Point( 594, 532 );
			// 
			// BtnUpdate
			// 
			BtnUpdate.Location = new System.Drawing.Point( 500, 532 );
			// 
			// BtnNew
			// 
			BtnNew.Location = new System.Drawing.Point( 406, 532 );
			// 
			// BtnInsert
			// 
			BtnInsert.Location = new System.Drawing.Point( 312, 532 );
			// 
			// BtnPrint
			// 
			BtnPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			BtnPrint.Location = new System.Drawing.Point( 9, 508 );
			BtnPrint.Size = new System.Drawing.Size( 88, 45 );
			// 
			// securityComboBox
			// 
			securityComboBox.DrawMode = System.Windows.Forms.DrawMode.Normal;
			securityComboBox.FormattingEnabled = false;
			securityComboBox.IsHided = false;
			securityComboBox.IsLookUp = false;
			securityComboBox.ItemHeight = 23;
			securityComboBox.ItemsList = null;
			securityComboBox.LabelEnglish = "Language";
			securityComboBox.LinkedList = "";
			securityComboBox.Location = new System.Drawing.Point( 271, 6 );
			securityComboBox.Name = "securityComboBox";
			securityComboBox.Size = new System.Drawing.Size( 189, 21 );
			securityComboBox.SpicialClass = false;
			securityComboBox.SpicialColor = false;
			securityComboBox.TabIndex = 20;
			// 
			// codeText
			// 
			codeText.ActivateAltAction = false;
			codeText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			codeText.CharsList = "";
			codeText.ClearOnNew = true;
			codeText.IsNeeded = true;
			codeText.IsUnique = true;
			codeText.LabelEnglish = "Code";
			codeText.Location = new System.Drawing.Point( 7, 6 );
			codeText.MaximumSize = new System.Drawing.Size( 287, 21 );
			codeText.MaxLength = 256;
			codeText.MinimumSize = new System.Drawing.Size( 100, 21 );
			codeText.Name = "codeText";
			codeText.RelatedLabel = null;
			codeText.ReserveWord = "";
			codeText.SaveInField = "ProductCode";
			codeText.Size = new System.Drawing.Size( 247, 21 );
			codeText.TabIndex = 21;
			codeText.ValueEquation = "";
			codeText.Word = "Code";
			// 
			// arabicTitleText
			// 
			arabicTitleText.ActivateAltAction = false;
			arabicTitleText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			arabicTitleText.CharsList = "";
			arabicTitleText.ClearOnNew = true;
			arabicTitleText.IsNeeded = false;
			arabicTitleText.IsUnique = true;
			arabicTitleText.LabelEnglish = "";
			arabicTitleText.Location = new System.Drawing.Point( 495, 37 );
			arabicTitleText.MaxLength = 256;
			arabicTitleText.MinimumSize = new System.Drawing.Size( 100, 21 );
			arabicTitleText.Name = "arabicTitleText";
			arabicTitleText.RelatedLabel = null;
			arabicTitleText.ReserveWord = "";
			arabicTitleText.SaveInField = "ArabicTitle";
			arabicTitleText.Size = new System.Drawing.Size( 275, 21 );
			arabicTitleText.TabIndex = 23;
			arabicTitleText.ValueEquation = "";
			arabicTitleText.Word = "";
			// 
			// englishTitleText
			// 
			englishTitleText.ActivateAltAction = false;
			englishTitleText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			englishTitleText.CharsList = "";
			englishTitleText.ClearOnNew = true;
			englishTitleText.IsNeeded = true;
			englishTitleText.IsUnique = true;
			englishTitleText.LabelEnglish = "Title";
			englishTitleText.Location = new System.Drawing.Point( 7, 37 );
			englishTitleText.MaxLength = 256;
			englishTitleText.MinimumSize = new System.Drawing.Size( 100, 21 );
			englishTitleText.Name = "englishTitleText";
			englishTitleText.RelatedLabel = null;
			englishTitleText.ReserveWord = "";
			englishTitleText.SaveInField = "EnglishTitle";
			englishTitleText.Size = new System.Drawing.Size( 453, 21 );
			englishTitleText.TabIndex = 22;
			englishTitleText.ValueEquation = "";
			englishTitleText.Word = "Title";
			// 
			// navigationBar
			// 
			navigationBar.BackColor = System.Drawing.Color.Transparent;
			navigationBar.Controls.Add( separator1 );
			navigationBar.Controls.Add( basicDataToggle );
			navigationBar.Controls.Add( separator2 );
			navigationBar.Controls.Add( picturesToggle );
			navigationBar.Controls.Add( separator3 );
			navigationBar.Controls.Add( imageToggle );
			navigationBar.Controls.Add( separator4 );
			navigationBar.Location = new System.Drawing.Point( 7, 69 );
			navigationBar.Name = "navigationBar";
			navigationBar.Size = new System.Drawing.Size( 115, 277 );
			navigationBar.TabIndex = 24;
			navigationBar.Text = "navigationBar";
			navigationBar.UseExtendedControls = false;
			navigationBar.UseProgramStyle = false;
			navigationBar.UseSeparatorsInMenus = false;
			// 
			// separator1
			// 
			separator1.Location = new System.Drawing.Point( 2, 2 );
			separator1.Name = "separator1";
			separator1.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
			separator1.Size = new System.Drawing.Size( 111, 5 );
			separator1.TabIndex = 8;
			// 
			// basicDataToggle
			// 
			basicDataToggle.Location = new System.Drawing.Point( 2, 9 );
			basicDataToggle.MyGroupBox = basicDataGroup;
			basicDataToggle.Name = "basicDataToggle";
			basicDataToggle.Value = true;
			basicDataToggle.Size = new System.Drawing.Size( 111, 28 );
			basicDataToggle.SmallImages.Images.AddRange( new Elegant.Ui.ControlImage[] { new Elegant.Ui.ControlImage( "Normal", ( (System.Drawing.Image)( resources.GetObject( "basicDataToggle.SmallImages.Images" ) ) ) ) } );
			basicDataToggle.TabIndex = 1;
			basicDataToggle.Text = "Basic data";
			basicDataToggle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			basicDataToggle.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			basicDataToggle.Word = "Basic data";
			// 
			// basicDataGroup
			// 
			basicDataGroup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			basicDataGroup.BackColor = System.Drawing.Color.Transparent;
			basicDataGroup.Controls.Add( itemGroupCombo );
			basicDataGroup.Controls.Add( currencySearch );
			basicDataGroup.Controls.Add( mainAccountSearch );
			basicDataGroup.Controls.Add( accumulatedAccountSearch );
			basicDataGroup.Controls.Add( expirationAccountSearch );
			basicDataGroup.Controls.Add( facilityAccountSearch );
			basicDataGroup.Controls.Add( expensesAccountSearch );
			basicDataGroup.Controls.Add( inflationMethodText );
			basicDataGroup.Controls.Add( deprecationMethodText );
			basicDataGroup.Controls.Add( inflationExpressionText );
			basicDataGroup.Controls.Add( furnitureText );
			basicDataGroup.Controls.Add( descriptionText );
			basicDataGroup.Controls.Add( machineryText );
			basicDataGroup.Controls.Add( vehiclesText );
			basicDataGroup.Controls.Add( equipmentText );
			basicDataGroup.Controls.Add( groupSearch );
			basicDataGroup.Location = new System.Drawing.Point( 125, 61 );
			basicDataGroup.Name = "basicDataGroup";
			basicDataGroup.RelatedControl = null;
			basicDataGroup.ReplasmentLabel = "";
			basicDataGroup.Size = new System.Drawing.Size( 651, 464 );
			basicDataGroup.TabIndex = 26;
			basicDataGroup.UseProgramStyle = false;
			basicDataGroup.Word = "";
			// 
			// itemGroupCombo
			// 
			itemGroupCombo.ClearOnNew = false;
			itemGroupCombo.DataValue = null;
			itemGroupCombo.DefaultValue = null;
			itemGroupCombo.DisplayMemberIsTerm = false;
			itemGroupCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
			itemGroupCombo.FormattingEnabled = false;
			itemGroupCombo.IsHided = false;
			itemGroupCombo.IsLookUp = false;
			itemGroupCombo.IsNeeded = true;
			itemGroupCombo.ItemsList = null;
			itemGroupCombo.LabelEnglish = "Item group";
			itemGroupCombo.LinkedList = "";
			itemGroupCombo.Location = new System.Drawing.Point( 370, 86 );
			itemGroupCombo.MinimumSize = new System.Drawing.Size( 150, 21 );
			itemGroupCombo.Name = "itemGroupCombo";
			itemGroupCombo.OrderField = "GroupNumber";
			itemGroupCombo.ReserveWord = "";
			itemGroupCombo.SaveInField = "ItemGroup";
			itemGroupCombo.SearchCondition = "";
			itemGroupCombo.Size = new System.Drawing.Size( 261, 21 );
			itemGroupCombo.SpicialColor = false;
			itemGroupCombo.SourceStatement = "";
			itemGroupCombo.TabIndex = 15;
			itemGroupCombo.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
			itemGroupCombo.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
			itemGroupCombo.Word = "Item group";
			// 
			// currencySearch
			// 
			currencySearch.ClearOnNew = true;
			currencySearch.CostomFilter = CustomSecurityFilter.NeedToSet;
			currencySearch.DefaultValue = "";
			currencySearch.IsNeeded = false;
			currencySearch.IsUnique = false;
			currencySearch.LabelEnglish = "Currency";
			currencySearch.Location = new System.Drawing.Point( 15, 120 );
			currencySearch.MaxLength = 256;
			currencySearch.Name = "currencySearch";
			currencySearch.RelatedLabel = null;
			currencySearch.SaveInField = "CurrencyField";
			currencySearch.SearchAutoType = ICardType.Currency;
			currencySearch.SearchCondition = "";
			currencySearch.SearchType = Dalratra.Controls.SearchType.Normal;
			currencySearch.Size = new System.Drawing.Size( 342, 21 );
			currencySearch.TabIndex = 14;
			currencySearch.Value = "";
			currencySearch.ValueEquation = "";
			currencySearch.Word = "Currency";
			// 
			// mainAccountSearch
			// 
			mainAccountSearch.ClearOnNew = true;
			mainAccountSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
			mainAccountSearch.DefaultValue = "";
			mainAccountSearch.IsNeeded = false;
			mainAccountSearch.IsUnique = false;
			mainAccountSearch.LabelEnglish = "";
			mainAccountSearch.Location = new System.Drawing.Point( 332, 291 );
			mainAccountSearch.MaxLength = 256;
			mainAccountSearch.Name = "mainAccountSearch";
			mainAccountSearch.RelatedLabel = null;
			mainAccountSearch.SaveInField = "MainAccount";
			mainAccountSearch.SearchAutoType = ICardType.Category;
			mainAccountSearch.SearchCondition = "";
			mainAccountSearch.SearchType = Dalratra.Controls.SearchType.Normal;
			mainAccountSearch.Size = new System.Drawing.Size( 284, 21 );
			mainAccountSearch.TabIndex = 13;
			mainAccountSearch.Value = "";
			mainAccountSearch.ValueEquation = "";
			mainAccountSearch.Word = "";
			// 
			// accumulatedAccountSearch
			// 
			accumulatedAccountSearch.ClearOnNew = true;
			accumulatedAccountSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
			accumulatedAccountSearch.DefaultValue = "";
			accumulatedAccountSearch.IsNeeded = false;
			accumulatedAccountSearch.IsUnique = false;
			accumulatedAccountSearch.LabelEnglish = "";
			accumulatedAccountSearch.Location = new System.Drawing.Point( 332, 257 );
			accumulatedAccountSearch.MaxLength = 256;
			accumulatedAccountSearch.Name = "accumulatedAccountSearch";
			accumulatedAccountSearch.RelatedLabel = null;
			accumulatedAccountSearch.SaveInField = "AccumulatedAccount";
			accumulatedAccountSearch.SearchAutoType = ICardType.Category;
			accumulatedAccountSearch.SearchCondition = "";
			accumulatedAccountSearch.SearchType = Dalratra.Controls.SearchType.Normal;
			accumulatedAccountSearch.Size = new System.Drawing.Size( 284, 21 );
			accumulatedAccountSearch.TabIndex = 13;
			accumulatedAccountSearch.Value = "";
			accumulatedAccountSearch.ValueEquation = "";
			accumulatedAccountSearch.Word = "";
			// 
			// expirationAccountSearch
			// 
			expirationAccountSearch.ClearOnNew = true;
			expirationAccountSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
			expirationAccountSearch.DefaultValue = "";
			expirationAccountSearch.IsNeeded = false;
			expirationAccountSearch.IsUnique = false;
			expirationAccountSearch.LabelEnglish = "";
			expirationAccountSearch.Location = new System.Drawing.Point( 15, 325 );
			expirationAccountSearch.MaxLength = 256;
			expirationAccountSearch.Name = "expirationAccountSearch";
			expirationAccountSearch.RelatedLabel = null;
			expirationAccountSearch.SaveInField = "ExprationAccount";
			expirationAccountSearch.SearchAutoType = ICardType.Category;
			expirationAccountSearch.SearchCondition = "";
			expirationAccountSearch.SearchType = Dalratra.Controls.SearchType.Normal;
			expirationAccountSearch.Size = new System.Drawing.Size( 284, 21 );
			expirationAccountSearch.TabIndex = 13;
			expirationAccountSearch.Value = "";
			expirationAccountSearch.ValueEquation = "";
			expirationAccountSearch.Word = "";
			// 
			// facilityAccountSearch
			// 
			facilityAccountSearch.ClearOnNew = true;
			facilityAccountSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
			facilityAccountSearch.DefaultValue = "";
			facilityAccountSearch.IsNeeded = false;
			facilityAccountSearch.IsUnique = false;
			facilityAccountSearch.LabelEnglish = "";
			facilityAccountSearch.Location = new System.Drawing.Point( 15, 291 );
			facilityAccountSearch.MaxLength = 256;
			facilityAccountSearch.Name = "facilityAccountSearch";
			facilityAccountSearch.RelatedLabel = null;
			facilityAccountSearch.SaveInField = "FacilityAcount";
			facilityAccountSearch.SearchAutoType = ICardType.Category;
			facilityAccountSearch.SearchCondition = "";
			facilityAccountSearch.SearchType = Dalratra.Controls.SearchType.Normal;
			facilityAccountSearch.Size = new System.Drawing.Size( 284, 21 );
			facilityAccountSearch.TabIndex = 13;
			facilityAccountSearch.Value = "";
			facilityAccountSearch.ValueEquation = "";
			facilityAccountSearch.Word = "";
			// 
			// expensesAccountSearch
			// 
			expensesAccountSearch.ClearOnNew = true;
			expensesAccountSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
			expensesAccountSearch.DefaultValue = "";
			expensesAccountSearch.IsNeeded = false;
			expensesAccountSearch.IsUnique = false;
			expensesAccountSearch.LabelEnglish = "";
			expensesAccountSearch.Location = new System.Drawing.Point( 15, 257 );
			expensesAccountSearch.MaxLength = 256;
			expensesAccountSearch.Name = "expensesAccountSearch";
			expensesAccountSearch.RelatedLabel = null;
			expensesAccountSearch.SaveInField = "ExpensesAccount";
			expensesAccountSearch.SearchAutoType = ICardType.Category;
			expensesAccountSearch.SearchCondition = "";
			expensesAccountSearch.SearchType = Dalratra.Controls.SearchType.Normal;
			expensesAccountSearch.Size = new System.Drawing.Size( 284, 21 );
			expensesAccountSearch.TabIndex = 13;
			expensesAccountSearch.Value = "";
			expensesAccountSearch.ValueEquation = "";
			expensesAccountSearch.Word = "";
			// 
			// inflationMethodText
			// 
			inflationMethodText.ActivateAltAction = false;
			inflationMethodText.CharsList = "";
			inflationMethodText.ClearOnNew = true;
			inflationMethodText.IsNeeded = false;
			inflationMethodText.IsUnique = false;
			inflationMethodText.LabelEnglish = "";
			inflationMethodText.Location = new System.Drawing.Point( 332, 223 );
			inflationMethodText.MaximumSize = new System.Drawing.Size( 298, 21 );
			inflationMethodText.MaxLength = 256;
			inflationMethodText.MinimumSize = new System.Drawing.Size( 100, 21 );
			inflationMethodText.Name = "inflationMethodText";
			inflationMethodText.RelatedLabel = null;
			inflationMethodText.ReserveWord = "";
			inflationMethodText.SaveInField = "InflationMethodExpression";
			inflationMethodText.Size = new System.Drawing.Size( 284, 21 );
			inflationMethodText.TabIndex = 11;
			inflationMethodText.ValueEquation = "";
			inflationMethodText.Word = "";
			// 
			// deprecationMethodText
			// 
			deprecationMethodText.ActivateAltAction = false;
			deprecationMethodText.CharsList = "";
			deprecationMethodText.ClearOnNew = true;
			deprecationMethodText.IsNeeded = false;
			deprecationMethodText.IsUnique = false;
			deprecationMethodText.LabelEnglish = "";
			deprecationMethodText.Location = new System.Drawing.Point( 332, 189 );
			deprecationMethodText.MaximumSize = new System.Drawing.Size( 298, 21 );
			deprecationMethodText.MaxLength = 256;
			deprecationMethodText.MinimumSize = new System.Drawing.Size( 100, 21 );
			deprecationMethodText.Name = "deprecationMethodText";
			deprecationMethodText.RelatedLabel = null;
			deprecationMethodText.ReserveWord = "";
			deprecationMethodText.SaveInField = "DeprecationMethodExpression";
			deprecationMethodText.Size = new System.Drawing.Size( 284, 21 );
			deprecationMethodText.TabIndex = 10;
			deprecationMethodText.ValueEquation = "";
			deprecationMethodText.Word = "";
			// 
			// inflationExpressionText
			// 
			inflationExpressionText.ActivateAltAction = false;
			inflationExpressionText.CharsList = "";
			inflationExpressionText.ClearOnNew = true;
			inflationExpressionText.IsNeeded = false;
			inflationExpressionText.IsUnique = false;
			inflationExpressionText.LabelEnglish = "";
			inflationExpressionText.Location = new System.Drawing.Point( 15, 223 );
			inflationExpressionText.MaximumSize = new System.Drawing.Size( 298, 21 );
			inflationExpressionText.MaxLength = 256;
			inflationExpressionText.MinimumSize = new System.Drawing.Size( 100, 21 );
			inflationExpressionText.Name = "inflationExpressionText";
			inflationExpressionText.RelatedLabel = null;
			inflationExpressionText.ReserveWord = "";
			inflationExpressionText.SaveInField = "InflationExp";
			inflationExpressionText.Size = new System.Drawing.Size( 284, 21 );
			inflationExpressionText.TabIndex = 9;
			inflationExpressionText.ValueEquation = "";
			inflationExpressionText.Word = "";
			// 
			// furnitureText
			// 
			furnitureText.ActivateAltAction = false;
			furnitureText.CharsList = "";
			furnitureText.ClearOnNew = true;
			furnitureText.IsNeeded = false;
			furnitureText.IsUnique = false;
			furnitureText.LabelEnglish = "Furniture";
			furnitureText.Location = new System.Drawing.Point( 15, 189 );
			furnitureText.MaximumSize = new System.Drawing.Size( 298, 21 );
			furnitureText.MaxLength = 256;
			furnitureText.MinimumSize = new System.Drawing.Size( 100, 21 );
			furnitureText.Name = "furnitureText";
			furnitureText.RelatedLabel = null;
			furnitureText.ReserveWord = "";
			furnitureText.SaveInField = "Furmitures";
			furnitureText.Size = new System.Drawing.Size( 284, 21 );
			furnitureText.TabIndex = 8;
			furnitureText.ValueEquation = "";
			furnitureText.Word = "Furniture";
			// 
			// descriptionText
			// 
			descriptionText.ActivateAltAction = false;
			descriptionText.CharsList = "";
			descriptionText.ClearOnNew = true;
			descriptionText.IsNeeded = false;
			descriptionText.IsUnique = false;
			descriptionText.LabelEnglish = "";
			descriptionText.Location = new System.Drawing.Point( 15, 19 );
			descriptionText.MaxLength = 256;
			descriptionText.MinimumSize = new System.Drawing.Size( 100, 21 );
			descriptionText.Name = "descriptionText";
			descriptionText.RelatedLabel = null;
			descriptionText.ReserveWord = "";
			descriptionText.SaveInField = "Description";
			descriptionText.Size = new System.Drawing.Size( 616, 21 );
			descriptionText.TabIndex = 0;
			descriptionText.ValueEquation = "";
			descriptionText.Word = "";
			// 
			// machineryText
			// 
			machineryText.ActivateAltAction = false;
			machineryText.CharsList = "";
			machineryText.ClearOnNew = true;
			machineryText.IsNeeded = false;
			machineryText.IsUnique = false;
			machineryText.LabelEnglish = "";
			machineryText.Location = new System.Drawing.Point( 15, 154 );
			machineryText.MaxLength = 256;
			machineryText.MinimumSize = new System.Drawing.Size( 100, 21 );
			machineryText.Name = "machineryText";
			machineryText.RelatedLabel = null;
			machineryText.ReserveWord = "";
			machineryText.SaveInField = "Machinery";
			machineryText.Size = new System.Drawing.Size( 616, 21 );
			machineryText.TabIndex = 7;
			machineryText.ValueEquation = "";
			machineryText.Word = "";
			// 
			// vehiclesText
			// 
			vehiclesText.ActivateAltAction = false;
			vehiclesText.CharsList = "";
			vehiclesText.ClearOnNew = true;
			vehiclesText.IsNeeded = false;
			vehiclesText.IsUnique = false;
			vehiclesText.LabelEnglish = "Vehicles";
			vehiclesText.Location = new System.Drawing.Point( 15, 86 );
			vehiclesText.MaxLength = 256;
			vehiclesText.MinimumSize = new System.Drawing.Size( 100, 21 );
			vehiclesText.Name = "vehiclesText";
			vehiclesText.RelatedLabel = null;
			vehiclesText.ReserveWord = "";
			vehiclesText.SaveInField = "Vehicles";
			vehiclesText.Size = new System.Drawing.Size( 342, 21 );
			vehiclesText.TabIndex = 3;
			vehiclesText.ValueEquation = "";
			vehiclesText.Word = "Vehicles";
			// 
			// equipmentText
			// 
			equipmentText.ActivateAltAction = false;
			equipmentText.CharsList = "";
			equipmentText.ClearOnNew = true;
			equipmentText.IsNeeded = false;
			equipmentText.IsUnique = false;
			equipmentText.LabelEnglish = "Equipment";
			equipmentText.Location = new System.Drawing.Point( 17, 359 );
			equipmentText.MaximumSize = new System.Drawing.Size( 604, 80 );
			equipmentText.MaxLength = 256;
			equipmentText.MinimumSize = new System.Drawing.Size( 100, 21 );
			equipmentText.Multiline = true;
			equipmentText.Name = "equipmentText";
			equipmentText.RelatedLabel = null;
			equipmentText.ReserveWord = "";
			equipmentText.SaveInField = "Equipment";
			equipmentText.Size = new System.Drawing.Size( 604, 80 );
			equipmentText.TabIndex = 12;
			equipmentText.ValueEquation = "";
			equipmentText.Word = "Equipment";
			// 
			// groupSearch
			// 
			groupSearch.ClearOnNew = false;
			groupSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
			groupSearch.DefaultValue = "";
			groupSearch.IsNeeded = true;
			groupSearch.IsUnique = false;
			groupSearch.LabelEnglish = "Group";
			groupSearch.Location = new System.Drawing.Point( 15, 53 );
			groupSearch.MaxLength = 256;
			groupSearch.Name = "groupSearch";
			groupSearch.RelatedLabel = null;
			groupSearch.SaveInField = "GroupNumber";
			groupSearch.SearchAutoType = ICardType.AssetsGroups;
			groupSearch.SearchCondition = "";
			groupSearch.SearchType = Dalratra.Controls.SearchType.Normal;
			groupSearch.Size = new System.Drawing.Size( 342, 21 );
			groupSearch.TabIndex = 1;
			groupSearch.Value = "";
			groupSearch.ValueEquation = "";
			groupSearch.Word = "Group";
			groupSearch.ValueChanged += new System.EventHandler(this.OnGroupValueChanged);
			// 
			// separator2
			// 
			separator2.Location = new System.Drawing.Point( 2, 39 );
			separator2.Name = "separator2";
			separator2.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
			separator2.Size = new System.Drawing.Size( 111, 5 );
			separator2.TabIndex = 2;
			// 
			// picturesToggle
			// 
			picturesToggle.Location = new System.Drawing.Point( 2, 46 );
			picturesToggle.MyGroupBox = picturesGroup;
			picturesToggle.Name = "picturesToggle";
			picturesToggle.Size = new System.Drawing.Size( 111, 28 );
			picturesToggle.SmallImages.Images.AddRange( new Elegant.Ui.ControlImage[] { new Elegant.Ui.ControlImage( "Normal", ( (System.Drawing.Image)( resources.GetObject( "picturesToggle.SmallImages.Images" ) ) ) ) } );
			picturesToggle.TabIndex = 3;
			picturesToggle.Text = "Pictures";
			picturesToggle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			picturesToggle.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			picturesToggle.Word = "Pictures";
			// 
			// picturesGroup
			// 
			picturesGroup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			picturesGroup.BackColor = System.Drawing.Color.Transparent;
			picturesGroup.Controls.Add( onHandCheckBox );
			picturesGroup.Controls.Add( picturesGrid );
			picturesGroup.Location = new System.Drawing.Point( 125, 61 );
			picturesGroup.Name = "picturesGroup";
			picturesGroup.RelatedControl = null;
			picturesGroup.ReplasmentLabel = "";
			picturesGroup.Size = new System.Drawing.Size( 651, 464 );
			picturesGroup.TabIndex = 27;
			picturesGroup.UseProgramStyle = false;
			picturesGroup.Visible = false;
			picturesGroup.Word = "";
			// 
			// onHandCheckBox
			// 
			onHandCheckBox.CommandKey = "";
			onHandCheckBox.DefaultValue = false;
			onHandCheckBox.Location = new System.Drawing.Point( 9, 17 );
			onHandCheckBox.Name = "onHandCheckBox";
			onHandCheckBox.SaveInField = "IsOnHand";
			onHandCheckBox.Size = new System.Drawing.Size( 175, 21 );
			onHandCheckBox.TabIndex = 3;
			onHandCheckBox.Text = "On hand, not saved";
			onHandCheckBox.Value = 0;
			onHandCheckBox.Word = "On hand, not saved";
			// 
			// picturesGrid
			// 
			picturesGrid.AfectRowSaveEvent = false;
			picturesGrid.AllowAddRows = true;
			picturesGrid.AllowDeleteRows = true;
			picturesGrid.AllowUserToSortData = true;
			picturesGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			picturesGrid.AutoLoadData = true;
			picturesGrid.AutoSaveData = true;
			picturesGrid.BackColor = System.Drawing.Color.WhiteSmoke;
			picturesGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
			picturesGrid.ClearOnNew = true;
			picturesGrid.CurrencyField = "";
			picturesGrid.CustomShowSource = "";
			this.picturesGrid.DefCol.CellStyle = gridCellStyle;
			this.picturesGrid.DefCol.ColHdrStyle = gridColHdrStyle;
			this.picturesGrid.Header.Height = 20;
			picturesGrid.IsNeeded = false;
			picturesGrid.Location = new System.Drawing.Point( 9, 47 );
			picturesGrid.MainField = "att";
			picturesGrid.MinRowsCount = 100;
			picturesGrid.Name = "picturesGrid";
			picturesGrid.NeedToSetChange = true;
			picturesGrid.ReadOnly = false;
			picturesGrid.RecordGuideField = "";
			this.picturesGrid.RowTextCol.CellStyle = gridRowTextCellStyle;
			picturesGrid.SaveinTable = "AssetsCardPictures";
			picturesGrid.ShowingAlerts = false;
			picturesGrid.ShowNumbers = true;
			picturesGrid.Size = new System.Drawing.Size( 633, 407 );
			picturesGrid.TabIndex = 0;
			picturesGrid.SkipNeedToSet = null;
			picturesGrid.UseProgramStyle = true;
			picturesGrid.WindowKey = "";
			picturesGrid.Word = "";
			picturesGrid.ColVisibleChanged += new Dalratra.Controls.EnterData.ColEventHandler(this.OnGridColVisibleChanged);
			// 
			// separator3
			// 
			separator3.Location = new System.Drawing.Point( 2, 76 );
			separator3.Name = "separator3";
			separator3.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
			separator3.Size = new System.Drawing.Size( 111, 5 );
			separator3.TabIndex = 4;
			// 
			// imageToggle
			// 
			imageToggle.Location = new System.Drawing.Point( 2, 83 );
			imageToggle.MyGroupBox = imageGroup;
			imageToggle.Name = "imageToggle";
			imageToggle.Size = new System.Drawing.Size( 111, 28 );
			imageToggle.SmallImages.Images.AddRange( new Elegant.Ui.ControlImage[] { new Elegant.Ui.ControlImage( "Normal", ( (System.Drawing.Image)( resources.GetObject( "imageToggle.SmallImages.Images" ) ) ) ) } );
			imageToggle.TabIndex = 7;
			imageToggle.Text = "Comments";
			imageToggle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			imageToggle.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			imageToggle.Word = "Comments";
			// 
			// imageGroup
			// 
			imageGroup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			imageGroup.BackColor = System.Drawing.Color.Transparent;
			imageGroup.Controls.Add( browseButton );
			imageGroup.Controls.Add( pictureImage );
			imageGroup.Location = new System.Drawing.Point( 125, 61 );
			imageGroup.Name = "imageGroup";
			imageGroup.RelatedControl = null;
			imageGroup.ReplasmentLabel = "";
			imageGroup.Size = new System.Drawing.Size( 651, 464 );
			imageGroup.TabIndex = 25;
			imageGroup.UseProgramStyle = false;
			imageGroup.Visible = false;
			imageGroup.Word = "";
			// 
			// browseButton
			// 
			browseButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
			browseButton.Location = new System.Drawing.Point( 495, 18 );
			browseButton.MyCommand = "";
			browseButton.Name = "browseButton";
			browseButton.Size = new System.Drawing.Size( 134, 82 );
			browseButton.StartLocation = new System.Drawing.Point( 0, 0 );
			browseButton.TabIndex = 30;
			browseButton.Text = "Browse...";
			browseButton.Word = "Browse...";
			// 
			// pictureImage
			// 
			pictureImage.BackColor = System.Drawing.Color.Transparent;
			pictureImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			pictureImage.BrowseButton = browseButton;
			pictureImage.FileType = 0;
			pictureImage.ImageLocation = "";
			pictureImage.Location = new System.Drawing.Point( 15, 18 );
			pictureImage.MyFunction = "";
			pictureImage.Name = "pictureImage";
			pictureImage.SaveInField = "Picture";
			pictureImage.Size = new System.Drawing.Size( 474, 428 );
			pictureImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			pictureImage.TabIndex = 29;
			pictureImage.Word = "Browse...";
			// 
			// separator4
			// 
			separator4.Location = new System.Drawing.Point( 2, 113 );
			separator4.Name = "separator4";
			separator4.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
			separator4.Size = new System.Drawing.Size( 111, 5 );
			separator4.TabIndex = 0;
			// 
			// AssetsCards
			// 
			this.AllowPrinting = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 784, 562 );
			this.Controls.Add( navigationBar );
			this.Controls.Add( codeText );
			this.Controls.Add( arabicTitleText );
			this.Controls.Add( englishTitleText );
			this.Controls.Add( securityComboBox );
			this.Controls.Add( picturesGroup );
			this.Controls.Add( imageGroup );
			this.Controls.Add( basicDataGroup );
			this.Name = "AssetsCards";
			this.SaveInTable = "AssetsCards";
			this.Text = "Assets Card";
			this.Word = "Assets Card";
			this.FormWillBeLoad += new System.EventHandler(this.OnFormWillBeLoad);
			this.Load += new System.EventHandler(this.AssetsCards_Load);
			this.DataRecordNew += new System.EventHandler(this.OnDataRecordNew);
			this.FormLoaded += new System.EventHandler(this.OnFormLoaded);
			this.Controls.SetChildIndex( this.basicDataGroup, 0 );
			this.Controls.SetChildIndex( this.imageGroup, 0 );
			this.Controls.SetChildIndex( this.picturesGroup, 0 );
			this.Controls.SetChildIndex( this.securityComboBox, 0 );
			this.Controls.SetChildIndex( this.englishTitleText, 0 );
			this.Controls.SetChildIndex( this.arabicTitleText, 0 );
			this.Controls.SetChildIndex( this.codeText, 0 );
			this.Controls.SetChildIndex( this.navigationBar, 0 );
			this.Controls.SetChildIndex( this.BtnClose, 0 );
			this.Controls.SetChildIndex( this.BtnPrint, 0 );
			this.Controls.SetChildIndex( this.BtnDelete, 0 );
			this.Controls.SetChildIndex( this.BtnUpdate, 0 );
			this.Controls.SetChildIndex( this.BtnNew, 0 );
			this.Controls.SetChildIndex( this.BtnInsert, 0 );
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			navigationBar.ResumeLayout( false );
			navigationBar.PerformLayout();
			basicDataGroup.ResumeLayout( false );
			basicDataGroup.PerformLayout();
			picturesGroup.ResumeLayout( false );
			((System.ComponentModel.ISupportInitialize)picturesGrid).EndInit();
			imageGroup.ResumeLayout( false );
			((System.ComponentModel.ISupportInitialize)pictureImage).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		/// <summary>
		/// InitializeComponent must run before the following lines, because they touch BtnPrint,
		/// KeysToSave and the controls handed to ItemAccountLocker. The KeysToSave entry maps the
		/// AssetsGroup key to the GroupNumber column that groupSearch saves into.
		/// </summary>
		public AssetsCards()
		{
			this.MainGroup = "";
			this.InitializeComponent();
			this.BtnPrint.Image = Dalratra.Classes.ProgramResource.BTPrint1;
			this.KeysToSave[ "AssetsGroup" ] = "GroupNumber";
			this.CardSecurityType = CardSecurityType.Card;
			this.SecurityCardName = "";
			this.accountLocker = new ItemAccountLocker(this, englishTitleText, groupSearch);
		}

		/// <summary>
		/// Each account filter option is applied only when its text is longer than five characters,
		/// so a filter of exactly five characters is ignored. An applied filter ends with " And ",
		/// so it joins in front of whatever condition the search control adds.
		/// </summary>
		private void OnFormWillBeLoad( object sender, EventArgs e )
		{
			Functions.ExcuteThis(string.Concat( "ItemGroup", AssetsTools.AssetsGroup, "" ));
			string filter = "";
			filter = DatabaseProperties.GetGuidOption(DatabaseProperties.GlobalProperties.MainAccountFilter);
			if (Functions.TextLength(filter) > 5) mainAccountSearch.SearchCondition = string.Concat( "", filter, " And " );
			filter = DatabaseProperties.GetGuidOption(DatabaseProperties.GlobalProperties.AccumulatedAccountFilter);
			if (Functions.TextLength(filter) > 5) accumulatedAccountSearch.SearchCondition = string.Concat( "", filter, " And " );
			filter = DatabaseProperties.GetGuidOption(DatabaseProperties.GlobalProperties.ExpirationAccountFilter);
			if (Functions.TextLength(filter) > 5) expirationAccountSearch.SearchCondition = string.Concat( "", filter, " And " );
			filter = DatabaseProperties.GetGuidOption(DatabaseProperties.GlobalProperties.ExpensesAccountFilter);
			if (Functions.TextLength(filter) > 5) expensesAccountSearch.SearchCondition = string.Concat( "", filter, " And " );
			filter = DatabaseProperties.GetGuidOption(DatabaseProperties.GlobalProperties.FacilityAccountFilter);
			if (Functions.TextLength(filter) > 5) facilityAccountSearch.SearchCondition = string.Concat( "", filter, " And " );
			// PrepareGrids appends a key and columns each time it runs, so it is called once,
			// here.
			PrepareGrids();
		}

		private void OnDataRecordNew( object sender, EventArgs e )
		{
			UpdateProductCode();
		}
		#region  Functions
		/// <summary>
		/// Skipped while InShowData is set, so loading an existing record keeps its stored code.
		/// With a group value, the code comes from DatabaseValues.NewProductCode(group, 1). With an
		/// empty group value, the code is cleared.
		/// </summary>
		private void UpdateProductCode()
		{
			if ((!InShowData))
			{
				if (Functions.TextLength(groupSearch.Value )> 0) codeText.Text = DatabaseValues.NewProductCode( groupSearch.Value , 1); else codeText.Text = "";
			}
		}
		#endregion

		/// <summary>
		/// Raised by groupSearch.ValueChanged, so picking another group recalculates the code for
		/// an unsaved record.
		/// </summary>
		private void OnGroupValueChanged( object sender, EventArgs e )
		{
			UpdateProductCode();
		}
		#region  Functions
		/// <summary>
		/// Registers att, shown as File, as a grid key before the columns are added, then calls
		/// ResetExtraKeys. The Category column uses the ItemsAllAccounts option as a filter, with "
		/// And " appended only when that option has text. The Type list begins with an empty value,
		/// so a row can leave its type unset.
		/// </summary>
		public void PrepareGrids()
		{
			picturesGrid.KeysToSave.Add(new TowStringsValue("att", "File"));
			picturesGrid.ResetExtraKeys();
			string filter = DatabaseProperties.GeneralProperties.GetKey( "ItemsAllAccounts" );
			if (!Functions.NoText( filter )) filter = string.Concat( "", filter, " And " );
			picturesGrid.AddSearchColumn("Category","Category", true, ICardType.Category, 120, "", null, "", "", filter);
			XtrGridTools.AddScriptCol(picturesGrid,"att","File","",120,true,AssetsTools.AssetsFunctions());
			picturesGrid.AddNumber("ord","Order",false,100,"","",null,"",0d,"");
			List<TowStringsValue> typeList = new List<TowStringsValue>();
			typeList.Add(new TowStringsValue(String.Empty, Global.Words.AA.WordEmptyOne.Key));
			typeList.Add(new TowStringsValue("fl", "Flash"));
			typeList.Add(new TowStringsValue("im", "Image"));
			XtrGridTools.AddComo(picturesGrid,"ty","Type",100, typeList,true);
			picturesGrid.AddNumber("iv","Visible",false,150,"","",null,"",0d,"");
			List<TowStringsValue> statusList = new List<TowStringsValue>();
			statusList.Add(new TowStringsValue("live", "Live"));
			statusList.Add(new TowStringsValue("arc", "Archived"));
			XtrGridTools.AddComo(picturesGrid,"st","Status",100,statusList,true);
			picturesGrid.AddSearchColumn("ki","ClassAccSetting",false,ICardType.NormalAccounts);
			picturesGrid.AddSearchColumn("aa","AccumulatedDeprecation",false,ICardType.NormalAccounts);
			picturesGrid.AddSearchColumn("kk","DeprecationAccount",false,ICardType.CostCenters);
			picturesGrid.AddSearchColumn("curr","Currency",false ,ICardType.Currency);
		}
		#endregion

		private void AssetsCards_Load( object sender, EventArgs e )
		{
		}

		private void OnGridColVisibleChanged( object sender, ColEventArgs e )
		{
		}

		/// <summary>
		/// Builds a two-row lookup: code 1 for a fixed amount and code 0 for an expressed manner
		/// and percentage. Its numeric Code column matches the combo's Number value member type.
		/// DisplayMember and ValueMember are set before DataSource so that the binding uses them.
		/// groupSearch then takes its default group from a database option.
		/// </summary>
		private void OnFormLoaded( object sender, EventArgs e )
		{
			System.Data.DataTable table = new System.Data.DataTable();
			table.Columns.Add(new System.Data.DataColumn("Code", typeof( byte)));
			table.Columns.Add(new System.Data.DataColumn("Name", typeof( string)));
			table.Rows.Add(1,Translator.Term("Fixed amount"));
			table.Rows.Add(0,Translator.Term("Expressed in manner and percentage"));
			itemGroupCombo.DisplayMember = "Name";
			itemGroupCombo.ValueMember = "Code";
			itemGroupCombo.DataSource = table;
			groupSearch.DefaultValue = DatabaseProperties.GetGuidOption(DatabaseProperties.GlobalProperties.DefaultAssetsGroup);
		}
	}
}
