/*
 * Configures an auto-saving grid for one card from database metadata. The constructor reads the
 * card's main code to pick a card type, and that type decides which table the grid saves to, its
 * main field, and the key or extra values stamped on saved rows. It then loads the column
 * definitions for the card, makes type-specific column and filter changes, and restores the grid's
 * saved style. Finally, it loads per-card SQL commands keyed by event code and hooks them to the
 * grid's row insert, update and delete events. Each command has the affected row key substituted
 * in before it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public class AutoGridGritTool
    {
        GridLoader Dal;
        List<TowStringsValue> Values;
        XtrAutoSaveGrid TGrid1 = null;
        /// <summary>
        /// Card type read from Cards.MMainCode; both switches in the constructor branch on it.
        /// </summary>
        ICardType MCardType = 0;
        string CardID = "";
        /// <summary>
        /// Despite its name, this holds a different value per card type: a pay type, an archive
        /// name id, or the card's own id column value.
        /// </summary>
        string PayType = "";
        /// <summary>
        /// Built only for archive cards, as an and-joined list of property name/value pairs.
        /// </summary>
        string Condition = "";
        /// <summary>
        /// Event code to SQL command pairs for this card; filled by StartLocalEvents.
        /// </summary>
        public IntAndStringCollection LocalEvents;
        public AutoGridGritTool(XtrAutoSaveGrid argGrid, string CardID)
        {
            this.CardID = "";
            PayType = "";
            Condition = "";
            TGrid1 = argGrid;
            this.CardID = CardID;
            // The card type comes first because every later step branches on it.
            MCardType = (ICardType)(int)Functions.GetNumber("Select MMainCode From Cards Where CardID='" + SqlText(CardID) + "'", DataAccessingType.MainData);
            Values = new List<TowStringsValue>();
            // When no Cards row matches, the whole table and column setup is skipped, but the
            // event hookup, window key, style load and local events below still run.
            TBReader r = Functions.GetTBReader("Select * From Cards Where CardID='" + SqlText(CardID) + "'", DataAccessingType.MainData);
            Dal = new GridLoader(TGrid1);
            if (r.Read())
            {
                switch (MCardType)
                {
                    case ICardType.Users:
                        // For users, rows are keyed by UserID, and loading is filtered to the
                        // user's pay type through ExtraDataCondition.
                        TGrid1.SaveinTable="Users";
                        TGrid1.RecordGuideField="UserID";
                        PayType= Functions.GetString("Select PayType from Users Where UserID='"+SqlText(CardID)+"'",DataAccessingType.MainData);
                        TGrid1.ExtraDataCondition="PayType='"+SqlText(PayType)+"'";
                        break;
                    case ICardType.AgentsCards:
                        TGrid1.SaveinTable="AgentsCards";
                        PayType= Functions.GetString("Select PayType from AgentsCards Where CardID='"+SqlText(CardID)+"'",DataAccessingType.MainData);
                        // When the pay type is blank, no main field or extra value is set, so
                        // saves are not tied to a pay type.
                        if(!PayType.NoText())
                        {
                            TGrid1.MainField="PayType";
                            TGrid1.ExtraValuesToSave.Add(new ObjectValue(ValueType.Text, "PayType", PayType));
                        }
                        break;
                    case ICardType.ArchiveCards:
                        TGrid1.SaveinTable="ArchiveCards";
                        PayType= Functions.GetString("Select ArchiveNameID from ArchiveCards Where CardID='"+SqlText(CardID)+"'",DataAccessingType.MainData);
                        if(!PayType.NoText())
                        {
                            TGrid1.MainField="ArchiveNameID";
                            TGrid1.ExtraValuesToSave.Add(new ObjectValue(ValueType.Text, "ArchiveNameID", PayType));
                        }
                        break;
                    case ICardType.Items:
                        TGrid1.SaveinTable="Items";
                        TGrid1.MainField="ItemID";
                        // The column name read from Cards is MainField itself, so the card row's
                        // ItemID value becomes the fixed key written with every saved row.
                        PayType = Functions.GetString("Select " + TGrid1.MainField + " From Cards Where CardID='" + SqlText(CardID) + "'", DataAccessingType.MainData);
                        TGrid1.KeysToSave.Add(new TowStringsValue(TGrid1.MainField, PayType));
                        break;
                    case ICardType.Projects:
                        TGrid1.SaveinTable="Projects";
                        TGrid1.MainField="ProjectID";
                        PayType = Functions.GetString("Select " + TGrid1.MainField + " From Cards Where CardID='" + SqlText(CardID) + "'", DataAccessingType.MainData);
                        TGrid1.KeysToSave.Add(new TowStringsValue(TGrid1.MainField, PayType));
                        break;
                    case ICardType.Branches:
                        TGrid1.SaveinTable="Branches";
                        TGrid1.MainField="BranchID";
                        PayType = Functions.GetString("Select " + TGrid1.MainField + " From Cards Where CardID='" + SqlText(CardID) + "'", DataAccessingType.MainData);
                        TGrid1.KeysToSave.Add(new TowStringsValue(TGrid1.MainField, PayType));
                        break;
                    case ICardType.CostCenters:
                        TGrid1.SaveinTable="CostCenters";
                        TGrid1.MainField="CostCenterID";
                        PayType = Functions.GetString("Select " + TGrid1.MainField + " From Cards Where CardID='" + SqlText(CardID) + "'", DataAccessingType.MainData);
                        TGrid1.KeysToSave.Add(new TowStringsValue(TGrid1.MainField, PayType));
                        break;
                    case ICardType.NormalAccounts:
                    case ICardType.AllAccounts:
                        TGrid1.SaveinTable="Accounts";
                        TGrid1.MainField="AccountID";
                        PayType = Functions.GetString("Select " + TGrid1.MainField + " From Cards Where CardID='" + SqlText(CardID) + "'", DataAccessingType.MainData);
                        TGrid1.KeysToSave.Add(new TowStringsValue(TGrid1.MainField, PayType));
                        break;
                    case ICardType.Category:
                        TGrid1.SaveinTable = "Categores";
                        TGrid1.MainField = "CategoryID";
                        PayType = Functions.GetString("Select " + TGrid1.MainField + " From Cards Where CardID='" + SqlText(CardID) + "'", DataAccessingType.MainData);
                        TGrid1.KeysToSave.Add(new TowStringsValue(TGrid1.MainField, PayType));
                        break;
                    case ICardType.ItemsGroups:
                        TGrid1.SaveinTable="Groups";
                        TGrid1.MainField="GroupID";
                        PayType = Functions.GetString("Select " + TGrid1.MainField + " From Cards Where CardID='" + SqlText(CardID) + "'", DataAccessingType.MainData);
                        TGrid1.KeysToSave.Add(new TowStringsValue(TGrid1.MainField, PayType));
                        break;
                    case ICardType.EntryBills:
                        TGrid1.SaveinTable="EntryBills";
                        TGrid1.MainField="GroupID";
                        PayType = Functions.GetString("Select " + TGrid1.MainField + " From Cards Where CardID='" + SqlText(CardID) + "'", DataAccessingType.MainData);
                        TGrid1.KeysToSave.Add(new TowStringsValue(TGrid1.MainField, PayType));
                        break;
                }
                // Only columns marked Available=1 are loaded. The second switch reads TGrid1.Cols
                // and Dal.AutoValueCols, so it must come after this call.
                Dal.PrepareGrid("Select * From GridCols Where CardID='" + SqlText(CardID) + "' and Available=1", DatabaseVoids.LastOpenedForm);
                Condition = "";
                switch (MCardType)
                {
                    case ICardType.AgentsCards:
                        // The search column is added only when the loaded definitions lack
                        // AccountID, so the same key is never added twice.
                        if (!TGrid1.Cols.KeyExists("AccountID")) TGrid1.AddSearchColumn("AccountID", "PayName", false, ICardType.NormalAccounts);
                        break;
                    case ICardType.ArchiveCards:
                        TBReader w = Functions.GetTBReader("Select PropertyName,PropertyValue From Properties Where CardID='" + SqlText(CardID) + "'", DataAccessingType.MainData);
                        while (w.Read())
                        {
                            // The length test skips the joiner on the first pair. With Color=Red
                            // then Size=L, Condition becomes PropertyName='Color' and
                            // PropertyValue='Red' and PropertyName='Size' and PropertyValue='L'.
                            if (Condition.Length > 2) Condition = Condition + " and ";
                            Condition = Condition + "PropertyName='" + SqlText(w.GetString("PropertyName")) + "' and PropertyValue='" + SqlText(w.GetString("PropertyValue")) + "'";
                            // Each property also becomes an extra text value saved with every row.
                            // It joins any ArchiveNameID value added in the first switch.
                            TGrid1.ExtraValuesToSave.Add(new ObjectValue(ValueType.Text, w.GetString("PropertyName"), w.GetString("PropertyValue")));
                        }

                        // For each auto-value column, a filter over all extra values is appended
                        // to the column's AutoNewValue query.
                        foreach (TowStringsValue l in Dal.AutoValueCols)
                        {
                            iGCol Co = TGrid1.Cols[l.Value1];
                            // Assumes each auto-value column's Tag holds an XtrColInformations;
                            // the updated copy is written back to the Tag at the end of the loop.
                            XtrColInformations Inf = (XtrColInformations)Co.Tag;
                            string FC = "";
                            foreach (ObjectValue t in TGrid1.ExtraValuesToSave)
                            {
                                if (FC.Length > 0) FC = FC + " and ";
                                // Example with SaveinTable ArchiveCards and extra value
                                // ArchiveNameID=A1: ArchiveCards.PropertyName ='ArchiveNameID' and
                                // ArchiveCards.PropertyValue='A1'.
                                FC = FC + TGrid1.SaveinTable + ".PropertyName ='" + t.Name + "' and " + TGrid1.SaveinTable + ".PropertyValue=";
                                switch (t.ValueType)
                                {
                                    case ValueType.Number:
                                        // Number values are appended unquoted; other non-date
                                        // values are quoted and escaped.
                                        FC = FC + Functions.CString(t.Value);
                                        break;
                                    case ValueType.Date:
                                        // A date value clears everything built so far, including
                                        // earlier pairs, and the next value starts a fresh clause.
                                        FC = "";
                                        break;
                                    default:
                                        FC = FC + "'" + SqlText(Functions.CString(t.Value)) + "'";
                                        break;
                                }
                            }
                            // The Where clause is added only when some text remains. If the list
                            // is empty or ends on a date, AutoNewValue is left unchanged.
                            if (FC.Length > 1) FC = " Where (" + FC + ")";
                            Inf.AutoNewValue = Inf.AutoNewValue + FC;
                            Co.Tag = Inf;
                        }   
                        break;
                }
                XtrGridTools.CheckShowStatement(TGrid1);   
            }
            // Both cell handlers are attached only when the loader reported auto-value columns.
            if (Dal.AutoValueCols.Count > 0)
            {
                TGrid1.BeforeCellValueChange+=new CellEventHandler(TGrid1_BeforeCellValueChange);
                TGrid1.NewRowAdded+=new RowEventHandler(TGrid1_NewRowAdded);
            }
            // The key is set before LoadStyle runs and combines grid name and card id. A grid G1
            // on card 7 gets G1.7, so each grid/card pair has its own key.
            TGrid1.WindowKey=TGrid1.Name+"."+CardID;
            TGrid1.LoadStyle();
            StartLocalEvents();
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal; ab'c becomes
        /// ab''c. Null input returns null.
        /// </summary>
        private static string SqlText(string arg)
        {
            return arg == null ? null : arg.Replace("'", "''");
        }

        #region Local Events
        private void StartLocalEvents()
        {
            LocalEvents = new IntAndStringCollection();
            TBReader r= Functions.GetTBReader("Select EventCode,Command From LocalEvents Where CardID='" + SqlText(CardID) + "'", DataAccessingType.MainData);
            while(r.Read()) LocalEvents.Items.Add(new IntAndString(r.GetInt("EventCode"),r.GetString("Command")));
            // The row handlers are attached only when the card has at least one stored command.
            if (LocalEvents.Items.Count > 0)
            {
                TGrid1.RowInsertedToData += new RowEventHandler(TGrid1_RowInsertedToData);
                TGrid1.RowUpdatedToData += new RowEventHandler(TGrid1_RowUpdatedToData);
                TGrid1.RowDeletedFromData += new RowEventHandler(TGrid1_RowDeletedFromData);
                TGrid1.RowWillBeInsertedToData+=new RowEventHandler(TGrid1_RowWillBeInsertedToData);
            }
        }

        void TGrid1_RowWillBeInsertedToData(XtrEnterDataGrid sender, RowEventArgs e)
        {
            // Code 0 runs before a row is inserted, 4 after an insert, 5 after an update and 2
            // after a delete.
            ExcuteEvent(GetCommand(0, e.RowKey));   
        }

        void TGrid1_RowDeletedFromData(XtrEnterDataGrid sender, RowEventArgs e)
        {
            ExcuteEvent(GetCommand(2, e.RowKey));   
        }

        void TGrid1_RowUpdatedToData(XtrEnterDataGrid sender, RowEventArgs e)
        {
            ExcuteEvent(GetCommand(5,e.RowKey));
        }

        void TGrid1_RowInsertedToData(XtrEnterDataGrid sender, RowEventArgs e)
        {
            ExcuteEvent(GetCommand(4, e.RowKey));   
        }

        private string GetCommand(int arg, string arg2)
        {
            // Looks up the stored command for the event code through the collection's indexer.
            string st = LocalEvents[arg];
            // Both placeholder spellings are replaced with the row key as a quoted, escaped
            // literal. A key O'Neil turns [Val] into 'O''Neil'.
            st = st.Replace("[Val]", "'" + SqlText(arg2) + "'").Replace("[Value]","'" + SqlText(arg2) + "'");
            return st;   
        }


        private void ExcuteEvent(string arg)
        {
            // The finished command text is passed as-is to Functions.ExcuteThis.
            Functions.ExcuteThis(arg);
        }

        #endregion

        private void TGrid1_BeforeCellValueChange(XtrEnterDataGrid sender, CellEventArgs e)
        {
        }

        private void TGrid1_NewRowAdded(XtrEnterDataGrid sender, RowEventArgs e)
        {
        }


    }
}
