/*
 * A dialog for entering documents in a grid, each with an optional target store, and writing
 * racking movements for them when it is accepted. On load the source-store combo is filled and the
 * grid gets Document and Store search columns. The checkbox turns the combo on or off. On accept
 * each row that has a Document is processed: if a source store is chosen, existing RackingMov rows
 * for that document are updated. If the row also has a Store, a new RackingMov row is inserted and
 * checked through CheckTransfareBill. MainTransfare is shared between the caller and the accept
 * handler.
 */
using Dalratra.Controls.Forms;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Ribbon;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Warehouses.POSItems
{	
	public class FrmRacking : Dalratra.Controls.Forms.FormOKCancel
	{
		#region Designer code

		private System.ComponentModel.IContainer components;
		private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid Entry;
		private TenTec.Windows.iGridLib.iGCellStyle MovementStyle;
		private TenTec.Windows.iGridLib.iGColHdrStyle iGColHdrStyle1;
		private TenTec.Windows.iGridLib.iGCellStyle mmStyle;
		private Dalratra.Controls.EnterDataDalratra.XtrDataCombo Source;
		private Dalratra.Controls.Ribbon.XtrCheckBox SourceAvail;
		/// <summary>
		/// The caller may set this before accepting. On accept, a value shorter than 5 characters
		/// is replaced by "Stock", and that replacement is also sent to CheckTransfareBill as a Set
		/// clause.
		/// </summary>
		public string MainTransfare;

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">
		/// true if managed resources should be disposed; otherwise, false.
		/// </param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		private void InitializeComponent()
		{
			this.Entry = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
			this.MovementStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.iGColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.mmStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.Source = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
			this.SourceAvail = new Dalratra.Controls.Ribbon.XtrCheckBox();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Entry)).BeginInit();
			this.SuspendLayout();
			// 
			// Entry
			// 
			this.Entry.AfectRowSaveEvent = false;
			this.Entry.AllowAddRows = true;
			this.Entry.AllowDeleteRows = true;
			this.Entry.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.Entry.AutoLoadData = true;
			this.Entry.AutoSaveData = true;
			this.Entry.BackColor = System.Drawing.SystemColors.Window;
			this.Entry.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Fixed3D;
			this.Entry.ClearOnNew = true;
			this.Entry.CurrencyField = "";
			this.Entry.DefaultCol.CellStyle = this.MovementStyle;
			this.Entry.DefaultCol.ColHdrStyle = this.iGColHdrStyle1;
			this.Entry.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Entry.Header.Height = 20;
			this.Entry.IsNeeded = true;
			this.Entry.Location = new System.Drawing.Point(12, 41);
			this.Entry.MainField = "";
			this.Entry.MinRowsCount = 0;
			this.Entry.Name = "Entry";
			this.Entry.NeedToSetChange = true;
			this.Entry.NoDelete = false;
			this.Entry.NoEdit = false;
			this.Entry.RecordGuideField = "";
			this.Entry.RowTextCol.CellStyle = this.mmStyle;
			this.Entry.SaveinTable = "";
			this.Entry.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
			this.Entry.ShowCurrencyColumn = false;
			this.Entry.ShowNumbers = true;
			this.Entry.Size = new System.Drawing.Size(567, 246);
			this.Entry.TabIndex = 3;
			this.Entry.UseContextMenu = null;
			this.Entry.TreeLines.Color = System.Drawing.SystemColors.WindowText;
			this.Entry.UseProgramStyle = true;
			this.Entry.WindowKey = "";
			this.Entry.Word = "";
			// 
			// Source
			// 
			this.Source.ClearOnNew = false;
			this.Source.DefaultValue = null;
			this.Source.DisplayMemberIsTerm = false;
			this.Source.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.Source.Enabled = false;
			this.Source.FormattingEnabled = false;
			this.Source.GetValueFunction = null;
			this.Source.HelpGuideField = "";
			this.Source.IgnoreDupChangeEvents = false;
			this.Source.IgnoreDupTextChange = null;
			this.Source.IsNeeded = false;
			this.Source.Location = new System.Drawing.Point(103, 10);
			this.Source.Name = "Source";
			this.Source.OrderField = "Name";
			this.Source.ReserveWord = "";
			this.Source.SaveInField = "";
			this.Source.SearchCondition = "";
			this.Source.Size = new System.Drawing.Size(212, 21);
			this.Source.SortedItems = false;
			this.Source.SourceStatement = "";
			this.Source.TabIndex = 4;
			this.Source.ValueMemberDefaultWhenNew = 193;
			this.Source.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
			this.Source.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
			this.Source.Word = "";
			// 
			// SourceAvail
			// 
			this.SourceAvail.IgnoreDupTextChange = null;
			this.SourceAvail.Location = new System.Drawing.Point(10, 10);
			this.SourceAvail.Name = "SourceAvail";
			this.SourceAvail.Size = new System.Drawing.Size(92, 21);
			this.SourceAvail.TabIndex = 5;
			this.SourceAvail.Text = "منقول من";
			this.SourceAvail.Word = "منقول من";
			this.SourceAvail.DalratraCheckChanged += new System.EventHandler(this.Do_SourceAvail);
			// 
			// FrmRacking
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(591, 338);
			this.Controls.Add(this.SourceAvail);
			this.Controls.Add(this.Source);
			this.Controls.Add(this.Entry);
			this.Name = "FrmRacking";
			this.Text = "رصف منفـرد";
			this.Word = "رصف منفـرد";
			this.Accepted += new System.ComponentModel.CancelEventHandler(this.Do_Accepted);
			this.FormLoaded += new System.EventHandler(this.Do_FormLoaded);
			this.Controls.SetChildIndex(this.Entry, 0);
			this.Controls.SetChildIndex(this.Source, 0);
			this.Controls.SetChildIndex(this.SourceAvail, 0);
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Entry)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

        #region Constructor
        /// <summary>
		/// Constructor
		/// </summary>
		public FrmRacking()
		{
			this.components = null;

			MainTransfare = "";
            
            //
			// Required by Windows Form Designer
			// 
			InitializeComponent();

		}
		#endregion

		#region Form procedures
		private void Do_FormLoaded(object sender, System.EventArgs e)
		{
			Source.LoadFromTable(Dalratra.Classes.MainTables.Stores, "Document", "Word");
			// The checkbox is usable only when the store list loaded at least one item, so the
			// combo cannot be switched on with nothing in it.
			SourceAvail.Enabled = Source.Items.Count > 0;
			string str = DatabaseProperties.GetStringOption("StoreFind");
			// An option longer than 5 characters is used as a WHERE condition inside a select of
			// store names. A shorter option is passed on unchanged.
			if (str.Length > 5) str = "Select " + "Name" + " From " + "Store" + " Where " + str;
			Entry.AddSearchColumn("Document", Dalratra.Classes.MainTables.EntryBills, true, ICardType.EntryBills, 200, "", (Control)null, "", "", str);
			Entry.AddSearchColumn("Store", Dalratra.Classes.MainTables.Stores, false, ICardType.Stores);
			Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.SetRowsCount(1000, Entry);
		}

		private void Do_SourceAvail(object sender, System.EventArgs e)
		{			
			// The combo is disabled in the designer and stays enabled only while the box is
			// ticked.
			Source.Enabled = SourceAvail.Checked;
		}

		private void Do_Accepted(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string mySource = "";
			// When the box is unticked, mySource stays empty, so the update step below is skipped
			// for every row.
			if(SourceAvail.Checked) mySource = Source.Value;
			string NewTransfare = "";
			// NewTransfare stays empty when the caller supplied a value of 5 or more characters,
			// so no Set clause is passed on.
			if(MainTransfare.Length < 5) 
			{
				MainTransfare = "Stock";
				NewTransfare = " Set MainTransfare = " + Dalratra.Classes.Values.FRToSqlString(MainTransfare);
			}
			for(int i=0; i < Entry.Rows.Count; i++) 
			{
				// A row with no Document is skipped entirely, even if its Store is filled.
				if(!Dalratra.Classes.Functions.NoText(Entry["Document", i]))
				{
					string BillID;
					string mySql;
					if(mySource.Length > 0)
					{
						// This runs before the insert, so it changes only RackingMov rows that
						// already existed for this document.
						mySql = "Update RackingMov Set SourceStore = "+ Dalratra.Classes.Values.FRToSqlString(mySource) +",IsFirst = 0 Where TransNo = "
							+ Dalratra.Classes.Values.FRToSqlString(Entry.GetString(i, "Document"));
						Dalratra.Classes.Functions.ExcuteThis(mySql);
					}

					if(!Dalratra.Classes.Functions.NoText(Entry["Store", i]))
					{
						// Each inserted row gets its own new Guid as BillID, which is then handed
						// to CheckTransfareBill.
						BillID = Guid.NewGuid().ToString();
						mySql = "Insert Into RackingMov(MainTransfare, BillRef, BillID, BillDate, RecordTime, ClientCode, Specification,"
							+ "Currencey1, Rate, DescNo, DefaultCurrency, Store"
							+ ") Values(" + Dalratra.Classes.Values.FRToSqlString(MainTransfare)
							+ ","+ Dalratra.Classes.Values.FRToSqlString(Entry.GetString(i, "Document"))
							+ ","+ Dalratra.Classes.Values.FRToSqlString(BillID)
							+ ", GetDate(), GetDate(),100,'راسخ دائم',18364,1,1,"
							+ Dalratra.Classes.Values.FRToSqlString(DatabaseProperties.DefaultCurrency)
							+ ","+ Dalratra.Classes.Values.FRToSqlString(Entry.GetString(i, "Store"))
							+ ")";
						Dalratra.Classes.Functions.ExcuteThis(mySql);
						// This is called once per inserted row, after the insert, so the record
						// with this BillID already exists.
						Dalratra.Classes.DatabaseValues.CheckTransfareBill(BillID, NewTransfare, true);
					}
				}
			}
		}

		#endregion
	}
}
