/*
 * Imports a table definition from three XML node groups: a header, a set of field labels and a set
 * of field values. The header row goes into table 33 under a new GUID. Each label row then goes
 * into table 34 with that GUID, and its matching values go into table 35 keyed by the label's new
 * ID. Before any insert, the user can rename the table or cancel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;

namespace Dalratra.Classes
{
    public static partial class DatabaseVoids
    {
        private static void ImportXmlTable(XmlNodeList node1, string caption)
        {
        	DataTable dttab;
            DataTable dtLabels;
        	DataTable dtValues;
        	dttab = Functions.GetTableFromXML(node1[0].ChildNodes);
        	// An empty header table or a blank name entered at the prompt stops the import before
        	// any row is inserted.
        	if (dttab.Rows.Count == 0) return;
			string TableName = Functions.CString(dttab.Rows[0][0]);
            TableName = Functions.InpuBox("نام جدول", "نام جدول", TableName).StringValue;
            if (TableName == "") return;
            // This GUID is the key that links the table-33 row to each of its label rows in table
            // 34, through their TableName column.
            string groupId = Guid.NewGuid().ToString();
            // Text values are wrapped in quotes with any single quotes doubled. Header children 2
            // and 4 go in as numbers, and child 3 goes in as text.
            Functions.InsertValues(33, "", "'" + groupId + "','" + Functions.CString(caption).Replace("'", "''") + "','" +
                                   TableName.Replace("'", "''") + "'," +
                                   Functions.CNumber(node1[0].ChildNodes[2].InnerText) + ",'" +
                                   node1[0].ChildNodes[3].InnerText.Replace("'", "''") + "'," +
                                   Functions.CNumber(node1[0].ChildNodes[4].InnerText), false);
            dtLabels = Functions.GetTableFromXMLWithGuide(node1[1].ChildNodes);

            dtValues = Functions.GetTableFromXMLWithGuide(node1[2].ChildNodes, "ID,FieldName,FieldValue");
            DataView dvValues = new DataView(dtValues);
            string strFNames = "";
            bool hasCond = dtLabels.Columns.IndexOf("ValueBooleanType") > -1;
            string strFieldNames = "";
            string strValues = "";
            int sourceIndex = 0;
            bool hasNString = dtLabels.Columns.IndexOf("ValueNStringType") > -1;
            for (int labelIndex = 0; labelIndex < dtLabels.Rows.Count; labelIndex++)
            {
                DataRow labelRow = dtLabels.Rows[labelIndex];
                // The field name is the part of PropertyName after the first underscore, so
                // "txt_Price" gives "Price". Values are matched on this name.
                strFNames = Functions.CString(labelRow["PropertyName"]).Split('_')[1];
                strFieldNames = "TableName,FieldName, FieldSource";

                strValues = "'" + groupId + "'," +
                    "'" + Functions.CString(labelRow["PropertyName"]).Replace("'", "''") + "'," +
                    Functions.CNumber(labelRow["ControlType"]);
                if (hasNString)
                {
                    strFieldNames = strFieldNames + ",ValueNStringType";
                    strValues = strValues + ",'" + Functions.CString(labelRow["ValueNStringType"]).Replace("'", "''") + "'";
                }
                Functions.InsertValues(34, strFieldNames, strValues, true);
                // The new label's ID is taken as the largest ID in table 34, right after the
                // insert.
                sourceIndex = (int)Functions.GetNumber("SELECT MAX(ID) FROM 34", DataAccessingType.Scalar);

                // Later labels whose ValueNStringType starts with "SQLSTRING" and ends with this
                // field name get that text replaced by the new ID. For example, "SQLSTRING ...
                // Price" becomes 57. Only labels later in the list can refer to an earlier one
                // this way.
                for (int nextIndex = labelIndex + 1; nextIndex < dtLabels.Rows.Count; nextIndex++)
                {
                    DataRow nextRow = dtLabels.Rows[nextIndex];
                    if (Functions.CString(nextRow["ValueNStringType"]).ToUpper().StartsWith("SQLSTRING") &&
                        Functions.CString(nextRow["ValueNStringType"]).Trim().ToUpper().EndsWith(strFNames.ToUpper()))
                        nextRow["ValueNStringType"] = sourceIndex;
                }

                if (hasCond)
                {
                    if (!Functions.NoText(labelRow["ValueBooleanType"]))
                    {
                        // The condition text is stored on the row just inserted, found by its ID,
                        // after trimming.
                        Functions.SaveValue(Functions.CString(labelRow["ValueBooleanType"]).Trim(), 34, "ValueBooleanType",
                                            "ID = " + sourceIndex.ToString());
                    }
                }

                // Single quotes in the field name are doubled so the RowFilter expression stays
                // valid.
                dvValues.RowFilter = "FieldName = '" + strFNames.Replace("'", "''") + "'";
                DataTable dtFieldValues = dvValues.ToTable();
                for (int i = 0;i < dtFieldValues.Rows.Count;i++)
                {
                    // Each value row for this field goes into table 35 under the label's ID.
                    Functions.InsertValues(35, "ID,FieldName,PropertyValue,ValueGuidType,ValueNumberType", 
                                           sourceIndex + ",'" + 
                                           Functions.CString(dtFieldValues.Rows[i]["FieldName"]).Replace("'", "''") + "','" +
                                           Functions.CString(dtFieldValues.Rows[i]["PropertyValue"]).Replace("'", "''") + "','" +
                                           Functions.CString(dtFieldValues.Rows[i]["ValueGuidType"]).Replace("'", "''") + "','" +
                                           Functions.CNumber(dtFieldValues.Rows[i]["ValueNumberType"]) + "'"
                                           , true);
                }
            }
        }
    }
}
