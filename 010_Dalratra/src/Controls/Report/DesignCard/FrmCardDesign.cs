using System.ComponentModel;
using System.Drawing.Printing;
using System.IO.Compression;
using System.Runtime;
using System.Windows.Forms;
using Elegant.Ui;
using Elegant.Ui.Ribbon;
using TenTec.Windows.iGridLib;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.Forms;
using Dalratra.Controls.VSControls;
using Label = Elegant.Ui.Label;
using Panel = Elegant.Ui.Panel;
using PopupMenu = Elegant.Ui.PopupMenu;
using Separator = Elegant.Ui.Separator;
using TextBox = Elegant.Ui.TextBox;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls.Report.DesignCard
{
	public partial class FrmCardDesign : XtrForm
	{
		/// <summary>
		/// Container for the form's components, which are disposed together with the form in
		/// Dispose.
		/// </summary>
		private IContainer components;

		private ObdavoSplitContainer splitContainer;

		private ControlsTree cardTree;

		private ObdavoLabel infoLabel;

		private EnterComboData comboData;

		private FormFrameSkinner formFrameSkinner;

		private ObdavoToolStrip ToolBar;

		private nUnderControl cardCanvas;

		private ObdavoGridProperties propertyGrid;

		private iGCellStyle cellStyle;

		private iGColHdrStyle headerStyle;

		private iGCellStyle alternateCellStyle;

		private Label titleLabel;

		private ToolStripTextBox TitleTextBox;

		private ObdavoToolStripButton firstButton;

		private ObdavoToolStripButton lastButton;

		private ToolStripButton exportButton;

		private PrintDocument designPrintDocument;

		private ToolStripSeparator separatorOne;

		private ToolStripButton zoomInButton;

		private ToolStripButton zoomOutButton;

		private ToolStripButton fitButton;

		private ToolStripButton refreshButton;

		private ToolStripSeparator separatorTwo;

		private ToolStripButton saveButton;

		private ToolStripButton printButton;

		private ToolStripButton previewButton;

		private ToolStripButton closeButton;

		private XtrSplitter rightSplitter;

		private XtrSplitter leftSplitter;

		private ToolStripCheckBox leftSnapCheckBox;

		private ToolStripCheckBox rightSnapCheckBox;

		private ToolStripSeparator separatorThree;

		private ToolStripButton addButton;

		private ToolStripButton editButton;

		private ToolStripButton deleteButton;

		private ToolStripButton moveUpButton;

		private ToolStripButton moveDownButton;

		private ToolStripSeparator separatorFour;

		public bool IsOldForm;

		private string currentGuide;

		private Form ownerForm;

		private string cardCode;

		private string DefaultCode;

		public double WidthPercentage;

		public double HeightPercentage;

		public bool InSelect;

		private string printerName;

		private string cardTypeCache;

		private XtrPaperSetup paperSetup;

		private PrintDocument printDocument;

		private string cardName;

		/// <summary>
		/// Releases the designer-created components only when called with disposing set to true,
		/// because managed objects must not be touched from the finalizer path. The base call runs
		/// on both paths so the form's own resources are always released.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container can be null, so this check keeps Dispose from throwing a
			// NullReferenceException.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// Must stay last so the contained components are disposed before the form itself.
			base.Dispose(disposing);
		}
	}
}
