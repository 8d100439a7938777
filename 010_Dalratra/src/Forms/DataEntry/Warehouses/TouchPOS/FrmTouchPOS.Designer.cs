using Elegant.Ui;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Warehouses.TouchPOS
{
    public partial class FrmTouchPOS : DataForm
    {
        private IContainer components;
        private XtrButtonsGroup LeftButtonsGroup;
        private NumberButtons NumberPad;
        private XtrButtonsGroup RightButtonsGroup;
        private XtrButtonsGroup BottomButtonsGroup;
        private DataListDetailsView DetailsList;
        private SpSearchData CustomerSearch;
        private ObdavoLabel CustomerLabel;
        private XtrSearchData ItemSearch;
        private Elegant.Ui.Label ReferenceLabel;
        private XtrButton SaveButton;
        private XtrButton CancelButton;
        private XtrDataNumber TotalNumber;
        private ObdavoGroupBox ReplacementGroup;
        private XtrButton ConfirmButton;
        private XtrButton PrintButton;
        private XtrDataTime TimeInput;
        private ObdavoLabel TableLabel;
        private ObdavoSplitContainer MainSplitContainer;
        private ObdavoSplitContainer LowerSplitContainer;
        private XtrSearchData AgentSearch;
        private ObdavoLabel DateLabel;
        private DataListDetailsView itemsList;
        private ObdavoLabel LeftTitleLabel;
        private XtrDataDate DateInput;
        private XtrDataNumber QuantityInput;
        private ObdavoGroupBox PriceGroup;
        private XtrButtonsGroup PriceButtonsGroup;
        private XtrDataNumber PriceNumber;
        private ObdavoGroupBox RightGroup;
        private DataListDetailsView OrderItems;
        private XtrButton RightAddButton;
        private XtrButton ExtraButton;

        private XtrDataNumber TotalInput;
        private XtrButton AddSplitButton;
        private XtrButton SplitCountButton;
        public SpSplitSearshButton TableSearch;
        private XtrToggleButton ToggleButton2;
        private SplitTablePanel TablePanel;
        private XtrButton HelpButton;
        private XtrButton CloseButton;
        private TBReader readerPrimary;
        private TBReader Reader;

        private string SelectedGuide;
        private string lastSelection;
        private bool ShowItemPrice;
        private Font headerFont;
        private Font bodyFont;
        private Color headerColor;
        private Color accentColor;
        private Color highlightColor;
        public PriceType MnPrice;
        private List<ThreeStringsValues> threeStringRows;
        private List<TowStringsValue> twoStringRows;
        private string lastOrderNumber;
        private TBReader readerTertiary;
        private bool isDirty;
        public bool TaxInludeInValue;
        private FormWindowState lastWindowState;
        private Timer borderTimer;
        private int quantityValue;
        private TowStringsValueCollection termCache;
        private int guestCount;
        private bool isEditing;
        private TBReader scannerReader;
        private StringAndObjectCollection tagValues;
        private bool isPrinting;
        private bool isReadOnly;
        private Font totalFont;
        private FrmRestaurantTablesView tablesForm;
        private int splitCount;
        private string dealerCode;

        private string accountCode;

        private string bondNumber;

        private string reference;
        private double rate;
        private double pendingAmount;
        private bool hasFocus;
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
