/*
 * Writes one value into one cell of an XtrEnterDataGrid, choosing what to show and what to keep
 * from the object stored in the column's Tag. Columns tagged with XtrColInformations are handled
 * by ColType. Each type puts readable text in the cell's Value and, where it applies, the
 * underlying data (number, date, key, image, bytes) in AuxValue. After that, the grid is told the
 * cell changed, unless it is saving, showing, or paused without recalculation columns. Columns
 * tagged with a PropertiesCollection only accept string serial values, and any other tag gets the
 * raw value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using TenTec.Windows.iGridLib;
using static Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools;
using TALNEVAN.EmployeeController;
using Dalratra.Forms.DataEntry.Custumize.Tools;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public static partial class XtrGridTools
    {
        /// <summary>
        /// بعد از ذخیره اطلاعات برای نمایش در گرید
        /// </summary>
        public static void WriteValue(XtrEnterDataGrid Cr, int Rw, int Clu, Object Vlu)
        {
            // The column Tag decides everything below: PropertiesCollection, XtrColInformations,
            // or anything else (including null), which falls to the plain assignment at the end.
            object f = Cr.Cols[Clu].Tag;
            if (f is PropertiesCollection)  // خاصیت ها
            {
                // Only a string is written, and only when external serial setting is allowed on
                // the grid; any other value leaves the cell and row Tag untouched.
                if (Vlu is String && Cr.AllowExternalSetSerialCol)
                {
                    //مثال رنگ اتوبال
                    var s = Cr.Rows[Rw].Tag == null ? new List<SerialDetails>() : (List<SerialDetails>)Cr.Rows[Rw].Tag;
                    // The row Tag list is emptied and then refilled, so it ends up holding exactly
                    // one SerialDetails built from the string. An existing list object is reused
                    // rather than replaced.
                    s.Clear();
                    s.Add(new SerialDetails(Vlu, null, null, null));
                    Cr.Rows[Rw].Tag = s;
                    Cr.Rows[Rw].Cells[Clu].Value =Vlu;
                }
            }
            else if (f is XtrColInformations)
            {
                XtrColInformations AsXtrCol = (XtrColInformations)f;
                switch (AsXtrCol.ColType)
                {
                    // The incoming value is not used here; the form is opened with whatever the
                    // cell already holds.
                    case XtrColType.DataForm:
                        Cr.BeginUserEdit();// نیانی متوجه نشدم تغییرات را فعال می کند
                        // دلیلش این است که اگر در ویژوال مود دردادن باشد با رفتن به فرم گرید هنگ می کند اما اگر ویرایش باشد اکسپشن می دهد 
                        StatementsTools.JSonClass.ShowDataForm(Cr.Rows[Rw].Cells[Clu].Value);
                        break;
                    // Fonts are stored as given, with no AuxValue.
                    case XtrColType.Font:
                        Cr.Rows[Rw].Cells[Clu].Value = Vlu;
                        break;
                    case XtrColType.Color:
                        // White is the default, so a value that is neither a Color nor an Int32
                        // (including null) is treated as "no color".
                        Color g = Color.White;
                        if (Vlu is Color)
                            g = (Color)Vlu;
                        else if (Vlu is Int32)
                            g = Color.FromArgb((int)Functions.CInt(Vlu));
                        // White clears the cell to a fully transparent background and drops
                        // AuxValue. Storing white and storing nothing therefore look the same.
                        if (g == Color.White)
                        {
                            Cr.Rows[Rw].Cells[Clu].BackColor = Color.FromArgb(0, 0, 0, 0);
                            Cr.Rows[Rw].Cells[Clu].AuxValue = null;
                        }
                        else
                        {
                            var cell = Cr.Rows[Rw].Cells[Clu];
                            Cr.Rows[Rw].Cells[Clu].BackColor = g;
                            // AuxValue keeps the Color itself so it can be read back without
                            // parsing the background.
                            cell.AuxValue = g;
                        }
                        break;
                    // Produces text in the form "AM|PM<tab>hh:mm:ss", optionally followed by
                    // "<tab>dd/MM/yyyy", and keeps the DateTime in AuxValue.
                    case XtrColType.TimeAndDate:
                        if (!Functions.NoText(Vlu))
                        {
                            DateTime? q;
                            if (Vlu is DateTime)
                                q = (DateTime)Vlu;
                            else
                                q = Functions.GetTimeDate(Functions.CString(Vlu), AsXtrCol.DateValue1);

                            if (!Functions.NoText(q))
                            {
                                // Hours use a 12-hour clock where hour 0 prints "00" and 12 stays
                                // "12". For 14:05:09 the text is " PM\t02:05:09", and for 00:30:00
                                // it is " AM\t00:30:00".
                                string s = (q.Value.Hour > 11 ? " PM" : " AM") + "	" + (q.Value.Hour <= 12 ? q.Value.Hour : q.Value.Hour - 12).ToString("00") + ":" +
                                           q.Value.Minute.ToString("00") + ":" + q.Value.Second.ToString("00");
                                // The date part is appended when the column has no reference date
                                // in DateValue1, when the value falls on that date, or when its
                                // year is before 1901.
                                if (Functions.NoNumber(AsXtrCol.DateValue1) || AsXtrCol.DateValue1 == q.Value.Date || q.Value.Date.Year < 1901)
                                {
                                    // A year before 1901 is treated as a time-only value. It is
                                    // moved onto the reference date if that is from 1901 or later,
                                    // otherwise onto today, keeping hour, minute and second.
                                    if (q.Value.Year < 1901)
                                    {
                                        DateTime u;
                                        if (!Functions.NoText(AsXtrCol.DateValue1) && AsXtrCol.DateValue1.Year >= 1901)
                                            u = AsXtrCol.DateValue1;
                                        else
                                            u = DateTime.Now.Date;
                                        q = new DateTime(u.Year, u.Month, u.Day, q.Value.Hour, q.Value.Minute, q.Value.Second);
                                    }
                                    // For example, 2023-03-07 14:05:09 with no reference date
                                    // gives " PM\t02:05:09\t07/03/2023". The year prints in full
                                    // because "00" only sets a minimum width.
                                    s = s + "\t" + q.Value.Day.ToString("00") + "/" + q.Value.Month.ToString("00") + "/" + q.Value.Year.ToString("00");
                                }
                                Cr.Rows[Rw].Cells[Clu].Value = s;
                                Cr.Rows[Rw].Cells[Clu].AuxValue = q;
                            }
                            else
                            {
                                Cr.Rows[Rw].Cells[Clu].Value = null;
                                Cr.Rows[Rw].Cells[Clu].AuxValue = null;
                            }
                        }
                        else
                        {
                            Cr.Rows[Rw].Cells[Clu].Value = null;
                            Cr.Rows[Rw].Cells[Clu].AuxValue = null;
                        }
                        // Called on every path through this case, including the cleared ones.
                        CheckNewRow(Cr);
                        break;
                    case XtrColType.Como:
                        // Finds the drop-down list from the most specific owner that has one:
                        // first the cell, then the row style, then the column style.
                        iGDropDownList es = Functions.NoText(Cr.Rows[Rw].Cells[Clu].DropDownControl) ? (Functions.NoText(Cr.Rows[Rw].CellStyle.DropDownControl) ? (iGDropDownList)Cr.Cols[Clu].CellStyle.DropDownControl : (iGDropDownList)Cr.Rows[Rw].CellStyle.DropDownControl) : (iGDropDownList)Cr.Rows[Rw].Cells[Clu].DropDownControl;
                        if (!Functions.NoText(Vlu) && !Functions.NoText(es))
                        {
                            foreach (iGDropDownListItem i in es.Items)
                            {
                                // Matching compares item values as upper-cased strings, so "abc"
                                // finds an item with value "ABC". Text goes to Value, the item
                                // value to AuxValue, and the image index is copied too.
                                if (Functions.CString(i.Value).ToUpper() == Functions.CString(Vlu).ToUpper())
                                {
                                    Cr.Rows[Rw].Cells[Clu].Value = i.Text;
                                    Cr.Rows[Rw].Cells[Clu].AuxValue = i.Value;
                                    Cr.Rows[Rw].Cells[Clu].ImageIndex = i.ImageIndex;
                                    // Only the first match is used. If nothing matches, the cell
                                    // keeps its previous contents.
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Reached when the value is empty or no drop-down list was found; both
                            // Value and AuxValue are cleared.
                            iGCell s1 = Cr.Rows[Rw].Cells[Clu];
                            iGCell s2 = Cr.Rows[Rw].Cells[Clu];
                            Object n = null;
                            s2.AuxValue = null;
                            s1.Value = n;
                        }
                        break;
                    case XtrColType.Number:
                    case XtrColType.NumberView:
                    case XtrColType.SearchNumber:
                        // A value with a dot after the first character is first normalised to two
                        // decimals, so "3.5" becomes "3.50". A leading dot such as ".5" skips this
                        // step.
                        string s4 = Functions.CString(Vlu);
                        if (s4.IndexOf(".") > 0)
                        {
                            double w = Functions.CNumber(Vlu);
                            s4 = w.ToString("0.00");	// اعشاری 
                        }
                        // The text is then evaluated by GetCalculate, and the resulting number
                        // drives the rest of this case.
                        double n1 = Functions.GetCalculate(s4);
                        // Zero, or a value equal to the column's NumberParametr2, is shown as an
                        // empty cell.
                        if (n1 == 0 || n1 == AsXtrCol.NumberParametr2)
                        {
                            Cr.Rows[Rw].Cells[Clu].Value = null;
                            Cr.Rows[Rw].Cells[Clu].AuxValue = null;
                        }
                        else
                        {
                            // BoolParametr2 acts as "negatives allowed". Without it, -5 is stored
                            // and shown as 5.
                            if (!AsXtrCol.BoolParametr2 && n1 < 0)
                                n1 = -n1;
                            if (n1 > 0 || AsXtrCol.BoolParametr1)
                            {
                                // Positive numbers, or any number when BoolParametr1 is set, are
                                // formatted with StringParametr2, and the double is kept in
                                // AuxValue.
                                Cr.Rows[Rw].Cells[Clu].Value = n1.ToString(AsXtrCol.StringParametr2);
                                Cr.Rows[Rw].Cells[Clu].AuxValue = n1;
                            }
                            else if (n1 < 0 || AsXtrCol.BoolParametr2)
                            {
                                Cr.Rows[Rw].Cells[Clu].Value = n1.ToString(AsXtrCol.StringParametr2);
                                Cr.Rows[Rw].Cells[Clu].AuxValue = n1;
                            }
                            else
                            {
                                Cr.Rows[Rw].Cells[Clu].Value = null;
                                Cr.Rows[Rw].Cells[Clu].AuxValue = null;
                            }
                        }
                        break;
                    case XtrColType.Date:
                    case XtrColType.TimeOnly:
                        if (Functions.NoText(Vlu))
                        {
                            Cr.Rows[Rw].Cells[Clu].Value = null;
                            Cr.Rows[Rw].Cells[Clu].AuxValue = null;
                        }
                        else
                        {
                            // StringParametr1 is used as a composite format pattern, for example
                            // "yyyy/MM/dd" or "HH:mm". AuxValue keeps the original value, not the
                            // converted date.
                            Cr.Rows[Rw].Cells[Clu].Value = string.Format("{0:" + AsXtrCol.StringParametr1 + "}", Functions.CDate(Vlu));
                            Cr.Rows[Rw].Cells[Clu].AuxValue = Vlu;
                        }
                        CheckNewRow(Cr);
                        break;
                    case XtrColType.ItemUnit:
                        // Parametrs names another column in the same row that holds the item code.
                        // Without a code the unit cell is cleared, whatever the value.
                        if (!Functions.NoText(Cr[AsXtrCol.Parametrs, Rw]))
                        {

                            // 3 selects the big unit and 2 the middle unit. Any other value,
                            // including 0 or 1, selects the small unit and stores 1 in AuxValue.
                            switch (Functions.CInt(Vlu))
                            {
                                case 3:
                                    Cr.Rows[Rw].Cells[Clu].Value = Functions.GetString(@"select [BigUnit] from [ItemUnits] a where CodeI = [@1] ",
                                        Cr[AsXtrCol.Parametrs, Rw], "", DataAccessingType.CallDirectSQLSelect);
                                    Cr.Rows[Rw].Cells[Clu].AuxValue = 3;
                                    break;
                                case 2:
                                    Cr.Rows[Rw].Cells[Clu].Value = Functions.GetString(@"select [MidUnit] from [ItemUnits] a where CodeI = [@1] ",
                                        Cr[AsXtrCol.Parametrs, Rw], "", DataAccessingType.CallDirectSQLSelect);
                                    Cr.Rows[Rw].Cells[Clu].AuxValue = 2;
                                    break;
                                default:
                                    Cr.Rows[Rw].Cells[Clu].Value = Functions.GetString(@"select [SmallUnit] from [ItemUnits] a where CodeI = [@1] ",
                                        Cr[AsXtrCol.Parametrs, Rw], "", DataAccessingType.CallDirectSQLSelect);
                                    Cr.Rows[Rw].Cells[Clu].AuxValue = 1;
                                    break;
                            }
                        }
                        else
                        {
                            Cr.Rows[Rw].Cells[Clu].Value = null;
                            Cr.Rows[Rw].Cells[Clu].AuxValue = null;
                        }
                        break;
                    // Looks up a record by key and shows selected fields from it. The key itself
                    // is kept in AuxValue.
                    case XtrColType.SearshData:
                        if (Functions.NoText(Vlu))
                        {
                            Cr.Rows[Rw].Cells[Clu].Value = null;
                            Cr.Rows[Rw].Cells[Clu].AuxValue = null;
                        }
                        else
                        {
                            // While the grid is saving, no lookup is made; only the key is stored,
                            // and the displayed text stays as it was.
                            if (!Cr.InSave)
                            {
                                string sql = AsXtrCol.StringParametr3;
                                // When ListParametr1 lists field names, they are joined with ", "
                                // into StringParametr7 and used as the select list instead of
                                // StringParametr3.
                                if (AsXtrCol.ListParametr1 != null && AsXtrCol.ListParametr1.Length > 0)
                                {
                                    // StringParametr7 is a cache of that joined list. It is
                                    // rebuilt only when BoolParametr3 is set or the cache is
                                    // empty, so changes to ListParametr1 alone are not picked up
                                    // while the cache is filled.
                                    if (AsXtrCol.BoolParametr3 || AsXtrCol.StringParametr7.CompareTo("") == 0)
                                    {
                                        AsXtrCol.StringParametr7 = "";
                                        foreach (string l2 in AsXtrCol.ListParametr1)
                                        {
                                            // CompareTo("") > 0 is true for any non-empty string
                                            // here; it is used in this method as a non-empty test.
                                            if (AsXtrCol.StringParametr7.CompareTo("") > 0)
                                                AsXtrCol.StringParametr7 = AsXtrCol.StringParametr7 + ", ";
                                            AsXtrCol.StringParametr7 = AsXtrCol.StringParametr7 + l2;
                                        }
                                    }
                                    sql = AsXtrCol.StringParametr7;
                                }
                                // The table or view to read from comes from DefaultSearchSource
                                // for the column's CardType.
                                sql = "select " + sql + " from " + DatabaseValues.DefaultSearchSource(AsXtrCol.CardType);
                                if (!Functions.NoText(AsXtrCol.Parametrs))
                                {
                                    sql += " where ( ";
                                    // Parametrs is a comma-separated list of column names in this
                                    // grid. Each non-empty name adds the condition text
                                    // CellStringValue builds from that column's cell in this row,
                                    // joined with " and " inside one bracketed group.
                                    string[] l1 = AsXtrCol.Parametrs.Split(new[] { ',' });
                                    for (int l3 = 0; l3 < l1.Length; l3++)
                                    {
                                        if (l1[l3].CompareTo("") > 0)
                                        {
                                            if (l3 > 0) sql += " and ";
                                            sql = sql + CellStringValue(Cr, Rw, Cr.Cols[l1[l3]].Index);
                                        }
                                    }
                                    sql += " )";
                                }
                                // The key filter uses the _T$nch$_ alias and the field named in
                                // StringParametr2. It starts a where clause if none exists, or
                                // extends the bracketed one.
                                sql = sql + (Functions.NoText(AsXtrCol.Parametrs) ? " where " : "  and ") + "_T$nch$_." + AsXtrCol.StringParametr2 + "=" + SqlTextLiteral(Functions.CString(Vlu));
                                TBReader l4 = Functions.GetTBReader(sql, DataAccessingType.CallDirectSQLSelect);
                                if (l4.Read())
                                {
                                    string l2 = "";
                                    // The displayed text is the listed fields of the first row
                                    // found, each trimmed and joined with "/". For example, fields
                                    // Code and Name holding "A1 " and "Pump" show "A1/Pump".
                                    for (int l3 = 0; AsXtrCol.ListParametr1 != null && l3 < AsXtrCol.ListParametr1.Length; l3++)
                                        if (AsXtrCol.ListParametr1[l3].CompareTo("") > 0)
                                        {
                                            if (l3 > 0) l2 = l2 + "/";
                                            l2 = l2 + Functions.CString(l4[AsXtrCol.ListParametr1[l3]]).Trim();
                                        }
                                    // The row index is re-checked before writing, since the query
                                    // runs between reading and writing the grid.
                                    if (Rw < Cr.Rows.Count)
                                    {
                                        Cr.Rows[Rw].Cells[Clu].Value = l2;
                                        Cr.Rows[Rw].Cells[Clu].AuxValue = Functions.CString(Vlu);
                                    }
                                }
                                else
                                {
                                    // No matching record clears both the text and the key.
                                    Cr.Rows[Rw].Cells[Clu].Value = null;
                                    Cr.Rows[Rw].Cells[Clu].AuxValue = null;
                                }
                            }
                            else Cr.Rows[Rw].Cells[Clu].AuxValue = Functions.CString(Vlu);
                        }
                        break;
                    case XtrColType.MultiChoices:
                        // The value is used as an index into the column's drop-down items, and the
                        // item object itself becomes the cell value.
                        Cr.Rows[Rw].Cells[Clu].Value = ((iGDropDownList)Cr.Cols[Clu].CellStyle.DropDownControl).Items[Functions.CInt(Vlu)];
                        break;
                    case XtrColType.Text:
                        Cr.Rows[Rw].Cells[Clu].Value = Functions.NetText(Functions.CString(Vlu));
                        break;
                    case XtrColType.Image:
                        // Images are shown as the marker text "JpG", with the picture kept in
                        // AuxValue. Byte arrays are converted to an image first.
                        if (Vlu is System.Drawing.Image)
                        {
                            Cr.Rows[Rw].Cells[Clu].Value = "JpG";
                            Cr.Rows[Rw].Cells[Clu].AuxValue = Vlu;
                        }
                        else if (Vlu is Byte[])
                        {
                            Cr.Rows[Rw].Cells[Clu].Value = "JpG";
                            Cr.Rows[Rw].Cells[Clu].AuxValue = Functions.CImage(Vlu);
                        }
                        else
                        {
                            // Anything else, such as an existing marker string or null, is shown
                            // as is, and the stored image is dropped.
                            Cr.Rows[Rw].Cells[Clu].Value = Vlu;
                            Cr.Rows[Rw].Cells[Clu].AuxValue = null;
                        }
                        break;
                    case XtrColType.Attachment:
                        // A StringAndObject carrying bytes, or raw bytes, shows the marker "File"
                        // with the bytes in AuxValue. Other values are shown as is with no stored
                        // content.
                        if (Vlu is StringAndObject)
                        {
                            StringAndObject a = (StringAndObject)Vlu;
                            if (a.Value is Byte[])
                            {
                                Cr.Rows[Rw].Cells[Clu].Value = "File";
                                Cr.Rows[Rw].Cells[Clu].AuxValue = a.Value;
                            }
                            else
                            {
                                Cr.Rows[Rw].Cells[Clu].Value = Vlu;
                                Cr.Rows[Rw].Cells[Clu].AuxValue = null;
                            }
                        }
                        else if (Vlu is Byte[])
                        {
                            Cr.Rows[Rw].Cells[Clu].Value = "File";
                            Cr.Rows[Rw].Cells[Clu].AuxValue = Vlu;
                        }
                        else
                        {
                            Cr.Rows[Rw].Cells[Clu].Value = Vlu;
                            Cr.Rows[Rw].Cells[Clu].AuxValue = null;
                        }
                        break;
                    case XtrColType.XmlByPOPUP:
                        // A tree is stored as XML text built by ToXMLNods. NoValueChanged is set
                        // when the tree was not accepted, and set again when the value is empty.
                        if (Vlu is ObjectsTree)
                        {
                            Cr.Rows[Rw].Cells[Clu].Value = ((ObjectsTree)Vlu).ToXMLNods("");
                            Cr.NoValueChanged = !((ObjectsTree)Vlu).Accepted;
                        }
                        else if (!Functions.NoText(Vlu))
                        {
                            Cr.Rows[Rw].Cells[Clu].Value = Vlu;
                        }
                        else
                        {
                            Cr.Rows[Rw].Cells[Clu].Value = null;
                            Cr.Rows[Rw].Cells[Clu].AuxValue = null;
                            Cr.NoValueChanged = true;
                        }
                        break;
                    default:
                        // Other column types store the value unchanged.
                        Cr.Rows[Rw].Cells[Clu].Value = Vlu;
                        break;
                }

                // Change handling is skipped while saving or showing. While events are paused, it
                // still runs for columns that list RecalcCols, so dependent columns keep
                // recalculating.
                if (!Cr.InSave && !Cr.InShow && (!Cr.PauseEvents || !Functions.NoText(AsXtrCol.RecalcCols)))
                {
                    Cr.SetCellValueChanged(Rw, Clu);
                }
            }
            else
            {
                // Columns whose Tag is neither kind receive the value unchanged, with no change
                // notification.
                Cr.Rows[Rw].Cells[Clu].Value = Vlu;
            }
        }

        /// <summary>
        /// Wraps text in single quotes and doubles any quotes inside it, so O'Neil becomes
        /// 'O''Neil'. Null becomes ''.
        /// </summary>
        private static string SqlTextLiteral(string value)
        {
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }
    }
}
