/*
 * Saves the settings of customized form controls as database rows through Functions.InsertValues,
 * doubling single quotes in every text value placed inside a literal. Group boxes, tab controls
 * and tree-image controls pass their child controls back to CustomizeControl with the same serial
 * and table name, so these helpers and that method walk a control tree together. A related table
 * is written as one header row, followed by one row per cell. Each cell row points to the header
 * through the highest ExtraDataSn read back right after the header insert. Property rows put
 * numbers in NValue, text in SValue and images in diValue.
 */
using System;
using System.Collections.Generic;
using Dalratra.Classes;
using Dalratra.Controls.Customize;
using Dalratra.Controls.GenaralControls;
using Dalratra.Controls.Ribbon;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static partial class CustomizeTools
    {
        /// <summary>
        /// Writes only the related extra options whose value is a yDataTable; options holding other
        /// values are skipped, and a null or empty list writes nothing.
        /// </summary>
        private static void InsertRelatedTables(ControlInfo c, int sn, string tblName)
        {
            if (c.RelatedExtraOptions != null && c.RelatedExtraOptions.Count > 0)
            {
                foreach (StringAndObject item in c.RelatedExtraOptions)
                {
                    // The is test also rejects null values.
                    if (item.Value is yDataTable)
                        InsertTableRows(sn, item.Name, (item.Value as yDataTable), tblName);
                }

            }
        }
        /// <summary>
        /// Stores one table as a header row plus one row per cell, each cell row carrying the
        /// header's serial, column name, row index and column type.
        /// </summary>
        private static void InsertTableRows(int ControlSn, string FieldName, yDataTable yExtraData, string TableName)
        {
            Functions.InsertValues(34, "[TableName] , [FieldName] , [ControlSn]", "'" + EscapeSqlText(TableName) + "','" + EscapeSqlText(FieldName) + "','" + ControlSn + "'", true);
            // Takes the largest ExtraDataSn for this table name as the serial of the header just
            // inserted, so no other header for the same table may be inserted between these two
            // calls.
            int ExtraDataSn = (int)Functions.GetNumber(string.Format("Select Max(ExtraDataSn) as 'Num' From ActiveBondsDetails Where [TableName]='{0}'", EscapeSqlText(TableName)), DataAccessingType.FirstValue);
            // A table of 2 rows and 3 columns gives 6 cell rows, with ValRow 0 or 1.
            for (int i = 0; i < yExtraData.RowsCount; i++)
            {
                foreach (yDataValue item in yExtraData[i].Values)
                {
                    string strField = "[ExtraDataSn] , [ColName] , [ValRow] , [Type]";

                    // These base columns are always present; the column type is stored as its
                    // integer value.
                    string strValue = string.Format("{0},'{1}','{2}','{3}'", ExtraDataSn, EscapeSqlText(item.Name), i, (int)yExtraData.GetColumn(item.Name).Type);
                    // An empty value still gets a row, holding only the base columns.
                    if (!Functions.NoText(item.Value))
                    {
                        switch (yExtraData.GetColumn(item.Name).Type)
                        {
                            case OptionType.Number:
                            case OptionType.Boolean:
                                // A Number or Boolean value that NoNumber rejects hits continue
                                // and gets no row at all, unlike an empty value, which is still
                                // inserted.
                                if (!Functions.NoNumber(item.Value))
                                {
                                    strField += " , [NValue]";
                                    strValue += "," + Functions.CNumber(item.Value);
                                }
                                else continue;
                                break;
                            case OptionType.Date:
                                strField += " , [NValue]";
                                // Dates go to NValue as the number GetDateValue returns; the cast
                                // throws if the cell does not hold a DateTime.
                                strValue += "," + Functions.GetDateValue((DateTime)item.Value);
                                break;
                            case OptionType.Image:
                                strField += " , [diValue]";
                                strValue += "," + Functions.ConvertImageToString((System.Drawing.Image)item.Value, yImageType.PNG);
                                break;
                            default:
                                // Every other column type is stored as quoted text.
                                strField += " , [SValue]";
                                strValue += ",'" + EscapeSqlText(Functions.CString(item.Value)) + "'";
                                break;
                        }
                    }
                    Functions.InsertValues(35, strField, strValue, true);
                }
            }
        }
        /// <summary>
        /// A design group box first saves its caption, and its English caption when that is not
        /// empty. It then passes whether it is a design group to CustomizeControl as the last
        /// argument for each child control.
        /// </summary>
        private static void InsertGroupBoxSettings(string TableName, string sn, ObdavoGroupBox grp)
        {
            bool isDesignGroup = grp is DsnObdavoGroupBox;
            if (isDesignGroup)
            {
                Functions.InsertValues(35, "[TableName] , [PropertyName] , [SValue]", "'" + EscapeSqlText(TableName) + "','DefaultText','" + EscapeSqlText(grp.Text) + "'", true);
                if (!Functions.NoText((grp as DsnObdavoGroupBox).LatinText))
                    Functions.InsertValues(35, "[TableName] , [PropertyName] , [SValue]", "'" + EscapeSqlText(TableName) + "','EnDefaultText','" + EscapeSqlText((grp as DsnObdavoGroupBox).LatinText) + "'", true);
            }
            foreach (System.Windows.Forms.Control ctr in grp.Controls)
                CustomizeControl(ctr, sn, TableName, false, isDesignGroup);
        }
        /// <summary>
        /// Only DsnObdavoGroupBox children of the tab are processed, and they always get false for
        /// both flags.
        /// </summary>
        private static void InsertTabControlGroups(string TableName, string sn, SpTabControl tab)
        {
            for (int i = 0; i < tab.Controls.Count; i++)
            {
                System.Windows.Forms.Control ctr = tab.Controls[i];
                if (ctr is DsnObdavoGroupBox)
                {
                    CustomizeControl(ctr, sn, TableName, false, false);
                }
            }
        }
        /// <summary>
        /// SaveInField and AttPic are always written. The other properties are written only when
        /// they differ from their apparent default: GetFromScanner only when true, AllowDuplicate
        /// only when false, SaveMethod and FileType only when positive, and text properties only
        /// when not empty.
        /// </summary>
        private static void InsertImageBoxSettings(string TableName, DesignImageBox img)
        {
            Functions.InsertValues(35, "[TableName] , [PropertyName] , [SValue]", "'" + EscapeSqlText(TableName) + "','SaveInField','" + EscapeSqlText(img.SaveInField) + "'", true);
            Functions.InsertValues(35, "[TableName] , [PropertyName] , [SValue]", "'" + EscapeSqlText(TableName) + "','AttPic','" + EscapeSqlText(img.AttPic) + "'", true);
            if (img.GetFromScanner)
                Functions.InsertValues(35, "[TableName] , [PropertyName] , [NValue]", "'" + EscapeSqlText(TableName) + "','GetFromScanner'," + Convert.ToByte(img.GetFromScanner), true);
            if (!img.AllowDuplicate)
                Functions.InsertValues(35, "[TableName] , [PropertyName] , [NValue]", "'" + EscapeSqlText(TableName) + "','AllowDuplicate'," + Convert.ToByte(img.AllowDuplicate), true);
            if (img.SaveMethod > 0)
                Functions.InsertValues(35, "[TableName] , [PropertyName] , [NValue]", "'" + EscapeSqlText(TableName) + "','SaveMethod'," + img.SaveMethod, true);
            if (!Functions.NoText(img.Text))
                Functions.InsertValues(35, "[TableName] , [PropertyName] , [SValue]", "'" + EscapeSqlText(TableName) + "','DefaultText','" + EscapeSqlText(img.Text) + "'", true);
            if (!Functions.NoText(img.MyFunction))
                Functions.InsertValues(35, "[TableName] , [PropertyName] , [SValue]", "'" + EscapeSqlText(TableName) + "','MyFunction','" + EscapeSqlText(img.MyFunction) + "'", true);
            if (!Functions.NoText(img.DefaultLocation))
                Functions.InsertValues(35, "[TableName] , [PropertyName] , [SValue]", "'" + EscapeSqlText(TableName) + "','DefaultLocation','" + EscapeSqlText(img.DefaultLocation) + "'", true);
            if (img.FileType > 0)
                Functions.InsertValues(35, "[TableName] , [PropertyName] , [NValue]", "'" + EscapeSqlText(TableName) + "','FileType'," + img.FileType, true);
        }
        private static void InsertTreeImageSettings(DesignTreeImages img, string TableName, string sn)
        {
            // The tree's text is saved under the DefaultLocation property name.
            if (img.Text.Length > 0)
                Functions.InsertValues(35, "[TableName] , [PropertyName] , [SValue]", "'" + EscapeSqlText(TableName) + "','DefaultLocation','" + EscapeSqlText(img.Text) + "'", true);
            if (img.Tag is ControlInfo)
            {
                ControlInfo ctr = (ControlInfo)img.Tag;
                if (ctr.RelatedExtraOptions != null)
                    foreach (StringAndObject item in ctr.RelatedExtraOptions)
                    {
                        // Empty values are skipped. Values that pass IsNumber and are not rejected
                        // by NoNumber go to NValue as their string form. Any other value,
                        // including a number that NoNumber rejects, goes to SValue as quoted text.
                        if (!Functions.NoText(item.Value))
                            if (Functions.IsNumber(item.Value) && !Functions.NoNumber(item.Value))
                                Functions.InsertValues(35, "[TableName] , [PropertyName] , [NValue]", "'" + EscapeSqlText(TableName) + "','" + EscapeSqlText(item.Name) + "'," + Functions.CString(item.Value), true);
                            else
                                Functions.InsertValues(35, "[TableName] , [PropertyName] , [SValue]", "'" + EscapeSqlText(TableName) + "','" + EscapeSqlText(item.Name) + "','" + EscapeSqlText(Functions.CString(item.Value)) + "'", true);
                    }
            }
            // Child controls are saved through CustomizeControl under the same serial and table
            // name.
            if (img.InternalControls != null)
                foreach (System.Windows.Forms.Control ctr in img.InternalControls)
                {
                    CustomizeControl(ctr, sn, TableName, false, false);
                }
        }
        //دالة حفظ خصائص الاداة
        private static void InsertControlObjectValues(string sn, System.Windows.Forms.Control ctr)
        {
            // Only a Tag holding a List of ObjectAndInt produces rows; any other Tag writes
            // nothing.
            if (ctr.Tag is System.Collections.Generic.List<ObjectAndInt>)
            {
                System.Collections.Generic.List<ObjectAndInt> lst = (System.Collections.Generic.List<ObjectAndInt>)ctr.Tag;
                foreach (ObjectAndInt item in lst)
                    if (!Functions.NoText(item.Object))
                        switch (item.Int)
                        {
                            // Entries whose Int is 1 or 3 store their object as a number in
                            // LatinText; all others store escaped text in DefaultText. The Int
                            // itself goes into SquareType as a quoted value, and the serial fills
                            // TableName.
                            case 1:
                            case 3:
                                Functions.InsertValues(35, "[TableName] ,[SquareType], [LatinText]", "'" + EscapeSqlText(sn) + "','" + item.Int + "'," + Functions.CNumber(item.Object), true);
                                break;
                            default:
                                Functions.InsertValues(35, "[TableName] ,[SquareType], [DefaultText]", "'" + EscapeSqlText(sn) + "','" + item.Int + "','" + EscapeSqlText(Functions.CString(item.Object)) + "'", true);
                                break;
                        }
            }
        }
        private static void InsertDropDownVisibility(string TableName, SpDropDown dropDown)
        {
            // The row is written whatever the visibility value, so a hidden drop-down stores the
            // number CInt makes of false.
            int isVisible = Functions.CInt(dropDown.IsVisible);
            Functions.InsertValues(35, "[TableName] , [PropertyName] , [NValue]", "'" + EscapeSqlText(TableName) + "','IsVisible'," + isVisible, true);
        }
        //دالة حفظ خصائص الزر
        private static void InsertButtonSettings(string TableName, DesignButton ctr)
        {
            // Both captions are written even when empty.
            Functions.InsertValues(35, "[TableName] , [PropertyName] , [SValue]", "'" + EscapeSqlText(TableName) + "','DefaultText','" + EscapeSqlText(ctr.Text) + "'", true);
            Functions.InsertValues(35, "[TableName] , [PropertyName] , [SValue]", "'" + EscapeSqlText(TableName) + "','EnDefaultText','" + EscapeSqlText(ctr.EnCap) + "'", true);
        }
        private static string EscapeSqlText(string value)
        {
            // Doubles each quote, so it's becomes it''s. Null stays null, and concatenating null
            // inside quotes yields '' in C#, an empty SQL string.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
