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
        private XtrButtonsGroup buttonsGroupPrimary;
        private NumberButtons numberButtons;
        private XtrButtonsGroup ItemButtonsGroup;
        private XtrButtonsGroup buttonsGroupTertiary;
        private DataListDetailsView DetailsList;
        private SpSearchData SearchData;
        private ObdavoLabel headerLabel;
        private XtrSearchData ItemSearch;
        private Elegant.Ui.Label QuantityLabel;
        private XtrButton buttonFirst;
        private XtrButton buttonSecond;
        private XtrDataNumber TotalNumber;
        private ObdavoGroupBox optionsGroupBox;
        private XtrButton buttonThird;
        private XtrButton buttonFourth;
        private XtrDataTime TimeInput;
        private ObdavoLabel totalLabel;
        private ObdavoSplitContainer mainSplitContainer;
        private ObdavoSplitContainer detailSplitContainer;
        private XtrSearchData customerSearch;
        private ObdavoLabel captionLabel;
        private DataListDetailsView itemsList;
        private ObdavoLabel subtotalLabel;
        private XtrDataDate DateInput;
        private XtrDataNumber QuantityInput;
        private ObdavoGroupBox GuestsGroupBox;
        private XtrButtonsGroup buttonsGroupQuick;
        private XtrDataNumber discountInput;
        private ObdavoGroupBox tablesGroupBox;
        private DataListDetailsView OrderItems;
        private XtrButton buttonFifth;
        private XtrButton buttonSixth;

        private XtrDataNumber taxInput;
        private XtrButton buttonSeventh;
        private XtrButton SplitCountButton;
        public SpSplitSearshButton TableSearch;
        private XtrToggleButton toggleButton;
        private SplitTablePanel TablePanel;
        private XtrButton buttonNinth;
        private XtrButton buttonTenth;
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
