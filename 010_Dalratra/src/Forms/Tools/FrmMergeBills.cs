/*
 * Collects criteria for merging bills on a WinForms dialog and turns them into one bracketed
 * command string, which it passes to Functions.ExcuteThis. The FormWillBeLoad handler fills the
 * right-hand list with the user's bills from DatabaseValues.UserBills. The FormLoaded handler
 * fills the merge-condition combo, the bill-state combo and the two document-type choices, and
 * MergeBills later reads those choices by key. Clicking the main button asks for confirmation, may
 * take a backup, then builds the string from BuildMergeStatement and its helper filters. Each
 * helper reads one control and returns either a filter fragment or a default, so the result
 * depends only on what the controls hold at click time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using Dalratra.Classes;
using Elegant.Ui.Samples.ControlsSample;


namespace Dalratra.Forms.Tools
{
	/// <summary>
	/// The filter helpers below read these controls directly, so InitializeComponent must have
	/// created them before any helper runs.
	/// </summary>
	public class FrmMergeBills :Dalratra.Controls.Forms.XtrForm
	{
		/// <summary>
		/// Designer container; the constructor sets it to null, and Dispose releases it only when
		/// it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Checked list filled from the user's bills when the form loads; UserBillsFilter puts the
		/// Name of each checked item into the command.
		/// </summary>
		private Dalratra.Controls.Explorer.StyledCheckBoxes UserBillsChoice;
		private Dalratra.Controls.Ribbon.ObdavoGroupBox obdavoGroupBox1;
		/// <summary>
		/// Lower bound of the period; PeriodFilter reads its numeric DateValue and skips this bound
		/// when that value is not above zero.
		/// </summary>
		private Dalratra.Controls.EnterDataXtra.XtrDataDate DatePeriodFrom;
		/// <summary>
		/// The three radio buttons choose the target segment in TargetFilter; this one is tested
		/// first.
		/// </summary>
		private Dalratra.Controls.EnterDataXtra.XtrRadioButton HeddenBillsRB;
		private Dalratra.Controls.EnterDataXtra.XtrRadioButton RadioOpenTarget;
		private Dalratra.Controls.EnterDataXtra.XtrRadioButton RadioFloatClose;
		/// <summary>
		/// Upper bound of the period; PeriodFilter adds one to its DateValue and skips the bound
		/// when the value is not above zero.
		/// </summary>
		private Dalratra.Controls.EnterDataXtra.XtrDataDate DatePeriodTo;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton MainCmd;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton CancelCmd;
		/// <summary>
		/// Each Source search box feeds SearchFilter or SearchEquality, and a value of five
		/// characters or fewer counts as not set.
		/// </summary>
		private Dalratra.Controls.EnterDataXtra.XtrSearchData SourceStore;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData SourceAccount;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData SourceCustomer;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData SourceCostCenter;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData SourceProject;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData SourceBranch;
		/// <summary>
		/// Holds the Sales and SellReturn choices added in the loaded handler; MergeBills indexes
		/// it by those two keys.
		/// </summary>
		private Dalratra.Controls.Explorer.StyledCheckBoxes DocumentsTypes;
		/// <summary>
		/// Disabled combo that gets one item at load; its SelectedIndex drives
		/// MergeConditionFilter.
		/// </summary>
		private Dalratra.Controls.EnterDataXtra.SecurityComboBox MergeCondition;
		/// <summary>
		/// Bill-state combo filled with Open, Float and Close at load; BillStateFilter maps its
		/// SelectedIndex.
		/// </summary>
		private Dalratra.Controls.EnterDataDalratra.XtrDataCombo FilterBills;

		


		/// <summary>
		/// Releases the designer container only when disposing managed resources, then lets the
		/// base form release the rest.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region
		/// <summary>
		/// Builds two checked lists docked to the left and right edges. The date, radio, search and
		/// combo controls are placed at fixed positions in the strip between the lists.
		/// </summary>
		private void InitializeComponent ()
		{
            this.UserBillsChoice = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            this.obdavoGroupBox1 = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.DatePeriodTo = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.DatePeriodFrom = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.HeddenBillsRB = new Dalratra.Controls.EnterDataXtra.XtrRadioButton();
            this.RadioOpenTarget = new Dalratra.Controls.EnterDataXtra.XtrRadioButton();
            this.RadioFloatClose = new Dalratra.Controls.EnterDataXtra.XtrRadioButton();
            this.MainCmd = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.CancelCmd = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.SourceStore = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SourceAccount = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SourceCustomer = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SourceCostCenter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SourceProject = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SourceBranch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.DocumentsTypes = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            this.MergeCondition = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            this.FilterBills = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.obdavoGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // UserBillsChoice
            // 
            this.UserBillsChoice.CheckBoxes = true;
            this.UserBillsChoice.DefaultValue = new string[0];
            // Docked right with width 244 on a 764-wide client, so the list covers x 520 to 764,
            // and the middle controls have to stay left of 520.
            this.UserBillsChoice.Dock = System.Windows.Forms.DockStyle.Right;
            this.UserBillsChoice.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.UserBillsChoice.LineAfter = -1;
            this.UserBillsChoice.LineBefore = -1;
            this.UserBillsChoice.Location = new System.Drawing.Point(520, 0);
            this.UserBillsChoice.Name = "UserBillsChoice";
            this.UserBillsChoice.ReadOnly = true;
            this.UserBillsChoice.SaveInField = "";
            this.UserBillsChoice.Size = new System.Drawing.Size(244, 399);
            this.UserBillsChoice.TabIndex = 5;
            this.UserBillsChoice.UseCompatibleStateImageBehavior = false;
            this.UserBillsChoice.Value = "";
            this.UserBillsChoice.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.UserBillsChoice.View = System.Windows.Forms.View.Details;
            // 
            // obdavoGroupBox1
            // 
            this.obdavoGroupBox1.BackColor = System.Drawing.Color.Transparent;
            // Both date pickers sit inside this group box, so their Location values are relative
            // to the box and not to the form.
            this.obdavoGroupBox1.Controls.Add(this.DatePeriodTo);
            this.obdavoGroupBox1.Controls.Add(this.DatePeriodFrom);
            this.obdavoGroupBox1.Location = new System.Drawing.Point(218, 57);
            this.obdavoGroupBox1.Name = "obdavoGroupBox1";
            this.obdavoGroupBox1.RelatedControl = null;
            this.obdavoGroupBox1.ReplasmentLabel = "";
            this.obdavoGroupBox1.Size = new System.Drawing.Size(261, 78);
            this.obdavoGroupBox1.TabIndex = 6;
            this.obdavoGroupBox1.TabStop = false;
            this.obdavoGroupBox1.Text = "PeriodDates";
            this.obdavoGroupBox1.Word = "PeriodDates";
            // 
            // DatePeriodTo
            // 
            this.DatePeriodTo.AllowNullValues = true;
            this.DatePeriodTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DatePeriodTo.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.DatePeriodTo.DateType = IDateType.Miladi;
            this.DatePeriodTo.DateValue = 43689D;
            this.DatePeriodTo.DefaultValue = new System.DateTime(((long)(0)));
            this.DatePeriodTo.JalaliFormat = "";
            this.DatePeriodTo.Location = new System.Drawing.Point(10, 47);
            this.DatePeriodTo.MinimumSize = new System.Drawing.Size(50, 21);
            this.DatePeriodTo.Name = "DatePeriodTo";
            this.DatePeriodTo.OnlyDate = false;
            this.DatePeriodTo.SaveInField = "";
            this.DatePeriodTo.Size = new System.Drawing.Size(242, 21);
            this.DatePeriodTo.TabIndex = 1;
            this.DatePeriodTo.Value = new System.DateTime(2019, 8, 14, 0, 0, 0, 0);
            this.DatePeriodTo.ValueEquation = "";
            this.DatePeriodTo.Word = "ReportPeriodTo";
            // 
            // DatePeriodFrom
            // 
            this.DatePeriodFrom.AllowNullValues = true;
            this.DatePeriodFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DatePeriodFrom.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.DatePeriodFrom.DateType = IDateType.Miladi;
            this.DatePeriodFrom.DateValue = 43689D;
            this.DatePeriodFrom.DefaultValue = new System.DateTime(((long)(0)));
            this.DatePeriodFrom.JalaliFormat = "";
            this.DatePeriodFrom.Location = new System.Drawing.Point(10, 16);
            this.DatePeriodFrom.MinimumSize = new System.Drawing.Size(50, 21);
            this.DatePeriodFrom.Name = "DatePeriodFrom";
            this.DatePeriodFrom.OnlyDate = false;
            this.DatePeriodFrom.SaveInField = "";
            this.DatePeriodFrom.Size = new System.Drawing.Size(242, 21);
            this.DatePeriodFrom.TabIndex = 0;
            this.DatePeriodFrom.Value = new System.DateTime(2019, 8, 14, 0, 0, 0, 0);
            this.DatePeriodFrom.ValueEquation = "";
            this.DatePeriodFrom.Word = "ReportPeriodFrom";
            // 
            // HeddenBillsRB
            // 
            this.HeddenBillsRB.Checked = true;
            this.HeddenBillsRB.Location = new System.Drawing.Point(217, 9);
            this.HeddenBillsRB.MyControl = null;
            this.HeddenBillsRB.Name = "HeddenBillsRB";
            this.HeddenBillsRB.Size = new System.Drawing.Size(122, 20);
            this.HeddenBillsRB.TabIndex = 7;
            this.HeddenBillsRB.Text = "TargetHeddenBills";
            this.HeddenBillsRB.Word = "TargetHeddenBills";
            // 
            // RadioOpenTarget
            // 
            this.RadioOpenTarget.Location = new System.Drawing.Point(357, 9);
            this.RadioOpenTarget.MyControl = null;
            this.RadioOpenTarget.Name = "RadioOpenTarget";
            this.RadioOpenTarget.Size = new System.Drawing.Size(122, 20);
            this.RadioOpenTarget.TabIndex = 8;
            this.RadioOpenTarget.Text = "Target";
            this.RadioOpenTarget.Word = "Target";
            // 
            // RadioFloatClose
            // 
            this.RadioFloatClose.Location = new System.Drawing.Point(217, 35);
            this.RadioFloatClose.MyControl = null;
            this.RadioFloatClose.Name = "RadioFloatClose";
            this.RadioFloatClose.Size = new System.Drawing.Size(159, 20);
            this.RadioFloatClose.TabIndex = 9;
            this.RadioFloatClose.Text = "FloatMergeBills";
            this.RadioFloatClose.Word = "FloatMergeBills";
            this.RadioFloatClose.CheckedChanged += new System.EventHandler(this.RadioFloatClose_CheckedChanged);
            // 
            // MainCmd
            // 
            this.MainCmd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.MainCmd.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.MainCmd.Location = new System.Drawing.Point(368, 360);
            this.MainCmd.MyCommand = Dalratra.Classes.FormCommand.None;
            this.MainCmd.Name = "MainCmd";
            this.MainCmd.Size = new System.Drawing.Size(139, 30);
            this.MainCmd.TabIndex = 12;
            this.MainCmd.Text = "RunCancel";
            this.MainCmd.Word = "RunCancel";
            // This click handler is the only caller of MergeBills.
            this.MainCmd.Click += new System.EventHandler(this.MainCmd_Click);
            // 
            // CancelCmd
            // 
            this.CancelCmd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // With DialogResult set to Cancel, a modal ShowDialog closes with Cancel when this
            // button is clicked; the button never reaches MergeBills.
            this.CancelCmd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelCmd.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.CancelCmd.Location = new System.Drawing.Point(220, 360);
            this.CancelCmd.MyCommand = Dalratra.Classes.FormCommand.CloseForm;
            this.CancelCmd.Name = "CancelCmd";
            this.CancelCmd.Size = new System.Drawing.Size(139, 30);
            this.CancelCmd.TabIndex = 13;
            this.CancelCmd.Text = "TheinputedBills";
            this.CancelCmd.Word = "TheinputedBills";
            // 
            // SourceStore
            // 
            this.SourceStore.ClearOnNew = true;
            this.SourceStore.DefaultValue = "";
            this.SourceStore.IsNeeded = false;
            this.SourceStore.IsUnique = false;
            this.SourceStore.JalaliFormat = "";
            this.SourceStore.Location = new System.Drawing.Point(218, 142);
            this.SourceStore.MaxLength = 256;
            this.SourceStore.Name = "SourceStore";
            this.SourceStore.RelatedLabel = null;
            this.SourceStore.SaveInField = "";
            // SearchAutoType sets which card kind the box searches; each Source box uses a
            // different kind: stores, accounts, agents, cost centers, projects or branches.
            this.SourceStore.SearchAutoType = ICardType.Stores;
            this.SourceStore.SearchCondition = "";
            this.SourceStore.Size = new System.Drawing.Size(261, 21);
            this.SourceStore.TabIndex = 14;
            this.SourceStore.Value = "";
            this.SourceStore.ValueEquation = "";
            this.SourceStore.Word = "DocumentStore";
            // 
            // SourceAccount
            // 
            this.SourceAccount.ClearOnNew = true;
            this.SourceAccount.DefaultValue = "";
            this.SourceAccount.IsNeeded = false;
            this.SourceAccount.IsUnique = false;
            this.SourceAccount.JalaliFormat = "";
            this.SourceAccount.Location = new System.Drawing.Point(218, 169);
            this.SourceAccount.MaxLength = 256;
            this.SourceAccount.Name = "SourceAccount";
            this.SourceAccount.RelatedLabel = null;
            this.SourceAccount.SaveInField = "";
            this.SourceAccount.SearchAutoType = ICardType.NormalAccounts;
            this.SourceAccount.SearchCondition = "";
            this.SourceAccount.Size = new System.Drawing.Size(261, 21);
            this.SourceAccount.TabIndex = 15;
            this.SourceAccount.Value = "";
            this.SourceAccount.ValueEquation = "";
            this.SourceAccount.Word = "DocumentAccount";
            // 
            // SourceCustomer
            // 
            this.SourceCustomer.ClearOnNew = true;
            this.SourceCustomer.DefaultValue = "";
            this.SourceCustomer.IsNeeded = false;
            this.SourceCustomer.IsUnique = false;
            this.SourceCustomer.JalaliFormat = "";
            this.SourceCustomer.Location = new System.Drawing.Point(218, 196);
            this.SourceCustomer.MaxLength = 256;
            this.SourceCustomer.Name = "SourceCustomer";
            this.SourceCustomer.RelatedLabel = null;
            this.SourceCustomer.SaveInField = "";
            this.SourceCustomer.SearchAutoType = ICardType.AgentsCards;
            this.SourceCustomer.SearchCondition = "";
            this.SourceCustomer.Size = new System.Drawing.Size(261, 21);
            this.SourceCustomer.TabIndex = 16;
            this.SourceCustomer.Value = "";
            this.SourceCustomer.ValueEquation = "";
            this.SourceCustomer.Word = "DocumentCustomer";
            // 
            // SourceCostCenter
            // 
            this.SourceCostCenter.ClearOnNew = true;
            this.SourceCostCenter.DefaultValue = "";
            this.SourceCostCenter.IsNeeded = false;
            this.SourceCostCenter.IsUnique = false;
            this.SourceCostCenter.JalaliFormat = "";
            this.SourceCostCenter.Location = new System.Drawing.Point(218, 223);
            this.SourceCostCenter.MaxLength = 256;
            this.SourceCostCenter.Name = "SourceCostCenter";
            this.SourceCostCenter.RelatedLabel = null;
            this.SourceCostCenter.SaveInField = "";
            this.SourceCostCenter.SearchAutoType = ICardType.CostCenters;
            this.SourceCostCenter.SearchCondition = "";
            this.SourceCostCenter.Size = new System.Drawing.Size(261, 21);
            this.SourceCostCenter.TabIndex = 17;
            this.SourceCostCenter.Value = "";
            this.SourceCostCenter.ValueEquation = "";
            this.SourceCostCenter.Word = "DocumentCostCenter";
            // 
            // SourceProject
            // 
            this.SourceProject.ClearOnNew = true;
            this.SourceProject.DefaultValue = "";
            this.SourceProject.IsNeeded = false;
            this.SourceProject.IsUnique = false;
            this.SourceProject.JalaliFormat = "";
            this.SourceProject.Location = new System.Drawing.Point(218, 250);
            this.SourceProject.MaxLength = 256;
            this.SourceProject.Name = "SourceProject";
            this.SourceProject.RelatedLabel = null;
            this.SourceProject.SaveInField = "";
            this.SourceProject.SearchAutoType = ICardType.Projects;
            this.SourceProject.SearchCondition = "";
            this.SourceProject.Size = new System.Drawing.Size(261, 21);
            this.SourceProject.TabIndex = 18;
            this.SourceProject.Value = "";
            this.SourceProject.ValueEquation = "";
            this.SourceProject.Word = "DocumentProject";
            // 
            // SourceBranch
            // 
            this.SourceBranch.ClearOnNew = true;
            this.SourceBranch.DefaultValue = "";
            this.SourceBranch.IsNeeded = false;
            this.SourceBranch.IsUnique = false;
            this.SourceBranch.JalaliFormat = "";
            this.SourceBranch.Location = new System.Drawing.Point(218, 277);
            this.SourceBranch.MaxLength = 256;
            this.SourceBranch.Name = "SourceBranch";
            this.SourceBranch.RelatedLabel = null;
            this.SourceBranch.SaveInField = "";
            this.SourceBranch.SearchAutoType = ICardType.Branches;
            this.SourceBranch.SearchCondition = "";
            this.SourceBranch.Size = new System.Drawing.Size(261, 21);
            this.SourceBranch.TabIndex = 19;
            this.SourceBranch.Value = "";
            this.SourceBranch.ValueEquation = "";
            this.SourceBranch.Word = "SourceBranch";
            // 
            // DocumentsTypes
            // 
            this.DocumentsTypes.CheckBoxes = true;
            this.DocumentsTypes.DefaultValue = new string[0];
            this.DocumentsTypes.Dock = System.Windows.Forms.DockStyle.Left;
            this.DocumentsTypes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.DocumentsTypes.LineAfter = -1;
            this.DocumentsTypes.LineBefore = -1;
            this.DocumentsTypes.Location = new System.Drawing.Point(0, 0);
            this.DocumentsTypes.Name = "DocumentsTypes";
            this.DocumentsTypes.ReadOnly = true;
            this.DocumentsTypes.SaveInField = "";
            this.DocumentsTypes.Size = new System.Drawing.Size(207, 399);
            this.DocumentsTypes.TabIndex = 20;
            this.DocumentsTypes.UseCompatibleStateImageBehavior = false;
            this.DocumentsTypes.Value = "";
            this.DocumentsTypes.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.DocumentsTypes.View = System.Windows.Forms.View.Details;
            // 
            // MergeCondition
            // 
            this.MergeCondition.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.MergeCondition.EmptyValue = false;
            // Disabled and left out of the tab order, so the user cannot change the item that is
            // selected at load.
            this.MergeCondition.Enabled = false;
            this.MergeCondition.HelpImage = null;
            this.MergeCondition.HelpText = "";
            this.MergeCondition.IsNeeded = false;
            this.MergeCondition.Location = new System.Drawing.Point(218, 304);
            this.MergeCondition.Name = "MergeCondition";
            this.MergeCondition.Size = new System.Drawing.Size(261, 21);
            this.MergeCondition.TabIndex = 21;
            this.MergeCondition.TabStop = false;
            this.MergeCondition.Word = "MergeCondition";
            // 
            // FilterBills
            // 
            this.FilterBills.ClearOnNew = false;
            this.FilterBills.DataValue = "";
            this.FilterBills.DefaultValue = null;
            this.FilterBills.DisplayMemberIsTerm = false;
            this.FilterBills.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.FilterBills.EmptyValue = false;
            this.FilterBills.HelpImage = null;
            this.FilterBills.HelpText = "";
            this.FilterBills.IsNeeded = false;
            this.FilterBills.Location = new System.Drawing.Point(217, 331);
            this.FilterBills.Name = "FilterBills";
            this.FilterBills.OrderField = "Name";
            this.FilterBills.ReserveWord = "";
            this.FilterBills.SaveInField = "";
            this.FilterBills.SearchCondition = "";
            this.FilterBills.Size = new System.Drawing.Size(262, 21);
            this.FilterBills.SourceStatement = "";
            this.FilterBills.TabIndex = 22;
            this.FilterBills.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.FilterBills.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.Text;
            this.FilterBills.Word = "FilterMergeBills";
            // 
            // FrmMergeBills
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // On a 764-wide client, the left list spans 0 to 207, the middle controls roughly 217
            // to 479, and the right list 520 to 764.
            this.ClientSize = new System.Drawing.Size(764, 399);
            this.Controls.Add(this.FilterBills);
            this.Controls.Add(this.MergeCondition);
            this.Controls.Add(this.DocumentsTypes);
            this.Controls.Add(this.SourceBranch);
            this.Controls.Add(this.SourceProject);
            this.Controls.Add(this.SourceCostCenter);
            this.Controls.Add(this.SourceCustomer);
            this.Controls.Add(this.SourceAccount);
            this.Controls.Add(this.SourceStore);
            this.Controls.Add(this.MainCmd);
            this.Controls.Add(this.CancelCmd);
            this.Controls.Add(this.RadioFloatClose);
            this.Controls.Add(this.RadioOpenTarget);
            this.Controls.Add(this.HeddenBillsRB);
            this.Controls.Add(this.obdavoGroupBox1);
            this.Controls.Add(this.UserBillsChoice);
            this.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.Name = "FrmMergeBills";
            this.Text = "Merge Bills";
            this.Word = "Merge Bills";
            // MergeBills relies on both handlers having run, because they supply the user bills
            // and the Sales and SellReturn choices it reads.
            this.FormWillBeLoad += new System.EventHandler(this.FrmMergeBills_FormWillBeLoad);
            this.FormLoaded += new System.EventHandler(this.FrmMergeBills_FormLoaded);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.obdavoGroupBox1.ResumeLayout(false);
            this.obdavoGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The images are assigned after InitializeComponent because the buttons do not exist until
		/// that call creates them.
		/// </summary>
		public FrmMergeBills()
		{
			components = null;
			InitializeComponent();
			CancelCmd.Image = Dalratra.Classes.ProgramResource.BtCancel;
			MainCmd.Image = Dalratra.Classes.ProgramResource.Icon001;
		}

		private void RadioFloatClose_CheckedChanged(object c, System.EventArgs e)
		{
		    
		}

		/// <summary>
		/// Fills the fixed choices: one Theme item for MergeCondition, three bill states for
		/// FilterBills, and the Sales and SellReturn document types, both checked.
		/// </summary>
		private void FrmMergeBills_FormLoaded(object c, System.EventArgs e)
		{
		    Theme t = new Theme(Translator.Term("Open"), "OpenedBills", Dalratra.Classes.ProgramResource.Checkbox);
		    MergeCondition.Items.Add(t);
		    // Count - 1 selects the item just added; if the combo was empty before, that is index
		    // 0, which MergeConditionFilter turns into its numbered fragment.
		    MergeCondition.SelectedIndex = MergeCondition.Items.Count - 1;
			// Text is read after the selection above, so the Word combines the translated "Opened"
			// term with the selected item's text.
			MergeCondition.Word = Translator.Term("Opened") + " - " + MergeCondition.Text;
		    FilterBills.AddItem("Open");
		    FilterBills.AddItem("Float");
		    FilterBills.AddItem("Close");
		    // Index 0 makes BillStateFilter return its fixed fragment rather than a numbered one;
		    // disabling the combo below keeps the user from changing that.
		    FilterBills.SelectedIndex = 0;
		    DocumentsTypes.AddChoice("Sales", "Sales", true);
		    DocumentsTypes.AddChoice("SellReturn", "SellReturn", true);
		    FilterBills.Enabled = false;
		}

		/// <summary>
		/// Reads the bills available to the user for the UpdatePosted permission and adds each row
		/// as a checked choice, with the Name column first and the Word column as the third
		/// argument.
		/// </summary>
		private void FrmMergeBills_FormWillBeLoad(object c, System.EventArgs e)
            {
		    TBReader tb = DatabaseValues.UserBills(PermissionsCommand.UpdatePosted);
		    // Loops until the reader has no more rows; an empty result leaves the list with no
		    // choices, and UserBillsFilter then returns an empty string.
		    while (tb.Read())
		    {
		        UserBillsChoice.AddChoice(tb.GetString("Name"), true, tb.GetString("Word"));
		    }
		}

		private void MainCmd_Click(object c,System.EventArgs e)
		{
		    MergeBills();
		}

		/// <summary>
		/// Does nothing unless the user confirms. When Sales is checked it takes a backup first,
		/// then builds the command string, runs it through Functions.ExcuteThis with 3600 as the
		/// second argument, and shows a restart message.
		/// </summary>
		private void MergeBills()
		{
		    if (Functions.BooleanMessege("MergeBills"))
		    {
		        // The lookup by key depends on the loaded handler having added the Sales choice.
		        if (DocumentsTypes["Sales"].Checked)
		            Functions.QuiqeBackUP(true);
		        // The segments are joined in a fixed order with "][" between them: the merge
		        // statement, two translated terms, the SellReturn flag, then the store and
		        // cost-center values. Convert.ToByte turns the flag into "1" when checked and "0"
		        // otherwise.
		        string[] xyz = {
		        "[Bill.RestoreUpdate NewBillState = ",
		        BuildMergeStatement(),
		        "][",
		        Translator.Term("MergeBills"),
		        "][",
		        Translator.Term("Credentialing"),
		        "][",
		        Convert.ToByte(DocumentsTypes["SellReturn"].Checked).ToString(),
		        "][",
		        SearchEquality(SourceStore, "1-AND"),
		        "][",
		        SearchEquality(SourceCostCenter, "1-AND")
		        };
		        Functions.ExcuteThis(string.Concat(xyz), 3600);
		        // Shown once the execute call returns.
		        Functions.MsgBox("ProgramWillNeedToRestart");
		    }
		}

		/// <summary>
		/// Joins the bracketed segments in a fixed order: store, target, customer, account, merge
		/// condition, bill state, cost center, project and branch, then appends
		/// AdditionalConditions. A search box that is not set contributes the literal default
		/// "1-AND"; for example, an empty store box gives the segment "[LabelTop: 1-AND]".
		/// </summary>
		private string BuildMergeStatement()
		{
			string str = string.Concat(new string[]{
					 "[LabelTop: ", SearchFilter(SourceStore, "1-AND"), "]",
					TargetFilter(),
					"[LabelTop: ", SearchFilter(SourceCustomer, "1-AND"),
					"][LabelTop: ", SearchFilter(SourceAccount, "1-AND"), "]",
					MergeConditionFilter(),
					"[", BillStateFilter(),
					"][", SearchFilter(SourceCostCenter, "1-AND"),
					"][LabelTop: ", SearchFilter(SourceProject, "1-AND"),
					"][LabelTop: ", SearchFilter(SourceBranch, "1-AND"), "]"
				});

			// AdditionalConditions always starts with " <<VacAndOr>>", so the statement ends with
			// that text even when no user bills or dates apply.
			return str + AdditionalConditions();
		}
		
		/// <summary>
		/// Index 4 returns a fixed fragment. Any other index n returns n+1 followed by
		/// "onu5Number]'", so the single item selected at load (index 0) gives "1onu5Number]'".
		/// </summary>
		private string MergeConditionFilter()	
		{
			if (MergeCondition.SelectedIndex == 4) 
				return "@#'HYPER:NormalBills,HYPER$[%VacSubSalasBills]'";
			return (MergeCondition.SelectedIndex + 1) + "onu5Number]'";		                    
		}
		
		/// <summary>
		/// Index 0 (Open) returns a fixed fragment. Any other index n returns n-1 before the same
		/// suffix, so Float (1) gives "0onu5Number]'" and Close (2) gives "1onu5Number]'".
		/// </summary>
		private string BillStateFilter()
		{
			if (FilterBills.SelectedIndex == 0) return"@#'HYPER:NormalBills,VacRawData-VacVoucher'";
			return (FilterBills.SelectedIndex - 1) + "onu5Number]'";
		}
		
		/// <summary>
		/// Returns the box value between two &lt;&lt;ComateEnclosure&gt;&gt; markers when it is
		/// longer than five characters, otherwise the default dd. "ST0001" (6 characters) is
		/// wrapped, while "ST01" or an empty box returns dd; d.Value is dereferenced, so it must
		/// not be null.
		/// </summary>
		private string SearchFilter(Dalratra.Controls.EnterDataXtra.XtrSearchData d, string dd)
		{
			return d.Value.Length	> 5 ? "<<ComateEnclosure>>"+d.Value+"<<ComateEnclosure>>" : dd;
		}
		
		/// <summary>
		/// Uses the same five-character threshold as SearchFilter, but wraps the value in single
		/// quotes and doubles each embedded quote, so AB'CDE becomes 'AB''CDE'; a shorter value
		/// returns dd unchanged.
		/// </summary>
		private string SearchEquality(Dalratra.Controls.EnterDataXtra.XtrSearchData d, string dd)
		{
			return d.Value.Length > 5 ? "'"+d.Value.Replace("'", "''")+"'" : dd;
		}
		
		/// <summary>
		/// Tests HeddenBillsRB before RadioOpenTarget and falls back to the FloatBills segment when
		/// neither is checked, which covers RadioFloatClose and the case where no button is
		/// checked.
		/// </summary>
		private string TargetFilter()
		{
			if (HeddenBillsRB.Checked) return "[LabelTop: <<SelectedWord>>HeddenBills$$]";
			if (RadioOpenTarget.Checked) return "[LabelTop: <<SelectedWord>>Target$$]";
			return "[LabelTop: <<SelectedWord>>FloatBills$$]";
		}
		
		/// <summary>
		/// Joins the Name of each checked item as
		/// &lt;&lt;SQLComp&gt;&gt;name&lt;&lt;ComateEnclosure&gt;&gt;, with
		/// &lt;&lt;VacAndOr&gt;&gt; between items. Checked items A and B give
		/// "&lt;&lt;SQLComp&gt;&gt;A&lt;&lt;ComateEnclosure&gt;&gt;&lt;&lt;VacAndOr&gt;&gt;&lt;&lt;SQLComp&gt;&gt;B&lt;&lt;ComateEnclosure&gt;&gt;";
		/// no checked items give an empty string.
		/// </summary>
		private string UserBillsFilter()
		{
			string ss = "";
			foreach(System.Windows.Forms.ListViewItem Lvi in UserBillsChoice.Items)
			{
				if(Lvi.Checked)
				{
					// The length test is false only before the first append, because every
					// appended piece is longer than one character, so no separator comes before
					// the first item.
					if(ss.Length	> 1) ss += "<<VacAndOr>>";
					ss += "<<SQLComp>>" + Lvi.Name + "<<ComateEnclosure>>";
				}
			}
			return ss;
		}
		
		/// <summary>
		/// Widens each bound by one so the comparisons are strict: the lower bound is From minus 1
		/// with "&gt;", the upper is To plus 1 with "&lt;". From 100 and To 105 give
		/// "&lt;&lt;VacDate&gt;&gt; &gt; 99&lt;&lt;VacAndOr&gt;&gt;&lt;&lt;VacDate&gt;&gt; &lt;
		/// 106"; a non-positive value drops that side, and dropping both gives an empty string.
		/// </summary>
		private string PeriodFilter()
		{
			string ss = "";
			if (DatePeriodFrom.DateValue > 0)
			{
				ss = "<<VacDate>> > " + (DatePeriodFrom.DateValue - 1);	
			}
			if (DatePeriodTo.DateValue > 0)
			{
				// The separator is added only when a lower bound was written first.
				if(ss.Length > 0) ss += "<<VacAndOr>>";
				ss = ss +"<<VacDate>> < "+(DatePeriodTo.DateValue + 1);
			}
			return ss;
		}
		
		/// <summary>
		/// Appends each non-empty result of UserBillsFilter and PeriodFilter in the same [LabelTop:
		/// &lt;&lt;SelectedWord&gt;&gt;...$$] wrapper, with the fragment between
		/// &lt;&lt;ComateEnclosure&gt;&gt; markers. The length test of more than one skips empty
		/// results, since a non-empty result from either helper is always longer than one
		/// character.
		/// </summary>
		private string AdditionalConditions()
		{
			string str = " <<VacAndOr>>";
			string red = UserBillsFilter();
			if (red.Length	> 1) str += " [LabelTop: <<SelectedWord>><<ComateEnclosure>>" +	 red + "<<ComateEnclosure>>$$]";
			red = PeriodFilter();
			if (red.Length	> 1) str += " [LabelTop: <<SelectedWord>><<ComateEnclosure>>" +	 red + "<<ComateEnclosure>>$$]";
			return str;
		}
	}
}
