/*
 * Builds, for one bill type, the layout of the fields inside a scanned barcode and resolves a
 * scanned text against stock and bill records. The constructor reads TypeFlag from BillsType and
 * one field row per StockBarCodeTypes entry, in SortNumber order. Each entry holds the name, the
 * StockItem column to compare, an extra condition, the select expression, the start and the
 * length. SetFieldValue can then swap a field's condition or select expression before FindThis
 * runs. FindThis cuts the text at each field's start and length, queries non-canceled BillMaster
 * rows joined to StockItem, and returns name/value pairs for the fields that matched.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Dalratra.Classes;

namespace Dalratra.Controls
{
    public class BillBarcodeFinder
    {
        /// <summary>
        /// TypeFlag from BillsType; when it is 1, FindThis returns results only if every field
        /// produced a value.
        /// </summary>
        int FldValueType = 0;
        public
        BillBarcodeFinder(string BType)
        {
            // Ends as the largest FldStart + FldCount over all rows, which is the exact text
            // length FindThis accepts; fields (0,6) and (6,8) give 14.
            SetFieldsCount = 0;
            // A BType shorter than ten characters returns here with Fields left null.
            if (BType.Length < 10) return;
            Fields = new List<Strings4AndInt2>();
            Classes.TBReader Reader = Classes.Functions.GetTBReader(
                        "Select * From BillsType Where Btype = " + BType,
                        DataAccessingType.DataReader
                );
            // With no BillsType row, Fields stays empty and SetFieldsCount stays 0, so FindThis
            // returns an empty list.
            if (!Reader.Read()) return;
            FldValueType = Reader.GetInt("TypeFlag");
            String Txt = "";
            Reader = Classes.Functions.GetTBReader(
                        "Select * From StockBarCodeTypes Where bhType = " + BType
                        + " Order By SortNumber",
                        DataAccessingType.DataReader
                );
            while (Reader.Read())
            {
                Txt = GetFieldName(Reader.GetString("FldName"));
                // Field order: FldName, the StockItem column, the condition from GetFieldName2,
                // the select expression from GetFieldName, the start and the length.
                Fields.Add(new Strings4AndInt2(
                        Reader.GetString("FldName")
                        , Reader.GetString("FldEndValue")
                        , GetFieldName2(Txt, Reader.GetString("FldCnd"))
                        , Txt
                        , Reader.GetInt("FldStart")
                        , Reader.GetInt("FldCount")
                    ));
                if ((Reader.GetInt("FldStart") + Reader.GetInt("FldCount")) > SetFieldsCount)
                    SetFieldsCount = Reader.GetInt("FldStart") + Reader.GetInt("FldCount");
            }
        }

        /// <summary>
        /// Returns a BillDetails select prefix only when the condition is non-empty and the
        /// upper-cased name contains BILLQTY; otherwise returns an empty string, so no extra
        /// condition is added.
        /// </summary>
        string GetFieldName2(string FldName, string FldCnd)
        {
            if (!Classes.Functions.NoText(FldCnd))
            {
                string S = FldName.Trim().ToUpper();
                if (S != null)
                    if (S.Contains("BILLQTY"))
                        return "Select " + FldCnd + " From BillDetails Where BDID = ";
            }
            return "";
        }

        public void SetFieldValue(String Fld, String Cnd)
        {
            SetFieldValue(Fld, Cnd, 0);
        }

        /// <summary>
        /// Finds the first field whose upper-cased, trimmed name contains Fld and rebuilds that
        /// entry with one string replaced. VTp 1 replaces the select expression (Value4); any other
        /// VTp replaces the extra condition (Value3). When no field matches, nothing changes.
        /// </summary>
        public void SetFieldValue(String Fld, String Cnd, int VTp)
        {
            Fld = Fld.Trim().ToUpper();
            for (int i = 0; i < Fields.Count; i++)
                if (Fields[i].Value1
                                .Trim().ToUpper()
                                .Contains(Fld))
                {
                    switch (VTp)
                    {
                        case 1:
                            Fields[i] = new Strings4AndInt2(Fields[i].Value1
                                                , Fields[i].Value2
                                                , Fields[i].Value3
                                                , Cnd
                                                , Fields[i].Number
                                                , Fields[i].Number2);
                            break;
                        default:
                            Fields[i] = new Strings4AndInt2(Fields[i].Value1
                                                , Fields[i].Value2
                                                , Cnd
                                                , Fields[i].Value4
                                                , Fields[i].Number
                                                , Fields[i].Number2);
                            break;
                    }
                    return;
                }
        }

        List<Strings4AndInt2> Fields;
        int SetFieldsCount = 0;
        /// <summary>
        /// Returns a non-empty select expression only for names containing BYTIME or BYRAND,
        /// checked in that order; any other name gets an empty expression, and FindThis then skips
        /// that field.
        /// </summary>
        string GetFieldName(string c)
        {
            string UC = c.Trim().ToUpper();
            if (UC != null)
            {
                if (UC.Contains("BYTIME"))
                {
                    return "****** ************";
                }
                else if (UC.Contains("BYRAND"))
                {
                    return "------ --------------";
                }
            }
            return "";
        }
        public List<StringAndObject> FindThis(string Txt)
        {
            List<StringAndObject> lst =
                new List<StringAndObject>();
            // The text must be exactly SetFieldsCount characters long; a shorter or longer scan
            // yields no lookups.
            if (SetFieldsCount > 0 && Txt.Length == SetFieldsCount)
            {
                string S = "";
                String SQL = "";
                foreach (Strings4AndInt2 got in Fields)
                {
                    // A field is looked up only when it has both a select expression and a
                    // StockItem column.
                    if (got.Value4.Length > 0 && got.Value2.Length > 0)
                    {
                        // Number and Number2 are the start and the length, so a 14-character text
                        // with field (6,8) takes characters 6 to 13.
                        string Part = Txt.Substring(got.Number, got.Number2);
                        if (!IsNumberText(Part))
                            continue;
                        SQL = "SELECT \r\n\t\t\t\t\t\t " + got.Value4 +
                                    " From BillMaster, StockItem" +
                                    "  WHERE BillMaster.SGUID = StockItem.SGUID And BillMaster.IsCanceled = 0" +
                                    " And StockItem." + got.Value2
                                    + "=" + Part;
                        if (got.Value3.Length > 0)
                            SQL += " And " + got.Value3;
                        S = Classes.Functions.GetString(
                            SQL,
                            DataAccessingType.BillReader
                            );
                        // A lookup that returns an empty string adds nothing to the list.
                        if (S.Length > 0)
                            lst.Add(new StringAndObject(got.Value1, S));
                    }
                }
            }
            // This compares against every field, including fields skipped for a missing
            // expression. With three fields and two matches, the whole list is cleared.
            if (FldValueType == 1 && lst.Count != Fields.Count)
                lst.Clear();
            return lst;
        }

        /// <summary>
        /// Float style with the invariant culture accepts a sign, a decimal point, an exponent and
        /// surrounding whitespace, so "12.5" and "1e3" pass and "12a" fails.
        /// </summary>
        private static bool IsNumberText(string s)
        {
            decimal d;
            return decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }
    }
}
