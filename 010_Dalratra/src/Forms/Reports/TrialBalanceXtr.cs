/*
 * Declares the state of the TrialBalanceXtr report form, a subclass of FinalReport, and how it is
 * disposed. The state covers labels, search and numeric entry controls, a group box, Boolean
 * flags, TBReader instances, and DataTable and DataView holders. Among these fields, only
 * components is used here: Dispose releases it and then hands off to the base class.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Data.OleDb;
using System.Collections.Generic;


using ComponentFactory.Krypton.Toolkit;
using Elegant.Ui;
using System.Data;
using Dalratra.Properties;
using System.Xml.Serialization;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
using Dalratra.Controls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.Reports
{
    public partial class TrialBalanceXtr : FinalReport
    {
        /// <summary>
        /// Holds designer-managed disposable components. It stays null until something assigns it,
        /// which is why Dispose checks it before disposing.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ObdavoLabel FirstLabel;
        private XtrSearchData FirstSearch;
        private XtrSearchData CostCenterSearch;
        private ObdavoLabel SecondLabel;
        private ObdavoLabel ThirdLabel;
        private XtrSearchData fromCodeSearch;
        private XtrSearchData AgentsGroupSearch;
        private XtrDataNumeric PeriodNumeric;
        private ObdavoGroupBox OptionsGroupBox;
        private XtrDataNumeric MaxLevelNumeric;
        private XtrDataNumeric AmountNumeric;
        private XtrSearchData BranchSearch;
        private XtrSearchData CategorySearch;
        /// <summary>
        /// The explicit false initializer, like the zero on TotalSTNo, matches the default C#
        /// already gives fields, so removing either changes no behaviour.
        /// </summary>
        private bool m_NotClearControls = false;
        private int TotalSTNo = 0;
        private string ofilter;
        private TowStringsValue? txtoffice = null;
        private bool m_IsPrintAll = false;
        private bool m_IsPrintAll_Temp = false;
        private bool m_SubitemServ = false;
        private DataView m_OPropertyListData;
        private DataTable odtsTurn;
        private TBReader TableSource;
        private TBReader AlternateTableSource;
        private DataView semesterDataView;
        private bool m_IsStartDate = false;
        private bool m_IsEndDate = false;
        private DataTable dtb;
        private double m_FormHight;
        private string pCurrData;
        private TBReader Reader;
        private List<string> m_ClassList;
        private string LevelCode;
        private string refid;
        private DataTable dtsClass;
        private DataView odvProcessDates;
        private bool isSelect;
        private double totalFees;
        private bool isStart;
        private string HeadTeacher;
        private bool createBatchGen;
        private bool isAggregatePrint;
        private bool isAnnual;
        private string FinistUnitNo;
        private bool isLoaded;
        private bool isChanged;
        private bool isClosing;
        // Members the other pieces read and set; declared nowhere.
        private string reportLabel;
        private bool PrintRows;
        private bool ShowZeroBalances;
        private bool IsHierarchical;
        private bool UseDescriptionText;
        private bool ShowDetails;
        private bool hasSecondaryColumns;
        private bool hasTertiaryColumns;
        private bool hasChanges;
        private bool hasExtraFields;
        private bool isUpdating;
        private bool isSorted;
        private bool isDetailed;
        private bool includeSubAccounts;
        private string DefaultLabel;
        private double ExchangeRate;
        private string PositiveBalanceText;
        private string NegativeBalanceText;
        private string extraFieldsStatement;
        private string footerTemplate;
        private byte cardSecurityLevel;
        private TBReader totalsReader;
        private TBReader currentReader;
        private TBReader previousReader;
        private List<string> SelectedCodes;
        private DataTable SourceTable;
        private DataTable readerData;
        private DataTable balanceTable;
        private DataView accountView;
        private DataView historyView;
        private DataView RootView;
        private TowStringsValue? cachedFilter;
        private bool LoadDetailTable;

        /// <summary>
        /// Follows the standard dispose pattern. Managed components are released only when
        /// disposing is true, meaning an explicit Dispose call. They are not released during
        /// finalization, because objects referenced there may already have been finalized.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both conditions are needed. A false disposing value skips managed cleanup, and a
            // null container is skipped so that no NullReferenceException occurs.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Runs whether or not disposing is true, so the base form always releases its own
            // resources. Moving it above the components block would dispose the base first.
            base.Dispose(disposing);
        }
    }
}
