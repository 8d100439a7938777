/*
 * Extends SpControl with what a data-bound form needs: an ID condition, a lazily resolved table ID
 * and table name, extra values for insert statements, and a cached data table. GetGeneralInsert
 * builds the column and value lists for an INSERT from a fresh GUID under IDField plus the
 * ExtraToSave entries. GetDataTable loads LocalStatement once under LoadLock and keeps the result
 * in LastLoadedData. A timer started on the first load clears that cache every ten minutes, so the
 * next call reloads it.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using DataShareLibrary.Tools;
using DataShareLibrary.Data.Forms;
using DataShareLibrary.Data.General;
using DataShareLibrary.Public;

namespace DataShareLibrary.Components
{
    public class MasterControl:SpControl
    {
        /// <summary>
        /// Created once, by CheckFields.
        /// </summary>
        Timer RestTmr = null;
        public string IDField = "CardGuide";
        public int IDFieldType = 0;
        /// <summary>
        /// A value of -1 means not yet resolved. TableID and Table share this field, so whichever
        /// runs first fixes the value for both.
        /// </summary>
        int Tbl = -1;
        bool ConditionLoaded=false;
        string cnd="";
        public FormType Type=FormType.Empty;
        public string CardName = "";
        public List<StringAndObject> ExtraToSave = null;
        public string LocalStatement = "";
        public List<TowStrings> LocalFields = null;
        DateTime LastCalculate=DateTime.Now;
        TbReader LastLoadedData = null;
        readonly object LoadLock = new object();

        /// <summary>
        /// Quotes CID and doubles its inner single quotes: with the default IDField, O'1 gives
        /// CardGuide='O''1'.
        /// </summary>
        public string GetIDCondition(string CID)
        {
            string Rt = IDField;
            Rt = Rt + "='" + Convert.ToString(CID).Replace("'", "''") + "'";
            return Rt;
        }

        public int TableID
        {
            get
            {
                if (Tbl < 0)
                    Tbl = DataEntryMethods.GetTableID(PropertyAsInt("cardtype"),PropertyAsString("cardname"));
                return Tbl;
            }
        }

        public string Table
        {
            get
            {
                if (Tbl < 0)
                    Tbl = DataEntryMethods.GetTableID(PropertyAsInt("cardtype"),Name);
                // A table ID of 7 gives "TBL007"; zero or a negative ID gives an empty string.
                if (Tbl > 0)
                    return "TBL" + Tbl.ToString("000");
                return "";
            }
        }

        public string GeneralCondidtion
        {
            get
            {
                if (!ConditionLoaded)
					cnd = DataEntryMethods.BuildGeneralCondition(this);
                return cnd;
            }
        }

        public void AddToExtraToSave(string Fld, Object Vlu, SpValueType Tp)
        {
            if (ExtraToSave == null)
                ExtraToSave = new List<StringAndObject>();
            // Number and Date values are stored as given. Anything else is converted to text, its
            // quotes are doubled, and it is wrapped in single quotes so it can be pasted into SQL.
            switch (Tp)
            {
                case SpValueType.Number:
                case SpValueType.Date:
                    ExtraToSave.Add(new StringAndObject(Fld, Vlu));
                    break;
                default:
                    ExtraToSave.Add(new StringAndObject(Fld, "'" + Convert.ToString(Vlu).Replace("'", "''") + "'"));
                    break;
            }
        }

        public TowStrings GetGeneralInsert()
        {
            // Value1 collects column names and Value2 the matching values, both comma-separated.
            TowStrings Rt = new TowStrings("", "");    
            if (IDField.Length > 0)
                Rt = new TowStrings(IDField, "'" + System.Guid.NewGuid().ToString() + "'");
            if (ExtraToSave != null)
            {
                foreach (StringAndObject I in ExtraToSave)
                    Rt = AddToInsertStmnt(Rt, I);
            }
            return Rt;
        }

        TowStrings AddToInsertStmnt(TowStrings Rt, StringAndObject Im)
        {
            // Entries with an empty value are skipped entirely, which keeps both lists aligned.
            // Example: adding Amount=5 to ("CardGuide","'g'") gives ("CardGuide,Amount","'g',5").
            if (!Functions.NoValue(Im.Value))
            {
                if (Rt.Value1.Length > 0)
                    Rt.Value1 = Rt.Value1 + ",";
                if (Rt.Value2.Length > 0)
                    Rt.Value2 = Rt.Value2 + ",";
                Rt.Value1 = Rt.Value1 + Im.Name;
                Rt.Value2 = Rt.Value2 + Functions.CString(Im.Value);
            }
            return Rt;
        }

        void CheckFields()
        {
            // GetDataTable calls this only while LocalFields is null, so the field list is built
            // once.
            LocalFields = ControlsLobraries.GetListOfFields(this);
            if(RestTmr==null)
            {
                RestTmr = new Timer();
                // 600000 ms is ten minutes; the timer repeats, clearing the cache each time it
                // fires.
                RestTmr.Interval = 600000;//10 Minutes To Reset
                RestTmr.Elapsed += new ElapsedEventHandler(RestTmr_Elapsed);
                RestTmr.Start();
            }
        }

        void RestTmr_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Takes the same lock as GetDataTable so the cache cannot be cleared in the middle of
            // a load or filter.
            lock (LoadLock)
            {
                if (LastLoadedData == null)
                    return;
                LastLoadedData = null;
            }
        }

        public TbReader GetDataTable(IntAndString FindBuilder)
        {
            lock (LoadLock)
            {
                if (LocalFields == null)
                    CheckFields();
                if (LastLoadedData == null)
                    LastLoadedData = Statics.GetTable(LocalStatement);
                // A negative IntValue returns the shared cached reader itself; otherwise the
                // result is a new, filtered reader.
                if (FindBuilder.IntValue<0)
                    return LastLoadedData;
                return LastLoadedData.GetData(DataValues.GetFilterCondition(LastLoadedData, FindBuilder));
            }
        }
    }
}
