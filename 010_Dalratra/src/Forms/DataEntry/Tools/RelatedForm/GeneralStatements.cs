/*
 * Builds and caches one query helper per card type (bond entries, bill entries, transfers with
 * entry). GeneralStatementsCollection.GetItem hands out a shared GeneralStatementsBuilder for a
 * type, creating it on first request. The builder maps its type to a column prefix, date and type
 * field names, and a SELECT column list. It also runs the type's follow-up database checks once a
 * record has been saved.
 */
using System;
using System.Collections.Generic;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Tools.RelatedForm
{
    public static class GeneralStatementsCollection
    {
        #region Attributes
        /// <summary>
        /// Cache of builders, created lazily on the first GetItem call. It holds at most one
        /// builder per card type, because GetItem adds one only when none matches.
        /// </summary>
        private static List<GeneralStatementsBuilder> _lStatements;
        #endregion Attributes

        #region Functions
        /// <summary>
        /// Scans the cache for a builder whose ForType equals Ctp and returns it. On a miss it
        /// creates a builder, stores it and returns it, so later calls for the same type get the
        /// same instance and its cached statement.
        /// </summary>
        public static GeneralStatementsBuilder GetItem(ICardType Ctp)
        {
            if (_lStatements == null)
                _lStatements = new List<GeneralStatementsBuilder>();
            foreach (GeneralStatementsBuilder stt in _lStatements)
            {
                if (stt.ForType == Ctp)
                {
                    return stt;
                }
            }
            GeneralStatementsBuilder res = new GeneralStatementsBuilder(Ctp);
            _lStatements.Add(res);
            return res;
        }
        #endregion Functions
    }

    public class GeneralStatementsBuilder
    {
        #region Attributes
        /// <summary>
        /// Card type that every property and method switches on. It is public and assignable, so
        /// changing it alters Source and the field names on later reads, while a statement already
        /// cached stays as it was.
        /// </summary>
        public ICardType ForType;
        /// <summary>
        /// Cached statement text, empty until GetStatement first builds it.
        /// </summary>
        private string _lStatement;
        #endregion Attributes

        #region Constructors
        public GeneralStatementsBuilder(ICardType Ctp)
        {
            _lStatement = "";
            ForType = Ctp;
        }
        #endregion Constructors

        /// <summary>
        /// Prefix glued directly onto each column name, with no dot or separator. For example,
        /// EntryBills gives "ecasr" + "key" = "ecasrkey", and EntryBonds gives "dnd" + "dnd" =
        /// "dnddnd". Any other type yields "", which leaves the names unprefixed.
        /// </summary>
        public string Source
        {
            get
            {
                switch (ForType)
                {
                    case ICardType.EntryBills: return "ecasr";
                    case ICardType.EntryBonds: return "dnd";
                    case ICardType.TransferWithEntry: return "virementecriturebanque";
                }
                return "";
            }
        }
        /// <summary>
        /// Full name of the date column for the type. EntryBills and TransferWithEntry both return
        /// "ecasrdate1", and unlisted types return "".
        /// </summary>
        public string GetDateField
        {
            get
            {
                switch (ForType)
                {
                    case ICardType.EntryBonds: return "dndcreate";
                    case ICardType.EntryBills: return "ecasrdate1";
                    case ICardType.TransferWithEntry: return "ecasrdate1";
                }
                return "";
            }
        }
        /// <summary>
        /// Full name of the column used as the entry's type. EntryBonds and EntryBills both return
        /// "dndtype", TransferWithEntry returns "dndlibelle", and unlisted types return "".
        /// </summary>
        public string GetTypeField
        {
            get
            {
                switch (ForType)
                {
                    case ICardType.EntryBonds: return "dndtype";
                    case ICardType.EntryBills: return "dndtype";
                    case ICardType.TransferWithEntry: return "dndlibelle";
                }
                return "";
            }
        }
        public string GetStatement() // Crée la requéte finale si besoin
        {
            // The statement is built only while the cache is empty. For a type with no case below
            // it stays empty, so every call repeats this check and returns "".
            if (Functions.NoText(_lStatement))
            {
                switch (ForType)
                {
                    case ICardType.EntryBonds:
                        // Bond entries keep their prefixed column names with no aliases. The text
                        // ends at the column list and holds no FROM or WHERE clause.
                        _lStatement = "SELECT DISTINCT " + 
                            Source + "key," + 
                            Source + "dnd, " +
                            Source + "dndcreate, " +
                            Source + "createdby, " +
                            Source + "dndtype, " +
                            Source + "dndlibelle, " +
                            Source + "dndcomplibelle, " +
                            Source + "dndbank, " +
                            Source + "dndentryamount, " +
                            Source + "dndstatus, " +
                            Source + "dndcplt, " +
                            Source + "dndblocked, " +
                            Source + "exercice AS exercice, " +
                            Source + "startstate AS startstate, " +
                            Source + "firstvalidated AS firstvalidated, " +
                            Source + "lastvalidated AS lastvalidated, " +
                            Source + "extractedflag, " +
                            Source + "contrapartie, " +
                            Source + "budgetline," +
                            Source + "yearexercices," +
                            Source + "pointinglastdate, " +
                            Source + "pointingoperator, " +
                            Source + "pointingsign";
                        break;
                    case ICardType.EntryBills:
                        // Bills alias several columns to unprefixed names (`type`, libelle,
                        // complibelle), and the amount column to dndentryamount. The backticks
                        // quote the alias type.
                        _lStatement = "SELECT DISTINCT " +
                            Source + "key," +
                            Source + "dnd, " +
                            Source + "dndcreate, " +
                            Source + "createdby, " +
                            Source + "dndtype AS `type`, " +
                            Source + "dndlibelle AS libelle, " +
                            Source + "dndcomplibelle AS complibelle, " +
                            Source + "dndbank, " +
                            Source + "entryamount AS dndentryamount, " +
                            Source + "dndstatus, " +
                            Source + "dndcplt, " +
                            Source + "dndblocked, " +
                            Source + "exercice AS exercice, " +
                            Source + "startstate AS startstate, " +
                            Source + "firstvalidated AS firstvalidated, " +
                            Source + "lastvalidated AS lastvalidated, " +
                            Source + "extractedflag, " +
                            Source + "contrapartie, " +
                            Source + "dndpayment," +
                            Source + "dndpaymentdate," +
                            Source + "dndpaymentref," +
                            Source + "customref," +
                            Source + "yearexercices," +
                            Source + "pointinglastdate, " +
                            Source + "pointingoperator, " +
                            Source + "pointingsign";
                        break;
                    case ICardType.TransferWithEntry:
                        // Transfers read their type from virement.virementtype, a column of
                        // another table that is not built from Source. The remaining columns use
                        // the type's prefix, aliased like the bill list.
                        _lStatement = "SELECT DISTINCT " +
                            Source + "key," +
                            Source + "dnd, " +
                            Source + "dndcreate, " +
                            Source + "createdby, " +
                            "virement.virementtype AS `type`, " +
                            Source + "dndlibelle AS libelle, " +
                            Source + "dndcomplibelle AS complibelle, " +
                            Source + "dndbank, " +
                            Source + "dndentryamount AS dndentryamount, " +
                            Source + "dndstatus, " +
                            Source + "dndcplt, " +
                            Source + "dndblocked, " +
                            Source + "exercice AS exercice, " +
                            Source + "startstate AS startstate, " +
                            Source + "firstvalidated AS firstvalidated, " +
                            Source + "lastvalidated AS lastvalidated, " +
                            Source + "extractedflag, " +
                            Source + "contrapartie, " +
                            Source + "budgetline," +
                            Source + "yearexercices," +
                            Source + "pointinglastdate, " +
                            Source + "pointingoperator, " +
                            Source + "pointingsign";
                        break;
                }
            }
            return _lStatement;
        }

        /// <summary>
        /// Gd is passed to the database checks as the record key. Types without a case, including
        /// TransferWithEntry, do nothing after a save.
        /// </summary>
        public void RunOperationsAfterSave(string Gd, bool ForceEntryBuild, bool ActivePointsSystem)
        {
            switch (ForType)
            {
                case ICardType.EntryBonds:
                    DatabaseValues.CheckBondEntry(Gd, ForceEntryBuild);
                    break;
                case ICardType.EntryBills:
                    // Reads the startstate column of the "ecasr" row whose key field equals Gd,
                    // then turns that text into a date through Functions.GetDate.
                    object objDt = Functions.GetDate(DBUtil.TableData("ecasr").GetStringValue(BusinessSet.KeyWordKey, Gd, "startstate"));
                    // Any result that is not a DateTime, such as a missing or unparsable value,
                    // becomes 0 rather than stopping the save follow-up.
                    double sDate = objDt is DateTime ? Functions.GetDateValue((DateTime)objDt) : 0;
                    // The bill check always receives false as its second argument, while the
                    // caller's flags and the computed start date pass through unchanged.
                    DatabaseValues.CheckBill(Gd, false, ForceEntryBuild, ActivePointsSystem, sDate);
                    break;
                case ICardType.TransferWithEntry:
                    break;
            }
        }
    }
}
