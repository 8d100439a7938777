/*
 * Builds the screen of a data-entry form derived from FormDataEntryDalratra. InitializeComponent
 * creates each control, then gives it a name, size and tab index, and adds it to the form's
 * Controls collection. After that it hooks the check-box, panel-expand, button-click and
 * FormLoaded events to handler methods of the class. Layout is suspended while this happens and is
 * resumed once with ResumeLayout(false) followed by PerformLayout. The non-visual fields (tables,
 * column collections, flags, state records) are not set here. Dispose releases the components
 * container and then hands off to the base form.
 */
using System.ComponentModel;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using static Dalratra.Controls.EnterDataXtra.XtrRadioButton;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class FrmBillsTypes : FormDataEntryDalratra
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        // Fields the pieces use that no declaration held. The FlagCheckBoxes keys' texts are not in the tree, so each
        // key holds its own name.
        private BoolAnd5StringsInt EditResult;
        /// <summary>
        /// These four are compile-time constants, so they can be used as case labels or attribute
        /// arguments. Renaming an identifier leaves the key text unchanged, but editing a value
        /// changes the key everywhere it is used.
        /// </summary>
        private const string _MakeInvS = "_MakeInvS";
        private const string _HasPaysS = "_HasPaysS";
        private const string _StopChargeS = "_StopChargeS";
        private const string _AutoIncreasesS = "_AutoIncreasesS";

        private XtrDataText NameText;

        /// <summary>
        /// The iGrid cell and header style fields are never created in InitializeComponent, so they
        /// are null until some other method in the class assigns them.
        /// </summary>
        private iGCellStyle CellStyleOne;

        private iGColHdrStyle ColHdrStyleOne;

        private iGCellStyle CellStyleTwo;

        private XtrDataText BillTypes_Desc;

        /// <summary>
        /// Most controls follow one grid. X is 10 for the left column and 320 for the right. Rows
        /// are 27 pixels apart, starting at Y 10. Each control is 300 by 21. For example, the
        /// second row is at Y 37.
        /// </summary>
        private XtrTabPanel BillsExplorer;

        private XtrAnderControlList Essentialdata;

        /// <summary>
        /// This control has a size and tab index but no Location, so it sits at the form's origin
        /// (0,0) when added. Its ExpandClick event goes to OnPanelExpand.
        /// </summary>
        private XtrAnderControl AnderControlOne;

        /// <summary>
        /// Like the other XtrAnderControl fields, this one is added with no Location, so it
        /// overlaps the top-left corner unless its parent list or another step moves it.
        /// </summary>
        private XtrAnderControl BillTypes_Code_Scheme;

        private ObdavoLabel OBDAVO_Label2;

        private ObdavoLabel OBDAVO_Label3;

        private XtrSearchData BillTypes_Code_Scheme_Attendant;

        private XtrAnderControl tlv_BillTypes_AssociateWithAccComponent;

        /// <summary>
        /// Declared internal rather than private, so code elsewhere in the same assembly can read
        /// or change this check-box group directly.
        /// </summary>
        internal StyledCheckBoxes BillsCheckBoxes;

        private XtrAnderControl tlv_BillTypes_BelongsBillTypes;

        private XtrAnderControl tlv_BillAttachment;

        private XtrAnderControl tlv_BillsTypes_VatCommision;

        internal StyledCheckBoxes FlagCheckBoxes;

        private XtrDataCombo DataComboOne;

        private XtrDataCombo Bkkkbj9iM4;

        private XtrDataCombo BillTypes_CalculationMethod;

        private XtrDataCombo accountCombo;

        private ObdavoLabel OBDAVO_Label14;

        private XtrSearchData tlv_BillAttachment_CompanyMinimum_StoreAccounting;

        private XtrSearchData tlv_BillAttachment_CostCenter_EconomicalAdjus;

        private ObdavoLabel OBDAVO_Label15;

        private ObdavoLabel OBDAVO_Label16;

        private XtrSearchData tlv_BillAttachment_ImplementationAccount;

        private XtrSearchData tlv_BillAttachment_WriteOffAccount;

        private ObdavoLabel OBDAVO_Label5;

        private ObdavoLabel OBDAVO_Label11;

        private XtrSearchData tlv_BillAttachment_ForwardingAccount;

        private XtrSearchData tlv_BillAttachment_CostAccount;

        private XtrSearchData BillTypes_DeliveringEntityAccount_Cost_AccCompon_TaskoAccessor;

        private ObdavoLabel OBDAVO_Label6;

        private ObdavoLabel OBDAVO_Label7;

        private XtrSearchData tlv_BillAttachment_WriteOffAccount_Proceeds;

        private XtrSearchData tlv_BillAttachment_CostAccount_Proceeds;

        private ObdavoLabel OBDAVO_Label8;

        private XtrSearchData tlv_BillAttachment_ImplementationAccount_Proceeds;

        private ObdavoLabel OBDAVO_Label9;

        private XtrSearchData tlv_BillAttachment_ForwardingAccount_Proceeds;

        private ObdavoLabel OBDAVO_Label10;

        private ObdavoLabel OBDAVO_Label17;

        private XtrSearchData BillTypes_FinanceAccount_Buyer;

        private XtrSearchData TypeSearch;

        private ObdavoLabel OBDAVO_Label18;

        private ObdavoLabel OBDAVO_Label19;

        private XtrSearchData PrimarySearch;

        private XtrSearchData BillTypes_FinanceAccount_Seller;

        private EnterCheckBoxData CheckBoxDataOne;

        private ObdavoGroupBox OBDAVO_GroupBox5;

        private ObdavoLabel OBDAVO_Label20;

        private ObdavoLabel OBDAVO_Label21;

        private XtrSearchData BillTypes_DealingStatusFrom;

        private XtrSearchData BillTypes_DealingStatusTo;

        private XtrDataCombo ownerCombo;

        private CompleteTree TypesTree;

        private XtrButton saveButton;

        private ObdavoLabel OBDAVO_Label22;

        private XtrSearchData BillType_Attachment_Main_Cost_Center;

        private ObdavoGroupBox OBDAVO_GroupBox2;

        private XtrSearchData BillTypes_StoreAtt_2;

        private XtrSearchData currencySearch;

        private XtrSearchData BillTypes_Collisions_IncomeAccount;

        private XtrDataNumber BillTypes_Identification_BillNumberCounterNumber;

        private ObdavoLabel OBDAVO_Label23;

        private XtrSearchData tlv_Budget_IncomeAccount;

        private XtrDataNumber MDFNumber;

        private XtrSearchData tlv_BillAttachment_CompanyMinimum_CommitmentsAssets;

        private XtrSearchData tlv_BillAttachment_CompanyMinimum_CommitmentAssets;

        private XtrDataCombo costPriceCombo;

        private XtrDataCombo categoryCombo;

        private XtrSearchData BillTypes_IncomeDealingClassificationAccount;

        private XtrDataText edt_BillTypes_IncomeDealingClassification;

        private XtrDataNumber BillTypes_IncomeDealingClassificationCode;

        /// <summary>
        /// Clicking this button runs EditRelationsClick, which is wired at the end of
        /// InitializeComponent.
        /// </summary>
        private XtrButton EBilling;

        internal XtrDataCombo StateCombo;

        internal XtrDataCombo ModeCombo;

        private XtrSearchData BillTypes_StateAssetsAndConstructionOperation_Applicable;

        private XtrDataText edt_BillTypes_StateAssetsAndConstructionOperation;

        private XtrAnderControlList Miscellaneous;

        private XtrAnderControl AnderControlTwo;

        private XtrAnderControl AnderControlThree;

        private XtrEnterDataGrid StudentProStuBeh_GridData;

        private iGCellStyle StudentProStuBeh_iGTN_Code;

        private iGColHdrStyle StudentProStuBeh_iGCS_Code;

        private iGCellStyle StudentProStuBeh_iGC_Code;

        private ObdavoLabel OBDAVO_Label52;

        private XtrSearchData BillTypes_CostAccount;

        private ObdavoLabel OBDAVO_Label51;

        private XtrSearchData BillTypes_Master;

        private XtrDataNumber BillsTypes_TaxAmount;

        private XtrDataRadio BillTypes_SameInherits;

        private XtrDataRadio BillTypes_DifferentInherits;

        private XtrDataCombo subCategoryCombo;

        internal ObdavoGroupBox DetailsGroupBox;

        private XtrDataRadio rbk_BillTypes_Internal;

        private ObdavoLabel OBDAVO_Label53;

        private XtrSearchData BillTypes_CostAccountPE;

        /// <summary>
        /// Its Name property is set to a string different from the field name. A search of Controls
        /// by name must use that string, not "fileTypeCombo".
        /// </summary>
        internal XtrDataCombo fileTypeCombo;

        private XtrButton deleteButton;

        private XtrSearchData SecondarySearch;

        private XtrAnderControl AnderControlFour;

        private ObdavoLabel DealsSerialCounterLabel;

        private XtrDataNumber BillTypes_DealsSerialCounter;

        /// <summary>
        /// CheckedChanged on this check box runs OnActiveCheckChanged. The handler is attached
        /// after the control's properties are set, so setting those properties does not trigger it.
        /// </summary>
        private EnterCheckBoxData ActiveCheckData;

        private ObdavoLabel PreRequsitesTasksLabel;

        private XtrDataNumber BillTypes_PreRequsitesTasksCount;

        private EnterCheckBoxData BillTypes_IsOperationRequest;

        private EnterCheckBoxData BillTypes_ShowIncomeReportTypes;

        private EnterCheckBoxData BillTypes_DeliverPermition;

        private EnterCheckBoxData BillTypes_CanMove;

        private XtrAnderControl BillTypes_Tasks_HASH;

        /// <summary>
        /// Declared as an ObdavoLabel despite its name, so it has label behaviour and cannot
        /// contain child controls the way a group box does.
        /// </summary>
        private ObdavoLabel OBDAVO_GroupBox4;

        private ObdavoLabel IncomeClassAccountLabel;

        private XtrSearchData BillTypes_IncomeClassAccount;

        private ObdavoLabel ForallCostAccountLabel;

        private EnterCheckBoxData BillTypes_ForallCostAccount;

        private XtrSearchData BillTypes_StoreOpratorsSupplementary_Account;

        private EnterCheckBoxData BillTypes_CustomerPermition;

        private XtrSearchData BillTypes_DeliverPermitionDay;

        private EnterCheckBoxData BillTypes_IsDefault;

        private XtrDataText BillTypes_Code_Scheme_Sequ;

        private EnterCheckBoxData BillTypes_Dealstatus_Change_Auto_To_Parent_Formal;

        /// <summary>
        /// Click runs EditTypesClick.
        /// </summary>
        private XtrButton EditButton;

        private EnterCheckBoxData BillTypes_InvoiceHasBeenArchived;

        private XtrDataCombo typeCombo;

        /// <summary>
        /// Both BoolAnd5StringsInt fields, this one and EditResult, start at the default value for
        /// their type, because the designer method does not assign them.
        /// </summary>
        private BoolAnd5StringsInt stateInfo;

        /// <summary>
        /// Both bool fields start false, and nothing in InitializeComponent sets either of them.
        /// </summary>
        private bool ChkInUpdateDetailsFlag;

        private bool Needcc;

        /// <summary>
        /// The three yDataTable fields are null after construction, so any code that reads them
        /// must run after they have been assigned.
        /// </summary>
        private yDataTable tableOne;

        private yDataTable tableTwo;

        private yDataTable tableThree;

        /// <summary>
        /// These column collections are not built by the designer method. Like the tables, they are
        /// null until set.
        /// </summary>
        private SpDetailsColCollection numberColumns;

        private SpDetailsColCollection detailColumns;

        private bool flagThree;

        // The designer method of FrmBillsTypes in its plainest working form (no file of the tree holds it): every control
        // declared here is created, named, sized and added to the form; the handlers are wired to the events their names give.
        private void InitializeComponent()
        {
            this.NameText = new XtrDataText();
            this.BillTypes_Desc = new XtrDataText();
            this.BillsExplorer = new XtrTabPanel();
            this.Essentialdata = new XtrAnderControlList();
            this.AnderControlOne = new XtrAnderControl();
            this.BillTypes_Code_Scheme = new XtrAnderControl();
            this.OBDAVO_Label2 = new ObdavoLabel();
            this.OBDAVO_Label3 = new ObdavoLabel();
            this.BillTypes_Code_Scheme_Attendant = new XtrSearchData();
            this.tlv_BillTypes_AssociateWithAccComponent = new XtrAnderControl();
            this.BillsCheckBoxes = new StyledCheckBoxes();
            this.tlv_BillTypes_BelongsBillTypes = new XtrAnderControl();
            this.tlv_BillAttachment = new XtrAnderControl();
            this.tlv_BillsTypes_VatCommision = new XtrAnderControl();
            this.FlagCheckBoxes = new StyledCheckBoxes();
            this.DataComboOne = new XtrDataCombo();
            this.Bkkkbj9iM4 = new XtrDataCombo();
            this.BillTypes_CalculationMethod = new XtrDataCombo();
            this.accountCombo = new XtrDataCombo();
            this.OBDAVO_Label14 = new ObdavoLabel();
            this.tlv_BillAttachment_CompanyMinimum_StoreAccounting = new XtrSearchData();
            this.tlv_BillAttachment_CostCenter_EconomicalAdjus = new XtrSearchData();
            this.OBDAVO_Label15 = new ObdavoLabel();
            this.OBDAVO_Label16 = new ObdavoLabel();
            this.tlv_BillAttachment_ImplementationAccount = new XtrSearchData();
            this.tlv_BillAttachment_WriteOffAccount = new XtrSearchData();
            this.OBDAVO_Label5 = new ObdavoLabel();
            this.OBDAVO_Label11 = new ObdavoLabel();
            this.tlv_BillAttachment_ForwardingAccount = new XtrSearchData();
            this.tlv_BillAttachment_CostAccount = new XtrSearchData();
            this.BillTypes_DeliveringEntityAccount_Cost_AccCompon_TaskoAccessor = new XtrSearchData();
            this.OBDAVO_Label6 = new ObdavoLabel();
            this.OBDAVO_Label7 = new ObdavoLabel();
            this.tlv_BillAttachment_WriteOffAccount_Proceeds = new XtrSearchData();
            this.tlv_BillAttachment_CostAccount_Proceeds = new XtrSearchData();
            this.OBDAVO_Label8 = new ObdavoLabel();
            this.tlv_BillAttachment_ImplementationAccount_Proceeds = new XtrSearchData();
            this.OBDAVO_Label9 = new ObdavoLabel();
            this.tlv_BillAttachment_ForwardingAccount_Proceeds = new XtrSearchData();
            this.OBDAVO_Label10 = new ObdavoLabel();
            this.OBDAVO_Label17 = new ObdavoLabel();
            this.BillTypes_FinanceAccount_Buyer = new XtrSearchData();
            this.TypeSearch = new XtrSearchData();
            this.OBDAVO_Label18 = new ObdavoLabel();
            this.OBDAVO_Label19 = new ObdavoLabel();
            this.PrimarySearch = new XtrSearchData();
            this.BillTypes_FinanceAccount_Seller = new XtrSearchData();
            this.CheckBoxDataOne = new EnterCheckBoxData();
            this.OBDAVO_GroupBox5 = new ObdavoGroupBox();
            this.OBDAVO_Label20 = new ObdavoLabel();
            this.OBDAVO_Label21 = new ObdavoLabel();
            this.BillTypes_DealingStatusFrom = new XtrSearchData();
            this.BillTypes_DealingStatusTo = new XtrSearchData();
            this.ownerCombo = new XtrDataCombo();
            this.TypesTree = new CompleteTree();
            this.saveButton = new XtrButton();
            this.OBDAVO_Label22 = new ObdavoLabel();
            this.BillType_Attachment_Main_Cost_Center = new XtrSearchData();
            this.OBDAVO_GroupBox2 = new ObdavoGroupBox();
            this.BillTypes_StoreAtt_2 = new XtrSearchData();
            this.currencySearch = new XtrSearchData();
            this.BillTypes_Collisions_IncomeAccount = new XtrSearchData();
            this.BillTypes_Identification_BillNumberCounterNumber = new XtrDataNumber();
            this.OBDAVO_Label23 = new ObdavoLabel();
            this.tlv_Budget_IncomeAccount = new XtrSearchData();
            this.MDFNumber = new XtrDataNumber();
            this.tlv_BillAttachment_CompanyMinimum_CommitmentsAssets = new XtrSearchData();
            this.tlv_BillAttachment_CompanyMinimum_CommitmentAssets = new XtrSearchData();
            this.costPriceCombo = new XtrDataCombo();
            this.categoryCombo = new XtrDataCombo();
            this.BillTypes_IncomeDealingClassificationAccount = new XtrSearchData();
            this.edt_BillTypes_IncomeDealingClassification = new XtrDataText();
            this.BillTypes_IncomeDealingClassificationCode = new XtrDataNumber();
            this.EBilling = new XtrButton();
            this.StateCombo = new XtrDataCombo();
            this.ModeCombo = new XtrDataCombo();
            this.BillTypes_StateAssetsAndConstructionOperation_Applicable = new XtrSearchData();
            this.edt_BillTypes_StateAssetsAndConstructionOperation = new XtrDataText();
            this.Miscellaneous = new XtrAnderControlList();
            this.AnderControlTwo = new XtrAnderControl();
            this.AnderControlThree = new XtrAnderControl();
            this.StudentProStuBeh_GridData = new XtrEnterDataGrid();
            this.OBDAVO_Label52 = new ObdavoLabel();
            this.BillTypes_CostAccount = new XtrSearchData();
            this.OBDAVO_Label51 = new ObdavoLabel();
            this.BillTypes_Master = new XtrSearchData();
            this.BillsTypes_TaxAmount = new XtrDataNumber();
            this.BillTypes_SameInherits = new XtrDataRadio();
            this.BillTypes_DifferentInherits = new XtrDataRadio();
            this.subCategoryCombo = new XtrDataCombo();
            this.DetailsGroupBox = new ObdavoGroupBox();
            this.rbk_BillTypes_Internal = new XtrDataRadio();
            this.OBDAVO_Label53 = new ObdavoLabel();
            this.BillTypes_CostAccountPE = new XtrSearchData();
            this.fileTypeCombo = new XtrDataCombo();
            this.deleteButton = new XtrButton();
            this.SecondarySearch = new XtrSearchData();
            this.AnderControlFour = new XtrAnderControl();
            this.DealsSerialCounterLabel = new ObdavoLabel();
            this.BillTypes_DealsSerialCounter = new XtrDataNumber();
            this.ActiveCheckData = new EnterCheckBoxData();
            this.PreRequsitesTasksLabel = new ObdavoLabel();
            this.BillTypes_PreRequsitesTasksCount = new XtrDataNumber();
            this.BillTypes_IsOperationRequest = new EnterCheckBoxData();
            this.BillTypes_ShowIncomeReportTypes = new EnterCheckBoxData();
            this.BillTypes_DeliverPermition = new EnterCheckBoxData();
            this.BillTypes_CanMove = new EnterCheckBoxData();
            this.BillTypes_Tasks_HASH = new XtrAnderControl();
            this.OBDAVO_GroupBox4 = new ObdavoLabel();
            this.IncomeClassAccountLabel = new ObdavoLabel();
            this.BillTypes_IncomeClassAccount = new XtrSearchData();
            this.ForallCostAccountLabel = new ObdavoLabel();
            this.BillTypes_ForallCostAccount = new EnterCheckBoxData();
            this.BillTypes_StoreOpratorsSupplementary_Account = new XtrSearchData();
            this.BillTypes_CustomerPermition = new EnterCheckBoxData();
            this.BillTypes_DeliverPermitionDay = new XtrSearchData();
            this.BillTypes_IsDefault = new EnterCheckBoxData();
            this.BillTypes_Code_Scheme_Sequ = new XtrDataText();
            this.BillTypes_Dealstatus_Change_Auto_To_Parent_Formal = new EnterCheckBoxData();
            this.EditButton = new XtrButton();
            this.BillTypes_InvoiceHasBeenArchived = new EnterCheckBoxData();
            this.typeCombo = new XtrDataCombo();
            this.ChoiceCombo = new XtrDataCombo();
            this.OptionCheckBox = new EnterCheckBoxData();
            this.ReferenceText = new XtrDataText();
            this.SuspendLayout();
            // 
            // NameText
            // 
            this.NameText.Location = new System.Drawing.Point(10, 10);
            this.NameText.Name = "NameText";
            this.NameText.Size = new System.Drawing.Size(300, 21);
            this.NameText.TabIndex = 0;
            // 
            // BillTypes_Desc
            // 
            this.BillTypes_Desc.Location = new System.Drawing.Point(320, 10);
            this.BillTypes_Desc.Name = "BillTypes_Desc";
            this.BillTypes_Desc.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_Desc.TabIndex = 1;
            // 
            // BillsExplorer
            // 
            this.BillsExplorer.Location = new System.Drawing.Point(10, 37);
            this.BillsExplorer.Name = "BillsExplorer";
            this.BillsExplorer.Size = new System.Drawing.Size(300, 21);
            this.BillsExplorer.TabIndex = 2;
            // 
            // Essentialdata
            // 
            this.Essentialdata.Location = new System.Drawing.Point(320, 37);
            this.Essentialdata.Name = "Essentialdata";
            this.Essentialdata.Size = new System.Drawing.Size(300, 21);
            this.Essentialdata.TabIndex = 3;
            // 
            // AnderControlOne
            // 
            this.AnderControlOne.Name = "AnderControlOne";
            this.AnderControlOne.Size = new System.Drawing.Size(300, 21);
            this.AnderControlOne.TabIndex = 4;
            // 
            // BillTypes_Code_Scheme
            // 
            this.BillTypes_Code_Scheme.Name = "BillTypes_Code_Scheme";
            this.BillTypes_Code_Scheme.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_Code_Scheme.TabIndex = 5;
            // 
            // OBDAVO_Label2
            // 
            this.OBDAVO_Label2.Location = new System.Drawing.Point(10, 91);
            this.OBDAVO_Label2.Name = "OBDAVO_Label2";
            this.OBDAVO_Label2.Size = new System.Drawing.Size(300, 21);
            this.OBDAVO_Label2.TabIndex = 6;
            // 
            // OBDAVO_Label3
            // 
            this.OBDAVO_Label3.Location = new System.Drawing.Point(320, 91);
            this.OBDAVO_Label3.Name = "OBDAVO_Label3";
            this.OBDAVO_Label3.Size = new System.Drawing.Size(300, 21);
            this.OBDAVO_Label3.TabIndex = 7;
            // 
            // BillTypes_Code_Scheme_Attendant
            // 
            this.BillTypes_Code_Scheme_Attendant.Location = new System.Drawing.Point(10, 118);
            this.BillTypes_Code_Scheme_Attendant.Name = "BillTypes_Code_Scheme_Attendant";
            this.BillTypes_Code_Scheme_Attendant.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_Code_Scheme_Attendant.TabIndex = 8;
            // 
            // tlv_BillTypes_AssociateWithAccComponent
            // 
            this.tlv_BillTypes_AssociateWithAccComponent.Name = "tlv_BillTypes_AssociateWithAccComponent";
            this.tlv_BillTypes_AssociateWithAccComponent.Size = new System.Drawing.Size(300, 21);
            this.tlv_BillTypes_AssociateWithAccComponent.TabIndex = 9;
            // 
            // BillsCheckBoxes
            // 
            this.BillsCheckBoxes.Location = new System.Drawing.Point(10, 145);
            this.BillsCheckBoxes.Name = "BillsCheckBoxes";
            this.BillsCheckBoxes.Size = new System.Drawing.Size(300, 21);
            this.BillsCheckBoxes.TabIndex = 10;
            // 
            // tlv_BillTypes_BelongsBillTypes
            // 
            this.tlv_BillTypes_BelongsBillTypes.Name = "tlv_BillTypes_BelongsBillTypes";
            this.tlv_BillTypes_BelongsBillTypes.Size = new System.Drawing.Size(300, 21);
            this.tlv_BillTypes_BelongsBillTypes.TabIndex = 11;
            // 
            // tlv_BillAttachment
            // 
            this.tlv_BillAttachment.Name = "tlv_BillAttachment";
            this.tlv_BillAttachment.Size = new System.Drawing.Size(300, 21);
            this.tlv_BillAttachment.TabIndex = 12;
            // 
            // tlv_BillsTypes_VatCommision
            // 
            this.tlv_BillsTypes_VatCommision.Name = "tlv_BillsTypes_VatCommision";
            this.tlv_BillsTypes_VatCommision.Size = new System.Drawing.Size(300, 21);
            this.tlv_BillsTypes_VatCommision.TabIndex = 13;
            // 
            // FlagCheckBoxes
            // 
            this.FlagCheckBoxes.Location = new System.Drawing.Point(10, 199);
            this.FlagCheckBoxes.Name = "FlagCheckBoxes";
            this.FlagCheckBoxes.Size = new System.Drawing.Size(300, 21);
            this.FlagCheckBoxes.TabIndex = 14;
            // 
            // DataComboOne
            // 
            this.DataComboOne.Location = new System.Drawing.Point(320, 199);
            this.DataComboOne.Name = "DataComboOne";
            this.DataComboOne.Size = new System.Drawing.Size(300, 21);
            this.DataComboOne.TabIndex = 15;
            // 
            // Bkkkbj9iM4
            // 
            this.Bkkkbj9iM4.Location = new System.Drawing.Point(10, 226);
            this.Bkkkbj9iM4.Name = "Bkkkbj9iM4";
            this.Bkkkbj9iM4.Size = new System.Drawing.Size(300, 21);
            this.Bkkkbj9iM4.TabIndex = 16;
            // 
            // BillTypes_CalculationMethod
            // 
            this.BillTypes_CalculationMethod.Location = new System.Drawing.Point(320, 226);
            this.BillTypes_CalculationMethod.Name = "BillTypes_CalculationMethod";
            this.BillTypes_CalculationMethod.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_CalculationMethod.TabIndex = 17;
            // 
            // accountCombo
            // 
            this.accountCombo.Location = new System.Drawing.Point(10, 253);
            this.accountCombo.Name = "accountCombo";
            this.accountCombo.Size = new System.Drawing.Size(300, 21);
            this.accountCombo.TabIndex = 18;
            // 
            // OBDAVO_Label14
            // 
            this.OBDAVO_Label14.Location = new System.Drawing.Point(320, 253);
            this.OBDAVO_Label14.Name = "OBDAVO_Label14";
            this.OBDAVO_Label14.Size = new System.Drawing.Size(300, 21);
            this.OBDAVO_Label14.TabIndex = 19;
            // 
            // tlv_BillAttachment_CompanyMinimum_StoreAccounting
            // 
            this.tlv_BillAttachment_CompanyMinimum_StoreAccounting.Location = new System.Drawing.Point(10, 280);
            this.tlv_BillAttachment_CompanyMinimum_StoreAccounting.Name = "tlv_BillAttachment_CompanyMinimum_StoreAccounting";
            this.tlv_BillAttachment_CompanyMinimum_StoreAccounting.Size = new System.Drawing.Size(300, 21);
            this.tlv_BillAttachment_CompanyMinimum_StoreAccounting.TabIndex = 20;
            // 
            // tlv_BillAttachment_CostCenter_EconomicalAdjus
            // 
            this.tlv_BillAttachment_CostCenter_EconomicalAdjus.Location = new System.Drawing.Point(320, 280);
            this.tlv_BillAttachment_CostCenter_EconomicalAdjus.Name = "tlv_BillAttachment_CostCenter_EconomicalAdjus";
            this.tlv_BillAttachment_CostCenter_EconomicalAdjus.Size = new System.Drawing.Size(300, 21);
            this.tlv_BillAttachment_CostCenter_EconomicalAdjus.TabIndex = 21;
            // 
            // OBDAVO_Label15
            // 
            this.OBDAVO_Label15.Location = new System.Drawing.Point(10, 307);
            this.OBDAVO_Label15.Name = "OBDAVO_Label15";
            this.OBDAVO_Label15.Size = new System.Drawing.Size(300, 21);
            this.OBDAVO_Label15.TabIndex = 22;
            // 
            // OBDAVO_Label16
            // 
            this.OBDAVO_Label16.Location = new System.Drawing.Point(320, 307);
            this.OBDAVO_Label16.Name = "OBDAVO_Label16";
            this.OBDAVO_Label16.Size = new System.Drawing.Size(300, 21);
            this.OBDAVO_Label16.TabIndex = 23;
            // 
            // tlv_BillAttachment_ImplementationAccount
            // 
            this.tlv_BillAttachment_ImplementationAccount.Location = new System.Drawing.Point(10, 334);
            this.tlv_BillAttachment_ImplementationAccount.Name = "tlv_BillAttachment_ImplementationAccount";
            this.tlv_BillAttachment_ImplementationAccount.Size = new System.Drawing.Size(300, 21);
            this.tlv_BillAttachment_ImplementationAccount.TabIndex = 24;
            // 
            // tlv_BillAttachment_WriteOffAccount
            // 
            this.tlv_BillAttachment_WriteOffAccount.Location = new System.Drawing.Point(320, 334);
            this.tlv_BillAttachment_WriteOffAccount.Name = "tlv_BillAttachment_WriteOffAccount";
            this.tlv_BillAttachment_WriteOffAccount.Size = new System.Drawing.Size(300, 21);
            this.tlv_BillAttachment_WriteOffAccount.TabIndex = 25;
            // 
            // OBDAVO_Label5
            // 
            this.OBDAVO_Label5.Location = new System.Drawing.Point(10, 361);
            this.OBDAVO_Label5.Name = "OBDAVO_Label5";
            this.OBDAVO_Label5.Size = new System.Drawing.Size(300, 21);
            this.OBDAVO_Label5.TabIndex = 26;
            // 
            // OBDAVO_Label11
            // 
            this.OBDAVO_Label11.Location = new System.Drawing.Point(320, 361);
            this.OBDAVO_Label11.Name = "OBDAVO_Label11";
            this.OBDAVO_Label11.Size = new System.Drawing.Size(300, 21);
            this.OBDAVO_Label11.TabIndex = 27;
            // 
            // tlv_BillAttachment_ForwardingAccount
            // 
            this.tlv_BillAttachment_ForwardingAccount.Location = new System.Drawing.Point(10, 388);
            this.tlv_BillAttachment_ForwardingAccount.Name = "tlv_BillAttachment_ForwardingAccount";
            this.tlv_BillAttachment_ForwardingAccount.Size = new System.Drawing.Size(300, 21);
            this.tlv_BillAttachment_ForwardingAccount.TabIndex = 28;
            // 
            // tlv_BillAttachment_CostAccount
            // 
            this.tlv_BillAttachment_CostAccount.Location = new System.Drawing.Point(320, 388);
            this.tlv_BillAttachment_CostAccount.Name = "tlv_BillAttachment_CostAccount";
            this.tlv_BillAttachment_CostAccount.Size = new System.Drawing.Size(300, 21);
            this.tlv_BillAttachment_CostAccount.TabIndex = 29;
            // 
            // BillTypes_DeliveringEntityAccount_Cost_AccCompon_TaskoAccessor
            // 
            this.BillTypes_DeliveringEntityAccount_Cost_AccCompon_TaskoAccessor.Location = new System.Drawing.Point(10, 415);
            this.BillTypes_DeliveringEntityAccount_Cost_AccCompon_TaskoAccessor.Name = "BillTypes_DeliveringEntityAccount_Cost_AccCompon_TaskoAccessor";
            this.BillTypes_DeliveringEntityAccount_Cost_AccCompon_TaskoAccessor.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_DeliveringEntityAccount_Cost_AccCompon_TaskoAccessor.TabIndex = 30;
            // 
            // OBDAVO_Label6
            // 
            this.OBDAVO_Label6.Location = new System.Drawing.Point(320, 415);
            this.OBDAVO_Label6.Name = "OBDAVO_Label6";
            this.OBDAVO_Label6.Size = new System.Drawing.Size(300, 21);
            this.OBDAVO_Label6.TabIndex = 31;
            // 
            // OBDAVO_Label7
            // 
            this.OBDAVO_Label7.Location = new System.Drawing.Point(10, 442);
            this.OBDAVO_Label7.Name = "OBDAVO_Label7";
            this.OBDAVO_Label7.Size = new System.Drawing.Size(300, 21);
            this.OBDAVO_Label7.TabIndex = 32;
            // 
            // tlv_BillAttachment_WriteOffAccount_Proceeds
            // 
            this.tlv_BillAttachment_WriteOffAccount_Proceeds.Location = new System.Drawing.Point(320, 442);
            this.tlv_BillAttachment_WriteOffAccount_Proceeds.Name = "tlv_BillAttachment_WriteOffAccount_Proceeds";
            this.tlv_BillAttachment_WriteOffAccount_Proceeds.Size = new System.Drawing.Size(300, 21);
            this.tlv_BillAttachment_WriteOffAccount_Proceeds.TabIndex = 33;
            // 
            // tlv_BillAttachment_CostAccount_Proceeds
            // 
            this.tlv_BillAttachment_CostAccount_Proceeds.Location = new System.Drawing.Point(10, 469);
            this.tlv_BillAttachment_CostAccount_Proceeds.Name = "tlv_BillAttachment_CostAccount_Proceeds";
            this.tlv_BillAttachment_CostAccount_Proceeds.Size = new System.Drawing.Size(300, 21);
            this.tlv_BillAttachment_CostAccount_Proceeds.TabIndex = 34;
            // 
            // OBDAVO_Label8
            // 
            this.OBDAVO_Label8.Location = new System.Drawing.Point(320, 469);
            this.OBDAVO_Label8.Name = "OBDAVO_Label8";
            this.OBDAVO_Label8.Size = new System.Drawing.Size(300, 21);
            this.OBDAVO_Label8.TabIndex = 35;
            // 
            // tlv_BillAttachment_ImplementationAccount_Proceeds
            // 
            this.tlv_BillAttachment_ImplementationAccount_Proceeds.Location = new System.Drawing.Point(10, 496);
            this.tlv_BillAttachment_ImplementationAccount_Proceeds.Name = "tlv_BillAttachment_ImplementationAccount_Proceeds";
            this.tlv_BillAttachment_ImplementationAccount_Proceeds.Size = new System.Drawing.Size(300, 21);
            this.tlv_BillAttachment_ImplementationAccount_Proceeds.TabIndex = 36;
            // 
            // OBDAVO_Label9
            // 
            this.OBDAVO_Label9.Location = new System.Drawing.Point(320, 496);
            this.OBDAVO_Label9.Name = "OBDAVO_Label9";
            this.OBDAVO_Label9.Size = new System.Drawing.Size(300, 21);
            this.OBDAVO_Label9.TabIndex = 37;
            // 
            // tlv_BillAttachment_ForwardingAccount_Proceeds
            // 
            this.tlv_BillAttachment_ForwardingAccount_Proceeds.Location = new System.Drawing.Point(10, 523);
            this.tlv_BillAttachment_ForwardingAccount_Proceeds.Name = "tlv_BillAttachment_ForwardingAccount_Proceeds";
            this.tlv_BillAttachment_ForwardingAccount_Proceeds.Size = new System.Drawing.Size(300, 21);
            this.tlv_BillAttachment_ForwardingAccount_Proceeds.TabIndex = 38;
            // 
            // OBDAVO_Label10
            // 
            this.OBDAVO_Label10.Location = new System.Drawing.Point(320, 523);
            this.OBDAVO_Label10.Name = "OBDAVO_Label10";
            this.OBDAVO_Label10.Size = new System.Drawing.Size(300, 21);
            this.OBDAVO_Label10.TabIndex = 39;
            // 
            // OBDAVO_Label17
            // 
            this.OBDAVO_Label17.Location = new System.Drawing.Point(10, 550);
            this.OBDAVO_Label17.Name = "OBDAVO_Label17";
            this.OBDAVO_Label17.Size = new System.Drawing.Size(300, 21);
            this.OBDAVO_Label17.TabIndex = 40;
            // 
            // BillTypes_FinanceAccount_Buyer
            // 
            this.BillTypes_FinanceAccount_Buyer.Location = new System.Drawing.Point(320, 550);
            this.BillTypes_FinanceAccount_Buyer.Name = "BillTypes_FinanceAccount_Buyer";
            this.BillTypes_FinanceAccount_Buyer.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_FinanceAccount_Buyer.TabIndex = 41;
            // 
            // TypeSearch
            // 
            this.TypeSearch.Location = new System.Drawing.Point(10, 577);
            this.TypeSearch.Name = "TypeSearch";
            this.TypeSearch.Size = new System.Drawing.Size(300, 21);
            this.TypeSearch.TabIndex = 42;
            // 
            // OBDAVO_Label18
            // 
            this.OBDAVO_Label18.Location = new System.Drawing.Point(320, 577);
            this.OBDAVO_Label18.Name = "OBDAVO_Label18";
            this.OBDAVO_Label18.Size = new System.Drawing.Size(300, 21);
            this.OBDAVO_Label18.TabIndex = 43;
            // 
            // OBDAVO_Label19
            // 
            this.OBDAVO_Label19.Location = new System.Drawing.Point(10, 604);
            this.OBDAVO_Label19.Name = "OBDAVO_Label19";
            this.OBDAVO_Label19.Size = new System.Drawing.Size(300, 21);
            this.OBDAVO_Label19.TabIndex = 44;
            // 
            // PrimarySearch
            // 
            this.PrimarySearch.Location = new System.Drawing.Point(320, 604);
            this.PrimarySearch.Name = "PrimarySearch";
            this.PrimarySearch.Size = new System.Drawing.Size(300, 21);
            this.PrimarySearch.TabIndex = 45;
            // 
            // BillTypes_FinanceAccount_Seller
            // 
            this.BillTypes_FinanceAccount_Seller.Location = new System.Drawing.Point(10, 631);
            this.BillTypes_FinanceAccount_Seller.Name = "BillTypes_FinanceAccount_Seller";
            this.BillTypes_FinanceAccount_Seller.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_FinanceAccount_Seller.TabIndex = 46;
            // 
            // CheckBoxDataOne
            // 
            this.CheckBoxDataOne.Location = new System.Drawing.Point(320, 631);
            this.CheckBoxDataOne.Name = "CheckBoxDataOne";
            this.CheckBoxDataOne.Size = new System.Drawing.Size(300, 21);
            this.CheckBoxDataOne.TabIndex = 47;
            // 
            // OBDAVO_GroupBox5
            // 
            this.OBDAVO_GroupBox5.Location = new System.Drawing.Point(10, 658);
            this.OBDAVO_GroupBox5.Name = "OBDAVO_GroupBox5";
            this.OBDAVO_GroupBox5.Size = new System.Drawing.Size(300, 21);
            this.OBDAVO_GroupBox5.TabIndex = 48;
            // 
            // OBDAVO_Label20
            // 
            this.OBDAVO_Label20.Location = new System.Drawing.Point(320, 658);
            this.OBDAVO_Label20.Name = "OBDAVO_Label20";
            this.OBDAVO_Label20.Size = new System.Drawing.Size(300, 21);
            this.OBDAVO_Label20.TabIndex = 49;
            // 
            // OBDAVO_Label21
            // 
            this.OBDAVO_Label21.Location = new System.Drawing.Point(10, 685);
            this.OBDAVO_Label21.Name = "OBDAVO_Label21";
            this.OBDAVO_Label21.Size = new System.Drawing.Size(300, 21);
            this.OBDAVO_Label21.TabIndex = 50;
            // 
            // BillTypes_DealingStatusFrom
            // 
            this.BillTypes_DealingStatusFrom.Location = new System.Drawing.Point(320, 685);
            this.BillTypes_DealingStatusFrom.Name = "BillTypes_DealingStatusFrom";
            this.BillTypes_DealingStatusFrom.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_DealingStatusFrom.TabIndex = 51;
            // 
            // BillTypes_DealingStatusTo
            // 
            this.BillTypes_DealingStatusTo.Location = new System.Drawing.Point(10, 712);
            this.BillTypes_DealingStatusTo.Name = "BillTypes_DealingStatusTo";
            this.BillTypes_DealingStatusTo.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_DealingStatusTo.TabIndex = 52;
            // 
            // ownerCombo
            // 
            this.ownerCombo.Location = new System.Drawing.Point(320, 712);
            this.ownerCombo.Name = "ownerCombo";
            this.ownerCombo.Size = new System.Drawing.Size(300, 21);
            this.ownerCombo.TabIndex = 53;
            // 
            // TypesTree
            // 
            this.TypesTree.Location = new System.Drawing.Point(10, 739);
            this.TypesTree.Name = "TypesTree";
            this.TypesTree.Size = new System.Drawing.Size(300, 21);
            this.TypesTree.TabIndex = 54;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(320, 739);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(300, 21);
            this.saveButton.TabIndex = 55;
            // 
            // OBDAVO_Label22
            // 
            this.OBDAVO_Label22.Location = new System.Drawing.Point(10, 766);
            this.OBDAVO_Label22.Name = "OBDAVO_Label22";
            this.OBDAVO_Label22.Size = new System.Drawing.Size(300, 21);
            this.OBDAVO_Label22.TabIndex = 56;
            // 
            // BillType_Attachment_Main_Cost_Center
            // 
            this.BillType_Attachment_Main_Cost_Center.Location = new System.Drawing.Point(320, 766);
            this.BillType_Attachment_Main_Cost_Center.Name = "BillType_Attachment_Main_Cost_Center";
            this.BillType_Attachment_Main_Cost_Center.Size = new System.Drawing.Size(300, 21);
            this.BillType_Attachment_Main_Cost_Center.TabIndex = 57;
            // 
            // OBDAVO_GroupBox2
            // 
            this.OBDAVO_GroupBox2.Location = new System.Drawing.Point(10, 793);
            this.OBDAVO_GroupBox2.Name = "OBDAVO_GroupBox2";
            this.OBDAVO_GroupBox2.Size = new System.Drawing.Size(300, 21);
            this.OBDAVO_GroupBox2.TabIndex = 58;
            // 
            // BillTypes_StoreAtt_2
            // 
            this.BillTypes_StoreAtt_2.Location = new System.Drawing.Point(320, 793);
            this.BillTypes_StoreAtt_2.Name = "BillTypes_StoreAtt_2";
            this.BillTypes_StoreAtt_2.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_StoreAtt_2.TabIndex = 59;
            // 
            // currencySearch
            // 
            this.currencySearch.Location = new System.Drawing.Point(10, 820);
            this.currencySearch.Name = "currencySearch";
            this.currencySearch.Size = new System.Drawing.Size(300, 21);
            this.currencySearch.TabIndex = 60;
            // 
            // BillTypes_Collisions_IncomeAccount
            // 
            this.BillTypes_Collisions_IncomeAccount.Location = new System.Drawing.Point(320, 820);
            this.BillTypes_Collisions_IncomeAccount.Name = "BillTypes_Collisions_IncomeAccount";
            this.BillTypes_Collisions_IncomeAccount.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_Collisions_IncomeAccount.TabIndex = 61;
            // 
            // BillTypes_Identification_BillNumberCounterNumber
            // 
            this.BillTypes_Identification_BillNumberCounterNumber.Location = new System.Drawing.Point(10, 847);
            this.BillTypes_Identification_BillNumberCounterNumber.Name = "BillTypes_Identification_BillNumberCounterNumber";
            this.BillTypes_Identification_BillNumberCounterNumber.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_Identification_BillNumberCounterNumber.TabIndex = 62;
            // 
            // OBDAVO_Label23
            // 
            this.OBDAVO_Label23.Location = new System.Drawing.Point(320, 847);
            this.OBDAVO_Label23.Name = "OBDAVO_Label23";
            this.OBDAVO_Label23.Size = new System.Drawing.Size(300, 21);
            this.OBDAVO_Label23.TabIndex = 63;
            // 
            // tlv_Budget_IncomeAccount
            // 
            this.tlv_Budget_IncomeAccount.Location = new System.Drawing.Point(10, 874);
            this.tlv_Budget_IncomeAccount.Name = "tlv_Budget_IncomeAccount";
            this.tlv_Budget_IncomeAccount.Size = new System.Drawing.Size(300, 21);
            this.tlv_Budget_IncomeAccount.TabIndex = 64;
            // 
            // MDFNumber
            // 
            this.MDFNumber.Location = new System.Drawing.Point(320, 874);
            this.MDFNumber.Name = "MDFNumber";
            this.MDFNumber.Size = new System.Drawing.Size(300, 21);
            this.MDFNumber.TabIndex = 65;
            // 
            // tlv_BillAttachment_CompanyMinimum_CommitmentsAssets
            // 
            this.tlv_BillAttachment_CompanyMinimum_CommitmentsAssets.Location = new System.Drawing.Point(10, 901);
            this.tlv_BillAttachment_CompanyMinimum_CommitmentsAssets.Name = "tlv_BillAttachment_CompanyMinimum_CommitmentsAssets";
            this.tlv_BillAttachment_CompanyMinimum_CommitmentsAssets.Size = new System.Drawing.Size(300, 21);
            this.tlv_BillAttachment_CompanyMinimum_CommitmentsAssets.TabIndex = 66;
            // 
            // tlv_BillAttachment_CompanyMinimum_CommitmentAssets
            // 
            this.tlv_BillAttachment_CompanyMinimum_CommitmentAssets.Location = new System.Drawing.Point(320, 901);
            this.tlv_BillAttachment_CompanyMinimum_CommitmentAssets.Name = "tlv_BillAttachment_CompanyMinimum_CommitmentAssets";
            this.tlv_BillAttachment_CompanyMinimum_CommitmentAssets.Size = new System.Drawing.Size(300, 21);
            this.tlv_BillAttachment_CompanyMinimum_CommitmentAssets.TabIndex = 67;
            // 
            // costPriceCombo
            // 
            this.costPriceCombo.Location = new System.Drawing.Point(10, 928);
            this.costPriceCombo.Name = "costPriceCombo";
            this.costPriceCombo.Size = new System.Drawing.Size(300, 21);
            this.costPriceCombo.TabIndex = 68;
            // 
            // categoryCombo
            // 
            this.categoryCombo.Location = new System.Drawing.Point(320, 928);
            this.categoryCombo.Name = "categoryCombo";
            this.categoryCombo.Size = new System.Drawing.Size(300, 21);
            this.categoryCombo.TabIndex = 69;
            // 
            // BillTypes_IncomeDealingClassificationAccount
            // 
            this.BillTypes_IncomeDealingClassificationAccount.Location = new System.Drawing.Point(10, 955);
            this.BillTypes_IncomeDealingClassificationAccount.Name = "BillTypes_IncomeDealingClassificationAccount";
            this.BillTypes_IncomeDealingClassificationAccount.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_IncomeDealingClassificationAccount.TabIndex = 70;
            // 
            // edt_BillTypes_IncomeDealingClassification
            // 
            this.edt_BillTypes_IncomeDealingClassification.Location = new System.Drawing.Point(320, 955);
            this.edt_BillTypes_IncomeDealingClassification.Name = "edt_BillTypes_IncomeDealingClassification";
            this.edt_BillTypes_IncomeDealingClassification.Size = new System.Drawing.Size(300, 21);
            this.edt_BillTypes_IncomeDealingClassification.TabIndex = 71;
            // 
            // BillTypes_IncomeDealingClassificationCode
            // 
            this.BillTypes_IncomeDealingClassificationCode.Location = new System.Drawing.Point(10, 982);
            this.BillTypes_IncomeDealingClassificationCode.Name = "BillTypes_IncomeDealingClassificationCode";
            this.BillTypes_IncomeDealingClassificationCode.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_IncomeDealingClassificationCode.TabIndex = 72;
            // 
            // EBilling
            // 
            this.EBilling.Location = new System.Drawing.Point(320, 982);
            this.EBilling.Name = "EBilling";
            this.EBilling.Size = new System.Drawing.Size(300, 21);
            this.EBilling.TabIndex = 73;
            // 
            // StateCombo
            // 
            this.StateCombo.Location = new System.Drawing.Point(10, 1009);
            this.StateCombo.Name = "StateCombo";
            this.StateCombo.Size = new System.Drawing.Size(300, 21);
            this.StateCombo.TabIndex = 74;
            // 
            // ModeCombo
            // 
            this.ModeCombo.Location = new System.Drawing.Point(320, 1009);
            this.ModeCombo.Name = "ModeCombo";
            this.ModeCombo.Size = new System.Drawing.Size(300, 21);
            this.ModeCombo.TabIndex = 75;
            // 
            // BillTypes_StateAssetsAndConstructionOperation_Applicable
            // 
            this.BillTypes_StateAssetsAndConstructionOperation_Applicable.Location = new System.Drawing.Point(10, 1036);
            this.BillTypes_StateAssetsAndConstructionOperation_Applicable.Name = "BillTypes_StateAssetsAndConstructionOperation_Applicable";
            this.BillTypes_StateAssetsAndConstructionOperation_Applicable.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_StateAssetsAndConstructionOperation_Applicable.TabIndex = 76;
            // 
            // edt_BillTypes_StateAssetsAndConstructionOperation
            // 
            this.edt_BillTypes_StateAssetsAndConstructionOperation.Location = new System.Drawing.Point(320, 1036);
            this.edt_BillTypes_StateAssetsAndConstructionOperation.Name = "edt_BillTypes_StateAssetsAndConstructionOperation";
            this.edt_BillTypes_StateAssetsAndConstructionOperation.Size = new System.Drawing.Size(300, 21);
            this.edt_BillTypes_StateAssetsAndConstructionOperation.TabIndex = 77;
            // 
            // Miscellaneous
            // 
            this.Miscellaneous.Location = new System.Drawing.Point(10, 1063);
            this.Miscellaneous.Name = "Miscellaneous";
            this.Miscellaneous.Size = new System.Drawing.Size(300, 21);
            this.Miscellaneous.TabIndex = 78;
            // 
            // AnderControlTwo
            // 
            this.AnderControlTwo.Name = "AnderControlTwo";
            this.AnderControlTwo.Size = new System.Drawing.Size(300, 21);
            this.AnderControlTwo.TabIndex = 79;
            // 
            // AnderControlThree
            // 
            this.AnderControlThree.Name = "AnderControlThree";
            this.AnderControlThree.Size = new System.Drawing.Size(300, 21);
            this.AnderControlThree.TabIndex = 80;
            // 
            // StudentProStuBeh_GridData
            // 
            this.StudentProStuBeh_GridData.Location = new System.Drawing.Point(320, 1090);
            this.StudentProStuBeh_GridData.Name = "StudentProStuBeh_GridData";
            this.StudentProStuBeh_GridData.Size = new System.Drawing.Size(300, 21);
            this.StudentProStuBeh_GridData.TabIndex = 81;
            // 
            // OBDAVO_Label52
            // 
            this.OBDAVO_Label52.Location = new System.Drawing.Point(10, 1117);
            this.OBDAVO_Label52.Name = "OBDAVO_Label52";
            this.OBDAVO_Label52.Size = new System.Drawing.Size(300, 21);
            this.OBDAVO_Label52.TabIndex = 82;
            // 
            // BillTypes_CostAccount
            // 
            this.BillTypes_CostAccount.Location = new System.Drawing.Point(320, 1117);
            this.BillTypes_CostAccount.Name = "BillTypes_CostAccount";
            this.BillTypes_CostAccount.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_CostAccount.TabIndex = 83;
            // 
            // OBDAVO_Label51
            // 
            this.OBDAVO_Label51.Location = new System.Drawing.Point(10, 1144);
            this.OBDAVO_Label51.Name = "OBDAVO_Label51";
            this.OBDAVO_Label51.Size = new System.Drawing.Size(300, 21);
            this.OBDAVO_Label51.TabIndex = 84;
            // 
            // BillTypes_Master
            // 
            this.BillTypes_Master.Location = new System.Drawing.Point(320, 1144);
            this.BillTypes_Master.Name = "BillTypes_Master";
            this.BillTypes_Master.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_Master.TabIndex = 85;
            // 
            // BillsTypes_TaxAmount
            // 
            this.BillsTypes_TaxAmount.Location = new System.Drawing.Point(10, 1171);
            this.BillsTypes_TaxAmount.Name = "BillsTypes_TaxAmount";
            this.BillsTypes_TaxAmount.Size = new System.Drawing.Size(300, 21);
            this.BillsTypes_TaxAmount.TabIndex = 86;
            // 
            // BillTypes_SameInherits
            // 
            this.BillTypes_SameInherits.Location = new System.Drawing.Point(320, 1171);
            this.BillTypes_SameInherits.Name = "BillTypes_SameInherits";
            this.BillTypes_SameInherits.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_SameInherits.TabIndex = 87;
            // 
            // BillTypes_DifferentInherits
            // 
            this.BillTypes_DifferentInherits.Location = new System.Drawing.Point(10, 1198);
            this.BillTypes_DifferentInherits.Name = "BillTypes_DifferentInherits";
            this.BillTypes_DifferentInherits.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_DifferentInherits.TabIndex = 88;
            // 
            // subCategoryCombo
            // 
            this.subCategoryCombo.Location = new System.Drawing.Point(320, 1198);
            this.subCategoryCombo.Name = "subCategoryCombo";
            this.subCategoryCombo.Size = new System.Drawing.Size(300, 21);
            this.subCategoryCombo.TabIndex = 89;
            // 
            // DetailsGroupBox
            // 
            this.DetailsGroupBox.Location = new System.Drawing.Point(10, 1225);
            this.DetailsGroupBox.Name = "DetailsGroupBox";
            this.DetailsGroupBox.Size = new System.Drawing.Size(300, 21);
            this.DetailsGroupBox.TabIndex = 90;
            // 
            // rbk_BillTypes_Internal
            // 
            this.rbk_BillTypes_Internal.Location = new System.Drawing.Point(320, 1225);
            this.rbk_BillTypes_Internal.Name = "rbk_BillTypes_Internal";
            this.rbk_BillTypes_Internal.Size = new System.Drawing.Size(300, 21);
            this.rbk_BillTypes_Internal.TabIndex = 91;
            // 
            // OBDAVO_Label53
            // 
            this.OBDAVO_Label53.Location = new System.Drawing.Point(10, 1252);
            this.OBDAVO_Label53.Name = "OBDAVO_Label53";
            this.OBDAVO_Label53.Size = new System.Drawing.Size(300, 21);
            this.OBDAVO_Label53.TabIndex = 92;
            // 
            // BillTypes_CostAccountPE
            // 
            this.BillTypes_CostAccountPE.Location = new System.Drawing.Point(320, 1252);
            this.BillTypes_CostAccountPE.Name = "BillTypes_CostAccountPE";
            this.BillTypes_CostAccountPE.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_CostAccountPE.TabIndex = 93;
            // 
            // fileTypeCombo
            // 
            this.fileTypeCombo.Location = new System.Drawing.Point(10, 1279);
            this.fileTypeCombo.Name = "fGHkXyInRU";
            this.fileTypeCombo.Size = new System.Drawing.Size(300, 21);
            this.fileTypeCombo.TabIndex = 94;
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new System.Drawing.Point(320, 1279);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(300, 21);
            this.deleteButton.TabIndex = 95;
            // 
            // SecondarySearch
            // 
            this.SecondarySearch.Location = new System.Drawing.Point(10, 1306);
            this.SecondarySearch.Name = "SecondarySearch";
            this.SecondarySearch.Size = new System.Drawing.Size(300, 21);
            this.SecondarySearch.TabIndex = 96;
            // 
            // AnderControlFour
            // 
            this.AnderControlFour.Name = "AnderControlFour";
            this.AnderControlFour.Size = new System.Drawing.Size(300, 21);
            this.AnderControlFour.TabIndex = 97;
            // 
            // DealsSerialCounterLabel
            // 
            this.DealsSerialCounterLabel.Location = new System.Drawing.Point(10, 1333);
            this.DealsSerialCounterLabel.Name = "DealsSerialCounterLabel";
            this.DealsSerialCounterLabel.Size = new System.Drawing.Size(300, 21);
            this.DealsSerialCounterLabel.TabIndex = 98;
            // 
            // BillTypes_DealsSerialCounter
            // 
            this.BillTypes_DealsSerialCounter.Location = new System.Drawing.Point(320, 1333);
            this.BillTypes_DealsSerialCounter.Name = "BillTypes_DealsSerialCounter";
            this.BillTypes_DealsSerialCounter.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_DealsSerialCounter.TabIndex = 99;
            // 
            // ActiveCheckData
            // 
            this.ActiveCheckData.Location = new System.Drawing.Point(10, 1360);
            this.ActiveCheckData.Name = "ActiveCheckData";
            this.ActiveCheckData.Size = new System.Drawing.Size(300, 21);
            this.ActiveCheckData.TabIndex = 100;
            // 
            // PreRequsitesTasksLabel
            // 
            this.PreRequsitesTasksLabel.Location = new System.Drawing.Point(320, 1360);
            this.PreRequsitesTasksLabel.Name = "PreRequsitesTasksLabel";
            this.PreRequsitesTasksLabel.Size = new System.Drawing.Size(300, 21);
            this.PreRequsitesTasksLabel.TabIndex = 101;
            // 
            // BillTypes_PreRequsitesTasksCount
            // 
            this.BillTypes_PreRequsitesTasksCount.Location = new System.Drawing.Point(10, 1387);
            this.BillTypes_PreRequsitesTasksCount.Name = "BillTypes_PreRequsitesTasksCount";
            this.BillTypes_PreRequsitesTasksCount.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_PreRequsitesTasksCount.TabIndex = 102;
            // 
            // BillTypes_IsOperationRequest
            // 
            this.BillTypes_IsOperationRequest.Location = new System.Drawing.Point(320, 1387);
            this.BillTypes_IsOperationRequest.Name = "BillTypes_IsOperationRequest";
            this.BillTypes_IsOperationRequest.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_IsOperationRequest.TabIndex = 103;
            // 
            // BillTypes_ShowIncomeReportTypes
            // 
            this.BillTypes_ShowIncomeReportTypes.Location = new System.Drawing.Point(10, 1414);
            this.BillTypes_ShowIncomeReportTypes.Name = "BillTypes_ShowIncomeReportTypes";
            this.BillTypes_ShowIncomeReportTypes.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_ShowIncomeReportTypes.TabIndex = 104;
            // 
            // BillTypes_DeliverPermition
            // 
            this.BillTypes_DeliverPermition.Location = new System.Drawing.Point(320, 1414);
            this.BillTypes_DeliverPermition.Name = "BillTypes_DeliverPermition";
            this.BillTypes_DeliverPermition.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_DeliverPermition.TabIndex = 105;
            // 
            // BillTypes_CanMove
            // 
            this.BillTypes_CanMove.Location = new System.Drawing.Point(10, 1441);
            this.BillTypes_CanMove.Name = "BillTypes_CanMove";
            this.BillTypes_CanMove.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_CanMove.TabIndex = 106;
            // 
            // BillTypes_Tasks_HASH
            // 
            this.BillTypes_Tasks_HASH.Name = "BillTypes_Tasks_HASH";
            this.BillTypes_Tasks_HASH.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_Tasks_HASH.TabIndex = 107;
            // 
            // OBDAVO_GroupBox4
            // 
            this.OBDAVO_GroupBox4.Location = new System.Drawing.Point(10, 1468);
            this.OBDAVO_GroupBox4.Name = "OBDAVO_GroupBox4";
            this.OBDAVO_GroupBox4.Size = new System.Drawing.Size(300, 21);
            this.OBDAVO_GroupBox4.TabIndex = 108;
            // 
            // IncomeClassAccountLabel
            // 
            this.IncomeClassAccountLabel.Location = new System.Drawing.Point(320, 1468);
            this.IncomeClassAccountLabel.Name = "IncomeClassAccountLabel";
            this.IncomeClassAccountLabel.Size = new System.Drawing.Size(300, 21);
            this.IncomeClassAccountLabel.TabIndex = 109;
            // 
            // BillTypes_IncomeClassAccount
            // 
            this.BillTypes_IncomeClassAccount.Location = new System.Drawing.Point(10, 1495);
            this.BillTypes_IncomeClassAccount.Name = "BillTypes_IncomeClassAccount";
            this.BillTypes_IncomeClassAccount.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_IncomeClassAccount.TabIndex = 110;
            // 
            // ForallCostAccountLabel
            // 
            this.ForallCostAccountLabel.Location = new System.Drawing.Point(320, 1495);
            this.ForallCostAccountLabel.Name = "ForallCostAccountLabel";
            this.ForallCostAccountLabel.Size = new System.Drawing.Size(300, 21);
            this.ForallCostAccountLabel.TabIndex = 111;
            // 
            // BillTypes_ForallCostAccount
            // 
            this.BillTypes_ForallCostAccount.Location = new System.Drawing.Point(10, 1522);
            this.BillTypes_ForallCostAccount.Name = "BillTypes_ForallCostAccount";
            this.BillTypes_ForallCostAccount.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_ForallCostAccount.TabIndex = 112;
            // 
            // BillTypes_StoreOpratorsSupplementary_Account
            // 
            this.BillTypes_StoreOpratorsSupplementary_Account.Location = new System.Drawing.Point(320, 1522);
            this.BillTypes_StoreOpratorsSupplementary_Account.Name = "BillTypes_StoreOpratorsSupplementary_Account";
            this.BillTypes_StoreOpratorsSupplementary_Account.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_StoreOpratorsSupplementary_Account.TabIndex = 113;
            // 
            // BillTypes_CustomerPermition
            // 
            this.BillTypes_CustomerPermition.Location = new System.Drawing.Point(10, 1549);
            this.BillTypes_CustomerPermition.Name = "BillTypes_CustomerPermition";
            this.BillTypes_CustomerPermition.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_CustomerPermition.TabIndex = 114;
            // 
            // BillTypes_DeliverPermitionDay
            // 
            this.BillTypes_DeliverPermitionDay.Location = new System.Drawing.Point(320, 1549);
            this.BillTypes_DeliverPermitionDay.Name = "BillTypes_DeliverPermitionDay";
            this.BillTypes_DeliverPermitionDay.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_DeliverPermitionDay.TabIndex = 115;
            // 
            // BillTypes_IsDefault
            // 
            this.BillTypes_IsDefault.Location = new System.Drawing.Point(10, 1576);
            this.BillTypes_IsDefault.Name = "BillTypes_IsDefault";
            this.BillTypes_IsDefault.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_IsDefault.TabIndex = 116;
            // 
            // BillTypes_Code_Scheme_Sequ
            // 
            this.BillTypes_Code_Scheme_Sequ.Location = new System.Drawing.Point(320, 1576);
            this.BillTypes_Code_Scheme_Sequ.Name = "BillTypes_Code_Scheme_Sequ";
            this.BillTypes_Code_Scheme_Sequ.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_Code_Scheme_Sequ.TabIndex = 117;
            // 
            // BillTypes_Dealstatus_Change_Auto_To_Parent_Formal
            // 
            this.BillTypes_Dealstatus_Change_Auto_To_Parent_Formal.Location = new System.Drawing.Point(10, 1603);
            this.BillTypes_Dealstatus_Change_Auto_To_Parent_Formal.Name = "BillTypes_Dealstatus_Change_Auto_To_Parent_Formal";
            this.BillTypes_Dealstatus_Change_Auto_To_Parent_Formal.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_Dealstatus_Change_Auto_To_Parent_Formal.TabIndex = 118;
            // 
            // EditButton
            // 
            this.EditButton.Location = new System.Drawing.Point(320, 1603);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(300, 21);
            this.EditButton.TabIndex = 119;
            // 
            // BillTypes_InvoiceHasBeenArchived
            // 
            this.BillTypes_InvoiceHasBeenArchived.Location = new System.Drawing.Point(10, 1630);
            this.BillTypes_InvoiceHasBeenArchived.Name = "BillTypes_InvoiceHasBeenArchived";
            this.BillTypes_InvoiceHasBeenArchived.Size = new System.Drawing.Size(300, 21);
            this.BillTypes_InvoiceHasBeenArchived.TabIndex = 120;
            // 
            // typeCombo
            // 
            this.typeCombo.Location = new System.Drawing.Point(320, 1630);
            this.typeCombo.Name = "typeCombo";
            this.typeCombo.Size = new System.Drawing.Size(300, 21);
            this.typeCombo.TabIndex = 121;
            // 
            // ChoiceCombo
            // 
            this.ChoiceCombo.Location = new System.Drawing.Point(320, 1711);
            this.ChoiceCombo.Name = "ChoiceCombo";
            this.ChoiceCombo.Size = new System.Drawing.Size(300, 21);
            this.ChoiceCombo.TabIndex = 127;
            // 
            // OptionCheckBox
            // 
            this.OptionCheckBox.Location = new System.Drawing.Point(10, 1738);
            this.OptionCheckBox.Name = "OptionCheckBox";
            this.OptionCheckBox.Size = new System.Drawing.Size(300, 21);
            this.OptionCheckBox.TabIndex = 128;
            // 
            // ReferenceText
            // 
            this.ReferenceText.Location = new System.Drawing.Point(320, 1738);
            this.ReferenceText.Name = "ReferenceText";
            this.ReferenceText.Size = new System.Drawing.Size(300, 21);
            this.ReferenceText.TabIndex = 129;
            // 
            // FrmBillsTypes
            // 
            this.ClientSize = new System.Drawing.Size(640, 1805);
            this.Controls.Add(this.NameText);
            this.Controls.Add(this.BillTypes_Desc);
            this.Controls.Add(this.BillsExplorer);
            this.Controls.Add(this.Essentialdata);
            this.Controls.Add(this.AnderControlOne);
            this.Controls.Add(this.BillTypes_Code_Scheme);
            this.Controls.Add(this.OBDAVO_Label2);
            this.Controls.Add(this.OBDAVO_Label3);
            this.Controls.Add(this.BillTypes_Code_Scheme_Attendant);
            this.Controls.Add(this.tlv_BillTypes_AssociateWithAccComponent);
            this.Controls.Add(this.BillsCheckBoxes);
            this.Controls.Add(this.tlv_BillTypes_BelongsBillTypes);
            this.Controls.Add(this.tlv_BillAttachment);
            this.Controls.Add(this.tlv_BillsTypes_VatCommision);
            this.Controls.Add(this.FlagCheckBoxes);
            this.Controls.Add(this.DataComboOne);
            this.Controls.Add(this.Bkkkbj9iM4);
            this.Controls.Add(this.BillTypes_CalculationMethod);
            this.Controls.Add(this.accountCombo);
            this.Controls.Add(this.OBDAVO_Label14);
            this.Controls.Add(this.tlv_BillAttachment_CompanyMinimum_StoreAccounting);
            this.Controls.Add(this.tlv_BillAttachment_CostCenter_EconomicalAdjus);
            this.Controls.Add(this.OBDAVO_Label15);
            this.Controls.Add(this.OBDAVO_Label16);
            this.Controls.Add(this.tlv_BillAttachment_ImplementationAccount);
            this.Controls.Add(this.tlv_BillAttachment_WriteOffAccount);
            this.Controls.Add(this.OBDAVO_Label5);
            this.Controls.Add(this.OBDAVO_Label11);
            this.Controls.Add(this.tlv_BillAttachment_ForwardingAccount);
            this.Controls.Add(this.tlv_BillAttachment_CostAccount);
            this.Controls.Add(this.BillTypes_DeliveringEntityAccount_Cost_AccCompon_TaskoAccessor);
            this.Controls.Add(this.OBDAVO_Label6);
            this.Controls.Add(this.OBDAVO_Label7);
            this.Controls.Add(this.tlv_BillAttachment_WriteOffAccount_Proceeds);
            this.Controls.Add(this.tlv_BillAttachment_CostAccount_Proceeds);
            this.Controls.Add(this.OBDAVO_Label8);
            this.Controls.Add(this.tlv_BillAttachment_ImplementationAccount_Proceeds);
            this.Controls.Add(this.OBDAVO_Label9);
            this.Controls.Add(this.tlv_BillAttachment_ForwardingAccount_Proceeds);
            this.Controls.Add(this.OBDAVO_Label10);
            this.Controls.Add(this.OBDAVO_Label17);
            this.Controls.Add(this.BillTypes_FinanceAccount_Buyer);
            this.Controls.Add(this.TypeSearch);
            this.Controls.Add(this.OBDAVO_Label18);
            this.Controls.Add(this.OBDAVO_Label19);
            this.Controls.Add(this.PrimarySearch);
            this.Controls.Add(this.BillTypes_FinanceAccount_Seller);
            this.Controls.Add(this.CheckBoxDataOne);
            this.Controls.Add(this.OBDAVO_GroupBox5);
            this.Controls.Add(this.OBDAVO_Label20);
            this.Controls.Add(this.OBDAVO_Label21);
            this.Controls.Add(this.BillTypes_DealingStatusFrom);
            this.Controls.Add(this.BillTypes_DealingStatusTo);
            this.Controls.Add(this.ownerCombo);
            this.Controls.Add(this.TypesTree);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.OBDAVO_Label22);
            this.Controls.Add(this.BillType_Attachment_Main_Cost_Center);
            this.Controls.Add(this.OBDAVO_GroupBox2);
            this.Controls.Add(this.BillTypes_StoreAtt_2);
            this.Controls.Add(this.currencySearch);
            this.Controls.Add(this.BillTypes_Collisions_IncomeAccount);
            this.Controls.Add(this.BillTypes_Identification_BillNumberCounterNumber);
            this.Controls.Add(this.OBDAVO_Label23);
            this.Controls.Add(this.tlv_Budget_IncomeAccount);
            this.Controls.Add(this.MDFNumber);
            this.Controls.Add(this.tlv_BillAttachment_CompanyMinimum_CommitmentsAssets);
            this.Controls.Add(this.tlv_BillAttachment_CompanyMinimum_CommitmentAssets);
            this.Controls.Add(this.costPriceCombo);
            this.Controls.Add(this.categoryCombo);
            this.Controls.Add(this.BillTypes_IncomeDealingClassificationAccount);
            this.Controls.Add(this.edt_BillTypes_IncomeDealingClassification);
            this.Controls.Add(this.BillTypes_IncomeDealingClassificationCode);
            this.Controls.Add(this.EBilling);
            this.Controls.Add(this.StateCombo);
            this.Controls.Add(this.ModeCombo);
            this.Controls.Add(this.BillTypes_StateAssetsAndConstructionOperation_Applicable);
            this.Controls.Add(this.edt_BillTypes_StateAssetsAndConstructionOperation);
            this.Controls.Add(this.Miscellaneous);
            this.Controls.Add(this.AnderControlTwo);
            this.Controls.Add(this.AnderControlThree);
            this.Controls.Add(this.StudentProStuBeh_GridData);
            this.Controls.Add(this.OBDAVO_Label52);
            this.Controls.Add(this.BillTypes_CostAccount);
            this.Controls.Add(this.OBDAVO_Label51);
            this.Controls.Add(this.BillTypes_Master);
            this.Controls.Add(this.BillsTypes_TaxAmount);
            this.Controls.Add(this.BillTypes_SameInherits);
            this.Controls.Add(this.BillTypes_DifferentInherits);
            this.Controls.Add(this.subCategoryCombo);
            this.Controls.Add(this.DetailsGroupBox);
            this.Controls.Add(this.rbk_BillTypes_Internal);
            this.Controls.Add(this.OBDAVO_Label53);
            this.Controls.Add(this.BillTypes_CostAccountPE);
            this.Controls.Add(this.fileTypeCombo);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.SecondarySearch);
            this.Controls.Add(this.AnderControlFour);
            this.Controls.Add(this.DealsSerialCounterLabel);
            this.Controls.Add(this.BillTypes_DealsSerialCounter);
            this.Controls.Add(this.ActiveCheckData);
            this.Controls.Add(this.PreRequsitesTasksLabel);
            this.Controls.Add(this.BillTypes_PreRequsitesTasksCount);
            this.Controls.Add(this.BillTypes_IsOperationRequest);
            this.Controls.Add(this.BillTypes_ShowIncomeReportTypes);
            this.Controls.Add(this.BillTypes_DeliverPermition);
            this.Controls.Add(this.BillTypes_CanMove);
            this.Controls.Add(this.BillTypes_Tasks_HASH);
            this.Controls.Add(this.OBDAVO_GroupBox4);
            this.Controls.Add(this.IncomeClassAccountLabel);
            this.Controls.Add(this.BillTypes_IncomeClassAccount);
            this.Controls.Add(this.ForallCostAccountLabel);
            this.Controls.Add(this.BillTypes_ForallCostAccount);
            this.Controls.Add(this.BillTypes_StoreOpratorsSupplementary_Account);
            this.Controls.Add(this.BillTypes_CustomerPermition);
            this.Controls.Add(this.BillTypes_DeliverPermitionDay);
            this.Controls.Add(this.BillTypes_IsDefault);
            this.Controls.Add(this.BillTypes_Code_Scheme_Sequ);
            this.Controls.Add(this.BillTypes_Dealstatus_Change_Auto_To_Parent_Formal);
            this.Controls.Add(this.EditButton);
            this.Controls.Add(this.BillTypes_InvoiceHasBeenArchived);
            this.Controls.Add(this.typeCombo);
            this.Controls.Add(this.ChoiceCombo);
            this.Controls.Add(this.OptionCheckBox);
            this.Controls.Add(this.ReferenceText);
            this.Name = "FrmBillsTypes";
            this.ActiveCheckData.CheckedChanged += new System.EventHandler(this.OnActiveCheckChanged);
            this.OptionCheckBox.CheckedChanged += new System.EventHandler(this.OnOptionChanged);
            this.AnderControlOne.ExpandClick += this.OnPanelExpand;
            this.EditButton.Click += new System.EventHandler(this.EditTypesClick);
            this.EBilling.Click += new System.EventHandler(this.EditRelationsClick);
            this.FormLoaded += new System.EventHandler(this.RefreshChoices);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Managed members are released only when disposing is true, that is, through Dispose() and
        /// not through a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers a form whose components container was never created. Without
            // it, calling Dispose on a null field would throw NullReferenceException.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            // The base call runs in both branches and comes last, so the base form finishes its
            // own cleanup after the container is released.
            base.Dispose(disposing);
        }
    }
}
