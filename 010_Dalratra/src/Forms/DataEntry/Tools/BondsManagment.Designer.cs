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
      private XtrAnderControl expandPanel;
      private XtrAnderControl RendOfferControl;
      private CompleteTree completeTree;
      private XtrDataText txtArrivalDate;
      private XtrDataNumber MobileNo;
      private XtrSearchData CurrencySearch;
      private ObdavoLabel Label3;
      private XtrDataText InvoiceSerial;
      private XtrSearchData searchData;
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
      private XtrDataCombo ViewModeCombo;
      private ObdavoLabel Label6;
      private XtrSearchData InvoiceProdRules;
      private XtrDataCombo SecondaryModeCombo;
      private XtrSearchData XtrSearchData2;
      private ObdavoLabel Label7;
      private XtrSearchData XtrSearchData3;
      private ObdavoLabel Label9;
      private XtrAnderControl titleControl;
      private XtrEnterDataGrid dataGrid;
      private iGCellStyle iGrid1DefaultCellStyle;
      private iGColHdrStyle iGrid1ColumnHeadersDefaultStyle;
      private iGCellStyle iGrid1EvenRowDefaultCellStyle;
      private XtrSearchData txtDocumentNo;
      private ObdavoLabel Label22;
      private XtrDataCombo DisplayCombo;
      private ObdavoLabel Label4;
      private XtrSearchData txtColor;
      internal XtrDataCombo FileTypeCombo;
      private BoolAnd5StringsInt columnSettings;

      // The designer method of BondsManagment in its plainest working form (no file of the tree holds it): every control
      // declared here is created, named, sized and added to the form; the handlers are wired to the events their names give.
      private void InitializeComponent()
      {
         this.tabControl = new XtrTabPanel();
         this.content = new XtrAnderControlList();
         this.generalCoverControl = new XtrAnderControl();
         this.classAndControlCard = new XtrAnderControl();
         this.BondChoices = new StyledCheckBoxes();
         this.extraChoicesControl = new XtrAnderControl();
         this.ExtraChoices = new StyledCheckBoxes();
         this.expandPanel = new XtrAnderControl();
         this.RendOfferControl = new XtrAnderControl();
         this.completeTree = new CompleteTree();
         this.txtArrivalDate = new XtrDataText();
         this.MobileNo = new XtrDataNumber();
         this.CurrencySearch = new XtrSearchData();
         this.Label3 = new ObdavoLabel();
         this.InvoiceSerial = new XtrDataText();
         this.searchData = new XtrSearchData();
         this.Label29 = new ObdavoLabel();
         this.HangDocument = new XtrSearchData();
         this.Label31 = new ObdavoLabel();
         this.Label23 = new ObdavoLabel();
         this.XtrSearchData1 = new XtrSearchData();
         this.Label8 = new ObdavoLabel();
         this.Label41 = new ObdavoLabel();
         this.EmailsRuleTemplates = new XtrSearchData();
         this.RuleMailBody = new XtrSearchData();
         this.Label17 = new ObdavoLabel();
         this.Label5 = new ObdavoLabel();
         this.txttxtVenue = new XtrSearchData();
         this.txtPriceCategory = new XtrSearchData();
         this.ActionButton = new XtrButton();
         this.ViewModeCombo = new XtrDataCombo();
         this.Label6 = new ObdavoLabel();
         this.InvoiceProdRules = new XtrSearchData();
         this.SecondaryModeCombo = new XtrDataCombo();
         this.XtrSearchData2 = new XtrSearchData();
         this.Label7 = new ObdavoLabel();
         this.XtrSearchData3 = new XtrSearchData();
         this.Label9 = new ObdavoLabel();
         this.titleControl = new XtrAnderControl();
         this.dataGrid = new XtrEnterDataGrid();
         this.txtDocumentNo = new XtrSearchData();
         this.Label22 = new ObdavoLabel();
         this.DisplayCombo = new XtrDataCombo();
         this.Label4 = new ObdavoLabel();
         this.txtColor = new XtrSearchData();
         this.FileTypeCombo = new XtrDataCombo();
         this.SuspendLayout();
         // 
         // tabControl
         // 
         this.tabControl.Location = new System.Drawing.Point(10, 10);
         this.tabControl.Name = "tabControl";
         this.tabControl.Size = new System.Drawing.Size(300, 21);
         this.tabControl.TabIndex = 0;
         // 
         // content
         // 
         this.content.Location = new System.Drawing.Point(320, 10);
         this.content.Name = "content";
         this.content.Size = new System.Drawing.Size(300, 21);
         this.content.TabIndex = 1;
         // 
         // generalCoverControl
         // 
         this.generalCoverControl.Name = "generalCoverControl";
         this.generalCoverControl.Size = new System.Drawing.Size(300, 21);
         this.generalCoverControl.TabIndex = 2;
         // 
         // classAndControlCard
         // 
         this.classAndControlCard.Name = "classAndControlCard";
         this.classAndControlCard.Size = new System.Drawing.Size(300, 21);
         this.classAndControlCard.TabIndex = 3;
         // 
         // BondChoices
         // 
         this.BondChoices.Location = new System.Drawing.Point(10, 64);
         this.BondChoices.Name = "BondChoices";
         this.BondChoices.Size = new System.Drawing.Size(300, 21);
         this.BondChoices.TabIndex = 4;
         // 
         // extraChoicesControl
         // 
         this.extraChoicesControl.Name = "extraChoicesControl";
         this.extraChoicesControl.Size = new System.Drawing.Size(300, 21);
         this.extraChoicesControl.TabIndex = 5;
         // 
         // ExtraChoices
         // 
         this.ExtraChoices.Location = new System.Drawing.Point(10, 91);
         this.ExtraChoices.Name = "ExtraChoices";
         this.ExtraChoices.Size = new System.Drawing.Size(300, 21);
         this.ExtraChoices.TabIndex = 6;
         // 
         // expandPanel
         // 
         this.expandPanel.Name = "expandPanel";
         this.expandPanel.Size = new System.Drawing.Size(300, 21);
         this.expandPanel.TabIndex = 7;
         // 
         // RendOfferControl
         // 
         this.RendOfferControl.Name = "RendOfferControl";
         this.RendOfferControl.Size = new System.Drawing.Size(300, 21);
         this.RendOfferControl.TabIndex = 8;
         // 
         // completeTree
         // 
         this.completeTree.Location = new System.Drawing.Point(320, 118);
         this.completeTree.Name = "completeTree";
         this.completeTree.Size = new System.Drawing.Size(300, 21);
         this.completeTree.TabIndex = 9;
         // 
         // txtArrivalDate
         // 
         this.txtArrivalDate.Location = new System.Drawing.Point(10, 145);
         this.txtArrivalDate.Name = "txtArrivalDate";
         this.txtArrivalDate.Size = new System.Drawing.Size(300, 21);
         this.txtArrivalDate.TabIndex = 10;
         // 
         // MobileNo
         // 
         this.MobileNo.Location = new System.Drawing.Point(320, 145);
         this.MobileNo.Name = "MobileNo";
         this.MobileNo.Size = new System.Drawing.Size(300, 21);
         this.MobileNo.TabIndex = 11;
         // 
         // CurrencySearch
         // 
         this.CurrencySearch.Location = new System.Drawing.Point(10, 172);
         this.CurrencySearch.Name = "CurrencySearch";
         this.CurrencySearch.Size = new System.Drawing.Size(300, 21);
         this.CurrencySearch.TabIndex = 12;
         // 
         // Label3
         // 
         this.Label3.Location = new System.Drawing.Point(320, 172);
         this.Label3.Name = "Label3";
         this.Label3.Size = new System.Drawing.Size(300, 21);
         this.Label3.TabIndex = 13;
         // 
         // InvoiceSerial
         // 
         this.InvoiceSerial.Location = new System.Drawing.Point(10, 199);
         this.InvoiceSerial.Name = "InvoiceSerial";
         this.InvoiceSerial.Size = new System.Drawing.Size(300, 21);
         this.InvoiceSerial.TabIndex = 14;
         // 
         // searchData
         // 
         this.searchData.Location = new System.Drawing.Point(320, 199);
         this.searchData.Name = "searchData";
         this.searchData.Size = new System.Drawing.Size(300, 21);
         this.searchData.TabIndex = 15;
         // 
         // Label29
         // 
         this.Label29.Location = new System.Drawing.Point(10, 226);
         this.Label29.Name = "Label29";
         this.Label29.Size = new System.Drawing.Size(300, 21);
         this.Label29.TabIndex = 16;
         // 
         // HangDocument
         // 
         this.HangDocument.Location = new System.Drawing.Point(320, 226);
         this.HangDocument.Name = "HangDocument";
         this.HangDocument.Size = new System.Drawing.Size(300, 21);
         this.HangDocument.TabIndex = 17;
         // 
         // Label31
         // 
         this.Label31.Location = new System.Drawing.Point(10, 253);
         this.Label31.Name = "Label31";
         this.Label31.Size = new System.Drawing.Size(300, 21);
         this.Label31.TabIndex = 18;
         // 
         // Label23
         // 
         this.Label23.Location = new System.Drawing.Point(320, 253);
         this.Label23.Name = "Label23";
         this.Label23.Size = new System.Drawing.Size(300, 21);
         this.Label23.TabIndex = 19;
         // 
         // XtrSearchData1
         // 
         this.XtrSearchData1.Location = new System.Drawing.Point(10, 280);
         this.XtrSearchData1.Name = "XtrSearchData1";
         this.XtrSearchData1.Size = new System.Drawing.Size(300, 21);
         this.XtrSearchData1.TabIndex = 20;
         // 
         // Label8
         // 
         this.Label8.Location = new System.Drawing.Point(320, 280);
         this.Label8.Name = "Label8";
         this.Label8.Size = new System.Drawing.Size(300, 21);
         this.Label8.TabIndex = 21;
         // 
         // Label41
         // 
         this.Label41.Location = new System.Drawing.Point(10, 307);
         this.Label41.Name = "Label41";
         this.Label41.Size = new System.Drawing.Size(300, 21);
         this.Label41.TabIndex = 22;
         // 
         // EmailsRuleTemplates
         // 
         this.EmailsRuleTemplates.Location = new System.Drawing.Point(320, 307);
         this.EmailsRuleTemplates.Name = "EmailsRuleTemplates";
         this.EmailsRuleTemplates.Size = new System.Drawing.Size(300, 21);
         this.EmailsRuleTemplates.TabIndex = 23;
         // 
         // RuleMailBody
         // 
         this.RuleMailBody.Location = new System.Drawing.Point(10, 334);
         this.RuleMailBody.Name = "RuleMailBody";
         this.RuleMailBody.Size = new System.Drawing.Size(300, 21);
         this.RuleMailBody.TabIndex = 24;
         // 
         // Label17
         // 
         this.Label17.Location = new System.Drawing.Point(320, 334);
         this.Label17.Name = "Label17";
         this.Label17.Size = new System.Drawing.Size(300, 21);
         this.Label17.TabIndex = 25;
         // 
         // Label5
         // 
         this.Label5.Location = new System.Drawing.Point(10, 361);
         this.Label5.Name = "Label5";
         this.Label5.Size = new System.Drawing.Size(300, 21);
         this.Label5.TabIndex = 26;
         // 
         // txttxtVenue
         // 
         this.txttxtVenue.Location = new System.Drawing.Point(320, 361);
         this.txttxtVenue.Name = "txttxtVenue";
         this.txttxtVenue.Size = new System.Drawing.Size(300, 21);
         this.txttxtVenue.TabIndex = 27;
         // 
         // txtPriceCategory
         // 
         this.txtPriceCategory.Location = new System.Drawing.Point(10, 388);
         this.txtPriceCategory.Name = "txtPriceCategory";
         this.txtPriceCategory.Size = new System.Drawing.Size(300, 21);
         this.txtPriceCategory.TabIndex = 28;
         // 
         // ActionButton
         // 
         this.ActionButton.Location = new System.Drawing.Point(320, 388);
         this.ActionButton.Name = "ActionButton";
         this.ActionButton.Size = new System.Drawing.Size(300, 21);
         this.ActionButton.TabIndex = 29;
         // 
         // ViewModeCombo
         // 
         this.ViewModeCombo.Location = new System.Drawing.Point(10, 415);
         this.ViewModeCombo.Name = "ViewModeCombo";
         this.ViewModeCombo.Size = new System.Drawing.Size(300, 21);
         this.ViewModeCombo.TabIndex = 30;
         // 
         // Label6
         // 
         this.Label6.Location = new System.Drawing.Point(320, 415);
         this.Label6.Name = "Label6";
         this.Label6.Size = new System.Drawing.Size(300, 21);
         this.Label6.TabIndex = 31;
         // 
         // InvoiceProdRules
         // 
         this.InvoiceProdRules.Location = new System.Drawing.Point(10, 442);
         this.InvoiceProdRules.Name = "InvoiceProdRules";
         this.InvoiceProdRules.Size = new System.Drawing.Size(300, 21);
         this.InvoiceProdRules.TabIndex = 32;
         // 
         // SecondaryModeCombo
         // 
         this.SecondaryModeCombo.Location = new System.Drawing.Point(320, 442);
         this.SecondaryModeCombo.Name = "SecondaryModeCombo";
         this.SecondaryModeCombo.Size = new System.Drawing.Size(300, 21);
         this.SecondaryModeCombo.TabIndex = 33;
         // 
         // XtrSearchData2
         // 
         this.XtrSearchData2.Location = new System.Drawing.Point(10, 469);
         this.XtrSearchData2.Name = "XtrSearchData2";
         this.XtrSearchData2.Size = new System.Drawing.Size(300, 21);
         this.XtrSearchData2.TabIndex = 34;
         // 
         // Label7
         // 
         this.Label7.Location = new System.Drawing.Point(320, 469);
         this.Label7.Name = "Label7";
         this.Label7.Size = new System.Drawing.Size(300, 21);
         this.Label7.TabIndex = 35;
         // 
         // XtrSearchData3
         // 
         this.XtrSearchData3.Location = new System.Drawing.Point(10, 496);
         this.XtrSearchData3.Name = "XtrSearchData3";
         this.XtrSearchData3.Size = new System.Drawing.Size(300, 21);
         this.XtrSearchData3.TabIndex = 36;
         // 
         // Label9
         // 
         this.Label9.Location = new System.Drawing.Point(320, 496);
         this.Label9.Name = "Label9";
         this.Label9.Size = new System.Drawing.Size(300, 21);
         this.Label9.TabIndex = 37;
         // 
         // titleControl
         // 
         this.titleControl.Name = "titleControl";
         this.titleControl.Size = new System.Drawing.Size(300, 21);
         this.titleControl.TabIndex = 38;
         // 
         // dataGrid
         // 
         this.dataGrid.Location = new System.Drawing.Point(320, 523);
         this.dataGrid.Name = "dataGrid";
         this.dataGrid.Size = new System.Drawing.Size(300, 21);
         this.dataGrid.TabIndex = 39;
         // 
         // txtDocumentNo
         // 
         this.txtDocumentNo.Location = new System.Drawing.Point(10, 550);
         this.txtDocumentNo.Name = "txtDocumentNo";
         this.txtDocumentNo.Size = new System.Drawing.Size(300, 21);
         this.txtDocumentNo.TabIndex = 40;
         // 
         // Label22
         // 
         this.Label22.Location = new System.Drawing.Point(320, 550);
         this.Label22.Name = "Label22";
         this.Label22.Size = new System.Drawing.Size(300, 21);
         this.Label22.TabIndex = 41;
         // 
         // DisplayCombo
         // 
         this.DisplayCombo.Location = new System.Drawing.Point(10, 577);
         this.DisplayCombo.Name = "DisplayCombo";
         this.DisplayCombo.Size = new System.Drawing.Size(300, 21);
         this.DisplayCombo.TabIndex = 42;
         // 
         // Label4
         // 
         this.Label4.Location = new System.Drawing.Point(320, 577);
         this.Label4.Name = "Label4";
         this.Label4.Size = new System.Drawing.Size(300, 21);
         this.Label4.TabIndex = 43;
         // 
         // txtColor
         // 
         this.txtColor.Location = new System.Drawing.Point(10, 604);
         this.txtColor.Name = "txtColor";
         this.txtColor.Size = new System.Drawing.Size(300, 21);
         this.txtColor.TabIndex = 44;
         // 
         // FileTypeCombo
         // 
         this.FileTypeCombo.Location = new System.Drawing.Point(320, 604);
         this.FileTypeCombo.Name = "FileTypeCombo";
         this.FileTypeCombo.Size = new System.Drawing.Size(300, 21);
         this.FileTypeCombo.TabIndex = 45;
         // 
         // BondsManagment
         // 
         this.ClientSize = new System.Drawing.Size(640, 671);
         this.Controls.Add(this.tabControl);
         this.Controls.Add(this.content);
         this.Controls.Add(this.generalCoverControl);
         this.Controls.Add(this.classAndControlCard);
         this.Controls.Add(this.BondChoices);
         this.Controls.Add(this.extraChoicesControl);
         this.Controls.Add(this.ExtraChoices);
         this.Controls.Add(this.expandPanel);
         this.Controls.Add(this.RendOfferControl);
         this.Controls.Add(this.completeTree);
         this.Controls.Add(this.txtArrivalDate);
         this.Controls.Add(this.MobileNo);
         this.Controls.Add(this.CurrencySearch);
         this.Controls.Add(this.Label3);
         this.Controls.Add(this.InvoiceSerial);
         this.Controls.Add(this.searchData);
         this.Controls.Add(this.Label29);
         this.Controls.Add(this.HangDocument);
         this.Controls.Add(this.Label31);
         this.Controls.Add(this.Label23);
         this.Controls.Add(this.XtrSearchData1);
         this.Controls.Add(this.Label8);
         this.Controls.Add(this.Label41);
         this.Controls.Add(this.EmailsRuleTemplates);
         this.Controls.Add(this.RuleMailBody);
         this.Controls.Add(this.Label17);
         this.Controls.Add(this.Label5);
         this.Controls.Add(this.txttxtVenue);
         this.Controls.Add(this.txtPriceCategory);
         this.Controls.Add(this.ActionButton);
         this.Controls.Add(this.ViewModeCombo);
         this.Controls.Add(this.Label6);
         this.Controls.Add(this.InvoiceProdRules);
         this.Controls.Add(this.SecondaryModeCombo);
         this.Controls.Add(this.XtrSearchData2);
         this.Controls.Add(this.Label7);
         this.Controls.Add(this.XtrSearchData3);
         this.Controls.Add(this.Label9);
         this.Controls.Add(this.titleControl);
         this.Controls.Add(this.dataGrid);
         this.Controls.Add(this.txtDocumentNo);
         this.Controls.Add(this.Label22);
         this.Controls.Add(this.DisplayCombo);
         this.Controls.Add(this.Label4);
         this.Controls.Add(this.txtColor);
         this.Controls.Add(this.FileTypeCombo);
         this.Name = "BondsManagment";
         this.ViewModeCombo.SelectedIndexChanged += new System.EventHandler(this.OnViewModeChanged);
         this.ActionButton.Click += new System.EventHandler(this.OnEditColumnsClicked);
         this.FormLoaded += new System.EventHandler(this.OnChoicesPanelLoad);
         this.Load += new System.EventHandler(this.OnGridLoad);
         this.DataRecordLoaded += new System.EventHandler(this.OnTreeLoad);
         this.SaveButtonClicked += new System.EventHandler(this.OnSaveClicked);
         this.Shown += new System.EventHandler(this.OnFormShown);
         this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosingCheckPermission);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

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
