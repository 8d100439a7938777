/*
 * Builds SQL UPDATE and INSERT text for one record of the Source table, from name/value tree
 * objects. It formats each value with the field info that the owning collection's database keeps
 * for that table. GetUpdateStatement sets every value except the guide column and filters on the
 * collection's RecordID. GetInsertStatement lists only columns that have a formatted value, and it
 * gives up on the row when a needed column is empty. It can also put a DELETE built from Keys in
 * front of the INSERT. Both methods need MainCollection, its Database and a table entry for Source
 * to resolve, because Tables[Source] yields null when the field info is not ready.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using StaticClasses;
using System.Data.SqlClient;

namespace MissionsExecuting.Classes
{
    public class DataExecutingJob
    {
        public string Source = "";
        public string SourceName { get { return T.Trim(Source); } }
        public int RecordID = 0;

        private DataExecutingJobsCollection myMainCollection;

        public DataExecutingJobsCollection MainCollection { get { return myMainCollection; } }

        public List<TreeObject> Values;
        public List<TreeObject> Keys;

        public DataExecutingJob(DataExecutingJobsCollection _myCollection,
            List<TreeObject> _vls, string _src, int _id, List<TreeObject> _kys)
        {
            Keys = _kys;
            Source = _src;
            RecordID = _id;
            myMainCollection = _myCollection;
            Values = _vls;
        }
        public string GetUpdateStatement()
        {
            string ReturnValue = "";
            string ValueStr = "";
            string tmpGuide = T.Trim(MainCollection.GuideField);

            FieldsInfosCollections tmpFields = MainCollection.Database.Tables[Source];
            foreach (TreeObject to in Values)
            {
                ValueStr = tmpFields.GetValueString(to.Name, to.Tag);
                // The guide column is left out of the SET list because it appears in the WHERE
                // clause instead.
                if (to.ToString() != tmpGuide)
                {
                    if (ReturnValue.Length > 0) ReturnValue = ReturnValue + ",\r\n";
                    ReturnValue = ReturnValue + "[" + to.Name + "] = " + ValueStr;
                }

            }
            // With no values, or only the guide value, no UPDATE is produced and the caller gets
            // an empty string.
            if (string.IsNullOrEmpty(ReturnValue)) return "";

            // With A formatted as 1, B as 'x', guide ID and collection RecordID 7, the result is
            // "UPDATE [Src] set [A] = 1,\r\n[B] = 'x'\r\nwhere [ID] = 7".
            ReturnValue = "\r\nUPDATE [" + Source + "] set " + ReturnValue + "\r\nwhere [" + tmpGuide + "] = "
                + MainCollection.RecordID + " ";

            return ReturnValue;
        }

        public string GetInsertStatement(bool DeleteOldData)
        {
            string arrow = "";
            string arrow2 = "";
            string tmpValue = "";
            FieldsInfosCollections tmpFields = MainCollection.Database.Tables[Source];

            bool isEmptyValue = false;
            foreach (TreeObject to in Values)
            {
                isEmptyValue = false;
                tmpValue = tmpFields.GetValueString(to.Name, to.Tag);
                // An empty formatted value leaves the column out of both the column list and the
                // value list, so the database default applies.
                if (!string.IsNullOrEmpty(tmpValue))
                {
                    if (arrow.Length > 0) arrow = arrow + ", ";
                    if (arrow2.Length > 0) arrow2 = arrow2 + ", ";

                    arrow = arrow + "[" + to.Name + "]";

                    arrow2 = arrow2 + tmpValue;

                    // The literal text null counts as empty for the needed-field check below, but
                    // it is still written into the INSERT.
                    if (T.Trim(tmpValue) == "null")
                        isEmptyValue = true;
                } // dale testuje, zda ma byt vkladane nebo ne
                else
                    isEmptyValue = true;
                // A needed column without a real value abandons the whole row: an empty string is
                // returned and no partial INSERT is made.
                if (isEmptyValue && tmpFields.IsNeeded(to.Name))
                    return "";
            }
            string SetInfo = "\r\nINSERT INTO [" + Source + "] (\r\n" + arrow + ") "
                + "values (\r\n" + arrow2 + ")";

            if (DeleteOldData == true)
            {
                // With Keys null, no DELETE is added even when DeleteOldData is true.
                if (Keys != null)
                {
                    string arrow3 = "";
                    foreach (TreeObject to in Keys)
                    {
                        if (arrow3.Length > 0) arrow3 = arrow3 + " and ";
                        else arrow3 = "\r\nwhere [";
                        // For a key named Guide, the Tag holds the column name and the value is
                        // the collection's RecordID. For any other key, Name is the column and Tag
                        // is the value.
                        switch (T.Trim(to.Name))
                        {
                            case "Guide":
                                arrow3 = arrow3 + TS.ToString(to.Tag)
                                    + "] = " + this.MainCollection.RecordID + " "; break;
                            default:
                                arrow3 = arrow3 + to.Name + "] = " + TS.ToString(to.Tag) + " "; break;
                        }
                    }

                    // Keys Guide with Tag ID and Year with Tag 2020, at RecordID 7, give "DELETE
                    // from Src\r\nwhere [ID] = 7 and [Year] = 2020".
                    arrow3 = "\r\nDELETE from " + Source + arrow3;

                    // The DELETE goes before the INSERT in one batch, so the old rows are removed
                    // before the new one is added.
                    SetInfo = arrow3 + "\r\n" + SetInfo;
                }
            } // mazace podminky


            return SetInfo;
        }
    }
}
