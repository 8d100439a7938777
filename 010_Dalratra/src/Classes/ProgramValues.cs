/*
 * Builds a yDataTable from a list of ValueItem entries, adding one column per item with an option
 * type mapped from its ValueType and filling that column's rows from the item's values in order.
 * It also wraps the file-download form, so callers get DownloadThis's string result with or
 * without a text argument.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.Win32;

using System.Management;
using System.Windows.Forms;


using System.Xml.Serialization;
using System.Data.SqlClient;

using Dalratra.Forms.InheritsXtra;
using FastColoredTextBoxNS;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Classes
{
    public static class ProgramValues
    {
        public static yDataTable GetTableFromControls(List<ValueItem> ODb)
        {
            yDataTable dt = new yDataTable();
            OptionType type = OptionType.None;
            // Set only for Search items and not reset inside the loop, so columns added after a
            // Search item keep its card type.
            ICardType cardtype = ICardType.None;
            int c, d;
            foreach (ValueItem item in ODb)
            {
                switch (item.ItemType)
                {
                    case ValueType.CheckBox: type = OptionType.Boolean; break;
                    case ValueType.Date: type = OptionType.Date; break;
                    case ValueType.Search: type = OptionType.DataSearch; cardtype = item.SearchIn; break;
                    case ValueType.Number: type = OptionType.Number; break;
                    case ValueType.Image: type = OptionType.Image; break;
                    default: type = OptionType.Text; break;
                }
                dt.AddColumn(item.Name, item.Caption, type).CardType = cardtype;
                // Index of the column just added; with two columns already present, c is 2.
                c = dt.Cols.Count - 1;
                // Value d goes into row d of this column.
                for (d = 0; d < item.Values.Count; d++) dt[d][c] = item.Values[d];
            }
            return dt;
        }
        public static string DownloadFile(string Src)
        {
            return DownloadFile(Src,"");
        }
        public static string DownloadFile(string Src,string Txt)
        {
            Forms.InheritsDalratra.FrmFileDownloader dl = new FrmFileDownloader();
            return dl.DownloadThis(Src,Txt);
        }
    }
}
