// XtrGridTools members that CommandsGridloader and ReportBuilder call to turn one cell into a combo or a script cell.
using System.Collections.Generic;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.XtraControls.XtrGrid;
using TALNEVAN.EmployeeController;
using Dalratra.Classes;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public static partial class XtrGridTools
    {
        /// <summary>Makes the cell a combo of the given choices (shown by Name, kept by Value).</summary>
        public static void PrepareComboCell(iGCell Cell, List<StringAndObject> Items)
        {
            iGDropDownList list = new iGDropDownList();
            if (Items != null)
            {
                foreach (StringAndObject item in Items) list.Items.Add(item.Value, item.Name);
            }
            Cell.DropDownControl = list;
            Cell.TypeFlags = iGCellTypeFlags.ComboPreferValue;
            SetCustomCellType(Cell, XtrColType.Como);
        }

        public static void PrepareSecriptCell(iGCell Cell, List<StringAndObject> Params)
        {
            PrepareSecriptCell(Cell, Params, "");
        }

        /// <summary>
        /// Makes the cell a script cell: its ellipsis button opens the script editor (the grid's
        /// GeneralPropertiesGridTools does it for Formula cells) with HdrTxt as its title.
        /// </summary>
        public static void PrepareSecriptCell(iGCell Cell, List<StringAndObject> Params, string HdrTxt)
        {
            Cell.DropDownControl = null;
            Cell.TypeFlags = iGCellTypeFlags.HasEllipsisButton;
            SetCustomCellType((xGrid)Cell.Grid, Cell.RowIndex, Cell.ColIndex, XtrColType.Formula, ICardType.None, HdrTxt);
        }

        /// <summary>
        /// Whether the column's cells take entries (FormBlockRule locks a grid column with False): a column that can't be
        /// entered is read-only; Selectable says whether its cells may still be selected.
        /// </summary>
        public static void SetColumnCanEnter(iGCol Col, iGBool CanEnter, bool Selectable)
        {
            Col.CellStyle.ReadOnly = CanEnter == iGBool.False ? iGBool.True : iGBool.False;
            Col.CellStyle.Selectable = Selectable ? iGBool.True : iGBool.False;
        }

        /// <summary>POS.SetNewCurCell calls it on the items grid before choosing the next cell; nothing at its call site identifies what it sets, so it does nothing.</summary>
        public static void SetErorr(XtrEnterDataGrid Grid)
        {
        }

        /// <summary>PrepareDataMode's CurCellChanged handler: like the grid's mouse handlers, it records the grid as LastActiveGrid.</summary>
        private static void HandleCurrentCellChanged(object c, System.EventArgs e)
        {
            LastActiveGrid = (XtrEnterDataGrid) c;
        }

        /// <summary>HandleGridKeyDown calls it after recalculating the current row; nothing shows what it changes on the rows, so it does nothing.</summary>
        private static void CustomizeRows(XtrEnterDataGrid Grid)
        {
        }

        /// <summary>Ctrl+V / the tool box's Paste on a grid: the clipboard text is read as HTML, as XtrForm pastes a whole form, and
        /// the element whose id is the grid's Name (as DatabaseVoids.PastIntoControl finds it) fills the grid through PastHtmlData.</summary>
        public static void PastData(XtrEnterDataGrid Tv)
        {
            System.Windows.Forms.HtmlDocument hd = SpHTMLTools.GetFromString(System.Windows.Forms.Clipboard.GetText());
            System.Windows.Forms.HtmlElement el = hd == null ? null : hd.GetElementById(Tv.Name);
            if (el != null) PastHtmlData(Tv, el, true);
        }

        /// <summary>
        /// Where StoreTransferValue puts a copied grid (FullCopyGrid's HTML, the selection's tab-separated text) when data
        /// transfer is not restricted, and LoadTransferValue reads it back: the clipboard, from which PastData pastes.
        /// </summary>
        private static class General
        {
            public static void ExecuteWO(string Text)
            {
                System.Windows.Forms.Clipboard.SetText(Text);
            }

            public static string GetString()
            {
                return System.Windows.Forms.Clipboard.GetText();
            }
        }

        /// <summary>SaveStyle's styles table; the code does not show its name, so it holds its own.</summary>
        private static class eUser
        {
            public const string tStyles = "tStyles";
        }

        /// <summary>The Tag that PrepareGridContextItem knows the tool box and the column hider hosts by; nothing in the tree
        /// shows the values, so each holds its own name.</summary>
        private static class eTagIDs
        {
            public const string ToolBox = "ToolBox";
            public const string ColumnHider = "ColumnHider";
        }

        /// <summary>GetShowStatement(Cr)/GridMainDataSource's balance kinds (a changing balance that decreases or inverts is read
        /// from BalanceInfo's table); the code does not show their values, so each holds its own name.</summary>
        private static class Extra
        {
            public static class BalanceMode
            {
                public const string Changing = "Changing";
            }

            public static class ChangingType
            {
                public const string Decrease = "Decrease";
                public const string Invert = "Invert";
            }
        }

        /// <summary>
        /// GetShowStatement's date and number view columns: a view expression that is not given as written (the string table's
        /// prefix) refers to the grid's fields by placeholders, and they are qualified with the grid's table as a Formula
        /// column's are: the main field's placeholder, then those of the stored columns.
        /// </summary>
        private static string GetAbilityValue(XtrEnterDataGrid Cr, string Statement, string TvTbl)
        {
            string Result = Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.Replace(Statement,
                global::StringTable.StringTable.GetString2(6388),
                string.Concat(TvTbl, global::StringTable.StringTable.GetString2(8414), Cr.MainField));
            foreach (iGCol fgc in Cr.Cols)
            {
                if (!(fgc.Tag is XtrColInformations)) continue;
                switch (((XtrColInformations)fgc.Tag).ColType)
                {
                    case XtrColType.Text:
                    case XtrColType.Number:
                    case XtrColType.SearshData:
                    case XtrColType.Date:
                    case XtrColType.CheckBox:
                    case XtrColType.Como:
                    case XtrColType.TimeAndDate:
                    case XtrColType.TimeOnly:
                        Result = Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.Replace(Result,
                            string.Concat(global::StringTable.StringTable.GetString2(208586), fgc.Key, global::StringTable.StringTable.GetString2(485798)),
                            string.Concat(TvTbl, global::StringTable.StringTable.GetString2(8414), fgc.Key));
                        break;
                }
            }
            return Result;
        }

        /// <summary>
        /// PastHtmlData's item unit cells: the pasted text is the unit's name (a copied grid shows it). The row's item (the
        /// column's Parametrs field) has a big, a middle and a small unit; the one so named is written as WriteValue takes it
        /// (3, 2, 1). A name the item does not have leaves the cell empty.
        /// </summary>
        private static void SetItemUnitCell(XtrEnterDataGrid Tv, int Rw, int Clu, string Text, XtrColInformations ColInf)
        {
            object Item = Tv[ColInf.Parametrs, Rw];
            if (!Functions.NoText(Item) && !Functions.NoText(Text))
            {
                string[] Units = { "BigUnit", "MidUnit", "SmallUnit" };
                for (int i = 0; i < Units.Length; i++)
                {
                    string Name = Functions.GetString("select [" + Units[i] + "] from [ItemUnits] a where CodeI = [@1] ", Item, "", DataAccessingType.CallDirectSQLSelect);
                    if (string.Equals(Name.Trim(), Text, System.StringComparison.OrdinalIgnoreCase))
                    {
                        WriteValue(Tv, Rw, Clu, 3 - i);
                        return;
                    }
                }
            }
            Tv.Cells[Rw, Clu].Value = null;
            Tv.Cells[Rw, Clu].AuxValue = null;
        }
    }
}
