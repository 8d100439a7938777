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
    }
}
