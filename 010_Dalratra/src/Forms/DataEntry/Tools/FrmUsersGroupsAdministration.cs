/*
 * Holds the field declarations and disposal logic for a partial data-entry form that derives from
 * FormDataEntryDalratra. The fields reference text, number and combo inputs, check boxes, toggle
 * buttons with separators, navigation bars, group boxes, split containers, grids and tree views,
 * along with two boolean flags. The only behavior here is the Dispose override, which releases the
 * component container and then hands off to the base form's disposal.
 */
using System.Windows.Forms;
using Dalratra.Controls;
using Dalratra.Controls.EnterData.ViewData.Tree;
using Dalratra.Controls.VSControls;
using Dalratra.Forms.InheritsXtra;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class FrmUsersGroupsAdministration :  FormDataEntryDalratra 
    {
        #region Declaration
        /// <summary>
        /// Container for components that need disposing alongside the form; Dispose checks it for
        /// null before use, so a form that never created it still closes without error.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private XtrDataText userNameBox;
        private SecurityComboBox cmbSecurity;
        private XtrDataText txtPassword;
        private EnterCheckBoxData resetPasswordCheckBox;
        private ObdavoNavigationBar navigationBarMain;
        private ObdavoToggleButton btnUsers;
        private Elegant.Ui.Separator separator1;
        private ObdavoToggleButton btnGroups;
        private Elegant.Ui.Separator separator2;
        private ObdavoToggleButton btnPermissions;
        private Elegant.Ui.Separator separator3;
        private ObdavoGroupBox groupBoxOne;
        private ObdavoGroupBox groupBoxTwo;
        private ObdavoSplitContainer splitMain;
        private HjStyledTreeView permissionsTree;
        private ObdavoLabel lblGroups;
        private HjStyledTreeView ribbonTabsTree;
        private ObdavoLabel lblUsers;
        /// <summary>
        /// The iGrid cell and header style fields below share the TenTec iGridLib types imported
        /// above, while the grids themselves are AthDataGridD controls.
        /// </summary>
        private AthDataGridD billGrid;
        private iGCellStyle gridCellStyle1;
        private iGColHdrStyle gridColHdrStyle1;
        private iGCellStyle gridCellStyle2;
        private ObdavoGroupBox groupBoxThree;
        private AthDataGridD groupGrid;
        private ObdavoToggleButton btnScreens;
        private Elegant.Ui.Separator separator4;
        private ObdavoGroupBox grpReports;
        private AthDataGridD dataAccessGrid;
        private ObdavoSplitContainer splitDetails;
        private AthDataGridD bondGrid;
        private ObdavoToggleButton btnReports;
        private Elegant.Ui.Separator separator5;
        private ObdavoGroupBox grpAccounts;
        private AthDataGridD generalSettingsGrid;
        private ObdavoToggleButton btnAccounts;
        private Elegant.Ui.Separator separator6;
        private ObdavoGroupBox grpStores;
        private AthDataGridD balanceGrid;
        private ObdavoGroupBox grpBranches;
        private AthDataGridD permissionsGrid;
        private ObdavoToggleButton btnStores;
        private Elegant.Ui.Separator separator7;
        private ObdavoToggleButton btnBranches;
        private Elegant.Ui.Separator separator8;
        private ObdavoGroupBox grpCostCenters;
        private AthDataGridD dateGrid;
        private XtrDataCombo typeCombo;
        private ObdavoGroupBox grpUserData;
        private ObdavoGroupBox grpGroupData;
        private ObdavoNavigationBar navigationBarSettings;
        private ObdavoToggleButton btnDocuments;
        private Elegant.Ui.Separator separator9;
        private ObdavoGroupBox grpDocuments;
        private CompleteTree treeUsers;
        private ObdavoToggleButton btnProjects;
        private Elegant.Ui.Separator separator10;
        private ObdavoToggleButton btnCostCenters;
        private Elegant.Ui.Separator separator11;
        private ObdavoToggleButton btnCashAccounts;
        private Elegant.Ui.Separator separator12;
        private ObdavoGroupBox grpProjects;
        private CompleteTree treeFunctions;
        private ObdavoGroupBox grpCashAccounts;
        private CompleteTree treeRights;
        private ObdavoGroupBox grpPaymentTypes;
        private CompleteTree treeBranches;
        private ObdavoToggleButton btnPaymentTypes;
        private Elegant.Ui.Separator separator13;
        private ObdavoGroupBox grpPriceLists;
        private CompleteTree treeRoles;
        private EnterCheckBoxData separateCardsCheckBox;
        private EnterCheckBoxData chkOption2;
        private EnterCheckBoxData chkOption3;
        private EnterCheckBoxData chkOption4;
        private EnterCheckBoxData chkOption5;
        private ObdavoToggleButton btnPriceLists;
        private Elegant.Ui.Separator separator14;
        private ObdavoGroupBox grpCustomers;
        private EnterCheckBoxData chkAllCustomers;
        private CompleteTree treeGroups;
        private ObdavoToggleButton btnCustomers;
        private Elegant.Ui.Separator separator15;
        private ObdavoGroupBox grpSuppliers;
        private CompleteTree treeMenus;
        private EnterCheckBoxData chkAllSuppliers;
        private EnterCheckBoxData chkAllowDiscount;
        private ObdavoToggleButton btnDiscount;
        private Elegant.Ui.Separator separator16;
        private ObdavoGroupBox grpDiscount;
        private XtrDataNumber resultLimitNumber;
        private ObdavoGroupBox grpDiscountLimit;
        private ObdavoNavigationBar navigationBarOptions;
        private ObdavoToggleButton btnOptions;
        private Elegant.Ui.Separator separator17;
        private ObdavoGroupBox grpOptions;
        private ObdavoGroupBox grpItems;
        private CompleteTree separableCardsTree;
        private ObdavoGroupBox grpDefaults;
        /// <summary>
        /// Declared internal, unlike the neighbouring private fields, so other classes in the same
        /// assembly can reach this check-box group directly.
        /// </summary>
        internal StyledCheckBoxes chkOptions;
        private XtrSearchData searchFilter;
        /// <summary>
        /// These search and check-box fields are public, so code outside the form can read or
        /// change them; they come in pairs that share a suffix (Branch, Project, Cost, Store,
        /// CashAc), one search box and one check box each.
        /// </summary>
        public XtrSearchData SrhSPBranch;
        public XtrSearchData SrhSPProject;
        public XtrSearchData SrhSPCost;
        public EnterCheckBoxData ChkSPBranch;
        public EnterCheckBoxData ChkSPProject;
        public EnterCheckBoxData ChkSPCost;
        public EnterCheckBoxData ChkSPStore;
        public XtrSearchData SrhSPStore;
        public EnterCheckBoxData ChkSPCashAc;
        public XtrSearchData SrhSPCashAc;
        /// <summary>
        /// Both flags are ordinary bool fields, so they start as false on every new instance until
        /// some code assigns them.
        /// </summary>
        private bool isLoading;
        private bool isChanged;
        #endregion

        /// <summary>
        /// Follows the standard .NET dispose pattern: disposing is true when called through
        /// Dispose() and false when called from a finalizer, so managed resources are released only
        /// in the first case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both conditions are required: during finalization the container may already have
            // been collected, and when no components were created the field stays null.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs whether or not the container was disposed, so the base form can release its own
            // window handle and child controls in every case; skipping it would leave those
            // resources held.
            base.Dispose(disposing);
        }
    }
}
