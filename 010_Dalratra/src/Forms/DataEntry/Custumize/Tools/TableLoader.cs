/*
 * Lets a user add a typed column through a modal dialog, either to an in-memory DataTable or by
 * name to a database table, and fills a ListView with a table's editable columns. Both
 * AddFieldToTable overloads subscribe to the dialog's Accepted event, show the dialog modally, and
 * return a flag that the handler set. The result is therefore known only after the dialog closes.
 * LoadTables reads the column schema from a given DataTable or from an empty query, and picks an
 * icon index for each column from its .NET type name. Columns with no matching control on the
 * supplied form are shown in italics in the read-only colour.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using TALNEVAN.EmployeeController;

#endregion

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static class TableLoader
    {
        /// <summary>
        /// Returns false at once for a null table; otherwise it returns true only if the dialog was
        /// accepted with a non-blank column name.
        /// </summary>
        public static bool AddFieldToTable(DataTable LocalTable)
        {
            if (LocalTable == null)
                return false;

            // The Accepted handler captures this flag. ShowMeAsDialog blocks until the dialog
            // closes, so the value returned at the end already reflects what the handler did.
            var acc = false;

            var frmL = new FrmAddColumn();
            frmL.Accepted += (sndr, f) =>
            {
                if (f.Cancel)
                    return;

                var col = frmL.TName.Text.Trim();

                if (col.Length <= 0)
                    return;

                // The combo value goes through EnCoding.Val and an int cast before becoming an
                // XtrColType, and each case below maps one option to a CLR column type; a value
                // outside these cases adds no column.
                switch ((XtrColType)(int)EnCoding.Val(frmL.CmbColType.Value))
                {
                    case XtrColType.Text:
                        LocalTable.Columns.Add(col, typeof(string));
                        break;

                    case XtrColType.NumberView:
                        LocalTable.Columns.Add(col, typeof(int));
                        break;

                    case XtrColType.Number:
                        LocalTable.Columns.Add(col, typeof(float));
                        break;

                    case XtrColType.CheckBox:
                        LocalTable.Columns.Add(col, typeof(bool));
                        break;

                    case XtrColType.Image:
                        LocalTable.Columns.Add(col, typeof(byte[]));
                        break;

                    case XtrColType.Date:
                        LocalTable.Columns.Add(col, typeof(DateTime));
                        break;

                    case XtrColType.SearshData:
                        LocalTable.Columns.Add(col, typeof(Guid));
                        break;
                }

                // Set for any accepted non-blank name, including when no case above matched.
                acc = true;
            };

            frmL.ShowMeAsDialog();

            return acc;
        }

        /// <summary>
        /// Follows the same dialog flow as the DataTable overload, but creates the column through
        /// Functions.CheckAndAddColumn on the named table; FromTable must not be null because its
        /// Length is read first.
        /// </summary>
        public static bool AddFieldToTable(string FromTable)
        {
            if (FromTable.Length < 1)
                return false;

            var acc = false;
            var frmL = new FrmAddColumn();
            frmL.Accepted += (sndr, f) =>
            {
                if (f.Cancel)
                    return;

                var col = frmL.TName.Text.Trim();
                if (col.Length <= 0)
                    return;

                int i;

                switch ((XtrColType)(int)EnCoding.Val(frmL.CmbColType.Value))
                {
                    case XtrColType.Text:
                        if (DatabaseProperties.ServerVersion >= 10)
                            Functions.CheckAndAddColumn(col, FromTable, "\'a\'");
                        else
                            Functions.CheckAndAddColumn(col, FromTable, "\'a'");

                        break;

                    case XtrColType.NumberView:
                        Functions.CheckAndAddColumn(col, FromTable, "1" + FromTable + " DEFAULT " + col + "");
                        break;

                    case XtrColType.Number:
                        Functions.CheckAndAddColumn(col, FromTable, "1.0" + FromTable + " DEFAULT " + col + "");
                        break;

                    case XtrColType.CheckBox:
                        Functions.CheckAndAddColumn(col, FromTable, "1" + FromTable + " DEFAULT " + col + "");
                        break;

                    case XtrColType.Image:
                        Functions.CheckAndAddColumn(col, FromTable, "null");
                        break;

                    case XtrColType.Date:
                        Functions.CheckAndAddColumn(col, FromTable, "1.0");
                        break;

                    case XtrColType.SearshData:
                        // The relation step runs only when CheckAndAddColumn returns false and the
                        // source table number for the chosen card type is greater than zero.
                        if (!Functions.CheckAndAddColumn(col, FromTable, " int"))
                        {
                            i = DatabaseValues.GetCardSourceTableNumber((ICardType)(int)EnCoding.Val(frmL.CmbCardTp.Value));

                            if (i > 0)
                            {
                                // EnCoding.Val turns the table name string into the numeric table
                                // id that AddRelation expects.
                                var FTable = (int)EnCoding.Val(FromTable);

                                var tmpTp = ICardType.None;

                                // The Users ID field is used only when the source table number
                                // equals the Users card type; every other source uses the default
                                // field for ICardType.None.
                                if (i == (int)ICardType.Users)
                                    tmpTp = ICardType.Users;

                                Functions.AddRelation(i, FTable, DatabaseValues.DefaultCardIDField(tmpTp), col, RelationType.Normal, (int)DateTime.Now.Ticks);
                            }
                        }

                        break;
                }

                acc = true;
            };

            frmL.ShowMeAsDialog();

            return acc;
        }

        /// <summary>
        /// With no form, every column is shown read-only; with a form, a column counts as editable
        /// only when the lookup for a control saving into it yields text.
        /// </summary>
        private static Color ReadOnlyCol(string col, XtrForm OrgFrm)
        {
            if (OrgFrm == null)
                return ColorP.ReadOnlyColor;

            return (Functions.NoText(Functions.FindControlBySaveInField(col, OrgFrm)) ? ColorP.ReadOnlyColor : ColorP.NormalColor);
        }

        public static void LoadTables(ListView Tv, string Tbl, XtrForm Frm)
        {
            LoadTables(Tv, Tbl, Frm, null);
        }

        /// <summary>
        /// Checks run in the order image box, text box, check box. A text box is mapped by its
        /// ValueType, falling back to Text for anything other than Number, Date and Search, and any
        /// other control maps to Null.
        /// </summary>
        public static int ImageIndexByControlType(Control Cr)
        {
            if (Cr is DesignImageBox)
                return (int)XtraImageListIndex.Image;

            var box = Cr as DesignTextBox;
            if (box != null)
            {
                switch (box.ValueType)
                {
                    case ValueType.Number:
                        return (int)XtraImageListIndex.Number;

                    case ValueType.Date:
                        return (int)XtraImageListIndex.Date;

                    case ValueType.Search:
                        return (int)XtraImageListIndex.Search;
                }
                return (int)XtraImageListIndex.Text;
            }

            if (Cr is DesignCheckBox)
                return (int)XtraImageListIndex.CheckBox;

            return (int)XtraImageListIndex.Null;
        }

        /// <summary>
        /// Nothing is cleared or loaded when the table name is empty and there is no local source
        /// with columns; Tbl must be non-null in every case because its Length and ToLower are
        /// used.
        /// </summary>
        public static void LoadTables(ListView Tv, string Tbl, XtrForm Frm, DataTable LocalSource)
        {
            List<StringAndInt> tmpList = new List<StringAndInt>();

            if ((Tbl.Length < 1) && ((LocalSource == null) || (((DataTable)LocalSource).Columns.Count == 0)))
                return;

            Tv.Items.Clear();

            string tmpStr = Tbl.ToLower();
            // For the card list table, element types are collected from the owning form's current
            // guide so that string columns can be given the image icon further down.
            if (tmpStr == Db.CategoryCardList)
            {
                XtrForm tmpFrm = (XtrForm)Tv.FindForm();
                if (tmpFrm != null)
                {
                    string tmpSt = tmpFrm.CurrentGuide;

                    if (!Functions.NoText(tmpSt))
                    {
                        tmpSt = Functions.GetString(" [CardGroup] " + tmpSt + VariousConstants.DelimiterComma, DataAccessingType.Cached);

                        if (!Functions.NoText(tmpSt))
                        {
                            // Reads the ID and element type of each group column of that card type
                            // whose element type is below 13. IDs are lowercased so they can be
                            // compared with lowercased column names.
                            TBReader tmpRd = Functions.GetTBReader("DECLARE @T_TYPE_ID int SET @T_TYPE_ID = " + tmpSt + " SELECT [ID], [InfoBoxElementType] From CardNTypesGroupCols Where [CardNTypeID]=@T_TYPE_ID AND [InfoBoxElementType]<13", DataAccessingType.Central);

                            while (tmpRd.Read())
                                tmpList.Add(new StringAndInt(tmpRd.GetString("ID").ToLower(), tmpRd.GetInt("InfoBoxElementType")));
                        }
                    }
                }
            }

            // TOP (0) returns the columns without any rows, so only the schema is fetched when no
            // local table is supplied.
            DataTable source = LocalSource ?? Functions.GetTable(string.Format("SELECT TOP (0) {0}.* FROM {0}", Tbl), DataAccessingType.Default);

            int colImg = 0;
            string dvT = "";

            if (source != null)
            {
                foreach (DataColumn row in source.Columns)
                {
                    // Columns that AllowColumnForEdit rejects for this table are never listed.
                    if (!DatabaseValues.AllowColumnForEdit(row.ColumnName, Tbl))
                        continue;

                    dvT = row.DataType.ToString().ToLower();

                    if (dvT == "system.string")
                    {
                        colImg = 0;

                        foreach (StringAndInt tmpVal in tmpList)
                        {
                            // A string column keeps icon index 0 unless its name matches a
                            // collected ID whose element type is above 5; for example, element
                            // type 8 gives the Image icon.
                            if (tmpVal.Txt == row.ColumnName.ToLower() && tmpVal.Value > 5)
                            {
                                colImg = (int)XtraImageListIndex.Image;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Takes the two characters that follow "system." in the lowercased type
                        // name; for example, "system.int32" gives "in" and "system.boolean" gives
                        // "bo".
                        tmpStr = dvT.Substring(7, 2);

                        switch (tmpStr)
                        {
                            case "bo":
                            case "by":
                            case "y\'":
                            case "sy":
                                colImg = (int)XtraImageListIndex.Number;
                                break;

                            case "gu":
                                colImg = (int)XtraImageListIndex.Date;
                                break;

                            case "in":
                                colImg = (int)XtraImageListIndex.Search;
                                break;

                            case "da":
                                colImg = (int)XtraImageListIndex.CheckBox;
                                break;

                            default:
                                colImg = (int)XtraImageListIndex.Text;
                                break;
                        }
                    }

                    // Each item is keyed by the raw column name and displays the translated term.
                    // Read-only columns additionally get an italic copy of the item font and the
                    // read-only colour as foreground.
                    var tmpClr = ReadOnlyCol(row.ColumnName, Frm);

                    if (tmpClr == ColorP.ReadOnlyColor)
                    {
                        ListViewItem tmpLvI = Tv.Items.Add(row.ColumnName, Translator.Term(row.ColumnName), colImg);

                        tmpLvI.Font = new Font(tmpLvI.Font, FontStyle.Italic);
                        tmpLvI.ForeColor = tmpClr;
                        continue;
                    }

                    Tv.Items.Add(row.ColumnName, Translator.Term(row.ColumnName), colImg);
                }
            }
        }
    }
}
