/*
 * Fills an XtrEnterDataGrid from a DataTable as an extension method on the grid. It clears the
 * grid and sizes its rows. It then walks the grid's columns and, for each column tagged with
 * XtrColInformations, copies the matching DataTable fields into that column's cells according to
 * its XtrColType, putting the shown text in Value and the underlying value in AuxValue. Along the
 * way it applies per-card security levels, masking fields whose row level is too high, and row
 * read-only rules. Row visibility and row tagging are done only while the first qualifying column
 * is processed, through two flags cleared after it. InShow is raised during the load, and the
 * form's Update and Delete buttons are disabled if any field was masked.
 */
using System;
using System.Data;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls;
using Dalratra.Forms.InheritsXtra;
using static Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools;
using Dalratra.Forms.InheritsDalratra;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
	public static partial class XtrGridTools
	{
		public static void ShowGridData(this XtrEnterDataGrid Tv, DataTable Dt )
		{
			// CurrentLoadData is set before the null test, so a null table also replaces the
			// previously stored one.
			CurrentLoadData = Dt;

			// A null table leaves the grid's rows, InShow and CurrentDataTable untouched.
			if ( Dt == null ) return;

			// InShow stays true while cells are written and is reset only at the end of the
			// method.
			Tv.InShow = true;

			// Any exception from clearing rows is swallowed, so loading goes on with whatever rows
			// remain.
			try
			{
				Tv.Rows.Clear( );
			}
			catch ( Exception )
			{
			}

			Tv.CurrentDataTable = Dt;

			// With 10 data rows, MinRowsCount 5 and AllowAddRows true, Convert.ToByte(true) is 1,
			// so the grid gets 11 rows. With 3 or 5 data rows it gets exactly 5, and no extra row
			// is added beyond the minimum.
			if ( Dt.Rows.Count > Tv.MinRowsCount )
				SetRowsCount( Dt.Rows.Count + Convert.ToByte( Tv.AllowAddRows ) ,Tv);
			else
				SetRowsCount( Tv.MinRowsCount,Tv );

			// SL holds the level DatabaseValues returns for the current column's card type. It is
			// refreshed per column and compared with each row's source-prefixed SecurityLevel
			// field.
			byte SL = 0;
			
			// Admin-group users skip every per-field security comparison below.
			bool Admin = DatabaseValues.IsAdminGroup;

			string s = "";

			// Shown in place of any field whose row security level exceeds SL.
			string TermSFields = Translator.Term( "You don't have appropriate privilege to view this field information." );

			// Stays true until the first qualifying column is done, so visibility and the
			// LoadWithSecurity read-only rule run once per row, not once per cell.
			bool IsFrist = true;

			// Set whenever a field is masked, and read at the end to disable the editing buttons.
			bool IsReadOnlyF = false;

			// When true, each row is tagged with its RecordGuideField value and passed to
			// SetRowLoaded. It is cleared after the first qualifying column, so each row is tagged
			// during that column only.
			bool OtherIsNewRows = Tv.AfectRowSaveEvent && Tv.RecordGuideField.Length > 0;

			for ( int i = 0 ; i < Tv.Cols.Count ; i++ )
			{
				string S = Functions.CString( Tv.Cols[ i ].Key );

				// Only columns whose Tag is XtrColInformations and whose key is non-empty are
				// filled. Other columns are skipped and do not clear the IsFrist or OtherIsNewRows
				// flags.
				if ( Tv.Cols[ i ].Tag is XtrColInformations )
					if ( !Functions.NoText( S ) )
					{
						XtrColInformations CI = ( XtrColInformations )Tv.Cols[ i ].Tag;

						SL = DatabaseValues.CardSecurityLevel( CI.CardType );

						// An empty ReplaceValue means the column shows real data. Otherwise the
						// else branch fills it with fixed text.
						if ( Functions.NoText( CI.ReplaceValue ) )
						{
							switch ( CI.ColType )
							{
								case XtrColType.SearchOnly:
									// xx names the source field whose emptiness decides whether a
									// row gets a value. Rows where it is empty keep blank cells
									// but are still tagged.
									string xx = CI.SourceNameInShowStatement + CI.StringParametr3;

									if ( Admin )
									{
										for ( int x = 0 ; x < Dt.Rows.Count ; x++ )
										{
											if ( !Functions.NoText( Dt.Rows[ x ][ xx ] ) )
											{
												// For admins the display text comes from a single
												// field, named by the column key plus a string-table
												// suffix. AuxValue comes from the field named by
												// CI.Parametrs.
												Tv.Cells[ x, i ].Value = Dt.Rows[ x ][ S + StringTable.StringTable.GetString2( 937644 ) ];
												Tv.Cells[ x, i ].AuxValue = Dt.Rows[ x ][ CI.Parametrs ].ToString( );

												if ( IsFrist )
												{
													Tv.Rows[ x ].Visible = true;
													// LoadWithSecurity rule: a row whose SecurityLevel
													// field exceeds UpdateLvl, for example 5 against 3,
													// becomes read-only, while 3 against 3 stays
													// editable.
													if ( Tv.LoadWithSecurity && Dt.Rows[ x ][ "SecurityLevel" ]
														.To_Byte( ) > Tv.UpdateLvl )
														Tv.Rows[ x ].ReadOnly = iGBool.True;
												}
											}

											if ( OtherIsNewRows )
											{
												Tv.Rows[ x ].Tag = Dt.Rows[ x ][ Tv.RecordGuideField ].ToString( );
												Tv.SetRowLoaded( x ,Tv.Rows[ x ].Tag.ToString( ) );
											}
										}
									}
									else
									{
										SL = DatabaseValues.CardSecurityLevel( CI.CardType );

										for ( int x = 0 ; x < Dt.Rows.Count ; x++ )
										{
											if ( !Functions.NoText( Dt.Rows[ x ][ xx ] ) )
											{
												// Non-admin path: the row's source-prefixed
												// SecurityLevel must not exceed SL. With SL 4, rows
												// at level 4 or lower are shown and level 5 is
												// masked.
												if ( SL >= Functions.CInt(
													Dt.Rows[ x ][ CI.SourceNameInShowStatement + "SecurityLevel" ] ) )
												{
													s = "";

													// Joins the ListParametr1 fields, each prefixed with
													// SourceNameInShowStatement and trimmed, using '@'
													// as the separator. Empty names still add a
													// separator, so {"Code","","Name"} yields "C1@@Box".
													for ( int y = 0 ; y < CI.ListParametr1.Length ; y++ )
													{
														if ( y > 0 ) s += "@";

														if ( CI.ListParametr1[ y ].Length > 0 )
															s += Dt.Rows[ x ][ CI.SourceNameInShowStatement +
																CI.ListParametr1[ y ] ].ToString( ).Trim( );
													}

													Tv.Cells[ x, i ].Value = s;
													Tv.Cells[ x, i ].AuxValue = Dt.Rows[ x ][ CI.Parametrs ].ToString( );
												}
												else
												{
													// A masked field makes the whole row read-only,
													// while AuxValue still keeps the underlying key.
													Tv.Rows[ x ].ReadOnly = iGBool.True;
													Tv.Cells[ x, i ].Value = TermSFields;
													IsReadOnlyF = true;
													Tv.Cells[ x, i ].AuxValue = Dt.Rows[ x ][ CI.Parametrs ].ToString( );
												}

												if ( IsFrist )
												{
													Tv.Rows[ x ].Visible = true;
													if ( Tv.LoadWithSecurity && Dt.Rows[ x ][
														"SecurityLevel" ].To_Byte( ) > Tv.UpdateLvl )
														Tv.Rows[ x ].ReadOnly = iGBool.True;
												}
											}

											if ( OtherIsNewRows )
											{
												Tv.Rows[ x ].Tag = Dt.Rows[ x ][ Tv.RecordGuideField ].ToString( );
												Tv.SetRowLoaded( x ,Tv.Rows[ x ].Tag.ToString( ) );
											}
										}
									}
									break;
								// With BoolParametr2 set, display text is built from ListParametr1
								// as in SearchOnly, keyed on the column's own field S. Otherwise,
								// when StringParametr5 is set, a text field and a value field are
								// read directly.
								case XtrColType.SearshData:
									if ( CI.BoolParametr2 )
									{
										if ( Admin )
										{
											for ( int x = 0 ; x < Dt.Rows.Count ; x++ )
											{
												// Unlike the SearchOnly admin path, admins here also
												// get the joined ListParametr1 text. Only rows with
												// a non-empty S field are filled.
												if ( !Functions.NoText( Dt.Rows[ x ][ S ] ) )
												{
													s = "";

													for ( int y = 0 ; y < CI.ListParametr1.Length ; y++ )
													{
														if ( y > 0 ) s += "@";

														if ( CI.ListParametr1[ y ].Length > 0 )
															s += Dt.Rows[ x ][ CI.SourceNameInShowStatement +
																CI.ListParametr1[ y ] ].ToString( ).Trim( );

														if ( OtherIsNewRows )
														{
															Tv.Rows[ x ].Tag = Dt.Rows[ x ][ Tv.RecordGuideField ].ToString( );
															Tv.SetRowLoaded( x ,Tv.Rows[ x ].Tag.ToString( ) );
														}
													}

													Tv.Cells[ x, i ].Value = s;
													Tv.Cells[ x, i ].AuxValue = Dt.Rows[ x ][ S ].ToString( );

													if ( IsFrist )
													{
														Tv.Rows[ x ].Visible = true;
														if ( Tv.LoadWithSecurity && Dt.Rows[ x ][
															"SecurityLevel" ].To_Byte( ) > Tv.UpdateLvl )
															Tv.Rows[ x ].ReadOnly = iGBool.True;
													}
												}
												else if ( CI.StringParametr7.Length > 0 )
												{
													// An empty S field with StringParametr7 set shows
													// that text in a light-gray cell and makes the row
													// read-only.
													Tv.Cells[ x, i ].Value = CI.StringParametr7;
													Tv.Rows[ x ].ReadOnly = iGBool.True;
													Tv.Cells[ x, i ].Style = TenInvTypes.
														lightGray_WhiteStyle;
												}

												if ( OtherIsNewRows )
												{
													Tv.Rows[ x ].Tag = Dt.Rows[ x ][ Tv.RecordGuideField ].ToString( );
													Tv.SetRowLoaded( x ,Tv.Rows[ x ].Tag.ToString( ) );
												}
											}
										}
										else
										{
											SL = DatabaseValues.CardSecurityLevel( CI.CardType );

											for ( int x = 0 ; x < Dt.Rows.Count ; x++ )
											{
												if ( !Functions.NoText( Dt.Rows[ x ][ S ] ) )
												{
													if ( SL >= Functions.CInt(
														Dt.Rows[ x ][ CI.SourceNameInShowStatement + "SecurityLevel" ] ) )
													{
														s = "";

														for ( int y = 0 ; y < CI.ListParametr1.Length ; y++ )
														{
															if ( y > 0 ) s += "@";

															if ( CI.ListParametr1[ y ].Length > 0 )
																s += Dt.Rows[ x ][ CI.SourceNameInShowStatement +
																	CI.ListParametr1[ y ] ].ToString( ).Trim( );
														}

														Tv.Cells[ x, i ].Value = s;
														Tv.Cells[ x, i ].AuxValue = Dt.Rows[ x ][ S ].ToString( );
													}
													else
													{
														Tv.Rows[ x ].ReadOnly = iGBool.True;
														Tv.Cells[ x, i ].Value = TermSFields;
														IsReadOnlyF = true;
														Tv.Cells[ x, i ].AuxValue = Dt.Rows[ x ][ S ].ToString( );
													}

													if ( IsFrist )
													{
														Tv.Rows[ x ].Visible = true;
														if ( Tv.LoadWithSecurity && Dt.Rows[ x ][
															"SecurityLevel" ].To_Byte( ) > Tv.UpdateLvl )
															Tv.Rows[ x ].ReadOnly = iGBool.True;
													}
												}
												else if ( CI.StringParametr7.Length > 0 )
												{
													Tv.Cells[ x, i ].Value = CI.StringParametr7;
													Tv.Rows[ x ].ReadOnly = iGBool.True;
													Tv.Cells[ x, i ].Style = TenInvTypes.
														lightGray_WhiteStyle;
												}

												if ( OtherIsNewRows )
												{
													Tv.Rows[ x ].Tag = Dt.Rows[ x ][ Tv.RecordGuideField ].ToString( );
													Tv.SetRowLoaded( x ,Tv.Rows[ x ].Tag.ToString( ) );
												}
											}
										}
									}
									else if ( !Functions.NoText( CI.StringParametr5 ) )
									{
										// Both names must be columns of Dt, because IndexOf
										// returns -1 for a missing name and indexing a DataRow
										// with -1 throws. No security or visibility step runs in
										// this mode.
										int TextIndex = Dt.Columns.IndexOf( CI.StringParametr5 );
										int ValueIndex = Dt.Columns.IndexOf( S );

										for ( int x = 0 ; x < Dt.Rows.Count ; x++ )
										{
											Tv.Cells[ x, i ].AuxValue = Dt.Rows[ x ][ ValueIndex ];
											Tv.Cells[ x, i ].Value = Dt.Rows[ x ][ TextIndex ];

											if ( OtherIsNewRows )
											{
												Tv.Rows[ x ].Tag = Dt.Rows[ x ][ Tv.RecordGuideField ].ToString( );
												Tv.SetRowLoaded( x ,Tv.Rows[ x ].Tag.ToString( ) );
											}
										}
									}
									break;
								case XtrColType.ReadOnlyFunction:
									string FieldName = S;
									bool cb = true;
									// boxVisible is true only when BalanceInfo is set and either
									// the column named by its Value2 or the column under the
									// string-table key exists and is visible.
									bool boxVisible = Tv.BalanceInfo.HasValue
										   && ( ( Tv.Cols.KeyExists( Tv.BalanceInfo.Value.Value2 ) && Tv.Cols[ Tv.BalanceInfo.Value.Value2 ].Visible )
										        || ( Tv.Cols.KeyExists( StringTable.StringTable.GetString2( 182056 ) ) && Tv.Cols[ StringTable.StringTable.GetString2( 182056 ) ].Visible ) );

									// With BalanceInfo set but neither of those columns visible,
									// this column is left empty.
									if ( Tv.BalanceInfo.HasValue && !boxVisible ) break;
									
									// With a source prefix, the shown field becomes prefix plus
									// StringParametr3, and setting cb false turns on the security
									// check. Without a prefix, the column's own field is shown to
									// non-admins unchecked.
									if ( !Functions.NoText( CI.SourceNameInShowStatement ) )
									{
										FieldName = CI.SourceNameInShowStatement + CI.StringParametr3;
										cb = false;
									}

									// A FieldName absent from Dt leaves the column empty instead
									// of throwing.
									if ( Dt.Columns.IndexOf( FieldName ) > -1 )
									{
										if ( Admin )
											for ( int x = 0 ; x < Dt.Rows.Count ; x++ )
											{
												Tv.Cells[ x, i ].Value = Dt.Rows[ x ][ FieldName ];

												if ( IsFrist )
												{
													Tv.Rows[ x ].Visible = true;
													if ( Tv.LoadWithSecurity && Dt.Rows[ x ][
														"SecurityLevel" ].To_Byte( ) > Tv.UpdateLvl )
														Tv.Rows[ x ].ReadOnly = iGBool.True;
												}

												if ( OtherIsNewRows )
												{
													Tv.Rows[ x ].Tag = Dt.Rows[ x ][ Tv.RecordGuideField ].ToString( );
													Tv.SetRowLoaded( x ,Tv.Rows[ x ].Tag.ToString( ) );
												}

												// Rows whose Value2 field is numerically less than
												// their Value3 field get the silver style, for
												// example 2 against 5. Equal values keep the default
												// style.
												if (boxVisible
														&& Functions.CNumber( Dt.Rows[ x ][ Tv.BalanceInfo.Value.Value2 ] )
														< Functions.CNumber( Dt.Rows[ x ][
															Tv.BalanceInfo.Value.Value3 ] ) )
													Tv.Rows[ x ].CellStyle = TenInvTypes.
                                                        silver_WhiteStyle;
											}
										else
										{
											SL = DatabaseValues.CardSecurityLevel( CI.CardType );

											for ( int x = 0 ; x < Dt.Rows.Count ; x++ )
											{
												if ( cb || SL >= Functions.CInt(
													Dt.Rows[ x ][ CI.SourceNameInShowStatement + "SecurityLevel" ] ) )
													Tv.Cells[ x, i ].Value = Dt.Rows[ x ][ FieldName ];
												else
												{
													Tv.Cells[ x, i ].Value = TermSFields;
													IsReadOnlyF = true;
												}

												if ( IsFrist )
												{
													Tv.Rows[ x ].Visible = true;
													if ( Tv.LoadWithSecurity && Dt.Rows[ x ][
														"SecurityLevel" ].To_Byte( ) > Tv.UpdateLvl )
														Tv.Rows[ x ].ReadOnly = iGBool.True;
												}

												if ( OtherIsNewRows )
												{
													Tv.Rows[ x ].Tag = Dt.Rows[ x ][ Tv.RecordGuideField ].ToString( );
													Tv.SetRowLoaded( x ,Tv.Rows[ x ].Tag.ToString( ) );
												}

												if ( boxVisible && Functions.CNumber( Dt.Rows[ x ][ Tv.BalanceInfo.Value.Value2 ] )
													< Functions.CNumber( Dt.Rows[ x ][
													Tv.BalanceInfo.Value.Value3 ] ) )
													Tv.Rows[ x ].CellStyle = TenInvTypes.
                                                        silver_WhiteStyle;
											}
										}
									}
									break;
								case XtrColType.Number:
								case XtrColType.NumberView:
								case XtrColType.SearchNumber:

									// The BalanceInfo Value2 column is skipped when it is hidden,
									// and other numeric columns load regardless.
									if ( Tv.BalanceInfo.HasValue
										&& !Tv.Cols[ Tv.BalanceInfo.Value.Value2 ].Visible
										&& S == Tv.BalanceInfo.Value.Value2 ) break;

									for ( int x = 0 ; x < Dt.Rows.Count ; x++ )
									{
										// The grid's own indexer takes the column index first and
										// the row second, the reverse of Cells[row, column].
										Tv[ i, x ] = Dt.Rows[ x ][ S ];

										if ( IsFrist )
										{
											Tv.Rows[ x ].Visible = true;
											if ( Tv.LoadWithSecurity && Dt.Rows[ x ][
												"SecurityLevel" ].To_Byte( ) > Tv.UpdateLvl )
												Tv.Rows[ x ].ReadOnly = iGBool.True;
										}

										if ( OtherIsNewRows )
										{
											Tv.Rows[ x ].Tag = Dt.Rows[ x ][ Tv.RecordGuideField ].ToString( );
											Tv.SetRowLoaded( x ,Tv.Rows[ x ].Tag.ToString( ) );
										}
									}
									if ( OtherIsNewRows ) OtherIsNewRows = false;
									break;
								case XtrColType.ItemUnit:
									for ( int x = 0 ; x < Dt.Rows.Count ; x++ )
									{
										// Display text comes from the source-prefixed field, while
										// AuxValue keeps the column's own field. For example,
										// prefix "Unit" with key "Id" reads "UnitId" for display.
										Tv.Cells[ x, i ].Value = Dt.Rows[ x ][
											CI.SourceNameInShowStatement + S ];
										Tv.Cells[ x, i ].AuxValue = Dt.Rows[ x ][ S ];

										if ( IsFrist )
										{
											Tv.Rows[ x ].Visible = true;
											if ( Tv.LoadWithSecurity && Dt.Rows[ x ][
												"SecurityLevel" ].To_Byte( ) > Tv.UpdateLvl )
												Tv.Rows[ x ].ReadOnly = iGBool.True;
										}

										if ( OtherIsNewRows )
										{
											Tv.Rows[ x ].Tag = Dt.Rows[ x ][ Tv.RecordGuideField ].ToString( );
											Tv.SetRowLoaded( x ,Tv.Rows[ x ].Tag.ToString( ) );
										}
									}
									break;
								case XtrColType.TimeAndDate:
									for ( int x = 0 ; x < Dt.Rows.Count ; x++ )
									{
										if ( !Functions.NoText( Dt.Rows[ x ][ S ] ) )
										{
											// A non-empty field must hold a DateTime because it is
											// cast directly. The raw value is kept in AuxValue.
											// This type has no visibility or row-security step.
											Tv.Cells[ x, S ].Value = Functions.DateTimeToString(
												(DateTime)Dt.Rows[ x ][ S ] );
											Tv.Cells[ x, S ].AuxValue = Dt.Rows[ x ][ S ];
										}

										if ( OtherIsNewRows )
										{
											Tv.Rows[ x ].Tag = Dt.Rows[ x ][ Tv.RecordGuideField ].ToString( );
											Tv.SetRowLoaded( x ,Tv.Rows[ x ].Tag.ToString( ) );
										}
									}
									if ( OtherIsNewRows ) OtherIsNewRows = false;
									break;
								case XtrColType.Date:
								case XtrColType.DateView:
								case XtrColType.TimeOnly:
									for ( int x = 0 ; x < Dt.Rows.Count ; x++ )
									{
										if ( !Functions.NoText( Dt.Rows[ x ][ S ] ) )
										{
											iGCell Cell = Tv.Cells[ x, S ];
											DateTime Val=(DateTime)Dt.Rows[ x ][ S ];

											// CI.StringParametr1 is used as a DateTime format
											// string, so "HH:mm" shows 14:05 for five past two in
											// the afternoon.
											Cell.Value = Val.ToString( CI.StringParametr1 );
											Tv.Cells[ x, S ].AuxValue = Dt.Rows[ x ][ S ];
										}

										if ( IsFrist )
										{
											Tv.Rows[ x ].Visible = true;
											if ( Tv.LoadWithSecurity && Dt.Rows[ x ][
												"SecurityLevel" ].To_Byte( ) > Tv.UpdateLvl )
												Tv.Rows[ x ].ReadOnly = iGBool.True;
										}

										if ( OtherIsNewRows )
										{
											Tv.Rows[ x ].Tag = Dt.Rows[ x ][ Tv.RecordGuideField ].ToString( );
											Tv.SetRowLoaded( x ,Tv.Rows[ x ].Tag.ToString( ) );
										}
									}
									if ( OtherIsNewRows ) OtherIsNewRows = false;
									break;
								case XtrColType.Text:
								case XtrColType.Script:
								case XtrColType.Formula:
								case XtrColType.XmlByPOPUP:
									for ( int x = 0 ; x < Dt.Rows.Count ; x++ )
									{
										// All four types are stored as strings converted by
										// CString.
										Tv[ i, x ] = Functions.CString( Dt.Rows[ x ][ S ] );

										if ( IsFrist )
										{
											Tv.Rows[ x ].Visible = true;
											if ( Tv.LoadWithSecurity && Dt.Rows[ x ][
												"SecurityLevel" ].To_Byte( ) > Tv.UpdateLvl )
												Tv.Rows[ x ].ReadOnly = iGBool.True;
										}

										if ( OtherIsNewRows )
										{
											Tv.Rows[ x ].Tag = Dt.Rows[ x ][ Tv.RecordGuideField ].ToString( );
											Tv.SetRowLoaded( x ,Tv.Rows[ x ].Tag.ToString( ) );
										}
									}
									break;
								case XtrColType.CheckBox:
									for ( int x = 0 ; x < Dt.Rows.Count ; x++ )
									{
										// Stored as the bool from CBoolean. No visibility or
										// row-security step runs for check boxes.
										Tv.Cells[ x, S ].Value = Functions.CBoolean( Dt.Rows[ x ][ S ] );

										if ( OtherIsNewRows )
										{
											Tv.Rows[ x ].Tag = Dt.Rows[ x ][ Tv.RecordGuideField ].ToString( );
											Tv.SetRowLoaded( x ,Tv.Rows[ x ].Tag.ToString( ) );
										}
									}
									break;
								case XtrColType.MultiChoices:
									{
										iGDropDownList DIZ = ( iGDropDownList )Tv.Cols[ i ].CellStyle.DropDownControl;

										int Index = 0;

										for ( int x = 0 ; x < Dt.Rows.Count ; x++ )
										{
											// The stored integer is matched against each drop-down
											// item's ImageIndex, not its Value. The first match
											// supplies the display value and the item itself goes
											// into AuxValue, so 3 selects the item with image 3.
											// Zero or a negative number leaves the cell empty, and
											// rows are not tagged here.
											Index = Functions.CInt( Dt.Rows[ x ][ S ] );

											if ( Index > 0 )
											{
												foreach ( iGDropDownListItem item in DIZ.Items )
												{
													if ( item.ImageIndex == Index )
													{
														Tv.Cells[ x, S ].Value = item.Value;
														Tv.Cells[ x, S ].AuxValue = item;
														break;
													}
												}
											}
										}
									}
									break;
								case XtrColType.Como:
									if ( Tv.Cols[ i ].CellStyle.DropDownControl != null )
									{
										iGDropDownList DIZ = ( iGDropDownList )Tv.Cols[ i ].CellStyle.DropDownControl;

										// Values maps each item's Value, as a string, to its Text,
										// so stored codes are shown as captions.
										TowStringsValueCollection Values = new TowStringsValueCollection( );

										foreach (
											iGDropDownListItem item in DIZ.Items )
											Values.Items.Add( new TowStringsValue(
												Functions.CString( item.Value ), item.Text ) );

										// When the column has an ImageList, Dv maps each item's
										// integer value to its image index for the cell icon.
										bool Hv = Tv.Cols[ S ].CellStyle.ImageList != null;

										TowIntValueCollection Dv = new TowIntValueCollection( );
										if ( Hv )
										{
											foreach (
												iGDropDownListItem item in DIZ.Items )
												Dv.Items.Add( new IntAndInt(
													Functions.CInt( item.Value ), item.ImageIndex
													));
										}

										for ( int x = 0 ; x < Dt.Rows.Count ; x++ )
										{
											// The row's stored code is looked up by Value1. The
											// caption goes to Value and the code to AuxValue.
											TowStringsValue t = Values.GetByValue1(
												Functions.CString( Dt.Rows[ x ][ S ] ) );

											Tv.Cells[ x, S ].Value = t.Value2;
											Tv.Cells[ x, S ].AuxValue = t.Value1;

											if ( Hv )
											{
												Tv.Cells[ x, S ].ImageIndex = Dv[
													Functions.CInt( t.Value1 ) ];
											}

											if ( OtherIsNewRows )
											{
												Tv.Rows[ x ].Tag = Dt.Rows[ x ][ Tv.RecordGuideField ].ToString( );
												Tv.SetRowLoaded( x ,Tv.Rows[ x ].Tag.ToString( ) );
											}
										}
										if ( OtherIsNewRows ) OtherIsNewRows = false;
									}
									break;
								case XtrColType.TowValues:
									for ( int x = 0 ; x < Dt.Rows.Count ; x++ )
									{
										Tv.Cells[ x, S ].Value = Dt.Rows[ x ][ S ];
										// AuxValue comes from a second field named by
										// StringParametr1.
										Tv.Cells[ x, S ].AuxValue = Dt.Rows[ x ][ CI.StringParametr1 ];
									}
									break;
								case XtrColType.Color:
									for ( int x = 0 ; x < Dt.Rows.Count ; x++ )
									{
										// Zero leaves the cell untouched.
										if ( Functions.CInt( Dt.Rows[ x ][ S ] ) != 0 )
											Tv[ S, x ] = Functions.CInt( Dt.Rows[ x ][ S ] );
									}
									break;
								case XtrColType.Image:
									for ( int x = 0 ; x < Dt.Rows.Count ; x++ )
									{
										// Only byte-array fields are converted, and DBNull leaves
										// the cell empty. The "EXIST" marker is set only when
										// CImage returns something.
										if ( Dt.Rows[ x ][ S ] is byte[] )
										{
											Tv.Cells[ x, S ].AuxValue = Functions.CImage( Dt.Rows[ x ][ S ] );

											if ( Tv.Cells[ x, S ].AuxValue != null )
												Tv.Cells[ x, S ].Value = "EXIST";
										}
									}
									break;
								case XtrColType.Attachment:
									for ( int x = 0 ; x < Dt.Rows.Count ; x++ )
									{
										if ( Dt.Rows[ x ][ S ] is byte[] )
										{
											// Raw bytes are kept in AuxValue, and the cell shows
											// only a marker text.
											Tv.Cells[ x, S ].Value = "CELL_HAS_FILE";

											Tv.Cells[ x, S ].AuxValue = ( byte[] )Dt.Rows[ x ][ S ];
										}
									}
									break;
								case XtrColType.DataForm:
									string Caption = ProgramLanguage.Term( "Form" );

									for ( int x = 0 ; x < Dt.Rows.Count ; x++ )
									{
										// DataRow returns DBNull.Value rather than null, so this
										// test passes for every row. A null result from
										// GetDataFromString is what clears the caption.
										if ( Dt.Rows[ x ][ S ] != null )
										{
											Tv.Cells[ x, S ].Value = Caption;

											Tv.Cells[ x, S ].AuxValue = JSonClass.GetDataFromString(
												"JASON", Dt.Rows[ x ][ S ] );

											if ( Tv.Cells[ x, S ].AuxValue == null )
												Tv.Cells[ x, S ].Value = null;
										}

									}
									break;
							}
						}
						else
						{
							// A fixed ReplaceValue hides the data: every loaded row shows that
							// text, has no AuxValue and becomes read-only.
							for ( int x = 0 ; x < Dt.Rows.Count ; x++ )
							{
								Tv.Cells[ x, i ].Value = CI.ReplaceValue;
								Tv.Cells[ x, i ].AuxValue = null;
								Tv.Rows[ x ].ReadOnly = iGBool.True;

								if ( OtherIsNewRows )
								{
									Tv.Rows[ x ].Tag = Dt.Rows[ x ][ Tv.RecordGuideField ].ToString( );
									Tv.SetRowLoaded( x ,Tv.Rows[ x ].Tag.ToString( ) );
								}
							}
						}
						// After the first qualifying column, whatever its type, the row-tagging
						// and visibility flags are cleared.
						if ( OtherIsNewRows ) OtherIsNewRows = false;
						if ( IsFrist ) IsFrist = false;
					}
			}

			// Called once, after every column has been filled.
			Tv.SetDataLoaded( Dt );
            if (Tv.ActiveNewRowEvent)
                Tv.RefreshGrid();

			// Any masked field disables both Update and Delete on a FormDataEntryDalratra. Other
			// form types are left unchanged.
			if ( IsReadOnlyF )
			{
				if ( Tv.MyForm is FormDataEntryDalratra )
				{
					( ( FormDataEntryDalratra )Tv.MyForm ).BtnUpdate.Enabled =
						( ( FormDataEntryDalratra )Tv.MyForm ).BtnDelete.Enabled = false;
				}
			}

			Tv.InShow = false;
		}

	}
}
