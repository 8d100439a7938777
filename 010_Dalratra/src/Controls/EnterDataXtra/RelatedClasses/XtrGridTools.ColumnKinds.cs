/*
 * Adds typed columns to iGrid-based entry grids and attaches each column's settings to its Tag.
 * Each helper adds the column through Cols.Add with a header that is usually translated, then sets
 * cell style flags, type or value type. It fills a new XtrColInformations with the column kind and
 * the kind's parameters, then stores it in Tag. The numbered StringParametr, BoolParametr and
 * NumberParametr slots hold different things for each kind, so a slot's meaning depends on
 * ColType. Search helpers also switch on menu flags on the grid they are given. Shorter overloads
 * forward to the full ones with fixed defaults.
 */
#pragma warning disable 1591

using TALNEVAN.EmployeeController;
using Dalratra.Classes.Database;
namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    
    
    public static partial class XtrGridTools    
    {
        /// <summary>
        /// Builds a SearchOnly column that is not an extension method. Slots 1 and 2 come from
        /// GetSearchInformation (Value3, then Value2), while slot 3 and ListParametr1 come from the
        /// caller's ValueFld instead of the lookup. ColName goes to Parametrs. Every call sets
        /// AddShowCardMenu on the grid.
        /// </summary>
        public static TenTec.Windows.iGridLib.iGCol AddSearchOnlyCol(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid Cr, string ColKey, string ColName, string ColText, string ValueFld, ICardType CardTp, int Wdth, string RecalcCols, string SrhCndt)
        {
            TenTec.Windows.iGridLib.iGCol Fw = Cr.Cols.Add(ColKey, Translator.Term(ColText), Wdth);
            Fw.CellStyle.TypeFlags = (TenTec.Windows.iGridLib.iGCellTypeFlags) (16);
            Fw.CellStyle.Type = (TenTec.Windows.iGridLib.iGCellType) (1);
            XtrColInformations Prmnts = new XtrColInformations();
            Prmnts.ColType = XtrColType.SearchOnly;
            Prmnts.CardType = CardTp;
            Prmnts.Term = ColText;
            ThreeStringsValues VlFld = Dalratra.Classes.Functions.GetSearchInformation(CardTp);
            Prmnts.StringParametr1 = VlFld.Value3;
            Prmnts.StringParametr2 = VlFld.Value2;
            Prmnts.StringParametr3 = ValueFld;
            Prmnts.StringParametr4 = SrhCndt;
            Prmnts.Parametrs = ColName;
            // Splits on commas, so "Code,Name" becomes two entries and an empty string becomes one
            // empty entry. A null ValueFld throws here.
            Prmnts.ListParametr1 = ValueFld.Split(',');
            Prmnts.RecalcCols = RecalcCols;
            // All three account card types turn on the grid's general ledger menu and set
            // BoolParametr1 to false. Every other card type sets BoolParametr1 to true.
            switch (CardTp)
            {
                case ICardType.MainAccounts:
                case ICardType.NormalAccounts:
                case ICardType.AllAccounts:
                    Cr.AddShowGeneralLedgerMenu = true;
                    Prmnts.BoolParametr1 = false;
                    break;
                default:
                    Prmnts.BoolParametr1 = true;
                    break;
            }
            Fw.Tag = Prmnts;
            Cr.AddShowCardMenu = true;
            return Fw;
        }
        /// <summary>
        /// Forwards with ForSave set to true and an empty FldName.
        /// </summary>
        public static TenTec.Windows.iGridLib.iGCol AddSearchCol(this XtrEnterDataGrid Cr, string ColKey, string ColText, bool Needed, ICardType CardTp, int Wdth, string RecalcCols, System.Windows.Forms.Control DefaultValueControl,
            string NameInShowStatement, string SearchSource, string SrhCndt)
        {
            return AddSearchCol(Cr, ColKey, ColText, Needed, CardTp, Wdth, RecalcCols, DefaultValueControl, NameInShowStatement, SearchSource, SrhCndt, true, "");
        }

        /// <summary>
        /// Builds a SearshData column with string cells. Unlike AddSearchOnlyCol, the field list
        /// comes from the card type's lookup rather than from the caller, and SearchSource can
        /// replace slot 1. The secondary CardType2 is reset to None.
        /// </summary>
        public static TenTec.Windows.iGridLib.iGCol AddSearchCol(this XtrEnterDataGrid Cr, string ColKey, string ColText, bool Needed, ICardType CardTp, int Wdth, string RecalcCols, System.Windows.Forms.Control DefaultValueControl,
            string NameInShowStatement, string SearchSource, string SrhCndt, bool ForSave, string FldName)
        {
            TenTec.Windows.iGridLib.iGCol Fw = Cr.Cols.Add(ColKey, Translator.Term(ColText), Wdth);
            Fw.CellStyle.TypeFlags = (TenTec.Windows.iGridLib.iGCellTypeFlags) (16);
            Fw.CellStyle.Type = (TenTec.Windows.iGridLib.iGCellType) (1);
            Fw.CellStyle.ValueType = typeof(string);
            XtrColInformations Prmnts = new XtrColInformations();
            Prmnts.ColType = XtrColType.SearshData;
            Prmnts.CardType2 = ICardType.None;
            Prmnts.CardType = CardTp;
            ThreeStringsValues VlFld = Dalratra.Classes.Functions.GetSearchInformation(CardTp);
            Prmnts.Term = ColText;
            // When the card type has type fields, they replace Value1 before Value1 is copied into
            // slot 3 and split into ListParametr1. Both of those therefore see the override, and
            // that only holds while this step comes first.
            string AllowedTypeFlds = Dalratra.Classes.Statics.GetTypeFields(CardTp);
            if (AllowedTypeFlds.Length > 0) VlFld.Value1 = AllowedTypeFlds;
            Prmnts.StringParametr1 = VlFld.Value3;
            Prmnts.StringParametr2 = VlFld.Value2;
            Prmnts.StringParametr3 = VlFld.Value1;
            Prmnts.StringParametr4 = SrhCndt;
            Prmnts.StringParametr5 = FldName;
            Prmnts.StringParametr6 = "";
            Prmnts.StringParametr7 = "";
            Prmnts.ListParametr1 = VlFld.Value1.Split(',');
            // A non-empty SearchSource overwrites the Value3 just put in slot 1. A null
            // SearchSource throws at this Length check.
            if (SearchSource.Length > 0) Prmnts.StringParametr1 = SearchSource;
            // Added for update columns value when search column change
            Prmnts.RecalcCols = RecalcCols;
            // *********************************************************
            Prmnts.SourceNameInShowStatement = NameInShowStatement;
            Prmnts.IsNeeded = Needed;
            Prmnts.EmptyValueControl = DefaultValueControl;
            // BoolParametr1 depends on the card type. NormalAccounts sets it to true only when
            // SearchSource has text, and otherwise leaves whatever the new XtrColInformations
            // starts with. MainAccounts and AllAccounts set false. Stores sets false without the
            // ledger menu. Other types use the negated NoText check on SearchSource.
            switch (CardTp)
            {
                case ICardType.NormalAccounts:
                    Cr.AddShowGeneralLedgerMenu = true;
                    if (SearchSource.Length > 0)
                        Prmnts.BoolParametr1 = true;
                    break;
                case ICardType.MainAccounts:
                case ICardType.AllAccounts:
                    Cr.AddShowGeneralLedgerMenu = true;
                    Prmnts.BoolParametr1 = false;
                    break;
                case ICardType.Stores:
                    Prmnts.BoolParametr1 = false;
                    break;
                default:
                    Prmnts.BoolParametr1 = !Dalratra.Classes.Functions.NoText(SearchSource);
                    break;
            }
            // For this kind, BoolParametr2 carries ForSave and BoolParametr3 is always cleared.
            Prmnts.BoolParametr2 = ForSave;
            Prmnts.BoolParametr3 = false;
            Fw.Tag = Prmnts;
            Cr.AddShowCardMenu = true;
            return Fw;
        }
        /// <summary>
        /// The header is used exactly as passed, with no Translator.Term call. Cells hold doubles
        /// and ReadOnly is set from a cast 0. Slots 1 to 4 hold field, format, main field and
        /// table, in that order. No grid menu flags are touched.
        /// </summary>
        public static TenTec.Windows.iGridLib.iGCol AddSearchNumberView(XtrEnterDataGrid Cr, string ColKey, int Wdth, string ColText, string Tbl, string Fld, string MainFld, string ColFormat)
        {
            TenTec.Windows.iGridLib.iGCol Fw = Cr.Cols.Add(ColKey, ColText, Wdth);
            Fw.CellStyle.TypeFlags = (TenTec.Windows.iGridLib.iGCellTypeFlags) (4);
            Fw.CellStyle.ReadOnly = (TenTec.Windows.iGridLib.iGBool) (0);
            Fw.CellStyle.ValueType = typeof(double);
            XtrColInformations Prmnts = new XtrColInformations();
            Prmnts.ColType = XtrColType.SearchNumber;
            Prmnts.StringParametr1 = Fld;
            Prmnts.StringParametr2 = ColFormat;
            Prmnts.StringParametr3 = MainFld;
            Prmnts.StringParametr4 = Tbl;
            Fw.Tag = Prmnts;
            Fw.SortType = (TenTec.Windows.iGridLib.iGSortType) (1024);
            return Fw;
        }
        /// <summary>
        /// Builds an editable number column with no cell style flags set. Slot 1 holds the
        /// calculation statement, slot 2 the format and slot 3 OrNeaderKey. The default number goes
        /// in NumberParametr1 and AllowNegative in BoolParametr2, which differs from what the same
        /// slots mean on search columns.
        /// </summary>
        public static TenTec.Windows.iGridLib.iGCol AddNumber(XtrEnterDataGrid Cr, string ColKey, string ColText, bool Needed, int Wdth, string ClcStatement, string RecalcCols, System.Windows.Forms.Control DefaultValueControl,
            string ColFormat, double DefaultValue, string OrNeaderKey, bool AllowNegative, bool FrcRecalc)
        {
            TenTec.Windows.iGridLib.iGCol Fw = Cr.Cols.Add(ColKey, Translator.Term(ColText), Wdth);
            XtrColInformations Prmnts = new XtrColInformations();
            Prmnts.ColType = XtrColType.Number;
            Prmnts.RecalcCols = RecalcCols;
            Prmnts.StringParametr1 = ClcStatement;
            Prmnts.StringParametr2 = ColFormat;
            Prmnts.StringParametr3 = OrNeaderKey;
            Prmnts.Term = ColText;
            Prmnts.IsNeeded = Needed;
            Prmnts.EmptyValueControl = DefaultValueControl;
            Prmnts.NumberParametr1 = DefaultValue;
            Prmnts.BoolParametr2 = AllowNegative;
            Prmnts.ForceRecalc = FrcRecalc;
            Fw.Tag = Prmnts;
            Fw.SortType = (TenTec.Windows.iGridLib.iGSortType) (1024);
            return Fw;
        }
        /// <summary>
        /// The card type is fixed to ItemUnits, and the item field key is kept in Parametrs.
        /// RecalcFlds lists the columns to recalculate, just as RecalcCols does elsewhere.
        /// </summary>
        public static TenTec.Windows.iGridLib.iGCol AddItemUnitCol(XtrEnterDataGrid Cr, string ColKey, string ColText, bool Needed, int Wdth, string ItemFld, string RecalcFlds)
        {
            TenTec.Windows.iGridLib.iGCol Fw = Cr.Cols.Add(ColKey, Translator.Term(ColText), Wdth);
            XtrColInformations Prmnts = new XtrColInformations();
            Prmnts.ColType = XtrColType.ItemUnit;
            Prmnts.CardType = ICardType.ItemUnits;
            Fw.CellStyle.TypeFlags = (TenTec.Windows.iGridLib.iGCellTypeFlags) (16);
            Prmnts.RecalcCols = RecalcFlds;
            Prmnts.IsNeeded = Needed;
            Prmnts.Parametrs = ItemFld;
            Prmnts.Term = ColText;
            Fw.Tag = Prmnts;
            return Fw;
        }
        public static TenTec.Windows.iGridLib.iGCol AddImageCol(XtrEnterDataGrid Cr, string ColKey, string ColText, bool Needed)
        {
            // Forwards with AutoGetFromScannes set to false and an empty DefaultLocation.
            return AddImageCol( Cr, ColKey, ColText, Needed, false, "");
        }
        /// <summary>
        /// The width is fixed at 125 whatever the caller wants, and only Needed and ColText go into
        /// the Tag.
        /// </summary>
        public static TenTec.Windows.iGridLib.iGCol AddImageCol(XtrEnterDataGrid Cr, string ColKey, string ColText, bool Needed,
            bool AutoGetFromScannes, string DefaultLocation)
        {
            TenTec.Windows.iGridLib.iGCol Fw = Cr.Cols.Add(ColKey, Translator.Term(ColText), 125);
            XtrColInformations Prmnts = new XtrColInformations();
            Prmnts.ColType = XtrColType.Image;
            Prmnts.IsNeeded = Needed;
            Prmnts.Term = ColText;
            Fw.Tag = Prmnts;
            Fw.CellStyle.TypeFlags = (TenTec.Windows.iGridLib.iGCellTypeFlags) (4 + 16);
            return Fw;
        }
        public static TenTec.Windows.iGridLib.iGCol AddAttachmentCol(XtrEnterDataGrid Cr, string ColKey, string ColText, bool Needed)
        {
            // Forwards with the file type set to the cast value 255.
            return AddAttachmentCol(Cr, ColKey, ColText,Needed, (spFileType)255);
        }
        /// <summary>
        /// Fixed at width 125, with a new empty iGDropDownList as the cell drop-down.
        /// </summary>
        public static TenTec.Windows.iGridLib.iGCol AddAttachmentCol(XtrEnterDataGrid Cr, string ColKey, string ColText, bool Needed, spFileType SvTp)
        {
            TenTec.Windows.iGridLib.iGCol Fw = Cr.Cols.Add(ColKey, Translator.Term(ColText), 125);
            XtrColInformations Prmnts = new XtrColInformations();
            Prmnts.ColType = XtrColType.Attachment;
            Fw.CellStyle.TypeFlags = (TenTec.Windows.iGridLib.iGCellTypeFlags) (4 + 16 + 32);
            Fw.CellStyle.DropDownControl = new TenTec.Windows.iGridLib.iGDropDownList();
            Prmnts.IsNeeded = Needed;
            Prmnts.Term = ColText;
            Fw.Tag = Prmnts;
            // Builds an ImageForFile from the grid, the column key and the file type. The object
            // is not kept or returned here, so anything it does comes from its constructor.
            Dalratra.Classes.Database.ImageForFile FileInfo = new Dalratra.Classes.Database.ImageForFile(Cr, ColKey, SvTp);
            return Fw;
        }
        /// <summary>
        /// Builds a NumberView column. It uses the same layout as AddNumber for slots 1 to 3, plus
        /// NameInShowStatement in slot 5. DontShowno goes in NumberParametr2, while BoolParametr1
        /// is always false and AllowNegative sits in BoolParametr2.
        /// </summary>
        public static TenTec.Windows.iGridLib.iGCol AddNumberView(XtrEnterDataGrid Cr, string ColKey, string ColText, int Wdth, string CalcStatement, string RecalcFields,
            string ColFormat, string OrNeaderKey, System.Windows.Forms.Control DefaultValue, bool ForceRecalc, bool AllowNegative, string NameInShowStatement, float DontShowno)
        {
            TenTec.Windows.iGridLib.iGCol Fw = Cr.Cols.Add(ColKey, Translator.Term(ColText), Wdth);
            XtrColInformations Prmnts = new XtrColInformations();
            Prmnts.ColType = XtrColType.NumberView;
            Prmnts.RecalcCols = RecalcFields;
            Prmnts.StringParametr1 = CalcStatement;
            Prmnts.StringParametr2 = ColFormat;
            Prmnts.StringParametr3 = OrNeaderKey;
            Prmnts.StringParametr5 = NameInShowStatement;
            Prmnts.EmptyValueControl = DefaultValue;
            Prmnts.BoolParametr1 = false;
            Prmnts.ForceRecalc = ForceRecalc;
            Prmnts.BoolParametr2 = AllowNegative;
            Prmnts.NumberParametr2 = DontShowno;
            Prmnts.Term = ColText;
            Fw.Tag = Prmnts;
            Fw.SortType = (TenTec.Windows.iGridLib.iGSortType) (1024);
            return Fw;
        }
        /// <summary>
        /// Takes a plain iGrid, so it works on any iGrid, not only XtrEnterDataGrid. Its drop-down
        /// is a new XtrDropDownColor for each column, and it sets no menu flags.
        /// </summary>
        public static TenTec.Windows.iGridLib.iGCol AddColorCol(TenTec.Windows.iGridLib.iGrid Cr, string ColKey, string ColText, int Wdth)
        {
            TenTec.Windows.iGridLib.iGCol Fw = Cr.Cols.Add(ColKey, Translator.Term(ColText), Wdth);
            Fw.CellStyle.DropDownControl = new Dalratra.Controls.EnterDataDalratra.RelatedClasses.XtrDropDownColor();
            Fw.CellStyle.TypeFlags = (TenTec.Windows.iGridLib.iGCellTypeFlags) (4 + 8);
            XtrColInformations Prmnts = new XtrColInformations();
            Prmnts.ColType = XtrColType.Color;
            Prmnts.Term = ColText;
            Fw.Tag = Prmnts;
            Fw.SortType = (TenTec.Windows.iGridLib.iGSortType) (128);
            return Fw;
        }
        /// <summary>
        /// Uses the same XtrDropDownColor control as AddColorCol. Only the type flags and the Font
        /// kind differ.
        /// </summary>
        public static TenTec.Windows.iGridLib.iGCol AddFontCol(TenTec.Windows.iGridLib.iGrid Cr, string ColKey, string ColText, int Wdth)
        {
            TenTec.Windows.iGridLib.iGCol Fw = Cr.Cols.Add(ColKey, Translator.Term(ColText), Wdth);
            Fw.CellStyle.DropDownControl = new Dalratra.Controls.EnterDataDalratra.RelatedClasses.XtrDropDownColor();
            Fw.CellStyle.TypeFlags = (TenTec.Windows.iGridLib.iGCellTypeFlags) (4 + 16 + 32);
            XtrColInformations Prmnts = new XtrColInformations();
            Prmnts.ColType = XtrColType.Font;
            Prmnts.Term = ColText;
            Fw.Tag = Prmnts;
            Fw.SortType = (TenTec.Windows.iGridLib.iGSortType) (128);
            return Fw;
        }
        public static TenTec.Windows.iGridLib.iGCol AddScriptCol(TenTec.Windows.iGridLib.iGrid Cr, string ColKey, string ColText, string DefaultValue, int Wdth, bool IsNeeded, System.Collections.Generic.List<TowStringsValue> Prmts)
        {
            // Forwards with JsCommand set to false.
            return AddScriptCol(Cr, ColKey, ColText, DefaultValue, Wdth, IsNeeded, Prmts, false);
        }
        /// <summary>
        /// Builds a string Script column. The default text goes in slot 1, the caller's parameter
        /// pairs in ObjectValue1 and the JsCommand flag in BoolParametr1.
        /// </summary>
        public static TenTec.Windows.iGridLib.iGCol AddScriptCol(TenTec.Windows.iGridLib.iGrid Cr, string ColKey, string ColText, string DefaultValue, int Wdth, bool IsNeeded, System.Collections.Generic.List<TowStringsValue> Prmts,bool JsCommand)
        {
            TenTec.Windows.iGridLib.iGCol Fw = Cr.Cols.Add(ColKey, Translator.Term(ColText), Wdth);
            Fw.CellStyle.ValueType = typeof(string);
            Fw.CellStyle.TypeFlags = (TenTec.Windows.iGridLib.iGCellTypeFlags) (16);
            XtrColInformations Prmntrs = new XtrColInformations();
            Prmntrs.ColType = XtrColType.Script;
            Prmntrs.StringParametr1 = DefaultValue;
            Prmntrs.ObjectValue1 = Prmts;
            Prmntrs.IsNeeded = IsNeeded;
            Prmntrs.Term = ColText;
            Prmntrs.BoolParametr1 = JsCommand;
            Fw.Tag = Prmntrs;
            return Fw;
        }
        public static TenTec.Windows.iGridLib.iGCol AddComo(TenTec.Windows.iGridLib.iGrid Cr, string ColKey, string ColText, int Wdth, Dalratra.Classes.TBReader Tb, string VluFld, string DsplFld, bool DsplIsTerm)
        {
            // Forwards with IsNeeded set to false.
            return AddComo(Cr, ColKey, ColText, Wdth, Tb, VluFld, DsplFld, DsplIsTerm,false);
        }

        /// <summary>
        /// Builds a combo column whose list is filled from the reader. The header goes through
        /// ProgramLanguage.Term instead of Translator.Term. The cell value type is object, so an
        /// item's stored value keeps whatever type the reader column has.
        /// </summary>
        public static TenTec.Windows.iGridLib.iGCol AddComo(TenTec.Windows.iGridLib.iGrid Cr, string ColKey, string ColText, int Wdth, Dalratra.Classes.TBReader Tb, string VluFld, string DsplFld, bool DsplIsTerm, bool IsNeeded)
        {
            TenTec.Windows.iGridLib.iGCol Fw = Cr.Cols.Add(ColKey, Dalratra.Classes.ProgramLanguage.Term(ColText), Wdth);
            Fw.CellStyle.ValueType = typeof(object);

            XtrColInformations Prmnts = new XtrColInformations();
            Fw.CellStyle.TypeFlags = (TenTec.Windows.iGridLib.iGCellTypeFlags) (4 + 8);
            Prmnts.ColType = XtrColType.Como;
            Prmnts.Term = ColText;
            Prmnts.IsNeeded = IsNeeded;
            TenTec.Windows.iGridLib.iGDropDownList Lst = new TenTec.Windows.iGridLib.iGDropDownList();
            // Reads the reader to its end, so it cannot be reused afterwards, and a reader with no
            // rows gives an empty list. For each row, the value is Tb[VluFld] and the display text
            // is DsplFld, translated when DsplIsTerm is set.
            while (Tb.Read()) //fill Lst
                Lst.Items.Add(Tb[VluFld], DsplIsTerm ? Dalratra.Classes.ProgramLanguage.Term(Tb.GetString(DsplFld)) : Tb.GetString(DsplFld));
            Fw.CellStyle.DropDownControl = Lst;
            Fw.Tag = Prmnts;
            return Fw;
        }

        
        /// <summary>
        /// Builds a DataForm column whose Tag holds only its kind, with no Term or IsNeeded set.
        /// </summary>
        public static TenTec.Windows.iGridLib.iGCol AddFormDataViewField(XtrEnterDataGrid Cr, string ColKey, string ColText, int Wdth)
        {
            TenTec.Windows.iGridLib.iGCol Fw = Cr.Cols.Add(ColKey, Dalratra.Classes.ProgramLanguage.Term(ColText), Wdth);
            Fw.CellStyle.TypeFlags = (TenTec.Windows.iGridLib.iGCellTypeFlags) (4 + 16 + 32);
            Fw.CellStyle.Type = (TenTec.Windows.iGridLib.iGCellType) (1);
            XtrColInformations Prmts = new XtrColInformations();
            Prmts.ColType = XtrColType.DataForm;
            Fw.Tag = Prmts;
            return Fw;
        }
        /// <summary>
        /// Replaces the column's drop-down with a new list. Value1 of each pair is the item value
        /// and Value2 its display text, which is not translated. Earlier items are not merged in,
        /// and a null list throws in the foreach.
        /// </summary>
        public static void SetComboDropDownList(TenTec.Windows.iGridLib.iGCol Fw, System.Collections.Generic.List<TowStringsValue> Lst)
        {
            TenTec.Windows.iGridLib.iGDropDownList Lt = new TenTec.Windows.iGridLib.iGDropDownList();
            foreach (TowStringsValue Itm in Lst) Lt.Items.Add(Itm.Value1, Itm.Value2);
            Fw.CellStyle.DropDownControl = Lt;
        }
        /// <summary>
        /// Rebuilds and replaces the drop-down the same way, but can translate display text. For
        /// example, with DsplIsTerm true the pair ("1", "Cash") gets the display text
        /// ProgramLanguage.Term("Cash").
        /// </summary>
        public static void ResitComboList(TenTec.Windows.iGridLib.iGCol Rt, System.Collections.Generic.List<TowStringsValue> Tb, bool DsplIsTerm)
        {
            TenTec.Windows.iGridLib.iGDropDownList Lt = new TenTec.Windows.iGridLib.iGDropDownList();
            foreach (TowStringsValue Itm in Tb)
                Lt.Items.Add(Itm.Value1, DsplIsTerm ? Dalratra.Classes.ProgramLanguage.Term(Itm.Value2) : Itm.Value2);
            Rt.CellStyle.DropDownControl = Lt;
        }
    } // End class XtrGridTools
}
