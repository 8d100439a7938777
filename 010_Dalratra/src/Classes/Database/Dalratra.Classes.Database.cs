/*
 * Stores and loads per-form grid customizations and form designs, either as XML files under a
 * folder read from the registry or as rows in database tables. A general boolean setting picks the
 * mode: when it is on, the readers open XML files and the savers copy database rows out to those
 * files. When it is off, the readers query the database directly. GetExternalBaseDir builds the
 * root path, GetExternalSaveDir extends it to a per-user file path, and the load and save methods
 * build on both. Every caller string placed into a query or row filter first passes through
 * EscapeQuotes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.IO;
using System.Windows.Forms;
using FastColoredTextBoxNS;
using System.Drawing.Printing;
using XPExplorerBar;
using TenTec.Windows.iGridLib;
using System.Security.Cryptography;
using System.Drawing.Drawing2D;
using System.Data.OleDb;
using ComponentFactory.Krypton.Toolkit;
using DeviceManager;
using Dalratra;
using Dalratra.Classes.Database;
using Elegant.Ui;
using System.ComponentModel;
namespace Dalratra.Classes.Database
{
    public static class ExternalValues
    {
        /// <summary>
        /// Created on the first read of FileTools and reused after that; nothing else assigns it.
        /// </summary>
        private static spFilesTools fileTools;
        /// <summary>
        /// Created on the first read of MyClass and reused after that, so every caller shares one
        /// instance.
        /// </summary>
        private static OtherDbValues myClass;
        /// <summary>
        /// Only Tp 1 selects the bonds catalog; any other value, including 0 or a negative, falls
        /// to the bills catalog. A new ImportExportInfo is made on each call, so that instance's
        /// list cache does not carry over between calls.
        /// </summary>
        public static List<ImportFieldType> GetImportFieldType(int Tp)
        {
            switch (Tp)
            {
                case 1:
                    return new ImportExportInfo().BondsFieldsTypes();
                default:
                    return new ImportExportInfo().BillsFieldsTypes();
            }
        }
        public static OtherDbValues MyClass
        {
            get
            {
                if (myClass == null) myClass = new OtherDbValues();
                return myClass;
            }
        }
        public static spFilesTools FileTools
        {
            get
            {
                if (fileTools == null) fileTools = new spFilesTools();
                return fileTools;
            }
        }
        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal or
        /// DataView filter, e.g. a'b becomes a''b; null is returned as null.
        /// </summary>
        private static string EscapeQuotes(string value)
        {
            if (value == null) return null;
            return value.Replace("'", "''");
        }
        /// <summary>
        /// Reads the root folder from the registry under a key that includes the current database
        /// name. It makes sure the root ends with the lookup-17542 suffix, then appends ForMain and
        /// that suffix again. With root R lacking the suffix s, the result is R + s + ForMain + s.
        /// </summary>
        private static string GetExternalBaseDir(string ForMain)
        {
            string baseDir = Functions.CString(ProgramProperties.SingleGetFromRegestry(string.Concat(Resources2.ResourceLookup.GetString2(348652), DatabaseProperties.DatabaseName), Resources2.ResourceLookup.GetString2(348518)));
            if (!baseDir.EndsWith(Resources2.ResourceLookup.GetString2(17542))) baseDir = string.Concat(baseDir, Resources2.ResourceLookup.GetString2(17542));
            baseDir = string.Concat(baseDir, ForMain, Resources2.ResourceLookup.GetString2(17542));
            return baseDir;
        }
        public static string GetExternalSaveDir(string FormKey, string UsGD, string ForMain)
        {
            string dir = ExternalValues.GetExternalBaseDir(ForMain);
            // Unless this setting is on, a per-user subfolder is added, named by the scalar result
            // of a query keyed on UsGD.
            if (!DatabaseProperties.GeneralProperties.GetBoolean(Resources2.ResourceLookup.GetString2(134690))) dir = string.Concat(dir, Functions.GetString(string.Concat(Resources2.ResourceLookup.GetString2(4275644), EscapeQuotes(UsGD), Resources2.ResourceLookup.GetString2(1378)), DataAccessingType.Scalar), Resources2.ResourceLookup.GetString2(17542));
            // The folder is created before the file name is appended, so the returned path's
            // directory always exists.
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            // The result is a file path (FormKey plus a fixed suffix), not a directory.
            dir = string.Concat(dir, FormKey, Resources2.ResourceLookup.GetString2(6816));
            return dir;
        }
        /// <summary>
        /// Passes an empty customization name, which the three-argument overload treats as "return
        /// all rows".
        /// </summary>
        public static DataTable GetExternalSaveCustomize(string FormKey, string UsGD)
        {
            return ExternalValues.GetExternalSaveCustomize(FormKey, UsGD, "");
        }
        public static DataTable GetExternalSaveCustomize(string FormKey, string UsGD, string CrName)
        {
            // Read up front but used only by the database branch below.
            bool sharedCustomize = DatabaseProperties.GeneralProperties.GetBoolean(Resources2.ResourceLookup.GetString2(1332));
            if (DatabaseProperties.GeneralProperties.GetBoolean(Resources2.ResourceLookup.GetString2(351716)))
            {
                // This call also creates the folder if it is missing.
                string filePath = ExternalValues.GetExternalSaveDir(FormKey, UsGD, Resources2.ResourceLookup.GetString2(4275760));
                // Returns null when there is no file, and also when the file lacks the expected
                // table, so callers must handle null.
                if (!File.Exists(filePath)) return null;
                DataSet dataSet = Functions.ReadXMLFile(filePath);
                if (dataSet.Tables.IndexOf(Resources2.ResourceLookup.GetString2(2167350)) > -1)
                {
                    if (Functions.NoText(CrName)) return dataSet.Tables[Resources2.ResourceLookup.GetString2(2167350)];
                    else
                    {
                        DataView view = new DataView(dataSet.Tables[Resources2.ResourceLookup.GetString2(2167350)]);
                        // Narrows the rows to CrName; ToTable copies them into a new table, which
                        // is empty when nothing matches.
                        view.RowFilter = string.Concat(Resources2.ResourceLookup.GetString2(1408), EscapeQuotes(CrName), Resources2.ResourceLookup.GetString2(1378));
                        return view.ToTable();
                    }
                }
                else return null;
            }
            else
            {
                string[] parts;
                if (Functions.NoText(CrName))
                {
                    parts = new string[5];
                    parts[0] = Resources2.ResourceLookup.GetString2(486926);
                    parts[1] = EscapeQuotes(FormKey);
                    parts[2] = Resources2.ResourceLookup.GetString2(13018);
                    // When customizations are shared, the user clause is left empty so rows for
                    // all users come back; otherwise rows are limited to Statics.CurrentUser.
                    parts[3] = sharedCustomize ? "" : string.Concat(Resources2.ResourceLookup.GetString2(936356), EscapeQuotes(Statics.CurrentUser), Resources2.ResourceLookup.GetString2(1378));
                    parts[4] = Resources2.ResourceLookup.GetString2(7398);
                    return Functions.GetTable(string.Concat(parts), DataAccessingType.ReadOnly);
                }
                else
                {
                    // Same query as above, with an extra clause on CrName and a different closing
                    // string.
                    parts = new string[7];
                    parts[0] = Resources2.ResourceLookup.GetString2(486926);
                    parts[1] = EscapeQuotes(FormKey);
                    parts[2] = Resources2.ResourceLookup.GetString2(13018);
                    parts[3] = sharedCustomize ? "" : string.Concat(Resources2.ResourceLookup.GetString2(936356), EscapeQuotes(Statics.CurrentUser), Resources2.ResourceLookup.GetString2(1378));
                    parts[4] = Resources2.ResourceLookup.GetString2(4275722);
                    parts[5] = EscapeQuotes(CrName);
                    parts[6] = Resources2.ResourceLookup.GetString2(13414);
                    return Functions.GetTable(string.Concat(parts), DataAccessingType.ReadOnly);
                }
            }
        }
        public static DataTable GetFormDisignTable(string FrmKy)
        {
            DataTable table = null;
            // The file is tried first. A missing file, a missing table or any exception while
            // reading leaves table null and falls through to the database query.
            if (DatabaseProperties.GeneralProperties.GetBoolean(Resources2.ResourceLookup.GetString2(351716)) && DatabaseProperties.GeneralProperties.GetBoolean(Resources2.ResourceLookup.GetString2(351716)))
            {
                string filePath = ExternalValues.GetExternalBaseDir(Resources2.ResourceLookup.GetString2(4275792));
                if (!Functions.NoText(filePath))
                {
                    filePath = string.Concat(filePath, FrmKy, Resources2.ResourceLookup.GetString2(6816));
                    try
                    {
                        if (File.Exists(filePath))
                        {
                            DataSet dataSet = Functions.ReadXMLFile(filePath);
                            if (dataSet.Tables.IndexOf(Resources2.ResourceLookup.GetString2(1628312)) > -1)
                            {
                                table = dataSet.Tables[Resources2.ResourceLookup.GetString2(1628312)];
                            }
                        }
                    }
                    catch { }
                }
            }
            if (table == null) table = Functions.GetTable(string.Concat(Resources2.ResourceLookup.GetString2(4275816), EscapeQuotes(FrmKy), Resources2.ResourceLookup.GetString2(1378)), DataAccessingType.ReadOnly);
            return table;
        }
        /// <summary>
        /// Does nothing unless the external-storage setting is on. It exports the design data for
        /// TypeTpSave to a file named after it. Any failure is swallowed, so the caller gets no
        /// sign that the write did not happen.
        /// </summary>
        public static void ExternalSaveFormDesign(string TypeTpSave, string DesignID)
        {
            if (!DatabaseProperties.GeneralProperties.GetBoolean(Resources2.ResourceLookup.GetString2(351716))) return;
            string filePath = ExternalValues.GetExternalBaseDir(Resources2.ResourceLookup.GetString2(4275792));
            if (Functions.NoText(filePath)) return;
            try
            {
                if (!Directory.Exists(filePath)) Directory.CreateDirectory(filePath);
                filePath = string.Concat(filePath, TypeTpSave, Resources2.ResourceLookup.GetString2(6816));
                Functions.ExportThisToXML(Functions.GetExportedDataOfDesign(TypeTpSave), filePath, string.Concat(DesignID, Resources2.ResourceLookup.GetString2(4275920)), "", "", true);
            }
            catch { }
        }
        /// <summary>
        /// Saves all customization rows for the form and user, with no name filter.
        /// </summary>
        public static void ExternalSaveCustomize(string FormKey, string UsGD)
        {
            ExternalValues.ExternalSaveCustomize(FormKey, UsGD, "");
        }
        /// <summary>
        /// Copies customization rows for FormKey and UsGD (and CrName when given) from the database
        /// into the XML file that the file branch of GetExternalSaveCustomize reads. Unlike
        /// ExternalSaveFormDesign, errors here are not caught.
        /// </summary>
        public static void ExternalSaveCustomize(string FormKey, string UsGD, string CrName)
        {
            if (!DatabaseProperties.GeneralProperties.GetBoolean(Resources2.ResourceLookup.GetString2(351716))) return;
            string filePath = ExternalValues.GetExternalSaveDir(FormKey, UsGD, Resources2.ResourceLookup.GetString2(4275760));
            if (Functions.NoText(filePath)) return;
            DataSet dataSet = new DataSet();
            string query = string.Concat(new string[] { Resources2.ResourceLookup.GetString2(486926), EscapeQuotes(FormKey), Resources2.ResourceLookup.GetString2(2182), EscapeQuotes(UsGD), Resources2.ResourceLookup.GetString2(1378) });
            if (!Functions.NoText(CrName)) query = string.Concat(query, Resources2.ResourceLookup.GetString2(4275722), EscapeQuotes(CrName), Resources2.ResourceLookup.GetString2(1378));
            query = string.Concat(query, Resources2.ResourceLookup.GetString2(7398));
            DataTable table = Functions.GetTable(query, DataAccessingType.Default);
            // The table must carry the name the reader looks up with IndexOf, otherwise loading
            // from the file returns null.
            table.TableName = Resources2.ResourceLookup.GetString2(2167350);
            dataSet.Tables.Add(table);
            Functions.ExportThisToXML(dataSet, filePath, Resources2.ResourceLookup.GetString2(621884), "", "", true);
        }
    }
}
