/*
 * Shows a dialog that runs database statements pairing a new account value with an old one across
 * several tables. It has two normal-account search fields, two agent-card search fields, an
 * optional date range, and a checklist of report sources that is filled when the form finishes
 * loading. Each change to a search field re-decides which pair of fields is required. On OK, the
 * input is checked and the user confirms. Accepet then walks every checked source and runs a batch
 * of statements for each pair whose two values are both longer than ten characters, most of them
 * assembled by GetSqlReports from string-table fragments, the account values and the two dates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Dalratra.Classes;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Forms;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;

namespace Dalratra.Forms.Managment
{
	/// <summary>
	/// Account fields 1 and 2 search normal accounts and form one pair; fields 3 and 4 search agent
	/// cards and form the other. In each pair, the later field's value fills the new-account slot
	/// and the earlier one fills the old-account slot.
	/// </summary>
	public class MergeTowAccounts: XtrForm
	{
		private System.ComponentModel.IContainer components;
		private ObdavoUnderControl ObdavoUnderControl1;
		/// <summary>
		/// Created with Visible set to false; nothing in this form reads or fills it.
		/// </summary>
		public ObdavoCheckboxesTabControls ChkOptions;
		/// <summary>
		/// Holds one checkable choice per source row loaded by GetInfo; Accepet reads only its
		/// checked items.
		/// </summary>
		public ObdavoCheckboxesTabControls ChkReportSources;
		private XtrSearchData XtrSearchData1;
		private XtrSearchData XtrSearchData2;
		private XtrDateControl XtrDateControl1;
		private XtrDateControl XtrDateControl2;
		private XtrButton XtrTextButton5;
		private XtrButton XtrTextButton6;
		private XtrSearchData XtrSearchData4;
		private XtrSearchData XtrSearchData3;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Builds the layout and wires the four ValueChanged events to SelectThosIsNeeded, the OK
		/// click to the confirm-and-run path and FormLoaded to GetInfo. All four search fields
		/// start with IsNeeded set to true. Both dates start with AllowNullValues set to true.
		/// </summary>
		private void InitializeComponent()
		{
            this.ObdavoUnderControl1 = new Dalratra.Controls.Explorer.ObdavoUnderControl();
            this.ChkOptions = new Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
            this.ChkReportSources = new Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
            this.XtrSearchData1 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.XtrSearchData2 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.XtrDateControl1 = new Dalratra.Controls.EnterDataXtra.XtrDateControl();
            this.XtrDateControl2 = new Dalratra.Controls.EnterDataXtra.XtrDateControl();
            this.XtrTextButton5 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.XtrTextButton6 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.XtrSearchData4 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.XtrSearchData3 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ObdavoUnderControl1)).BeginInit();
            this.ObdavoUnderControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChkOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkReportSources)).BeginInit();
            this.SuspendLayout();
            // 
            // ObdavoUnderControl1
            // 
            this.ObdavoUnderControl1.AutoScrollMargin = new System.Drawing.Size(12, 12);
            this.ObdavoUnderControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ObdavoUnderControl1.Expandos.AddRange(new XPExplorerBar.Expando[] {
            this.ChkOptions,
            this.ChkReportSources});
            this.ObdavoUnderControl1.Location = new System.Drawing.Point(0, 0);
            this.ObdavoUnderControl1.Name = StringTable.StringTable.GetString2(643998);
            this.ObdavoUnderControl1.Size = new System.Drawing.Size(210, 398);
            this.ObdavoUnderControl1.TabIndex = 2;
            this.ObdavoUnderControl1.Text = StringTable.StringTable.GetString2(643998);
            // 
            // ChkOptions
            // 
            this.ChkOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ChkOptions.Animate = true;
            this.ChkOptions.AutoLayout = true;
            this.ChkOptions.DefaultValue = new string[0];
            this.ChkOptions.ExpandedHeight = 275;
            this.ChkOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ChkOptions.Location = new System.Drawing.Point(12, 12);
            this.ChkOptions.Name = StringTable.StringTable.GetString2(58420);
            this.ChkOptions.SaveInField = "";
            this.ChkOptions.Size = new System.Drawing.Size(186, 23);
            this.ChkOptions.TabIndex = 1;
            this.ChkOptions.Text = StringTable.StringTable.GetString2(644034);
            this.ChkOptions.Value = "";
            this.ChkOptions.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.ChkOptions.Visible = false;
            this.ChkOptions.Word = "$THIS.Text$";
            // 
            // ChkReportSources
            // 
            this.ChkReportSources.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ChkReportSources.Animate = true;
            this.ChkReportSources.AutoLayout = true;
            this.ChkReportSources.DefaultValue = new string[0];
            this.ChkReportSources.ExpandedHeight = 275;
            this.ChkReportSources.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ChkReportSources.Location = new System.Drawing.Point(12, 47);
            this.ChkReportSources.Name = StringTable.StringTable.GetString2(118472);
            this.ChkReportSources.SaveInField = "";
            this.ChkReportSources.Size = new System.Drawing.Size(186, 23);
            this.ChkReportSources.TabIndex = 2;
            this.ChkReportSources.Text = StringTable.StringTable.GetString2(644088);
            this.ChkReportSources.Value = "";
            this.ChkReportSources.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.ChkReportSources.Word = "$THIS.Text$";
            // 
            // XtrSearchData1
            // 
            this.XtrSearchData1.ClearOnNew = true;
            this.XtrSearchData1.DefaultValue = "";
            this.XtrSearchData1.FieldName = "AccountName1";
            this.XtrSearchData1.IsNeeded = true;
            this.XtrSearchData1.IsUnique = false;
            CommandHolder.Apply(this.XtrSearchData1, StringTable.StringTable.GetString2(171806), CommandHolder.KeyTip);
            CommandHolder.Apply(this.XtrSearchData1, "AccountName1", CommandHolder.LabelText);
            this.XtrSearchData1.Location = new System.Drawing.Point(278, 20);
            this.XtrSearchData1.MaxLength = 256;
            this.XtrSearchData1.Name = "AccountName1";
            this.XtrSearchData1.RelatedLabel = null;
            this.XtrSearchData1.SaveInField = "AccId";
            this.XtrSearchData1.SearchAutoType = ICardType.NormalAccounts;
            this.XtrSearchData1.SearchCondition = "";
            this.XtrSearchData1.Size = new System.Drawing.Size(326, 21);
            this.XtrSearchData1.TabIndex = 3;
            this.XtrSearchData1.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(this.XtrSearchData1, 209, GammaFourStateHolder.TextEditorWidth);
            this.XtrSearchData1.Value = "";
            this.XtrSearchData1.Word = "AccountName1";
            this.XtrSearchData1.ValueChanged += new System.EventHandler(this.XtrSearchData1_ValueChanged);
            // 
            // XtrSearchData2
            // 
            this.XtrSearchData2.ClearOnNew = true;
            this.XtrSearchData2.DefaultValue = "";
            this.XtrSearchData2.FieldName = "AccountName2";
            this.XtrSearchData2.IsNeeded = true;
            this.XtrSearchData2.IsUnique = false;
            CommandHolder.Apply(this.XtrSearchData2, StringTable.StringTable.GetString2(171806), CommandHolder.KeyTip);
            CommandHolder.Apply(this.XtrSearchData2, "AccountName2", CommandHolder.LabelText);
            this.XtrSearchData2.Location = new System.Drawing.Point(278, 52);
            this.XtrSearchData2.MaxLength = 256;
            this.XtrSearchData2.Name = "AccountName2";
            this.XtrSearchData2.RelatedLabel = null;
            this.XtrSearchData2.SaveInField = "AccId";
            this.XtrSearchData2.SearchAutoType = ICardType.NormalAccounts;
            this.XtrSearchData2.SearchCondition = "";
            this.XtrSearchData2.Size = new System.Drawing.Size(326, 21);
            this.XtrSearchData2.TabIndex = 4;
            this.XtrSearchData2.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(this.XtrSearchData2, 209, GammaFourStateHolder.TextEditorWidth);
            this.XtrSearchData2.Value = "";
            this.XtrSearchData2.Word = "AccountName2";
            this.XtrSearchData2.ValueChanged += new System.EventHandler(this.XtrSearchData2_ValueChanged);
            // 
            // XtrDateControl1
            // 
            this.XtrDateControl1.AllowNullValues = true;
            this.XtrDateControl1.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.XtrDateControl1.DateType = global::IDateType.Miladi;
            this.XtrDateControl1.DateValue = 42592D;
            this.XtrDateControl1.DefaultValue = new System.DateTime(0L);
            this.XtrDateControl1.FieldName = "Date1";
            CommandHolder.Apply(this.XtrDateControl1, StringTable.StringTable.GetString2(171806), CommandHolder.KeyTip);
            CommandHolder.Apply(this.XtrDateControl1, "Date1", CommandHolder.LabelText);
            this.XtrDateControl1.Location = new System.Drawing.Point(278, 183);
            this.XtrDateControl1.MinimumSize = new System.Drawing.Size(50, 21);
            this.XtrDateControl1.Name = "Date1";
            this.XtrDateControl1.OnlyDate = false;
            this.XtrDateControl1.Size = new System.Drawing.Size(266, 21);
            this.XtrDateControl1.TabIndex = 5;
            this.XtrDateControl1.Text = StringTable.StringTable.GetString2(908850);
            GammaFourStateHolder.Apply(this.XtrDateControl1, 149, GammaFourStateHolder.TextEditorWidth);
            this.XtrDateControl1.Value = new System.DateTime(2016, 8, 12, 0, 0, 0, 0);
            this.XtrDateControl1.ValueEquation = "";
            this.XtrDateControl1.Word = "Date1";
            // 
            // XtrDateControl2
            // 
            this.XtrDateControl2.AllowNullValues = true;
            this.XtrDateControl2.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.XtrDateControl2.DateType = global::IDateType.Miladi;
            this.XtrDateControl2.DateValue = 42592D;
            this.XtrDateControl2.DefaultValue = new System.DateTime(0L);
            this.XtrDateControl2.FieldName = "Date2";
            CommandHolder.Apply(this.XtrDateControl2, StringTable.StringTable.GetString2(171806), CommandHolder.KeyTip);
            CommandHolder.Apply(this.XtrDateControl2, "Date2", CommandHolder.LabelText);
            this.XtrDateControl2.Location = new System.Drawing.Point(278, 215);
            this.XtrDateControl2.MinimumSize = new System.Drawing.Size(50, 21);
            this.XtrDateControl2.Name = "Date2";
            this.XtrDateControl2.OnlyDate = false;
            this.XtrDateControl2.Size = new System.Drawing.Size(266, 21);
            this.XtrDateControl2.TabIndex = 6;
            this.XtrDateControl2.Text = StringTable.StringTable.GetString2(908850);
            GammaFourStateHolder.Apply(this.XtrDateControl2, 149, GammaFourStateHolder.TextEditorWidth);
            this.XtrDateControl2.Value = new System.DateTime(2016, 8, 12, 0, 0, 0, 0);
            this.XtrDateControl2.ValueEquation = "";
            this.XtrDateControl2.Word = "Date2";
            // 
            // XtrTextButton5
            // 
            this.XtrTextButton5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.XtrTextButton5.FieldName = StringTable.StringTable.GetString2(908964);
            this.XtrTextButton5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.XtrTextButton5.Location = new System.Drawing.Point(536, 359);
            this.XtrTextButton5.MyCommand = Dalratra.Classes.FormCommand.None;
            this.XtrTextButton5.Name = "XtrTextButton5";
            this.XtrTextButton5.Size = new System.Drawing.Size(107, 30);
            this.XtrTextButton5.TabIndex = 9;
            this.XtrTextButton5.Text = "OK";
            this.XtrTextButton5.Word = "OK";
            this.XtrTextButton5.Click += new System.EventHandler(this.XtrTextButton5_Click);
            // 
            // XtrTextButton6
            // 
            this.XtrTextButton6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.XtrTextButton6.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.XtrTextButton6.FieldName = StringTable.StringTable.GetString2(909040);
            this.XtrTextButton6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.XtrTextButton6.Location = new System.Drawing.Point(420, 359);
            this.XtrTextButton6.MyCommand = Dalratra.Classes.FormCommand.CloseForm;
            this.XtrTextButton6.Name = "XtrTextButton6";
            this.XtrTextButton6.Size = new System.Drawing.Size(107, 30);
            this.XtrTextButton6.TabIndex = 10;
            this.XtrTextButton6.Text = "Cancel";
            this.XtrTextButton6.Word = "Cancel";
            this.XtrTextButton6.Click += new System.EventHandler(this.XtrTextButton6_Click);
            // 
            // XtrSearchData4
            // 
            this.XtrSearchData4.ClearOnNew = true;
            this.XtrSearchData4.DefaultValue = "";
            this.XtrSearchData4.FieldName = "AgnAccount";
            this.XtrSearchData4.IsNeeded = true;
            this.XtrSearchData4.IsUnique = false;
            CommandHolder.Apply(this.XtrSearchData4, StringTable.StringTable.GetString2(171806), CommandHolder.KeyTip);
            CommandHolder.Apply(this.XtrSearchData4, "AgnAccount", CommandHolder.LabelText);
            this.XtrSearchData4.Location = new System.Drawing.Point(278, 134);
            this.XtrSearchData4.MaxLength = 256;
            this.XtrSearchData4.Name = "AgnAccount";
            this.XtrSearchData4.RelatedLabel = null;
            this.XtrSearchData4.SaveInField = "AccId";
            this.XtrSearchData4.SearchAutoType = ICardType.AgentsCards;
            this.XtrSearchData4.SearchCondition = "";
            this.XtrSearchData4.Size = new System.Drawing.Size(326, 21);
            this.XtrSearchData4.TabIndex = 12;
            this.XtrSearchData4.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(this.XtrSearchData4, 209, GammaFourStateHolder.TextEditorWidth);
            this.XtrSearchData4.Value = "";
            this.XtrSearchData4.Word = "AgnAccount";
            this.XtrSearchData4.ValueChanged += new System.EventHandler(this.XtrSearchData4_ValueChanged);
            // 
            // XtrSearchData3
            // 
            this.XtrSearchData3.ClearOnNew = true;
            this.XtrSearchData3.DefaultValue = "";
            this.XtrSearchData3.FieldName = "AccName";
            this.XtrSearchData3.IsNeeded = true;
            this.XtrSearchData3.IsUnique = false;
            CommandHolder.Apply(this.XtrSearchData3, StringTable.StringTable.GetString2(171806), CommandHolder.KeyTip);
            CommandHolder.Apply(this.XtrSearchData3, "AccName", CommandHolder.LabelText);
            this.XtrSearchData3.Location = new System.Drawing.Point(278, 102);
            this.XtrSearchData3.MaxLength = 256;
            this.XtrSearchData3.Name = "AccName";
            this.XtrSearchData3.RelatedLabel = null;
            this.XtrSearchData3.SaveInField = "AccId";
            this.XtrSearchData3.SearchAutoType = ICardType.AgentsCards;
            this.XtrSearchData3.SearchCondition = "";
            this.XtrSearchData3.Size = new System.Drawing.Size(326, 21);
            this.XtrSearchData3.TabIndex = 11;
            this.XtrSearchData3.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(this.XtrSearchData3, 209, GammaFourStateHolder.TextEditorWidth);
            this.XtrSearchData3.Value = "";
            this.XtrSearchData3.Word = "AccName";
            this.XtrSearchData3.ValueChanged += new System.EventHandler(this.XtrSearchData3_ValueChanged);
            // 
            // MergeTowAccounts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(652, 398);
            this.Controls.Add(this.XtrSearchData4);
            this.Controls.Add(this.XtrSearchData3);
            this.Controls.Add(this.XtrTextButton5);
            this.Controls.Add(this.XtrTextButton6);
            this.Controls.Add(this.XtrDateControl2);
            this.Controls.Add(this.XtrDateControl1);
            this.Controls.Add(this.XtrSearchData2);
            this.Controls.Add(this.XtrSearchData1);
            this.Controls.Add(this.ObdavoUnderControl1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.Name = "MergeTowAccounts";
            this.Text = "آدرس ها";
            this.Word = "آدرس ها";
            this.FormLoaded += new System.EventHandler(this.MergeTowAccounts_FormLoaded);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ObdavoUnderControl1)).EndInit();
            this.ObdavoUnderControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChkOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkReportSources)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		
		public MergeTowAccounts()
		{
			// Must run before InitializeComponent, because that method resolves names and captions
			// through StringTable.GetString2.
			StringTable.StringTable.InitializeStrings();
            RuntimeBootstrap.ModuleBootstrap.Touch();
			components = null;
			InitializeComponent();
			// Images are assigned only after InitializeComponent, since the buttons do not exist
			// before it.
			XtrTextButton6.AssignImage(ProgramResource.BtCancel);
			XtrTextButton5.AssignImage(ProgramResource.BtAccept);
		}
		
		// A cell or list value as text (empty for none), as the source and report code reads it.
		private static string ToStr(object value)
		{
			return Functions.CString(value);
		}

		/// <summary>
		/// Adds one choice to ChkReportSources per row of two lookup queries, using column 0 as the
		/// key. The first query's rows are labelled through DatabaseValues.EntryName and the
		/// second's through DatabaseValues.BillName. A query that returns no rows adds nothing.
		/// </summary>
		private void GetInfo()
		{
			DataTable dataTable = Functions.GetTable(StringTable.StringTable.GetString2(909380), DataAccessingType.Direct);
			foreach (DataRow dataRow in dataTable.Rows)
			{
				ChkReportSources.AddChoice(ToStr(dataRow[0]), true, DatabaseValues.EntryName(ToStr(dataRow[0])));
			}
			dataTable = Functions.GetTable(StringTable.StringTable.GetString2(909482), DataAccessingType.Direct);
			foreach (DataRow dataRow2 in dataTable.Rows)
			{
				ChkReportSources.AddChoice(ToStr(dataRow2[0]), true, DatabaseValues.BillName(ToStr(dataRow2[0])));
			}
			// Each helper is built with an agent field followed by an account field: field 3 with
			// field 1, and field 4 with field 2. The rest of its arguments are null.
			AddAgentAccountLoc accountLoc1 = new AddAgentAccountLoc(XtrSearchData3, XtrSearchData1, null, null, null, null);
			AddAgentAccountLoc accountLoc2 = new AddAgentAccountLoc(XtrSearchData4, XtrSearchData2, null, null, null, null);
		}
		
		/// <summary>
		/// GetInfo runs on FormLoaded rather than in the constructor, so the source list is filled
		/// only once the form is loaded.
		/// </summary>
		private void MergeTowAccounts_FormLoaded(object sender, EventArgs e)
		{
			GetInfo();
		}
		
		private void XtrTextButton6_Click(object sender, EventArgs e)
		{
			Close();
		}

        private void XtrTextButton5_Click(object sender, EventArgs e)
        {
            // DataNotReady comes before the confirmation prompt, so a failed input check returns
            // without asking the user or running anything.
            if (DataNotReady()) return;
            if (Functions.BooleanMessege(StringTable.StringTable.GetString2(909652)))
            {
                Accepet();
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted literal. For example,
        /// O'Neil becomes O''Neil. Null passes through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// A shortcut with no sub-type filter that always takes field 1's value as the old account.
        /// </summary>
        private string GetSqlReports(string TableName, string TypeField, string TypeValue, string DateField, string AccountField, string NewAccount)
        {
            return GetSqlReports(TableName, TypeField, TypeValue, "", "", DateField, AccountField, NewAccount, XtrSearchData1.Value);
        }

        /// <summary>
        /// Joins fragments in a fixed order. NewAccount follows the first reference to
        /// AccountField, and OldAccount follows the second. Both are quote-escaped, while the type
        /// and sub-type values are inserted as given.
        /// </summary>
        private string GetSqlReports(string TableName, string TypeField, string TypeValue, string SubTypeField, string SubTypeValue, string DateField, string AccountField, string NewAccount, string OldAccount)
        {
            string sql = string.Concat(new string[11]
            {
                StringTable.StringTable.GetString2(210280),
                TableName,
                StringTable.StringTable.GetString2(209832),
                AccountField,
                StringTable.StringTable.GetString2(210270),
                EscapeSql(NewAccount),
                StringTable.StringTable.GetString2(909726),
                AccountField,
                StringTable.StringTable.GetString2(18708),
                EscapeSql(OldAccount),
                StringTable.StringTable.GetString2(2094)
            });
            // A date bound is appended only when its DateValue is above zero, so an unset date
            // adds no condition. The number is written with the invariant culture: 42592.5 becomes
            // "42592.5" rather than "42592,5" under a comma-decimal locale.
            if (XtrDateControl1.DateValue > 0.0)
            {
                sql = string.Concat(new string[6]
                {
                    sql,
                    StringTable.StringTable.GetString2(801056),
                    DateField,
                    StringTable.StringTable.GetString2(130190),
                    XtrDateControl1.DateValue.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    StringTable.StringTable.GetString2(8254)
                });
            }
            if (XtrDateControl2.DateValue > 0.0)
            {
                sql = string.Concat(new string[6]
                {
                    sql,
                    StringTable.StringTable.GetString2(801056),
                    DateField,
                    StringTable.StringTable.GetString2(130260),
                    XtrDateControl2.DateValue.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    StringTable.StringTable.GetString2(8254)
                });
            }
            // A non-empty SubTypeField adds a second field-and-value condition beside the type
            // condition. Otherwise only TypeField is compared with TypeValue.
            if (Strings.Len(SubTypeField) > 0)
            {
                sql = string.Concat(new string[10]
                {
                    sql,
                    StringTable.StringTable.GetString2(19388),
                    TypeField,
                    StringTable.StringTable.GetString2(18708),
                    TypeValue,
                    StringTable.StringTable.GetString2(532454),
                    SubTypeField,
                    StringTable.StringTable.GetString2(18708),
                    SubTypeValue,
                    StringTable.StringTable.GetString2(2094)
                });
            }
            else
            {
                sql = string.Concat(new string[6]
                {
                    sql,
                    StringTable.StringTable.GetString2(19388),
                    TypeField,
                    StringTable.StringTable.GetString2(18708),
                    TypeValue,
                    StringTable.StringTable.GetString2(2094)
                });
            }
            return sql;
        }

        /// <summary>
        /// Loops once per checked source, and each pass can run two independent blocks. The message
        /// at the end is shown even when no source is checked or neither block ran.
        /// </summary>
        private void Accepet()
        {
            for (int i = 0; i < ChkReportSources.MyView.CheckedItems.Count; i++)
            {
                // Both account values must be longer than ten characters. An empty value has
                // length 0 and skips this whole block for the current source.
                if (Strings.Len(XtrSearchData1.Value) > 10 && Strings.Len(XtrSearchData2.Value) > 10)
                {
                    // This block runs eleven statements in sequence, each with field 2 as the new
                    // value and field 1 as the old one. Each time, the checked item is passed
                    // through Utilities.RemoveIllegalChars to form the type value.
                    Classes.Functions.ExcuteThis(GetSqlReports(StringTable.StringTable.GetString2(243922), StringTable.StringTable.GetString2(13880), Conversions.ToString(Utilities.RemoveIllegalChars(ToStr(ChkReportSources.MyView.CheckedItems[i]))), StringTable.StringTable.GetString2(242566), StringTable.StringTable.GetString2(83526), XtrSearchData2.Value));
                    Classes.Functions.ExcuteThis(GetSqlReports(StringTable.StringTable.GetString2(243922), StringTable.StringTable.GetString2(13880), Conversions.ToString(Utilities.RemoveIllegalChars(ToStr(ChkReportSources.MyView.CheckedItems[i]))), StringTable.StringTable.GetString2(242566), StringTable.StringTable.GetString2(242686), XtrSearchData2.Value));
                    Classes.Functions.ExcuteThis(GetSqlReports(StringTable.StringTable.GetString2(36930), StringTable.StringTable.GetString2(13880), Conversions.ToString(Utilities.RemoveIllegalChars(ToStr(ChkReportSources.MyView.CheckedItems[i]))), StringTable.StringTable.GetString2(31634), StringTable.StringTable.GetString2(32436), XtrSearchData2.Value));
                    // These two calls use the full overload with the checked item as both the type
                    // value and the sub-type value, which adds the second filter condition.
                    Classes.Functions.ExcuteThis(GetSqlReports(StringTable.StringTable.GetString2(909748), "BillType", Conversions.ToString(Utilities.RemoveIllegalChars(ToStr(ChkReportSources.MyView.CheckedItems[i]))), StringTable.StringTable.GetString2(299832), Conversions.ToString(Utilities.RemoveIllegalChars(ToStr(ChkReportSources.MyView.CheckedItems[i]))), StringTable.StringTable.GetString2(12650), StringTable.StringTable.GetString2(83526), XtrSearchData2.Value, XtrSearchData1.Value));
                    Classes.Functions.ExcuteThis(GetSqlReports(StringTable.StringTable.GetString2(909748), "BillType", Conversions.ToString(Utilities.RemoveIllegalChars(ToStr(ChkReportSources.MyView.CheckedItems[i]))), StringTable.StringTable.GetString2(299832), Conversions.ToString(Utilities.RemoveIllegalChars(ToStr(ChkReportSources.MyView.CheckedItems[i]))), StringTable.StringTable.GetString2(12650), StringTable.StringTable.GetString2(169074), XtrSearchData2.Value, XtrSearchData1.Value));
                    Classes.Functions.ExcuteThis(GetSqlReports(StringTable.StringTable.GetString2(909764), StringTable.StringTable.GetString2(13880), Conversions.ToString(Utilities.RemoveIllegalChars(ToStr(ChkReportSources.MyView.CheckedItems[i]))), StringTable.StringTable.GetString2(242566), StringTable.StringTable.GetString2(83526), XtrSearchData2.Value));
                    Classes.Functions.ExcuteThis(GetSqlReports(StringTable.StringTable.GetString2(909764), StringTable.StringTable.GetString2(13880), Conversions.ToString(Utilities.RemoveIllegalChars(ToStr(ChkReportSources.MyView.CheckedItems[i]))), StringTable.StringTable.GetString2(242566), StringTable.StringTable.GetString2(169074), XtrSearchData2.Value));
                    Classes.Functions.ExcuteThis(GetSqlReports(StringTable.StringTable.GetString2(909780), StringTable.StringTable.GetString2(909796), Conversions.ToString(Utilities.RemoveIllegalChars(ToStr(ChkReportSources.MyView.CheckedItems[i]))), StringTable.StringTable.GetString2(12650), StringTable.StringTable.GetString2(83526), XtrSearchData2.Value));
                    Classes.Functions.ExcuteThis(GetSqlReports(StringTable.StringTable.GetString2(909780), StringTable.StringTable.GetString2(909796), Conversions.ToString(Utilities.RemoveIllegalChars(ToStr(ChkReportSources.MyView.CheckedItems[i]))), StringTable.StringTable.GetString2(12650), StringTable.StringTable.GetString2(169074), XtrSearchData2.Value));
                    Classes.Functions.ExcuteThis(GetSqlReports(StringTable.StringTable.GetString2(909806), StringTable.StringTable.GetString2(13880), Conversions.ToString(Utilities.RemoveIllegalChars(ToStr(ChkReportSources.MyView.CheckedItems[i]))), StringTable.StringTable.GetString2(31634), StringTable.StringTable.GetString2(147080), XtrSearchData2.Value));
                    Classes.Functions.ExcuteThis(GetSqlReports(StringTable.StringTable.GetString2(909806), StringTable.StringTable.GetString2(13880), Conversions.ToString(Utilities.RemoveIllegalChars(ToStr(ChkReportSources.MyView.CheckedItems[i]))), StringTable.StringTable.GetString2(31634), StringTable.StringTable.GetString2(169074), XtrSearchData2.Value));
                }
                // The agent pair is checked separately, so one source can run both blocks when all
                // four fields hold values longer than ten characters.
                if (Strings.Len(XtrSearchData3.Value) > 10 && Strings.Len(XtrSearchData4.Value) > 10)
                {
                    Classes.Functions.ExcuteThis(GetSqlReports(StringTable.StringTable.GetString2(909780), StringTable.StringTable.GetString2(909796), Conversions.ToString(Utilities.RemoveIllegalChars(ToStr(ChkReportSources.MyView.CheckedItems[i]))), "", "", StringTable.StringTable.GetString2(12650), StringTable.StringTable.GetString2(29764), XtrSearchData4.Value, XtrSearchData3.Value));
                    // Built directly rather than through GetSqlReports, so the date range does not
                    // apply to this statement or the next.
                    Classes.Functions.ExcuteThis(string.Concat(new string[7]
                    {
                        StringTable.StringTable.GetString2(909822),
                        EscapeSql(XtrSearchData4.Value),
                        StringTable.StringTable.GetString2(909888),
                        EscapeSql(XtrSearchData3.Value),
                        StringTable.StringTable.GetString2(667198),
                        Conversions.ToString(Utilities.RemoveIllegalChars(ToStr(ChkReportSources.MyView.CheckedItems[i]))),
                        StringTable.StringTable.GetString2(1378)
                    }));
                    Classes.Functions.ExcuteThis(string.Concat(new string[7]
                    {
                        StringTable.StringTable.GetString2(909930),
                        EscapeSql(XtrSearchData4.Value),
                        StringTable.StringTable.GetString2(909998),
                        EscapeSql(XtrSearchData3.Value),
                        StringTable.StringTable.GetString2(667198),
                        Conversions.ToString(Utilities.RemoveIllegalChars(ToStr(ChkReportSources.MyView.CheckedItems[i]))),
                        StringTable.StringTable.GetString2(1378)
                    }));
                    // Uses empty sub-type arguments, so only the type condition and the optional
                    // dates filter this statement.
                    Classes.Functions.ExcuteThis(GetSqlReports(StringTable.StringTable.GetString2(36930), StringTable.StringTable.GetString2(13880), Conversions.ToString(Utilities.RemoveIllegalChars(ToStr(ChkReportSources.MyView.CheckedItems[i]))), "", "", StringTable.StringTable.GetString2(31634), StringTable.StringTable.GetString2(29764), XtrSearchData4.Value, XtrSearchData3.Value));
                }
            }
            // Shown once after the loop ends, whichever statements ran.
            Classes.Functions.MsgBox(StringTable.StringTable.GetString2(910042));
        }

        private void XtrSearchData1_ValueChanged(object sender, EventArgs e)
        {
            SelectThosIsNeeded();
        }
		
		private void XtrSearchData2_ValueChanged(object sender, EventArgs e)
		{
			SelectThosIsNeeded();
		}
		
		private void XtrSearchData3_ValueChanged(object sender, EventArgs e)
		{
			SelectThosIsNeeded();
		}
		
		private void XtrSearchData4_ValueChanged(object sender, EventArgs e)
		{
			SelectThosIsNeeded();
		}
		
		/// <summary>
		/// Clears IsNeeded on all four fields and then sets it back on one pair. If field 3 or
		/// field 4 has text, the agent pair becomes required; otherwise the account pair does. For
		/// example, typing into field 3 alone leaves fields 3 and 4 required and fields 1 and 2
		/// optional.
		/// </summary>
		private void SelectThosIsNeeded()
		{
			XtrSearchData4.IsNeeded = false;
			XtrSearchData2.IsNeeded = false;
			XtrSearchData3.IsNeeded = false;
			XtrSearchData1.IsNeeded = false;
			if (!Functions.NoText(XtrSearchData4.Value) || !Functions.NoText(XtrSearchData3.Value))
			{
				XtrSearchData4.IsNeeded = true;
				XtrSearchData3.IsNeeded = true;
			}
			else
			{
				XtrSearchData1.IsNeeded = true;
				XtrSearchData2.IsNeeded = true;
			}
		}
	}
}
