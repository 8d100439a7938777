using System.ComponentModel;
using System.Diagnostics;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Tools {
   public partial class BondsManagment : FormDataEntryDalratra {
      //Required by the Windows Form Designer
      private IContainer components;
      private XtrTabPanel tabControl;
      private XtrAnderControlList content;
      private XtrAnderControl generalCoverControl;
      private XtrAnderControl classAndControlCard;
      internal StyledCheckBoxes BondChoices;
      private XtrAnderControl extraChoicesControl;
      internal StyledCheckBoxes ExtraChoices;
      private XtrAnderControl detailsControl;
      private XtrAnderControl RendOfferControl;
      private CompleteTree GroupsCombo;
      private XtrDataText txtArrivalDate;
      private XtrDataNumber MobileNo;
      private XtrSearchData txtOnBehalfOf;
      private ObdavoLabel Label3;
      private XtrDataText InvoiceSerial;
      private XtrSearchData MobileMessages;
      private ObdavoLabel Label29;
      private XtrSearchData HangDocument;
      private ObdavoLabel Label31;
      private ObdavoLabel Label23;
      private XtrSearchData XtrSearchData1;
      private ObdavoLabel Label8;
      private ObdavoLabel Label41;
      private XtrSearchData EmailsRuleTemplates;
      private XtrSearchData RuleMailBody;
      private ObdavoLabel Label17;
      private ObdavoLabel Label5;
      private XtrSearchData txttxtVenue;
      private XtrSearchData txtPriceCategory;
      private XtrButton ActionButton;
      private XtrDataCombo BillsReadModel;
      private ObdavoLabel Label6;
      private XtrSearchData InvoiceProdRules;
      private XtrDataCombo TypeCombo;
      private XtrSearchData XtrSearchData2;
      private ObdavoLabel Label7;
      private XtrSearchData XtrSearchData3;
      private ObdavoLabel Label9;
      private XtrAnderControl titleControl;
      private XtrEnterDataGrid TargetCust;
      private iGCellStyle iGrid1DefaultCellStyle;
      private iGColHdrStyle iGrid1ColumnHeadersDefaultStyle;
      private iGCellStyle iGrid1EvenRowDefaultCellStyle;
      private XtrSearchData txtDocumentNo;
      private ObdavoLabel Label22;
      private XtrDataCombo SalesRights;
      private ObdavoLabel Label4;
      private XtrSearchData txtColor;
      internal XtrDataCombo FileTypeCombo;
      private BoolAnd5StringsInt StyleObject;

      //Form overrides dispose to clean up the component list.
      [DebuggerNonUserCode()]
      protected override void Dispose(bool disposing) {
         if (disposing && this.components != null) {
            this.components.Dispose();
         }
         base.Dispose(disposing);
      }
   }
}
