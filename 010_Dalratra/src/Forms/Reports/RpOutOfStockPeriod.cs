/*
 * A report form that lets the user choose filters and one or more of nine grouping choices, builds
 * a query string from them and loads the result into a pivoted grid. FormReady runs LocalLoad,
 * which registers the output fields, the choices and the grid's context menu. When a report is
 * requested, ReportWillBeLoad checks that a choice is ticked, trims the grid's columns, assembles
 * the query through BuildQuery (which stitches BuildGroupFields, BuildConditions and
 * BuildCaseFields into string-table fragments) and fetches a TBReader. A timer then drains that
 * reader in batches into AddRowToGrid, which adds one column per distinct category and one row per
 * distinct group key. The reader, the timer and the two tracking lists are shared between the load
 * handler, the timer ticks and Form_Closed.
 */
using Dalratra.Controls.EnterDataXtra;
namespace Dalratra.Forms.Reports
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Collections.Generic;
	
	using Dalratra.Classes;
	using Dalratra.Controls;
	using Dalratra.Controls.Ribbon;
	using Dalratra.Controls.EnterDataDalratra;
	
	public class RpOutOfStockPeriod : Dalratra.Forms.Inherits.FinalReport
	{
		private System.ComponentModel.IContainer components;

		private ObdavoLabel obdavoLabel1;
		private ObdavoLabel obdavoLabel2;
		private XtrSearchData SdUsersGroup;
		private ObdavoLabel obdavoLabel3;
		private XtrSearchData SdItemsGroup;
		private XtrSearchData SdStore;
		private ObdavoLabel obdavoLabel4;
		private XtrSearchData SdItem;
		private ObdavoLabel obdavoLabel7;
		private ObdavoLabel obdavoLabel8;
		private ObdavoLabel obdavoLabel9;
		private ObdavoLabel obdavoLabel10;
		private ObdavoLabel obdavoLabel11;
		private ObdavoLabel obdavoLabel12;
		private XtrSearchData SdCategory5;
		private XtrSearchData SdCategory4;
		private XtrSearchData SdCategory3;
		private XtrSearchData SdCategory2;
		private XtrSearchData SdCategory1;
		private ObdavoLabel obdavoLabel5;
		private XtrSearchData SdProject;
		private XtrSearchData SdBranch;
		private ObdavoLabel obdavoLabel6;
		private XtrSearchData SdCostCenter;
		/// <summary>
		/// Result rows of the last query; ReportWillBeLoad replaces it and LoadTimer_Tick advances
		/// it, so it only holds a live reader while a load is running.
		/// </summary>
		private TBReader reader;
		/// <summary>
		/// Created on the first load and reused afterwards, so its Tick handler is attached only
		/// once.
		/// </summary>
		private System.Windows.Forms.Timer loadTimer;
		/// <summary>
		/// Category keys that already have a grid column, in the order the columns were added.
		/// </summary>
		private List<string> addedCategories;
		/// <summary>
		/// Group keys that already have a grid row; a key's position in this list is used as its
		/// grid row index.
		/// </summary>
		private List<string> addedGroups;
		#region ' Dispose '

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose (disposing);
		}
		#endregion
		#region ' Windows Form Designer generated code '


		/// <summary>
		/// Puts the item, item group, store and users group pickers on TbConsts, and the cost
		/// center, project, branch and five category pickers on TbMoreOptions. It also wires
		/// FormReady, ReportWillBeLoad and FormClosed to this class's handlers.
		/// </summary>
		private void InitializeComponent()
        {
			this.obdavoLabel1 = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.obdavoLabel2 = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.SdUsersGroup = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.obdavoLabel3 = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.SdItemsGroup = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.SdStore = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.obdavoLabel4 = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.SdItem = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.obdavoLabel7 = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.obdavoLabel8 = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.obdavoLabel9 = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.obdavoLabel10 = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.obdavoLabel11 = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.obdavoLabel12 = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.SdCategory5 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.SdCategory4 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.SdCategory3 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.SdCategory2 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.SdCategory1 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.obdavoLabel5 = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.SdProject = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.SdBranch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.obdavoLabel6 = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.SdCostCenter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.TbConsts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TbReport)).BeginInit();
			this.TbMoreOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// TbConsts
			// 
			this.TbConsts.Controls.Add(this.obdavoLabel1);
			this.TbConsts.Controls.Add(this.obdavoLabel2);
			this.TbConsts.Controls.Add(this.SdUsersGroup);
			this.TbConsts.Controls.Add(this.obdavoLabel3);
			this.TbConsts.Controls.Add(this.SdItemsGroup);
			this.TbConsts.Controls.Add(this.SdStore);
			this.TbConsts.Controls.Add(this.obdavoLabel4);
			this.TbConsts.Controls.Add(this.SdItem);
			// 
			// TbConsts.CustomColors
			// 
			this.TbConsts.CustomColors.BackColor = System.Drawing.SystemColors.Window;
			this.TbConsts.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
			this.TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			this.TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			this.TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			this.TbConsts.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
			this.TbConsts.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
			this.TbConsts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
			this.TbConsts.CustomColors.CaptionGradientEnd = System.Drawing.Color.White;
			this.TbConsts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.TbConsts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.TbConsts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.TbConsts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.TbConsts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.TbConsts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.TbConsts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.TbConsts.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
			this.TbConsts.CustomColors.CaptionText = System.Drawing.Color.Black;
			this.TbConsts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.TbConsts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
			this.TbConsts.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
			this.TbConsts.Controls.SetChildIndex(this.SdItem, 0);
			this.TbConsts.Controls.SetChildIndex(this.obdavoLabel4, 0);
			this.TbConsts.Controls.SetChildIndex(this.SdStore, 0);
			this.TbConsts.Controls.SetChildIndex(this.SdItemsGroup, 0);
			this.TbConsts.Controls.SetChildIndex(this.obdavoLabel3, 0);
			this.TbConsts.Controls.SetChildIndex(this.SdUsersGroup, 0);
			this.TbConsts.Controls.SetChildIndex(this.obdavoLabel2, 0);
			this.TbConsts.Controls.SetChildIndex(this.obdavoLabel1, 0);
			// 
			// TbMoreOptions
			// 
			this.TbMoreOptions.Controls.Add(this.obdavoLabel7);
			this.TbMoreOptions.Controls.Add(this.obdavoLabel8);
			this.TbMoreOptions.Controls.Add(this.obdavoLabel9);
			this.TbMoreOptions.Controls.Add(this.obdavoLabel10);
			this.TbMoreOptions.Controls.Add(this.obdavoLabel11);
			this.TbMoreOptions.Controls.Add(this.obdavoLabel12);
			this.TbMoreOptions.Controls.Add(this.SdCategory5);
			this.TbMoreOptions.Controls.Add(this.SdCategory4);
			this.TbMoreOptions.Controls.Add(this.SdCategory3);
			this.TbMoreOptions.Controls.Add(this.SdCategory2);
			this.TbMoreOptions.Controls.Add(this.SdCategory1);
			this.TbMoreOptions.Controls.Add(this.obdavoLabel5);
			this.TbMoreOptions.Controls.Add(this.SdProject);
			this.TbMoreOptions.Controls.Add(this.SdBranch);
			this.TbMoreOptions.Controls.Add(this.obdavoLabel6);
			this.TbMoreOptions.Controls.Add(this.SdCostCenter);
			// 
			// TbMoreOptions.CustomColors
			// 
			this.TbMoreOptions.CustomColors.BackColor = System.Drawing.SystemColors.Window;
			this.TbMoreOptions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
			this.TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			this.TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			this.TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			this.TbMoreOptions.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
			this.TbMoreOptions.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
			this.TbMoreOptions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
			this.TbMoreOptions.CustomColors.CaptionGradientEnd = System.Drawing.Color.White;
			this.TbMoreOptions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.TbMoreOptions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.TbMoreOptions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.TbMoreOptions.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
			this.TbMoreOptions.CustomColors.CaptionText = System.Drawing.Color.Black;
			this.TbMoreOptions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.TbMoreOptions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
			this.TbMoreOptions.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
			this.TbMoreOptions.Size = new System.Drawing.Size(286, 472);
			this.TbMoreOptions.Visible = true;
			// 
			// OptionsGroup
			// 
			this.OptionsGroup.Location = new System.Drawing.Point(0, 151);
			this.OptionsGroup.Size = new System.Drawing.Size(804, 629);
			// 
			// TbConditions.CustomColors
			// 
			this.TbConditions.CustomColors.BackColor = System.Drawing.SystemColors.Window;
			this.TbConditions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
			this.TbConditions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			this.TbConditions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			this.TbConditions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			this.TbConditions.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
			this.TbConditions.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
			this.TbConditions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
			this.TbConditions.CustomColors.CaptionGradientEnd = System.Drawing.Color.White;
			this.TbConditions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.TbConditions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.TbConditions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.TbConditions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.TbConditions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.TbConditions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.TbConditions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.TbConditions.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
			this.TbConditions.CustomColors.CaptionText = System.Drawing.Color.Black;
			this.TbConditions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.TbConditions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
			this.TbConditions.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
			this.TbConditions.Size = new System.Drawing.Size(286, 419);
			// 
			// ChkPrintOptions
			// 
			this.ChkPrintOptions.Size = new System.Drawing.Size(271, 0);
			// 
			// GrOthers.CustomColors
			// 
			this.GrOthers.CustomColors.BackColor = System.Drawing.SystemColors.Window;
			this.GrOthers.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
			this.GrOthers.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			this.GrOthers.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			this.GrOthers.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			this.GrOthers.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
			this.GrOthers.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
			this.GrOthers.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
			this.GrOthers.CustomColors.CaptionGradientEnd = System.Drawing.Color.White;
			this.GrOthers.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.GrOthers.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.GrOthers.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.GrOthers.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.GrOthers.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.GrOthers.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.GrOthers.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.GrOthers.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
			this.GrOthers.CustomColors.CaptionText = System.Drawing.Color.Black;
			this.GrOthers.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.GrOthers.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
			this.GrOthers.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
			this.GrOthers.Size = new System.Drawing.Size(286, 438);
			// 
			// GrpCustomize
			// 
			this.GrpCustomize.Size = new System.Drawing.Size(804, 607);
			// 
			// Preview
			// 
			this.Preview.Location = new System.Drawing.Point(4, 159);
			this.Preview.Size = new System.Drawing.Size(796, 619);
			// 
			// GrExlExport
			// 
			this.GrExlExport.Size = new System.Drawing.Size(848, 688);
			// 
			// ChkFields
			// 
			this.ChkFields.Size = new System.Drawing.Size(284, 0);
			// 
			// obdavoLabel1
			// 
			this.obdavoLabel1.Guid = StringTable.StringTable.GetString2(1144480);
			this.obdavoLabel1.Location = new System.Drawing.Point(2, 144);
			this.obdavoLabel1.Name = "obdavoLabel1";
			this.obdavoLabel1.Size = new System.Drawing.Size(179, 17);
			this.obdavoLabel1.TabIndex = 42;
			this.obdavoLabel1.Text = "Grupo de artículo";
			this.obdavoLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.obdavoLabel1.Word = "Grupo de artículo";
			// 
			// obdavoLabel2
			// 
			this.obdavoLabel2.Guid = StringTable.StringTable.GetString2(1144556);
			this.obdavoLabel2.Location = new System.Drawing.Point(2, 68);
			this.obdavoLabel2.Name = "obdavoLabel2";
			this.obdavoLabel2.Size = new System.Drawing.Size(179, 17);
			this.obdavoLabel2.TabIndex = 43;
			this.obdavoLabel2.Text = "Articulo";
			this.obdavoLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.obdavoLabel2.Word = "Articulo";
			// 
			// SdUsersGroup
			// 
			this.SdUsersGroup.ClearOnNew = true;
			this.SdUsersGroup.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.SdUsersGroup.DefaultValue = "";
			this.SdUsersGroup.Guid = StringTable.StringTable.GetString2(1144632);
			this.SdUsersGroup.IsNeeded = false;
			this.SdUsersGroup.IsUnique = false;
			this.SdUsersGroup.LabelWord = "";
			this.SdUsersGroup.Location = new System.Drawing.Point(7, 161);
			this.SdUsersGroup.MaxLength = 256;
			this.SdUsersGroup.Name = "SdUsersGroup";
			this.SdUsersGroup.RelatedLabel = null;
			this.SdUsersGroup.SaveInField = "";
			this.SdUsersGroup.SearchAutoType = ICardType.UsersGroups;
			this.SdUsersGroup.SearchCondition = "";
			this.SdUsersGroup.SearchType = Dalratra.Controls.SearchType.Normal;
			this.SdUsersGroup.Size = new System.Drawing.Size(229, 21);
			this.SdUsersGroup.TabIndex = 40;
			this.SdUsersGroup.Text = StringTable.StringTable.GetString2(8186);
			this.SdUsersGroup.SecondLabelWidth = 112;
			this.SdUsersGroup.Value = "";
			this.SdUsersGroup.ValueEquation = "";
			this.SdUsersGroup.Word = "";
			// 
			// obdavoLabel3
			// 
			this.obdavoLabel3.Guid = StringTable.StringTable.GetString2(1144708);
			this.obdavoLabel3.Location = new System.Drawing.Point(2, 106);
			this.obdavoLabel3.Name = "obdavoLabel3";
			this.obdavoLabel3.Size = new System.Drawing.Size(179, 17);
			this.obdavoLabel3.TabIndex = 39;
			this.obdavoLabel3.Text = "Almacén";
			this.obdavoLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.obdavoLabel3.Word = "Almacén";
			// 
			// SdItemsGroup
			// 
			this.SdItemsGroup.ClearOnNew = true;
			this.SdItemsGroup.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.SdItemsGroup.DefaultValue = "";
			this.SdItemsGroup.Guid = StringTable.StringTable.GetString2(1144784);
			this.SdItemsGroup.IsNeeded = false;
			this.SdItemsGroup.IsUnique = false;
			this.SdItemsGroup.LabelWord = "";
			this.SdItemsGroup.Location = new System.Drawing.Point(7, 85);
			this.SdItemsGroup.MaxLength = 256;
			this.SdItemsGroup.Name = "SdItemsGroup";
			this.SdItemsGroup.RelatedLabel = null;
			this.SdItemsGroup.SaveInField = "";
			this.SdItemsGroup.SearchAutoType = ICardType.ItemsGroups;
			this.SdItemsGroup.SearchCondition = "";
			this.SdItemsGroup.SearchType = Dalratra.Controls.SearchType.Normal;
			this.SdItemsGroup.Size = new System.Drawing.Size(229, 21);
			this.SdItemsGroup.TabIndex = 41;
			this.SdItemsGroup.Text = StringTable.StringTable.GetString2(8186);
			this.SdItemsGroup.SecondLabelWidth = 112;
			this.SdItemsGroup.Value = "";
			this.SdItemsGroup.ValueEquation = "";
			this.SdItemsGroup.Word = "";
			// 
			// SdStore
			// 
			this.SdStore.ClearOnNew = true;
			this.SdStore.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.SdStore.DefaultValue = "";
			this.SdStore.Guid = StringTable.StringTable.GetString2(1144860);
			this.SdStore.IsNeeded = false;
			this.SdStore.IsUnique = false;
			this.SdStore.LabelWord = "";
			this.SdStore.Location = new System.Drawing.Point(7, 123);
			this.SdStore.MaxLength = 256;
			this.SdStore.Name = "SdStore";
			this.SdStore.RelatedLabel = null;
			this.SdStore.SaveInField = "";
			this.SdStore.SearchAutoType = ICardType.Stores;
			this.SdStore.SearchCondition = "";
			this.SdStore.SearchType = Dalratra.Controls.SearchType.Normal;
			this.SdStore.Size = new System.Drawing.Size(229, 21);
			this.SdStore.TabIndex = 36;
			this.SdStore.Text = StringTable.StringTable.GetString2(8186);
			this.SdStore.SecondLabelWidth = 112;
			this.SdStore.Value = "";
			this.SdStore.ValueEquation = "";
			this.SdStore.Word = "";
			// 
			// obdavoLabel4
			// 
			this.obdavoLabel4.Guid = StringTable.StringTable.GetString2(1144936);
			this.obdavoLabel4.Location = new System.Drawing.Point(2, 30);
			this.obdavoLabel4.Name = "obdavoLabel4";
			this.obdavoLabel4.Size = new System.Drawing.Size(179, 17);
			this.obdavoLabel4.TabIndex = 38;
			this.obdavoLabel4.Text = "Sucursal";
			this.obdavoLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.obdavoLabel4.Word = "Sucursal";
			// 
			// SdItem
			// 
			this.SdItem.ClearOnNew = true;
			this.SdItem.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.SdItem.DefaultValue = "";
			this.SdItem.Guid = StringTable.StringTable.GetString2(1145012);
			this.SdItem.IsNeeded = false;
			this.SdItem.IsUnique = false;
			this.SdItem.LabelWord = "";
			this.SdItem.Location = new System.Drawing.Point(7, 47);
			this.SdItem.MaxLength = 256;
			this.SdItem.Name = "SdItem";
			this.SdItem.RelatedLabel = null;
			this.SdItem.SaveInField = "";
			this.SdItem.SearchAutoType = ICardType.Items;
			this.SdItem.SearchCondition = "";
			this.SdItem.SearchType = Dalratra.Controls.SearchType.Normal;
			this.SdItem.Size = new System.Drawing.Size(229, 21);
			this.SdItem.TabIndex = 37;
			this.SdItem.Text = StringTable.StringTable.GetString2(8186);
			this.SdItem.SecondLabelWidth = 112;
			this.SdItem.Value = "";
			this.SdItem.ValueEquation = "";
			this.SdItem.Word = "";
			// 
			// obdavoLabel7
			// 
			this.obdavoLabel7.Guid = StringTable.StringTable.GetString2(1145088);
			this.obdavoLabel7.Location = new System.Drawing.Point(5, 296);
			this.obdavoLabel7.Name = "obdavoLabel7";
			this.obdavoLabel7.Size = new System.Drawing.Size(179, 17);
			this.obdavoLabel7.TabIndex = 56;
			this.obdavoLabel7.Text = "ParámetroDeArtículoEtapaDeVida";
			this.obdavoLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.obdavoLabel7.Word = "ParámetroDeArtículoEtapaDeVida";
			// 
			// obdavoLabel8
			// 
			this.obdavoLabel8.Guid = StringTable.StringTable.GetString2(1145164);
			this.obdavoLabel8.Location = new System.Drawing.Point(5, 258);
			this.obdavoLabel8.Name = "obdavoLabel8";
			this.obdavoLabel8.Size = new System.Drawing.Size(179, 17);
			this.obdavoLabel8.TabIndex = 54;
			this.obdavoLabel8.Text = "ParametroDeArticuloEnAbastecimiento";
			this.obdavoLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.obdavoLabel8.Word = "ParametroDeArticuloEnAbastecimiento";
			// 
			// obdavoLabel9
			// 
			this.obdavoLabel9.Guid = StringTable.StringTable.GetString2(1145240);
			this.obdavoLabel9.Location = new System.Drawing.Point(5, 182);
			this.obdavoLabel9.Name = "obdavoLabel9";
			this.obdavoLabel9.Size = new System.Drawing.Size(179, 17);
			this.obdavoLabel9.TabIndex = 55;
			this.obdavoLabel9.Text = "ParametroDeArticuloEnCompras";
			this.obdavoLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.obdavoLabel9.Word = "ParametroDeArticuloEnCompras";
			// 
			// obdavoLabel10
			// 
			this.obdavoLabel10.Guid = StringTable.StringTable.GetString2(1145316);
			this.obdavoLabel10.Location = new System.Drawing.Point(5, 220);
			this.obdavoLabel10.Name = "obdavoLabel10";
			this.obdavoLabel10.Size = new System.Drawing.Size(179, 17);
			this.obdavoLabel10.TabIndex = 58;
			this.obdavoLabel10.Text = "ParametroDeArticuloEnFabricacion";
			this.obdavoLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.obdavoLabel10.Word = "ParametroDeArticuloEnFabricacion";
			// 
			// obdavoLabel11
			// 
			this.obdavoLabel11.Guid = StringTable.StringTable.GetString2(1145392);
			this.obdavoLabel11.Location = new System.Drawing.Point(5, 144);
			this.obdavoLabel11.Name = "obdavoLabel11";
			this.obdavoLabel11.Size = new System.Drawing.Size(179, 17);
			this.obdavoLabel11.TabIndex = 57;
			this.obdavoLabel11.Text = "ParametroDeArticuloEnInventario";
			this.obdavoLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.obdavoLabel11.Word = "ParametroDeArticuloEnInventario";
			// 
			// obdavoLabel12
			// 
			this.obdavoLabel12.Guid = StringTable.StringTable.GetString2(1145468);
			this.obdavoLabel12.Location = new System.Drawing.Point(5, 68);
			this.obdavoLabel12.Name = "obdavoLabel12";
			this.obdavoLabel12.Size = new System.Drawing.Size(179, 17);
			this.obdavoLabel12.TabIndex = 59;
			this.obdavoLabel12.Text = "ParametroDeArticuloEnVentas";
			this.obdavoLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.obdavoLabel12.Word = "ParametroDeArticuloEnVentas";
			// 
			// SdCategory5
			// 
			this.SdCategory5.ClearOnNew = true;
			this.SdCategory5.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.SdCategory5.DefaultValue = "";
			this.SdCategory5.Guid = StringTable.StringTable.GetString2(1145544);
			this.SdCategory5.IsNeeded = false;
			this.SdCategory5.IsUnique = false;
			this.SdCategory5.LabelWord = "";
			this.SdCategory5.Location = new System.Drawing.Point(10, 313);
			this.SdCategory5.MaxLength = 256;
			this.SdCategory5.Name = "SdCategory5";
			this.SdCategory5.RelatedLabel = null;
			this.SdCategory5.SaveInField = "";
			this.SdCategory5.SearchAutoType = ICardType.Category;
			this.SdCategory5.SearchCondition = "";
			this.SdCategory5.SearchType = Dalratra.Controls.SearchType.Normal;
			this.SdCategory5.Size = new System.Drawing.Size(229, 21);
			this.SdCategory5.TabIndex = 52;
			this.SdCategory5.Text = StringTable.StringTable.GetString2(8186);
			this.SdCategory5.SecondLabelWidth = 112;
			this.SdCategory5.Value = "";
			this.SdCategory5.ValueEquation = "";
			this.SdCategory5.Word = "";
			// 
			// SdCategory4
			// 
			this.SdCategory4.ClearOnNew = true;
			this.SdCategory4.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.SdCategory4.DefaultValue = "";
			this.SdCategory4.Guid = StringTable.StringTable.GetString2(1145620);
			this.SdCategory4.IsNeeded = false;
			this.SdCategory4.IsUnique = false;
			this.SdCategory4.LabelWord = "";
			this.SdCategory4.Location = new System.Drawing.Point(10, 275);
			this.SdCategory4.MaxLength = 256;
			this.SdCategory4.Name = "SdCategory4";
			this.SdCategory4.RelatedLabel = null;
			this.SdCategory4.SaveInField = "";
			this.SdCategory4.SearchAutoType = ICardType.Category;
			this.SdCategory4.SearchCondition = "";
			this.SdCategory4.SearchType = Dalratra.Controls.SearchType.Normal;
			this.SdCategory4.Size = new System.Drawing.Size(229, 21);
			this.SdCategory4.TabIndex = 51;
			this.SdCategory4.Text = StringTable.StringTable.GetString2(8186);
			this.SdCategory4.SecondLabelWidth = 112;
			this.SdCategory4.Value = "";
			this.SdCategory4.ValueEquation = "";
			this.SdCategory4.Word = "";
			// 
			// SdCategory3
			// 
			this.SdCategory3.ClearOnNew = true;
			this.SdCategory3.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.SdCategory3.DefaultValue = "";
			this.SdCategory3.Guid = StringTable.StringTable.GetString2(1145696);
			this.SdCategory3.IsNeeded = false;
			this.SdCategory3.IsUnique = false;
			this.SdCategory3.LabelWord = "";
			this.SdCategory3.Location = new System.Drawing.Point(10, 237);
			this.SdCategory3.MaxLength = 256;
			this.SdCategory3.Name = "SdCategory3";
			this.SdCategory3.RelatedLabel = null;
			this.SdCategory3.SaveInField = "";
			this.SdCategory3.SearchAutoType = ICardType.Category;
			this.SdCategory3.SearchCondition = "";
			this.SdCategory3.SearchType = Dalratra.Controls.SearchType.Normal;
			this.SdCategory3.Size = new System.Drawing.Size(229, 21);
			this.SdCategory3.TabIndex = 48;
			this.SdCategory3.Text = StringTable.StringTable.GetString2(8186);
			this.SdCategory3.SecondLabelWidth = 112;
			this.SdCategory3.Value = "";
			this.SdCategory3.ValueEquation = "";
			this.SdCategory3.Word = "";
			// 
			// SdCategory2
			// 
			this.SdCategory2.ClearOnNew = true;
			this.SdCategory2.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.SdCategory2.DefaultValue = "";
			this.SdCategory2.Guid = StringTable.StringTable.GetString2(1145772);
			this.SdCategory2.IsNeeded = false;
			this.SdCategory2.IsUnique = false;
			this.SdCategory2.LabelWord = "";
			this.SdCategory2.Location = new System.Drawing.Point(10, 199);
			this.SdCategory2.MaxLength = 256;
			this.SdCategory2.Name = "SdCategory2";
			this.SdCategory2.RelatedLabel = null;
			this.SdCategory2.SaveInField = "";
			this.SdCategory2.SearchAutoType = ICardType.Category;
			this.SdCategory2.SearchCondition = "";
			this.SdCategory2.SearchType = Dalratra.Controls.SearchType.Normal;
			this.SdCategory2.Size = new System.Drawing.Size(229, 21);
			this.SdCategory2.TabIndex = 49;
			this.SdCategory2.Text = StringTable.StringTable.GetString2(8186);
			this.SdCategory2.SecondLabelWidth = 112;
			this.SdCategory2.Value = "";
			this.SdCategory2.ValueEquation = "";
			this.SdCategory2.Word = "";
			// 
			// SdCategory1
			// 
			this.SdCategory1.ClearOnNew = true;
			this.SdCategory1.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.SdCategory1.DefaultValue = "";
			this.SdCategory1.Guid = StringTable.StringTable.GetString2(1145848);
			this.SdCategory1.IsNeeded = false;
			this.SdCategory1.IsUnique = false;
			this.SdCategory1.LabelWord = "";
			this.SdCategory1.Location = new System.Drawing.Point(10, 161);
			this.SdCategory1.MaxLength = 256;
			this.SdCategory1.Name = "SdCategory1";
			this.SdCategory1.RelatedLabel = null;
			this.SdCategory1.SaveInField = "";
			this.SdCategory1.SearchAutoType = ICardType.Category;
			this.SdCategory1.SearchCondition = "";
			this.SdCategory1.SearchType = Dalratra.Controls.SearchType.Normal;
			this.SdCategory1.Size = new System.Drawing.Size(229, 21);
			this.SdCategory1.TabIndex = 50;
			this.SdCategory1.Text = StringTable.StringTable.GetString2(8186);
			this.SdCategory1.SecondLabelWidth = 112;
			this.SdCategory1.Value = "";
			this.SdCategory1.ValueEquation = "";
			this.SdCategory1.Word = "";
			// 
			// obdavoLabel5
			// 
			this.obdavoLabel5.Guid = StringTable.StringTable.GetString2(1145924);
			this.obdavoLabel5.Location = new System.Drawing.Point(5, 106);
			this.obdavoLabel5.Name = "obdavoLabel5";
			this.obdavoLabel5.Size = new System.Drawing.Size(179, 17);
			this.obdavoLabel5.TabIndex = 47;
			this.obdavoLabel5.Text = "Proyecto";
			this.obdavoLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.obdavoLabel5.Word = "Proyecto";
			// 
			// SdProject
			// 
			this.SdProject.ClearOnNew = true;
			this.SdProject.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.SdProject.DefaultValue = "";
			this.SdProject.Guid = StringTable.StringTable.GetString2(1146000);
			this.SdProject.IsNeeded = false;
			this.SdProject.IsUnique = false;
			this.SdProject.LabelWord = "";
			this.SdProject.Location = new System.Drawing.Point(10, 85);
			this.SdProject.MaxLength = 256;
			this.SdProject.Name = "SdProject";
			this.SdProject.RelatedLabel = null;
			this.SdProject.SaveInField = "";
			this.SdProject.SearchAutoType = ICardType.Projects;
			this.SdProject.SearchCondition = "";
			this.SdProject.SearchType = Dalratra.Controls.SearchType.Normal;
			this.SdProject.Size = new System.Drawing.Size(229, 21);
			this.SdProject.TabIndex = 53;
			this.SdProject.Text = StringTable.StringTable.GetString2(8186);
			this.SdProject.SecondLabelWidth = 112;
			this.SdProject.Value = "";
			this.SdProject.ValueEquation = "";
			this.SdProject.Word = "";
			// 
			// SdBranch
			// 
			this.SdBranch.ClearOnNew = true;
			this.SdBranch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.SdBranch.DefaultValue = "";
			this.SdBranch.Guid = StringTable.StringTable.GetString2(1146076);
			this.SdBranch.IsNeeded = false;
			this.SdBranch.IsUnique = false;
			this.SdBranch.LabelWord = "";
			this.SdBranch.Location = new System.Drawing.Point(10, 123);
			this.SdBranch.MaxLength = 256;
			this.SdBranch.Name = "SdBranch";
			this.SdBranch.RelatedLabel = null;
			this.SdBranch.SaveInField = "";
			this.SdBranch.SearchAutoType = ICardType.Branches;
			this.SdBranch.SearchCondition = "";
			this.SdBranch.SearchType = Dalratra.Controls.SearchType.Normal;
			this.SdBranch.Size = new System.Drawing.Size(229, 21);
			this.SdBranch.TabIndex = 44;
			this.SdBranch.Text = StringTable.StringTable.GetString2(8186);
			this.SdBranch.SecondLabelWidth = 112;
			this.SdBranch.Value = "";
			this.SdBranch.ValueEquation = "";
			this.SdBranch.Word = "";
			// 
			// obdavoLabel6
			// 
			this.obdavoLabel6.Guid = StringTable.StringTable.GetString2(1146152);
			this.obdavoLabel6.Location = new System.Drawing.Point(5, 30);
			this.obdavoLabel6.Name = "obdavoLabel6";
			this.obdavoLabel6.Size = new System.Drawing.Size(179, 17);
			this.obdavoLabel6.TabIndex = 46;
			this.obdavoLabel6.Text = "Puesto Operación";
			this.obdavoLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.obdavoLabel6.Word = "Puesto Operación";
			// 
			// SdCostCenter
			// 
			this.SdCostCenter.ClearOnNew = true;
			this.SdCostCenter.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.SdCostCenter.DefaultValue = "";
			this.SdCostCenter.Guid = StringTable.StringTable.GetString2(1146228);
			this.SdCostCenter.IsNeeded = false;
			this.SdCostCenter.IsUnique = false;
			this.SdCostCenter.LabelWord = "";
			this.SdCostCenter.Location = new System.Drawing.Point(10, 47);
			this.SdCostCenter.MaxLength = 256;
			this.SdCostCenter.Name = "SdCostCenter";
			this.SdCostCenter.RelatedLabel = null;
			this.SdCostCenter.SaveInField = "";
			this.SdCostCenter.SearchAutoType = ICardType.CostCenters;
			this.SdCostCenter.SearchCondition = "";
			this.SdCostCenter.SearchType = Dalratra.Controls.SearchType.Normal;
			this.SdCostCenter.Size = new System.Drawing.Size(229, 21);
			this.SdCostCenter.TabIndex = 45;
			this.SdCostCenter.Text = StringTable.StringTable.GetString2(8186);
			this.SdCostCenter.SecondLabelWidth = 112;
			this.SdCostCenter.Value = "";
			this.SdCostCenter.ValueEquation = "";
			this.SdCostCenter.Word = "";
			// 
			// RpOutOfStockPeriod
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(804, 780);
			this.LoadEnteries = false;
			this.Text = "Reporte Desabasto por Periodo";
			this.Title = "Reporte Desabasto por Periodo";
			this.ViewConstsTab = true;
			this.ViewFieldsTab = true;
			this.ViewMainConstsTab = true;
			this.ViewOptionsTab = true;
			this.ViewRefreshButton = true;
			this.Word = "RReorotSinporuovto";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Closed);
			this.FormReady += new System.EventHandler(this.FormReady_Event);
			this.ReportWillBeLoad += new System.ComponentModel.CancelEventHandler(this.ReportWillBeLoad_Event);
			this.Controls.SetChildIndex(this.Preview, 0);
			this.Controls.SetChildIndex(this.GrExlExport, 0);
			this.Controls.SetChildIndex(this.OptionsGroup, 0);
			this.Controls.SetChildIndex(this.GrpCustomize, 0);
			this.TbConsts.ResumeLayout(false);
			this.TbConsts.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.TbReport)).EndInit();
			this.TbMoreOptions.ResumeLayout(false);
			this.TbMoreOptions.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		#region ' Constructor '

		public RpOutOfStockPeriod()
		{
			// Must run before InitializeComponent, because the designer code reads captions and
			// Guids through GetString2.
			StringTable.StringTable.InitializeStrings();
			
			components = null;
			reader = null;
			loadTimer = null;
			addedCategories = null;
			addedGroups = null;
			InitializeComponent();
		}
		#endregion

		private void FormReady_Event(object sender, System.EventArgs e)
		{
			LocalLoad();
		}
		#region ' FORM LOAD '


		/// <summary>
		/// Registers four output columns, then nine choice keys. Only PuestoOperacion starts
		/// checked. The keys are the same nine strings that BuildCaseFields and BuildGroupFields
		/// test through this[...], so the lists must be renamed together.
		/// </summary>
		public void LocalLoad()
		{
			AddField("Código Proveedor", "CardCode", true);
			AddField("Nombre", "CardName", true);
			AddField(StringTable.StringTable.GetString2(380986), "U_LSCM_LikesNo", false);
			AddField(StringTable.StringTable.GetString2(45230), "U_LSCM_FirstCard", true);
			
			CheckBoxes.AddChoice("PuestoOperacion", true, Term(StringTable.StringTable.GetString2(524014)) + StringTable.StringTable.GetString2(15652) + Term("Almacén") + StringTable.StringTable.GetString2(15662));
			CheckBoxes.AddChoice("Whs", false, Term(StringTable.StringTable.GetString2(524014)) + StringTable.StringTable.GetString2(15652) + Term("Puesto Operación") + StringTable.StringTable.GetString2(15662));
			CheckBoxes.AddChoice("ItemCode", false, Term(StringTable.StringTable.GetString2(524014)) + StringTable.StringTable.GetString2(15652) + Term("ParametroDeArticuloEnVentas") + StringTable.StringTable.GetString2(15662));
			CheckBoxes.AddChoice("GroupCode", false, Term(StringTable.StringTable.GetString2(524014)) + StringTable.StringTable.GetString2(15652) + Term("Proyecto") + StringTable.StringTable.GetString2(15662));
			CheckBoxes.AddChoice("JrnlMemo", false, Term(StringTable.StringTable.GetString2(524014)) + StringTable.StringTable.GetString2(15652) + Term("ParametroDeArticuloEnInventario") + StringTable.StringTable.GetString2(15662));
			CheckBoxes.AddChoice("BranchId", false, Term(StringTable.StringTable.GetString2(524014)) + StringTable.StringTable.GetString2(15652) + Term("ParametroDeArticuloEnCompras") + StringTable.StringTable.GetString2(15662));
			CheckBoxes.AddChoice("ProjCode", false, Term(StringTable.StringTable.GetString2(524014)) + StringTable.StringTable.GetString2(15652) + Term("ParametroDeArticuloEnFabricacion") + StringTable.StringTable.GetString2(15662));
			CheckBoxes.AddChoice("AcctCode", false, Term(StringTable.StringTable.GetString2(524014)) + StringTable.StringTable.GetString2(15652) + Term("ParametroDeArticuloEnAbastecimiento") + StringTable.StringTable.GetString2(15662));
			CheckBoxes.AddChoice("OcrCode", false, Term(StringTable.StringTable.GetString2(524014)) + StringTable.StringTable.GetString2(15652) + Term("ParámetroDeArtículoEtapaDeVida") + StringTable.StringTable.GetString2(15662));
			
			// The currency button is removed first, through CurrencySearch2.Parent, while
			// CurrencySearch2 is still attached. After CurrencySearch2 itself is removed, its Parent
			// is no longer that container.
			CurrencySearch2.Parent.Controls.Remove(CurrencySearch2.mBt);
			CurrencySearch2.Parent.Controls.Remove(CurrencySearch2);
			AmountField.Parent.Controls.Remove(AmountField);
			
			// Both menu actions work on the key of the selected grid row, which AddRowToGrid sets
			// to the row's group key.
			ReportGrid.Details.AddMenuItem(StringTable.StringTable.GetString2(569518), Term(StringTable.StringTable.GetString2(272484))).Click += new System.EventHandler(OpenItem_Click);
			ReportGrid.Details.AddMenuItem(StringTable.StringTable.GetString2(569526), Term(StringTable.StringTable.GetString2(344004))).Click += new System.EventHandler(OpenCommand_Click);
		}
		#endregion
		#region Get and Set Filter
		/// <summary>
		/// Returns an empty string when no row is selected, so the two menu handlers do nothing in
		/// that case.
		/// </summary>
		private string GetSelectedRowKey()
		{
			if(ReportGrid.Details.CurRow == null) return "";
			return ReportGrid.Details.CurRow.Key;
		}
		
		private void OpenCommand_Click(object c, System.EventArgs e)
		{
			string s = GetSelectedRowKey();
			if(Functions.NoText(s)) return;
			DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(344146), 0 , s, "");
		}
		private void OpenItem_Click(object c, System.EventArgs e)
		{
			string s = GetSelectedRowKey();
			if(Functions.NoText(s)) return;
			DatabaseVoids.RunCommand(ICardType.Items, s);
		}
		#endregion
		#region Construir la consulta y agrupar si es el caso, no eliminar este metodo

		private string BuildQuery()
		{
			// The fixed text comes from string-table entries and the builders fill the variable
			// parts, each called once. BuildConditions is called with 1, so only the item group,
			// item and store filters are included.
			string cReturn = String.Concat(new string[] { StringTable.StringTable.GetString2(891720), BuildGroupFields(1), StringTable.StringTable.GetString2(892998), BuildConditions(1),
			StringTable.StringTable.GetString2(1146386), BuildCaseFields(0), StringTable.StringTable.GetString2(1150788), BuildCaseFields(1), StringTable.StringTable.GetString2(1150812)});
			
			return cReturn;
		}

		/// <summary>
		/// Mode 0 emits a bracketed column expression and mode 1 a mapped expression wrapped in a
		/// prefix and suffix; any other mode adds nothing but the leading fragment.
		/// </summary>
		private string BuildCaseFields(int c)
		{
			string cReturn = "";
			string cField;
			string [] f = new string[] {"PuestoOperacion", "Whs", "ItemCode", "GroupCode", "JrnlMemo", "BranchId", "ProjCode", "AcctCode", "OcrCode"};
		
			foreach(string f1 in f)
			{
				if(this[f1])
				{
					if(!Functions.NoText(cReturn)) cReturn += " ,";
					cField = f1;
					string key;
					switch(c)
					{
						case 0:
							key = cField.Trim();
							if(key == "JrnlMemo")
							{
								cField = "'' ";
							}
							else if(key == StringTable.StringTable.GetString2(211344) || key == StringTable.StringTable.GetString2(211368) || key == StringTable.StringTable.GetString2(211392) || key == StringTable.StringTable.GetString2(211416) || key == StringTable.StringTable.GetString2(211440))
							{
								// Splits the key after its third character. For a five-character
								// key "ABCDE" this gives "ABC] [DE", which becomes "[ABC] [DE]".
								cField = cField.Substring(0, 3) + "] [" + Functions.RightChars(cField, 2);
							}
							else
							{
								// For "Whs" this becomes "Whs] [", and after the next step "[Whs]
								// []".
								cField = cField + "] [";
							}
							cReturn += "[" + cField + "]";
							break;
						case 1:
							key = cField.Trim();
							if(key == "CalcPrice")
								cReturn += " E.Currency ";
							else if(key == "JrnlMemo")
								cReturn += " '' ";
							else if(key == StringTable.StringTable.GetString2(759816))
								cReturn += StringTable.StringTable.GetString2(1152440);
							else if(key == StringTable.StringTable.GetString2(759800))
								cReturn += StringTable.StringTable.GetString2(1152470);
							else if(key == StringTable.StringTable.GetString2(211344))
								cReturn += StringTable.StringTable.GetString2(1152498);
							else if(key == StringTable.StringTable.GetString2(211368))
								cReturn += StringTable.StringTable.GetString2(1152526);
							else if(key == StringTable.StringTable.GetString2(211392))
								cReturn += StringTable.StringTable.GetString2(1152554);
							else if(key == StringTable.StringTable.GetString2(211416))
								cReturn += StringTable.StringTable.GetString2(1152582);
							else if(key == StringTable.StringTable.GetString2(211440))
								cReturn += StringTable.StringTable.GetString2(1152610);
							// The wrapper is applied even when no branch above matched, in which
							// case only the prefix and suffix are added.
							cReturn = StringTable.StringTable.GetString2(129142) + cReturn + StringTable.StringTable.GetString2(1152638);
							break;
					}
					// The method returns inside the loop after the first checked key. With both
					// Whs and ItemCode checked, mode 0 yields the prefix plus "[Whs] []" and
					// ItemCode is ignored.
					return StringTable.StringTable.GetString2(1029902) + cReturn;
				}
			}
			return cReturn;
		}
		#endregion
		#region Construir la consulta y agrupar si es el caso, donde
		/// <summary>
		/// Only mode 1 produces output; for any other value of c the result is empty.
		/// </summary>
		private string BuildGroupFields(int c)
		{
			string cReturn = "";
			string cField ;
			string[] f = new string[] {"PuestoOperacion", "Whs", "ItemCode", "GroupCode", "JrnlMemo", "BranchId", "ProjCode", "AcctCode", "OcrCode"};
			
			foreach(string f1 in f)
			{
				if(this[f1])
				{
					cField = f1;
					switch(c)
					{
						case 1:
							if(cField == "Almacén")
								cReturn += " ItmsGrpCod ,";
							else if(cField == "JrnlMemo")
								cReturn += StringTable.StringTable.GetString2(897298);
							else if(cField == "ParametroDeArticuloEnVentas" || cField == "Proyecto")
								cReturn += StringTable.StringTable.GetString2(897370) + cField;
							else
								cReturn += StringTable.StringTable.GetString2(897380) + cField;
							break;
					}
				}
				else
				{ if(c == 1) cReturn += "'',";
				}
			}
			return cReturn;
		}
		#endregion
		#region Construir la consulta y agrupar si es el caso, campos que no son combos
		
		/// <summary>
		/// Each condition ends with " ,". An empty picker adds nothing, so with every filter empty
		/// the result is "".
		/// </summary>
		private string BuildConditions(int c)
		{
			string cReturn = "";
			if(!SdItemsGroup.IsEmpty) cReturn += " " + Dalratra.Classes.DatabaseValues.GroupCondition(SdItemsGroup.Value, "ItmsGrpCod") + " ,";
			// Single quotes are doubled inside the N'...' literal, so an item O'Neil becomes
			// ItemCode=N'O''Neil'.
			if(!SdItem.IsEmpty) cReturn += " ItemCode=N'" + ("" + SdItem.Value).Replace("'", "''") + "' ,";
			if(!SdStore.IsEmpty) cReturn += " " + Dalratra.Classes.DatabaseValues.StoreCondition(SdStore.Value, "WhsCode") + " ,";
			
			string cSec = "";
			switch(c)
			{
				case 1:
					break;
				// These extra filters, including LDxg4Fuepc, are added only when c is 2.
				case 2:
					cSec = LoadDynamicBondsCondition("U_BPP_MDCD");
					if(!Functions.NoText(cSec)) cReturn += " " + cSec + " ,";
					cSec = LDxg4Fuepc("Prjcode");
					if(!Functions.NoText(cSec)) cReturn += " " + cSec + " ,";
					if(!SdUsersGroup.IsEmpty) cReturn += " UserCode=N'" + ("" + SdUsersGroup.Value).Replace("'", "''") + "' ,";
					if(!SdCostCenter.IsEmpty) cReturn += " " + Dalratra.Classes.DatabaseValues.CostCenterCondition(SdCostCenter.Value, "PrcCode") + " ,";
					if(!SdProject.IsEmpty) cReturn += " " + Dalratra.Classes.DatabaseValues.ProjectsCondition(SdProject.Value, "PrjCode") + " ,";
					if(!SdBranch.IsEmpty) cReturn += " " + Dalratra.Classes.DatabaseValues.BranchsCondition(SdBranch.Value, "BPLid") + " ,";
					break;
			}
			return cReturn;
		}
		#endregion
		private void ReportWillBeLoad_Event(object sender, CancelEventArgs e)
		{
			// With no choice ticked, the constraints panel is expanded and a tip is shown next to
			// the choices instead of running the query.
			if(CheckBoxes.CheckedItems.Count == 0)
			{
				TbConsts.IsExpand = true;
				ShowTip(CheckBoxes, Term("MsgErrorSelectChoiceToShow"));
			}
			else
			{
				// Stops a load still in progress, so that its ticks do not keep writing into the
				// grid and lists that are being reset below.
				if(loadTimer != null) loadTimer.Stop();
				if(addedCategories == null) addedCategories = new List<string>();
				if(addedGroups == null) addedGroups = new List<string>();
				addedCategories.Clear();
				addedGroups.Clear();
				string caller;
				// Walks backwards so that RemoveAt does not shift columns not yet visited. It
				// keeps column 0 and the four category columns. With 6 columns, i runs from 5 down
				// to 1.
				for(int i = ReportGrid.Details.Cols.Count - 1; i > 0; i--)
				{
					string det = ReportGrid.Details.Cols[i].Key.Trim();
					if(det == "category" || det == "categoryB" || det == "categoryC" || det == "categoryD")
					{
						continue;
					}
					ReportGrid.Details.Cols.RemoveAt(i);
				}
				caller = BuildQuery();
				reader = Functions.ThreadGetTbReader(caller);
				// With no reader or no rows, the progress bar stays as it was and the timer is not
				// started.
				if(reader == null || reader.Count < 1) return;
				LoadingProgressBar.Visible = true;
				LoadingProgressBar.Value = 0;
				LoadingProgressBar.Maximum = reader.Count;
				if(loadTimer == null)
				{
					loadTimer = new System.Windows.Forms.Timer();
					loadTimer.Tick += new System.EventHandler(LoadTimer_Tick);
					// At 50 ms per tick and at most 20 rows per tick, loading proceeds at up to
					// about 400 rows per second.
					loadTimer.Interval = 50;
				}
				loadTimer.Start();
			}
		}
		#region ' DB Value to Grid'
		/// <summary>
		/// Reads the reader's current row, so it must be called right after a successful Read. Rows
		/// (A,g1), (B,g1), (A,g2) produce columns A and B and rows g1 and g2, where g1 holds values
		/// under both A and B.
		/// </summary>
		private void AddRowToGrid(string category, string SortArt, string SortGru)
		{
			int i = 0;
			if(addedCategories.IndexOf(category) < 0)
			{
				addedCategories.Add(category);
				ReportGrid.Details.Cols.Add(category, SortArt);
			}
			i = addedGroups.IndexOf(SortGru);
			// The identity cells are filled only when a group's row is first created. Reusing the
			// list index as the row index holds only while grid rows are added solely here, in the
			// same order as addedGroups.
			if(i < 0)
			{
				i = ReportGrid.Details.Rows.Add().Index;
				addedGroups.Add(SortGru);
				ReportGrid.Details.Rows[i].Key = SortGru;
				ReportGrid.Details.Cells[i, "Código Proveedor"].Value = reader["Código Proveedor"];
				ReportGrid.Details.Cells[i, "Nombre"].Value = reader["Nombre"];
				ReportGrid.Details.Cells[i, StringTable.StringTable.GetString2(380986)].Value = reader[StringTable.StringTable.GetString2(380986)];
				ReportGrid.Details.Cells[i, StringTable.StringTable.GetString2(45230)].Value = reader[StringTable.StringTable.GetString2(45230)];
			}
			ReportGrid.Details.Cells[i, category].Value = reader[StringTable.StringTable.GetString2(1152650)];
		}
		private void LoadTimer_Tick(object c, System.EventArgs e)
		{
			int n = 0;
			// Reads at most 20 rows per tick. With 45 rows the ticks read 20, 20 and 5, and the
			// third tick stops the timer. With exactly 40 rows a third tick reads 0 and stops.
			while(n < 20 && reader.Read())
			{
				AddRowToGrid(reader.GetString(StringTable.StringTable.GetString2(179828)).Trim(), reader.GetString(StringTable.StringTable.GetString2(7012)).Trim(), reader.GetString(StringTable.StringTable.GetString2(232702)).Trim());
				n += 1;
			}
			if(n < 20)
			{
				loadTimer.Stop();
			}
			// The bar's maximum was set to the row count, so the current row index shows how far
			// the load has progressed.
			LoadingProgressBar.Value = reader.CurrentRowIndex;
		}
		#endregion
		/// <summary>
		/// Stops the timer so that no tick reads the reader or touches the grid after the form has
		/// closed.
		/// </summary>
		private void Form_Closed(object c, System.Windows.Forms.FormClosedEventArgs e)
		{
			if(loadTimer != null)
			{
				loadTimer.Stop();
			}
		}
	}
}
