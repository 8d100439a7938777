/*
 * Turns a record being saved from a data-entry form, or one row of an auto-save grid, into a
 * yDataSet and writes it as a timestamped XML file in an offline folder. GetCardData builds the
 * set. The first table is an info table holding user, group, target table, guide field, guide
 * value and title, and the data tables after it come from keys, extra values, form controls and
 * related buttons. ExportData may first run PrepareCardData to export dependent account or user
 * records. It then writes the info table as XML attributes, removes it, and writes each non-empty
 * remaining table row by row, plus any event statements for the form. The instance holds the
 * offline folder read at construction, a flag set when a form save starts, and a cache of card
 * forms opened for dependent exports.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Drawing;
using TenTec.Windows.iGridLib;
using DataStore;
using Dalratra.Controls.Explorer;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Forms.DataEntry;
using Dalratra.Forms.DataEntry.Accounting;
using Dalratra.Forms.DataEntry.Warehouses;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.EnterDataXtra;
using static Dalratra.Controls.EnterDataXtra.XtrRadioButton;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
using TALNEVAN.EmployeeController;


namespace Dalratra.Classes.Database
{
    /// <summary>
    /// Reads the offline folder only in its constructor, so a change to
    /// OfflineStaticTools.LocationForSave afterwards is seen only by a new instance.
    /// </summary>
    public class OffliceDataMethods
    {

        /// <summary>
        /// True when the constructor found a non-empty offline folder. ExportData does not consult
        /// it; it is only exposed through ReadyForWork.
        /// </summary>
        private bool _ReadyForWork;


        /// <summary>
        /// Default destination folder. ExportData uses it when ForLoc is empty and creates it on
        /// every export.
        /// </summary>
        private string _OfflineAppFolder;

        /// <summary>
        /// Set to true by DataRecordInsert, DataRecordUpdate and DataRecordDelete and assigned
        /// false only in the constructor. After the first form save it therefore stays true for the
        /// life of the instance, including saves nested through PrepareCardData.
        /// </summary>
        private bool _SavingData;
        public bool SavingData
        {
            get { return _SavingData; }
        }


        /// <summary>
        /// Lazily created cache of card forms opened by GetCardForm, looked up by DataCardType, so
        /// a dependent card form is built and prepared once and then reused by later exports.
        /// </summary>
        private List<DataForm> _CardForms;




        /// <summary>
        /// Resets every field, then reads the offline folder once; ReadyForWork follows from
        /// whether that path has text according to Functions.NoText.
        /// </summary>
        public OffliceDataMethods()
        {

            _ReadyForWork = false;
            _OfflineAppFolder = "";
            _SavingData = false;
            _CardForms = null;

            _OfflineAppFolder = OfflineStaticTools.LocationForSave; 
            
           
            _ReadyForWork= !Functions.NoText(_OfflineAppFolder);
        }
        public bool ReadyForWork
        {
            get { return _ReadyForWork; }
        }

        /// <summary>
        /// Replaces each DatabaseStrings.Quote in the value with DatabaseStrings.DoubleQuote before
        /// the value is spliced between quotes in the SQL strings built below. A null or empty
        /// value is returned unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return string.IsNullOrEmpty(value) ? value : value.Replace(DatabaseStrings.Quote, DatabaseStrings.DoubleQuote);
        }

        #region [ —— Export data for offline Set ( DataEntry ) —— ]

        /// <summary>
        /// Grid-row entry point. It builds the row's data with the grid overload of GetCardData and
        /// exports it without a DataForm, using DatabaseValues.GetSourceType on the grid's target
        /// table as the card type. A null result from GetCardData (duplicate, missing required
        /// cell, no guide) makes ExportData return false.
        /// </summary>
        public bool DataRecordSave(
            XtrAutoSaveGrid Cr,
            int Rw,
            OfflineEventType Cmd,
            string ForLoc,
            bool CheckExrtaSave)
        {
            return ExportData(
                    GetCardData(Cr, Rw, Cmd),
                    Cmd,
                    null,
                    ForLoc,
                    DatabaseValues.GetSourceType(Cr.SaveinTable),
                    CheckExrtaSave);
        }

        /// <summary>
        /// Builds a two-table set for one grid row: the info table, then a data table named after
        /// the grid's SaveinTable whose row 0 holds the record. Returns null when the row has no
        /// guide or the grid no target table, when a uniqueness check finds a match, or when a
        /// required cell is empty. Any exception is shown through DatabaseVoids.ShowError with the
        /// grid name and also yields null. Cmd is not read by this overload.
        /// </summary>
        public yDataSet GetCardData(XtrAutoSaveGrid Cr, int Rw, OfflineEventType Cmd )
        {
            try
            {
                // A row without a key gets a new guide from OfflineGID._Value. Writing it back to
                // r.Key means a later save of the same row reuses that guide instead of minting
                // another.
                iGRow r = Cr.Rows[Rw];
                string GuideID = Functions.NoText(r.Key) ? OfflineGID._Value.ToString() : Functions.CString(r.Key);
                r.Key = GuideID;

                // Checked after the key has been written back, so an empty SaveinTable still
                // leaves the new guide on the row.
                if (Functions.NoText(GuideID) || Functions.NoText(Cr.SaveinTable)) return null;

                var Dr = new yDataSet();

                // The info table must be the first table in the set, because ExportData reads it
                // by name but then removes Tables[0].
                var M = new yDataTable();
                M.TableName = DatabaseStrings.ST003;
                M[0, DatabaseStrings.SearchUser] = Statics.CurrentUser;
                M[0, DatabaseStrings.GroupSearch] = Statics.CurrentGroup;
                M[0, DatabaseStrings.TableName] = Cr.SaveinTable;
                M[0, DatabaseStrings.GuideField] = Cr.RecordGuideField;
                M[0, DatabaseStrings.GuideName] = GuideID;
                M[0, DatabaseStrings.GuideTitle] = Cr.MyForm.Text;
                Dr.Tables.Add(M);

                var D = new yDataTable();
                D.TableName = Cr.SaveinTable;
                // The data row starts with the guide. A KeysToSave pair whose field matches the
                // guide field by Functions.IsEqualString overwrites that same column in the loop
                // below instead of adding a new one.
                D[0, Cr.RecordGuideField] = GuideID;


                for (int i = 0; i < Cr.KeysToSave.Count; i++)
                {
                    if (Functions.IsEqualString(Cr.RecordGuideField, Cr.KeysToSave[i].Value1)) D[0, Cr.RecordGuideField] = Cr.KeysToSave[i].Value2;
                    else D[0, Cr.KeysToSave[i].Value1] = Cr.KeysToSave[i].Value2;
                }
                // Extra values are typed: dates pass through Functions.GetDateValue, numbers
                // through Functions.CNumber, and anything else is saved as a string. A Date item
                // whose Value is not a DateTime throws on the cast and ends in the catch.
                bool Exr = Cr.ExtraValuesToSave.Count > 0;
                if (Exr)
                {
                    foreach (var I in Cr.ExtraValuesToSave)
                    {
                        switch (I.ValueType)
                        {
                            case ValueType.Date: D[0, I.Name] = Functions.GetDateValue((DateTime)I.Value); break;
                            case ValueType.Number: D[0, I.Name] = Functions.CNumber(I.Value); break;
                            default: D[0, I.Name] = Functions.CString(I.Value); break;
                        }
                    }
                }

                // gst holds the duplicate-check query. ln records column keys already handled, so
                // when two columns share a key, only the first one is written.
                string gst = "";
                List<string> ln = new List<string>();
                
                for (int i = 0; i < Cr.Cols.Count; i++)
                {
                    if (!Functions.NoText(Cr.Cols[i].Key))
                    {
                        if (ln.IndexOf(Functions.CString(Cr.Cols[i].Key)) < 0)
                        {
                            ln.Add(Functions.CString(Cr.Cols[i].Key));

                            // Only columns carrying XtrColInformations in their Tag are saved;
                            // other keyed columns are just recorded in ln.
                            if (Cr.Cols[i].Tag is XtrColInformations)
                            {
                                XtrColInformations MyColInf = (XtrColInformations)Cr.Cols[i].Tag;

                                switch (MyColInf.ColType)
                                {
                                    // Check boxes are stored as Functions.CInt of the cell value.
                                    case XtrColType.CheckBox: D[0, Cr.Cols[i].Key] = Functions.CInt(Cr.Cells[Rw, i].Value); break;
                                    case XtrColType.SearshData:
                                        // The uniqueness check runs only when both the grid and
                                        // the column request it and the cell has text. The query
                                        // selects by this column's value, then
                                        // DatabaseStrings.NotCurrentRecord and the row's own key,
                                        // narrowed by every extra value. If Functions.GetNumber
                                        // returns above zero online, the row gets a translated
                                        // message plus the column caption in r.Tag, image 1 in its
                                        // first cell and Level 2, and the whole row is rejected.
                                        if (Cr.CheckForUniqueField && MyColInf.BoolParametr1)
                                        {
                                            if (!Functions.NoText(Cr.Cells[Rw, i].Value))
                                            {
                                                gst = "Select " + DatabaseStrings.InGuide +
                                                      " From " + Cr.SaveinTable + " Where " +
                                                      Cr.Cols[i].Key
                                                      + "=" + DatabaseStrings.Quote + EscapeSql(Cr.Cells[Rw, i].Value.ToString())
                                                      + DatabaseStrings.NotCurrentRecord + EscapeSql(r.Key) + DatabaseStrings.Quote;
                                                foreach (var A in Cr.ExtraValuesToSave)
                                                {
                                                    gst += " And " + Cr.SaveinTable + DatabaseStrings.Dot + A.Name + "=" + DatabaseStrings.Quote + EscapeSql(Functions.CString(A.Value)) + DatabaseStrings.CloseQuote;
                                                }
                                                if (Functions.GetNumber(gst, DataAccessingType.Online) > 0)
                                                {
                                                    r.Tag = Translator.Term(DatabaseStrings.ST282) + DatabaseStrings.ST190 + Cr.Cols[i].Text;
                                                    Cr.Cells[Rw, 0].ImageIndex = 1;
                                                    r.Level = 2;
                                                    return null;
                                                }
                                            }

                                        }
                                        // BoolParametr2 decides whether this search column is
                                        // saved at all; when it is false the column adds nothing
                                        // to D. An empty cell is first filled from the column's
                                        // default XtrSearchData if that has text: the value is
                                        // written into the grid, RecalcRow runs for the row, and
                                        // the value is saved. Otherwise a required column rejects
                                        // the row and an optional one saves null.
                                        if (MyColInf.BoolParametr2)
                                        {
                                            if (Functions.NoText(Cr.Cells[Rw, i].Value))
                                            {
                                                if (MyColInf.EmptyValueControl != null)
                                                {
                                                    var Sea = (XtrSearchData)MyColInf.EmptyValueControl;
                                                    if (Sea.Value.Length > 0)
                                                    {
                                                        XtrGridTools.WriteValue(Cr, Rw, i, Sea.Value);
                                                        XtrGridTools.RecalcRow(Rw, MyColInf, Cr);
                                                        D[0, Cr.Cols[i].Key] = Sea.Value;
                                                        break;
                                                    }
                                                }
                                                if (MyColInf.IsNeeded) return null;
                                                D[0, Cr.Cols[i].Key] = null;
                                            }
                                            else
                                                D[0, Cr.Cols[i].Key] = Cr.Cells[Rw, i].Value.ToString();
                                        }
                                        break;
                                    case XtrColType.Date:
                                    case XtrColType.TimeAndDate:
                                    case XtrColType.TimeOnly:
                                        // An empty required date rejects the row and an empty
                                        // optional one saves null. A filled cell must hold a
                                        // DateTime and is stored in the form returned by
                                        // Functions.GetDateSaveValue.
                                        if (Functions.NoText(Cr.Cells[Rw, i].Value))
                                        {
                                            if (MyColInf.IsNeeded) return null;
                                            D[0, Cr.Cols[i].Key] = null;
                                        }
                                        else
                                            D[0, Cr.Cols[i].Key] = Functions.GetDateSaveValue((DateTime)Cr.Cells[Rw, i].Value);
                                        break;
                                    // Display-only numbers are never written to D. An empty cell
                                    // is only filled from a default XtrDataNumber whose value is
                                    // above zero, with RecalcRow run for the row afterwards.
                                    case XtrColType.NumberView:
                                        if (Functions.NoText(Cr.Cells[Rw, i].Value))
                                        {
                                            if (MyColInf.EmptyValueControl != null)
                                            {
                                                var Sea = (XtrDataNumber)MyColInf.EmptyValueControl;
                                                if (Sea.Value > 0)
                                                {
                                                    XtrGridTools.WriteValue(Cr, Rw, i, Sea.Value);
                                                    XtrGridTools.RecalcRow(Rw, MyColInf, Cr);
                                                }
                                            }
                                        }

                                        break;
                                    // Functions.NoNumber decides emptiness. A positive default
                                    // fills both grid and D. Otherwise a required column rejects
                                    // the row only when StringParametr3 names another column that
                                    // is also empty; the required column itself is left out of D.
                                    // An optional empty column saves 0. Example: a required
                                    // quantity column whose StringParametr3 names a price column
                                    // rejects the row when price is empty, but saves it without
                                    // quantity when price is 5.
                                    case XtrColType.Number:
                                    case XtrColType.ItemUnit:
                                        if (Functions.NoNumber(Cr.Cells[Rw, i].Value))
                                        {
                                            if (MyColInf.EmptyValueControl != null)
                                            {
                                                var Sea = (XtrDataNumber)MyColInf.EmptyValueControl;
                                                if (Sea.Value > 0)
                                                {
                                                    XtrGridTools.WriteValue(Cr, Rw, i, Sea.Value);
                                                    XtrGridTools.RecalcRow(Rw, MyColInf, Cr);
                                                    D[0, Cr.Cols[i].Key] = Sea.Value;
                                                    break;
                                                }
                                            }
                                            if (MyColInf.IsNeeded)
                                            {
                                                if (!Functions.NoText(MyColInf.StringParametr3))
                                                {
                                                    if (Functions.NoNumber(Cr.Cells[Rw, MyColInf.StringParametr3].Value))
                                                        return null;
                                                }
                                            }
                                            else
                                                D[0, Cr.Cols[i].Key] = 0;
                                        }
                                        else
                                            D[0, Cr.Cols[i].Key] = Cr.Cells[Rw, i].Value.ToString();
                                        break;
                                    // Text and script columns run the same duplicate check as
                                    // search columns, but the query uses
                                    // DatabaseStrings.TextEquals in place of "=" and a quote. It
                                    // is gated only by the column's BoolParametr1, not by the
                                    // grid's CheckForUniqueField.
                                    case XtrColType.Text:
                                    case XtrColType.Script:
                                        if (MyColInf.BoolParametr1)
                                        {
                                            if (!Functions.NoText(Cr.Cells[Rw, i].Value))
                                            {
                                                gst = "Select " + DatabaseStrings.InGuide +
                                                      " From " + Cr.SaveinTable + " Where " +
                                                      Cr.Cols[i].Key
                                                      + DatabaseStrings.TextEquals + EscapeSql(Cr.Cells[Rw, i].Value.ToString())
                                                      + DatabaseStrings.NotCurrentRecord + EscapeSql(r.Key) + DatabaseStrings.Quote;
                                                foreach (var A in Cr.ExtraValuesToSave)
                                                {
                                                    gst += " And " + Cr.SaveinTable + DatabaseStrings.Dot + A.Name + "=" + DatabaseStrings.Quote + EscapeSql(Functions.CString(A.Value)) + DatabaseStrings.CloseQuote;
                                                }
                                                if (Functions.GetNumber(gst, DataAccessingType.Online) > 0)
                                                {
                                                    r.Tag = Translator.Term(DatabaseStrings.ST282) + DatabaseStrings.ST190 + Cr.Cols[i].Text;
                                                    Cr.Cells[Rw, 0].ImageIndex = 1;
                                                    r.Level = 2;
                                                    return null;
                                                }
                                            }
                                        }
                                        // After the duplicate check, empty text follows the same
                                        // rule as dates: a required column rejects the row and an
                                        // optional one saves null.
                                        if (Functions.NoText(Cr.Cells[Rw, i].Value))
                                        {
                                            if (MyColInf.IsNeeded) return null;
                                            D[0, Cr.Cols[i].Key] = null;
                                        }
                                        else
                                            D[0, Cr.Cols[i].Key] = Cr.Cells[Rw, i].Value.ToString();
                                        break;
                                    // Only a non-empty combo value is written; an empty one leaves
                                    // the field out rather than saving null.
                                    case XtrColType.Como:
                                        if (!Functions.NoText(Cr.Cells[Rw, i].Value))
                                            D[0, Cr.Cols[i].Key] = Functions.CString(Cr.Cells[Rw, i].Value);
                                        break;
                                    // Images are serialized with Functions.ConvertImageToString,
                                    // with its flag set to true; an empty cell saves null.
                                    case XtrColType.Image:
                                        if(!Functions.NoText(Cr.Cells[Rw, i].Value))
                                            D[0, Cr.Cols[i].Key] = Functions.ConvertImageToString((Image)Cr.Cells[Rw, i].Value, true); 
                                        else 
                                            D[0, Cr.Cols[i].Key] = null;
                                        break;
                                }
                            }
                        }
                    }
                }

                // The data table goes in after the info table, making it Tables[1], which
                // satisfies ExportData's two-table minimum.
                Dr.Tables.Add(D);
                return Dr;
            }
            catch (Exception ex)
            {
                // Control reaches the final return null after the error has been shown.
                string Stg = "Error . ";
                Stg += "\r\nError in ( " + Cr.Name + " ) \r\n";
                DatabaseVoids.ShowError(ex, Stg);
            }
            return null;
        }

        #endregion

        #region [ —— Export data for offline Update ( DataForm ) —— ]

        /// <summary>
        /// Marks a save in progress and exports the form's current record with the insert event
        /// code. When CheckExrtaSave is false, GetCardData is given RecordUpdate, so it keeps
        /// Frm.CurrentGuide instead of minting a new guide; the file still carries the insert code.
        /// </summary>
        public bool DataRecordInsert(DataForm Frm, string ForLoc, bool CheckExrtaSave)
        {
            _SavingData = true;
            return ExportData(GetCardData(Frm, CheckExrtaSave? OfflineEventType.RecordInsert : OfflineEventType.RecordUpdate), OfflineEventType.RecordInsert, Frm, ForLoc, CheckExrtaSave);
        }

        /// <summary>
        /// Exports the form's current record under its existing CurrentGuide as an update.
        /// </summary>
        public bool DataRecordUpdate(DataForm Frm, string ForLoc, bool CheckExrtaSave)
        {
            _SavingData = true;
            return ExportData(GetCardData(Frm, OfflineEventType.RecordUpdate), OfflineEventType.RecordUpdate, Frm, ForLoc, CheckExrtaSave);
        }

        /// <summary>
        /// Builds the record under its existing guide and exports it as a delete. PrepareCardData
        /// returns true at once for deletes, so no dependent records are exported.
        /// </summary>
        public bool DataRecordDelete(DataForm Frm, string ForLoc, bool CheckExrtaSave)
        {
            _SavingData = true;
            return ExportData(GetCardData(Frm, OfflineEventType.RecordDelete), OfflineEventType.RecordDelete, Frm, ForLoc, CheckExrtaSave);
        }

        /// <summary>
        /// Lets the form's own DataCardType choose the dependent-save rule.
        /// </summary>
        private bool PrepareCardData ( yDataSet Ds, OfflineEventType Cmd, DataForm Frm, string ForLoc, bool CheckExrtaSave )
        {
            return PrepareCardData( Ds, Cmd, Frm, ForLoc, ICardType.None, CheckExrtaSave );
        }

        /// <summary>
        /// Runs before a form export to export records the main record depends on, and may rewrite
        /// values in Ds. Deletes pass as true and a null Ds fails. With Tp None the form's
        /// DataCardType decides. Agent cards re-export the matching account card and copy its guide
        /// into Ds. User cards export a companion users table and copy type fields. Every other
        /// type returns true without changes.
        /// </summary>
        private bool PrepareCardData ( yDataSet Ds, OfflineEventType Cmd, DataForm Frm, string ForLoc, ICardType Tp, bool CheckExrtaSave )
        {
            var GuideID = "";
            if ( Cmd == OfflineEventType.RecordDelete ) return true;
            if ( Ds == null ) return false;

            if ( Tp == ICardType.None )
                Tp = Frm.DataCardType;

            switch ( Tp )
            {
                case ICardType.AgentsCards:
                    // With CheckExrtaSave the account guide is taken from ST169 of the ST001 table
                    // already in Ds. Otherwise it is looked up online by the info table's guide,
                    // passing Frm.CurrentGuide, or an empty string without a form, as the fallback
                    // argument of Functions.IsEmpty.
                    if ( CheckExrtaSave )
                        GuideID = Functions.CString( Ds[DatabaseStrings.ST001][0, DatabaseStrings.ST169] );
                    else
                        GuideID = Functions.GetString( DatabaseStrings.SelectAccountGuide +
                            EscapeSql( Functions.IsEmpty( Functions.CString( Ds.Tables[0][0, DatabaseStrings.GuideName] ), Frm != null ? Frm.CurrentGuide : "" ) ) +
                            DatabaseStrings.Quote, DataAccessingType.Online );

                    // The account card is exported first, through a cached AccountsCards form
                    // moved to that guide, as a full nested DataRecordUpdate. This happens before
                    // the outer ExportData reads the clock, so the account file's name carries the
                    // earlier time. A failed account export stops the agent export.
                    if ( !DataRecordUpdate( OpenCardAtRecord( ICardType.AllAccounts, GuideID ), ForLoc, true ) ) return false;

                    foreach ( yDataTable t in Ds.Tables )
                    {
                        // Only the table name is lower-cased, so this matches only when
                        // DatabaseStrings.ST001 is itself lower case; the first match gets the
                        // account guide.
                        if ( t.Name.ToLower() == DatabaseStrings.ST001 )
                        {
                            t[0, DatabaseStrings.ST169] = GuideID;
                            break;
                        }
                    }

                    // Statics.Sleep(100) runs before control returns to ExportData and its clock
                    // read for the agent file.
                    Statics.Sleep( 100 );
                    break;
                case ICardType.AllAccounts:
                    break;

                case ICardType.Users:

                    // Users fall back to Frm.CurrentGuide when the info row has no guide, so this
                    // branch reads the form.
                    GuideID = Functions.IsEmpty( Functions.CString( Ds.Tables[0][0, DatabaseStrings.GuideName] ), Frm.CurrentGuide );

                    // Loads the user's row online into a fresh set (info table plus one table
                    // aliased ST039) and exports it as its own file. ICardType.Custom makes the
                    // nested PrepareCardData fall through the switch instead of re-entering this
                    // case. The boolean result of that export is not used by this method.
                    var Ds1 = Fillds( DatabaseStrings.SelectUserByGuide + EscapeSql( GuideID ) + DatabaseStrings.Quote, DatabaseStrings.ST039, DatabaseStrings.ST039, DatabaseStrings.UsersGuideField, GuideID, DatabaseStrings.ST191 );
                    ExportData( Ds1, OfflineEventType.RecordUpdate, Frm, ForLoc, ICardType.Custom, true );

                    // Copies DataForm.TypeFieldName from the first online row found into the ST002
                    // table of Ds; when no row is returned, nothing is copied.
                    var Reader = Functions.GetTBReader( DatabaseStrings.SelectWhere_Like + EscapeSql( GuideID ) + DatabaseStrings.Quote, DataAccessingType.Online );
                    if ( Reader.Read() )
                    {
                        foreach ( var tx in new[] { DataForm.TypeFieldName } )

                            Ds[DatabaseStrings.ST002][0, tx] = Reader[tx];
                    }

                    break;
            }
            return true;
        }

        /// <summary>
        /// Wraps one query and alias pair in a list for the overload below.
        /// </summary>
        private yDataSet Fillds ( string Query, string TableAlias, string SaveTable, string GuideField, string GuideValue, string Title )
        {
            var Lst = new List<TowStringsValue>();
            Lst.Add( new TowStringsValue( Query, TableAlias ) );
            return Fillds( Lst, SaveTable, GuideField, GuideValue, Title );
        }

        /// <summary>
        /// Builds an export-ready set: the info table first, then one table per query run online,
        /// named by the pair's Value2. Pairs with an empty query or alias are skipped. The first
        /// column matching DatabaseStrings.IDField is removed from each table, so it is not written
        /// to the file.
        /// </summary>
        private yDataSet Fillds ( List<TowStringsValue> Queries, string SaveTable, string GuideField, string GuideValue, string Title )
        {
            var Ds = new yDataSet();
            var M = new yDataTable();
            M.TableName = DatabaseStrings.ST003;
            M[0, DatabaseStrings.SearchUser] = Statics.CurrentUser;
            M[0, DatabaseStrings.GroupSearch] = Statics.CurrentGroup;
            M[0, DatabaseStrings.TableName] = SaveTable;
            M[0, DatabaseStrings.GuideField] = GuideField;
            M[0, DatabaseStrings.GuideName] = GuideValue;
            M[0, DatabaseStrings.GuideTitle] = Title;
            Ds.Tables.Add( M );

            foreach ( var q in Queries )
            {
                if ( Functions.NoText( q.Value1 ) || Functions.NoText( q.Value2 ) ) continue;
                var T = new yDataTable( Functions.GetTable( q.Value1, DataAccessingType.Online ) );
                T.Name = q.Value2;
                for ( var i = 0; i < T.Cols.Count; i++ )
                {
                    if ( Functions.IsEqualString( T.Cols[i].Name, DatabaseStrings.IDField ) )
                    {
                        T.Cols.RemoveAt( i );
                        break;
                    }
                }
                Ds.Tables.Add( T );
            }
            return Ds;
        }

        /// <summary>
        /// Returns the cached card form for Tp after DataEntryMethods.GotoRecord has moved it to
        /// GuideID. When GetCardForm yields null, null is returned and no navigation happens.
        /// </summary>
        private DataForm OpenCardAtRecord ( ICardType Tp, string GuideID )
        {
            var Frm = GetCardForm( Tp );
            if ( Frm != null ) DataEntryMethods.GotoRecord( GuideID, Frm, false );
            return Frm;
        }

        /// <summary>
        /// Returns the cached form for Tp when one is present. Otherwise the only type built here
        /// is ICardType.AllAccounts: an AccountsCards form is prepared with PrepareControls and
        /// EnsurePrepared, and the result is appended to the cache.
        /// </summary>
        private DataForm GetCardForm ( ICardType Tp )
        {
            if ( _CardForms == null ) _CardForms = new List<DataForm>();
            foreach ( var F in _CardForms )
            {
                if ( F.DataCardType == Tp ) return F;
            }
            DataForm Frm = null;
            if ( Tp == ICardType.AllAccounts ) Frm = new AccountsCards();
            if ( Frm != null )
            {
                Frm.PrepareControls( Frm );
                Frm.EnsurePrepared();
            }
            _CardForms.Add( Frm );
            return Frm;
        }

        /// <summary>
        /// Lets the form, if any, choose the card type.
        /// </summary>
        public bool ExportData ( yDataSet Ds, OfflineEventType Cmd, DataForm Frm, string ForLoc, bool CheckExrtaSave )
        {
            return ExportData( Ds, Cmd, Frm, ForLoc, ICardType.None, CheckExrtaSave );
        }

        /// <summary>
        /// Writes Ds as one XML file and returns true. Returns false when PrepareCardData fails or
        /// Ds lacks a data table beyond the info table. PrepareCardData runs whenever a form or an
        /// explicit card type is given. Ds is changed in place: its info table is removed.
        /// </summary>
        public bool ExportData ( yDataSet Ds, OfflineEventType Cmd, DataForm Frm, string ForLoc, ICardType Tp, bool CheckExrtaSave )
        {
            if ( Frm != null )
            {
                if ( !PrepareCardData( Ds, Cmd, Frm, ForLoc, Tp, CheckExrtaSave ) )
                    return false;
            }
            else if ( Tp != ICardType.None )
            {
                if ( !PrepareCardData( Ds, Cmd, Frm, ForLoc, Tp, CheckExrtaSave ) )
                    return false;
            }

            // Needs the info table plus at least one data table.
            if ( Ds == null || Ds.Tables.Count < 2 ) return false;

            var SvTime = DateTime.Now;
            // ForLoc wins when it has text; otherwise the default offline folder is used.
            var FullPath = Functions.IsEmpty( ForLoc, _OfflineAppFolder );

            Statics.CreateFolder( FullPath );

            // Ensures exactly one separator between folder and file name when the path lacks a
            // trailing one.
            if ( !FullPath.EndsWith( DatabaseStrings.Backslash ) ) FullPath += DatabaseStrings.Backslash;

            // The time parts are concatenated as plain ints, each followed by FileNameSeparator,
            // with no zero padding. At 14:05:09.042, for example, hour, minute, second and
            // millisecond appear as 14, 5, 9 and 42.
            FullPath += DatabaseStrings.TransferFolder
                + SvTime.Year + DatabaseStrings.FileNameSeparator
                + SvTime.Month + DatabaseStrings.FileNameSeparator
                + SvTime.Day + DatabaseStrings.FileNameSeparator
                + SvTime.Hour + DatabaseStrings.FileNameSeparator
                + SvTime.Minute + DatabaseStrings.FileNameSeparator
                + SvTime.Second + DatabaseStrings.FileNameSeparator
                + SvTime.Millisecond + DatabaseStrings.FileNameSeparator;

            // A form's SaveInTable ends the name. Otherwise DatabaseValues.GetCardSourceTable(Tp)
            // supplies it, which is the path taken by DataRecordSave and by the users export in
            // PrepareCardData.
            if ( Frm != null && !Functions.NoText( Frm.SaveInTable ) )
                FullPath += Frm.SaveInTable;
            else
                FullPath += DatabaseValues.GetCardSourceTable( Tp );
            FullPath += DatabaseStrings.XmlExtension;

            // The default folder is also created, even when ForLoc points elsewhere.
            Statics.CreateFolder( _OfflineAppFolder );

            // Layout: a root element, a Properties element of export attributes, a DataTables
            // element with one child per table and one grandchild per row, and an optional Events
            // element. Nothing here catches exceptions, so an I/O or XML error propagates to the
            // caller.
            XmlWriter xFile = XmlWriter.Create( FullPath );
            xFile.WriteStartElement( DatabaseStrings.OfflineData );
            xFile.WriteStartElement( DatabaseStrings.Properties );
            xFile.WriteAttributeString( DatabaseStrings.DatabaseAttr, DatabaseProperties.DatabaseName );
            // The event is written twice, as its integer value and as its enum name.
            xFile.WriteAttributeString( DatabaseStrings.EventCode, ( (int)Cmd ).ToString() );
            xFile.WriteAttributeString( "EventType", Cmd.ToString() );
            xFile.WriteAttributeString( DatabaseStrings.AppVersion, ProgramProperties.ProgramVersion.ToString() );
            // ExportDate uses the same SvTime as the file name, with date, date-time and time
            // separators and the millisecond after a dot.
            xFile.WriteAttributeString( DatabaseStrings.ExportDate,
                SvTime.Year + DatabaseStrings.DateSeparator + SvTime.Month + DatabaseStrings.DateSeparator + SvTime.Day
                + DatabaseStrings.DateTimeSeparator + SvTime.Hour + DatabaseStrings.TimeSeparator + SvTime.Minute
                + DatabaseStrings.TimeSeparator + SvTime.Second + DatabaseStrings.Dot + SvTime.Millisecond );
            // ExportStamp reads the clock again and stores it as an OLE Automation date, so it can
            // be slightly later than SvTime.
            xFile.WriteAttributeString( DatabaseStrings.ExportStamp, DateTime.Now.ToOADate().ToString() );
            xFile.WriteAttributeString( DatabaseStrings.Owner, Statics.CurrentUser );
            xFile.WriteAttributeString( DatabaseStrings.Group, Statics.CurrentGroup );
            // Guide field, target table, guide value and title are read from the info table by its
            // name.
            xFile.WriteAttributeString( DatabaseStrings.GuideFieldName, Functions.CString( Ds[DatabaseStrings.ST003][0, DatabaseStrings.GuideField] ) );
            xFile.WriteAttributeString( DatabaseStrings.TableNameAttr, Functions.CString( Ds[DatabaseStrings.ST003][0, DatabaseStrings.TableName] ) );
            xFile.WriteAttributeString( DatabaseStrings.GuideName, Functions.CString( Ds[DatabaseStrings.ST003][0, DatabaseStrings.GuideName] ) );
            xFile.WriteAttributeString( DatabaseStrings.TitleAttr, Functions.CString( Ds[DatabaseStrings.ST003][0, DatabaseStrings.GuideTitle] ) );
            // Removing index 0 relies on the info table being first, which GetCardData and Fillds
            // ensure by adding it first. Every remaining table is written as data.
            Ds.Tables.RemoveAt( 0 ); //Del Info
            xFile.WriteEndElement();

            xFile.WriteStartElement( DatabaseStrings.DataTables );
            foreach ( yDataTable t in Ds.Tables )
            {
                // Tables with no rows get no element at all, for example an empty detail grid.
                if ( t.RowsCount <= 0 ) continue;
                xFile.WriteStartElement( t.Name );
                // Table properties, such as the guide-field name set by SaveRelatedData,
                // GetPaymentsValue, GetRelatedWindowValue and SaveGridData, become attributes of a
                // Properties child placed before the rows.
                if ( t.Properties != null )
                {
                    if ( t.Properties.Items.Count > 0 )
                    {
                        xFile.WriteStartElement( DatabaseStrings.Properties );
                        foreach ( PropertyValue D in t.Properties.Items )
                            xFile.WriteAttributeString( D.Name, Functions.CString( D.Value ) );
                        xFile.WriteEndElement();
                    }
                }
                for ( var i = 0; i < t.RowsCount; i++ )
                {
                    // Each row element is named DatabaseStrings.Row followed by its index, so the
                    // third row gets index 2. Every column becomes one attribute of that element.
                    xFile.WriteStartElement( DatabaseStrings.Row + i );
                    foreach ( yDataColumn Co in t.Cols )
                    {
                        // DateTime values pass through Functions.GetDateValue. Images pass through
                        // ConvertImageToString, whose flag is false only for the table named
                        // DatabaseStrings.BigField. Byte arrays pass through
                        // Functions.BytesToBaseString, and everything else is written as a string.
                        if ( t[i, Co.Name] is DateTime )
                        {
                            xFile.WriteAttributeString( Co.Name, Functions.GetDateValue( (DateTime)t[i, Co.Name] ).ToString() );
                        }
                        else if ( t[i, Co.Name] is Image )
                        {
                            xFile.WriteAttributeString( Co.Name, Functions.ConvertImageToString( Functions.CImage( t[i, Co.Name] ), t.TableName != DatabaseStrings.BigField ) );
                        }
                        else if ( t[i, Co.Name] is byte[] )
                        {
                            xFile.WriteAttributeString( Co.Name, Functions.BytesToBaseString((byte[])t[i, Co.Name]) );
                        }
                        else
                        {
                            xFile.WriteAttributeString( Co.Name, Functions.CString( t[i, Co.Name] ) );
                        }
                    }
                    xFile.WriteEndElement();
                }
                xFile.WriteEndElement();
            }
            xFile.WriteEndElement();
            // Event statements are attached only when a form is given, one attribute each, named
            // DatabaseStrings.Row plus the statement's index.
            if ( Frm != null )
            {
                var t = GetGeneralEvent( Frm, Cmd );
                if ( t.Count > 0 )
                {
                    xFile.WriteStartElement( DatabaseStrings.Events );
                    for ( var i = 0; i < t.Count; i++ )
                        xFile.WriteAttributeString( DatabaseStrings.Row + i, t[i] );
                    xFile.WriteEndElement();
                }
            }
            xFile.WriteEndElement();
            xFile.Close();

            // Sets OfflineStaticTools.AppIsRunning only when both AutoStart and EnableForSave are
            // true; the file is written either way.
            if ( OfflineStaticTools.AutoStart && OfflineStaticTools.EnableForSave ) OfflineStaticTools.AppIsRunning = true;
            return true;
        }

        /// <summary>
        /// Collects statements stored with the exported record. Inserts and updates on bills, POS
        /// and stock transfers add ST294, ST295 and one statement built from translated terms.
        /// Bond, contract and note-paper forms add Task21 and ST006. Deletes add none of these. The
        /// form's own event for the matching phase is appended last when it has text.
        /// </summary>
        public List<string> GetGeneralEvent( DataForm eFrm, OfflineEventType EvntTp )
        {
            var t = new List<string>();
            switch ( EvntTp )
            {
                case OfflineEventType.RecordDelete:
                    break;
                case OfflineEventType.RecordInsert:
                    if ( eFrm is FrmBill || eFrm is POS || eFrm is StockTransfare )
                    {
                        t.Add( DatabaseStrings.ST294 );
                        t.Add( DatabaseStrings.ST295 );
                        t.Add( string.Concat( new[] { DatabaseStrings.ST296, Translator.Term( DatabaseStrings.ST272 ), DatabaseStrings.ST297, 
              Translator.Term( DatabaseStrings.ST298 ), DatabaseStrings.ST029 } ) );
                    }
                    else if ( eFrm is FrmBond | eFrm is EntryBond | eFrm is FrmContract | eFrm is FrmNotePapre | eFrm is FrmTwoCurrenciesBond | eFrm is FrmTwoCurrenciesSingleBond | eFrm is ScheduleReceivables | eFrm is SingleBond | eFrm is SingleNotePaper )
                    {
                        t.Add( DatabaseStrings.Task21 );
                        t.Add( DatabaseStrings.ST006 );
                    }
                    break;
                case OfflineEventType.RecordUpdate:
                    if ( eFrm is FrmBill || eFrm is POS || eFrm is StockTransfare )
                    {
                        t.Add( DatabaseStrings.ST294 );
                        t.Add( DatabaseStrings.ST295 );
                        t.Add( string.Concat( new[] { DatabaseStrings.ST296, Translator.Term( DatabaseStrings.ST272 ), DatabaseStrings.ST297, 
              Translator.Term( DatabaseStrings.ST298 ), DatabaseStrings.ST029 } ) );
                    }
                    else if ( eFrm is FrmBond | eFrm is EntryBond | eFrm is FrmContract | eFrm is FrmNotePapre | eFrm is FrmTwoCurrenciesBond | eFrm is FrmTwoCurrenciesSingleBond | eFrm is ScheduleReceivables | eFrm is SingleBond | eFrm is SingleNotePaper )
                    {
                        t.Add( DatabaseStrings.Task21 );

                        t.Add( DatabaseStrings.ST006 );
                    }
                    break;
            }
            // Delete maps to BeforeDelete, insert to AfterInsert and update to AfterUpdate; any
            // other command looks up EventType.None.
            EventType Evt = EventType.None;
            switch (EvntTp)
            {
                case OfflineEventType.RecordDelete:
                    Evt = EventType.BeforeDelete;
                    break;
                case OfflineEventType.RecordInsert:
                    Evt = EventType.AfterInsert;
                    break;
                case OfflineEventType.RecordUpdate:
                    Evt = EventType.AfterUpdate;
                    break;
            }
            var xWr = eFrm.MyEvents[Evt];
            // The form's statement is added with ST299 replaced by ST300 through
            // StatementsTools.Replace.
            if (!Functions.NoText(xWr.Statement))
                t.Add(StatementsTools.Replace(xWr.Statement, DatabaseStrings.ST299, DatabaseStrings.ST300));
            return t;
        }

        /// <summary>
        /// Builds the set for a form: the info table first, then any tables from ObjectsToSave,
        /// controls and related payment buttons, and the main data table last. Insert mints a new
        /// OfflineGID guide; other commands use CurrentGuide. Returns null when there is no guide
        /// or target table, or after an exception, which is shown with the name of the control
        /// being read, if any.
        /// </summary>
        public yDataSet GetCardData(DataForm Frm, OfflineEventType Cmd)
        {
            Control ctr = null;
            try
            {
                string GuideID = Cmd == OfflineEventType.RecordInsert ? OfflineGID._Value.ToString() : Frm.CurrentGuide;

                if (Functions.NoText(GuideID) || Functions.NoText(Frm.SaveInTable)) return null;

                yDataSet Dr = new yDataSet();

                yDataTable M = new yDataTable();
                M.TableName = DatabaseStrings.ST003;
                M[0, DatabaseStrings.SearchUser] = Statics.CurrentUser;
                M[0, DatabaseStrings.GroupSearch] = Statics.CurrentGroup;
                M[0, DatabaseStrings.TableName] = Frm.SaveInTable;
                M[0, DatabaseStrings.GuideField] = Frm.GuideField;
                M[0, DatabaseStrings.GuideName] = GuideID;
                M[0, DatabaseStrings.GuideTitle] = Frm.Text;
                Dr.Tables.Add(M);

                yDataTable D = new yDataTable();
                D.TableName = Frm.SaveInTable;
                SecurityType st = Frm.SecurityType;
                // The posting flag is saved as a byte 0 or 1 only for forms secured by level that
                // name a posted field.
                if (st == SecurityType.ByLevel)
                {
                    if (Frm.PostedField.Length > 0)  D[0, Frm.PostedField] = Convert.ToByte( Frm.IsPosted );
                }
                // The field name is upper-cased before matching, so CDGuideField and AGuideField
                // match only if they are upper case. For those guide fields the new guide is also
                // pushed into Frm.CurrentGuide. For other guide fields the guide reaches D only
                // through KeysToSave or controls.
                switch (Frm.GuideField.ToUpper())
                {
                    case DatabaseStrings.CDGuideField:
                    case DatabaseStrings.AGuideField:
                        Frm.CurrentGuide = GuideID;
                        D[0, Frm.GuideField] = Frm.CurrentGuide;
                        break;
                }

                for (int i = 0; i < Frm.KeysToSave.Items.Count; i++)
                {
                    if (Functions.IsEqualString( Frm.GuideField, Frm.KeysToSave.Items[i].Value1)) D[0, Frm.GuideField] = Frm.KeysToSave.Items[i].Value2;
                    else D[0, Frm.KeysToSave.Items[i].Value1] = Frm.KeysToSave.Items[i].Value2;
                }

                // Table-typed objects join the set as whole tables ahead of D. Numbers and other
                // values are copied as they are, and dates pass through Functions.CDate and
                // GetDateValue.
                foreach (var C in Frm.ObjectsToSave)
                {
                    switch (C.ValueType)
                    {
                        case ValueType.Number: D[0, C.Name] = C.Value; break;
                        case ValueType.Date: D[0, C.Name] = Functions.GetDateValue(Functions.CDate(C.Value)); break;
                        case ValueType.Table:
                            var Tbl = (yDataTable)C.Value;
                            Dr.Tables.Add(Tbl);
                            break;

                        default: D[0, C.Name] = C.Value; break;
                    }

                }

                // ExtraToSave is applied after ObjectsToSave, so a field named in both keeps the
                // ExtraToSave value.
                for (int i = 0; i < Frm.ExtraToSave.Items.Count; i++) D[0, Frm.ExtraToSave.Items[i].Value1] = Frm.ExtraToSave.Items[i].Value2;
                SaveSpecialData(GuideID, Frm, D);

                // Only the form's direct controls are walked here; GetControlResult recurses into
                // containers. A control's first-row values are merged into D column by column,
                // later controls overwriting earlier ones on the same field, and its extra tables
                // are added to the set.
                for (int i = 0; i < Frm.Controls.Count; i++)
                {
                    ctr = Frm.Controls[i];
                    var Fld = GetControlResult(ctr, Frm, null, true, GuideID);
                    if (Fld != null)
                    {
                        if (Fld.Value.Table != null && Fld.Value.Table.Rows.Count > 0)
                        {
                            foreach (yDataColumn C in Fld.Value.Table.Cols) D[0, C.Name] = Fld.Value.Table[0, C.Name];
                        }

                        if (Fld.Value.TableSet != null)
                        {
                            foreach (yDataTable t in Fld.Value.TableSet.Tables) Dr.Tables.Add(t);
                        }
                    }
                }

                // Payment tables from related classes are added before D, so D stays the last
                // table.
                var Lst = SaveRelatedData(Frm, GuideID);
                foreach (var t in Lst)
                {
                    var Tbl = t;
                    Dr.Tables.Add(Tbl);
                }

                Dr.Tables.Add(D);// Add Data                
                return Dr;
            }
            catch (Exception ex)
            {
                string Stg = "Error . ";
                if(ctr!=null) Stg += "\r\nError in ( " + ctr.Name + " ) \r\n";
                DatabaseVoids.ShowError(ex,Stg);
            }
            return null;
        }

        /// <summary>
        /// Acts only on ICardType.Users. It looks up a security value online for the guide, stores
        /// it in SecurityProperty, and sets ST293 to ST301 in the data row.
        /// </summary>
        private void SaveSpecialData ( string ID, DataForm c, yDataTable e )
        {
            var i = c.DataCardType;

            if ( i != ICardType.Users ) return;
            e[0, DatabaseStrings.SecurityProperty] = Functions.GetString( DatabaseStrings.GuideField_Like + EscapeSql( ID ) + DatabaseStrings.Quote,
                DataAccessingType.Online );
            e[0, DatabaseStrings.ST293] = DatabaseStrings.ST301;
        }

        /// <summary>
        /// For each XtrPaymentButtonRelate in c.RelatedClasses whose table has rows, returns a copy
        /// named ST302. Every row's ST257 is set to the record guide e, the IDField column is
        /// dropped, and ST257 is recorded as the guide-field property. Other related classes are
        /// ignored, and the list is empty when there are none.
        /// </summary>
        private List<yDataTable> SaveRelatedData ( DataForm c, string e )
        {
            var d = new List<yDataTable>();
            if ( c.RelatedClasses == null ) return d;
            foreach ( var o in c.RelatedClasses )
            {
                if ( !( o is XtrPaymentButtonRelate ) ) continue;
                var r = ( (XtrPaymentButtonRelate)o ).MyTbl;

                if ( r == null ) continue;
                if ( r.Rows.Count <= 0 ) continue;

                var l = new yDataTable( r );
                l.Name = DatabaseStrings.ST302;

                for ( var i = 0; i < l.Count; i++ )
                {
                    l[i, DatabaseStrings.ST257] = e;
                }
                for ( var i = 0; i < l.Cols.Count; i++ )
                {
                    if ( Functions.IsEqualString( l.Cols[i].Name, DatabaseStrings.IDField ) )
                    {
                        l.Cols.RemoveAt( i );
                        break;
                    }
                }

                l.Properties[DatabaseStrings.GuideIDFieldName] = DatabaseStrings.ST257;
                d.Add( l );
            }
            return d;
        }

        /// <summary>
        /// Like most helpers below, returns a single-field TableSetBuilder, or null when the
        /// control names no field; null adds nothing to the record.
        /// </summary>
        private TableSetBuilder? GetDataTextValue(XtrDataText xc)
        {
            // Trim makes a field name of spaces count as none.
            if (xc.SaveInField.Trim().Length > 0)
                return new TableSetBuilder(xc.SaveInField, xc.Text);
            return null;
        }

        private TableSetBuilder? GetSpSearchDataValue(SpSearchData xc)
        {
            if (xc.SaveInField.Trim().Length > 0)
                return new TableSetBuilder(xc.SaveInField, xc.Value);
            return null;
        }

        /// <summary>
        /// Saves the button's CurrentState as an int in SaveTypeField, and SaveValue in SaveInField
        /// only when both have text. With no SaveTypeField nothing is saved, even if SaveInField is
        /// set.
        /// </summary>
        private TableSetBuilder? GetSplitSearchValue(SpSplitSearshButton xc)
        {
            if (xc.SaveTypeField.Length > 0)
            {
                var St = xc.SaveValue;
                var Wr = new TableSetBuilder(xc.SaveTypeField, (int)xc.CurrentState);

                if (xc.SaveInField.Length > 0 && !Functions.NoText(St))
                    Wr.Table[0, xc.SaveInField] = St;
                return Wr;
            }
            return null;
        }

        /// <summary>
        /// Builds a multi-row table: row i comes from child control i, read through its indexer for
        /// each data column. A relation links the owning form's guide field to MainField. Each
        /// child must be an SpDetailsView and Fc's form a DataForm, or the casts throw. Returns
        /// null without a table name or guide.
        /// </summary>
        private TableSetBuilder? GetDetailsViewValue(DataListDetailsView Cl, Control Fc, string GuID)
        {
            if (Functions.NoText(Cl.SaveInTable) || Functions.NoText(GuID)) return null;
            TableSetBuilder F = new TableSetBuilder();
            yDataTable D = new yDataTable();
            DataForm Ff = (DataForm)Fc.FindForm();
            D.Relation = new yDatatableRelation(Ff.GuideField, Cl.MainField);
            D.TableName = Cl.SaveInTable;
            for (int i = 0; i < Cl.Controls.Count; i++)
            {
                var Ro0 = (SpDetailsView)Cl.Controls[i];
                foreach (SpDetailsCol C in Cl.Cols.DataCols) D[i, C.Name] = Ro0[C.Name];
            }
            F.AddTable(D);
            return F;
        }

        private TableSetBuilder? GetScriptingTextValue(DataScriptingText xc)
        {
            if (xc.SaveInField.Trim().Length > 0)
                return new TableSetBuilder(xc.SaveInField, xc.Value);
            return null;
        }

        /// <summary>
        /// Only a checked radio with AutoSaveFromRecord contributes, so within a group only the
        /// selected one writes its CheckedValue.
        /// </summary>
        private TableSetBuilder? GetRadioValue(XtrDataRadio xc)
        {
            if (!xc.AutoSaveFromRecord) return null;
            if (xc.SaveInField.Trim().Length > 0 && xc.Checked)
                return new TableSetBuilder(xc.SaveInField, xc.CheckedValue);
            return null;
        }

        private TableSetBuilder? GetCheckboxesTabValue(ObdavoCheckboxesTabControls xc)
        {
            string sif = "", svl = "";
            // The control returns field name and value through the ref parameters; both must be
            // non-empty to save.
            xc.SetInsertParameters(ref sif, ref svl);
            if (sif.Length > 0 && svl.Length > 0)
                return new TableSetBuilder(sif, svl);
            return null;
        }

        /// <summary>
        /// String mode joins the texts of checked items with ST263, so checked items A and C give
        /// A, ST263, C; no selection saves an empty string. ItemsValues mode saves every item as a
        /// field named by its text with value "1" or "0". Other modes save nothing.
        /// </summary>
        private TableSetBuilder? GetStyledCheckBoxesValue(StyledCheckBoxes xc)
        {
            if (xc.ValueType == IValueType.String)
            {
                string str = "";
                foreach (ListViewItem t in xc.CheckedItems)
                {
                    if (str.Length > 0) str += DatabaseStrings.ST263;
                    str += t.Text;
                }
                return new TableSetBuilder(xc.SaveInField, str);
            }
            else if (xc.ValueType == IValueType.ItemsValues)
            {
                TableSetBuilder W = new TableSetBuilder();

                foreach (ListViewItem t in xc.Items)
                {
                    var S = t.Text;
                    var B = Convert.ToByte(t.Checked);
                    W.SetValue( S, B.ToString() );
                }
                return W;
            }
            return null;
        }

        /// <summary>
        /// Builds a child table for the window, plus any tables its controls produce. Row 0 holds
        /// the parent guide in DataMainGuideField, the window's KeysToSave, and values of its
        /// controls collected recursively with the window as container. Nested tables are added
        /// before the window's own table. Returns null without a table name or guide.
        /// </summary>
        private TableSetBuilder? GetRelatedWindowValue(XtrRelatedWindow xc, Control Fc, DataForm eF, bool fDel, string GuID)
        {
            if (Functions.NoText(xc.SaveInTable) || Functions.NoText(GuID)) return null;
            TableSetBuilder F = new TableSetBuilder();
            yDataTable D = new yDataTable();
            DataForm Ff = (DataForm)Fc.FindForm();
            D.Relation = new yDatatableRelation(Ff.GuideField, xc.DataMainGuideField);
            D.TableName = xc.SaveInTable;
            D.Properties[DatabaseStrings.GuideIDFieldName] = xc.DataMainGuideField;
            D[0, xc.DataMainGuideField] = GuID;
            foreach (TowStringsValue P in xc.KeysToSave.Items)
            {
                D[0, P.Value1] = P.Value2;
            }

            for (int i = 0; i < xc.Controls.Count; i++)
            {
                var Fld = GetControlResult(xc.Controls[i], eF, xc, fDel, GuID);
                if (Fld != null)
                {
                    // Only the first row of each control's result is merged into the window's row.
                    if (Fld.Value.Table != null && Fld.Value.Table.RowsCount > 0)
                    {
                        foreach (yDataColumn c in Fld.Value.Table.Cols) D[0, c.Name] = c[0];
                    }
                    if (Fld.Value.TableSet != null)
                    {
                        foreach (yDataTable T in Fld.Value.TableSet.Tables) F.AddTable(T);
                    }
                }
            }

            F.AddTable(D);
            return F;
        }

        private TableSetBuilder? GetNumericValue(XtrDataNumeric xc)
        {
            if (xc.SaveInField.Length > 0)
                return new TableSetBuilder(xc.SaveInField, xc.Value);
            return null;
        }

        /// <summary>
        /// A DateValue of 0 or less saves null, so an unset date clears the field instead of
        /// writing 0.
        /// </summary>
        private TableSetBuilder? GetDateSelectorValue(DataDateSelector xc, DataForm eF)
        {
            if (xc.SaveInField.Length > 0)
            {
                if (xc.DateValue > 0)
                    return new TableSetBuilder(xc.SaveInField, xc.DateValue);
                return new TableSetBuilder(xc.SaveInField, null);
            }
            return null;
        }

        private TableSetBuilder? GetDataDateValue(XtrDataDate xc, DataForm eF)
        {
            if (xc.SaveInField.Length > 0)
            {
                if (xc.DateValue > 0)
                    return new TableSetBuilder(xc.SaveInField, xc.DateValue);
                return new TableSetBuilder(xc.SaveInField, null);
            }
            return null;
        }

        /// <summary>
        /// Emptiness is judged by Text, but the saved value is Value.
        /// </summary>
        private TableSetBuilder? GetViewFunctionValue(SpViewFunction xc, DataForm eF)
        {
            if (xc.SaveInField.Length > 0)
            {
                if (xc.Text.Length > 0)
                    return new TableSetBuilder(xc.SaveInField, xc.Value );
                return new TableSetBuilder(xc.SaveInField, null);
            }
            return null;
        }

        private TableSetBuilder? GetCheckBoxValue(EnterCheckBoxData xc, DataForm eF)
        {
            if (xc.SaveInField.Length > 0)
            {
                return new TableSetBuilder(xc.SaveInField, xc.Value);
            }
            return null;
        }

        private TableSetBuilder? GetComboValue(XtrDataCombo xc, DataForm eF)
        {
            if (xc.SaveInField.Length > 0)
            {
                if (xc.Value.Length > 0)
                {
                    return new TableSetBuilder(xc.SaveInField, xc.Value);
                }
                return new TableSetBuilder(xc.SaveInField, null);
            }
            return null;
        }

        private TableSetBuilder? GetNumberValue(XtrDataNumber xc, DataForm eF)
        {
            if (xc.SaveInField.Length > 0)
            {
                return new TableSetBuilder(xc.SaveInField, xc.Value);
            }
            return null;
        }

        /// <summary>
        /// Unlike the other helpers, this one does not check the field name: any enabled, visible
        /// toggle saves under its SaveInField.
        /// </summary>
        private TableSetBuilder? GetToggleButtonValue(XtrDataToggleButton xc, DataForm eF)
        {
            if (xc.Enabled && xc.Visible)
                return new TableSetBuilder(xc.SaveInField, xc.Value);
            return null;
        }

        private TableSetBuilder? GetXtrSearchDataValue(XtrSearchData xc, DataForm eF)
        {
            if (xc.SaveInField.Length > 0)
            {
                if (xc.Value.Length > 0)
                    return new TableSetBuilder( xc.SaveInField, xc.Value );
                return new TableSetBuilder(xc.SaveInField, null);
            }
            return null;
        }

        /// <summary>
        /// Nothing is saved unless AutoSaveData is set and OnClickDownload is not. With a field, a
        /// missing image saves null, and a present one is saved as Functions.GetPicutreBoxValue
        /// with flag true.
        /// </summary>
        private TableSetBuilder? GetImageValue(EnterImageData xc, DataForm eF)
        {
            if (!xc.AutoSaveData) return null;
            if (xc.SaveInField.Length > 0 && !xc.OnClickDownload)
            {
                if (xc.Image != null)
                    return new TableSetBuilder(xc.SaveInField, Functions.GetPicutreBoxValue(xc, true));
                return new TableSetBuilder(xc.SaveInField, null);
            }
            return null;
        }

        private TableSetBuilder? GetButtonValue(XtrDataButton xc, DataForm eF)
        {
            if (xc.SaveInField.Length > 0)
            {
                if (xc.Value.Length > 0)
                    return new TableSetBuilder(xc.SaveInField, xc.Value);
                return new TableSetBuilder(xc.SaveInField, null);
            }
            return null;
        }

        /// <summary>
        /// Values at or below 0.00001 count as unset and save null.
        /// </summary>
        private TableSetBuilder? GetTimeValue(XtrDataTime xc, DataForm eF)
        {
            if (xc.SaveInField.Length > 0)
            {
                if (xc.DateValue > 0.00001)
                    return new TableSetBuilder(xc.SaveInField, xc.DateValue);
                return new TableSetBuilder(xc.SaveInField, null);
            }
            return null;
        }

        private TableSetBuilder? GetColorValue(XtrDataColor xc, DataForm eF)
        {
            if (xc.SaveInField.Length > 0)
                return new TableSetBuilder(xc.SaveInField, xc.ColorValue);
            return null;
        }

        /// <summary>
        /// Needs at least two rows, and row 0 of the copy is removed. Walking backwards lets
        /// zero-Income rows be removed without shifting indices still to visit. Kept rows get the
        /// guide f in ST303 and their Income is summed. If both Value and the sum are zero nothing
        /// is saved; otherwise Expenses is Value minus the sum. Example: Value 100 with incomes 30
        /// and 0 keeps one row and saves Expenses 70.
        /// </summary>
        private TableSetBuilder? GetPaymentsValue(PaymentsDetailsButton c, Control e, string f)
        {
            if (c.MyData == null) return null;
            if (c.MyData.Rows.Count < 2) return null;
            yDataTable Dt = new yDataTable(c.MyData.Data);
            double Wr = 0;
            Dt.Rows.RemoveAt(0);
            for (int i = Dt.Count - 1; i >= 0; i--)
            {
                if (Functions.CNumber(Dt[i, PaymentsParameter.Income]) == 0) Dt.Rows.RemoveAt(i);
                else
                {
                    Dt[i, DatabaseStrings.ST303] = f;
                    Wr += Functions.CNumber(Dt[i, PaymentsParameter.Income]);
                }
            }
            if (c.Value == 0 && Wr == 0) return null;

            // The kept rows become table ST304, with ST303 as guide-field property and without the
            // IDField column.
            TableSetBuilder o = new TableSetBuilder(PaymentsParameter.Expenses, c.Value - Wr);

            Dt.Name = DatabaseStrings.ST304;
            Dt.Properties[DatabaseStrings.GuideIDFieldName] = DatabaseStrings.ST303;
            for (int i = 0; i < Dt.Cols.Count; i++)
            {
                if (Functions.IsEqualString(Dt.Cols[i].Name, DatabaseStrings.IDField))
                {
                    Dt.Cols.RemoveAt(i);
                    break;
                }
            }

            o.AddTable(Dt);
            return o;
        }

        /// <summary>
        /// Dispatches on the control's full type name, so a subclass of a listed control falls into
        /// the default branch, not its parent's case. The default branch recurses into children,
        /// merging their first-row values by name and collecting their tables, and never returns
        /// null. fc is the nearest container, used by details views and related windows; c is
        /// always the form.
        /// </summary>
        private TableSetBuilder? GetControlResult(Control e, DataForm c, Control fc, bool fDel, string GuID)
        {
            TableSetBuilder? R = null;
            switch (e.GetType().FullName)
            {
                case DatabaseStrings.PaymentsDetailsButton:
                    R = GetPaymentsValue((PaymentsDetailsButton)e, c, GuID);
                    break;
                case DatabaseStrings.SpSearchData:
                    R = GetSpSearchDataValue((SpSearchData)e);
                    break;
                case DatabaseStrings.ObdavoCheckboxesTabControls:
                    R = GetCheckboxesTabValue((ObdavoCheckboxesTabControls)e);
                    break;
                case DatabaseStrings.StyledCheckBoxes:
                    R = GetStyledCheckBoxesValue((StyledCheckBoxes)e);
                    break;
                case DatabaseStrings.XtrRadioButton_XtrDataRadio:
                    R = GetRadioValue((XtrDataRadio)e);
                    break;
                case DatabaseStrings.XtrDataText:
                    R = GetDataTextValue((XtrDataText)e);
                    break;
                case DatabaseStrings.DataScriptingText:
                    R = GetScriptingTextValue((DataScriptingText)e);
                    break;
                case DatabaseStrings.DataListDetailsView:
                    R = GetDetailsViewValue((DataListDetailsView)e, (fc == null ? c : fc), GuID);
                    break;
                case DatabaseStrings.SpSplitSearshButton:
                    R = GetSplitSearchValue((SpSplitSearshButton)e);
                    break;
                case DatabaseStrings.XtrRelatedWindow:
                    if (((XtrRelatedWindow)e).AutoSave) R = GetRelatedWindowValue((XtrRelatedWindow)e, (fc == null ? c : fc), c, fDel, GuID);
                    break;
                case DatabaseStrings.XtrDataNumeric:
                    R = GetNumericValue((XtrDataNumeric)e);
                    break;
                case DatabaseStrings.DataDateSelector:
                    R = GetDateSelectorValue( (DataDateSelector)e, c );
                    break;
                case DatabaseStrings.XtrDataDate:
                    R = GetDataDateValue((XtrDataDate)e, c);
                    break;
                case DatabaseStrings.SpViewFunction:
                    R = GetViewFunctionValue((SpViewFunction)e, c);
                    break;
                case DatabaseStrings.EnterCheckBoxData:
                    R = GetCheckBoxValue((EnterCheckBoxData)e, c);
                    break;
                case DatabaseStrings.XtrDataCombo:
                    R = GetComboValue((XtrDataCombo)e, c);
                    break;
                case DatabaseStrings.XtrDataNumber:
                    R = GetNumberValue((XtrDataNumber)e, c);
                    break;
                case DatabaseStrings.XtrDataToggleButton:
                    R = GetToggleButtonValue((XtrDataToggleButton)e, c);
                    break;
                case DatabaseStrings.XtrSearchData:
                    R = GetXtrSearchDataValue((XtrSearchData)e, c);
                    break;
                case DatabaseStrings.EnterImageData:
                    R = GetImageValue((EnterImageData)e, c);
                    break;
                // Saves the form's CurrentSecurity when the form names a security field.
                case DatabaseStrings.Security:
                    if (!Functions.NoText(c.SecurityField)) R = new TableSetBuilder(c.SecurityField, c.CurrentSecurity);
                    break;
                // The cases for this tab control, ntTabPage_Ath and AthEnterDataGrid contribute
                // nothing, and their children are not visited.
                case DatabaseStrings.EnterData_SpTabControl:
                    break;
                case DatabaseStrings.XtrDataButton:
                    R = GetButtonValue((XtrDataButton)e, c);
                    break;
                case DatabaseStrings.AthEnterDataGrid:
                    break;
                case DatabaseStrings.XtrEnterDataGrid:
                case DatabaseStrings.AthDataGridD:
                    // An AthDataGridD is always saved; other entry grids only when AutoSaveData is
                    // set. fDel is passed both as the flag for replacing row guides and as the
                    // flag for marking rows saved.
                    if (((XtrEnterDataGrid)e).AutoSaveData || e is AthDataGridD)
                        R = SaveGridData((XtrEnterDataGrid)e, GuID, fDel, fDel);

                    break;
                case DatabaseStrings.ntTabPage_Ath:
                    break;
                case DatabaseStrings.XtrDataTime:
                    R = GetTimeValue((XtrDataTime)e, c);
                    break;
                case DatabaseStrings.XtrDataColor:
                    R = GetColorValue((XtrDataColor)e, c);
                    break;
                default:
                    var iMj = new TableSetBuilder();
                    for (var i = 0; i < e.Controls.Count; i++)
                    {
                        var Fld = GetControlResult(e.Controls[i], c, e, fDel, GuID);
                        if (Fld != null)
                        {
                            if (Fld.Value.Table != null && Fld.Value.Table.RowsCount > 0)
                            {
                                foreach (yDataColumn t in Fld.Value.Table.Cols) iMj.SetValue(t.Name, t[0]);
                            }
                            if (Fld.Value.TableSet != null)
                            {
                                foreach (yDataTable t in Fld.Value.TableSet.Tables) iMj.AddTable(t);
                            }
                        }
                    }
                    return iMj;
            }
            return R;
        }

        /// <summary>
        /// Turns the grid into one table named by SaveinTable. The parent guide field name, the
        /// KeysToSave and the extra values become table properties, and each row ready for save
        /// becomes a table row at the same index i. f forces new row guides when the grid's
        /// ReplaceRowID is set. g with AfectRowSaveEvent writes the guide back to the row and marks
        /// it saved. InSave is set before the row loop and cleared after it.
        /// </summary>
        private TableSetBuilder SaveGridData ( XtrEnterDataGrid c, string e, bool f, bool g )
        {
            c.InSave = true;
            string GuideID = "";

            // Row guides are used only when the grid names a record guide field other than
            // IDField; otherwise GuideID stays empty for every row.
            bool HasRecordID = c.RecordGuideField.Length > 0 && !Functions.IsEqualString(c.RecordGuideField, DatabaseStrings.IDField);
            bool Exr = c.ExtraValuesToSave.Count > 0;

            yDataTable D = new yDataTable();

            D.Properties[DatabaseStrings.GuideIDFieldName] = c.MainField;

            foreach (TowStringsValue K in c.KeysToSave)
            {
                D.Properties[K.Value1] = K.Value2;
            }

            foreach (ObjectValue I in c.ExtraValuesToSave)
            {
                D.Properties[I.Name] = I.Value;
            }

            for (int i = 0; i < c.Rows.Count; i++)
            {
                if (HasRecordID)
                {
                    GuideID = Functions.CString(c.Rows[i].Key);
                    // AthDataGridD always keeps its row key. Other grids mint a new guide when the
                    // key is empty or when f is set and ReplaceRowID allows replacement.
                    if (!(c is AthDataGridD) && ((f && c.ReplaceRowID) || Functions.NoText(GuideID)))
                        GuideID = OfflineGID._Value.ToString();
                }
                // SetRowWillBeSaved receives the guide for every row, before RowIsreadyForSave
                // decides whether that row is included.
                c.SetRowWillBeSaved( i, GuideID );
                if ( XtrGridTools.RowIsreadyForSave( i, c ) )
                {
                    // The parent guide e is written only when it has text.
                    if (e.Length > 0) D[i, c.MainField] = e;

                    if (c.SaveRecordID && GuideID.Length > 0)
                        D[i, c.RecordGuideField] = GuideID;

                    if (Exr)
                    {
                        foreach (ObjectValue I in c.ExtraValuesToSave)
                        {
                            // Extra values with no text are skipped. The others are written as
                            // strings: dates via GetDateValue, numbers via CNumber.
                            if(Functions.NoText( I.Value)) continue;
                            switch (I.ValueType)
                            {
                                case ValueType.Date: D[i, I.Name] = Functions.GetDateValue((DateTime)I.Value).ToString(); break;
                                case ValueType.Number: D[i, I.Name] = Functions.CNumber(I.Value).ToString(); break;
                                default: D[i, I.Name] = Functions.CString(I.Value); break;
                            }
                        }
                    }

                    // Every column with a Tag is copied by key through the grid's indexer, without
                    // the per-type handling used by the grid-row GetCardData.
                    foreach (iGCol C in c.Cols)
                    {
                        if (C.Tag == null) continue;
                        D[i, C.Key] = c[C.Key, i];
                    }

                    if (g && c.AfectRowSaveEvent)
                    {
                        c.Rows[i].Key = GuideID;
                        c.SetRowSaved( i, GuideID );
                    }
                }
            }
            c.InSave = false;

            D.Name = c.SaveinTable;
            TableSetBuilder F = new TableSetBuilder();
            F.AddTable(D);
            return F;
        }

        #endregion
    }
}
