/*
 * Shows a modal dialog that lists the card report designs stored for one form type, previews the
 * selected design and lets the user print it, create, edit or delete designs, and move designs in
 * and out through files or the web. A ShowMe overload first runs LocalPrepare or
 * LocalPrepareXtrForm, which store the source form and form type and call LoadReports. LoadReports
 * fills TsReport from the Services table and selects an entry, which raises
 * TsReport_SelectedIndexChanged. That handler fixes the design key, applies access rights and
 * calls LoadCardSettings, which reads the page properties and rebuilds the preview. The state
 * these steps share is cardGuide, sourceForm, IsOldForm and exportMode, and IsOldForm decides
 * which form type sourceForm is cast to.
 */
namespace Dalratra.Forms.Reports
{
	using System;
	using System.IO;
	using System.Data;
	using System.Web;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Net.NetworkInformation;
	using System.Drawing.Printing;
	using System.Collections.Generic;
	
	using TenTec.Windows.iGridLib;
	
	using Dalratra.Classes;
	using Dalratra.Forms;
	using Dalratra.Controls.Forms;
	using Dalratra.Controls.VSControls;
	using Dalratra.Forms.Tools;
	using Dalratra.Controls.Report.DesignCard;
	using Dalratra.Controls.Report.DesignCard.GridProperties;
	
	
	/// <summary>
	/// The dialog owns one CardPrenter, cardPrinter, which is both the preview control's document
	/// and the object that is printed, so page settings made for preview also apply to printing.
	/// </summary>
	public class FrmPrintCard : Dalratra.Controls.Forms.XtrForm
	{
		/// <summary>
		/// Matched against the eivft column when LoadReports queries Services, and passed on to the
		/// HTML preview.
		/// </summary>
		public string FrmType = "";
		/// <summary>
		/// True means sourceForm is treated as an ObdavoRibbonForm or FormDataEntry. False means it
		/// is an XtrForm or DataForm, and only then does ApplyAccess run. The prepare methods copy
		/// this value into cardPrinter.IsOldForm.
		/// </summary>
		public bool IsOldForm = true;
		private Form sourceForm;
		private ObdavoSplitContainer splitContainer;
		private ObdavoToolStrip toolStrip;
		public ObdavoToolStripComboBox TsReport;
		private CardPrenter cardPrinter;
		public ObdavoToolStripItem BtNew;
		public ObdavoToolStripItem BTDesign;
		public ObdavoToolStripItem BtDelete;
		
		/// <summary>
		/// Set only by BtPrint_Click and returned by the XtrForm ShowMe overload.
		/// </summary>
		bool isPrinted = false;
		private ObdavoToolStripItem btPreview;
		private ObdavoToolStripItem btPrint;
		
		/// <summary>
		/// Holds the index last taken from DataEntryMethods.TempID in LoadReports.
		/// </summary>
		private int lastTempIndex = 0;
		/// <summary>
		/// Key of the current design. When empty, LoadCardSettings takes the combo's selected
		/// value, and keys shorter than 5 characters load no settings.
		/// </summary>
		private string cardGuide = "";
		public string CardTypaName = "";
		private string frmTypeID = "";
		private ToolStripTextBox txtPage;
		private ObdavoToolStripItem btPreviousPage;
		private ObdavoToolStripItem btNextPage;
		private ToolStripDropDownButton ddExport;
		private ObdavoToolStripItem btExportImage;
		private ToolStripDropDownButton ddTools;
		private ObdavoToolStripItem btExportDesign;
		private ObdavoToolStripItem btImportDesign;
		private ObdavoToolStripItem btImportFromWeb;
		private ObdavoToolStripItem btQuickPrint;
		private ObdavoToolStripItem btFastPreview;
		private ObdavoPrintPreviewControl previewControl;
		/// <summary>
		/// Set in the Load handler. From then on every selection change takes the key from the
		/// combo instead of keeping a key preset by LoadFrom.
		/// </summary>
		private bool isLoaded = false;
		/// <summary>
		/// 0 means plain preview and 1 means image export, which CardPrinter_PagePrinted reads.
		/// Previewing and changing the selection both reset it to 0.
		/// </summary>
		private int exportMode = 0;
		private string imagePath = "";
		private string imageName = "";
		private string imageFolder = "";
		
		/// <summary>
		/// Lets a caller supply the source form that FrmTypeID, GetFormType and the designer
		/// buttons read.
		/// </summary>
		public void SetSourceForm(Form _frm)
		{
			sourceForm = _frm;
		}

		
		/// <summary>
		/// The split container's second panel is collapsed, so the preview fills the client area
		/// under the toolbar. The page buttons start disabled until ShowPage enables them.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPrintCard));
			this.splitContainer = new ObdavoSplitContainer();
			this.previewControl = new ObdavoPrintPreviewControl();
			this.toolStrip = new ObdavoToolStrip();
			this.BtNew = new ObdavoToolStripItem();
			this.BtDelete = new ObdavoToolStripItem();
			this.TsReport = new ObdavoToolStripComboBox();
			this.BTDesign = new ObdavoToolStripItem();
			this.btPrint = new ObdavoToolStripItem();
			this.btPreview = new ObdavoToolStripItem();
			this.btPreviousPage = new ObdavoToolStripItem();
			this.txtPage = new ToolStripTextBox();
			this.btNextPage = new ObdavoToolStripItem();
			this.ddExport = new ToolStripDropDownButton();
			this.btExportImage = new ObdavoToolStripItem();
			this.ddTools = new ToolStripDropDownButton();
			this.btExportDesign = new ObdavoToolStripItem();
			this.btImportDesign = new ObdavoToolStripItem();
			this.btImportFromWeb = new ObdavoToolStripItem();
			this.btQuickPrint = new ObdavoToolStripItem();
			this.btFastPreview = new ObdavoToolStripItem();
			this.cardPrinter = new CardPrenter();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
//
//Initialize splitContainer.
//
			this.splitContainer.BackColor = System.Drawing.Color.White;
			this.splitContainer.Dock = DockStyle.Fill;
			this.splitContainer.Location = new System.Drawing.Point(0, 44);
			this.splitContainer.Name = "splitContainer";
			this.splitContainer.Panel2Collapsed = true;
//
//Initialize splitContainer's Panel1.
//
			this.splitContainer.Panel1Word = "";
			this.splitContainer.Panel1.Controls.Add(this.previewControl);
//
//Initialize splitContainer's Panel2.
//
			this.splitContainer.Panel2Word = "";
			this.splitContainer.Size = new System.Drawing.Size(842, 437);
			this.splitContainer.SplitterDistance = 182;
			this.splitContainer.SplitterWidth = 5;
			this.splitContainer.TabIndex = 0;
//
//Initialize previewControl.
//
			this.previewControl.Dock = DockStyle.Fill;
			this.previewControl.Location = new System.Drawing.Point(0, 0);
			this.previewControl.Name = "printPreviewControl1";
			this.previewControl.Size = new System.Drawing.Size(842, 437);
			this.previewControl.TabIndex = 0;
//
//Initialize toolStrip.
//
			this.toolStrip.AutoSize = false;
			this.toolStrip.BackColor = System.Drawing.Color.White;
			this.toolStrip.Font = new System.Drawing.Font("Tahoma", 9F);
			this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
			this.toolStrip.ImageScalingSize = new System.Drawing.Size(40, 40);
			this.toolStrip.Items.AddRange(new ToolStripItem[11] {
									this.BtNew, this.BtDelete, 
									this.TsReport, this.BTDesign, 
									this.btPrint, this.btPreview, 
									this.btPreviousPage, this.txtPage, 
									this.btNextPage, this.ddExport, 
									this.ddTools});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(842, 44);
			this.toolStrip.TabIndex = 2;
			this.toolStrip.Text = "toolStrip";
//
//Initialize BtNew.
//
			this.BtNew.AutoSize = false;
			this.BtNew.BackgroundImageLayout = ImageLayout.Stretch;
			this.BtNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.BtNew.Image = ((System.Drawing.Image)(resources.GetObject("BtNew.Image")));
			this.BtNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BtNew.Name = "BtNew";
			this.BtNew.Size = new System.Drawing.Size(43, 41);
			this.BtNew.Text = "New";
			this.BtNew.Word = "New";
			this.BtNew.Click += new System.EventHandler(this.BtNew_Click);
//
//Initialize BtDelete.
//
			this.BtDelete.AutoSize = false;
			this.BtDelete.BackgroundImageLayout = ImageLayout.Stretch;
			this.BtDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.BtDelete.Image = Dalratra.Properties.Resources.BtDelete;
			this.BtDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BtDelete.Name = "BtDelete";
			this.BtDelete.Size = new System.Drawing.Size(43, 41);
			this.BtDelete.Text = "Delete";
			this.BtDelete.Word = "Delete";
			this.BtDelete.Click += new System.EventHandler(this.BtDelete_Click);
//
//Initialize TsReport.
//
			this.TsReport.AutoSize = false;
			this.TsReport.AutoToolTip = true;
			this.TsReport.DataStatement = "";
			this.TsReport.DisplayMember = "DisplayString";
			this.TsReport.DropDownStyle = ComboBoxStyle.DropDownList;
			this.TsReport.DropDownWidth = 300;
			this.TsReport.Name = "TsReport";
			this.TsReport.Size = new System.Drawing.Size(250, 23);
			this.TsReport.ValueMember = "TempID";
			this.TsReport.SelectedIndexChanged += new System.EventHandler(this.TsReport_SelectedIndexChanged);
//
//Initialize BTDesign.
//
			this.BTDesign.AutoSize = false;
			this.BTDesign.BackgroundImageLayout = ImageLayout.Stretch;
			this.BTDesign.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.BTDesign.Image = ((System.Drawing.Image)(resources.GetObject("BTDesign.Image")));
			this.BTDesign.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BTDesign.Name = "BTDesign";
			this.BTDesign.Size = new System.Drawing.Size(43, 41);
			this.BTDesign.Text = "Desig";
			this.BTDesign.Word = "Desig";
			this.BTDesign.Click += new System.EventHandler(this.BTDesign_Click);
//
//Initialize btPrint.
//
			this.btPrint.AutoSize = false;
			this.btPrint.BackgroundImageLayout = ImageLayout.Stretch;
			this.btPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.btPrint.Image = ((System.Drawing.Image)(resources.GetObject("SLXDJ3Zu58h.Image")));
			this.btPrint.ImageScaling = ToolStripItemImageScaling.None;
			this.btPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btPrint.Name = "btPrint";
			this.btPrint.Size = new System.Drawing.Size(43, 41);
			this.btPrint.Text = "Print Preview";
			this.btPrint.Word = "Print Preview";
			this.btPrint.Click += new System.EventHandler(this.BtPrint_Click);
//
//Initialize btPreview.
//
			this.btPreview.AutoSize = false;
			this.btPreview.BackgroundImageLayout = ImageLayout.Stretch;
			this.btPreview.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.btPreview.Image = ((System.Drawing.Image)(resources.GetObject("Y4dDJH3Pfll.Image")));
			this.btPreview.ImageScaling = ToolStripItemImageScaling.None;
			this.btPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btPreview.Name = "btPreview";
			this.btPreview.Size = new System.Drawing.Size(43, 41);
			this.btPreview.Text = "Preview";
			this.btPreview.Word = "Preview";
			this.btPreview.Click += new System.EventHandler(this.BtPreview_Click);
//
//Initialize btPreviousPage.
//
			this.btPreviousPage.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.btPreviousPage.Enabled = false;
			this.btPreviousPage.Image = ((System.Drawing.Image)(resources.GetObject("vwkDJIPqsO8.Image")));
			this.btPreviousPage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btPreviousPage.Name = "btPreviousPage";
			this.btPreviousPage.AutoToolTip = true;
			this.btPreviousPage.Size = new System.Drawing.Size(52, 44);
			this.btPreviousPage.Text = "Previous Page";
			this.btPreviousPage.Word = "Previous Page";
			this.btPreviousPage.Click += new System.EventHandler(this.BtPreviousPage_Click);
//
//Initialize txtPage.
//
			this.txtPage.Font = new System.Drawing.Font("Tahoma", 11F);
			this.txtPage.Name = "txtPage";
			this.txtPage.ReadOnly = true;
			this.txtPage.Size = new System.Drawing.Size(60, 44);
			this.txtPage.TextBoxTextAlign = HorizontalAlignment.Center;
//
//Initialize btNextPage.
//
			this.btNextPage.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.btNextPage.Enabled = false;
			this.btNextPage.Image = ((System.Drawing.Image)(resources.GetObject("xsYDJMayywT.Image")));
			this.btNextPage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btNextPage.Name = "btNextPage";
			this.btNextPage.AutoToolTip = true;
			this.btNextPage.Size = new System.Drawing.Size(52, 44);
			this.btNextPage.Text = "Next Page";
			this.btNextPage.Word = "Next Page";
			this.btNextPage.Click += new System.EventHandler(this.BtNextPage_Click);
//
//Initialize ddExport.
//
			this.ddExport.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.ddExport.DropDownItems.AddRange(new ToolStripItem[1] {
									this.btExportImage});
			this.ddExport.Image = Dalratra.Properties.Resources.Pic100;
			this.ddExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ddExport.Name = "ddExport";
			this.ddExport.Size = new System.Drawing.Size(53, 41);
//
//Initialize btExportImage.
//
			this.btExportImage.Image = Dalratra.Properties.Resources.Pic016;
			this.btExportImage.Name = "btExportImage";
			this.btExportImage.Size = new System.Drawing.Size(131, 46);
			this.btExportImage.Text = "&Export To Image";
			this.btExportImage.Word = "&Export To Image";
			this.btExportImage.Click += new System.EventHandler(this.BtExportImage_Click);
//
//Initialize ddTools.
//
			this.ddTools.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.ddTools.DropDownItems.AddRange(new ToolStripItem[5] {
									this.btExportDesign, this.btImportDesign, 
									this.btImportFromWeb, this.btQuickPrint, 
									this.btFastPreview});
			this.ddTools.Image = Dalratra.Properties.Resources.Pic029;
			this.ddTools.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ddTools.Name = "ddTools";
			this.ddTools.Size = new System.Drawing.Size(53, 41);
//
//Initialize btExportDesign.
//
			this.btExportDesign.Image = ((System.Drawing.Image)(resources.GetObject("WsrDJeb6QPu.Image")));
			this.btExportDesign.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btExportDesign.Name = "btExportDesign";
			this.btExportDesign.Size = new System.Drawing.Size(186, 46);
			this.btExportDesign.Text = "&Export To Excel";
			this.btExportDesign.Word = "&Export To Excel";
			this.btExportDesign.Click += new System.EventHandler(this.BtExportDesign_Click);
//
//Initialize btImportDesign.
//
			this.btImportDesign.Image = ((System.Drawing.Image)(resources.GetObject("KUIDJ0symRB.Image")));
			this.btImportDesign.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btImportDesign.Name = "btImportDesign";
			this.btImportDesign.Size = new System.Drawing.Size(186, 46);
			this.btImportDesign.Text = "Import Design";
			this.btImportDesign.Word = "Import Design";
			this.btImportDesign.Click += new System.EventHandler(this.BtImportDesign_Click);
//
//Initialize btImportFromWeb.
//
			this.btImportFromWeb.BackgroundImageLayout = ImageLayout.Stretch;
			this.btImportFromWeb.Image = Dalratra.Properties.Resources.Pic048;
			this.btImportFromWeb.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btImportFromWeb.Name = "btImportFromWeb";
			this.btImportFromWeb.Size = new System.Drawing.Size(186, 46);
			this.btImportFromWeb.Text = "Import Design From Web";
			this.btImportFromWeb.Word = "Import Design From Web";
			this.btImportFromWeb.Click += new System.EventHandler(this.BtImportFromWeb_Click);
//
//Initialize btQuickPrint.
//
			this.btQuickPrint.Image = ((System.Drawing.Image)(resources.GetObject("APpDJrro8ZL.Image")));
			this.btQuickPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btQuickPrint.Name = "btQuickPrint";
			this.btQuickPrint.Size = new System.Drawing.Size(186, 46);
			this.btQuickPrint.Text = "Quick Print";
			this.btQuickPrint.Word = "Quick Print";
			this.btQuickPrint.Click += new System.EventHandler(this.BtQuickPrint_Click);
//
//Initialize btFastPreview.
//
			this.btFastPreview.Image = Dalratra.Properties.Resources.Preview;
			this.btFastPreview.Name = "btFastPreview";
			this.btFastPreview.Size = new System.Drawing.Size(186, 46);
			this.btFastPreview.Text = "Fast Preview";
			this.btFastPreview.Word = "Fast Preview";
			this.btFastPreview.Click += new System.EventHandler(this.BtFastPreview_Click);
//
//Initialize cardPrinter.
//
			this.cardPrinter.ColsCount = 1;
			this.cardPrinter.ReportLanguage = Dalratra.Controls.Report.DesignCard.CardPrenter.DocumentLanguage.Default;
			this.cardPrinter.RowsCount = 1;
//
//Initialize FrmPrintCard.
//
			this.ClientSize = new System.Drawing.Size(842, 481);
			this.Controls.Add((Control)this.splitContainer);
			this.Controls.Add((Control)this.toolStrip);
			this.Font = new System.Drawing.Font("Tahoma", 8.5F);
			this.Name = "FrmPrintCard";
			this.Text = "Print Preview";
			this.Word = "Print Preview";
			this.Load += new System.EventHandler(this.FrmPrintCard_Load);
			this.FormLoaded += new System.EventHandler(this.FrmPrintCard_FormLoaded);
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.ResumeLayout(false);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// The cast requires sourceForm to be a DataForm, otherwise an InvalidCastException is
		/// thrown. The list is reloaded so an imported design appears.
		/// </summary>
		private void BtImportFromWeb_Click(object c, EventArgs e)
		{
			new Dalratra.Forms.InheritsXtra.HTMLPrint.ImportDesignFromWeb().ShowMe(FrmTypeID, ((Dalratra.Forms.InheritsDalratra.DataForm)(sourceForm)).CardTypeName);
			LoadReports();
		}
		
		
		
		/// <summary>
		/// Starts from a custom paper with zero margins, which LoadCardSettings later replaces with
		/// the stored size. EndPrint is hooked so each print pass, including the ones the preview
		/// control runs to build its pages, returns the view to the first page.
		/// </summary>
		public FrmPrintCard()
		{
			InitializeComponent();
			Dalratra.Controls.Report.DesignCard.ObdavoPaperSize paper = new Dalratra.Controls.Report.DesignCard.ObdavoPaperSize();
			paper.Kind = PaperKind.Custom;
			cardPrinter.DefaultPageSettings.PaperSize = paper;
			cardPrinter.DefaultPageSettings.Margins.Left = 0;
			cardPrinter.DefaultPageSettings.Margins.Right = 0;
			cardPrinter.DefaultPageSettings.Margins.Top = 0;
			cardPrinter.DefaultPageSettings.Margins.Bottom = 0;
			cardPrinter.EndPrint += new PrintEventHandler(CardPrinter_EndPrint);
		}
		
		
		/// <summary>
		/// Zero-based page index held by the preview control.
		/// </summary>
		private int GetCurrentPage()
		{
			int page = previewControl.CurrentPage;
			return page;
		}
		
		
		/// <summary>
		/// Every page change goes through ShowPage, so the buttons and page box stay in step.
		/// </summary>
		private void SetCurrentPage(int value)
		{
			ShowPage(value);
		}
		
		
		/// <summary>
		/// An index inside 0 to PagesCount-1, or 0 itself, is shown; any other value is sent back
		/// to page 0. With 3 pages and c = 1, both buttons are enabled and the box reads 2. With c
		/// = 2, Next is disabled and the box reads 3.
		/// </summary>
		private void ShowPage(int c)
		{
			if (c < cardPrinter.PagesCount && c > -1 || c == 0)
			{
				previewControl.CurrentPage = c;
			}
			else
				SetCurrentPage(0);
			
			if (c > 0)
				btPreviousPage.Enabled = true;
			else
				btPreviousPage.Enabled = false;
			
			if (c < cardPrinter.PagesCount - 1)
				btNextPage.Enabled = true;
			else
				btNextPage.Enabled = false;
			
			// The box shows a one-based page number.
			this.txtPage.Text = "" + (c + 1);
		}
		
		
		private void CardPrinter_EndPrint(object c, PrintEventArgs e)
		{
			SetCurrentPage(0);
		}
		
		
		/// <summary>
		/// IsOldForm is set before delegating, because LocalPrepare copies it into cardPrinter.
		/// </summary>
		public void ShowMe(ObdavoRibbonForm Frm, string FrmTp)
		{
			IsOldForm = true;
			ShowMe(Frm, FrmTp, null);
		}
		
		
		/// <summary>
		/// Order matters. IsOldForm and the source form must be set before LoadReports runs, the
		/// grid data must be loaded before the preview is rebuilt, and Print and Preview are
		/// enabled only when the grid gave rows. Returns true once the print button has been used
		/// during this modal session.
		/// </summary>
		public bool ShowMe(string FrmTp, XtrForm Frm, iGrid RPSource)
		{
			PrepareForm();
			IsOldForm = false;
			LocalPrepareXtrForm(Frm, FrmTp);
			
			if ((RPSource != null))
			{
				cardPrinter.LoadFromGrid(RPSource);
				LoadCardSettings();
				
				if (cardPrinter.MyReportSource.Rows.Count > 0)
				{
					btPrint.Enabled = true;
					btPreview.Enabled = true;
				}
				
			}
			
			// Selecting the saved index again raises the selection handler now that sourceForm is
			// set.
			if (TsReport.Items.Count > 0)
				TsReport.SelectedIndex = Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.TempID;
			
			DialogResult dl = ShowDialog(Frm);
			return isPrinted;
		}
		
		/// <summary>
		/// Unlike the XtrForm overload, this does not set IsOldForm, so the current value (true by
		/// default) is kept.
		/// </summary>
		public void ShowMe(ObdavoRibbonForm Frm, string FrmTp, iGrid RPSource)
		{
			LocalPrepare(Frm, FrmTp);
			
			if ((RPSource != null))
			{
				cardPrinter.LoadFromGrid(RPSource);
				LoadCardSettings();
				
				if (cardPrinter.MyReportSource.Rows.Count > 0)
				{
					btPrint.Enabled = true;
					btPreview.Enabled = true;
				}
				
			}
			
			DialogResult dl = ShowDialog(Frm);
		}
		
		/// <summary>
		/// Unlike LocalPrepare, this assigns Frm even when it is null. sourceForm and FrmType are
		/// set before LoadReports because the selection change it triggers reads both.
		/// </summary>
		public void LocalPrepareXtrForm(XtrForm Frm, string FrmTp)
		{
			IsOldForm = false;
			Dalratra.Classes.Voids.PrepareForLanguage(this);
			
			sourceForm = Frm;
			FrmType = FrmTp;
			LoadReports();
			
			cardPrinter.MyForm = Frm;
			cardPrinter.IsOldForm = IsOldForm;
			
		}
		
		/// <summary>
		/// A null Frm keeps any source form set earlier, for example through SetSourceForm, but
		/// cardPrinter.MyForm still receives Frm as given.
		/// </summary>
		public void LocalPrepare(ObdavoRibbonForm Frm, string FrmTp)
		{
			Dalratra.Classes.Voids.PrepareForLanguage(this);
			
			if (Frm != null)
				sourceForm = Frm;
			
			FrmType = FrmTp;
			LoadReports();
			
			cardPrinter.MyForm = Frm;
			cardPrinter.IsOldForm = IsOldForm;
			
		}
		
		
		/// <summary>
		/// Opens the designer for the selected key and display text, then reloads the list and
		/// restores the earlier index so edits show in the preview.
		/// </summary>
		private void BTDesign_Click(object c, EventArgs e)
		{
		
			int idx = TsReport.SelectedIndex;
			FrmCardDesign FR = new Dalratra.Controls.Report.DesignCard.FrmCardDesign();
			
			if (IsOldForm == true)
				FR.ShowMe((ObdavoRibbonForm)sourceForm, this, Convert.ToString(TsReport.SelectedValue), Convert.ToString(TsReport.Text));
			else
				FR.ShowMeForXtr((XtrForm)sourceForm, this, Convert.ToString(TsReport.SelectedValue), Convert.ToString(TsReport.Text));
			
			LoadReports();
			TsReport.SelectedIndex = idx;
			
		}
		
		/// <summary>
		/// Doubles single quotes so a value can sit inside a quoted SQL literal, so it's becomes
		/// it''s. Null becomes an empty string.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}
		
		/// <summary>
		/// Lists every Services row whose eivft equals FrmType, sorted by display text. It prefers
		/// the index stored in DataEntryMethods.TempID and falls back to 0 when that index is too
		/// large, so with 3 entries and TempID 5, entry 0 is chosen. An empty list clears the
		/// preview and disables the buttons, and nothing in this method turns them back on.
		/// </summary>
		private void LoadReports()
		{
		
			string strCMD = "Select copy0 As DisplayString,mo4 As TempID From " + "Services" + " Where eivft = '" + SqlText(FrmType) + "'";
			strCMD = strCMD + " Order By DisplayString";
			
			TsReport.CurID = cardGuide;
			TsReport.FillData(strCMD);
			
			if (TsReport.Items.Count > 0)
			{
				lastTempIndex = Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.TempID;
				
				if (lastTempIndex < TsReport.Items.Count)
					TsReport.SelectedIndex = lastTempIndex;
				else
					TsReport.SelectedIndex = 0;
				
			}
			else
			{
				BTDesign.Enabled = false;
				previewControl.Document = null;
				BtDelete.Enabled = false;
				btPreview.Enabled = false;
				btPrint.Enabled = false;
			}
			
		}
		
		
		/// <summary>
		/// The new design gets an empty key and a default name built from the source form's Tag and
		/// the next count, so Tag Invoice with 2 entries gives Invoice_3. Afterwards the last entry
		/// in display order is selected.
		/// </summary>
		private void BtNew_Click(object c, EventArgs e)
		{
		
			FrmCardDesign FR = new Dalratra.Controls.Report.DesignCard.FrmCardDesign();
			
			if (IsOldForm == true)
				FR.ShowMe((ObdavoRibbonForm)(sourceForm), this, "", Dalratra.Classes.Functions.CString(sourceForm.Tag) + "_" + (TsReport.Items.Count + 1));
			else
				FR.ShowMeForXtr((XtrForm)(sourceForm), this, "", Dalratra.Classes.Functions.CString(sourceForm.Tag) + "_" + (TsReport.Items.Count + 1));
			
			LoadReports();
			TsReport.SelectedIndex = TsReport.Items.Count - 1;
		}
		
		/// <summary>
		/// Deletes the Services rows whose mo4 equals the selected value, but only after the user
		/// confirms.
		/// </summary>
		private void BtDelete_Click(object c, EventArgs e)
		{
			if (Dalratra.Classes.Functions.BooleanMessege("Are you sure you want to delete this report ?"))
			{
				Dalratra.Classes.Functions.ExcuteThis("Delete From Services Where mo4 = '" + SqlText(Dalratra.Classes.Functions.CString(TsReport.SelectedValue)) + "'");
				LoadReports();
			}
		}
		
		/// <summary>
		/// Resetting exportMode makes the page handler ignore the pages this preview produces.
		/// </summary>
		private void BtPreview_Click(object c, EventArgs e)
		{
			if (TsReport.SelectedIndex > -1)
			{
				exportMode = 0;
				LoadCardSettings();
			}
		}
		
		/// <summary>
		/// Keys shorter than 2 characters are stored but trigger no CardID lookup and no document
		/// attachment.
		/// </summary>
		public void LoadFrom(string RpID)
		{
			cardPrinter.CardGuide = RpID;
			cardGuide = RpID;
			
			if (cardGuide.Length < 2)
				return;
			
			cardPrinter.CardID = (int)Dalratra.Classes.Functions.GetNumber("Select mo4 From Services Where copy0 = '" + SqlText(cardPrinter.CardGuide) + "'", Dalratra.Classes.DataAccessingType.SpecificODBC);
			previewControl.Document = cardPrinter;
			
		}
		
		/// <summary>
		/// Administrators keep the current button states. For other users, each button is enabled
		/// when the card's required level is at most the user's level for that action; with access
		/// 2, ModelPrint 3 enables Print and ModelDelete 1 disables Delete. New depends only on
		/// ModelInsert being positive.
		/// </summary>
		private void ApplyAccess(Dalratra.Forms.InheritsDalratra.DataForm c)
		{
			if (!Dalratra.Classes.Statics.IsAdminGroup)
			{
				
				int access = (int)Dalratra.Classes.EnCoding.Val(Dalratra.Classes.Functions.GetObject("Select [Access] From UsersAccess Where [TypeID] = " + cardPrinter.CardID, Dalratra.Classes.DataAccessingType.SpecificODBC));
				
				btPrint.Enabled = (access <= c.AccessLevel.ModelPrint);
				BtDelete.Enabled = (access <= c.AccessLevel.ModelDelete);
				BTDesign.Enabled = (access <= c.AccessLevel.ModelUpdate);
				BtNew.Enabled = (c.AccessLevel.ModelInsert > 0 ? true : false);
				
			}
		}
		
		/// <summary>
		/// Before Load, a preset key longer than 5 characters is kept, and the matching entry is
		/// searched for and selected, which can raise this handler again. After Load, or when no
		/// key is set, the combo's value becomes the key and CardID is looked up from it.
		/// </summary>
		private void TsReport_SelectedIndexChanged(object c, EventArgs e)
		{
			
			exportMode = 0;
			string cdata = "";
			
			if (TsReport.SelectedIndex > -1)
			{
				
				if (Dalratra.Classes.Functions.NoText(cardGuide) || isLoaded == true)
				{
					cardPrinter.CardGuide = Convert.ToString(TsReport.SelectedValue);
					cardGuide = Convert.ToString(TsReport.SelectedValue);
					cardPrinter.CardID = (int)Dalratra.Classes.Functions.GetNumber("Select mo4 From Services Where copy0 = '" + SqlText(cardPrinter.CardGuide) + "'", Dalratra.Classes.DataAccessingType.SpecificODBC);
				}
				else if (cardGuide.Length > 5)
				{
					
					for (int index = 0; index < TsReport.Items.Count; index++)
					{
						// Reads the bound DataTable directly, which assumes its rows line up with
						// the combo items.
						cdata = Dalratra.Classes.Functions.CString(((DataTable)TsReport.DataSource).Rows[index][TsReport.ValueMember]);
						
						if (cdata == cardGuide)
							TsReport.SelectedIndex = index;
						
					}
				}
				if (IsOldForm == false)
				{
					Dalratra.Controls.Forms.XtrForm Frm = (Dalratra.Controls.Forms.XtrForm)sourceForm;
					ApplyAccess((Dalratra.Forms.InheritsDalratra.DataForm)Frm);
				}
				
				LoadCardSettings();
				
			}
			
		}
		
		/// <summary>
		/// The Services rows for the key are treated as PropertyName and PropertyValue pairs over
		/// defaults of 850 by 1100. The Width value is used as the paper size name, and Height is
		/// read only when IsStaticSize rejects that name. In landscape the two sides swap, so Paper
		/// 400 and Height 600 give PaperSize(name, 600, 400). A stored Printer value replaces the
		/// printer name.
		/// </summary>
		private void LoadCardSettings()
		{
			int paperWidth = 850;
			int paperHeight = 1100;
			
			if (cardGuide.Length == 0)
				cardGuide = Dalratra.Classes.Functions.CString(TsReport.SelectedValue);
			
			if (cardGuide.Length < 5)
				return;
			
			System.Data.DataTable table = Dalratra.Classes.Functions.GetTable("Select * From " + "Services" + " Where copy0 = '" + SqlText(cardGuide) + "'", Dalratra.Classes.DataAccessingType.SpecificODBC);
			DataView view = new System.Data.DataView(table);
			
			view.RowFilter = "PropertyName = '" + "Landscape" + "'";
			
			if (Convert.ToDouble(view.ToTable().Rows.Count) > 0)
				cardPrinter.DefaultPageSettings.Landscape = (Dalratra.Classes.EnCoding.Val(view.ToTable().Rows[0]["PropertyValue"]) > 0);
			
			view.RowFilter = "PropertyName = '" + "Paper" + "'";
			
			if (Convert.ToDouble(view.ToTable().Rows.Count) > 0)
				paperWidth = (int)Dalratra.Classes.EnCoding.Val(view.ToTable().Rows[0]["PropertyValue"]);
			
			string ContentStyle = "ContentStyle";
			view.RowFilter = "PropertyName = '" + "Width" + "'";
			
			if (Convert.ToDouble(view.ToTable().Rows.Count) > 0)
				ContentStyle = Convert.ToString(view.ToTable().Rows[0]["PropertyValue"]);
			
			if (!Dalratra.Classes.Functions.IsStaticSize(ContentStyle))
			{
				view.RowFilter = "PropertyName = '" + "Height" + "'";
				
				if (Convert.ToDouble(view.ToTable().Rows.Count) > 0)
					paperHeight = (int)Dalratra.Classes.EnCoding.Val(view.ToTable().Rows[0]["PropertyValue"]);
				
			}
			
			if (cardPrinter.DefaultPageSettings.Landscape)
				cardPrinter.DefaultPageSettings.PaperSize = new PaperSize(ContentStyle, paperHeight, paperWidth);
			else
				cardPrinter.DefaultPageSettings.PaperSize = new PaperSize(ContentStyle, paperWidth, paperHeight);
			
			view.RowFilter = "PropertyName = '" + "Printer" + "'";
			
			if (Convert.ToDouble(view.ToTable().Rows.Count) > 0)
				this.cardPrinter.PrinterSettings.PrinterName = Dalratra.Classes.Functions.CString(view.ToTable().Rows[0]["PropertyValue"]);
			
			if (previewControl.Document == null)
				previewControl.Document = cardPrinter;
			
			RefreshPreview();
			
		}
		
		/// <summary>
		/// Any exception raised while rebuilding the preview is discarded.
		/// </summary>
		private void RefreshPreview()
		{
			try
			{
				previewControl.InvalidatePreview();
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// For a DataForm source, an event with code 4 is logged under its CardTypeName, or under
		/// its Tag when that name is empty. OverOnLeft is -25 only during the print call and
		/// returns to 0 before LoadCardSettings rebuilds the preview.
		/// </summary>
		private void BtPrint_Click(object c, EventArgs e)
		{
			if (sourceForm is Dalratra.Forms.InheritsDalratra.DataForm)
			{
				string EventName = ((Dalratra.Forms.InheritsDalratra.DataForm)sourceForm).CardTypeName;
				
				if (EventName.Length == 0)
					EventName = Convert.ToString(sourceForm.Tag);
				
				Dalratra.Classes.DatabaseVoids.AddEventToData(((Dalratra.Forms.InheritsDalratra.DataForm)sourceForm).CurrentGuide, 4, ((Dalratra.Forms.InheritsDalratra.DataForm)sourceForm).MyTable, EventName);
				
			}
			
			cardPrinter.PrinterSettings.PrinterName = DatabaseProperties.GetPrinterNameForType(Dalratra.Classes.Functions.CString(TsReport.SelectedValue));
			cardPrinter.PrinterSettings.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
			cardPrinter.OverOnLeft = -25;
			cardPrinter.PrintWithDialog();
			cardPrinter.OverOnLeft = 0;
			LoadCardSettings();
			isPrinted = true;
		}
		
		/// <summary>
		/// Prints the design with this key without a dialog. LoadCardSettings runs after the
		/// printer mapping, so a stored Printer property overrides that mapping. Any exception
		/// shows a message and returns false.
		/// </summary>
		public bool QueckPrint(string TpKy)
		{
			try
			{
				cardPrinter.CardGuide = TpKy;
				cardPrinter.PrinterSettings.PrinterName = DatabaseProperties.GetPrinterNameForType(TpKy);
				
				cardGuide = TpKy;
				cardPrinter.CardID = (int)Dalratra.Classes.Functions.GetNumber("Select mo4 From Services Where copy0 = '" + SqlText(cardPrinter.CardGuide) + "'", Dalratra.Classes.DataAccessingType.SpecificODBC);
				
				LoadCardSettings();
				
				cardPrinter.OverOnLeft = -25;
				cardPrinter.Print();
				cardPrinter.OverOnLeft = 0;
				
				return true;
			}
			catch (System.Exception ex)
			{
				Dalratra.Classes.Functions.MsgBox(Translator.Term("Failed To Print To Printer") + " : " + Dalratra.Classes.Functions.CString(ex));
				return false;
			}
			
		}
		
		/// <summary>
		/// The Previous button is disabled on the first page, and ShowPage handles any index out of
		/// range.
		/// </summary>
		private void BtPreviousPage_Click(object c, EventArgs e)
		{
			SetCurrentPage(GetCurrentPage() - 1);
		}
		
		private void BtNextPage_Click(object c, EventArgs e)
		{
			SetCurrentPage(GetCurrentPage() + 1);
		}
		
		/// <summary>
		/// Uses the related form's CardTypeName when the source is an XtrForm that has one, and
		/// GetFormType otherwise. The list is reloaded even if the dialog is cancelled.
		/// </summary>
		private void ImportDesign()
		{
			OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
			Voids.PrepareFileDialog(dialog, "JustPrint Design .jpd", "*.jpd");
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				if (sourceForm is Dalratra.Controls.Forms.XtrForm && ((Dalratra.Controls.Forms.XtrForm)sourceForm).RelatedForm != null)
					Dalratra.Forms.Reports.ReportsTools.ImportFromFile(dialog.FileName, FrmTypeID, ((Dalratra.Controls.Forms.XtrForm)sourceForm).RelatedForm.CardTypeName);
				else
					Dalratra.Forms.Reports.ReportsTools.ImportFromFile(dialog.FileName, FrmTypeID, GetFormType());
			}
			
			LoadReports();
		}
		
		
		/// <summary>
		/// For old forms with no source, this falls back to FrmTypeID, otherwise it casts the
		/// source to FormDataEntry. New forms require a DataForm.
		/// </summary>
		private string GetFormType()
		{
			if (IsOldForm)
			{
				if (sourceForm == null)
					return FrmTypeID;
				else
					return ((Dalratra.Forms.Inherits.FormDataEntry)sourceForm).MyType;
			}
			else
				return ((Dalratra.Forms.InheritsDalratra.DataForm)sourceForm).CardTypeName;
		}
		
		
		/// <summary>
		/// On each read, a stored value shorter than 2 characters is replaced by the source form's
		/// Tag, so sourceForm must be set by then.
		/// </summary>
		public string FrmTypeID
		{
			get 
			{
				if(frmTypeID.Length < 2)
					frmTypeID = Dalratra.Classes.Functions.CString(sourceForm.Tag);
				
				return frmTypeID;
			}
			
			set
			{
				frmTypeID = value;
			}
			
		}
		/// <summary>
		/// Exports only when the key, taken from the combo or else from cardGuide, is longer than 5
		/// characters.
		/// </summary>
		private void BtExportDesign_Click(object c, EventArgs e)
		{
			string EventName = "";
			
			if (Functions.NoText(TsReport.SelectedValue))
				EventName = cardGuide;
			else
				EventName = Functions.CString(TsReport.SelectedValue);
			
			if (EventName.Length > 5)
			{
				SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
				Voids.PrepareFileDialog(dialog, "JustPrint Design .jpd", "*.jpd");
				if (dialog.ShowDialog() == DialogResult.OK)
					Dalratra.Forms.Reports.ReportsTools.ExportToFile(dialog.FileName, EventName, FrmTypeID);
			}
		}
		private void BtImportDesign_Click(object c, EventArgs e)
		{
			ImportDesign();
		}
		
		/// <summary>
		/// PagePrinted is hooked here, so export handling starts only once the form has loaded.
		/// </summary>
		private void FrmPrintCard_Load(object c, EventArgs e)
		{
			cardPrinter.PagePrinted += new PrintPageEventHandler(CardPrinter_PagePrinted);
			isLoaded = true;
		}
		
		/// <summary>
		/// Casts sourceForm to XtrForm and passes the current report source to the HTML preview.
		/// </summary>
		private void BtQuickPrint_Click(object c, EventArgs e)
		{
			new Dalratra.Forms.Tools.HTMLPrint.FrmHTMLPrintPreview(sourceForm).ShowMe((XtrForm)sourceForm, FrmType, cardPrinter.MyReportSource);
		}
		
		
		/// <summary>
		/// Stops if no location is chosen. Otherwise it switches to export mode and rebuilds the
		/// preview so the page handler sees every page. Exceptions are discarded.
		/// </summary>
		private void BtExportImage_Click(object c, EventArgs e)
		{
			if (TsReport.SelectedIndex < 0)
				return;
			
			try
			{
				imagePath = Dalratra.Classes.Functions.GetSaveImageLocation();
				if (Dalratra.Classes.Functions.NoText(imagePath))
					return;
				
				imageName = "";
				exportMode = 1;
				LoadCardSettings();
			}
			catch
			{
			}
		}
		
		private void FrmPrintCard_FormLoaded(object c, EventArgs e)
		{
		}
		
		/// <summary>
		/// Does nothing outside export mode. When cardPrinter.CurrentPage is above 1, a missing
		/// file at imagePath turns export mode off; otherwise the folder is taken from imagePath
		/// while the name or folder is still empty.
		/// </summary>
		private void CardPrinter_PagePrinted(object c, PrintPageEventArgs e)
		{
			if (exportMode < 1)
				return;
			
			string FileName = imagePath;
			
			if (cardPrinter.CurrentPage > 1)
			{
				if (!File.Exists(imagePath))
				{
					exportMode = 0;
					return;
				}
				
				if (Functions.NoText(imageName) || Functions.NoText(imageFolder))
				{
					FileInfo fi = new FileInfo(imagePath);
					imageFolder = fi.DirectoryName;
				}
			}
			
			switch (exportMode)
			{
				case 1:
					Size Size1 = new Size((int)this.previewControl.Document.PrinterSettings.DefaultPageSettings.PrintableArea.Width, (int)this.previewControl.Document.PrinterSettings.DefaultPageSettings.PrintableArea.Height);
					Bitmap Bitmap1 = new Bitmap(Size1.Width, Size1.Height);
					break;
			}
		}
		
		/// <summary>
		/// Opens a separate preview window filled from the current report source.
		/// </summary>
		private void BtFastPreview_Click(object c, EventArgs e)
		{
			FrmFastPreview frm = new FrmFastPreview(sourceForm);
			frm.LoadSourceFromGrid(cardPrinter.MyReportSource);
			frm.ShowPreview();
		}
	}
}
