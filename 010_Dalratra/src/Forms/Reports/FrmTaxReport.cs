/*
 * Builds a tax report on top of the shared FinalReport form. It registers grid columns and
 * check-box options, builds one SQL statement from the checked columns, filters and options, and
 * merges the result rows into grid rows. FormReady has to run PrepareFields first, because the
 * reportFields list filled there drives both the query builder and the row matching. On
 * ReportWillBeLoad, BuildQuery loads the cost-center option values and walks reportFields to
 * collect column, join and group-by fragments; the reader rows are then merged into grid rows
 * keyed on every report field, with amounts spread into per-tax-method columns. A second pass sums
 * those columns back into Debit, Credit and Balance, and the footers show sign-flipped raw totals.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Collections.Generic;

using Dalratra.Classes;

using TenTec.Windows.iGridLib;

using Dalratra.Forms.Reports;

using Dalratra.Forms.Inherits;

using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;

using Dalratra.Controls;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.EnterDataXtra;

using Strings = StringTable.StringTable;


namespace Dalratra.Forms.Reports
{
	/// <summary>
	/// Report form whose extra filter controls (account, cost center, project, branch) sit on the
	/// TbConsts panel inherited from FinalReport. The tax-specific names that condition text may
	/// use are registered in FrmTaxReport_BeforePrepare.
	/// </summary>
	public class FrmTaxReport : Dalratra.Forms.Inherits.FinalReport
	{
		/// <summary>
		/// Container checked by Dispose. The constructor sets it to null after InitializeComponent,
		/// which creates nothing through it, so Dispose skips it.
		/// </summary>
		System.ComponentModel.IContainer components;

		/// <summary>
		/// When these search boxes are non-empty, their values become extra clauses in
		/// GetSelectionCondition. AccountSearch instead feeds the account argument of the main
		/// query.
		/// </summary>
		Dalratra.Controls.EnterDataXtra.XtrSearchData CostCenterSearch;
		Dalratra.Controls.Ribbon.ObdavoLabel BranchLabel;
		Dalratra.Controls.EnterDataXtra.XtrSearchData BranchSearch;
		Dalratra.Controls.Ribbon.ObdavoLabel ProjectLabel;
		Dalratra.Controls.EnterDataXtra.XtrSearchData ProjectSearch;
		Dalratra.Controls.Ribbon.ObdavoLabel CostCenterLabel;
		Dalratra.Controls.Ribbon.ObdavoLabel AccountLabel;
		Dalratra.Controls.EnterDataXtra.XtrSearchData AccountSearch;

		/// <summary>
		/// Names of the descriptive grid columns, in the order PrepareFields adds them. BuildQuery
		/// emits columns from this list, and FindOrAddRow uses it as the key that decides whether a
		/// reader row joins an existing grid row. Amount columns are kept out of it so they never
		/// split rows.
		/// </summary>
		List<string> reportFields;
		/// <summary>
		/// CardID of each tax method found by PrepareFields, in that order. It stays null when
		/// there are none, and the re-totalling loop in FrmTaxReport_ReportWillBeLoad then leaves
		/// Debit, Credit and Balance as loaded.
		/// </summary>
		List<string> taxMethodIds;
		/// <summary>
		/// Values read from UserOptionsVals for the 'CostCenter' option. BuildQuery rebuilds it
		/// from scratch on every call, and GetCostCenterValueExpression reads it at index and index
		/// + 10.
		/// </summary>
		IntAndStringCollection costCenterOptions;

		/// <summary>
		/// Standard dispose pattern: managed components are released only on an explicit dispose,
		/// before the base form cleans up its own controls.
		/// </summary>
		protected override void Dispose ( bool disposing )
		{
			if ( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates the four label/search pairs, puts them on TbConsts, gives the inherited panels
		/// one shared palette, resizes inherited areas and wires the form events. Everything is set
		/// between SuspendLayout and ResumeLayout, so the panels lay out once at the end.
		/// </summary>
		private void InitializeComponent ()
		{
			this.CostCenterSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.CostCenterLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.ProjectLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.ProjectSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.BranchLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.BranchSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.AccountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.AccountLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.TbConsts.SuspendLayout();
			this.TbReport.SuspendLayout();
			this.SuspendLayout();
			// 
			// TbConsts.Controls
			// 
			this.TbConsts.Controls.Add( this.BranchLabel );
			this.TbConsts.Controls.Add( this.BranchSearch );
			this.TbConsts.Controls.Add( this.ProjectLabel );
			this.TbConsts.Controls.Add( this.ProjectSearch );
			this.TbConsts.Controls.Add( this.AccountLabel );
			this.TbConsts.Controls.Add( this.CostCenterLabel );
			this.TbConsts.Controls.Add( this.AccountSearch );
			this.TbConsts.Controls.Add( this.CostCenterSearch );
			// TbConsts gets the same color set as TbMoreOptions, TbConditions and GrOthers below:
			// white background, gray border, light gray captions and light blue pressed and
			// selected captions.
			this.TbConsts.CustomColors.BackColor = System.Drawing.Color.White;
			this.TbConsts.CustomColors.BorderColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 184 ) ) ) ), ( (int)( ( (byte)( 184 ) ) ) ), ( (int)( ( (byte)( 184 ) ) ) ) );
			this.TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			this.TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			this.TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			this.TbConsts.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
			this.TbConsts.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
			this.TbConsts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 252 ) ) ) ), ( (int)( ( (byte)( 252 ) ) ) ), ( (int)( ( (byte)( 252 ) ) ) ) );
			this.TbConsts.CustomColors.CaptionGradientEnd = System.Drawing.Color.Black;
			this.TbConsts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 248 ) ) ) ), ( (int)( ( (byte)( 248 ) ) ) ), ( (int)( ( (byte)( 248 ) ) ) ) );
			this.TbConsts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 153 ) ) ) ), ( (int)( ( (byte)( 204 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
			this.TbConsts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 153 ) ) ) ), ( (int)( ( (byte)( 204 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
			this.TbConsts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 153 ) ) ) ), ( (int)( ( (byte)( 204 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
			this.TbConsts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 194 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
			this.TbConsts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 194 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
			this.TbConsts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 194 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
			this.TbConsts.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
			this.TbConsts.CustomColors.CaptionText = System.Drawing.Color.Black;
			this.TbConsts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 248 ) ) ) ), ( (int)( ( (byte)( 248 ) ) ) ), ( (int)( ( (byte)( 248 ) ) ) ) );
			this.TbConsts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 252 ) ) ) ), ( (int)( ( (byte)( 252 ) ) ) ), ( (int)( ( (byte)( 252 ) ) ) ) );
			this.TbConsts.CustomColors.InnerBorderColor = System.Drawing.Color.White;
			// Each call moves a control to index 0, so after the sequence the last one moved,
			// BranchLabel, is first in the collection and the order is the reverse of these calls.
			this.TbConsts.Controls.SetChildIndex( this.CostCenterSearch, 0 );
			this.TbConsts.Controls.SetChildIndex( this.AccountSearch, 0 );
			this.TbConsts.Controls.SetChildIndex( this.CostCenterLabel, 0 );
			this.TbConsts.Controls.SetChildIndex( this.AccountLabel, 0 );
			this.TbConsts.Controls.SetChildIndex( this.ProjectSearch, 0 );
			this.TbConsts.Controls.SetChildIndex( this.ProjectLabel, 0 );
			this.TbConsts.Controls.SetChildIndex( this.BranchSearch, 0 );
			this.TbConsts.Controls.SetChildIndex( this.BranchLabel, 0 );
			// 
			// TbReport
			// 
			this.TbReport.Size = new System.Drawing.Size( 852, 101 );
			// 
			// TbMoreOptions
			// 
			this.TbMoreOptions.CustomColors.BackColor = System.Drawing.Color.White;
			this.TbMoreOptions.CustomColors.BorderColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 184 ) ) ) ), ( (int)( ( (byte)( 184 ) ) ) ), ( (int)( ( (byte)( 184 ) ) ) ) );
			this.TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			this.TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			this.TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			this.TbMoreOptions.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
			this.TbMoreOptions.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
			this.TbMoreOptions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 252 ) ) ) ), ( (int)( ( (byte)( 252 ) ) ) ), ( (int)( ( (byte)( 252 ) ) ) ) );
			this.TbMoreOptions.CustomColors.CaptionGradientEnd = System.Drawing.Color.Black;
			this.TbMoreOptions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 248 ) ) ) ), ( (int)( ( (byte)( 248 ) ) ) ), ( (int)( ( (byte)( 248 ) ) ) ) );
			this.TbMoreOptions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 153 ) ) ) ), ( (int)( ( (byte)( 204 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
			this.TbMoreOptions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 153 ) ) ) ), ( (int)( ( (byte)( 204 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
			this.TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 153 ) ) ) ), ( (int)( ( (byte)( 204 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
			this.TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 194 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
			this.TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 194 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
			this.TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 194 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
			this.TbMoreOptions.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
			this.TbMoreOptions.CustomColors.CaptionText = System.Drawing.Color.Black;
			this.TbMoreOptions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 248 ) ) ) ), ( (int)( ( (byte)( 248 ) ) ) ), ( (int)( ( (byte)( 248 ) ) ) ) );
			this.TbMoreOptions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 252 ) ) ) ), ( (int)( ( (byte)( 252 ) ) ) ), ( (int)( ( (byte)( 252 ) ) ) ) );
			this.TbMoreOptions.CustomColors.InnerBorderColor = System.Drawing.Color.White;
			// 
			// OptionsGroup
			// 
			this.OptionsGroup.Location = new System.Drawing.Point( 0, 151 );
			// OptionsGroup starts at y 151 and is 629 high, so it ends at the 780-pixel client
			// height set below.
			this.OptionsGroup.Size = new System.Drawing.Size( 852, 629 );
			// 
			// TbConditions
			// 
			this.TbConditions.CustomColors.BackColor = System.Drawing.Color.White;
			this.TbConditions.CustomColors.BorderColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 184 ) ) ) ), ( (int)( ( (byte)( 184 ) ) ) ), ( (int)( ( (byte)( 184 ) ) ) ) );
			this.TbConditions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			this.TbConditions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			this.TbConditions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			this.TbConditions.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
			this.TbConditions.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
			this.TbConditions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 252 ) ) ) ), ( (int)( ( (byte)( 252 ) ) ) ), ( (int)( ( (byte)( 252 ) ) ) ) );
			this.TbConditions.CustomColors.CaptionGradientEnd = System.Drawing.Color.Black;
			this.TbConditions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 248 ) ) ) ), ( (int)( ( (byte)( 248 ) ) ) ), ( (int)( ( (byte)( 248 ) ) ) ) );
			this.TbConditions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 153 ) ) ) ), ( (int)( ( (byte)( 204 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
			this.TbConditions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 153 ) ) ) ), ( (int)( ( (byte)( 204 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
			this.TbConditions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 153 ) ) ) ), ( (int)( ( (byte)( 204 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
			this.TbConditions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 194 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
			this.TbConditions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 194 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
			this.TbConditions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 194 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
			this.TbConditions.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
			this.TbConditions.CustomColors.CaptionText = System.Drawing.Color.Black;
			this.TbConditions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 248 ) ) ) ), ( (int)( ( (byte)( 248 ) ) ) ), ( (int)( ( (byte)( 248 ) ) ) ) );
			this.TbConditions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 252 ) ) ) ), ( (int)( ( (byte)( 252 ) ) ) ), ( (int)( ( (byte)( 252 ) ) ) ) );
			this.TbConditions.CustomColors.InnerBorderColor = System.Drawing.Color.White;
			this.TbConditions.Size = new System.Drawing.Size( 286, 385 );
			this.TbConditions.Visible = true;
			// 
			// ChkPrintOptions
			// 
			this.ChkPrintOptions.Size = new System.Drawing.Size( 271, 0 );
			// 
			// GrOthers
			// 
			this.GrOthers.CustomColors.BackColor = System.Drawing.Color.White;
			this.GrOthers.CustomColors.BorderColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 184 ) ) ) ), ( (int)( ( (byte)( 184 ) ) ) ), ( (int)( ( (byte)( 184 ) ) ) ) );
			this.GrOthers.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			this.GrOthers.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			this.GrOthers.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			this.GrOthers.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
			this.GrOthers.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
			this.GrOthers.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 252 ) ) ) ), ( (int)( ( (byte)( 252 ) ) ) ), ( (int)( ( (byte)( 252 ) ) ) ) );
			this.GrOthers.CustomColors.CaptionGradientEnd = System.Drawing.Color.Black;
			this.GrOthers.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 248 ) ) ) ), ( (int)( ( (byte)( 248 ) ) ) ), ( (int)( ( (byte)( 248 ) ) ) ) );
			this.GrOthers.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 153 ) ) ) ), ( (int)( ( (byte)( 204 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
			this.GrOthers.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 153 ) ) ) ), ( (int)( ( (byte)( 204 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
			this.GrOthers.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 153 ) ) ) ), ( (int)( ( (byte)( 204 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
			this.GrOthers.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 194 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
			this.GrOthers.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 194 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
			this.GrOthers.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 194 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
			this.GrOthers.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
			this.GrOthers.CustomColors.CaptionText = System.Drawing.Color.Black;
			this.GrOthers.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 248 ) ) ) ), ( (int)( ( (byte)( 248 ) ) ) ), ( (int)( ( (byte)( 248 ) ) ) ) );
			this.GrOthers.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 252 ) ) ) ), ( (int)( ( (byte)( 252 ) ) ) ), ( (int)( ( (byte)( 252 ) ) ) ) );
			this.GrOthers.CustomColors.InnerBorderColor = System.Drawing.Color.White;
			this.GrOthers.Size = new System.Drawing.Size( 286, 438 );
			// 
			// GrpCustomize
			// 
			this.GrpCustomize.Size = new System.Drawing.Size( 848, 607 );
			// 
			// Preview
			// 
			this.Preview.Location = new System.Drawing.Point( 4, 159 );
			this.Preview.Size = new System.Drawing.Size( 844, 619 );
			// 
			// ChkFields
			// 
			this.ChkFields.Size = new System.Drawing.Size( 284, 0 );
			// 
			// CostCenterSearch
			// 
			this.CostCenterSearch.ClearOnNew = true;
			this.CostCenterSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.CostCenterSearch.DefaultValue = "";
			// This ID and Name match the caption word of CostCenterLabel and the caption
			// PrepareFields gives the cost-center report column.
			this.CostCenterSearch.ID = "CostCenterValue5";
			this.CostCenterSearch.IsNeeded = false;
			this.CostCenterSearch.IsUnique = false;
			this.CostCenterSearch.LayoutCssClass = "";
			this.CostCenterSearch.Location = new System.Drawing.Point( 15, 107 );
			this.CostCenterSearch.MaxLength = 256;
			this.CostCenterSearch.Name = "CostCenterValue5";
			this.CostCenterSearch.RelatedLabel = null;
			this.CostCenterSearch.SaveInField = "";
			this.CostCenterSearch.SearchAutoType = ICardType.CostCenters;
			this.CostCenterSearch.SearchCondition = "";
			this.CostCenterSearch.SearchType = Dalratra.Controls.SearchType.Normal;
			this.CostCenterSearch.Size = new System.Drawing.Size( 222, 21 );
			this.CostCenterSearch.TabIndex = 32;
			// All four search boxes start with the same string-table text.
			this.CostCenterSearch.Text = Strings.GetString2( 8186 );
			this.CostCenterSearch.TextWidth = 105;
			this.CostCenterSearch.Value = "";
			this.CostCenterSearch.ValueEquation = "";
			this.CostCenterSearch.Word = "";
			// 
			// CostCenterLabel
			// 
			this.CostCenterLabel.ID = "ObdavoLabel33";
			this.CostCenterLabel.Location = new System.Drawing.Point( 10, 86 );
			this.CostCenterLabel.Name = "ObdavoLabel33";
			this.CostCenterLabel.Size = new System.Drawing.Size( 222, 16 );
			this.CostCenterLabel.TabIndex = 33;
			this.CostCenterLabel.Text = "CostCenterValue5";
			this.CostCenterLabel.Word = "CostCenterValue5";
			// 
			// ProjectLabel
			// 
			this.ProjectLabel.ID = "ObdavoLabel35";
			this.ProjectLabel.Location = new System.Drawing.Point( 10, 138 );
			this.ProjectLabel.Name = "ObdavoLabel35";
			this.ProjectLabel.Size = new System.Drawing.Size( 222, 16 );
			this.ProjectLabel.TabIndex = 35;
			this.ProjectLabel.Text = "ProjetName";
			this.ProjectLabel.Word = "ProjetName";
			// 
			// ProjectSearch
			// 
			this.ProjectSearch.ClearOnNew = true;
			this.ProjectSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.ProjectSearch.DefaultValue = "";
			this.ProjectSearch.ID = "ProjectSearch";
			this.ProjectSearch.IsNeeded = false;
			this.ProjectSearch.IsUnique = false;
			this.ProjectSearch.LayoutCssClass = "";
			this.ProjectSearch.Location = new System.Drawing.Point( 15, 159 );
			this.ProjectSearch.MaxLength = 256;
			this.ProjectSearch.Name = "ProjectSearch";
			this.ProjectSearch.RelatedLabel = null;
			this.ProjectSearch.SaveInField = "";
			this.ProjectSearch.SearchAutoType = ICardType.Projects;
			this.ProjectSearch.SearchCondition = "";
			this.ProjectSearch.SearchType = Dalratra.Controls.SearchType.Normal;
			this.ProjectSearch.Size = new System.Drawing.Size( 222, 21 );
			this.ProjectSearch.TabIndex = 34;
			this.ProjectSearch.Text = Strings.GetString2( 8186 );
			this.ProjectSearch.TextWidth = 105;
			this.ProjectSearch.Value = "";
			this.ProjectSearch.ValueEquation = "";
			this.ProjectSearch.Word = "";
			// 
			// BranchLabel
			// 
			this.BranchLabel.ID = "ObdavoLabel37";
			this.BranchLabel.Location = new System.Drawing.Point( 10, 338 );
			this.BranchLabel.Name = "ObdavoLabel37";
			this.BranchLabel.Size = new System.Drawing.Size( 222, 16 );
			this.BranchLabel.TabIndex = 37;
			this.BranchLabel.Text = "BranchName";
			this.BranchLabel.Word = "BranchName";
			// 
			// BranchSearch
			// 
			this.BranchSearch.ClearOnNew = true;
			this.BranchSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.BranchSearch.DefaultValue = "";
			this.BranchSearch.ID = "BranchSearch";
			this.BranchSearch.IsNeeded = false;
			this.BranchSearch.IsUnique = false;
			this.BranchSearch.LayoutCssClass = "";
			this.BranchSearch.Location = new System.Drawing.Point( 15, 359 );
			this.BranchSearch.MaxLength = 256;
			this.BranchSearch.Name = "BranchSearch";
			this.BranchSearch.RelatedLabel = null;
			this.BranchSearch.SaveInField = "";
			this.BranchSearch.SearchAutoType = ICardType.Branches;
			this.BranchSearch.SearchCondition = "";
			this.BranchSearch.SearchType = Dalratra.Controls.SearchType.Normal;
			this.BranchSearch.Size = new System.Drawing.Size( 222, 21 );
			this.BranchSearch.TabIndex = 36;
			this.BranchSearch.Text = Strings.GetString2( 8186 );
			this.BranchSearch.TextWidth = 105;
			this.BranchSearch.Value = "";
			this.BranchSearch.ValueEquation = "";
			this.BranchSearch.Word = "";
			// 
			// AccountSearch
			// 
			this.AccountSearch.ClearOnNew = true;
			this.AccountSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.AccountSearch.DefaultValue = "";
			this.AccountSearch.ID = "AccountFilterValue";
			// The account box is the only one marked IsNeeded. BuildQuery still handles an empty
			// box by switching to a fixed account fragment.
			this.AccountSearch.IsNeeded = true;
			this.AccountSearch.IsUnique = false;
			this.AccountSearch.LayoutCssClass = "";
			this.AccountSearch.Location = new System.Drawing.Point( 15, 54 );
			this.AccountSearch.MaxLength = 256;
			this.AccountSearch.Name = "AccountFilterValue";
			this.AccountSearch.RelatedLabel = null;
			this.AccountSearch.SaveInField = "";
			this.AccountSearch.SearchAutoType = ICardType.NormalAccounts;
			this.AccountSearch.SearchCondition = "";
			this.AccountSearch.SearchType = Dalratra.Controls.SearchType.Normal;
			this.AccountSearch.Size = new System.Drawing.Size( 222, 21 );
			this.AccountSearch.TabIndex = 32;
			this.AccountSearch.Text = Strings.GetString2( 8186 );
			this.AccountSearch.TextWidth = 105;
			this.AccountSearch.Value = "";
			this.AccountSearch.ValueEquation = "";
			this.AccountSearch.Word = "";
			// 
			// AccountLabel
			// 
			this.AccountLabel.ID = "ObdavoLabel42";
			this.AccountLabel.Location = new System.Drawing.Point( 10, 33 );
			this.AccountLabel.Name = "ObdavoLabel42";
			this.AccountLabel.Size = new System.Drawing.Size( 222, 16 );
			this.AccountLabel.TabIndex = 33;
			this.AccountLabel.Text = "AccountFilter";
			this.AccountLabel.Word = "AccountFilter";
			// 
			// FrmTaxReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 852, 780 );
			this.CurrentHistoryCode = "TaxReport";
			this.Text = "TaxReport";
			this.ViewConstsTab = true;
			this.ViewFieldsTab = true;
			this.ViewMainConstsTab = true;
			this.ViewOptionsTab = true;
			this.ViewRefreshButton = true;
			this.Word = "FromDateToDate";
			// FormReady adds the fields, ReportWillBeLoad runs the query and fills the grid, and
			// BeforePrepare registers the condition field names; the base form decides when each
			// one is raised.
			this.FormReady += new System.EventHandler( this.FrmTaxReport_FormReady );
			this.Load += new System.EventHandler( this.FrmTaxReport_Load );
			this.ReportWillBeLoad += new System.ComponentModel.CancelEventHandler( this.FrmTaxReport_ReportWillBeLoad );
			this.BeforePrepare += new System.EventHandler( this.FrmTaxReport_BeforePrepare );
			this.Controls.SetChildIndex( this.Preview, 0 );
			this.Controls.SetChildIndex( this.GrExlExport, 0 );
			this.Controls.SetChildIndex( this.OptionsGroup, 0 );
			this.Controls.SetChildIndex( this.GrpCustomize, 0 );
			this.TbConsts.ResumeLayout( false );
			this.TbConsts.PerformLayout();
			this.TbReport.ResumeLayout();
			this.ResumeLayout( false );

		}

		/// <summary>
		/// Builds the controls, then resets the working lists to null so that PrepareFields and
		/// BuildQuery create them on first use. The footer type is set before any data arrives, and
		/// the three optional search boxes are passed to ReportsTools.PrepareReportWithGroupRules.
		/// </summary>
		public FrmTaxReport () : 
				base()
		{
			this.InitializeComponent();
			
			this.components = null;
			this.reportFields = null;
			this.taxMethodIds = null;
			this.costCenterOptions = null;

			ReportGrid.FooterValuesType = ReportGridFooterValues.Row0TermRow1Value;
			ReportsTools.PrepareReportWithGroupRules( this , CostCenterSearch , ProjectSearch , BranchSearch );
		}

		/// <summary>
		/// Fields are added here rather than in the constructor. Until this runs, reportFields is
		/// null and the foreach in BuildQuery would throw.
		/// </summary>
		private void FrmTaxReport_FormReady ( object sender , System.EventArgs e )
		{
			PrepareFields();
		}

		/// <summary>
		/// Overload for fields with no display format; it passes an empty format string.
		/// </summary>
		private void AddReportField ( string fieldName , string caption , bool grouped )
		{
			AddReportField( fieldName , caption , grouped , "" );
		} 

		/// <summary>
		/// Adds the column to the grid and records its name in reportFields, creating the list on
		/// first use. Only fields added through here take part in row matching and query building.
		/// </summary>
		private void AddReportField ( string fieldName , string caption , bool grouped , string format )
		{
			if ( this.reportFields == null )
				this.reportFields = new List<string>();

			this.AddField( fieldName , caption , grouped , format );
			this.reportFields.Add( fieldName );
		} 

		private void PrepareFields ()
		{
			// Shows the grid's group box. The first field is the only descriptive one added with
			// grouped set to true.
			this.ReportGrid.Details.GroupBox.Visible = true;

			// Descriptive columns. Their order is the order in which BuildQuery emits columns and
			// FindOrAddRow compares values, and Date is shown in the short date format from
			// DatabaseProperties.
			this.AddReportField( "SortByAnalyze" , "DateValue" , true );
			this.AddReportField( "AccountNo" , "AccountNo" , false );
			this.AddReportField( "AccountName" , "AccountName" , false );
			this.AddReportField( "FactorsTreeNo" , "FactorsTreeNo" , false );
			this.AddReportField( "FactorsTreeName" , "FactorsTreeName" , false );
			this.AddReportField( "Date" , "DateValueWord" , false , Dalratra.DatabaseProperties.ShortDateFormat );
			this.AddReportField( "VoucherNo" , "Word" , false );
			// This column's name comes from the string table rather than a literal.
			// GetCostCenterColumns and BuildQuery treat a field as a cost-center column only when
			// its upper-cased name is COSTCENTERVALUE5 or COSTCENTERVALUE10.
			this.AddReportField( Strings.GetString2( 30210 ) , "CostCenterValue5" , false );
			this.AddReportField( "ProjetName" , "ProjetName" , false );
			this.AddReportField( "BranchName" , "BranchName" , false );
			this.AddReportField( "Description" , "DescriptionWord" , false );
			this.AddReportField( "TaxCode" , "TaxCodeWord" , false );
			this.AddReportField( "Term" , Term( Strings.GetString2( 69944 ) ) + Strings.GetString2( 1357912 ) , false );
			this.AddReportField( "TaxName" , "TaxName" , false );

			// Amount columns go through AddField directly, not AddReportField, so they stay out of
			// reportFields and never split grid rows. Debit, Credit and Balance receive the summed
			// per-method amounts in the second pass of FrmTaxReport_ReportWillBeLoad.
			this.AddField( "Debit" , Term( "BalanceWord" ) + Strings.GetString2( 15652 ) + Term( "Debit" ) + Strings.GetString2( 15662 ) , true , false , Dalratra.DatabaseProperties.ValuesFormat );
			this.AddField( "Credit" , Term( "CreditWord" ) + Strings.GetString2( 15652 ) + Term( "Debit" ) + Strings.GetString2( 15662 ) , true , false , Dalratra.DatabaseProperties.ValuesFormat );
			this.AddField( "Balance" , Term( Strings.GetString2( 11838 ) ) + Strings.GetString2( 15652 ) + Term( "Debit" ) + Strings.GetString2( 15662 ) , true , false , Dalratra.DatabaseProperties.ValuesFormat );

			// Taxes_Debit, Taxes_Credit and Taxes_Balance are the starting values of that per-row
			// sum. This form reads them but never writes them.
			this.AddField( "Taxes_Debit" , Term( "BalanceWord" ) , true , false , Dalratra.DatabaseProperties.ValuesFormat );
			this.AddField( "Taxes_Credit" , Term( "CreditWord" ) , true , false , Dalratra.DatabaseProperties.ValuesFormat );
			this.AddField( "Taxes_Balance" , Term( Strings.GetString2( 11838 ) ) , true , false , Dalratra.DatabaseProperties.ValuesFormat );

			// Adds three columns per tax method, named CardID plus a Taxes_ suffix, so a method
			// with CardID "T1" gets "T1Taxes_Balance", "T1Taxes_Credit" and "T1Taxes_Debit".
			// FrmTaxReport_ReportWillBeLoad rebuilds these names from a reader column, so the
			// CardID has to match the value the query returns.
			foreach ( TaxSingleClass taxMethod in Dalratra.Classes.DatabaseValues.GetTaxMethods().TaxMethods ) {

				if ( this.taxMethodIds == null )
					this.taxMethodIds = new List<string>();
				this.taxMethodIds.Add( taxMethod.CardID );

				// In right-to-left languages the method name and the term are joined with no
				// space; otherwise one space separates them.
				this.AddField( taxMethod.CardID + "Taxes_Balance" , taxMethod.CardName + ( Dalratra.Classes.ProgramLanguage.IsRightToLeft ? "" : " " ) + Term( Strings.GetString2( 11838 ) ) , true , false , Dalratra.DatabaseProperties.ValuesFormat );
				this.AddField( taxMethod.CardID + "Taxes_Credit" , taxMethod.CardName + ( Dalratra.Classes.ProgramLanguage.IsRightToLeft ? "" : " " ) + Term( "CreditWord" ) , true , false , Dalratra.DatabaseProperties.ValuesFormat );
				this.AddField( taxMethod.CardID + "Taxes_Debit" , taxMethod.CardName + ( Dalratra.Classes.ProgramLanguage.IsRightToLeft ? "" : " " ) + Term( "BalanceWord" ) , true , false , Dalratra.DatabaseProperties.ValuesFormat );
			} 

			// Options that BuildQuery reads back by name through this[...]. UseInnerTax and
			// ShowZeroVals together decide whether an inner query is added.
			this.CheckBoxes.AddChoice( "UseInnerTax" , "TaxType" , false );
			this.CheckBoxes.AddChoice( "ShowZeroVals" , "TaxVals" , true );
			this.CheckBoxes.AddChoice( "AccountingTx" , "AccountingType" , true );
			this.CheckBoxes.AddChoice( Strings.GetString2( 129650 ) , Strings.GetString2( 632976 ) , false );

			// UseStaticBalance starts from the general setting of the same name. It and the two
			// static-balance options below are passed into the query as numbers.
			this.CheckBoxes.AddChoice( "UseStaticBalance" , DatabaseProperties.GeneralProperties.GetBoolean( "UseStaticBalance" ) , Term( "levreport_use_static_balance_tt" ) );
			this.CheckBoxes.AddChoice( "StaticBalanceValue" , true , Term( "levreport_init_static_balance" ) + Strings.GetString2( 129678 ) + Term( Strings.GetString2( 30750 ) ) + " ) " );
			this.CheckBoxes.AddChoice( "StaticBalanceDate" , true , Term( "levreport_init_static_balance_on" ) + Strings.GetString2( 129678 ) + Term( Strings.GetString2( 30750 ) ) + " ) " );

			this.CheckBoxes.AddChoice( "UseOnlyTaxes" , "UsedInOtherProgram_OnlyInTax" , false );

			Functions.GetTable( "SELECT * FROM system" , DataAccessingType.LocalDemand );
		} 

		/// <summary>
		/// Builds a SQL expression from two option values and an optional extra operand. When both
		/// option values are non-empty, dbo.GetRealFactorVal combines them; otherwise
		/// Functions.IsEmpty picks from them, and the same rule then joins that result with
		/// infoValue. With options A and B and infoValue C the result is dbo.GetRealFactorVal(
		/// dbo.GetRealFactorVal( A , B ) , C ) with padding spaces. It relies on BuildQuery having
		/// filled costCenterOptions first.
		/// </summary>
		private string GetCostCenterValueExpression ( int index , string infoValue )
		{
			string item = this.costCenterOptions[ index ];
			string item2 = this.costCenterOptions[ index + 10 ];
			string text = "";
			if ( !Functions.NoText( item ) && !Functions.NoText( item2 ) ) {
				text = " dbo.GetRealFactorVal( " + item + " , " + item2 + " ) ";
			} else {
				text = Functions.IsEmpty( item , item2 );
			}
			if ( !Functions.NoText( text ) && !Functions.NoText( infoValue ) ) {
				text = " dbo.GetRealFactorVal( " + text + " , " + infoValue + " ) ";
			} else {
				text = Functions.IsEmpty( text , infoValue );
			}
			return text;
		} 

		/// <summary>
		/// Returns column fragments for the cost-center report fields and skips every other field.
		/// A checked field yields " , prefix CostCenter&lt;field&gt; ". An unchecked one yields a
		/// fixed fragment plus the field name, unless onlyChecked is set, in which case it adds
		/// nothing. With no cost-center fields in reportFields the result is an empty string.
		/// </summary>
		private string GetCostCenterColumns ( string prefix , bool onlyChecked )
		{
			string text = "";
			foreach ( string field in this.reportFields ) {
				string key = field.ToUpper();
				if ( key != "COSTCENTERVALUE5" && key != "COSTCENTERVALUE10" ) {
					continue;
				}
				if ( this.ChkFields[ field ].Checked ) {
					text = text + " , " + prefix + " " + "CostCenter" + field + " ";
				} else if ( !onlyChecked ) {
					text = text + Strings.GetString2( 821844 ) + field;
				}
			} 
			return text;
		} 

		/// <summary>
		/// Produces the full report statement. costCenterOptions is reloaded first because the
		/// cost-center expressions below read it; then come the column loop, the inner query, the
		/// account filter and the final assembly. Each name in reportFields has to come back as a
		/// reader column, because the loading code reads reader[field] for every one.
		/// </summary>
		private string BuildQuery ()
		{
			this.costCenterOptions = new IntAndStringCollection();
			// Each row of the CostCenter user option becomes one IntAndString entry, in read
			// order.
			TBReader reader = Functions.GetTBReader( "SELECT CIntVal , CStringVal FROM UserOptionsVals WHERE ID = 'CostCenter'" , DataAccessingType.Direct );
			while ( reader.Read() ) {
				this.costCenterOptions.Items.Add( new IntAndString( reader.GetInt( Strings.GetString2( 11838 ) ) , reader.GetString( "CStringVal" ) ) );
			} 

			// columns and groupBy start from fixed fragments that the loop extends; joins starts
			// empty and grows only for checked fields that need a join.
			string columns = Strings.GetString2( 1358320 );
			string groupBy = Strings.GetString2( 1358542 );
			string joins = "";
			string query = "";
			string prefix = "";
			bool taxJoined = false;
			// For each checked field, the matching branch appends its own column, join and
			// group-by fragments. An unchecked field only adds a fixed fragment, in most cases
			// followed by its name, so the column still exists in the result without adding joins
			// or grouping.
			foreach ( string field in this.reportFields ) {
				string key = field.ToUpper();
				if ( this.ChkFields[ field ].Checked ) {
					if ( key == "COSTCENTERVALUE5" || key == "COSTCENTERVALUE10" ) {
						// Drops the last two characters to get the prefix, so "CostCenterValue10"
						// gives "CostCenterValue". That prefix is then used in the join, group-by
						// and column fragments.
						prefix = field.Substring( 0 , field.Length - 2 );
						joins = joins + Strings.GetString2( 1358768 ) + prefix + Strings.GetString2( 1358814 ) + field + Strings.GetString2( 1358830 ) + prefix + Strings.GetString2( 553916 );
						groupBy = groupBy + Strings.GetString2( 1358842 ) + prefix + Strings.GetString2( 1358850 ) + field + Strings.GetString2( 5704 );
						columns = columns + Strings.GetString2( 1358842 ) + prefix + Strings.GetString2( 1358878 ) + field;
					} else if ( key == Strings.GetString2( 1358604 ) ) {
						columns = columns + Strings.GetString2( 1358908 ) + Term( Strings.GetString2( 12122 ) ) + Strings.GetString2( 1358976 ) + Term( Strings.GetString2( 179600 ) ) + Strings.GetString2( 1359012 ) + Term( Strings.GetString2( 6034 ) ) + Strings.GetString2( 1359048 ) + Term( Strings.GetString2( 179610 ) ) + Strings.GetString2( 1359084 ) + Term( Strings.GetString2( 179626 ) ) + Strings.GetString2( 1359106 ) + field;
						groupBy = groupBy + Strings.GetString2( 1359130 );
					} else if ( key == Strings.GetString2( 759834 ) ) {
						joins = joins + Strings.GetString2( 1359156 );
						groupBy = groupBy + Strings.GetString2( 1359254 );
						columns = columns + Strings.GetString2( 1359310 ) + field;
					} else if ( key == Strings.GetString2( 759816 ) ) {
						joins = joins + Strings.GetString2( 1359382 );
						groupBy = groupBy + Strings.GetString2( 1359486 );
						columns = columns + Strings.GetString2( 1359544 ) + field;
					} else if ( key == Strings.GetString2( 759800 ) ) {
						joins = joins + Strings.GetString2( 1359618 );
						groupBy = groupBy + Strings.GetString2( 1359720 );
						columns = columns + Strings.GetString2( 1359776 ) + field;
					} else if ( key == Strings.GetString2( 1358624 ) ) {
						groupBy = groupBy + Strings.GetString2( 1359848 );
						if ( Dalratra.Classes.ProgramLanguage.IsSecondLang ) {
							columns = columns + Strings.GetString2( 1359926 ) + Term( Strings.GetString2( 648792 ) ) + Strings.GetString2( 1360070 ) + field;
						} else {
							columns = columns + Strings.GetString2( 1360110 ) + Term( Strings.GetString2( 648792 ) ) + Strings.GetString2( 1360070 ) + field;
						}
					} else if ( key == Strings.GetString2( 1358644 ) ) {
						columns = columns + Strings.GetString2( 1360206 ) + field;
						groupBy = groupBy + Strings.GetString2( 1360244 );
					} else if ( key == Strings.GetString2( 1358668 ) ) {
						joins = joins + Strings.GetString2( 1360274 );
						groupBy = groupBy + Strings.GetString2( 1360362 );
						if ( Dalratra.Classes.ProgramLanguage.IsSecondLang ) {
							columns = columns + Strings.GetString2( 1360414 ) + field;
						} else {
							columns = columns + Strings.GetString2( 1360488 ) + field;
						}
					} else if ( key == Strings.GetString2( 1044620 ) ) {
						columns = columns + Strings.GetString2( 1360562 ) + field;
						groupBy = groupBy + Strings.GetString2( 1360592 );
					} else if ( key == Strings.GetString2( 1358688 ) ) {
						columns = columns + Strings.GetString2( 1360614 ) + field;
						groupBy = groupBy + Strings.GetString2( 1360656 );
					} else if ( key == Strings.GetString2( 1358708 ) ) {
						// Column and group-by use the same expression, built from option index 3
						// (which also reads index 13) with no extra operand, so the grouped value
						// matches the selected one.
						columns = columns + " , " + this.GetCostCenterValueExpression( 3 , "" ) + Strings.GetString2( 8656 ) + field;
						groupBy = groupBy + " , " + this.GetCostCenterValueExpression( 3 , "" );
					} else if ( key == Strings.GetString2( 494882 ) || key == Strings.GetString2( 1358750 ) ) {
						// The two tax keys share one pair of joins and one group-by addition.
						// taxJoined makes sure these are added only once, even when both columns
						// are checked.
						if ( !taxJoined ) {
							groupBy = groupBy + Strings.GetString2( 1360690 );
							joins = joins + Strings.GetString2( 1360722 );
							joins = joins + Strings.GetString2( 1360824 );
							taxJoined = true;
						}
						// The two keys differ only in the option index (1 or 2) and the closing
						// fragment around the field. Column and group-by always get the identical
						// expression.
						if ( key == Strings.GetString2( 494882 ) ) {
							columns = columns + " , " + this.GetCostCenterValueExpression( 1 , Strings.GetString2( 1360930 ) + field + Strings.GetString2( 1360952 ) ) + Strings.GetString2( 8656 ) + field;
							groupBy = groupBy + " , " + this.GetCostCenterValueExpression( 1 , Strings.GetString2( 1360930 ) + field + Strings.GetString2( 1360952 ) );
						} else {
							columns = columns + " , " + this.GetCostCenterValueExpression( 2 , Strings.GetString2( 1360930 ) + field + Strings.GetString2( 1360986 ) ) + Strings.GetString2( 8656 ) + field;
							groupBy = groupBy + " , " + this.GetCostCenterValueExpression( 2 , Strings.GetString2( 1360930 ) + field + Strings.GetString2( 1360986 ) );
						}
					}
				} else if ( key == Strings.GetString2( 1358624 ) ) {
					columns = columns + Strings.GetString2( 1361012 );
				} else {
					columns = columns + Strings.GetString2( 821844 ) + field;
				}
			}

			string innerQuery = "";
			// The inner query is built only when UseInnerTax and ShowZeroVals differ; when both
			// are checked or both cleared, innerQuery stays empty. UseInnerTax picks the closing
			// fragment.
			if ( this[ "UseInnerTax" ] != this[ "ShowZeroVals" ] ) {
				innerQuery = Strings.GetString2( 1361140 ) + this.GetCostCenterColumns( Strings.GetString2( 178546 ) , false ) + Strings.GetString2( 1361220 ) + this.GetFilterCondition() + Strings.GetString2( 1362106 ) + this.GetCostCenterColumns( Strings.GetString2( 178546 ) , true ) + Strings.GetString2( 1362170 ) + ( this[ "UseInnerTax" ] ? Strings.GetString2( 1362366 ) : Strings.GetString2( 1362310 ) );
				// Condition text from the base form uses the names registered in
				// FrmTaxReport_BeforePrepare. Each name is replaced with a query-side expression
				// before the condition is appended to the inner query.
				string condition = this.GetConditionText( 0 );
				if ( condition.Length > 0 ) {
					condition = condition.Replace( "Term" , Strings.GetString2( 1362440 ) );
					condition = condition.Replace( "TaxCode" , Strings.GetString2( 1362486 ) );
					condition = condition.Replace( "TaxName" , Strings.GetString2( 1362542 ) );
					condition = condition.Replace( "TaxBalanceType" , Strings.GetString2( 1362598 ) );
					condition = condition.Replace( "TaxType" , Strings.GetString2( 1362654 ) );
					innerQuery = innerQuery + Strings.GetString2( 549848 ) + condition;
				}
			}

			// An empty account box gives a fixed fragment. Otherwise the value is wrapped in fixed
			// fragments with each single quote doubled, so a'b becomes a''b in the SQL text.
			string accountFilter = this.AccountSearch.IsEmpty ? Strings.GetString2( 4992 ) : Strings.GetString2( 1378 ) + ( this.AccountSearch.Value ?? "" ).Replace( "'" , "''" ) + Strings.GetString2( 1378 );

			// Assembly order: columns, cost-center columns, account filter, currency (quotes
			// doubled), amount field, then the three static-balance options as numbers, where
			// Convert.ToByte turns the UseStaticBalance check into 0 or 1. After those come the
			// inner query, the joins, the selection condition and the group-by.
			query = Strings.GetString2( 1362682 ) + columns + Strings.GetString2( 1362702 ) + this.GetCostCenterColumns( Strings.GetString2( 1362746 ) , false ) + Strings.GetString2( 1362754 ) + accountFilter
				+ Strings.GetString2( 5020 ) + ( this.CurrencySearch2.Value ?? "" ).Replace( "'" , "''" ) + Strings.GetString2( 4984 ) + this.AmountField.Value.ToString()
				+ " , " + System.Convert.ToByte( this[ "UseStaticBalance" ] ).ToString()
				+ Strings.GetString2( 1363014 ) + Functions.CInt( this[ "StaticBalanceValue" ] ).ToString()
				+ " , " + Functions.CInt( this[ "StaticBalanceDate" ] ).ToString()
				+ Strings.GetString2( 1195048 ) + innerQuery + Strings.GetString2( 1363054 ) + joins
				+ Strings.GetString2( 8222 ) + this.GetSelectionCondition() + Strings.GetString2( 8222 ) + groupBy;
			return query;
		} 

		/// <summary>
		/// Wraps the result of BuildCondition for use inside the inner query, adding a fixed
		/// leading fragment unless Functions.NoText reports its length as empty.
		/// </summary>
		private string GetFilterCondition ()
		{
			string text = this.BuildCondition( Strings.GetString2( 297786 ) );
			if ( !Functions.NoText( text.Length ) ) {
				text = Strings.GetString2( 18716 ) + text;
			}
			return text;
		} 

		/// <summary>
		/// Combines the checked-items clause, the checked-condition clause and one clause per
		/// non-empty cost center, project or branch box. Each clause is wrapped in a fixed opener
		/// and " ) " and joined with a fixed separator. The first clause always ends in " ) ", so
		/// the length test before the second clause always passes.
		/// </summary>
		private string GetSelectionCondition ()
		{
			string text = Strings.GetString2( 1402 ) + this.JoinCheckedItems( Strings.GetString2( 1025320 ) ) + " ) ";
			string choiceCondition = this.GetCheckedCondition( Strings.GetString2( 1364640 ) );
			if ( !Functions.NoText( choiceCondition ) ) {
				if ( text.Length > 0 ) {
					text = text + Strings.GetString2( 8702 );
				}
				text = text + Strings.GetString2( 1402 ) + choiceCondition + " ) ";
			}
			if ( !this.CostCenterSearch.IsEmpty ) {
				if ( !Functions.NoText( text ) ) {
					text = text + Strings.GetString2( 8702 );
				}
				// The clause itself comes from DatabaseValues.CostCenterCondition, given the box
				// value and a fixed argument; projects and branches below follow the same pattern.
				text = text + Strings.GetString2( 1402 ) + Dalratra.Classes.DatabaseValues.CostCenterCondition( this.CostCenterSearch.Value , Strings.GetString2( 1364664 ) ) + " ) ";
			}
			if ( !this.ProjectSearch.IsEmpty ) {
				if ( !Functions.NoText( text ) ) {
					text = text + Strings.GetString2( 8702 );
				}
				text = text + Strings.GetString2( 1402 ) + Dalratra.Classes.DatabaseValues.ProjectsCondition( this.ProjectSearch.Value , Strings.GetString2( 979406 ) ) + " ) ";
			}
			if ( !this.BranchSearch.IsEmpty ) {
				if ( !Functions.NoText( text ) ) {
					text = text + Strings.GetString2( 8702 );
				}
				text = text + Strings.GetString2( 1402 ) + Dalratra.Classes.DatabaseValues.BranchsCondition( this.BranchSearch.Value , Strings.GetString2( 979432 ) ) + " ) ";
			}
			if ( !Functions.NoText( text ) ) {
				text = Strings.GetString2( 18716 ) + text;
			}
			return text;
		} 

		/// <summary>
		/// Runs the query, merges its rows into grid rows, puts each row's amounts into the columns
		/// of that row's tax method, and totals the raw amounts for the footer. A second pass then
		/// adds the shared Taxes_ cells and all per-method cells of each row into Debit, Credit and
		/// Balance.
		/// </summary>
		private void FrmTaxReport_ReportWillBeLoad ( object sender , CancelEventArgs e )
		{
			double balanceTotal = 0.0;
			double creditTotal = 0.0;
			double debitTotal = 0.0;
			string text = this.BuildQuery();
			TBReader reader = Functions.GetTBReader( text , DataAccessingType.Direct );
			int rowIndex = 0;
			while ( reader.Read() ) {
				// Rows that agree on every report field land in the same grid row, so one grid row
				// collects amounts from several tax methods.
				rowIndex = this.FindOrAddRow( reader );
				foreach ( string field in this.reportFields ) {
					this.ReportGrid.Details.Cells[ rowIndex , field ].Value = reader[ field ];
				} 
				// The target column name joins the reader's tax method value with a Taxes_ suffix,
				// so that value has to equal a CardID registered in PrepareFields.
				this.ReportGrid.Details.Cells[ rowIndex , reader.GetString( Strings.GetString2( 78648 ) ) + "Taxes_Balance" ].Value = reader[ "Debit" ];
				this.ReportGrid.Details.Cells[ rowIndex , reader.GetString( Strings.GetString2( 78648 ) ) + "Taxes_Credit" ].Value = reader[ "Credit" ];
				// Footer totals are summed from the raw reader amounts, before the per-row
				// re-totalling below changes any cell.
				debitTotal += reader.GetDouble( "Debit" );
				creditTotal += reader.GetDouble( "Credit" );
				this.ReportGrid.Details.Cells[ rowIndex , reader.GetString( Strings.GetString2( 78648 ) ) + "Taxes_Debit" ].Value = reader.GetDouble( "Balance" );
				balanceTotal += reader.GetDouble( "Balance" );
			} 

			double taxesDebit = 0.0;
			double taxesCredit = 0.0;
			double taxesBalance = 0.0;
			// Each row's totals restart from its shared Taxes_ cells and then add every tax
			// method's cells. Only a non-zero sum overwrites Debit, Credit or Balance; a zero sum
			// leaves the loaded value. Example: Taxes_Debit 0 and two methods with debits 5 and 7
			// give Debit 12.
			foreach ( iGRow row in this.ReportGrid.Details.Rows ) {
				taxesDebit = Functions.CNumber( row.Cells[ "Taxes_Debit" ].Value );
				taxesCredit = Functions.CNumber( row.Cells[ "Taxes_Credit" ].Value );
				taxesBalance = Functions.CNumber( row.Cells[ "Taxes_Balance" ].Value );
				if ( this.taxMethodIds != null ) {
					foreach ( string taxMethodId in this.taxMethodIds ) {
						taxesBalance += Functions.CNumber( row.Cells[ taxMethodId + "Taxes_Balance" ].Value );
						taxesCredit += Functions.CNumber( row.Cells[ taxMethodId + "Taxes_Credit" ].Value );
						taxesDebit += Functions.CNumber( row.Cells[ taxMethodId + "Taxes_Debit" ].Value );
					} 
					if ( taxesDebit != 0.0 ) {
						row.Cells[ "Debit" ].Value = taxesDebit;
					} 
					if ( taxesCredit != 0.0 ) {
						row.Cells[ "Credit" ].Value = taxesCredit;
					} 
					if ( taxesBalance != 0.0 ) {
						row.Cells[ "Balance" ].Value = taxesBalance;
					} 
				} 
			} 

			// Footers show the three totals with the sign flipped and formatted with ValuesFormat,
			// so a debit total of 150 appears as the formatted value of -150.
			this.ReportGrid.AddFooterValue( Strings.GetString2( 11838 ) , ( debitTotal * -1d ).ToString( DatabaseProperties.ValuesFormat ) );
			this.ReportGrid.AddFooterValue( "CreditWord" , ( creditTotal * -1d ).ToString( DatabaseProperties.ValuesFormat ) );
			this.ReportGrid.AddFooterValue( "BalanceWord" , ( balanceTotal * -1d ).ToString( DatabaseProperties.ValuesFormat ) );
		} 

		/// <summary>
		/// Searches the grid linearly for a row whose every report field equals the reader's value
		/// when both are compared as strings through Functions.CString; the first match wins. If no
		/// row matches, a new row is appended and filled from the reader. The cost per reader row
		/// grows with rows times fields.
		/// </summary>
		private int FindOrAddRow ( TBReader reader )
		{
			for ( int i = 0 ; i < this.ReportGrid.Details.Rows.Count ; i++ ) {
				bool flag = true;
				foreach ( string field in this.reportFields ) {
					if ( Functions.CString( this.ReportGrid.Details.Cells[ i , field ].Value ) != Functions.CString( reader[ field ] ) ) {
						flag = false;
						break;
					}
				} 
				if ( flag ) {
					return i;
				}
			} 

			int rowIndex = this.ReportGrid.Details.Rows.Add().Index;
			foreach ( string field in this.reportFields ) {
				if ( this.ReportGrid.Details.Cells[ rowIndex , field ].Value != reader[ field ] ) {
					this.ReportGrid.Details.Cells[ rowIndex , field ].Value = reader[ field ];
				}
			} 
			return rowIndex;
		} 

		/// <summary>
		/// Opens the tab panel expanded when the form loads.
		/// </summary>
		private void FrmTaxReport_Load ( object sender , System.EventArgs e )
		{
			this.TabPanel.IsExpand = true;
		} 

		/// <summary>
		/// Registers the five names that condition text may use. BuildQuery replaces these same
		/// names when it copies the condition into the inner query, so renaming one here means
		/// renaming it there too. Term maps to VoucherNo and TaxCode to DTaxNo.
		/// </summary>
		private void FrmTaxReport_BeforePrepare ( object sender , System.EventArgs e )
		{
			this.AddField2( "Term" , "VoucherNo" , ValueType.Text );
			this.AddField2( "TaxCode" , "DTaxNo" , ValueType.Text );
			this.AddField2( "TaxName" , "TaxName" , ValueType.Text );
			this.AddField2( "TaxBalanceType" , "TaxBalanceType" , ValueType.Text );
			this.AddField2( "TaxType" , "TaxType" , ValueType.Text );
		} 
	} 
} 
