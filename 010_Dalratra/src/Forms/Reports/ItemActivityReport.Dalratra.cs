/*
 * Links the "From" and "Location" checkboxes, loads a period list, resets running totals and fills
 * a report grid, then writes header text and footer totals from those totals. PrepareGrid sets
 * BillFieldPrefix before AddItemsRecursive puts it into its queries, and it zeroes the sums and
 * counts that AddFooterTotals reads. The grid is filled either with one AddItem call for the
 * customer search value or by walking a key hierarchy with SQL queries. The two check handlers
 * share the IsUpdatingItems flag so that each can set the other's box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using Dalratra.Forms.Reports;
using Dalratra.Forms;
using Dalratra.Classes;
using Dalratra.Controls.ViewData;
using Dalratra.Controls;
using Dalratra.Forms.Inherits;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.Reports
{
	public partial class ItemActivityReportXtra : FinalReport
	{
		/// <summary>
		/// Returns a new list on each call, so changes a caller makes do not carry over to later
		/// calls.
		/// </summary>
		List< TowStringsValue > CreateDefaultItems()
		{
			List < TowStringsValue >	items = new List < TowStringsValue >();
			items.Add( new TowStringsValue("Cash Accounts", "Accounts related to a place where payment or receipt of cash is accepted." ) );
			items.Add( new TowStringsValue("Bank Accounts", "Accounts related to a place where you can hold money, cheques, credit cards and standing orders." ) );
			return items;
		}

		private void OnPrimaryItemChecked( object sender, ItemCheckedEventArgs e )
		{
			// If setting the partner box raises the other handler, the flag makes that nested call
			// return at once, so the two boxes stop after one update.
			if( IsUpdatingItems )
				return;
			IsUpdatingItems = true;
			// Only the "From" item is mirrored; checking any other item changes nothing here.
			if( e.Item.Name == "From" )
				ChkFields[ "Location" ].Checked = e.Item.Checked;
			IsUpdatingItems = false;
		}

		private void OnSecondaryItemChecked( object sender, ItemCheckedEventArgs e )
		{
			if( IsUpdatingItems )
				return;
			IsUpdatingItems = true;
			if( e.Item.Name == "Location" )
				CheckBoxes[ "From" ].Checked = e.Item.Checked;
			IsUpdatingItems = false;
		}

		private void BuildReportTable( object sender, EventArgs e )
		{
			BuildReportLayout();
			DataTable table = new DataTable();
			table.Columns.Add( "code", typeof( int ) );
			table.Columns.Add( "Name", typeof( string ) );
			// All four variables refer to the same Rows collection, so the table ends with codes 0
			// to 3, each name passed through Translator.Term.
			DataRowCollection	firstRows = table.Rows;
			firstRows.Add( new object[]{ 0, Translator.Term( 
								"Category 1" ) } );
			DataRowCollection	secondRows = table.Rows;
			secondRows.Add( new object[]{ 1, Translator.Term( 
								"Category 2" ) } );
			DataRowCollection	thirdRows = table.Rows;
			thirdRows.Add( new object[]{ 2, Translator.Term( 
								"Category 3" ) } );
			DataRowCollection	fourthRows = table.Rows;
			fourthRows.Add( new object[]{ 3, Translator.Term( 
								"Category 4" ) } );
			// The combo shows the "Name" column and keeps "code" as its value.
			PeriodCombo.LoadTable( table, "Name", "code" );
			CalcCol	calc = new CalcCol();
			calc.BalanceCol = "balance";
			calc.PosetiveCol = "In Balance";
			calc.Necative = "Out Balance";
		}

		private void AddFooterTotals()
		{
			// Each search with a value adds one header line at position 0, built from its search
			// text, ".Name" and its label.
			if( ItemSearch.Value.Length > 0 )
				AddHeaderText2( 0, ItemSearch.SearchText + ".Name" + ItemSearch.LabelText );
			if( CustomerSearch.Value.Length > 0 )
				AddHeaderText2( 0, CustomerSearch.SearchText + ".Name" + CustomerSearch.LabelText );
			if( SupplierSearch.Value.Length > 0 )
				AddHeaderText2( 0, SupplierSearch.SearchText + ".Name" + SupplierSearch.LabelText );
			if( StoreSearch.Value.Length > 0 )
				AddHeaderText2( 0, StoreSearch.SearchText + ".Name" + StoreSearch.LabelText );
			// Clearing first keeps footer values from an earlier run from staying on the grid.
			ReportGrid.Footer.Cols.Clear();
			if( CustomerSearch.Value.Length > 0 )
			{
				if( this[ StringTable.StringTable.GetString2( 767078 ) ] )
				{
					for( int index = 0; index < FooterItems.Count; ++index )
					{
						ReportGrid.AddFooterValue( FooterItems[ index ].Value2,
									FooterItems[ index ].Number.ToString(
									 DatabaseProperties.QuantityFormat ) );
					}
				}
				if( this[ StringTable.StringTable.GetString2( 767028 ) ] )
				{
					// Each average is written only when its count is above zero, so there is no
					// division by zero; for example, PositiveSum 300 with PositiveCount 4 gives
					// 75.
					if( PositiveCount > 0 )
					{
						ReportGrid.AddFooterValue( "Avg Rate", PositiveSum / PositiveCount, DatabaseProperties.ValuesFormat );
					}	
					if( ThirdCount > 0 )
					{
						ReportGrid.AddFooterValue( "Income", SecondTotal, DatabaseProperties.ValuesFormat );
						ReportGrid.AddFooterValue( "Expence", FirstTotal, DatabaseProperties.ValuesFormat );
						ReportGrid.AddFooterValue( "Overall Profit Rate", ThirdTotal / ThirdCount, DatabaseProperties.ValuesFormat );
					}
					ReportGrid.Footer.SetColsWidth();
				}
			}
		}

		private void PrepareGrid( Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid grid )
		{
			// True only when details are enabled and at least one of the three columns is visible.
			averageColumnsShown = DetailsEnabled && ( grid.Cols[ "unit_key" ].Visible ||
			 grid.Cols[ "unit_name" ].Visible ||
			 grid.Cols[ StringTable.StringTable.GetString2( 766728 ) ].Visible );
			CalcWeightedAverage = SummaryEnabled && ( grid.Cols[ "measuring_unit_key" ].Visible ||
			 grid.Cols[ "measuring_unit_name" ].Visible ||
			 grid.Cols[ StringTable.StringTable.GetString2( 766940 ) ].Visible );
			IsGroupOpen = false;
			grid.Rows.Clear();
			FirstTotal = 0;
			SecondTotal = 0;
			ThirdTotal = 0;
			ThirdCount = 0;
			PositiveCount = 0;
			PositiveSum = 0;
			// This flag and the checkbox below pick one of four prefixes for the bill fields.
			IsNegativeColumn = ChkFields[ "Location" ].Checked;
			if( CheckBoxes[ StringTable.StringTable.GetString2( 285846 ) ].Checked )
				BillFieldPrefix = IsNegativeColumn ? StringTable.StringTable.GetString2( 419598 ) :
				 StringTable.StringTable.GetString2( 292450 );
			else
				BillFieldPrefix = IsNegativeColumn ? StringTable.StringTable.GetString2( 419614 ) :
				 StringTable.StringTable.GetString2( 292434 );
			// Both field names take the prefix, so they change with the same two checkboxes.
			SecurityLevelFieldForBills = BillFieldPrefix + "report_sec_level";
			PostedFieldForBills = BillFieldPrefix + "posted";
			IsSearchEmpty = CustomerSearch.IsEmpty;
			// With no customer, the whole tree is walked from ItemSearch.Value and then sorted by
			// up to two keys, each used only if that column exists; otherwise one AddItem call is
			// made and no sort runs.
			if( IsSearchEmpty )
			{
				grid.SortObject.Clear();
				AddItemsRecursive( grid, ItemSearch.Value );
				if( grid.Cols.KeyExists( StringTable.StringTable.GetString2( 414852 ) ) )
					grid.SortObject.Add( StringTable.StringTable.GetString2( 414852 ) );
				grid.Footer.Visible = true;
				if( grid.Cols.KeyExists( StringTable.StringTable.GetString2( 25644 ) ) )
					grid.SortObject.Add( StringTable.StringTable.GetString2( 25644 ) );
				grid.Sort();
			}
			else
			{
				AddItem( grid, CustomerSearch.Value );
				grid.Footer.Visible = true;
			}
		}

		private void AddItemsRecursive( Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid grid, string parentKey )
		{
			DataTable table = null;
			// A blank key skips this query, so the root level adds no items and only descends into
			// children; single quotes are doubled to fit the SQL literal.
			if( !Functions.NoText( parentKey ) )
			{
				table = Functions.GetTable( StringTable.StringTable.GetString2( 767362 ) + BillFieldPrefix +
				 StringTable.StringTable.GetString2( 46080 ) + parentKey.Replace( "'", "''" ) + StringTable.StringTable.GetString2( 210184 ) +
				 BuildWhereClause( true ) + StringTable.StringTable.GetString2( 767424 ),
					DataAccessingType.SqlClient );
				foreach( DataRow row in table.Rows )
					AddItem( grid, row[ 0 ].ToString() );
			}
			// Each returned child key is walked depth-first, and a level whose query returns no
			// rows ends that branch.
			table = Functions.GetTable( StringTable.StringTable.GetString2( 767472 ) +
				( Functions.NoText( parentKey ) ? StringTable.StringTable.GetString2( 767576 ) :
				 StringTable.StringTable.GetString2( 767566 ) + parentKey.Replace( "'", "''" ) + StringTable.StringTable.GetString2( 1378 ) ),
				DataAccessingType.SqlClient );
			foreach( DataRow row in table.Rows )
				AddItemsRecursive( grid, row[ 0 ].ToString() );
		}
	}
}
