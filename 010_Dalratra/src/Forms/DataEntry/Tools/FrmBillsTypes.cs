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

        private XtrDataText DataTextOne;

        private iGCellStyle CellStyleOne;

        private iGColHdrStyle ColHdrStyleOne;

        private iGCellStyle CellStyleTwo;

        private XtrDataText BillTypes_Desc;

        private XtrTabPanel BillsExplorer;

        private XtrAnderControlList Essentialdata;

        private XtrAnderControl AnderControlOne;

        private XtrAnderControl BillTypes_Code_Scheme;

        private ObdavoLabel OBDAVO_Label2;

        private ObdavoLabel OBDAVO_Label3;

        private XtrSearchData BillTypes_Code_Scheme_Attendant;

        private XtrAnderControl tlv_BillTypes_AssociateWithAccComponent;

        /// <summary>
        /// Internal, so other types in this assembly can reach it, as they can the other internal
        /// fields here. Renaming it or changing its type affects code outside this class.
        /// </summary>
        internal StyledCheckBoxes BillsCheckBoxes;

        private XtrAnderControl tlv_BillTypes_BelongsBillTypes;

        private XtrAnderControl tlv_BillAttachment;

        private XtrAnderControl tlv_BillsTypes_VatCommision;

        internal StyledCheckBoxes FlagCheckBoxes;

        private XtrDataCombo DataComboOne;

        private XtrDataCombo BillTypes_DealingInnerEntity;

        private XtrDataCombo BillTypes_CalculationMethod;

        private XtrDataCombo BillTypes_BeginDateControl;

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

        private XtrSearchData SearchDataOne;

        private ObdavoLabel OBDAVO_Label18;

        private ObdavoLabel OBDAVO_Label19;

        private XtrSearchData SearchDataTwo;

        private XtrSearchData BillTypes_FinanceAccount_Seller;

        private EnterCheckBoxData CheckBoxDataOne;

        private ObdavoGroupBox OBDAVO_GroupBox5;

        private ObdavoLabel OBDAVO_Label20;

        private ObdavoLabel OBDAVO_Label21;

        private XtrSearchData BillTypes_DealingStatusFrom;

        private XtrSearchData BillTypes_DealingStatusTo;

        private XtrDataCombo BillTypes_DealingStatus_After_Edit;

        private CompleteTree tree1;

        private XtrButton OBDAVO_Button1;

        private ObdavoLabel OBDAVO_Label22;

        private XtrSearchData BillType_Attachment_Main_Cost_Center;

        private ObdavoGroupBox OBDAVO_GroupBox2;

        private XtrSearchData BillTypes_StoreAtt_2;

        private XtrSearchData BillTypes_LocalCurrencyAccount;

        private XtrSearchData BillTypes_Collisions_IncomeAccount;

        private XtrDataNumber BillTypes_Identification_BillNumberCounterNumber;

        private ObdavoLabel OBDAVO_Label23;

        private XtrSearchData tlv_Budget_IncomeAccount;

        private XtrDataNumber MDFNumber;

        private XtrSearchData tlv_BillAttachment_CompanyMinimum_CommitmentsAssets;

        private XtrSearchData tlv_BillAttachment_CompanyMinimum_CommitmentAssets;

        private XtrDataCombo BillTypesBudGen;

        private XtrDataCombo cmb_BillTypes_BillTypeRegistrationMethod;

        private XtrSearchData BillTypes_IncomeDealingClassificationAccount;

        private XtrDataText edt_BillTypes_IncomeDealingClassification;

        private XtrDataNumber BillTypes_IncomeDealingClassificationCode;

        private XtrButton EBilling;

        /// <summary>
        /// StateCombo and ModeCombo are internal, like BillsCheckBoxes, and carry the same rule
        /// about callers within the assembly.
        /// </summary>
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

        private XtrDataCombo BillTypes_StoresSheetType;

        internal ObdavoGroupBox GroupBoxThree;

        private XtrDataRadio rbk_BillTypes_Internal;

        private ObdavoLabel OBDAVO_Label53;

        private XtrSearchData BillTypes_CostAccountPE;

        internal XtrDataCombo ComboDataEleven;

        private XtrButton OBDAVO_Button2;

        private XtrSearchData SearchDataThree;

        private XtrAnderControl AnderControlFour;

        private ObdavoLabel DealsSerialCounterLabel;

        private XtrDataNumber BillTypes_DealsSerialCounter;

        private EnterCheckBoxData BillTypes_IsActive;

        private ObdavoLabel PreRequsitesTasksLabel;

        private XtrDataNumber BillTypes_PreRequsitesTasksCount;

        private EnterCheckBoxData BillTypes_IsOperationRequest;

        private EnterCheckBoxData BillTypes_ShowIncomeReportTypes;

        private EnterCheckBoxData BillTypes_DeliverPermition;

        private EnterCheckBoxData BillTypes_CanMove;

        private XtrAnderControl BillTypes_Tasks_HASH;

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

        private XtrButton KryptonCircularButton36;

        private EnterCheckBoxData BillTypes_InvoiceHasBeenArchived;

        private XtrDataCombo BillTypes_ShortDefinition;

        /// <summary>
        /// Has no initializer, so it is null until assigned, and any read must allow for null.
        /// </summary>
        private BoolAnd5StringsInt stateInfo;

        /// <summary>
        /// flagOne, flagTwo and flagThree have no initializer, so each starts as false.
        /// </summary>
        private bool flagOne;

        private bool flagTwo;

        /// <summary>
        /// The three tables have no initializer, so they are null until assigned.
        /// </summary>
        private yDataTable tableOne;

        private yDataTable tableTwo;

        private yDataTable tableThree;

        /// <summary>
        /// Both column collections are null until assigned.
        /// </summary>
        private SpDetailsColCollection StudentPro2StuBeh_SubGridData_Col;

        private SpDetailsColCollection detailsColumns;

        private bool flagThree;

        /// <summary>
        /// Handles both explicit disposal and finalization; disposing is true only when called
        /// through Dispose(), and false on the finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are touched only when disposing is true, because on the finalizer
            // path they may already have been finalized. The null check is needed because
            // components stays null until something assigns it.
            if (disposing && this.components != null)
            {
                // Disposing the container releases every component registered in it. Controls held
                // in the form's Controls collection are released by the base class.
                this.components.Dispose();
            }

            // This must run whether or not disposing is true, and after the container is released.
            // Skipping it would leave the form's window handle and child controls unreleased.
            base.Dispose(disposing);
        }
    }
}
