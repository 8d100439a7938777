/*
 * Converts between JSON text and yDataTable rows keyed by an ID, builds a name/value table of
 * reception details from a database query, and shows such a table in a read-only entry form.
 * GetDataFromString has the database parse the JSON into ID/Key/Value rows and folds them into one
 * table row per ID. GetGeneralInfos fills rows with fldName, fldVal, isTitle and fldValLang
 * columns through AddToGeneralInfos, and ShowDataForm reads those same four columns to build what
 * it displays. The two DataToJSon overloads go the other way, writing each row as a flat JSON
 * object of string values.
 */
using System;

using System.Data;
using System.Linq;
using Dalratra.Classes;
using Dalratra.Controls.SpControls;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public class JsonStatementTools
    {
        /// <summary>
        /// The object is turned into text first, and empty text returns null instead of a table,
        /// unlike the string overload, which always returns a table.
        /// </summary>
        public yDataTable GetDataFromString(string IDFld, object jsn)
        {
            string jsSt = Functions.CString(jsn);
            if (Functions.NoText(jsSt)) return null;
            return GetDataFromString(IDFld, jsSt);
        }

        public yDataTable GetDataFromString(string IDFld, string jsn)
        {
            yDataTable Result = new yDataTable();
            // The JSON is embedded in a SQL string literal, so single quotes are doubled; the
            // query's Json function must return ID, Key and Value columns, one row per key.
            DataTable Js = Functions.GetTable("SELECT * FROM Json('" + Functions.CString(jsn).Replace("'", "''") + "')", DataAccessingType.Query);
            string IDVal = "";
            string Nm = "";
            string Vl = "";
            string IDKey = "";
            string IDValOld = "";
            for (int i = 0; i < Js.Rows.Count; i++)
            {
                IDVal = Functions.CString(Js.Rows[i]["ID"]);
                Nm = Functions.CString(Js.Rows[i]["Key"]);
                Vl = Functions.CString(Js.Rows[i]["Value"]);
                // The ID is uppercased and stripped of spaces, so "ab 1" and "AB1" name the same
                // row.
                IDKey = IDVal.ToUpper().Replace(" ", "");
                // A new row is added only when the key differs from the previous key, so all keys
                // of one ID must arrive consecutively to land in a single row.
                if (IDKey != IDValOld)
                {
                    IDValOld = IDKey;
                    Result.AddRow(IDKey);
                }
                // The match ignores case, so "True" becomes the boolean true, while "1" or "yes"
                // stay strings.
                switch (Vl.ToUpper())
                {
                    case "TRUE":
                        Result[IDValOld, Nm] = true;
                        break;
                    case "FALSE":
                        Result[IDValOld, Nm] = false;
                        break;
                    default:
                        Result[IDValOld, Nm] = Vl;
                        break;
                }
            }
            return Result;
        }

        public void ShowDataForm(object yDt)
        {
            if (yDt is yDataTable) ShowDataForm((yDataTable)yDt);
        }

        public void ShowDataForm(yDataTable yDt)
        {
            // The two read-only column names match the fldName and fldVal cells written into tb
            // below.
            SpDetailsColCollection SpCols = new SpDetailsColCollection();
            SpDetailsCol Sp = SpCols.AddTextCol("fldName");
            Sp.ReadOnly = true;
            Sp = SpCols.AddTextCol("fldVal");
            Sp.ReadOnly = true;
            yDataTable tb = new yDataTable();
            string IDVal = "";
            string fN = "";
            for (int i = 0; i < yDt.RowsCount; i++)
            {
                // Title rows and rows with an empty value are left out; from GetGeneralInfos this
                // hides RcID, TbIndex, InstID and Condition, since they are added with isTitle
                // true.
                if (!Functions.CBoolean(yDt[i, "isTitle"]) && !Functions.NoText(yDt[i, "fldVal"]))
                {
                    fN = Functions.CString(yDt[i, "fldName"]);
                    // The row key is the field name without spaces, the same key AddToGeneralInfos
                    // builds.
                    IDVal = fN.Replace(" ", "");
                    tb.AddRow(IDVal);
                    tb[IDVal, "fldName"] = ProgramLanguage.Term(fN);
                    // fldValLang decides whether the value itself is translated, as for "Reception
                    // Type", whose value "Instrument" is passed through ProgramLanguage.Term.
                    tb[IDVal, "fldVal"] = Functions.CBoolean(yDt[i, "fldValLang"]) ? ProgramLanguage.Term(Functions.CString(yDt[i, "fldVal"])) : yDt[i, "fldVal"];
                }
            }
            Functions.EnterData(tb, SpCols, "Json Info");
        }

        public yDataTable GetGeneralInfos(int TbIndex, string RcID, string InDb)
        {
            // A database name prefixes every table with its dbo schema, e.g. "Arch" gives
            // "Arch.dbo.Instruments"; empty text leaves names unqualified.
            if (!Functions.NoText(InDb)) InDb = InDb + ".dbo.";
            yDataTable Result = new yDataTable();
            // These two rows are added before any lookup, so they are present even when no record
            // matches or TbIndex has no case.
            AddToGeneralInfos(Result, "RcID", RcID, true, false);
            AddToGeneralInfos(Result, "TbIndex", TbIndex, true, false);
            TBReader Rd;
            // Only index 22 is handled; any other index returns just the RcID and TbIndex rows.
            switch (TbIndex)
            {
                // instument
                case 22:
                    Rd = Functions.GetTBReader("SELECT top 1 * " +
                    "from " + InDb + "Instruments " +
                    "LEFT OUTER JOIN " + InDb + "InstrumentReceptions " +
                    "ON Instruments.RcID=InstrumentReceptions.RcID " +
                    "LEFT OUTER JOIN " + InDb + "Gifts " +
                    "ON Gifts.GifID=InstrumentReceptions.GifID " +
                    "LEFT OUTER JOIN " + InDb + "Suppliers " +
                    "ON Suppliers.SpID=InstrumentReceptions.SpID " +
                    "LEFT OUTER JOIN " + InDb + "Directions " +
                    "ON Directions.DrcID=InstrumentReceptions.DrcID " +
                    "LEFT OUTER JOIN " + InDb + "items " +
                    "ON items.itmID=InstrumentReceptions.itmID " +
                    "LEFT OUTER JOIN " + InDb + "itemsType " +
                    "ON itemsType.itmTpID=InstrumentReceptions.itmTpID " +
                    "LEFT OUTER JOIN " + InDb + "Services " +
                    "ON Services.ServID=InstrumentReceptions.ServID " +
                    "LEFT OUTER JOIN " + InDb + "packageTable " +
                    "ON packageTable.PacID=InstrumentReceptions.PacID " +
                    "LEFT OUTER JOIN " + InDb + "KindOfInstruments " +
                    "ON KindOfInstruments.KInsID=Instruments.KInsID " +
                    "LEFT OUTER JOIN " + InDb + "FileBoxing " +
                    "ON FileBoxing.BxID=InstrumentReceptions.BxID " +
                    "LEFT OUTER JOIN " + InDb + "BookDesign " +
                    "ON BookDesign.dsgID=InstrumentReceptions.dsgID " +
                    "WHERE Instruments.RcID='" + Functions.CString(RcID).Replace("'", "''") + "'", DataAccessingType.Query);
                    // With no matching record, only the two leading rows are returned.
                    if (!Rd.Read()) return Result;
                    // The call order fixes the row order, which ShowDataForm keeps when it copies
                    // rows.
                    AddToGeneralInfos(Result, "Reception Type", "Instrument", false, true);
                    AddToGeneralInfos(Result, "Client Name", Rd["CustomerName"], false, false);
                    AddToGeneralInfos(Result, "Client ID", Rd["CustomerID"], false, false);
                    AddToGeneralInfos(Result, "TelPhone", Rd["TelNo"], false, false);
                    AddToGeneralInfos(Result, "Supplier", Rd["SpName"], false, false);
                    AddToGeneralInfos(Result, "InstName", Rd["CusInsName"], false, false);
                    AddToGeneralInfos(Result, "InstID", Rd["InstID"], true, false);
                    AddToGeneralInfos(Result, "Direction", Rd["DrcName"], false, false);
                    AddToGeneralInfos(Result, "Condition", Rd["Condition"], true, true);
                    AddToGeneralInfos(Result, "Item", Rd["itmEname"], false, false);
                    AddToGeneralInfos(Result, "ResID", Rd["ResID"], true, false);
                    AddToGeneralInfos(Result, "ItemType", Rd["itmTpName"], false, false);
                    AddToGeneralInfos(Result, "Kind Of Instrument", Rd["KInsName"], true, false);
                    AddToGeneralInfos(Result, "Issue Service", Rd["ServName"], false, false);
                    AddToGeneralInfos(Result, "Crown", Rd["pacName"], true, false);
                    AddToGeneralInfos(Result, "Wigth", Rd["Weight"], false, false);
                    AddToGeneralInfos(Result, "Number", Rd["Number"], true, false);
                    AddToGeneralInfos(Result, "Total Notes", Rd["Count"], false, false);
                    AddToGeneralInfos(Result, "Tunc", Rd["Tunc"], true, false);
                    AddToGeneralInfos(Result, "Box", Rd["Bxname"], false, false);
                    AddToGeneralInfos(Result, "Notes", Rd["Notes"], true, false);
                    AddToGeneralInfos(Result, "Design", Rd["dsgName"], false, false);
                    break;
            }
            return Result;
        }

        /// <summary>
        /// Two field names that differ only by spaces would produce the same row key.
        /// </summary>
        private void AddToGeneralInfos(yDataTable Tb, string fldName, object fldVal, bool isTitle, bool fldValLang)
        {
            string IDVal = fldName.Replace(" ", "");
            Tb.AddRow(IDVal);
            Tb[IDVal, "fldName"] = fldName;
            Tb[IDVal, "fldVal"] = fldVal;
            Tb[IDVal, "isTitle"] = isTitle;
            Tb[IDVal, "fldValLang"] = fldValLang;
        }

        public string DataToJSon(DataTable Tb, string IDFld)
        {
            // Null, empty tables and a missing ID column all give an empty string, not "[]".
            if (Tb == null || Tb.Rows.Count == 0 || Functions.NoText(IDFld)) return "";
            string Result = "[";
            foreach (DataRow DR in Tb.Rows)
            {
                // A comma is added before every object after the first, detected by the text no
                // longer being just "[".
                if (Result != "[") Result += ",";
                // The ID property comes from the IDFld column, and that column is also written
                // again under its own name when it has a value.
                Result += "{\"ID\":\"" + Functions.CString(DR[IDFld]) + "\"";
                foreach (DataColumn Cl in Tb.Columns)
                {
                    // Empty cells are skipped, so objects in one array can carry different
                    // properties.
                    if (!Functions.NoText(DR[Cl]))
                    {
                        Result += ",\"" + Cl.ColumnName + "\":\"" + Functions.CString(DR[Cl]) + "\"";
                    }
                }
                Result += "}";
            }
            Result += "]";
            return Result;
        }

        public string DataToJSon(yDataTable Tb, string IDFld)
        {
            if (Tb == null || Tb.Rows.Count == 0 || Functions.NoText(IDFld)) return "";            
            string Result = "[";
            bool ApndCmm = false;
            foreach (yDataRow DR in Tb.Rows)
            {
                // Rows with an empty ID cell are dropped entirely, unlike the DataTable overload,
                // which writes every row.
                if (!Functions.NoText(DR[IDFld]))
                {
                    // ApndCmm is reset for each object; the ID part already ends with a comma, so
                    // only the second and later column properties get a leading comma.
                    ApndCmm = false;
                    if (Result != "[") Result += ",";
                    Result += "{\"ID\":\"" + Functions.CString(DR[IDFld]) + "\",";
                    foreach (yDataColumn Cl in Tb.Cols)
                    {
                        if (!Functions.NoText(DR[Cl]))
                        {
                            if (!ApndCmm) ApndCmm = true; else Result += ",";
                            // For IDFld "Code" and a row with Code "7" and Name "Box", the object
                            // becomes {"ID":"7","Code":"7","Name":"Box"}.
                            Result += "\"" + Cl.Name + "\":\"" + Functions.CString(DR[Cl]) + "\"";
                        }
                    }
                    Result += "}";
                }
            }
            Result += "]";
            return Result;
        }
    }
}
