/*
 * Imports a saved card design from XML into the database, and checks and adds the database columns
 * that the designed card's fields need. The import accepts a dataset only when one of its extended
 * properties matches the current user name plus a fixed suffix. It then writes one record per card
 * row, one record per matching property row, and further records for that property's child rows.
 * The field pass drops entries that need no change, lists the rest in a read-only grid and, once
 * the user accepts, adds each column by its value type and adds relations for search fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Controls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.SpControls;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Custumize
{
	public partial class FormDesigner : Dalratra.Controls.Forms.XtrForm 
	{
		#region Event handlers

		/// <summary>
		/// Runs only when cardType is None. Each later insert string is built by joining values
		/// with string-table separators, and FormatNumberValue and FormatTextValue supply the
		/// fallback for a missing column.
		/// </summary>
		private void OnImportClick(object sender, EventArgs e)
		{
			if (cardType != ICardType.None) return;
			System.Data.DataSet ds = Functions.ImportFromXml();
			// Both sides are upper-cased, so the user check ignores case. Any mismatch skips the
			// import and shows a message instead.
			if (string.Equals(Functions.CString(ds.ExtendedProperties[StringTable.StringTable.GetString2(6924)]).ToUpper(), string.Concat(UserName, StringTable.StringTable.GetString2(4275920)).ToUpper()))
			{
				// IndexOf returns -1 when the dataset lacks the table, so nothing is imported.
				if (ds.Tables.IndexOf(StringTable.StringTable.GetString2(13644)) > -1)
				{
					foreach (System.Data.DataRow r in ds.Tables[StringTable.StringTable.GetString2(13644)].Rows)
					{
						// A fresh GUID is made for every card row, so importing the same file
						// twice creates separate records and leaves existing ones untouched.
						string cardID = Guid.NewGuid().ToString();
						Functions.ExcuteThis(String.Concat(StringTable.StringTable.GetString2(2616), EscapeQuotes(DesignPath), StringTable.StringTable.GetString2(1378)));
						// Inserts the card record under code 33, using the new cardID, two numeric
						// columns of the row, DesignPath and add.Text.
						Functions.InsertValues(
							33, 
							StringTable.StringTable.GetString2(4341032), 
							String.Concat(StringTable.StringTable.GetString2(1378), cardID, StringTable.StringTable.GetString2(4984), FormatNumberValue(r, StringTable.StringTable.GetString2(14018)), StringTable.StringTable.GetString2(5020), EscapeQuotes(DesignPath), StringTable.StringTable.GetString2(4984), FormatNumberValue(r, StringTable.StringTable.GetString2(14058)), StringTable.StringTable.GetString2(5020), EscapeQuotes(add.Text), StringTable.StringTable.GetString2(1378)));

						System.Data.DataView propertyDV = new System.Data.DataView(ds.Tables[StringTable.StringTable.GetString2(13660)]);
						// Property rows are filtered by this card row's key. Doubling single
						// quotes keeps a value with an apostrophe from breaking the RowFilter
						// string literal.
						propertyDV.RowFilter = String.Concat(StringTable.StringTable.GetString2(166876), EscapeQuotes(Functions.CString(r[StringTable.StringTable.GetString2(6330)])), StringTable.StringTable.GetString2(1378));

						foreach (System.Data.DataRow prop in propertyDV.ToTable().Rows)
						{
							// Only property rows whose ControlType is -1 are written. Other
							// property rows are skipped.
							if (Functions.CInt(prop["ControlType"]) == -1)
							{
								// Because of the check above, the name written is always add.Name,
								// quoted and escaped, not the row's own name column.
								Functions.InsertValues(34, StringTable.StringTable.GetString2(14102), String.Concat(StringTable.StringTable.GetString2(1378), cardID, StringTable.StringTable.GetString2(4984),
									Functions.CInt(prop["ControlType"]) == -1 ? String.Concat(StringTable.StringTable.GetString2(1378), EscapeQuotes(add.Name), StringTable.StringTable.GetString2(1378)) : FormatTextValue(prop, StringTable.StringTable.GetString2(7278)),
									StringTable.StringTable.GetString2(5004), FormatNumberValue(prop, "ControlType"),
									StringTable.StringTable.GetString2(5004), FormatNumberValue(prop, StringTable.StringTable.GetString2(8452)),
									StringTable.StringTable.GetString2(5004), FormatTextValue(prop, StringTable.StringTable.GetString2(14228)),
									StringTable.StringTable.GetString2(5004), FormatTextValue(prop, StringTable.StringTable.GetString2(14244))));
								var cDataView = new System.Data.DataView(ds.Tables[StringTable.StringTable.GetString2(13676)]);
								// Child rows are matched on the numeric key of this property row.
								cDataView.RowFilter = String.Concat(StringTable.StringTable.GetString2(14358), Functions.CNumber(prop[StringTable.StringTable.GetString2(5704)]).ToString());
								// The counter is read once per property row and reused unchanged
								// for every child row inserted below.
								int cCounter = (int)Functions.GetNumber(StringTable.StringTable.GetString2(8082), DataAccessingType.Zero);


                                foreach (System.Data.DataRow cRow in cDataView.ToTable().Rows)
                                {
                                    // Inserts one child record under code 35, led by the counter
                                    // value.
                                    Functions.InsertValues(35, StringTable.StringTable.GetString2(14376), String.Concat(cCounter.ToString(),
                                        StringTable.StringTable.GetString2(5004),
                                        FormatTextValue(cRow, StringTable.StringTable.GetString2(7444)),
                                        StringTable.StringTable.GetString2(5004),
                                        FormatTextValue(cRow, "PropertyValue"),
                                        StringTable.StringTable.GetString2(5004),
                                        FormatTextValue(cRow, StringTable.StringTable.GetString2(7472)),
                                        StringTable.StringTable.GetString2(5004),
                                        FormatTextValue(cRow, StringTable.StringTable.GetString2(14546)),
                                        StringTable.StringTable.GetString2(5004),
                                        FormatNumberValue(cRow, StringTable.StringTable.GetString2(7504))));
                                }

							}
						}
						// Close is called inside the card-row loop, after this row's records have
						// been inserted.
						this.Close();
					}
				}
			}
			else Functions.MsgBox(StringTable.StringTable.GetString2(7600));
			
		}
		
		/// <summary>
		/// Returns the fallback string when the column does not exist. Otherwise it converts the
		/// value with CNumber and returns its ToString.
		/// </summary>
		private string FormatNumberValue(System.Data.DataRow r, string field)
		{
			if (r.Table.Columns.IndexOf(field) < 0) return StringTable.StringTable.GetString2(10162);
			else
			{
				var number = Functions.CNumber(r[field]);
				return number.ToString();
			}
		}

		/// <summary>
		/// A missing column and an empty value both give the same fallback. Otherwise the value is
		/// wrapped in delimiters, with any delimiters inside it replaced first, so the result can
		/// be spliced into an insert string.
		/// </summary>
		private string FormatTextValue(System.Data.DataRow dr, string field)
		{
			if (dr.Table.Columns.IndexOf(field) < 0) return StringTable.StringTable.GetString2(4992);
			else if (Functions.NoText(dr[field])) return StringTable.StringTable.GetString2(4992);
			else return String.Concat(StringTable.StringTable.GetString2(1378), dr[field].ToString().Replace(StringTable.StringTable.GetString2(1378), StringTable.StringTable.GetString2(8178)), StringTable.StringTable.GetString2(1378));
		}

		/// <summary>
		/// Doubles single quotes for SQL and RowFilter literals, so "it's" becomes "it''s". A null
		/// value is returned as null.
		/// </summary>
		private static string EscapeQuotes(string value)
		{
			return value == null ? value : value.Replace("'", "''");
		}


		/// <summary>
		/// Acts only when the toggle is now checked. Unchecking does nothing here.
		/// </summary>
		private void OnDesignToggleClick(object sender, EventArgs e)
		{
			if (designToggleButton.Checked)
			{
				SetPendingControl(new DesignGridBox());
				((DesignGridBox)GetPendingControl()).TempTable = cardType == ICardType.DialogWindow;
                
				DesignTools.StartDarwControl();
			}
		}

		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			// Answering yes saves through OnSaveDesign with closeButton as sender. e.Cancel is
			// never set, so closing continues whatever the answer.
			if (Functions.BooleanMessegeYesNo(StringTable.StringTable.GetString2(18796))) OnSaveDesign(closeButton, null);
		}

		private void OnPrepareFieldsClick(object sender, EventArgs e)
		{
			ValidateAndAddFields();
        }
        #endregion

        /// <summary>
        /// Gets the field list for add, removes entries that need no change, and shows the rest for
        /// confirmation before altering any tables.
        /// </summary>
        private void ValidateAndAddFields()
        {
            List<ThreeStringsTowInt> list = Functions.GetFieldsFor(add);
            string dbName = Functions.IsEmpty(DatabaseValues.GetCardSourceTable(add.CardType), add.SaveInTable);
            // A single reader built from dbName serves every lookup in the loop below.
            TBReader card = Functions.GetTBReader(String.Concat(StringTable.StringTable.GetString2(4341130), dbName, StringTable.StringTable.GetString2(4341286)), DataAccessingType.Text);

            // The loop runs backwards so that RemoveAt never shifts an entry still to be visited.
            // With five entries, removing index 3 leaves indexes 0 to 2 where they were.
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (Functions.NoText(list[i].Value1)) list.RemoveAt(i);
                else
                {
                    // When Value3 is blank, the entry is checked against the reader and dropped if
                    // the query returns any row. When Value3 is set, it is checked with a count
                    // query against that table instead, and dropped if the count is above zero.
                    if (Functions.NoText(list[i].Value3))
                    {
                        var table = card.GetTable(String.Concat(StringTable.StringTable.GetString2(4341322), EscapeQuotes(list[i].Value1), StringTable.StringTable.GetString2(1378)));
                        if (table != null && table.Rows.Count > 0) list.RemoveAt(i);
                    }
                    else if (Functions.GetNumber(String.Concat(StringTable.StringTable.GetString2(4341338), EscapeQuotes(list[i].Value1), StringTable.StringTable.GetString2(4341430), EscapeQuotes(list[i].Value3), StringTable.StringTable.GetString2(2094)), DataAccessingType.Text) > 0) list.RemoveAt(i);

                }
            }
            // The grid and the closing message appear only when some entries remain after
            // filtering.
            if (list.Count > 0)
            {
                var dt = new yDataTable();
                dt.AddColumn(StringTable.StringTable.GetString2(195136), StringTable.StringTable.GetString2(195136), OptionType.Text);
                dt.AddColumn(StringTable.StringTable.GetString2(202562), StringTable.StringTable.GetString2(929520), OptionType.Text);
                dt.AddColumn(StringTable.StringTable.GetString2(197106), StringTable.StringTable.GetString2(197106), OptionType.Text);
                for (int i = 0; i < list.Count; i++)
                {
                    // Columns hold Value2, Value1 and Value3, in the same order as list, so row i
                    // describes list[i].
                    dt[i, StringTable.StringTable.GetString2(195136)] = list[i].Value2;
                    dt[i, StringTable.StringTable.GetString2(202562)] = list[i].Value1;
                    dt[i, StringTable.StringTable.GetString2(197106)] = list[i].Value3;
                }

                SpDetailsColCollection cols = new SpDetailsColCollection();
                var col = cols.AddTextCol(StringTable.StringTable.GetString2(195136), StringTable.StringTable.GetString2(195136), true);
                col.ReadOnly = true;
                col = cols.AddTextCol(StringTable.StringTable.GetString2(202562), StringTable.StringTable.GetString2(929520), true);
                col.ReadOnly = true;
                // All three grid columns are read-only. The third passes false for the flag that
                // the first two set to true.
                col = cols.AddTextCol(StringTable.StringTable.GetString2(197106), StringTable.StringTable.GetString2(197106), false);
                col.ReadOnly = true;
                var f = Functions.EnterData(dt, cols, StringTable.StringTable.GetString2(4341530));
                // Columns are added only when the user accepts the grid.
                if (f.Accepted)
                {
                    string table = ""; string field = "";
                    foreach (var l in list)
                    {
                        // An entry without its own table falls back to dbName.
                        table = Functions.IsEmpty(l.Value3, dbName);
                        field = l.Value1;
                        // Number1 picks the column definition passed to CheckAndAddColumn. Value
                        // types not listed here add nothing.
                        switch ((ValueType)l.Number1)
                        {
                            case ValueType.Text:
                                // A server version of 10 or higher selects a different text column
                                // definition.
                                if (DatabaseProperties.ServerVersion >= 10)
                                    Functions.CheckAndAddColumn(field, table, StringTable.StringTable.GetString2(4341622));
                                else Functions.CheckAndAddColumn(field, table, StringTable.StringTable.GetString2(4341662));
                                break;
                            // The Number and CheckBox definitions embed the table and field names
                            // in the definition string.
                            case ValueType.Number: Functions.CheckAndAddColumn(field, table, StringTable.StringTable.GetString2(4341702) + table + StringTable.StringTable.GetString2(8192) + field + StringTable.StringTable.GetString2(2060668)); break;
                            case ValueType.CheckBox: Functions.CheckAndAddColumn(field, table, StringTable.StringTable.GetString2(4341770) + table + StringTable.StringTable.GetString2(8192) + field + StringTable.StringTable.GetString2(2060668)); break;
                            case ValueType.Image: Functions.CheckAndAddColumn(field, table, StringTable.StringTable.GetString2(869346)); break;
                            case ValueType.Date: Functions.CheckAndAddColumn(field, table, StringTable.StringTable.GetString2(2060698)); break;
                            case ValueType.Search:
                                // A relation is added only when CheckAndAddColumn returns false
                                // for the search column.
                                if (!Functions.CheckAndAddColumn(field, table, StringTable.StringTable.GetString2(2058312)))
                                {
                                    // Number2 is cast to the referenced card type, and a relation
                                    // is made only for a positive source table number.
                                    int refTable = DatabaseValues.GetCardSourceTableNumber((ICardType)l.Number2);
                                    if (refTable > 0)
                                    {
                                        int refNumber = (int)EnCoding.Val(table);
                                        ICardType _CType = ICardType.None;
                                        // Source table 13 uses the Users card type for the default
                                        // ID field. Every other table uses None.
                                        if (refTable == 13) _CType = ICardType.Users;
                                        // The cast truncates the OLE Automation date to a whole
                                        // day count, so noon and midnight of the same day give the
                                        // same value.
                                        Functions.AddRelation(refTable, refNumber, DatabaseValues.DefaultCardIDField(_CType), field, RelationType.Normal, (int)DateTime.Now.ToOADate());
                                    }
                                }
                                break;
                        }
                    }
                }
                // Shown after the grid is closed, whether or not the user accepted it.
                Functions.MsgBox(StringTable.StringTable.GetString2(93550));
            }


        }
    }


}
