/*
 * A modal dialog where the user picks printer, paper size, orientation and four margins. It is
 * seeded from an existing XtrPaperSetup and returns a new one on OK, or null otherwise. ShowDialog
 * fills the printer list and restores the old values. It then selects a printer, whose handler
 * rebuilds the paper list and uses selectedPageKind once to reselect the old paper. Margins are
 * shown as one fifth of their stored value and multiplied by 5 on return.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.Tools.RelatedForms
{
	#region  CLASS DEFINITION  
	/// <summary>
	/// Paper Setup
	/// </summary>
	public class FrmPaperSetup : Controls.Forms.XtrForm
	{
		#region  Declarations  
		#endregion


		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region XtrForm Designer generated code  
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPaperSetup));
			this.rdoPortrait = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
			this.rdoLandscape = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
			this.picPortrait = new System.Windows.Forms.PictureBox();
			this.picLandscape = new System.Windows.Forms.PictureBox();
			this.cmbPrinter = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
			this.cmbPaperSize = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
			this.numLeft = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
			this.grpMargins = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
			this.numBottom = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
			this.numRight = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
			this.numTop = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
			this.btnAccept = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.btnCancel = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picPortrait)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picLandscape)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLeft)).BeginInit();
			this.grpMargins.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numTop)).BeginInit();
			this.SuspendLayout();
			// 
			// rdoPortrait
			// 
			this.rdoPortrait.AutoLoadFromRecord = true;
			this.rdoPortrait.Checked = true;
			this.rdoPortrait.CheckedValue = 2;
			this.rdoPortrait.DefaultValue = false;
			this.rdoPortrait.FieldName = Dalratra.Classes.ProgramResource.Orientation;
			this.rdoPortrait.Location = new System.Drawing.Point(131, 67);
			this.rdoPortrait.Name = "rdoPortrait";
			this.rdoPortrait.SaveInField = Dalratra.Classes.ProgramResource.Orientation;
			this.rdoPortrait.Size = new System.Drawing.Size(80, 23);
			this.rdoPortrait.TabIndex = 4;
			this.rdoPortrait.Text = Dalratra.Classes.ProgramResource.Orientation;
			this.rdoPortrait.Word = Dalratra.Classes.ProgramResource.Orientation;
			// 
			// rdoLandscape
			// 
			this.rdoLandscape.AutoLoadFromRecord = true;
			this.rdoLandscape.CheckedValue = 2;
			this.rdoLandscape.DefaultValue = false;
			this.rdoLandscape.FieldName = Dalratra.Classes.ProgramResource.Landscape;
			this.rdoLandscape.Location = new System.Drawing.Point(416, 67);
			this.rdoLandscape.Name = "rdoLandscape";
			this.rdoLandscape.SaveInField = Dalratra.Classes.ProgramResource.Orientation;
			this.rdoLandscape.Size = new System.Drawing.Size(80, 23);
			this.rdoLandscape.TabIndex = 5;
			this.rdoLandscape.Text = Dalratra.Classes.ProgramResource.Landscape;
			this.rdoLandscape.Word = Dalratra.Classes.ProgramResource.Landscape;
			// 
			// picPortrait
			// 
			this.picPortrait.Image = ((System.Drawing.Image)(resources.GetObject("DEFXGuGSLo6.Image")));
			this.picPortrait.Location = new System.Drawing.Point(10, 12);
			this.picPortrait.Name = "picPortrait";
			this.picPortrait.Size = new System.Drawing.Size(100, 146);
			this.picPortrait.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picPortrait.TabIndex = 6;
			this.picPortrait.TabStop = false;
			this.picPortrait.Click += new System.EventHandler(this.picPortrait_Click);
			// 
			// picLandscape
			// 
			this.picLandscape.Image = ((System.Drawing.Image)(resources.GetObject("jx9XGnwk8a3.Image")));
			this.picLandscape.Location = new System.Drawing.Point(248, 32);
			this.picLandscape.Name = "picLandscape";
			this.picLandscape.Size = new System.Drawing.Size(146, 100);
			this.picLandscape.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picLandscape.TabIndex = 6;
			this.picLandscape.TabStop = false;
			this.picLandscape.Click += new System.EventHandler(this.picLandscape_Click);
			// 
			// cmbPrinter
			// 
			this.cmbPrinter.ClearOnNew = false;
			this.cmbPrinter.DefaultValue = null;
			this.cmbPrinter.DisplayMemberIsTerm = false;
			this.cmbPrinter.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.cmbPrinter.ExtraValue = null;
			this.cmbPrinter.FieldName = "";
			this.cmbPrinter.IsNeeded = false;
			this.cmbPrinter.Location = new System.Drawing.Point(58, 171);
			this.cmbPrinter.Name = "cmbPrinter";
			this.cmbPrinter.OrderField = "HeadText";
			this.cmbPrinter.ReserveWord = "";
			this.cmbPrinter.SaveInField = "";
			this.cmbPrinter.SearchCondition = "";
			this.cmbPrinter.Size = new System.Drawing.Size(351, 21);
			this.cmbPrinter.SourceStatement = "";
			this.cmbPrinter.TabIndex = 7;
			this.cmbPrinter.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
			this.cmbPrinter.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.Text;
			this.cmbPrinter.Word = Dalratra.Classes.ProgramResource.Printer;
			// 
			// cmbPaperSize
			// 
			this.cmbPaperSize.ClearOnNew = false;
			this.cmbPaperSize.DefaultValue = null;
			this.cmbPaperSize.DisplayMemberIsTerm = false;
			this.cmbPaperSize.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.cmbPaperSize.Enabled = false;
			this.cmbPaperSize.ExtraValue = null;
			this.cmbPaperSize.FieldName = "";
			this.cmbPaperSize.IsNeeded = false;
			this.cmbPaperSize.Location = new System.Drawing.Point(58, 201);
			this.cmbPaperSize.Name = "cmbPaperSize";
			this.cmbPaperSize.OrderField = "HeadText";
			this.cmbPaperSize.ReserveWord = "";
			this.cmbPaperSize.SaveInField = "";
			this.cmbPaperSize.SearchCondition = "";
			this.cmbPaperSize.Size = new System.Drawing.Size(351, 21);
			this.cmbPaperSize.SourceStatement = "";
			this.cmbPaperSize.TabIndex = 8;
			this.cmbPaperSize.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
			this.cmbPaperSize.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
			this.cmbPaperSize.Word = Dalratra.Classes.ProgramResource.PageType;
			// 
			// numLeft
			// 
			this.numLeft.FieldName = null;
			this.numLeft.Location = new System.Drawing.Point(28, 20);
			this.numLeft.Name = "numLeft";
			this.numLeft.Size = new System.Drawing.Size(188, 21);
			this.numLeft.TabIndex = 9;
			this.numLeft.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numLeft.Word = Dalratra.Classes.ProgramResource.Left;
			// 
			// grpMargins
			// 
			this.grpMargins.BackColor = System.Drawing.Color.Transparent;
			this.grpMargins.Controls.Add(this.numBottom);
			this.grpMargins.Controls.Add(this.numRight);
			this.grpMargins.Controls.Add(this.numTop);
			this.grpMargins.Controls.Add(this.numLeft);
			this.grpMargins.Location = new System.Drawing.Point(10, 228);
			this.grpMargins.Name = "grpMargins";
			this.grpMargins.ReplasmentLabel = "";
			this.grpMargins.Size = new System.Drawing.Size(502, 92);
			this.grpMargins.TabIndex = 10;
			this.grpMargins.TabStop = false;
			this.grpMargins.Text = "Margins";
			this.grpMargins.Word = "Margins";
			// 
			// numBottom
			// 
			this.numBottom.FieldName = null;
			this.numBottom.Location = new System.Drawing.Point(278, 55);
			this.numBottom.Name = "numBottom";
			this.numBottom.Size = new System.Drawing.Size(188, 21);
			this.numBottom.TabIndex = 12;
			this.numBottom.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numBottom.Word = Dalratra.Classes.ProgramResource.Bottom;
			// 
			// numRight
			// 
			this.numRight.FieldName = null;
			this.numRight.Location = new System.Drawing.Point(278, 20);
			this.numRight.Name = "numRight";
			this.numRight.Size = new System.Drawing.Size(188, 21);
			this.numRight.TabIndex = 11;
			this.numRight.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numRight.Word = Dalratra.Classes.ProgramResource.Right;
			// 
			// numTop
			// 
			this.numTop.FieldName = null;
			this.numTop.Location = new System.Drawing.Point(28, 55);
			this.numTop.Name = "numTop";
			this.numTop.Size = new System.Drawing.Size(188, 21);
			this.numTop.TabIndex = 10;
			this.numTop.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numTop.Word = Dalratra.Classes.ProgramResource.Top;
			// 
			// btnAccept
			// 
			this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAccept.FieldName = null;
			this.btnAccept.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAccept.Location = new System.Drawing.Point(408, 330);
			this.btnAccept.MyCommand = Dalratra.Classes.FormCommand.None;
			this.btnAccept.Name = "btnAccept";
			this.btnAccept.Size = new System.Drawing.Size(107, 30);
			this.btnAccept.TabIndex = 11;
			this.btnAccept.Text = Dalratra.Classes.ProgramResource.OK;
			this.btnAccept.Word = Dalratra.Classes.ProgramResource.OK;
			this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FieldName = null;
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(292, 330);
			this.btnCancel.MyCommand = Dalratra.Classes.FormCommand.CloseForm;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(107, 30);
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = Dalratra.Classes.ProgramResource.Cancel;
			this.btnCancel.Word = Dalratra.Classes.ProgramResource.Cancel;
			// 
			// FrmPaperSetup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(524, 369);
			this.Controls.Add(this.btnAccept);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.grpMargins);
			this.Controls.Add(this.cmbPaperSize);
			this.Controls.Add(this.cmbPrinter);
			this.Controls.Add(this.picLandscape);
			this.Controls.Add(this.picPortrait);
			this.Controls.Add(this.rdoLandscape);
			this.Controls.Add(this.rdoPortrait);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmPaperSetup";
			this.Text = "FrmPaperSetup";
			this.Word = "FrmPaperSetup";
			this.FormLoaded += new System.EventHandler(this.FrmPaperSetup_FormLoaded);
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picPortrait)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picLandscape)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLeft)).EndInit();
			this.grpMargins.ResumeLayout(false);
			this.grpMargins.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numTop)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region XtrForm Codes  
		private System.ComponentModel.IContainer components;

		Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio rdoPortrait;
		Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio rdoLandscape;

		PictureBox picPortrait;
		PictureBox picLandscape;

		Dalratra.Controls.EnterDataDalratra.XtrDataCombo cmbPrinter;
		Dalratra.Controls.EnterDataDalratra.XtrDataCombo cmbPaperSize;
		Dalratra.Controls.EnterDataDalratra.XtrNumeric numLeft;

		Dalratra.Controls.Ribbon.ObdavoGroupBox grpMargins;
		Dalratra.Controls.EnterDataDalratra.XtrNumeric numBottom;
		Dalratra.Controls.EnterDataDalratra.XtrNumeric numRight;
		Dalratra.Controls.EnterDataDalratra.XtrNumeric numTop;

		Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnAccept;
		Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnCancel;
		#endregion

		#region  CLASS CONSTRUCTOR  

		/// <summary>
		/// XtraForm Explore Constructor
		/// </summary>
		public FrmPaperSetup()
		{
			//
			// Required for Windows Form Designer support - DONT TOUCH
			//
			InitializeComponent();

			// XtraCodes

			components = null;

			// Only btnAccept_Click sets this to true, and ShowDialog checks it to decide whether
			// to build a result or return null.
			accepted = false;

			// -1 means no remembered paper kind, so the paper list falls back to the first paper
			// whose name contains "A4".
			selectedPageKind = -1;

			btnCancel.Image = Dalratra.Classes.ProgramResource.BtCancel;
			btnAccept.Image = Dalratra.Classes.ProgramResource.BtAccept;

		}

		bool accepted;
		int selectedPageKind;


		#endregion

		#region Properties
		public bool IsLand
		{
			get { return rdoLandscape.Checked; }
			set
			{
				rdoLandscape.Checked = value;
				// Keeps the two radios opposite when orientation is set from code.
				rdoPortrait.Checked = !rdoLandscape.Checked;
			}
		}
		#endregion

		#region Default Methods
		/// <summary>
		/// Get New Paper Setup XtrReportPaperSetup class
		/// </summary>
		/// <param name="OldS"></param>
		/// <returns></returns>
		public XtrPaperSetup? ShowDialog(XtrPaperSetup OldS)
		{
			int ipx = 0;
			// Upper-casing both sides makes the printer match case-insensitive; an empty name
			// skips restoring the old values below.
			string inm = OldS.Printer.CString().ToUpper();
			try
			{
				foreach (string pr in
					System.Drawing.Printing.PrinterSettings.InstalledPrinters)
				{
					// Count before Add is the index the printer is about to get: a match on the
					// third printer gives ipx = 2.
					if ((pr.ToUpper() == inm)) ipx = cmbPrinter.Items.Count;
					cmbPrinter.Items.Add(pr);
				}
			}
			catch
			{
			}

			// The handler is attached before SelectedIndex is set below, and selectedPageKind is
			// set before that, so the first selection builds the paper list around the old page
			// kind.
			cmbPrinter.SelectedIndexChanged += new EventHandler(cmbPrinter_SelectedIndexChanged);

			if (inm.Length > 0)
			{
				IsLand = OldS.Landscape;
				// Integer division truncates before the numeric sees it: a stored 27 shows as 5
				// and comes back as 25.
				numBottom.Value = (OldS.Margins.Bottom / 5).CDecimal();
				numTop.Value = (OldS.Margins.Top / 5).CDecimal();
				numLeft.Value = (OldS.Margins.Left / 5).CDecimal();
				numRight.Value = (OldS.Margins.Right / 5).CDecimal();
				selectedPageKind = OldS.PageType;
			}
			// Moving from no selection to ipx raises the printer handler; with no printers
			// installed the paper list stays empty.
			if (cmbPrinter.Items.Count > 0) cmbPrinter.SelectedIndex = ipx;

			cmbPaperSize.SelectedIndexChanged += new EventHandler(cmbPaperSize_SelectedIndexChanged);

			ShowMeAsDialog();
			if (accepted)
			{
				XtrPaperSetup S = new XtrPaperSetup();
				S.Landscape = rdoLandscape.Checked;
				S.Margins = new Margins();
				// The cast truncates toward zero, so fractional numeric values are dropped after
				// multiplying by 5.
				S.Margins.Bottom = (int)(numBottom.Value * new decimal(5));
				S.Margins.Left = (int)(numLeft.Value * new decimal(5));
				S.Margins.Right = (int)(numRight.Value * new decimal(5));
				S.Margins.Top = (int)(numTop.Value * new decimal(5));
				S.Printer = cmbPrinter.Value;
				S.PageName = cmbPaperSize.Text;
				S.PageType = (int)Dalratra.Classes.EnCoding.Val(cmbPaperSize.Value);
				PrinterSettings z = new PrinterSettings();
				z.PrinterName = S.Printer;
				// The combo index lines up with PaperSizes because the printer handler filled the
				// combo from this same collection in the same order.
				System.Drawing.Printing.PaperSize p =
					z.PaperSizes[cmbPaperSize.SelectedIndex];
				// Portrait keeps width and height as the printer reports them; landscape swaps
				// them.
				if (IsLand) S.PaperSize = new System.Drawing.Size(p.Height, p.Width);
				else S.PaperSize = new System.Drawing.Size(p.Width, p.Height);
				return S;
			}
			return null;
		}
		#endregion

		#region Events
		void cmbPrinter_SelectedIndexChanged(object c, EventArgs e)
		{
			string nm = "";
			int p = 0;
			bool aN = true;

			PrinterSettings z = new PrinterSettings();
			z.PrinterName = cmbPrinter.Value;
			// Cleared so the list holds only the sizes of the printer now chosen.
			cmbPaperSize.Items.Clear();
			foreach (System.Drawing.Printing.PaperSize p1 in
					z.PaperSizes)
			{
				nm = p1.PaperName;
				if (selectedPageKind > -1)
				{
					// There is no aN check on this branch, so if several sizes share the RawKind,
					// the last one found is selected.
					if (selectedPageKind == p1.RawKind) { p = cmbPaperSize.Items.Count; aN = false; }
				}
				else
				{
					// aN stops at the first name containing "A4", so later A4 variants don't move
					// the selection.
					if (aN && nm.IndexOf("A4") > -1) { p = cmbPaperSize.Items.Count; aN = false; }
				}
				cmbPaperSize.AddItem(p1.RawKind, nm, null);
			}
			// The remembered kind applies only to the first rebuild; later printer changes default
			// to A4.
			selectedPageKind = -1;
			// p stays 0 when nothing matched, selecting the first paper size.
			if (cmbPaperSize.Items.Count > 0) cmbPaperSize.SelectedIndex = p;
		}

		void cmbPaperSize_SelectedIndexChanged(object c, EventArgs e)
		{
		}

		/// <summary>
		/// Form loaded
		/// </summary>
		void FrmPaperSetup_FormLoaded(object c, EventArgs e)
		{
			// Both lists are locked once the form loads, leaving printer and paper as ShowDialog
			// seeded them.
			cmbPrinter.Enabled = false;
			cmbPaperSize.Enabled = false;
		}
		/// <summary>
		/// Portrait image click
		/// </summary>
		void picPortrait_Click(object c, EventArgs e)
		{
			rdoPortrait.Checked = true;
		}

		/// <summary>
		/// Landscape image click
		/// </summary>
		void picLandscape_Click(object c, EventArgs e)
		{
			rdoLandscape.Checked = true;
		}

		/// <summary>
		/// SB accept click
		/// </summary>
		void btnAccept_Click(object c, EventArgs e)
		{
			// The flag is set before Close so that ShowDialog, after the modal call returns,
			// builds and returns the new setup.
			accepted = true;
			Close();
		}
		#endregion
	}
	#endregion

}
