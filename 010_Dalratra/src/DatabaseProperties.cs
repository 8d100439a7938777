using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Drawing;
using System.Management;
using System.Reflection;

using ComponentFactory.Krypton.Toolkit;

using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Forms.Reports;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;

namespace Dalratra
{
    public partial class DatabaseProperties
    {
        public static Dalratra.Forms.DataEntry.Warehouses.RelatedTools.ItemsLimits DataItemsLimits = null;
        /// <summary>
        /// Created on first read of Structure and kept for the life of the process; ClearProperties
        /// does not touch it.
        /// </summary>
        private static DatabaseStructure _dbStructure = null;
        /// <summary>
        /// Created on first read of CurrentUser; ResetUser sets it back to null, so the next read
        /// builds a fresh UserInfoTools.
        /// </summary>
        private static UserInfoTools __UserInfo = null;
        /// <summary>
        /// Cache for DatabaseConnection; an empty value means it has not been derived yet.
        /// ClearProperties leaves it as is, so it keeps the first connection's value until some
        /// code assigns it directly.
        /// </summary>
        public static string _databaseConnection = "";
        /// <summary>
        /// SpBoolean works here as a three-state cache: NotSet means the option has not been read
        /// since the last ClearProperties; True or False is the stored answer.
        /// </summary>
        private static SpBoolean _ExportDataMissions = SpBoolean.NotSet;
        /// <summary>
        /// Sentinel -1 means TaxMethod must reload. Because the getter reloads whenever the field
        /// is below zero, a stored negative value is read from GeneralProperties again on every
        /// call.
        /// </summary>
        private static int _taxMethod = -1;
        public static SpBoolean _useBlockCards = SpBoolean.NotSet;
        /// <summary>
        /// Shared store used in two ways: typed option access (GetBoolean, GetInt, SetText,
        /// SetNumber) and, through its indexer, a cache for derived objects such as the installment
        /// bond list, the CompactBarcode pair and the DetailPriceByInfo result. ClearProperties
        /// clears it, which discards those cached objects as well.
        /// </summary>
        public static DataPropertiesCollection GeneralProperties = new DataPropertiesCollection();
        /// <summary>
        /// Per-session cache of command permissions for CommandState. It stays null until
        /// ClearProperties creates it.
        /// </summary>
        private static List<StringAndBool> _cmdState = null;
        /// <summary>
        /// Static initializers such as this one call getLocaleString when the type is first
        /// touched, and the C# rules run them before any instance constructor body.
        /// </summary>
        public static string TimeFormat = getLocaleString(4351510);
        /// <summary>
        /// Filled as a side effect of the WithCharsReplacer getter; until that getter runs with the
        /// database open, it stays empty.
        /// </summary>
        public static string CharsForReplace = "";
        private static SpBoolean _WithCharReplacer = SpBoolean.NotSet;
        private static AccessLevelCollection _dataRules = null;
        private static SpBoolean _rejectSaveIncompleteRecords = SpBoolean.NotSet;
        private static SpBoolean _isMulticurrencies = SpBoolean.NotSet;
        private static SpBoolean _AutoRecalculateCostPrice = SpBoolean.NotSet;
        public static SpBoolean _changeFormStyleForAllUsers = SpBoolean.NotSet;
        public static SpBoolean _restrictDataTransfer = SpBoolean.NotSet;
        /// <summary>
        /// Both image-type caches use -1 to mean "not loaded". Their setters refresh them directly,
        /// and ClearProperties does not reset them.
        /// </summary>
        private static int _imageType = -1;
        private static int _imageTypeBacc = -1;
        /// <summary>
        /// StringValue holds the cached GeneralImageLocations text and BoolValue records whether it
        /// has been loaded; the setter clears only the flag.
        /// </summary>
        public static StringAndBool _imgLoc = new StringAndBool("", false);
        public static StringAndTowBoolCollection ProgramMessages = new StringAndTowBoolCollection();
        /// <summary>
        /// A null value tells UnifiedCostPrice to reload. The initial value is PriceType.None
        /// rather than null, so before ClearProperties first runs, the getter returns None without
        /// reading storage.
        /// </summary>
        private static PriceType? __UnifiedCostPriceType = PriceType.None;
        public static string _defCrr = "";
        private static string _defStore = "";
        private static int _cZeroCount = 2;

        /// <summary>
        /// Initializes the string table that getLocaleString reads. Every static member below
        /// depends on that table for its keys and command text.
        /// </summary>
        public DatabaseProperties()
        {
            global::StringTable.StringTable.InitializeStrings();
        }

        /// <summary>
        /// Every option name, column name and command fragment in this class comes from this
        /// numeric lookup, so changing an id changes which stored setting or query is used.
        /// </summary>
        private static string getLocaleString(int id)
        {
            return global::StringTable.StringTable.GetString2(id);
        }

        /// <summary>
        /// Read from GeneralProperties once and cached in _ExportDataMissions until ClearProperties
        /// resets it to NotSet. A later change to the stored flag is not seen until then.
        /// </summary>
        public static bool ExportDataMissions
        {
            get
            {
                if (_ExportDataMissions == SpBoolean.NotSet)
                {
                    if (GeneralProperties.GetBoolean(getLocaleString(357158)))
                        _ExportDataMissions = SpBoolean.True;
                    else
                        _ExportDataMissions = SpBoolean.False;
                }
                return _ExportDataMissions == SpBoolean.True;
            }
        }
        /// <summary>
        /// Defaults come from the string table. The DateFormat and ShortDateFormat setters replace
        /// them in memory and in storage, and nothing in this class reloads them from storage.
        /// </summary>
        public static string dfrmt = getLocaleString(196650), sdfrmt = getLocaleString(252870);
        /// <summary>
        /// Derived only while the cache is empty and the connection is open. While the database is
        /// closed, the getter returns the cached value, which is empty if it was never derived.
        /// </summary>
        public static string DatabaseConnection
        {
            get
            {
                if (_databaseConnection.NoText() && !DatabaseClosed)
                {
                    // Finds a marker string in the connection string; when the marker sits past
                    // position 0, the text before it is kept minus one more character. For
                    // example, a marker at index 40 keeps characters 0 to 38, and a marker at
                    // index 0 or absent keeps the whole string.
                    int dIndex = Statics.DataConnection.ConnectionString.C().IndexOf(getLocaleString(4344556));
                    if (dIndex > 0)
                        _databaseConnection = Statics.DataConnection.ConnectionString.Substring(0, dIndex - 1);
                    else
                        _databaseConnection = Statics.DataConnection.ConnectionString;
                }
                return _databaseConnection;
            }
        }
        /// <summary>
        /// Clears the per-user properties held by Database.UserProperties and drops the cached
        /// UserInfoTools, so the next CurrentUser read rebuilds it for whoever is logged in now.
        /// ClearProperties calls this as part of its reset.
        /// </summary>
        public static void ResetUser()
        {
            Dalratra.Classes.Database.UserProperties.Clear();
            __UserInfo = null;
        }

        /// <summary>
        /// Cached integer option; any negative cache value forces a read from GeneralProperties.
        /// </summary>
        public static int TaxMethod
        {
            get
            {
                if (_taxMethod < 0)
                    _taxMethod = GeneralProperties.GetInt(getLocaleString(78648));

                return _taxMethod;
            }
            set
            {
                // Resetting the cache before writing makes the next get read the newly stored
                // number back instead of keeping the old one.
                _taxMethod = -1;
                GeneralProperties.SetNumber(getLocaleString(78648), value);
            }
        }

        /// <summary>
        /// Looks up whether a bond guide is in the installment list. The list is built once by
        /// Functions.GetList and stored in GeneralProperties under a fixed key, so later calls
        /// reuse it until ClearProperties clears the collection.
        /// </summary>
        public static bool IsInstallmentBond(string BondGuide)
        {
            BondGuide = BondGuide.C();
            object _data = GeneralProperties[getLocaleString(4344576)];
            List<string> insBondGuidesList;
            // Any non-list entry under that key, including an empty slot, causes the list to be
            // rebuilt and stored again.
            if (_data is List<string>)
                insBondGuidesList = (List<string>)_data;
            else
            {
                insBondGuidesList = Functions.GetList(getLocaleString(4344612));
                GeneralProperties[getLocaleString(4344576)] = insBondGuidesList;
            }

            // Both sides pass through C() before comparing, and the first match returns true; an
            // empty list always gives false.
            foreach (string tmp in insBondGuidesList)
            {
                if (BondGuide == tmp.C())
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Lazily created and reused until ResetUser sets the field to null.
        /// </summary>
        public static UserInfoTools CurrentUser
        {
            get
            {
                if (__UserInfo == null)
                    __UserInfo = new UserInfoTools();
                return __UserInfo;
            }
        }
        /// <summary>
        /// Lazily created once; later reads return the same instance.
        /// </summary>
        public static DatabaseStructure Structure
        {
            get
            {
                if (_dbStructure == null)
                    _dbStructure = new DatabaseStructure();
                return _dbStructure;
            }
        }
        /// <summary>
        /// True when either lookup returns a number above zero. The first lookup is built from the
        /// current user and group; only when it returns zero or less does the second, fixed lookup
        /// run. The answer is cached until ClearProperties.
        /// </summary>
        public static bool IsUsingBlockCards
        {
            get
            {
                if (_useBlockCards == SpBoolean.NotSet)
                {
                    if (Functions.GetNumber(getLocaleString(4344826) + Statics.CurrentUser + getLocaleString(4330028) + Statics.CurrentGroup + getLocaleString(1378), DataAccessingType.OleDb_Forced) > 0)
                        _useBlockCards = SpBoolean.True;

                    else if (Functions.GetNumber(getLocaleString(4345032), DataAccessingType.OleDb_Forced) > 0)
                        _useBlockCards = SpBoolean.True;
                    else
                        _useBlockCards = SpBoolean.False;
                }
                return _useBlockCards == SpBoolean.True;
            }
        }
        /// <summary>
        /// Answers whether the current group may run a command, caching each answer in _cmdState.
        /// It requires ClearProperties to have created the list first.
        /// </summary>
        public static bool CommandState(string Cmd)
        {
            string C = Cmd.C();
            // Linear search; matching uses C() on both the stored and the requested name, so
            // entries stored as Cmd.Tx() still match later requests given in a different form that
            // C() treats as equal.
            foreach (StringAndBool sb in _cmdState)
            {
                if (sb.StringValue.C() == C)
                    return sb.BoolValue;
            }
            // On a miss, the group and the command name are placed into a boolean query, and the
            // result is appended to the cache. That keeps one lookup per command per session.
            _cmdState.Add(new StringAndBool(Cmd.Tx(), Functions.GetBoolean(getLocaleString(1411488) + Statics.CurrentGroup + getLocaleString(1411578) + Cmd.Tx() + getLocaleString(1378), DataAccessingType.OleDb_Forced)));

            // Returns the entry just appended, which is the last item in the list.
            return _cmdState[_cmdState.Count - 1].BoolValue;
        }
        /// <summary>
        /// Loads CharsForReplace and sets the flag from its length. When the database is closed and
        /// nothing is cached, it returns false without caching, so a later call made after the
        /// connection opens still loads the value.
        /// </summary>
        public static bool WithCharsReplacer
        {
            get
            {
                if (_WithCharReplacer == SpBoolean.NotSet && !DatabaseClosed)
                {
                    CharsForReplace = GeneralProperties.GetText(getLocaleString(348490)).Tx();
                    _WithCharReplacer = CharsForReplace.Len() > 0 ? SpBoolean.True : SpBoolean.False;
                }
                return _WithCharReplacer == SpBoolean.True;
            }
        }
        /// <summary>
        /// Created on first use; ClearProperties empties it but keeps the same instance.
        /// </summary>
        public static AccessLevelCollection DataRules
        {
            get
            {
                if (_dataRules == null)
                    _dataRules = new AccessLevelCollection();
                return _dataRules;
            }
        }
        /// <summary>
        /// Cached from GeneralProperties until ClearProperties resets it.
        /// </summary>
        public static bool RejectSaveIncompleteRecords
        {
            get
            {
                if (_rejectSaveIncompleteRecords == SpBoolean.NotSet)
                {
                    if (GeneralProperties.GetBoolean(getLocaleString(356490)))
                        _rejectSaveIncompleteRecords = SpBoolean.True;
                    else
                        _rejectSaveIncompleteRecords = SpBoolean.False;
                }
                return _rejectSaveIncompleteRecords == SpBoolean.True;
            }
        }
        /// <summary>
        /// Uses a Sql_Forced numeric lookup: any result above zero means true. The result is cached
        /// until ClearProperties.
        /// </summary>
        public static bool IsMultiCurrencies
        {
            get
            {
                if (_isMulticurrencies == SpBoolean.NotSet)
                {
                    if (Functions.GetNumber(getLocaleString(636886), DataAccessingType.Sql_Forced) > 0)
                        _isMulticurrencies = SpBoolean.True;

                    else
                        _isMulticurrencies = SpBoolean.False;
                }
                return _isMulticurrencies == SpBoolean.True;
            }
        }
        /// <summary>
        /// Resets session caches so the next reads come from storage, for example after changing
        /// database or user. It covers the export, tax, multi-currency, block-card,
        /// reject-incomplete, data-transfer, auto-search, char-replacer, unified-cost and
        /// auto-recalculate caches, plus GeneralProperties, data rules, commands, the user and
        /// several other tools. It leaves untouched the connection string, form-style, image-type,
        /// image-location, default currency and store, format, report-header, collect-real-values
        /// and card-lock caches.
        /// </summary>
        public static void ClearProperties()
        {
            _ExportDataMissions = SpBoolean.NotSet;
            _taxMethod = -1;
            _isMulticurrencies = SpBoolean.NotSet;
            _useBlockCards = SpBoolean.NotSet;
            if (_dataRules != null)
            {
                _dataRules.Clear();
            }
            // This is where _cmdState is first created; CommandState depends on it.
            if (_cmdState == null)
                _cmdState = new List<StringAndBool>();
            else
                _cmdState.Clear();
            _rejectSaveIncompleteRecords = SpBoolean.NotSet;
            GeneralProperties.Clear();
            Classes.Database.OfflineStaticTools.Clear();
            ResetUser();
            _restrictDataTransfer = SpBoolean.NotSet;

            Statics._notautosearchOnOpen = SpBoolean.NotSet;

            _WithCharReplacer = SpBoolean.NotSet;

            ReportsTools.Clear();

            DataEntryMethods.ClearStatics();
            FormOperations.Clear();

            // Null, not None, is the reload marker for UnifiedCostPrice.
            __UnifiedCostPriceType = null;

            _AutoRecalculateCostPrice = SpBoolean.NotSet;
        }

        /// <summary>
        /// Cached flag read from GeneralProperties once per ClearProperties cycle.
        /// </summary>
        public static bool AutoRecalculateCostPrice
        {
            get
            {
                if (_AutoRecalculateCostPrice == SpBoolean.NotSet)
                {
                    if (GeneralProperties.GetBoolean(getLocaleString(357036)))
                        _AutoRecalculateCostPrice = SpBoolean.True;
                    else
                        _AutoRecalculateCostPrice = SpBoolean.False;
                }
                return _AutoRecalculateCostPrice == SpBoolean.True;
            }
        }

        /// <summary>
        /// Reads the stored image for a form, keyed by the form name placed into the query text.
        /// </summary>
        public static Image GetFormImage(string FormName)
        {
            return Functions.GetImage(getLocaleString(4345158) + FormName + getLocaleString(1378));
        }

        /// <summary>
        /// Stores a form image. When the Excel_Forced lookup for the form name is above zero, it
        /// runs a command with the image converted to text; otherwise it passes the form name and
        /// the image text to InsertValues.
        /// </summary>
        public static void SetFormImage(Image Img, string FormName)
        {
            int Count = (int)Functions.GetNumber(getLocaleString(4345250) + FormName + getLocaleString(1378), DataAccessingType.Excel_Forced);
            if (Count > 0)
                Functions.ExcuteThis(getLocaleString(4345328) + Functions.ConvertImageToString(Img, true) + getLocaleString(4345390) + FormName + getLocaleString(1378));
            else
                Functions.InsertValues(51, getLocaleString(4345426), getLocaleString(1378) + FormName + getLocaleString(4984) +
                    Functions.ConvertImageToString(Img, true), true);
        }

        /// <summary>
        /// Reads one stored property, keyed by form, control and property names joined with a
        /// separator string, through the Excel data path.
        /// </summary>
        public static string GetFormControlProperty(string Frm, string Cr, string Prp)
        {
            return Functions.GetString(getLocaleString(4345464) + Frm + getLocaleString(3056) + Cr + getLocaleString(3056) + Prp + getLocaleString(2094), DataAccessingType.Excel);
        }

        /// <summary>
        /// Writes the property with one command. Unlike the other setters here, it has no branch on
        /// whether a value already exists.
        /// </summary>
        public static void SetFormControlProperty(string Frm, string Cr, string Prp, string Vlu)
        {
            Functions.ExcuteThis(getLocaleString(4345506) + Frm + getLocaleString(3056) + Cr + getLocaleString(3056) +
                    Prp + getLocaleString(3056) + Vlu + getLocaleString(1378));
        }

        /// <summary>
        /// Getter starts from new BalanceProperties(true) and fills its parts from the rows of one
        /// table. The name column picks the part, and the same three integer columns give each
        /// part's start, length and decimals. Rows with other names are skipped, and parts with no
        /// row keep the constructor's values.
        /// </summary>
        public static BalanceProperties BalanceBarcodeProperties
        {
            get
            {
                BalanceProperties Props = new BalanceProperties(true);

                foreach (DataRow dr in Functions.GetTable(getLocaleString(4345544), DataAccessingType.Excel_Forced).Rows)
                {
                    string Nm = Functions.CString(dr[getLocaleString(5286)]).C();
                    // Rows whose name comes back null are skipped before any comparison.
                    if (Nm != null)
                    {
                        if (Nm == getLocaleString(562110))
                        {
                            Props.Barcode = new BRCProperties(Functions.CInt(dr[getLocaleString(11838)])
                                , Functions.CInt(dr[getLocaleString(179158)])
                                , Functions.CInt(dr[getLocaleString(262660)]));

                            // Each branch continues as soon as it matches, so a row sets at most
                            // one part. When two rows share a name, the later row wins.
                            continue;
                        }
                        if (Nm == getLocaleString(12222))
                        {
                            Props.Quantity = new BRCProperties(Functions.CInt(dr[getLocaleString(11838)])
                                , Functions.CInt(dr[getLocaleString(179158)])
                                , Functions.CInt(dr[getLocaleString(262660)]));

                            continue;
                        }
                        if (Nm == getLocaleString(12242))
                        {
                            Props.Price = new BRCProperties(Functions.CInt(dr[getLocaleString(11838)])
                                , Functions.CInt(dr[getLocaleString(179158)])
                                , Functions.CInt(dr[getLocaleString(262660)]));

                            continue;
                        }
                        if (Nm == getLocaleString(12160))
                        {
                            Props.TotalPrice = new BRCProperties(Functions.CInt(dr[getLocaleString(11838)])
                                , Functions.CInt(dr[getLocaleString(179158)])
                                , Functions.CInt(dr[getLocaleString(262660)]));
                            continue;
                        }
                    }
                }
                return Props;
            }
            set
            {
                // Setter first runs one fixed command, then stores each of the four parts as its
                // own InsertValues call with start, length and decimals joined by a separator. The
                // value and all four parts must be non-null, or the string building fails partway
                // through.
                Functions.ExcuteThis(getLocaleString(4345676));

                Functions.InsertValues(53, getLocaleString(1553042)
                , getLocaleString(4345804) + value.Barcode.Start + getLocaleString(5004) + value.Barcode.Length + getLocaleString(5004) + value.Barcode.Decimal, true);

                Functions.InsertValues(53, getLocaleString(1553042)
                , getLocaleString(4345882) + value.Quantity.Start + getLocaleString(5004) + value.Quantity.Length + getLocaleString(5004) + value.Quantity.Decimal, true);

                Functions.InsertValues(53, getLocaleString(1553042)
                , getLocaleString(4345962) + value.Price.Start + getLocaleString(5004) + value.Price.Length + getLocaleString(5004) + value.Price.Decimal, true);

                Functions.InsertValues(53, getLocaleString(1553042)
                 , getLocaleString(4346036) + value.TotalPrice.Start + getLocaleString(5004) + value.TotalPrice.Length + getLocaleString(5004) + value.TotalPrice.Decimal, true);
            }
        }
        /// <summary>
        /// Cached from DatabaseValues.OperationIsAllowed. ClearProperties does not reset this
        /// cache, so it holds the first answer until the field is assigned directly.
        /// </summary>
        public static bool AllowChangeFormStyleForAllUsers
        {
            get
            {
                if (_changeFormStyleForAllUsers == SpBoolean.NotSet)
                {
                    if (DatabaseValues.OperationIsAllowed(getLocaleString(134690)))
                        _changeFormStyleForAllUsers = SpBoolean.True;
                    else
                        _changeFormStyleForAllUsers = SpBoolean.False;

                }
                return _changeFormStyleForAllUsers == SpBoolean.True;
            }
        }
        /// <summary>
        /// Stored as "1" or "0" through SetThisOption and read back through LoadOption and
        /// EnCoding.Val, so zero reads as false and any other number as true.
        /// </summary>
        public static bool AllowItemsNameRepetition
        {
            get
            {
                return Convert.ToBoolean(Dalratra.Classes.EnCoding.Val(LoadOption(getLocaleString(365990))));
            }
            set
            {
                SetThisOption(getLocaleString(365990), (value ? 1 : 0).ToString());
            }
        }
        /// <summary>
        /// Reads through GetOptionValue, which escapes the name, but writes through SetThisOption,
        /// which places the name and value as given.
        /// </summary>
        public static string BalanceBarcodeStartWith
        {
            get
            {
                return GetOptionValue(getLocaleString(368174));
            }
            set
            {
                SetThisOption(getLocaleString(368174), value);
            }
        }
        /// <summary>
        /// Kept in GeneralProperties as text, so it is read and written through that collection's
        /// cache rather than by direct queries here.
        /// </summary>
        public static string CompactBarcodeStartWith
        {
            get
            {
                return GeneralProperties.GetText(getLocaleString(367998));
            }
            set
            {
                GeneralProperties.SetText(getLocaleString(367998), value);
            }
        }
        /// <summary>
        /// Returns a cached start/length pair if GeneralProperties already holds one under the
        /// lookup name. Otherwise it reads the first row of a table into IntAndInt and records the
        /// result in GeneralProperties. With no row, the pair stays (0, 0).
        /// </summary>
        public static IntAndInt CompactBarcode
        {
            get
            {
                foreach (PropertyValue idf in GeneralProperties.Items)
                {
                    if (idf.Name.C() == getLocaleString(4346110))
                    {
                        if (idf.Value is IntAndInt)
                            return (IntAndInt)idf.Value;

                        // The scan stops at the first item with the matching name even if its
                        // value is not an IntAndInt, and then falls through to the table read.
                        break;
                    }
                }
                IntAndInt prp = new IntAndInt(0, 0);
                TBReader tb = Functions.GetTBReader(getLocaleString(4346152), DataAccessingType.Excel_Forced);
                if (tb.Read())
                {
                    prp.IntKey = tb.GetInt(getLocaleString(11838));
                    prp.IntValue = tb.GetInt(getLocaleString(179158));
                }
                GeneralProperties[getLocaleString(348380)] = prp;
                return prp;
            }
        }
        /// <summary>
        /// Read as a double and cast to int, so a stored 2.7 returns 2. Setting 0 goes through the
        /// DeleteIf0 branch of SetXtrNumberOption.
        /// </summary>
        public static int MonitoringLevel
        {
            get
            {
                return (int)GetXtrNumberOption(getLocaleString(4346296));
            }
            set
            {
                SetXtrNumberOption(getLocaleString(4346296), value);
            }
        }
        /// <summary>
        /// Stored through the Xtr boolean pair; a false value takes SetXtrBoolOption's third
        /// command rather than writing a 0.
        /// </summary>
        public static bool MonitoringUsingIndependentDatabase
        {
            get
            {
                return GetXtrBoolOption(getLocaleString(4346330));
            }
            set
            {
                SetXtrBoolOption(getLocaleString(4346330), value);
            }
        }
        /// <summary>
        /// Returns false without caching while the database is closed. Otherwise the admin group is
        /// never restricted, and other groups read a boolean built from the group name. The result
        /// is cached until ClearProperties.
        /// </summary>
        public static bool RestrictDataTransfer
        {
            get
            {
                if (DatabaseClosed)
                    return false;

                if (Functions.NoText(Statics.CurrentGroup.Len() > 0))
                    return false;

                if (_restrictDataTransfer == SpBoolean.NotSet)
                {
                    if (Statics.IsAdminGroup)
                        _restrictDataTransfer = SpBoolean.False;

                    else if (!Functions.GetBoolean(getLocaleString(4346402) + Statics.CurrentGroup + getLocaleString(1378), DataAccessingType.OleDb_Forced))
                        _restrictDataTransfer = SpBoolean.False;
                    else
                        _restrictDataTransfer = SpBoolean.True;
                }
                return _restrictDataTransfer == SpBoolean.True;
            }
        }
        /// <summary>
        /// Any connection state other than exactly Open counts as closed; because ConnectionState
        /// is a flags enum, a combined value such as Open with Executing also counts as closed.
        /// </summary>
        public static bool DatabaseClosed
        {
            get
            {
                return !(Dalratra.Classes.Statics.DataConnection.State == ConnectionState.Open);
            }
        }
        /// <summary>
        /// Gives the connection's DataSource, or an empty string while the connection is not open.
        /// </summary>
        public static string DatabaseName
        {
            get
            {
                if (DatabaseClosed)
                    return "";
                else
                    return Dalratra.Classes.Statics.DataConnection.DataSource;
            }
        }
        /// <summary>
        /// The getter reads only Statics.DateType. The setter writes the option under the literal
        /// name "DateType" and then updates Statics, so both stay in step only when changes go
        /// through this setter.
        /// </summary>
        public static byte DateType
        {
            get
            {
                return Dalratra.Classes.Statics.DateType;
            }
            set
            {
                SetXtrNumberOption("DateType", value);
                Dalratra.Classes.Statics.DateType = value;
            }
        }

        /// <summary>
        /// Cached in Statics; ClearProperties resets it to NotSet.
        /// </summary>
        public static bool NotAutoSearchOnOpen
        {
            get
            {
                if (Statics._notautosearchOnOpen == SpBoolean.NotSet)
                {
                    if (GetXtrBoolOption(getLocaleString(4346574)))
                        Statics._notautosearchOnOpen = SpBoolean.True;
                    else
                        Statics._notautosearchOnOpen = SpBoolean.False;
                }
                return Statics._notautosearchOnOpen == SpBoolean.True;
            }
            set
            {
                // The setter clears the cache before writing, so the next get reads the stored
                // value again.
                Statics._notautosearchOnOpen = SpBoolean.NotSet;
                SetXtrBoolOption(getLocaleString(4346574), value);
            }
        }

        /// <summary>
        /// Same pattern as NotAutoSearchOnOpen, but ClearProperties does not reset this cache.
        /// </summary>
        public static bool ReportHeaderOnFirstPageOnly
        {
            get
            {
                if (Statics._viewHeaderOnFirstPageOnly == SpBoolean.NotSet)
                {
                    if (GetXtrBoolOption(getLocaleString(4346622)))
                        Statics._viewHeaderOnFirstPageOnly = SpBoolean.True;
                    else
                        Statics._viewHeaderOnFirstPageOnly = SpBoolean.False;
                }
                return Statics._viewHeaderOnFirstPageOnly == SpBoolean.True;
            }
            set
            {
                Statics._viewHeaderOnFirstPageOnly = SpBoolean.NotSet;
                SetXtrBoolOption(getLocaleString(4346622), value);
            }
        }
        /// <summary>
        /// The getter queries storage on every read. The setter updates Statics.DateStart first,
        /// then stores the date; null is allowed and is handled by SetDateValue.
        /// </summary>
        public static DateTime? StartDate
        {
            get { return ReadDateValue(getLocaleString(1659984)); }
            set
            {
                Statics.DateStart = value;
                SetDateValue(value, getLocaleString(1659984));
            }
        }

        /// <summary>
        /// Reads and writes the default number field of its option. The setter uses DeleteIf0, so 0
        /// takes the third command; the cache is then set to the new value directly.
        /// </summary>
        public static int ImageTypeForCards
        {
            get
            {
                if (_imageType < 0)
                    _imageType = (int)GetXtrNumberOption(getLocaleString(4346680));

                return _imageType;
            }
            set
            {
                SetXtrNumberOption(getLocaleString(4346680), value, getLocaleString(11838), true);
                _imageType = value;
            }
        }
        /// <summary>
        /// Uses the same option name as ImageTypeForCards but a second field. The DeleteIf0 command
        /// is keyed only by that shared option name, so changes to either property touch the same
        /// option.
        /// </summary>
        public static int ImageTypeForPrintingTypes
        {
            get
            {
                if (_imageTypeBacc < 0)
                    _imageTypeBacc = (int)GetXtrNumberOption(getLocaleString(4346680), getLocaleString(179158));

                return _imageTypeBacc;
            }
            set
            {
                SetXtrNumberOption(getLocaleString(4346680), value, getLocaleString(179158), true);
                _imageTypeBacc = value;
            }
        }
        /// <summary>
        /// Read fresh each time; the setter mirrors the value into Statics.DateLock before storing
        /// it.
        /// </summary>
        public static DateTime? LockDate
        {
            get
            {
                return ReadDateValue(getLocaleString(4346714));
            }
            set
            {
                Statics.DateLock = value;
                SetDateValue(value, getLocaleString(4346714));
            }
        }
        /// <summary>
        /// Truncated to int on read. The setter updates Statics.LockByDaysCount and then stores the
        /// number; 0 takes the DeleteIf0 branch.
        /// </summary>
        public static int LockDaysCount
        {
            get
            {
                return (int)GetXtrNumberOption(getLocaleString(4346754));
            }
            set
            {
                Statics.LockByDaysCount = value;
                SetXtrNumberOption(getLocaleString(4346754), value);
            }
        }
        /// <summary>
        /// A plain GeneralProperties flag with no extra caching here.
        /// </summary>
        public static bool FinanceisYear
        {
            get
            {
                return GeneralProperties.GetBoolean(getLocaleString(4346784));
            }
            set
            {
                GeneralProperties.SetBoolean(getLocaleString(4346784), value);
            }
        }
        /// <summary>
        /// Same pattern as StartDate, mirrored into Statics.DateEnd.
        /// </summary>
        public static DateTime? CloseDate
        {
            get
            {
                return ReadDateValue(getLocaleString(1660006));
            }
            set
            {
                Statics.DateEnd = value;
                SetDateValue(value, getLocaleString(1660006));
            }
        }
        /// <summary>
        /// Stored through GetOptionValue and SetOptionValue, which both escape their text with the
        /// same replacement pair.
        /// </summary>
        public static string CashboxPort
        {
            get
            {
                return GetOptionValue(getLocaleString(4346814));
            }
            set
            {
                SetOptionValue(getLocaleString(4346814), value);
            }
        }
        /// <summary>
        /// Same option storage as CashboxPort under its own name.
        /// </summary>
        public static string CustomerInterfacePort
        {
            get
            {
                return GetOptionValue(getLocaleString(4346840));
            }
            set
            {
                SetOptionValue(getLocaleString(4346840), value);
            }
        }
        /// <summary>
        /// Loaded once and then served from _imgLoc until the setter clears the loaded flag.
        /// ClearProperties leaves it as is.
        /// </summary>
        public static string GeneralImageLocations
        {
            get
            {
                if (!_imgLoc.BoolValue)
                {
                    _imgLoc.StringValue = GetXtrStrinOption(getLocaleString(4346886));
                    _imgLoc.BoolValue = true;
                }
                return _imgLoc.StringValue;
            }
            set
            {
                SetStringValue(value, getLocaleString(4346886));
                _imgLoc.BoolValue = false;
            }
        }
        /// <summary>
        /// A plain GeneralProperties flag.
        /// </summary>
        public static bool CompressBackup
        {
            get
            {
                return GeneralProperties.GetBoolean(getLocaleString(4346932));
            }
            set
            {
                GeneralProperties.SetBoolean(getLocaleString(4346932), value);
            }
        }
        /// <summary>
        /// Any exception while reading makes the getter return an empty string.
        /// </summary>
        public static string BackupPath
        {
            get
            {
                try
                {
                    return Functions.GetString(getLocaleString(4346964), DataAccessingType.Excel_Forced);
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                // Every occurrence of one table string is replaced with another before the value
                // is placed into the commands. The first command runs, and only when it returns 0
                // does the second run.
                string safeValue = Functions.CString(value).Replace(getLocaleString(1378), getLocaleString(8178));
                if (Functions.ExcuteThis(getLocaleString(4347106) + safeValue + getLocaleString(4347182)) == 0)
                    Functions.ExcuteThis(getLocaleString(4347254) + safeValue + getLocaleString(2094));
            }
        }
        /// <summary>
        /// Uses the cached GeneralProperties number when it is 8 or more. Below that, it drops the
        /// property, reads a version string through Sql_Forced, takes the text before the first dot
        /// and stores that number. For example, "15.0.2000" gives 15.
        /// </summary>
        public static byte ServerVersion
        {
            get
            {
                byte ret = (byte)GeneralProperties.GetInt(getLocaleString(4347402));
                if (ret < 8)
                {
                    GeneralProperties.DeleteProperty(getLocaleString(4347402));
                    ret = (byte)EnCoding.Val(Functions.GetString(getLocaleString(627762), DataAccessingType.Sql_Forced).Split('.')[0]);
                    GeneralProperties.Items.Add(new PropertyValue(getLocaleString(4347402), getLocaleString(627718), OptionType.Number, ret));
                }
                return ret;
            }
        }
        /// <summary>
        /// True for any stored value except one specific table string, so an option that was never
        /// set also reads as true. The setter writes one of two strings.
        /// </summary>
        public static bool OpenWithoutDongle
        {
            get
            {
                return GetOptionValue(getLocaleString(322272)) != getLocaleString(249018);
            }
            set
            {
                if (value == true)
                    SetOptionValue(getLocaleString(322272), getLocaleString(248898));
                else
                    SetOptionValue(getLocaleString(322272), getLocaleString(249018));
            }
        }
        /// <summary>
        /// The setter places the value into the command text as given, without the replacement used
        /// by GetOptionValue.
        /// </summary>
        public static string FileName
        {
            get
            {
                return Functions.GetString(getLocaleString(1631472), DataAccessingType.Excel_Forced);
            }
            set
            {
                Functions.ExcuteThis(getLocaleString(4347434) + value + getLocaleString(4347512));
            }
        }
        /// <summary>
        /// Queries by Statics.CurrentUser on every read; there is no cache.
        /// </summary>
        public static string CurrentUserName
        {
            get
            {
                return Functions.GetString(getLocaleString(210608) + Statics.CurrentUser + getLocaleString(1378), DataAccessingType.OleDb_Forced);
            }
        }
        /// <summary>
        /// Returns Color.Transparent when the fetched value has clr.NoNumber() true; otherwise
        /// Functions.CColor converts it.
        /// </summary>
        public static System.Drawing.Color CurrentUserColor
        {
            get
            {
                object clr = Functions.GetObject(getLocaleString(4347580) + Statics.CurrentUser + getLocaleString(1378), DataAccessingType.OleDb_Forced);
                if (clr.NoNumber())
                    return System.Drawing.Color.Transparent;
                else
                    return Functions.CColor(clr);
            }
        }

        /// <summary>
        /// Each read runs the DatabaseVersion logic again, including its fallback path.
        /// </summary>
        public static double DatabaseVersionNumber
        {
            get { return Functions.VersionNumber(DatabaseVersion); }
        }

        /// <summary>
        /// Tries three sources in order: the first cell of the Statics.DBInfoTableName table, then
        /// the first cell of a table whose name comes from a Sql_Forced query, then the assembly
        /// version, which it also writes back through a command built around DBInfoTableName.
        /// </summary>
        public static string DatabaseVersion
        {
            get
            {
                DataTable dt;
                try
                {
                    dt = Functions.GetTable(getLocaleString(19278) + Statics.DBInfoTableName,
                                                                                      DataAccessingType.Excel_Forced);
                    // Keeps the first six characters; a shorter value throws and moves the getter
                    // to the fallback path.
                    return dt.Rows[0][0].ToString().Substring(0, 6);
                }
                catch
                {
                    // The fallback table is used only when the queried name is longer than five
                    // characters, and its first cell must also have six characters.
                    string CurrentT = Functions.GetString(getLocaleString(4347672),
                                                                                 DataAccessingType.Sql_Forced);
                    if (CurrentT.Len() > 5)
                    {
                        dt = Functions.GetTable(getLocaleString(19278) + CurrentT,
                                                                                    DataAccessingType.Excel_Forced);
                        return dt.Rows[0][0].ToString().Substring(0, 6);
                    }
                    CurrentT = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    CurrentT = getLocaleString(3524220) + CurrentT.Replace(getLocaleString(8414), "");
                    string Cm = getLocaleString(3083648) + Statics.DBInfoTableName + getLocaleString(3524424) + CurrentT +
                                 getLocaleString(3524438) + Statics.DBInfoTableName + getLocaleString(3524542) +
                                CurrentT + getLocaleString(3524606);

                    Functions.ExcuteThis(Cm);
                    return CurrentT;
                }
            }
        }
        /// <summary>
        /// Escapes the option name with the same replacement pair used for values, then reads
        /// through the Excel_Forced path.
        /// </summary>
        public static string GetOptionValue(string OptionName)
        {
            return Functions.GetString(getLocaleString(4347898) + OptionName.Replace(getLocaleString(1378), getLocaleString(8178))
                + getLocaleString(1378), DataAccessingType.Excel_Forced);
        }
        /// <summary>
        /// Runs the first command with the escaped value; when it returns 0, runs the second with
        /// the same escaped value. The option name is not escaped in either command.
        /// </summary>
        public static void SetOptionValue(string OptionName, string value)
        {
            if (Functions.ExcuteThis(getLocaleString(4347434) + value.Replace(getLocaleString(1378), getLocaleString(8178))
                + getLocaleString(4348018) + OptionName + getLocaleString(1378)) == 0)
            {
                Functions.ExcuteThis(getLocaleString(4348068) + OptionName + getLocaleString(4972) +
                    value.Replace(getLocaleString(1378), getLocaleString(8178)) + getLocaleString(2094));
            }
        }
        /// <summary>
        /// Same query shape as GetOptionValue but with the name placed as given.
        /// </summary>
        public static string LoadOption(string OptionName)
        {
            return Functions.GetString(getLocaleString(4347898) + OptionName +
                getLocaleString(1378), DataAccessingType.Excel_Forced);
        }
        /// <summary>
        /// Runs two commands in fixed order: the first uses only the name, the second uses the name
        /// and value. Neither is escaped, and the result of the first does not affect the second.
        /// </summary>
        public static void SetThisOption(string OptionName, string Value)
        {
            Functions.ExcuteThis(getLocaleString(2458) + OptionName + getLocaleString(1378));

            Functions.ExcuteThis(getLocaleString(4348192) + OptionName + getLocaleString(3056) + Value + getLocaleString(2094));
        }
        /// <summary>
        /// A non-empty value picks one of two commands by whether the numeric lookup for the name
        /// is above zero. An empty value runs a third command that uses the name only.
        /// </summary>
        public static void SetValue(string Vlu, string OpName)
        {
            if (Vlu.Len() > 0)
            {
                if (Functions.GetNumber(getLocaleString(566464) + OpName + getLocaleString(1378), DataAccessingType.Excel_Forced) > 0)
                    Functions.ExcuteThis(getLocaleString(4348316) + Vlu + getLocaleString(4348378) + OpName + getLocaleString(1378));

                else
                    Functions.ExcuteThis(getLocaleString(4348422) + Vlu + getLocaleString(4348522) + OpName + getLocaleString(2094));
            }

            else
                Functions.ExcuteThis(getLocaleString(159256) + OpName + getLocaleString(1378));
        }
        /// <summary>
        /// The getter queries storage each time. The setter stores the flag and mirrors it into
        /// Statics.ForceLatinName.
        /// </summary>
        public static bool ForceEnterLatinName
        {
            get
            {
                return GetXtrBoolOption(getLocaleString(353762));
            }
            set
            {
                SetXtrBoolOption(getLocaleString(353762), value);
                Statics.ForceLatinName = value;
            }
        }
        /// <summary>
        /// Cached in Statics and refreshed only by this setter, which writes first and then resets
        /// the cache; ClearProperties does not reset it.
        /// </summary>
        public static bool CollectRealValues
        {
            get
            {
                if (Statics.CollectRealValues == SpBoolean.NotSet)
                {
                    if (GetXtrBoolOption(getLocaleString(4348534)))
                        Statics.CollectRealValues = SpBoolean.True;
                    else
                        Statics.CollectRealValues = SpBoolean.False;
                }
                return Statics.CollectRealValues == SpBoolean.True;
            }
            set
            {
                SetXtrBoolOption(getLocaleString(4348534), value);
                Statics.CollectRealValues = SpBoolean.NotSet;
            }
        }
        /// <summary>
        /// Boolean read of an option by name through the Excel_Forced path.
        /// </summary>
        public static bool GetXtrBoolOption(string OpName)
        {
            return Functions.GetBoolean(getLocaleString(4299408) + OpName + getLocaleString(1378), DataAccessingType.Excel_Forced);
        }
        /// <summary>
        /// Uses the default number field, the same one SetXtrNumberOption(OpName, Vlu) writes.
        /// </summary>
        public static double GetXtrNumberOption(string OpName)
        {
            return GetXtrNumberOption(OpName, getLocaleString(11838));
        }

        /// <summary>
        /// The field name is placed into the query between fixed fragments, so Fld selects which
        /// column of the option to read.
        /// </summary>
        public static double GetXtrNumberOption(string OpName, string Fld)
        {
            return Functions.GetNumber(getLocaleString(6482) + Fld + getLocaleString(566346) + OpName + getLocaleString(1378), DataAccessingType.Excel_Forced);
        }
        /// <summary>
        /// Reads the option's GUID field through GetXtrStrinOption; SetGuidOption writes the same
        /// field through SetStringOptionValue.
        /// </summary>
        public static string GetGuidOption(string OpName)
        {
            return GetXtrStrinOption(OpName, getLocaleString(144390));
        }
        public static void SetGuidOption(string OpName, string Vlu)
        {
            SetStringOptionValue(Vlu, OpName, getLocaleString(144390));
        }
        /// <summary>
        /// Passes an empty field name, which sends the read to the default text field.
        /// </summary>
        public static string GetXtrStrinOption(string OpName)
        {
            return GetXtrStrinOption(OpName, "");
        }
        /// <summary>
        /// A field name is used only when Len() reports more than one character; otherwise the
        /// default text field is read, so a one-character name also falls back.
        /// </summary>
        public static string GetXtrStrinOption(string OpName, string FromField)
        {
            return Functions.GetString(getLocaleString(6482)
                                      + (FromField.Len() > 1 ? FromField : getLocaleString(5286)) + getLocaleString(566346) +
                                      OpName + getLocaleString(1378), DataAccessingType.Excel_Forced);
        }
        /// <summary>
        /// The only instance member besides the constructor; it forwards to the static GetOption
        /// and SetOption(ValuesCollections).
        /// </summary>
        public ValuesCollections this[string OpName]
        {
            get
            {
                return GetOption(OpName);
            }
            set
            {
                SetOption(OpName, value);
            }
        }
        /// <summary>
        /// Text option read through GetXtrStrinOption and written through SetStringValue, both on
        /// the default text field.
        /// </summary>
        public static string AgentFingerField
        {
            get
            {
                return GetXtrStrinOption(getLocaleString(4348576));
            }
            set
            {
                SetStringValue(value, getLocaleString(4348576));
            }
        }
        /// <summary>
        /// Returns an empty string when the option has no row; otherwise it returns the default
        /// text field from the row's values.
        /// </summary>
        public static string GetStringOption(string OpName)
        {
            ValuesCollections vvv = GetOption(OpName);
            if (vvv.Items.Count > 0)
                return vvv[getLocaleString(5286)].StringValue;

            else return "";
        }
        /// <summary>
        /// Reads only the first row for the name. A missing row gives an empty ValuesCollections
        /// rather than null.
        /// </summary>
        public static ValuesCollections GetOption(string OpName)
        {
            TBReader dr = Functions.GetTBReader(getLocaleString(4348612) + OpName + getLocaleString(1378), DataAccessingType.Excel_Forced);
            if (dr.Read())
                return dr.GetValues();
            else
                return new ValuesCollections();
        }
        /// <summary>
        /// Wraps a single text value under the default field name and uses the general row writer.
        /// </summary>
        public static void SetOption(string OpName, string Vlu)
        {
            ValuesCollections VlCl = new ValuesCollections();
            VlCl.Items.Add(new SingleValue(getLocaleString(5286), ValueType.Text, Vlu));
            SetOption(OpName, VlCl);
        }
        /// <summary>
        /// Chooses setOptionStr when the lookup for the name is above zero and setOptionDef
        /// otherwise. Both return an empty string for an empty collection, which is then passed to
        /// ExcuteThis.
        /// </summary>
        public static void SetOption(string OpName, ValuesCollections VlCl)
        {
            if (Functions.GetNumber(getLocaleString(566464) + OpName + getLocaleString(1378), DataAccessingType.Excel_Forced) > 0)
                Functions.ExcuteThis(setOptionStr(OpName, VlCl));
            else
                Functions.ExcuteThis(setOptionDef(OpName, VlCl));
        }
        /// <summary>
        /// Builds two parallel lists. The names start from a fixed table string and the values
        /// start from the quoted item name, and each kept item adds a separator to both. For
        /// example, items A (Number 5) and B (Text x) give names "N,A,B" and values
        /// "'IName',5,'x'", where N, the comma and the quote stand for the table strings.
        /// </summary>
        private static string setOptionDef(string IName, ValuesCollections VlCl)
        {
            if (VlCl.Items.Count > 0)
            {
                string Nms = getLocaleString(212062), Vls = getLocaleString(1378) + IName + getLocaleString(1378);
                foreach (SingleValue lsv in VlCl.Items)
                {
                    // Items whose value has NoText() true are left out of both lists, so they keep
                    // no column in the written row.
                    if (!lsv.Value.NoText())
                    {
                        Nms += getLocaleString(5004);
                        Vls += getLocaleString(5004);
                        Nms += lsv.Name;
                        switch (lsv.ValueType)
                        {
                            case ValueType.Number:
                                Vls += Functions.CNumber(lsv.Value);
                                break;
                            case ValueType.Date:
                                Vls += Functions.GetDateValue(Functions.CDate(lsv.Value));
                                break;

                            default:
                                Vls += getLocaleString(1378) + Functions.CString(lsv.Value) + getLocaleString(1378);
                                break;
                        }
                    }
                }
                return getLocaleString(566600) + Nms + getLocaleString(209602) + Vls + getLocaleString(8254);
            }
            else
                return "";
        }
        /// <summary>
        /// Builds one assignment per item, writing "Name=value" pairs joined by a separator. A
        /// separator is added once the text is longer than one character, so the first pair has
        /// none.
        /// </summary>
        private static string setOptionStr(string IName, ValuesCollections VlCl)
        {
            string Vls = "";
            if (VlCl.Items.Count > 0)
            {
                foreach (SingleValue lsv in VlCl.Items)
                {
                    if (Vls.Len() > 1)
                        Vls += getLocaleString(5004);
                    Vls += getLocaleString(208586) + lsv.Name + getLocaleString(210238);
                    switch (lsv.ValueType)
                    {
                        case ValueType.Number:
                            Vls += Functions.CNumber(lsv.Value);
                            break;
                        case ValueType.Date:
                            // Empty date and text values are written as one fixed table string
                            // instead of being skipped, unlike setOptionDef; numbers always go
                            // through CNumber.
                            if (!Functions.NoText(lsv.Value))
                                Vls += Functions.GetDateValue(Functions.CDate(lsv.Value));
                            else
                                Vls += getLocaleString(4992);
                            break;

                        default:
                            if (!Functions.NoText(lsv.Value))
                                Vls += getLocaleString(1378) + Functions.CString(lsv.Value) + getLocaleString(1378);
                            else
                                Vls += getLocaleString(4992);
                            break;
                    }
                }
                return getLocaleString(4348694) + Vls + getLocaleString(138234) + IName + getLocaleString(1378);
            }
            else
                return "";
        }
        /// <summary>
        /// True is written as Convert.ToByte(true), which is 1, choosing between two commands by
        /// the lookup result. False does not write a 0; it runs a third command that uses only the
        /// name.
        /// </summary>
        public static void SetXtrBoolOption(string OpName, bool Vlu)
        {
            if (Vlu == true)
            {
                if (Functions.GetNumber(getLocaleString(566464) + OpName + getLocaleString(1378), DataAccessingType.Excel_Forced) > 0)
                    Functions.ExcuteThis(getLocaleString(3524046) + Convert.ToByte(Vlu) + getLocaleString(138234) +
                OpName + getLocaleString(1378));

                else
                    Functions.ExcuteThis(getLocaleString(3524114) + Convert.ToByte(Vlu) + getLocaleString(5020) + OpName + getLocaleString(2094));
            }
            else
                Functions.ExcuteThis(getLocaleString(159256) + OpName + getLocaleString(1378));
        }
        /// <summary>
        /// Uses the default number field with DeleteIf0 set.
        /// </summary>
        public static void SetXtrNumberOption(string OpName, double Vlu)
        {
            SetXtrNumberOption(OpName, Vlu, getLocaleString(11838), true);
        }
        /// <summary>
        /// A nonzero value picks one of two commands by the lookup result, placing the value into
        /// the named field. A zero runs the third, name-only command only when DeleteIf0 is true;
        /// otherwise nothing runs and the earlier stored value stays.
        /// </summary>
        public static void SetXtrNumberOption(string OpName, double Vlu, string Fld, bool DeleteIf0)
        {
            if (Vlu != 0)
            {
                if (Functions.GetNumber(getLocaleString(566464) + OpName + getLocaleString(1378), DataAccessingType.Excel_Forced) > 0)
                    Functions.ExcuteThis(getLocaleString(566560) + Fld + getLocaleString(210238) + Convert.ToDouble(Vlu) + getLocaleString(138234) +
                OpName + getLocaleString(1378));
                else
                    Functions.ExcuteThis(getLocaleString(566600) + Fld + getLocaleString(4299748) + Convert.ToDouble(Vlu) + getLocaleString(5020) + OpName + getLocaleString(2094));
            }
            else if (DeleteIf0)
                Functions.ExcuteThis(getLocaleString(159256) + OpName + getLocaleString(1378));
        }
        /// <summary>
        /// Functions.GetDate returns an object; a null result gives null and any other result is
        /// cast to DateTime?.
        /// </summary>
        public static DateTime? ReadDateValue(string OpName)
        {
            object dde = Functions.GetDate(getLocaleString(4299512) + OpName + getLocaleString(1378));
            if (dde != null)
                return (DateTime?)dde;
            else
                return null;
        }
        /// <summary>
        /// Always runs the name-only command first. Only a non-null date is then inserted, so
        /// passing null leaves the first command as the only change.
        /// </summary>
        public static void SetDateValue(DateTime? Vlu, string OpName)
        {
            Functions.ExcuteThis(getLocaleString(159256) + OpName + getLocaleString(1378));

            if (Vlu != null)
                Functions.InsertValues(53, getLocaleString(3524002)
                    , getLocaleString(1378) + OpName + getLocaleString(4984) + Functions.GetDateValue(Vlu.Value), true);
        }
        /// <summary>
        /// Writes to the default text field; StartDate-style dates and GUIDs use their own writers.
        /// </summary>
        public static void SetStringValue(string Vlu, string OpName)
        {
            SetStringOptionValue(Vlu, OpName, getLocaleString(5286));
        }
        /// <summary>
        /// Same three-way shape as SetValue, but the target field is a parameter. Non-empty text is
        /// written into Fld by update or insert command chosen by the lookup, and empty or null
        /// text runs the name-only command.
        /// </summary>
        private static void SetStringOptionValue(string Vlu, string OpName, string Fld)
        {
            if (Functions.CString(Vlu).Len() > 0)
            {
                if (Functions.GetNumber(getLocaleString(566464) + OpName + getLocaleString(1378), DataAccessingType.Excel_Forced) > 0)
                    Functions.ExcuteThis(getLocaleString(566560) + Fld + getLocaleString(210210) + Vlu + getLocaleString(4348378) + OpName + getLocaleString(1378));
                else
                    Functions.ExcuteThis(getLocaleString(566600) + Fld + getLocaleString(4348732) + Vlu + getLocaleString(4348522) +
                        OpName + getLocaleString(2094));
            }
            else
                Functions.ExcuteThis(getLocaleString(159256) + OpName + getLocaleString(1378));
        }
        /// <summary>
        /// Printer names are stored per machine: the option name joins Environment.MachineName, a
        /// separator and the type ID.
        /// </summary>
        public static string GetPrinterNameForType(string ForTypeID)
        {
            return Functions.GetString(getLocaleString(159410) + Environment.MachineName + getLocaleString(8414) + ForTypeID + getLocaleString(4348778), DataAccessingType.Excel_Forced);
        }
        /// <summary>
        /// Escapes the printer name with the usual replacement pair before storing it through
        /// SetStringValue.
        /// </summary>
        public static void SetPrinterNameForType(string ForTypeID, string PrinterName)
        {
            SetStringValue(Functions.CString(PrinterName).Replace(getLocaleString(1378), getLocaleString(8178)),
                Environment.MachineName + getLocaleString(8414) + ForTypeID + getLocaleString(4348808));
        }
        /// <summary>
        /// Always true when ProgramProperties.SpecialVersion is set; otherwise it reads a
        /// GeneralProperties flag.
        /// </summary>
        public static bool PreventUpdate_Delete
        {
            get
            {
                if (ProgramProperties.SpecialVersion)
                    return true;
                else
                    return GeneralProperties.GetBoolean(getLocaleString(356374));
            }
        }
        /// <summary>
        /// Read with one fixed query; the setter goes through SetValue, so an empty string takes
        /// SetValue's name-only branch.
        /// </summary>
        public static string DefaultTradingAccount
        {
            get
            {
                return Functions.GetString(getLocaleString(4348836), DataAccessingType.Excel_Forced);
            }
            set
            {
                SetValue(value, getLocaleString(4348976));
            }
        }

        /// <summary>
        /// Same read/write pattern as DefaultTradingAccount under its own option name.
        /// </summary>
        public static string DefaultChequesBoxAccount
        {
            get
            {
                return Functions.GetString(getLocaleString(4349022), DataAccessingType.Excel_Forced);
            }
            set
            {
                SetValue(value, getLocaleString(4349158));
            }
        }

        /// <summary>
        /// Same read/write pattern as DefaultTradingAccount under its own option name.
        /// </summary>
        public static string DefaultUncollectedChequesAccount
        {
            get
            {
                return Functions.GetString(getLocaleString(4349200), DataAccessingType.Excel_Forced);
            }
            set
            {
                SetValue(value, getLocaleString(4349352));
            }
        }

        /// <summary>
        /// Same read/write pattern as DefaultTradingAccount under its own option name.
        /// </summary>
        public static string DefaultUnpaidChequesAccount
        {
            get
            {
                return Functions.GetString(getLocaleString(4349410), DataAccessingType.Excel_Forced);
            }
            set
            {
                SetValue(value, getLocaleString(4349552));
            }
        }

        /// <summary>
        /// Returns the names of the detail flags that are on, in a fixed order of nine. The same
        /// nine names appear in DetailCostFields and DetailPriceByInfo, so adding a flag means
        /// updating all three.
        /// </summary>
        public static List<string> PriceDetailedFields
        {
            get
            {
                List<string> Flds = new List<string>();
                if (GeneralProperties.GetBoolean(getLocaleString(211624)))
                    Flds.Add(getLocaleString(211624));
                if (GeneralProperties.GetBoolean(getLocaleString(211716)))
                    Flds.Add(getLocaleString(211716));
                if (GeneralProperties.GetBoolean(getLocaleString(211674)))
                    Flds.Add(getLocaleString(211674));
                if (GeneralProperties.GetBoolean(getLocaleString(211584)))
                    Flds.Add(getLocaleString(211584));

                if (GeneralProperties.GetBoolean(getLocaleString(354360)))
                    Flds.Add(getLocaleString(354360));
                if (GeneralProperties.GetBoolean(getLocaleString(354476)))
                    Flds.Add(getLocaleString(354476));
                if (GeneralProperties.GetBoolean(getLocaleString(354592)))
                    Flds.Add(getLocaleString(354592));
                if (GeneralProperties.GetBoolean(getLocaleString(354708)))
                    Flds.Add(getLocaleString(354708));
                if (GeneralProperties.GetBoolean(getLocaleString(354824)))
                    Flds.Add(getLocaleString(354824));

                return Flds;
            }
        }

        /// <summary>
        /// Returns all nine detail names with their current flag, on or off, in the same order as
        /// PriceDetailedFields.
        /// </summary>
        public static List<StringAndBool> DetailCostFields
        {
            get
            {
                List<StringAndBool> Flds = new List<StringAndBool>();
                Flds.Add(new StringAndBool(getLocaleString(211624), GeneralProperties.GetBoolean(getLocaleString(211624))));
                Flds.Add(new StringAndBool(getLocaleString(211716), GeneralProperties.GetBoolean(getLocaleString(211716))));
                Flds.Add(new StringAndBool(getLocaleString(211674), GeneralProperties.GetBoolean(getLocaleString(211674))));
                Flds.Add(new StringAndBool(getLocaleString(211584), GeneralProperties.GetBoolean(getLocaleString(211584))));

                Flds.Add(new StringAndBool(getLocaleString(354360), GeneralProperties.GetBoolean(getLocaleString(354360))));
                Flds.Add(new StringAndBool(getLocaleString(354476), GeneralProperties.GetBoolean(getLocaleString(354476))));
                Flds.Add(new StringAndBool(getLocaleString(354592), GeneralProperties.GetBoolean(getLocaleString(354592))));
                Flds.Add(new StringAndBool(getLocaleString(354708), GeneralProperties.GetBoolean(getLocaleString(354708))));
                Flds.Add(new StringAndBool(getLocaleString(354824), GeneralProperties.GetBoolean(getLocaleString(354824))));

                return Flds;
            }
        }

        /// <summary>
        /// True when any of the nine detail flags is on. The SpBoolean result is cached in
        /// GeneralProperties under its own key, so it is recomputed only after ClearProperties
        /// clears that collection.
        /// </summary>
        public static bool DetailPriceByInfo
        {
            get
            {
                SpBoolean _Result = SpBoolean.NotSet;
                object _data = GeneralProperties[getLocaleString(4349600)];
                if (_data is SpBoolean)
                    _Result = (SpBoolean)_data;
                if (_Result == SpBoolean.NotSet)
                {
                    if (GeneralProperties.GetBoolean(getLocaleString(211624))
                        || GeneralProperties.GetBoolean(getLocaleString(211716))
                        || GeneralProperties.GetBoolean(getLocaleString(211674))
                        || GeneralProperties.GetBoolean(getLocaleString(211584))
                        || GeneralProperties.GetBoolean(getLocaleString(354360))
                        || GeneralProperties.GetBoolean(getLocaleString(354476))
                        || GeneralProperties.GetBoolean(getLocaleString(354592))
                        || GeneralProperties.GetBoolean(getLocaleString(354708))
                        || GeneralProperties.GetBoolean(getLocaleString(354824)))
                        _Result = SpBoolean.True;
                    else
                        _Result = SpBoolean.False;

                    GeneralProperties[getLocaleString(4349600)] = _Result;
                }

                return _Result == SpBoolean.True;
            }
        }

        /// <summary>
        /// A value longer than five characters is placed into one command; a shorter or empty value
        /// runs a different fixed command with no value.
        /// </summary>
        public static string DefaultBalanceSheetAccount
        {
            get
            {
                return Functions.GetString(getLocaleString(4349638), DataAccessingType.Excel_Forced);
            }
            set
            {
                if (value.Len() > 5)
                    Functions.ExcuteThis(getLocaleString(4348316) + value + getLocaleString(4349778));
                else
                    Functions.ExcuteThis(getLocaleString(4349866));
            }
        }

        /// <summary>
        /// Loaded from GeneralProperties as a byte when the cache is null, then served from the
        /// cache.
        /// </summary>
        public static PriceType UnifiedCostPrice
        {
            get
            {
                if (__UnifiedCostPriceType == null)
                {
                    __UnifiedCostPriceType = (PriceType)(byte)GeneralProperties.GetInt(getLocaleString(4349988));
                }
                return (PriceType)__UnifiedCostPriceType;
            }
            set
            {
                // Stores the byte code, updates the cache, and for any type other than None also
                // runs a command with that byte.
                GeneralProperties.SetNumber(getLocaleString(4349988), (byte)value);
                __UnifiedCostPriceType = value;
                if (value != PriceType.None)
                {
                    string sq = getLocaleString(4350024);
                    Functions.ExcuteThis(sq + (byte)value + getLocaleString(4350124));
                }
            }
        }

        /// <summary>
        /// Cached only once the result has at least five characters; a shorter or empty result is
        /// queried again on every read. ClearProperties does not reset it.
        /// </summary>
        public static string DefaultCurrency
        {
            get
            {
                if (_defCrr.Len() < 5)
                    _defCrr = Functions.GetString(getLocaleString(1658106), DataAccessingType.OleDb_Date).C();
                return _defCrr;
            }
        }
        /// <summary>
        /// Same caching rule as DefaultCurrency, with a plain OleDb read.
        /// </summary>
        public static string DefaultStore
        {
            get
            {
                if (_defStore.Len() < 5)
                    _defStore = Functions.GetString(getLocaleString(1596154), DataAccessingType.OleDb).C();
                return _defStore;
            }
        }
        /// <summary>
        /// A plain GeneralProperties flag with no setter here.
        /// </summary>
        public static bool ActiveFastReport
        {
            get
            {
                return GeneralProperties.GetBoolean(getLocaleString(354174));
            }
        }
        /// <summary>
        /// Truncated to int on read; setting 0 takes the DeleteIf0 branch.
        /// </summary>
        public static int MainLanguage
        {
            get
            {
                return (int)GetXtrNumberOption(getLocaleString(364104));
            }
            set
            {
                SetXtrNumberOption(getLocaleString(364104), value);
            }
        }

        /// <summary>
        /// Empty means "load on next read" for each format. ClearProperties does not reset these,
        /// and only the setters replace them.
        /// </summary>
        public static string _ammFormat = "", _qtFormat = "", _rteFormat = "";
        /// <summary>
        /// Queried when the cache is empty, and if still empty falls back to a table default, the
        /// same default QuantityFormat uses. The setter runs one command and, when it returns 0, a
        /// second; then it caches the value.
        /// </summary>
        public static string ValuesFormat
        {
            get
            {
                if (_ammFormat.Len() == 0)
                    _ammFormat = Functions.GetString(getLocaleString(4350264), DataAccessingType.Excel_Forced);
                if (_ammFormat.Len() == 0)
                    _ammFormat = getLocaleString(220178);

                return _ammFormat;
            }
            set
            {
                if (Functions.ExcuteThis(getLocaleString(4350410) + value + getLocaleString(4350490)) == 0)
                    Functions.ExcuteThis(getLocaleString(4350568) + value + getLocaleString(2094));

                _ammFormat = value;
            }
        }
        /// <summary>
        /// Plain in-memory value starting at 2; it is not stored anywhere by this class.
        /// </summary>
        public static int ZeroCount
        {
            get
            {
                return _cZeroCount;
            }
            set
            {
                _cZeroCount = value;
            }
        }
        /// <summary>
        /// Stored as text through SetOptionValue and read back with Functions.CInt.
        /// </summary>
        public static int DefaultStyle
        {
            get
            {
                return Functions.CInt(GetOptionValue(getLocaleString(1206102)));
            }
            set
            {
                SetOptionValue(getLocaleString(1206102), value.ToString());
            }
        }

        /// <summary>
        /// Same load, fallback and write pattern as ValuesFormat, with its own query and commands.
        /// </summary>
        public static string QuantityFormat
        {
            get
            {
                if (_qtFormat.Len() == 0)
                    _qtFormat = Functions.GetString(getLocaleString(4350720), DataAccessingType.Excel_Forced);
                if (_qtFormat.Len() == 0)
                    _qtFormat = getLocaleString(220178);

                return _qtFormat;
            }
            set
            {
                if (Functions.ExcuteThis(getLocaleString(4350410) + value + getLocaleString(4350874)) == 0)
                    Functions.ExcuteThis(getLocaleString(4350960) + value + getLocaleString(2094));

                _qtFormat = value;
            }
        }

        /// <summary>
        /// A constant from the string table; there is no stored option.
        /// </summary>
        public static string RatioFormat
        {
            get
            {
                return getLocaleString(30906);
            }
        }
        /// <summary>
        /// Same pattern as ValuesFormat but with its own fallback string when both cache and
        /// storage are empty.
        /// </summary>
        public static string RateFormat
        {
            get
            {
                if (_rteFormat.Len() == 0)
                    _rteFormat = Functions.GetString(getLocaleString(4351120), DataAccessingType.Excel_Forced);
                if (_rteFormat.Len() == 0)
                    _rteFormat = getLocaleString(4351262);

                return _rteFormat;
            }
            set
            {
                if (Functions.ExcuteThis(getLocaleString(4350410) + value + getLocaleString(4351288)) == 0)
                    Functions.ExcuteThis(getLocaleString(4351362) + value + getLocaleString(2094));

                _rteFormat = value;
            }
        }

        /// <summary>
        /// Returns the in-memory value only. The setter stores it as well, but storage is not read
        /// back here.
        /// </summary>
        public static string DateFormat
        {
            get
            {
                return dfrmt;
            }
            set
            {
                dfrmt = value;
                SetStringValue(value, getLocaleString(263280));
            }
        }

        /// <summary>
        /// Same in-memory plus stored pattern as DateFormat under its own option name.
        /// </summary>
        public static string ShortDateFormat
        {
            get
            {
                return sdfrmt;
            }
            set
            {
                sdfrmt = value;
                SetStringValue(value, getLocaleString(263304));
            }
        }

        /// <summary>
        /// True when a numeric lookup built from the current group is above zero. The answer is
        /// cached in Statics and ClearProperties does not reset it, so a group change keeps the
        /// first answer unless the field is reset elsewhere.
        /// </summary>
        public static bool LockUnUpdateableCard
        {
            get
            {
                if (Statics.LocCardsByAuthentications == SpBoolean.NotSet)
                {
                    if (Functions.GetNumber(getLocaleString(1411488) + Statics.CurrentGroup + getLocaleString(4350164), DataAccessingType.OleDb_Forced) > 0)
                        Statics.LocCardsByAuthentications = SpBoolean.True;
                    else
                        Statics.LocCardsByAuthentications = SpBoolean.False;
                }
                return Statics.LocCardsByAuthentications == SpBoolean.True;
            }
        }
    }
}
