/*
 * Lists the card records of a type chosen in a combo, lets the user tick rows, and deletes the
 * ticked cards. FormLoaded fills the combo with eight types valued "1" to "8". FillGrid queries
 * CardInputs for the chosen value, narrows the query through the access layer for non-admin users,
 * and rebuilds the grid columns from GetCardColumns before loading rows keyed by CardNumber. The
 * select-all and delete handlers both read the "Selected" check column that FillGrid adds last,
 * and the delete handler calls FillGrid again after any deletion.
 */
using System;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
namespace Dalratra.Forms.Tools
{
	public class FrmUnusedCards : XtrForm
	{
		private System.ComponentModel.IContainer
			components = null;
		private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid cardsGrid;
		private iGCellStyle
			cardsGridDefaultCellStyle;
		private iGColHdrStyle cardsGridDefaultColHdrStyle;
		private iGCellStyle
			cardsGridRowTextColCellStyle;
		private Dalratra.Controls.EnterDataDalratra.XtrDataCombo
			cardTypeCombo;
		private Controls.DalratraControls.XtrRibbon.XtrButton cancelButton;
		private Controls.DalratraControls.XtrRibbon.XtrButton deleteButton;
		private Controls.DalratraControls.XtrRibbon.XtrButton fillGridButton;
		private Controls.DalratraControls.XtrRibbon.XtrButton selectAllButton;
		/// <summary>
		/// Starts as ICardType.None and is set by FillGrid once the query is non-empty; only the
		/// security level and action level lookups read it.
		/// </summary>
		private ICardType cardType;
		protected override void
			Dispose( bool disposing )
		{
			if ( disposing && components != null ) components.Dispose();
			base.Dispose( disposing );
		}
		/// <summary>
		/// Wires FormLoaded and the fill, select-all and delete clicks to the handlers below; the
		/// cancel button closes the form through its CloseForm command rather than a handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.cardsGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
			this.cardsGridDefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle( true );
			this.cardsGridDefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle( true );
			this.cardsGridRowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle( true );
			this.cardTypeCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
			this.cancelButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.deleteButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.fillGridButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.selectAllButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			( (System.ComponentModel.ISupportInitialize)( this.Errp ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.cardsGrid ) ).BeginInit();
			this.SuspendLayout();
			//
			//cardsGrid
			//
			this.cardsGrid.AfectRowSaveEvent = false;
			this.cardsGrid.AllowAddRows = false;
			this.cardsGrid.AllowDeleteRows = true;
			this.cardsGrid.AllowUserToSortData = true;
			this.cardsGrid.Anchor = ( ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top
					| System.Windows.Forms.AnchorStyles.Bottom )
					| System.Windows.Forms.AnchorStyles.Left )
					| System.Windows.Forms.AnchorStyles.Right ) ) ) );
			this.cardsGrid.AutoLoadData = true;
			this.cardsGrid.AutoSaveData = true;
			this.cardsGrid.BackColor = System.Drawing.Color.Transparent;
			this.cardsGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Custom;
			this.cardsGrid.ClearOnNew = true;
			this.cardsGrid.CurrencyField = "";
			this.cardsGrid.DefaultCol.CellStyle = this.cardsGridDefaultCellStyle;
			this.cardsGrid.DefaultCol.ColHdrStyle = this.cardsGridDefaultColHdrStyle;
			this.cardsGrid.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cardsGrid.Header.Height = 19;
			this.cardsGrid.IsNeeded = true;
			this.cardsGrid.Location = new System.Drawing.Point( 12, 45 );
			this.cardsGrid.MainField = "";
			this.cardsGrid.MinRowsCount = 0;
			this.cardsGrid.Name = "cardsGrid";
			this.cardsGrid.NeedToSetChange = true;
			this.cardsGrid.NotNextOnEnter = false;
			this.cardsGrid.NotPrevOnTab = false;
			this.cardsGrid.RecordGuideField = "";
			this.cardsGrid.RowTextCol.CellStyle = this.cardsGridRowTextColCellStyle;
			this.cardsGrid.SaveinTable = "";
			this.cardsGrid.SetChangeField = false;
			this.cardsGrid.ShowNumbers = true;
			this.cardsGrid.Size = new System.Drawing.Size( 485, 225 );
			this.cardsGrid.TabIndex = 1;
			this.cardsGrid.Tag = null;
			this.cardsGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
			this.cardsGrid.UseProgramStyle = true;
			this.cardsGrid.WindowKey = "";
			this.cardsGrid.Word = "";
			//
			//cardTypeCombo
			//
			this.cardTypeCombo.ClearOnNew = false;
			this.cardTypeCombo.DataValue = null;
			this.cardTypeCombo.DefaultValue = null;
			this.cardTypeCombo.DisplayMemberIsTerm = false;
			this.cardTypeCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.cardTypeCombo.Editable = false;
			this.cardTypeCombo.EnableNegative = false;
			this.cardTypeCombo.ExtraStatement = null;
			this.cardTypeCombo.Header = "";
			this.cardTypeCombo.id = "";
			this.cardTypeCombo.IsNeeded = false;
			this.cardTypeCombo.Location = new System.Drawing.Point( 12, 12 );
			this.cardTypeCombo.Name = "cardTypeCombo";
			this.cardTypeCombo.OrderField = "Name";
			this.cardTypeCombo.ReserveWord = "";
			this.cardTypeCombo.SaveInField = "";
			this.cardTypeCombo.SearchCondition = "";
			this.cardTypeCombo.Size = new System.Drawing.Size( 225, 21 );
			this.cardTypeCombo.Sorted = false;
			this.cardTypeCombo.SourceStatement = "";
			this.cardTypeCombo.TabIndex = 2;
			this.cardTypeCombo.Tag = 206;
			this.cardTypeCombo.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
			this.cardTypeCombo.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
			this.cardTypeCombo.Word = "Name";
			//
			//cancelButton
			//
			this.cancelButton.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom
					| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.cancelButton.id = "";
			this.cancelButton.Location = new System.Drawing.Point( 375, 285 );
			this.cancelButton.MyCommand = FormCommand.CloseForm;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size( 122, 27 );
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Word = "Cancel";
			//
			//deleteButton
			//
			this.deleteButton.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom
					| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.deleteButton.id = "";
			this.deleteButton.Location = new System.Drawing.Point( 43, 285 );
			this.deleteButton.MyCommand = FormCommand.None;
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new System.Drawing.Size( 122, 27 );
			this.deleteButton.TabIndex = 3;
			this.deleteButton.Text = "Print";
			this.deleteButton.Word = "Print";
			this.deleteButton.Click += new System.EventHandler( this.DeleteButton_Click );
			//
			//fillGridButton
			//
			this.fillGridButton.id = "";
			this.fillGridButton.Location = new System.Drawing.Point( 269, 12 );
			this.fillGridButton.MyCommand = FormCommand.None;
			this.fillGridButton.Name = "fillGridButton";
			this.fillGridButton.Size = new System.Drawing.Size( 122, 21 );
			this.fillGridButton.TabIndex = 3;
			this.fillGridButton.Text = "Fill Grid";
			this.fillGridButton.Word = "Fill Grid";
			this.fillGridButton.Click += new System.EventHandler( this.FillGridButton_Click );
			//
			//selectAllButton
			//
			this.selectAllButton.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom
					| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.selectAllButton.id = "";
			this.selectAllButton.Location = new System.Drawing.Point( 181, 285 );
			this.selectAllButton.MyCommand = FormCommand.None;
			this.selectAllButton.Name = "selectAllButton";
			this.selectAllButton.Size = new System.Drawing.Size( 122, 27 );
			this.selectAllButton.TabIndex = 3;
			this.selectAllButton.Text = "1";
			this.selectAllButton.Word = "1";
			this.selectAllButton.Click += new System.EventHandler( this.SelectAllButton_Click );
			//
			//FrmUnusedCards
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 509, 321 );
			this.Controls.Add( this.deleteButton );
			this.Controls.Add( this.selectAllButton );
			this.Controls.Add( this.fillGridButton );
			this.Controls.Add( this.cancelButton );
			this.Controls.Add( this.cardTypeCombo );
			this.Controls.Add( this.cardsGrid );
			this.Font = new System.Drawing.Font( "Tahoma", 8.5F );
			this.Name = "FrmUnusedCards";
			this.Text = "Unused Cards";
			this.Word = "Unused Cards";
			this.FormLoaded += new System.EventHandler( this.FrmUnusedCards_FormLoaded );
			( (System.ComponentModel.ISupportInitialize)( this.Errp ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.cardsGrid ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();
		}
		public FrmUnusedCards()
		{
			components = null;
			cardType = ICardType.None;
			InitializeComponent();
		}
		/// <summary>
		/// Setting SelectedIndex to 0 makes "Employee" (value "1") the default type.
		/// </summary>
		private void FrmUnusedCards_FormLoaded( object c, EventArgs e )
		{
			this.cardTypeCombo.EnableNegative = false;
			this.cardTypeCombo.AddItem( "Employee", "1" );
			this.cardTypeCombo.AddItem( "Visitor", "2" );
			this.cardTypeCombo.AddItem( "Motorcycle", "3" );
			this.cardTypeCombo.AddItem( "Payment", "4" );
			this.cardTypeCombo.AddItem( "Darkhastedar", "5" );
			this.cardTypeCombo.AddItem( "Customer", "6" );
			this.cardTypeCombo.AddItem( "Event", "7" );
			this.cardTypeCombo.AddItem( "TransportationCall", "8" );
			this.cardTypeCombo.SelectedIndex = 0;
		}
		private void FillGridButton_Click( object c, EventArgs e )
		{
			FillGrid();
		}
		private void FillGrid()
		{
			// No selection (-1) returns here, before the temp table is truncated
			// or the grid is touched.
			if ( cardTypeCombo.SelectedIndex < 0 ) return;
			// The temp table is emptied on every run that has a selection, even when the query
			// later proves empty and the method returns.
			Functions.ExcuteThis( "Truncate Table TempUnusedCards" );
			string id = cardTypeCombo.Value;
			// Single quotes in the value are doubled before it goes into the literal, so a'b
			// becomes 'a''b'.
			string sql = Functions.GetString( string.Concat( "select * from CardInputs where CardTypeId='", id.Replace( "'", "''" ), "'" ), DataAccessingType.Normal );
			string strKind = id.ToUpper();
			// For the type matching TypesOfCard[2], each " where " gains "Allowed='0' and " in
			// front of the CardTypeId test, and every "Darkhastedar" substring is removed from the
			// statement.
			if ( strKind == Info.TypesOfCard[ 2 ] )
			{
				sql = sql.Replace( " where ", " where Allowed='0' and " ).Replace( "Darkhastedar", "" );
			}
			if ( Functions.NoText( sql ) ) return;
			cardType = DatabaseValues.GetSourceType( id );
			// Rows whose Security is above minLimit are disabled; with the admin value of 100,
			// Security 150 disables a row while 100 leaves it enabled.
			int minLimit = 100;
			// For non-admin users, the access layer rewrites the query using the card type's
			// security level, and the limit comes from the DeletePosted action level.
			if ( ! Statics.IsAdminGroup )
			{
				string att = InfoAccess.Attribute;
				string ss = sql;
				string secRef = "MasterCardDetail";
				byte b = DatabaseValues.CardSecurityLevel( cardType );
				sql = InfoAccess.GetAccessing( att, ss, secRef, b.ToString() );
				minLimit = DatabaseValues.GetActionLevel( PermissionsCommand.DeletePosted, "", cardType );
			}
			// Clearing rows and every column after the first lets the new type's columns replace
			// the previous set without leftovers.
			cardsGrid.Rows.Clear();
			while ( cardsGrid.Cols.Count > 1 ) cardsGrid.Cols.RemoveAt( cardsGrid.Cols.Count - 1 );
			var tewos = GetCardColumns();
			// Value1 is also the reader field read in the row loop, so each column key must match
			// a field in the query result.
			foreach ( var i in tewos )
				cardsGrid.AddTextColumn( i.Value1, i.Value2, 120, false );
			var c = Functions.GetTBReader( sql, DataAccessingType.Normal );
			while ( c.Read() )
			{
				var r = cardsGrid.Rows.Add();
				// The key holds the card number that DeleteButton_Click passes to DeleteThis.
				r.Key = c.GetString( "CardNumber" );
				r.Selectable = iGBool.True;
				if ( c.GetInt( "Security" ) > minLimit ) r.Enabled = iGBool.False;
				foreach ( var i in tewos )
					r.Cells[ i.Value1 ].Value = c[ i.Value1 ];
			}
			cardsGrid.RefreshGrid();
			// The check column is added after the rows are loaded.
			cardsGrid.AddBoolean( "Selected", "1" );
		}
		/// <summary>
		/// Value1 is the reader field and cell key, and Value2 is the header. The list is empty
		/// when nothing is selected, or when the value matches no listed type.
		/// </summary>
		private System.Collections.Generic.List<TowStringsValue> GetCardColumns()
		{
			var r = new System.Collections.Generic.List<TowStringsValue>();
			if ( cardTypeCombo.SelectedIndex >= 0 )
			{
				string kind = cardTypeCombo.Value.ToUpper();
				if ( kind == Info.TypesOfCard[ 0 ] )
				{
					r.Add( new TowStringsValue( "Fingerprint00", "Fingerprint00" ) );
					r.Add( new TowStringsValue( "Fingerprint01", "Fingerprint01" ) );
					r.Add( new TowStringsValue( "Allowed2", "Allowed2" ) );
				}
				else if ( kind == Info.TypesOfCard[ 1 ] )
				{
					r.Add( new TowStringsValue( "Fingerprint02", "Fingerprint02" ) );
					r.Add( new TowStringsValue( "Fingerprint03", "Fingerprint03" ) );
					r.Add( new TowStringsValue( "Allowed2", "Allowed2" ) );
					r.Add( new TowStringsValue( "FirstName", "FirstName" ) );
				}
				else if ( kind == Info.TypesOfCard[ 2 ] )
				{
					r.Add( new TowStringsValue( "Fingerprint00", "Fingerprint00" ) );
					r.Add( new TowStringsValue( "DescriptionOfDestination", "DescriptionOfDestination" ) );
					r.Add( new TowStringsValue( "Allowed2", "Allowed2" ) );
					r.Add( new TowStringsValue( "FirstName", "FirstName" ) );
					r.Add( new TowStringsValue( "TransportationKind", "Required Transportation" ) );
				}
				else if ( kind == Info.TypesOfCard[ 3 ] )
				{
					r.Add( new TowStringsValue( "Fingerprint00", "Fingerprint00" ) );
					r.Add( new TowStringsValue( "UserLoginName", "UserLoginName" ) );
					r.Add( new TowStringsValue( "Allowed2", "Allowed2" ) );
				}
				else if ( kind == Info.TypesOfCard[ 4 ] )
				{
					r.Add( new TowStringsValue( "Fingerprint00", "Fingerprint00" ) );
					r.Add( new TowStringsValue( "Allowed", "Description" ) );
					r.Add( new TowStringsValue( "Allowed2", "Allowed2" ) );
				}
				else if ( kind == Info.TypesOfCard[ 5 ] )
				{
					r.Add( new TowStringsValue( "Fingerprint00", "Fingerprint00" ) );
					r.Add( new TowStringsValue( "Description", "Description" ) );
					r.Add( new TowStringsValue( "Allowed2", "Allowed2" ) );
				}
				else if ( kind == Info.TypesOfCard[ 6 ] )
				{
					r.Add( new TowStringsValue( "Fingerprint02", "Fingerprint02" ) );
					r.Add( new TowStringsValue( "FreeText", "Free Text" ) );
					r.Add( new TowStringsValue( "Allowed2", "Allowed2" ) );
				}
			}
			return r;
		}
		private void DeleteButton_Click( object c, EventArgs e )
		{
			int deleted = 0;
			int id = (int)Classes.EnCoding.Val( cardTypeCombo.Value );
			foreach ( iGRow r in cardsGrid.Rows )
			{
    			if ( r.Cells[ "Selected" ].Value is bool && Functions.CBoolean( r.Cells[ "Selected" ].Value ) )
    			{
        			// The third argument is true only for the first deletion. A result below 1
        			// stops the loop, so later ticked cards are not attempted, yet the grid is
        			// still refilled if an earlier one was deleted.
        			if (
    				Functions.DeleteThis( id,
    				r.Key,
    				deleted < 1 ) < 1 )
    			{
    				break;
    			}
        			deleted++;
    			}
			}
			// With no deletion, the grid and its ticks are left as they were.
			if ( deleted > 0 ) FillGrid();
		}
		private void SelectAllButton_Click( object c, EventArgs e )
		{
			foreach ( iGRow r in cardsGrid.Rows )
			{
				// Rows that FillGrid disabled for being over the security limit stay unticked.
				if ( r.Enabled != iGBool.False )
					r.Cells[ "Selected" ].Value = true;
			}
		}
	}
}
