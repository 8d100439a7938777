/*
 * Reads values out of form controls and grids, either as numbers for calculations or as text ready
 * to place in SQL statements. For numbers, GetNamedControlValue turns a parameter string into a
 * control name, finds that control with FindControl and hands it to CalculateColumnValue or
 * GetControlValue, which picks a value by the control's runtime type name. GetValue pairs a
 * control's target field with a SQL literal of its value, quoting text through EscapeSqlText. The
 * grid helpers strip a "grid.column" style reference, find the grid under the given main control
 * and read one cell.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Controls.ForProgram;
using Dalratra.Controls;
using FastReport;
using FastReport.Preview;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.EnterDataDalratra;



namespace Dalratra.Classes
{
    public partial class Functions
    {
        /// <summary>
        /// Strips "&amp;dgr." and then every "&amp;", then splits on dots. "&amp;dgr.gv2" becomes
        /// "gv2" and is looked up whole, while "&amp;grid1.col.2" gives three parts and returns
        /// CalculateColumnValue(grid1, "col", (ColumnValueType)2). A two-part name such as
        /// "grid1.col" is passed to FindControl unsplit.
        /// </summary>
        private static double GetNamedControlValue(Control c, string Prm)
        { /// such as control for statement: dgr.gv2

            string Pr = Prm.Replace("&dgr.", "");
            Pr = Pr.Replace("&", "");
            string[] array = Pr.Split(new char[] { '.' });

            if (array.Length > 2)
            {
                // if value type in part of parameter clixe again:
                return CalculateColumnValue((iGrid)FindControl(array[0], c), array[1], (ColumnValueType)(int)EnCoding.Val(array[2]));
            }
            Control Cr = FindControl(Pr, c);
            return GetControlValue(Cr);

        }
        /// <summary>
        /// Matches on the short runtime type name, so a control whose class has any other name, or
        /// a null control, yields 0. EnterDateData dates are turned into OLE Automation day numbers
        /// through ToOADate, and XtrDataDate already hands back a double.
        /// </summary>
        public static double GetControlValue(Control nCr)
        {
            if (nCr == null) return 0;
            string s = nCr.GetType().Name;
            if (s != null)
            {
                switch (s)
                {
                    case "XtrDataNumber":
                        return ((XtrDataNumber)nCr).Value;
                    case "XtrDataDate":
                        return ((XtrDataDate)nCr).DateValue;
                    case "EnterNumberData":
                        return ((EnterNumberData)nCr).Number;
                    case "NumberView":
                        return ((NumberView)nCr).Number;
                    case "EnterDateData":
                        {
                            DateTime? dateTime = ((EnterDateData)nCr).Date;
                            DateTime value = dateTime.Value;
                            return value.ToOADate();
                        }
                }
            }
            return 0;
        }
        /// <summary>
        /// Adds each row's ColId cell after passing it through CNumber, so an empty table sums to
        /// 0.
        /// </summary>
        public static double GetTotalFromTable(string ColId, DataTable Dt)
        {
            double Result = 0;
            for (int i = 0; i < Dt.Rows.Count; i++)
            {
                Result += CNumber(Dt.Rows[i][ColId]);
            }
            return Result;
        }
        /// <summary>
        /// Drops trailing characters until the text ends in a backslash, so "C:\dir\file.txt"
        /// becomes "C:\dir\". The loop also stops at once when there is no backslash, or when the
        /// first one is at index 0, and then returns the input unchanged.
        /// </summary>
        public static string GetDirectoryFromPath(string Lc)
        {
            while (!(Lc.EndsWith(@"\") || Lc.IndexOf(@"\") <= 0))
            {
                Lc = Lc.Substring(0, Lc.Length - 1);
            }
            return Lc;
        }
        /// <summary>
        /// trae el GUID para usar
        /// </summary>
        /// <returns></returns>
        public static string GetTempGuid()
        { // Trae el GUI temporal para usar
            return Statics.TmpGuid;
        }
        /// <summary>
        /// Si se establece el Lenguaje secundario en Ln dice si es diferente de nul y si no , devuelve Nm 
        /// </summary>
        /// <param name="Nm"></param>
        /// <param name="Ln"></param>
        /// <returns></returns>
        public static string IsSecondLanguage(object Nm, object Ln)
        {
            // With the second-language flag set, Ln is passed to IsNull with Nm as the fallback.
            // Otherwise Nm is used as is, and either result goes through CString.
            return CString(ProgramLanguage.IsSecondLang ? IsNull(Ln, Nm) : Nm);
        }

        /// <summary>
        /// Shortcut for a control that needs no grid parameter.
        /// </summary>
        public static TowStringsValue GetValue(Control Cr)
        {
            return GetValue(Cr, "", false);
        }
        /// <summary>
        /// Value2 receives the field or table the control saves into, and Value1 receives the value
        /// as SQL text. A control whose type name is not in the list comes back as a new
        /// TowStringsValue with neither part set.
        /// </summary>
        public static TowStringsValue GetValue(Control Cr, string Prm, bool NullIsEmpty)
        {

            TowStringsValue tSV = new TowStringsValue();
            string Typ = Cr.GetType().Name;
            if (Typ != null)
            {
                
                // Two of the accepted type names come from the resource table rather than
                // literals, and they have no case of their own below.
                if (BL.InGroups(Typ, "XtrRadioButton", "EnterCheckBoxData", "XtrDataNumber", "XtrDataText", "XtrDataCombo", 
                    "XtrDataTime", "XtrDataDate", "XtrSearchData", "EnterNumberData", "XtrEnterDataGrid", "EnterBySearch",
                    Resources2.ResourceLookup.GetString2(260082), Resources2.ResourceLookup.GetString2(19600)))
                {
                    switch (Typ)
                    {
                        case "XtrRadioButton":
                            {
                                tSV.Value2 = ((XtrRadioButton.XtrDataRadio)Cr).SaveInField;
                                int n = ((XtrRadioButton.XtrDataRadio)Cr).CheckedValue;
                                tSV.Value1 = n.ToString(EnCoding.Invarian);
                            }
                            break;
                        case "XtrDataText":
                            {
                                tSV.Value2 = ((XtrDataText)Cr).SaveInField;
                                // Text is always wrapped in quotes, with embedded quotes doubled,
                                // so "O'Neil" is written as 'O''Neil'.
                                tSV.Value1 = "'" + EscapeSqlText(((XtrDataText)Cr).Text) + "'";
                                
                            }
                            break;
                        case "XtrDataCombo":
                            {
                                tSV.Value2 = ((XtrDataCombo)Cr).SaveInField;
                                // An empty combo writes the bare SQL keyword null. A non-empty
                                // value is inserted unquoted only when its value member type is
                                // Number.
                                if (NoText(((XtrDataCombo)Cr).Value))
                                {
                                    tSV.Value1 = "null";
                                }
                                else
                                {
                                    if (((XtrDataCombo)Cr).ValueMemberType == XtrValueMemberType.Number)
                                    {
                                        tSV.Value1 = ((XtrDataCombo)Cr).Value;
                                    }
                                    else
                                    {
                                        tSV.Value1 = "'" + EscapeSqlText(((XtrDataCombo)Cr).Value) + "'";
                                    }
                                }
                            }
                            break;
                        case "XtrDataTime":
                            {
                                tSV.Value2 = ((XtrDataTime)Cr).SaveInField;
                                double dv = ((XtrDataTime)Cr).TimeValue;
                                // Time, date, check-box and number values are written unquoted,
                                // formatted with EnCoding.Invarian.
                                string s4 = dv.ToString(EnCoding.Invarian);
                                tSV.Value1 = s4;
                            }
                            break;
                        case "XtrDataDate":
                            {
                                tSV.Value2 = ((XtrDataDate)Cr).SaveInField;
                                double dv = ((XtrDataDate)Cr).DateValue;
                                string s5 = dv.ToString(EnCoding.Invarian);
                                tSV.Value1 = s5;
                            }
                            break;
                        case "EnterCheckBoxData":
                            {
                                tSV.Value2 = ((EnterCheckBoxData)Cr).SaveInField;
                                byte dv = ((EnterCheckBoxData)Cr).Value;
                                string s6 = dv.ToString(EnCoding.Invarian);
                                tSV.Value1 = s6;
                            }
                            break;
                        
                        case "XtrSearchData":
                            {
                                tSV.Value2 = ((XtrSearchData)Cr).SaveInField;

                                // An empty search control writes null rather than an empty quoted
                                // string.
                                if (((XtrSearchData)Cr).IsEmpty)
                                {
                                    tSV.Value1 = "null";
                                }
                                else
                                {
                                    tSV.Value1 = "'" + EscapeSqlText(((XtrSearchData)Cr).Value) + "'";
                                }
                            }
                            break;
                            
                        case "EnterBySearch":
                            {
                                tSV.Value2 = ((EnterBySearch)Cr).SaveInField;

                                tSV.Value1 = "'" + EscapeSqlText(((EnterBySearch)Cr).Value) + "'";
                            }
                            break;
                        case "EnterNumberData":
                            {
                                tSV.Value2 = ((EnterNumberData)Cr).SaveInField;
                                double num = ((EnterNumberData)Cr).Number;
                                string s7 = num.ToString(EnCoding.Invarian);
                                tSV.Value1 = s7;
                            }
                            break;
                        case "XtrDataNumber":
                            {
                                tSV.Value2 = ((XtrDataNumber)Cr).SaveInField;
                                double num = ((XtrDataNumber)Cr).Value;
                                string s8 = num.ToString(EnCoding.Invarian);
                                tSV.Value1 = s8;
                            }
                            break;
                        case "XtrEnterDataGrid":
                        // Any listed type name without its own case falls through here and is cast
                        // to XtrEnterDataGrid. Prm is appended to the table name after a resource
                        // string, and the value text comes from
                        // StatementsTools.GetFromXtrEnterDataGrid.
                        default:
                            tSV.Value2 = ((XtrEnterDataGrid)Cr).SaveinTable + Resources2.ResourceLookup.GetString2(8414) + Prm;
                            tSV.Value1 = CString(Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.GetFromXtrEnterDataGrid((XtrEnterDataGrid)Cr, Prm, NullIsEmpty));
                            break;
                    }
                    return tSV;
                }
            }

            return tSV;
        }
        private static string EscapeSqlText(object value)
        {
            // Doubles every single quote so the text can sit inside a quoted SQL literal. A null
            // value is first turned into text by Convert.ToString.
            return Convert.ToString(value).Replace("'", "''");
        }
        private static string ToSqlLiteral(object value)
        {
            // Values of the listed numeric type codes are written bare, so 3.5 becomes 3.5. Every
            // other type is quoted, including booleans and dates, so true becomes 'True'.
            switch (Convert.GetTypeCode(value))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return Convert.ToString(value, EnCoding.Invarian);
                default:
                    return "'" + EscapeSqlText(value) + "'";
            }
        }
        public static object GetFirstColValue(string CrNm, Control MainCr)
        {
            object result = null;
            // Removes "&" and ".gv2" before splitting. The first part names the grid and the
            // second names the column key.
            CrNm = CrNm.Replace("&", "").Replace(".gv2", "").Replace(".gv2", "");
            string[] array = CrNm.Split(new char[]
			{
				'.'
			});
            EGrid cr = (EGrid)FindControl(array[0], MainCr);
            string arrayI_1 = array[1];
            // Returns the first cell in the column that NoText does not treat as empty, scanning
            // from the top. If no such cell exists, it returns null.
            for (int i = 0; i < cr.Rows.Count; i++)
            {
                if (!NoText(cr.Cells[i, arrayI_1].Value))
                {
                    return cr.Cells[i, arrayI_1].Value;
                }
            }
            return result;
        }
        public static object GetCurrentColValue(string CrNm, Control MainCr)
        {
            CrNm = CrNm.Replace("&", "").Replace(".gv2", "").Replace(".gv2", "");
            string[] array = CrNm.Split(new char[]
			{
				'.'
			});
            iGrid cr = (iGrid)FindControl(array[0], MainCr);
            string arrayI_1 = array[1];
            // With no current data row there is nothing to read, so the method returns null.
            if (cr.CurDataRow == null)
            {
                return null;
            }
            return cr.Cells[cr.CurDataRow.Index, arrayI_1].GetValue();
        }
        public static object GetSelectedRowColValue(string CrNm, int Rw, Control MainCr)
        {
            CrNm = CrNm.Replace("&", "").Replace(".gv2", "").Replace(".gv2", "");
            string[] array = CrNm.Split(new char[]
			{
				'.'
			});
            iGrid cr = (iGrid)FindControl(array[0], MainCr);
            string arrayI_1 = array[1];
            // A row index outside 0 to Rows.Count - 1 returns null rather than reaching the cell
            // indexer.
            if (Rw >= cr.Rows.Count || Rw < 0)
            {
                return null;
            }
            return cr.Cells[Rw, arrayI_1].GetValue();
        }
        public static object GetColRowValue(string CrNm, Control MainCr)
        {
            CrNm = CrNm.Replace("&", "").Replace(".gv2", "").Replace(".gv2", "");
            string[] array = CrNm.Split(new char[]
			{
				'.'
			});
            if (array.Length < 2)
            {
                return null;
            }
            int num = 0;

            // Expects "grid.column/row" after stripping. For "&grid1.price/3", array[1] is
            // "price/3", so the column is "price" and the row is 3.
            string[] colrow = array[1].Split(new char[] { '/' });
            if (colrow.Length < 2)
            {
                return null;
            }
            num = (int)EnCoding.Val(colrow[1]);
            iGrid cr = (iGrid)FindControl(array[0], MainCr);
            // A row at or past the row count gives null.
            if (num >= cr.Rows.Count)
            {
                return null;
            }
            string arrayI_1 = colrow[0];
            return cr.Cells[num, arrayI_1].GetValue();
        }

        /// <summary>
        /// from grid first value not empty
        /// </summary>
        /// <param name="CrNm">Grid name</param>
        /// <param name="MainCr">Form control</param>
        /// <returns>Value object or null</returns>
        public static object GetFirstColValueXtr(string CrNm, Control MainCr)
        {
            object result = null;
            CrNm = CrNm.Replace("&", "").Replace(".gv2", "").Replace(".gv2", "");
            string[] array = CrNm.Split(new char[]
			{
				'.'
			});
            xGrid cr = (xGrid)FindControl(array[0], MainCr);
            string arrayI_1 = array[1];
            // jump normal col:
            if (cr.Cols.KeyExists(arrayI_1))
            {
                for (int i = 0; i < cr.Rows.Count; i++)
                {
                    if (!NoText(cr.Cells[i, arrayI_1].Value))
                    {
                        return cr.Cells[i, arrayI_1].Value;
                    }
                }
                return result;
            }
            // seach inside exstra cols:
            foreach (ValueCol ex in cr.ExstraCols)
            {
                if (ex.ColName == array[2])
                {
                    // An extra column takes its source value from the first non-empty cell of its
                    // MainColParameter column.
                    for (int i = 0; i < cr.Rows.Count; i++)
                    {
                        if (!NoText(cr.Cells[i, ex.MainColParameter].Value))
                        {
                            // Builds a call to ColFunction, prefixed by a resource string, with
                            // the cell value written through ToSqlLiteral: 12 becomes fn(12) and
                            // A'B becomes fn('A''B'). The text is run through GetString as SQL,
                            // and its result is returned.
                            return
                                GetString(
                                    Resources2.ResourceLookup.GetString2(663858) + ex.ColFunction + "(" + ToSqlLiteral(cr.Cells[i, ex.MainColParameter].Value) + ")",
                                    DataAccessingType.SQL);
                        }
                    }
                }
            }
            // Reached when no extra column matches or every source cell is empty.
            return result;
        }
    }
}
