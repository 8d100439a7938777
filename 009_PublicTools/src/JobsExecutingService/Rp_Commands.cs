/*
 * Runs local maintenance commands written as text such as "rp_copy src,dst,true". GetCommandsArgs
 * matches the first word against Items and the device and FTP command lists and splits the rest
 * into arguments, and ExcuteLocalCommand dispatches on the lowercased name. Table commands move
 * SQL Server data through one XML layout: an Rp_Table root holding a Columns element, which
 * records each column's CLR type name, and a Data element with one child per row. ExportToXml
 * writes that layout, and ImportFromXml, ImportDataFromXML and ReBuildTableFromXML read it back.
 * The other commands list, create, delete, copy, compress and extract local files and folders,
 * convert images on disk or in a table column, call web links and print reports. Many failures
 * come back as a one-row table with an Exception column, or are logged, rather than thrown.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using PublicTools;
using TransactionsController.Classes;
using JobsExecutingService.EventsClasses;
namespace JobsExecutingService
{
    public static class Rp_Commands
    {
        /// <summary>
        /// Names of the local commands. GetCommandsArgs compares them case-insensitively, so the
        /// casing here does not matter, and ExcuteLocalCommand switches on their lowercase form.
        /// </summary>
        public static string[] Items = { "Rp_ToXMLTable", "Rp_FromXMLTable", "Rp_DeleteFile", "Rp_ReBuildTableFromXML", "Rp_LocalDirectories", "Rp_LocalFiles", "Rp_BuildLocalDirectory", "Rp_DeleteLocalDirectory", "Rp_Compress", "Rp_Extract", "Rp_Copy", "Rp_ImportFromXml", "Rp_ExecuteWebLink", "Rp_PrintFastReport", "Rp_ConvertImageField", "Rp_ConvertImage", "Rp_PostWebLink" };
        /// <summary>
        /// Parses Cmd and runs the matching command against Spp. Listings, XML reads and web calls
        /// return a DataReader. Commands that only act on files or the database return null, as
        /// does any command whose required arguments are absent, because each case checks Ar.Length
        /// before using them. Device or FTP command names accepted by GetCommandsArgs match no case
        /// here and also return null.
        /// </summary>
        public static DataReader ExcuteLocalCommand(string Cmd, SpConnection Spp)
        {
            DataReader Rd = null;
            // GetCommandsArgs returns an empty list when the first word is not a known command, so
            // Ar[0] exists only for recognised commands, the same check IsCommand makes. Ar[0] is
            // the lowercased command name and the following entries are its arguments.
            string[] Ar = GetCommandsArgs(Cmd).ToArray();
            switch (Ar[0])
            {
                // rp_executeweblink Link , rp_executeweblink "Link?name=|param|"
                // rp_postweblink Link , rp_postweblink "Link?name=|param|"
                // rp_printfastreport ReportName
                // Rp_ToXMLTable SqlQuerey , Rp_ToXMLTable "SqlQuerey"
                // rp_toxmltable "select top 100 ServiceLimitsId as ID,ServiceCatgId,ServiceName,ServicePrice from serviceLimits" "e:\new folder\mydatabase\new folder (4)\test"
                case "rp_toxmltable":
                    // Needs a query and a target path (Ar[1], Ar[2]). The export only writes a
                    // file and gives no reader back, so this command returns null.
                    ExportToXml(Ar, Spp);
                    break;
                // rp_fromxmltable e:\new folder\mydatabase\new folder (4)\test
                case "rp_fromxmltable":
                    // Reads the XML file into an in-memory table without touching the database.
                    if (Ar.Length > 1)
                        return ImportFromXml(Ar[1]);
                    break;
                // rp_deletefile e:\new folder\mydatabase\new folder (4)\test
                case "rp_deletefile":
                    if (Ar.Length > 1)
                        DeleteFile(Ar[1]);
                    break;
                // rp_rebuildtablefromxml e:\new folder\mydatabase\new folder (4)\test,serviceLimits
                case "rp_rebuildtablefromxml":
                    // Drops and recreates the table named by Ar[2] from the file's column list
                    // before loading its rows.
                    if (Ar.Length > 2)
                        ReBuildTableFromXML(Ar[1], Ar[2], Spp);
                    break;
                // rp_localdirectories Location
                case "rp_localdirectories":
                    // rp_localdirectories c:
                    // rp_localdirectories , rp_localdirectories Location
                    if (Ar.Length > 1)
                        return GetLocalDirectories(Ar[1]);
                    else
                        return GetLocalDirectories("");
                // rp_localfiles c:\test\syncfiles
                case "rp_localfiles":
                    if (Ar.Length > 1)
                        return GetLocalFiles(Ar[1]);
                    break;
                // rp_buildlocaldirectory c:\test\syncfiles\1683
                case "rp_buildlocaldirectory":
                    if (Ar.Length > 1)
                        BuildDirectory(Ar[1]);
                    break;
                // rp_deletelocaldirectory c:\test\syncfiles\1683
                case "rp_deletelocaldirectory":
                    if (Ar.Length > 1)
                        DeleteDirectory(Ar[1]);
                    break;
                // rp_compress c:\test\folder1,c:\test\fs2.zip
                case "rp_compress":
                    // With only one argument nothing is compressed. The second path is the
                    // archive, which gets a .zip extension when it has no dot.
                    if (Ar.Length > 2)
                        CompressLocation(Ar[1], Ar[2]);
                    break;
                // rp_extract c:\test\folder1.zip,c:\test\fs2
                case "rp_extract":
                    if (Ar.Length > 2)
                        ExtractFile(Ar[1], Ar[2]);
                    break;
                // rp_copy c:\test\folder1,d:\zz\folder1,true
                // rp_copy c:\test\folder1,d:\zz\folder1,false
                case "rp_copy":
                    if (Ar.Length > 2)
                    {
                        // Overwrite is on when no fourth argument is given. Otherwise "true" in
                        // any casing turns it on, and any other text turns it on only when
                        // Functions.Val reads it as a number above zero.
                        bool ovr = true;
                        if (Ar.Length > 3)
                        {
                            if (Ar[3].ToLowerInvariant() == "true")
                                ovr = true;
                            else
                                ovr = Functions.Val(Ar[3]) > 0;
                        }
                        CopyLocation(Ar[1], Ar[2], ovr);
                    }
                    break;
                // rp_importfromxml e:\test\syncfiles\1684\serviceLimits.xml,serviceLimits
                // rp_importfromxml e:\test\syncfiles\1684\serviceLimits.xml,serviceLimits1
                // rp_importfromxml e:\test\syncfiles\1684\serviceCategoryEvents.xml,serviceCategoryEvents
                case "rp_importfromxml":
                    // When the target table does not exist yet, ImportDataFromXML builds it from
                    // the file instead, the same way rp_rebuildtablefromxml does.
                    if (Ar.Length > 2)
                        ImportDataFromXML(Ar[1], Ar[2], Spp);
                    break;
                // rp_convertimagefield tablename,imagefield
                // rp_convertimagefield categories,pic,png,30,30
                // rp_convertimageField table,fild,Format,Width,Height
                // Format jpg,png,bmp
                case "rp_convertimagefield":
                    // ConvertImageField returns early on its own unless both a table and a field
                    // name are present.
                    if (Ar.Length > 1)
                        ConvertImageField(Ar, Spp);
                    break;
                // rp_convertimage filename,newfilename
                // rp_convertimage filename,newfilename,format,width,height
                case "rp_convertimage":
                    if (Ar.Length > 1)
                        ConvertImageFile(Ar, Spp);
                    break;
                case "rp_executeweblink":
                    // The response text comes back as a one-row table with a single Result column.
                    // The boolean chooses a POST for rp_postweblink and a plain read for
                    // rp_executeweblink.
                    if (Ar.Length > 1)
                        Rd = new DataReader(ExecuteWebLink(Ar[1], false));
                    break;
                case "rp_postweblink":
                    if (Ar.Length > 1)
                        Rd = new DataReader(ExecuteWebLink(Ar[1], true));
                    break;
                case "rp_printfastreport":
                    // The whole argument array, command name included, goes to the report printer.
                    // An empty result means success, and any other text is stored as an error
                    // message against Dvc_Commands.LastCommand.
                    string Rslt = FastReportClass.PrintTemplate(Ar);
                    if (!Functions.NoValue(Rslt))
                        PublicCommands.SaveMessage(Dvc_Commands.LastCommand, "Error During Printing : " + Rslt);
                    break;
            }
            // Only the two web link cases set Rd, so every other case that reaches this point
            // returns null.
            return Rd;
        }
        /// <summary>
        /// Wraps the text that WebAppTools.ReadFile gets for Lnk in a table with one string column
        /// named Result and one row. Web calls therefore return through the same DataReader shape
        /// as the other commands. AsPost is passed straight through to ReadFile.
        /// </summary>
        private static DataTable ExecuteWebLink(string Lnk, bool AsPost)
        {
            System.Data.DataTable DtTable = new System.Data.DataTable();
            string Resultr = WebAppTools.ReadFile(Lnk, AsPost);
            DtTable.Columns.Add("Result", typeof(string));
            DtTable.Rows.Add(new object[] { Resultr });
            return DtTable;
        }
        /// <summary>
        /// rp_convertimage c:\img\hhh.jpg,c:\img\newhhh.jpg,png,30,30
        /// </summary>
        /// <param name="Args"></param>
        /// <param name="Spp"></param>
        private static void ConvertImageFile(string[] Args, SpConnection Spp)
        {
            // Args[1] is the source image and Args[2] an optional target path. Args[3] is the
            // format: png or bmp, and anything else or nothing keeps JPEG. Args[4] and Args[5] are
            // width and height; they stay 0 when absent and are handed as they are to
            // ZipTools.ConvertImageFile. Arguments are positional and GetCommandsArgs drops empty
            // ones, so "a.jpg,,png" yields only two arguments after the name and "png" becomes the
            // target path.
            string ImageLocation = "";
            string Newimg = "";
            int Wd = 0;
            int Hig = 0;
            if (Args.Length < 2)
                return;
            ImageLocation = Args[1];
            if (PublicTools.Functions.NoValue(ImageLocation))
                return;
            if (Args.Length > 2)
                Newimg = Args[2];
            //Format jpg,png,bmp
            System.Drawing.Imaging.ImageFormat Sm = System.Drawing.Imaging.ImageFormat.Jpeg;
            if (Args.Length > 3)
            {
                switch (Args[3].ToLowerInvariant())
                {
                    case "png":
                        Sm = System.Drawing.Imaging.ImageFormat.Png;
                        break;
                    case "bmp":
                        Sm = System.Drawing.Imaging.ImageFormat.Bmp;
                        break;
                }
            }
            if (Args.Length > 4)
                Wd = (int)PublicTools.Functions.Val(Args[4]);
            if (Args.Length > 5)
                Hig = (int)PublicTools.Functions.Val(Args[5]);
            System.Drawing.Image img = ZipTools.GetImageFromLoc(ImageLocation);
            if (img == null)
                return;
            System.Drawing.Image newImg = ZipTools.ConvertImageFile(img, Wd, Hig);
            if (newImg == null)
                return;
            // With no target path the source file itself is replaced. The new image is encoded
            // into memory first, and only then is the source image disposed and its file deleted,
            // so the file on disk is removed only after encoding has succeeded.
            if (PublicTools.Functions.NoValue(Newimg))
            {
                try
                {
                    using (MemoryStream Ms = new MemoryStream())
                    {
                        newImg.Save(Ms, Sm);
                        if (File.Exists(ImageLocation))
                        {
                            img.Dispose();
                            File.Delete(ImageLocation);
                        }
                        File.WriteAllBytes(ImageLocation, Ms.ToArray());
                    }
                }
                catch (Exception ex)
                {
                    PublicCommands.SaveMessage("Convert Image , Location : " + ImageLocation, ex.Message);
                }
            }
            else
            {
                try
                {
                    // A separate target is deleted first so the save writes a fresh file. Any
                    // failure on this path is ignored without logging, unlike the in-place branch,
                    // which logs through SaveMessage.
                    if (File.Exists(Newimg))
                        File.Delete(Newimg);
                    newImg.Save(Newimg, Sm);
                }
                catch { }
            }
        }
        /// <summary>
        /// rp_convertimagefield tablename,imagefield
        /// rp_convertimagefield categories,pic,png,30,30
        /// </summary>
        /// <param name="Args"></param>
        /// <param name="Spp"></param>
        private static void ConvertImageField(string[] Args, SpConnection Spp)
        {
            // Re-encodes every image stored in one table column. Args[1] is the table and Args[2]
            // the column. Args[3] to Args[5] are the optional format, width and height, with the
            // same defaults as ConvertImageFile (JPEG, 0, 0).
            string TblName = "";
            string ImgField = "";
            int Wd = 0;
            int Hig = 0;
            if (Args.Length < 3)
                return;
            //Format jpg,png,bmp
            System.Drawing.Imaging.ImageFormat Sm = System.Drawing.Imaging.ImageFormat.Jpeg;
            TblName = Args[1];
            ImgField = Args[2];
            // Nothing is done unless syscolumns lists a column with this name on an object with
            // the table's name. Single quotes are doubled so that a name such as o'brien stays one
            // string literal.
            if (Spp.GetNumber("Select Count(*) From syscolumns where name='" + ImgField.Replace("'", "''") + "'And id=(Select id From sysobjects where name='" + TblName.Replace("'", "''") + "')") < 1)
                return;
            if (Args.Length > 3)
            {
                switch (Args[3].ToLowerInvariant())
                {
                    case "png":
                        Sm = System.Drawing.Imaging.ImageFormat.Png;
                        break;
                    case "bmp":
                        Sm = System.Drawing.Imaging.ImageFormat.Bmp;
                        break;
                }
            }
            if (Args.Length > 4)
                Wd = (int)PublicTools.Functions.Val(Args[4]);
            if (Args.Length > 5)
                Hig = (int)PublicTools.Functions.Val(Args[5]);
            // Bracket-quotes the names with any closing bracket doubled, so a table named a]b
            // becomes [a]]b]. The table also needs an ID column, which is selected and then used
            // to target each update.
            string QtTbl = "[" + TblName.Replace("]", "]]") + "]";
            string QtFld = "[" + ImgField.Replace("]", "]]") + "]";
            DataReader Rd = Spp.GetTable("Select ID," + QtFld + " From " + QtTbl);
            string newP = "";
            while (Rd.Read())
            {
                // ZipTools.ConvertImage gets the raw column value and returns the text that goes
                // directly into the UPDATE; an empty result leaves that row unchanged. Updates are
                // sent one row at a time while the reader is still being walked.
                newP = ZipTools.ConvertImage(Rd[ImgField], Sm, Wd, Hig);
                if (!Functions.NoValue(newP))
                    Spp.Excute("Update " + QtTbl + " Set" + QtFld + "=" + newP + " Where ID=" + Rd.GetString("ID"));
            }
        }
        /// <summary>
        /// Returns true only for text that starts with rp_ once trimmed and lowercased, and whose
        /// first word GetCommandsArgs finds among Items or the device or FTP command lists. A
        /// recognised name always adds at least the name to the list, so Count &gt; 0 means the
        /// name was found.
        /// </summary>
        public static bool IsCommand(string Cmd)
        {
            Cmd = Cmd.ToLowerInvariant().Trim();
            if (Cmd.StartsWith("rp_"))
            {
                List<string> lsArgs = GetCommandsArgs(Cmd);
                if (lsArgs.Count > 0)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Splits a command line into the lowercased command name followed by its arguments, or
        /// returns an empty list when the name is unknown. For example, "rp_copy
        /// c:\test\folder1,d:\zz\folder1,true" gives rp_copy, c:\test\folder1, d:\zz\folder1 and
        /// true. Arguments are cut from the original Cmd, so their casing is kept.
        /// </summary>
        public static List<string> GetCommandsArgs(string Cmd)
        {
            List<string> ls = new List<string>();
            bool Found = false;
            // The name is the text before the first space when that space comes after index 3.
            // Otherwise the whole Cmd is taken as the name, which covers commands given without
            // arguments such as "rp_localdirectories".
            string Sm = Cmd.IndexOf(" ") > 3 ? Cmd.Substring(0, Cmd.IndexOf(" ")) : Cmd;
            Sm = (Sm).ToLowerInvariant();
            string Dp = "";
            foreach (string itm in Items)
            {
                Dp = itm.ToLowerInvariant().Trim();
                if (Dp == Sm.Trim())
                {
                    Found = true;
                    break;
                }
            }
            // Names not in Items are checked against the device command list and then the FTP
            // command list, so this parser also serves those commands. Each search stops at its
            // first match.
            if (!Found)
            {
                foreach (string itm in Dvc_Commands.GetCommands())
                {
                    Dp = itm.ToLowerInvariant().Trim();
                    if (Dp == Sm.Trim())
                    {
                        Found = true;
                        break;
                    }
                }
            }
            if (!Found)
            {
                foreach (string itm in FTP_Commands.GetCommands())
                {
                    Dp = itm.ToLowerInvariant().Trim();
                    if (Dp == Sm.Trim())
                    {
                        Found = true;
                        break;
                    }
                }
            }
            if (Found)
            {
                ls.Add(Sm);
                string rst = Cmd.Substring(Sm.Length).Trim();
                // When a double quote appears, the text is cut at each quote. A piece starting
                // with "select " is kept whole so that commas inside a query survive. Every other
                // piece is split on commas, and blank parts are dropped. For example,
                // rp_toxmltable "select a,b from t" "e:\out" yields the pieces "", "select a,b
                // from t", " ", "e:\out" and "", which give the two arguments select a,b from t
                // and e:\out. A quoted path that contains a comma is still split.
                if (rst.IndexOf("\"") > -1)
                {
                    foreach (string ar in rst.Split('"'))
                    {
                        if (ar.Trim().ToLowerInvariant().StartsWith("select "))
                            ls.Add(ar.Trim());
                        else
                        {
                            foreach (string lr in ar.Split(','))
                            {
                                if (lr.Trim().Length > 0)
                                    ls.Add(lr.Trim());
                            }
                        }
                    }
                }
                else if (rst.IndexOf("'") > -1)
                {
                    foreach (string ar in rst.Split('\''))
                    {
                        if (ar.Trim().ToLowerInvariant().StartsWith("select "))
                            ls.Add(ar.Trim());
                        else
                        {
                            foreach (string lr in ar.Split(','))
                            {
                                if (lr.Trim().Length > 0)
                                    ls.Add(lr.Trim());
                            }
                        }
                    }
                }
                else
                {
                    // Unquoted arguments are comma-separated values, trimmed, with empty entries
                    // dropped, so later arguments move up one position when an entry is left
                    // empty.
                    foreach (string ar in rst.Split(','))
                    {
                        if (ar.Trim().Length > 0)
                            ls.Add(ar.Trim());
                    }
                }
            }
            return ls;
        }
        /// <summary>
        /// Export Query To Xml File
        /// </summary>
        /// <param name="Args">
        ///      0="rp_toxmltable" or "rp_toXMLTable"
        ///      1="SqlQuery"
        ///      2="File Location"
        /// </param>
        /// <param name="Spp"></param>
        public static void ExportToXml(string[] Args, SpConnection Spp)
        {
            // Runs Args[1] as a query through Spp.GetResult and writes the rows to Args[2], with
            // any quote characters removed from the path. With fewer than three entries nothing
            // happens.
            if (Args.Length > 2)
            {
                ExportToXml(Spp.GetResult(Args[1]), Args[2].Replace("\"", "").Replace("'", ""));
            }
        }
        /// <summary>
        /// Export Datareader Data to Xml File
        /// </summary>
        /// <param name="Rd"></param>
        /// <param name="Lc"></param>
        public static void ExportToXml(DataReader Rd, string Lc)
        {
            try
            {
                // A query with no rows produces no file and leaves any existing file at that path
                // untouched.
                if (Rd.Count < 1)
                    return;
                // An extension is added only when the path has no dot after its first character.
                // So "e:\data\test" becomes "e:\data\test.xml", but a dot earlier in the path,
                // such as in a folder name, stops the extension from being added.
                if (Lc.IndexOf(".") < 1)
                    Lc += ".xml";
                // An existing file is removed first, and if it cannot be deleted nothing is
                // written. The containing folder is then created if it does not exist.
                if (!DeleteFile(Lc))
                    return;
                CheckFileDirecory(Lc);
                System.Xml.XmlWriter WrtXml = System.Xml.XmlWriter.Create(Lc);
                // Layout: Rp_Table holds Columns, which has one element per column with a Type
                // child giving the CLR type name (Int32, String, DateTime, Byte[] and so on).
                // Rp_Table then holds Data, with one R_n element per row and one child per
                // non-empty value. Column names become element names, so a name that is not a
                // valid XML name makes the writer throw, which is caught and logged below.
                WrtXml.WriteStartElement("Rp_Table");
                #region write Data Columns
                WrtXml.WriteStartElement("Columns");
                // Columns Writing
                foreach (DataColumn Col in Rd.DataColumns)
                {
                    WrtXml.WriteStartElement(Col.ColumnName);
                    WrtXml.WriteStartElement("Type");
                    WrtXml.WriteValue(Col.DataType.Name);
                    WrtXml.WriteEndElement();
                    WrtXml.WriteEndElement();
                }
                WrtXml.WriteEndElement();
                #endregion write Data Columns
                #region write Data 
                WrtXml.WriteStartElement("Data");
                while (Rd.Read())
                {
                    // Row elements are named from the reader's row index. The importers ignore
                    // these names and only walk the children.
                    WrtXml.WriteStartElement("R_" + Rd.CurrentRowIndex.ToString());
                    foreach (DataColumn Col in Rd.DataColumns)
                    {
                        switch (Col.DataType.Name)
                        {
                            // Binary values are never written: continue skips a null value, and
                            // break leaves the switch without writing. Byte[] columns therefore
                            // come back empty on import.
                            case "Byte[]":
                                byte[] By = Rd[Col.ColumnName] as byte[];
                                if (By == null)
                                    continue;
                                break;
                            case "DateTime":
                                // Dates are written as the text of GetDateTimeValue with commas
                                // turned into dots. ImportFromXml reads that text back as an OLE
                                // Automation date number and ImportToData as a day count, so it
                                // needs to be numeric.
                                if (Functions.NoValue(Rd[Col.ColumnName]))
                                    continue;
                                WrtXml.WriteStartElement(Col.ColumnName);
                                WrtXml.WriteValue(Rd.GetDateTimeValue(Col.ColumnName).ToString().Replace(",", "."));
                                WrtXml.WriteEndElement();
                                break;
                            case "Boolean":
                                // Booleans are written as integers. ImportFromXml reads "0" as
                                // false and anything else as true, and ImportToData also accepts
                                // "false".
                                WrtXml.WriteStartElement(Col.ColumnName);
                                WrtXml.WriteValue(Rd.GetInt(Col.ColumnName));
                                WrtXml.WriteEndElement();
                                break;
                            default:
                                // Empty values are left out entirely, so on import the column gets
                                // its null or default value rather than an empty string.
                                if (!Functions.NoValue(Rd[Col.ColumnName]))
                                {
                                    WrtXml.WriteStartElement(Col.ColumnName);
                                    WrtXml.WriteValue(Rd.GetString(Col.ColumnName));
                                    WrtXml.WriteEndElement();
                                }
                                break;
                        }
                    }
                    WrtXml.WriteEndElement();

                }
                WrtXml.WriteEndElement();
                WrtXml.WriteEndElement();
                WrtXml.Close();
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure, including one during writing, is logged with the target path
                // instead of being thrown.
                PublicCommands.SaveMessage("Export To Xml File , Location : " + Lc, ex.Message);
            }
        }
        /// <summary>
        /// Import From XML File To Table
        /// </summary>
        /// <param name="Lc">Location XMl File</param>
        /// <param name="TblName">Table Name</param>
        /// <param name="Spp"></param>
        public static DataReader ImportDataFromXML(string Lc, string TblName, SpConnection Spp)
        {
            // .xml is appended only when the given path does not exist and does not already end
            // that way, so "e:\sync\serviceLimits" finds "e:\sync\serviceLimits.xml". A missing
            // file or a blank table name returns null rather than a reader.
            if (!File.Exists(Lc) && !Lc.ToLowerInvariant().EndsWith(".xml"))
                Lc += ".xml";
            if (!File.Exists(Lc))
                return null;
            string RsltAr = "";
            DataTable Tb = new DataTable();
            TblName = TblName.Trim();
            if (Functions.NoValue(TblName))
                return null;
            // When no object with this name exists, ReBuildTableFromXML creates the table from the
            // file's columns, and its reader is returned instead.
            if (Spp.GetNumber("Select Count(*) From sysobjects Where Name='" + TblName.Replace("'", "''") + "'") < 1)
            {
                return ReBuildTableFromXML(Lc, TblName, Spp);
            }
            try
            {
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                // Setting XmlResolver to null stops loading from resolving external resources that
                // the file refers to.
                xDoc.XmlResolver = null;
                xDoc.Load(Lc);
                if (xDoc.ChildNodes.Count > 0)
                {
                    foreach (System.Xml.XmlNode Nd in xDoc.ChildNodes)
                    {
                        if (Nd.Name.ToLowerInvariant() == "rp_table")
                        {
                            DataColumnsInformations Cols = new DataColumnsInformations();
                            // Elements are handled in document order, so Columns must come before
                            // Data, because rows are inserted using whatever column list has been
                            // read at that point. The loop stops at the first non-empty result.
                            foreach (System.Xml.XmlNode Nd2 in Nd.ChildNodes)
                            {
                                switch (Nd2.Name.ToLowerInvariant())
                                {
                                    case "columns":
                                        Cols = GetTableDetails(Nd2, TblName);
                                        break;
                                    case "data":
                                        RsltAr = ImportToData(Nd2, Cols.Cols, TblName, Spp);
                                        break;
                                }
                                if (!Functions.NoValue(RsltAr))
                                    break;
                            }
                        }
                        if (!Functions.NoValue(RsltAr))
                            break;
                    }
                }
            }
            catch (Exception Sm)
            {
                RsltAr = Sm.Message;
            }
            // Success returns an empty table. Any text from ImportToData, or an exception message,
            // becomes a single row in an Exception column.
            if (!Functions.NoValue(RsltAr))
            {
                Tb.Columns.Clear();
                Tb.Rows.Clear();
                Tb.Columns.Add("Exception", typeof(string));
                Tb.Rows.Add(new object[] { RsltAr });
            }
            return new DataReader(Tb);
        }
        /// <summary>
        /// Delete The table , And rebuild It from Xml File
        /// </summary>
        /// <param name="Lc"></param>
        /// <param name="TblName"></param>
        /// <param name="Spp"></param>
        /// <returns></returns>
        public static DataReader ReBuildTableFromXML(string Lc, string TblName, SpConnection Spp)
        {
            // Uses the same file lookup and name checks as ImportDataFromXML, but the table is
            // dropped and recreated from the file's Columns list before the rows are loaded.
            if (!File.Exists(Lc) && !Lc.ToLowerInvariant().EndsWith(".xml"))
                Lc += ".xml";
            if (!File.Exists(Lc))
                return null;
            string tblStm = "";
            DataTable Tb = new DataTable();
            TblName = TblName.Trim();
            if (Functions.NoValue(TblName))
                return null;
            // QtName has closing brackets doubled for use inside [ ]. The unescaped name is kept
            // for the sysobjects lookup and for ImportToData, which quotes it itself.
            string QtName = TblName.Replace("]", "]]");
            string RsltAr2 = "";
            try
            {
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.Load(Lc);
                if (xDoc.ChildNodes.Count > 0)
                {
                    foreach (System.Xml.XmlNode Nd in xDoc.ChildNodes)
                    {
                        if (Nd.Name.ToLowerInvariant() == "rp_table")
                        {
                            DataColumnsInformations Cols = new DataColumnsInformations();
                            foreach (System.Xml.XmlNode Nd2 in Nd.ChildNodes)
                            {
                                switch (Nd2.Name.ToLowerInvariant())
                                {
                                    case "columns":
                                        Cols = GetTableDetails(Nd2, QtName);
                                        tblStm = Cols.BuildTableStatement;
                                        break;
                                    case "data":
                                        // The drop and create happen only when a Data element is
                                        // reached, so a file without one leaves the existing table
                                        // untouched. Data must also follow Columns, or tblStm is
                                        // still empty here.
                                        if (Spp.GetNumber("Select Count(*) From sysobjects where name='" + TblName.Replace("'", "''") + "'") > 0)
                                            Spp.Excute("Drop Table [" + QtName + "]");
                                        // Wraps the column list from GetTableDetails in CREATE
                                        // TABLE dbo.[name](...). When the list contains an [ID]
                                        // column, which GetTableDetails emits as int NOT NULL, a
                                        // clustered primary key named PK_name is added on it;
                                        // otherwise the list is just closed. For a table t with
                                        // columns ID and Name, the statement ends with CONSTRAINT
                                        // [PK_t] PRIMARY KEY CLUSTERED ([ID]) ON [PRIMARY]) ON
                                        // [PRIMARY].
                                        Spp.Excute("CREATE TABLE dbo.[" + QtName + "](" + tblStm + ((tblStm.ToLowerInvariant().IndexOf("[id]") > -1) ? ",\n CONSTRAINT [PK_" + QtName + "] PRIMARY KEY CLUSTERED\n (\n \t[ID]\n ) ON [PRIMARY]\n ) ON [PRIMARY]" : ")"));
                                        RsltAr2 = ImportToData(Nd2, Cols.Cols, TblName, Spp);
                                        break;
                                }
                                if (!Functions.NoValue(RsltAr2))
                                    break;
                            }
                        }
                        if (!Functions.NoValue(RsltAr2))
                            break;
                    }
                }
            }
            catch (Exception Sm)
            {
                RsltAr2 = Sm.Message;
            }
            if (!Functions.NoValue(RsltAr2))
            {
                Tb.Columns.Clear();
                Tb.Rows.Clear();
                Tb.Columns.Add("Exception", typeof(string));
                Tb.Rows.Add(new object[] { RsltAr2 });
            }
            return new DataReader(Tb);
        }
        /// <summary>
        /// Turns each child of the Columns element into a SQL Server column definition and a
        /// name/type pair that ImportToData uses later. The switch reads the column element's inner
        /// text, which is the text of its Type child. A column named id in any casing is always
        /// [ID] [int] NOT NULL, whatever type was recorded for it.
        /// </summary>
        private static DataColumnsInformations GetTableDetails(System.Xml.XmlNode Nd2, string TblName)
        {
            StringAndTypeCollection Cls = new StringAndTypeCollection();
            string RsltAr = "";
            foreach (System.Xml.XmlNode Nd3 in Nd2.ChildNodes)
            {
                // A separator goes before every definition except the first, since RsltAr is empty
                // only before the first column.
                if (RsltAr.Length > 1)
                    RsltAr += ",\n ";
                if (Nd3.Name.ToLowerInvariant() == "id")
                {
                    RsltAr += "[ID] [int] NOT NULL";
                    Cls.Add(new StringAndType(Nd3.Name, typeof(int)));
                    continue;
                }
                switch (Nd3.InnerText.ToLowerInvariant())
                {
                    case "byte[]":
                        RsltAr += "[" + Nd3.Name + "][image] null";
                        Cls.Add(new StringAndType(Nd3.Name, typeof(Byte[])));
                        break;
                    case "datetime":
                        RsltAr += "[" + Nd3.Name + "][datetime] null";
                        Cls.Add(new StringAndType(Nd3.Name, typeof(DateTime)));
                        break;
                    case "double":
                        // Numeric and bit columns are NOT NULL with a default of 0 and a
                        // constraint named DF_table_column. For example, Price of type Double in
                        // table t gives [Price][float] NOT NULL CONSTRAINT [DF_t_Price] DEFAULT
                        // (0). Binary, date, guid and string columns allow null.
                        RsltAr += "[" + Nd3.Name + "][float] NOT NULL CONSTRAINT [DF_" + TblName + "_" + Nd3.Name + "] DEFAULT (0)";
                        Cls.Add(new StringAndType(Nd3.Name, typeof(double)));
                        break;
                    case "byte":
                        RsltAr += "[" + Nd3.Name + "][tinyint] NOT NULL CONSTRAINT [DF_" + TblName + "_" + Nd3.Name + "] DEFAULT (0)";
                        Cls.Add(new StringAndType(Nd3.Name, typeof(byte)));
                        break;
                    case "int32":
                        RsltAr += "[" + Nd3.Name + "][int] NOT NULL CONSTRAINT [DF_" + TblName + "_" + Nd3.Name + "] DEFAULT (0)";
                        Cls.Add(new StringAndType(Nd3.Name, typeof(int)));
                        break;
                    case "int16":
                        RsltAr += "[" + Nd3.Name + "][smallint] NOT NULL CONSTRAINT [DF_" + TblName + "_" + Nd3.Name + "] DEFAULT (0)";
                        Cls.Add(new StringAndType(Nd3.Name, typeof(short)));
                        break;
                    case "guid":
                        RsltAr += "[" + Nd3.Name + "][uniqueidentifier] null";
                        Cls.Add(new StringAndType(Nd3.Name, typeof(Guid)));
                        break;
                    case "boolean":
                        RsltAr += "[" + Nd3.Name + "][bit] NOT NULL CONSTRAINT [DF_" + TblName + "_" + Nd3.Name + "] DEFAULT (0)";
                        Cls.Add(new StringAndType(Nd3.Name, typeof(bool)));
                        break;
                    // Any type name not listed, such as Decimal or Int64, falls back to
                    // nvarchar(max) and is inserted as a string literal.
                    default:
                    case "string":
                        RsltAr += "[" + Nd3.Name + "][nvarchar](max) null";
                        Cls.Add(new StringAndType(Nd3.Name, typeof(string)));
                        break;
                }
            }
            return new DataColumnsInformations(Cls, RsltAr);
        }
        /// <summary>
        /// Inserts each row element under Nd2 into TblName, one INSERT per row. Returns the text of
        /// the last Spp.Excute call, or earlier the first result longer than 30 characters, which
        /// counts as an error. Cols is the caller's collection and is trimmed in place.
        /// </summary>
        private static string ImportToData(System.Xml.XmlNode Nd2, StringAndTypeCollection Cols, string TblName, SpConnection Spp)
        {
            string Rslt = "";
            string RsltV = "";
            string Flds = "";

            string RsltAr = "";
            string QtTbl = "[" + TblName.Replace("]", "]]") + "]";
            // Fetches only the table's column list. A reader with no columns ends the import with
            // "No Data Found".
            DataReader Rd = Spp.GetTable("Select Top 0 * From " + QtTbl + "");
            if (Rd.DataColumns.Count < 1)
                return ("No Data Found");
            // Columns recorded in the file but absent from the table are removed. i is stepped
            // back after each removal so that the next item, which shifts into the same index, is
            // not skipped.
            for (int i = 0; i < Cols.Items.Count; i++)
            {
                if (!Rd.ColumnExists(Cols.Items[i].Name))
                {
                    Cols.Items.RemoveAt(i);
                    i--;
                }
            }
            // Columns that the syscolumns query marks with colstat=1 are also removed, so values
            // for them are never inserted. Each name returned removes at most one entry.
            DataReader RmColumns = Spp.GetTable("Select name From syscolumns where colstat=1 And id=(Select id From sysobjects Where name='" + TblName.Replace("'", "''") + "')");
            while (RmColumns.Read())
            {
                for (int i = 0; i < Cols.Items.Count; i++)
                {
                    if (Cols.Items[i].Name.ToLowerInvariant() == RmColumns.GetString("name").ToLowerInvariant())
                    {
                        Cols.Items.RemoveAt(i);
                        break;
                    }
                }
            }
            foreach (System.Xml.XmlNode Nd3 in Nd2.ChildNodes)
            {
                Rslt = "";
                Flds = "";
                RsltV = "";
                foreach (System.Xml.XmlNode Nd in Nd3.ChildNodes)
                {
                    RsltV = "";
                    // Elements whose name is not in the remaining column list give a StringAndType
                    // with an empty name and are skipped.
                    StringAndType Col = Cols[Nd.Name];
                    if (Col.Name.Length > 0)
                    {
                        switch (Cols[Nd.Name].DataType.Name.ToLowerInvariant())
                        {
                            // Binary values are never inserted, so the column keeps its null.
                            case "byte[]":
                                break;
                            // The XML holds OLE Automation day counts, which ImportFromXml reads
                            // with DateTime.FromOADate. Those count from 30 December 1899, while
                            // SQL Server's float-to-datetime conversion counts from 1 January
                            // 1900, hence the 2 subtracted. For example, 45000.5 becomes
                            // cast(cast(44998.5 as float)as DateTime), the same moment. Values of
                            // two characters or fewer are skipped.
                            case "datetime":
                                if (Nd.InnerText.Length > 2)
                                {
                                    double Sm1 = Functions.CDouble(Nd.InnerText) - 2;
                                    RsltV = "cast(cast(" + (Sm1.ToString(System.Globalization.CultureInfo.InvariantCulture)) + " as float)as DateTime)";
                                }
                                break;
                            case "double":
                            case "byte":
                            case "int32":
                            case "int16":
                                // Numbers go through Functions.CDouble and are formatted with the
                                // invariant culture, so the decimal separator in the SQL text is
                                // always a dot.
                                if (Nd.InnerText.Length > 0)
                                {
                                    double Sm1 = Functions.CDouble(Nd.InnerText);
                                    RsltV = Sm1.ToString(System.Globalization.CultureInfo.InvariantCulture);
                                }
                                break;
                            case "guid":
                                if (Nd.InnerText.Length > 2)
                                    RsltV = ("'" + Nd.InnerText.Replace("'", "''") + "'");
                                break;
                            case "boolean":
                                // "0" and "false" in any casing give 0, and any other non-empty
                                // text gives 1.
                                string BlV = Nd.InnerText.Trim();
                                if (BlV.Length > 0)
                                    RsltV = (BlV == "0" || BlV.ToLowerInvariant() == "false") ? "0" : "1";
                                break;
                            // Strings are sent as N'...' literals with single quotes doubled,
                            // which keeps Unicode text and embedded quotes intact.
                            case "string":
                                if (Nd.InnerText.Length > 0)
                                    RsltV = ("N'" + Nd.InnerText.Replace("'", "''") + "'");
                                break;
                        }
                    }
                    // Only columns that have a value are named in the INSERT, so omitted ones take
                    // the table's default or null.
                    if (RsltV.Length > 0)
                    {
                        if (Rslt.Length > 0)
                        {
                            Rslt += ",";
                            Flds += ",";
                        }
                        Flds += "[" + Nd.Name.Replace("]", "]]") + "]";
                        Rslt += RsltV;
                    }
                }
                Rslt = "Insert Into " + QtTbl + "(" + Flds + ")Values(" + Rslt + ")";
                RsltAr = Spp.Excute(Rslt);
                // Spp.Excute's result counts as an error only when it is longer than 30
                // characters. The import stops at the first such result, and rows already inserted
                // remain.
                if (RsltAr.Length > 30)
                    return RsltAr;
            }
            return RsltAr;
        }
        /// <summary>
        /// Reads the file into an in-memory DataTable without using the database. Columns defines
        /// typed DataColumns from the same type names GetTableDetails accepts, and each Data row
        /// becomes a DataRow. Columns must come before Data, otherwise the lookup by element name
        /// finds no column.
        /// </summary>
        public static DataReader ImportFromXml(string Qry)
        {
            if (!File.Exists(Qry) && !Qry.ToLowerInvariant().EndsWith(".xml"))
                Qry += ".xml";
            if (!File.Exists(Qry))
                return null;
            DataTable Dt = new DataTable();
            try
            {
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.Load(Qry);
                if (xDoc.ChildNodes.Count > 0)
                {
                    foreach (System.Xml.XmlNode Nd in xDoc.ChildNodes)
                    {
                        if (Nd.Name.ToLowerInvariant() == "rp_table")
                        {
                            foreach (System.Xml.XmlNode Nd2 in Nd.ChildNodes)
                            {
                                switch (Nd2.Name.ToLowerInvariant())
                                {
                                    case "columns":
                                        foreach (System.Xml.XmlNode Nd3 in Nd2.ChildNodes)
                                        {
                                            switch (Nd3.InnerText.ToLowerInvariant())
                                            {
                                                case "byte[]":
                                                    Dt.Columns.Add(Nd3.Name, typeof(Byte[]));
                                                    break;
                                                case "datetime":
                                                    Dt.Columns.Add(Nd3.Name, typeof(DateTime));
                                                    break;
                                                case "double":
                                                    Dt.Columns.Add(Nd3.Name, typeof(Double));
                                                    break;
                                                case "byte":
                                                    Dt.Columns.Add(Nd3.Name, typeof(Byte));
                                                    break;
                                                case "int32":
                                                    Dt.Columns.Add(Nd3.Name, typeof(int));
                                                    break;
                                                case "int16":
                                                    Dt.Columns.Add(Nd3.Name, typeof(Int16));
                                                    break;
                                                case "guid":
                                                    Dt.Columns.Add(Nd3.Name, typeof(Guid));
                                                    break;
                                                case "boolean":
                                                    Dt.Columns.Add(Nd3.Name, typeof(bool));
                                                    break;
                                                default:
                                                case "string":
                                                    Dt.Columns.Add(Nd3.Name, typeof(string));
                                                    break;
                                            }
                                        }
                                        break;
                                    case "data":
                                        foreach (System.Xml.XmlNode Nd3 in Nd2.ChildNodes)
                                        {
                                            DataRow Dr = Dt.NewRow();
                                            foreach (System.Xml.XmlNode Nd4 in Nd3.ChildNodes)
                                            {
                                                // A value element with no declared column makes
                                                // Dt.Columns[...] return null. The exception handler
                                                // then replaces the whole result with a single
                                                // Exception row.
                                                switch (Dt.Columns[Nd4.Name].DataType.Name.ToLowerInvariant())
                                                {
                                                    case "byte[]":
                                                        break;
                                                    case "datetime":
                                                        // Commas are turned into dots before parsing,
                                                        // matching the export, and the number is read as an
                                                        // OLE Automation date, so a fraction of .5 means
                                                        // noon.
                                                        if (Nd4.InnerText.Length > 2)
                                                            Dr[Nd4.Name] = DateTime.FromOADate(Functions.CDouble(Nd4.InnerText.Replace(",", ".")));
                                                        break;
                                                    case "double":
                                                    case "byte":
                                                    case "int32":
                                                    case "int16":
                                                        if (Nd4.InnerText.Length > 0)
                                                        {
                                                            // A missing or empty numeric value leaves the column
                                                            // null.
                                                            Dr[Nd4.Name] = Functions.CDouble(Nd4.InnerText);
                                                        }
                                                        break;
                                                    case "guid":
                                                        Dr[Nd4.Name] = Nd4.InnerText;
                                                        break;
                                                    case "boolean":
                                                        // Only the exact text "0" gives false. Anything
                                                        // else, including "false" or an empty element, gives
                                                        // true.
                                                        if (Nd4.InnerText == "0")
                                                            Dr[Nd4.Name] = false;
                                                        else
                                                            Dr[Nd4.Name] = true;
                                                        break;
                                                    case "string":
                                                        Dr[Nd4.Name] = Nd4.InnerText;
                                                        break;
                                                }
                                            }
                                            Dt.Rows.Add(Dr);
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception Sm)
            {
                Dt.Columns.Clear();
                Dt.Rows.Clear();
                Dt.Columns.Add("Exception", typeof(string));
                Dt.Rows.Add(new object[] { Sm.Message });
            }

            return new DataReader(Dt);
        }
        /// <summary>
        /// Get Directories and Files From Location
        /// </summary>
        /// <param name="Lc"></param>
        /// <returns>  DataReader with (Location , Name)</returns>
        public static DataReader GetLocalDirectories(string Lc)
        {
            // With no location the listing is every ready drive, with its root (for example C:\)
            // as both Location and Name. Otherwise it lists the immediate subdirectories of Lc
            // with full path and last folder name. A location that does not exist gives an empty
            // table, and access errors are not caught here.
            DataTable Tbl = new DataTable();
            Tbl.Columns.Add("Location", typeof(string));
            Tbl.Columns.Add("Name", typeof(string));
            if (PublicTools.Functions.NoValue(Lc))
            {
                foreach (DriveInfo dr in System.IO.DriveInfo.GetDrives())
                {
                    if (dr.IsReady)
                    {
                        Tbl.Rows.Add(new object[] { dr.Name, dr.Name });
                    }
                }
            }
            else if (Directory.Exists(Lc))
            {
                foreach (string dr in Directory.GetDirectories(Lc))
                {
                    DirectoryInfo Sm = new DirectoryInfo(dr);
                    Tbl.Rows.Add(new object[] { dr, Sm.Name });
                }
            }
            return new DataReader(Tbl);
        }
        /// <summary>
        /// Get Local Files
        /// </summary>
        /// <param name="Lc"></param>
        /// <returns>  DataReader with (Location , Name)</returns>
        public static DataReader GetLocalFiles(string Lc)
        {
            // Lists the files directly in Lc with full path, file name and NetName, the name cut
            // at its first dot, so report.v2.pdf gives report. A directory that does not exist
            // gives an empty table. Any exception replaces the columns with a single Exception row
            // and is also logged through Reporting.SaveReport.
            DataTable Tbl = new DataTable();
            try
            {
                Tbl.Columns.Add("Location", typeof(string));
                Tbl.Columns.Add("Name", typeof(string));
                Tbl.Columns.Add("NetName", typeof(string));
                if (System.IO.Directory.Exists(Lc))
                {
                    foreach (string dr in System.IO.Directory.GetFiles(Lc))
                    {
                        FileInfo Fl = new FileInfo(dr);
                        string Nm = Fl.Name;
                        if (Nm.IndexOf(".") > -1)
                            Nm = Nm.Substring(0, Nm.IndexOf("."));
                        Tbl.Rows.Add(new object[] { dr, Fl.Name, Nm });
                    }
                }
            }
            catch (Exception Sm)
            {
                Tbl.Columns.Clear();
                Tbl.Rows.Clear();
                Tbl.Columns.Add("Exception", typeof(string));
                Tbl.Rows.Add(new object[] { Sm.Message });
                Reporting.SaveReport("Get Local Files From (" + Lc + ")", Sm.Message);
            }
            return new DataReader(Tbl);
        }
        /// <summary>
        /// Creates the folder that will hold XFileName, using Functions.GetDirectoryFromLocation to
        /// take the directory part of the path.
        /// </summary>
        public static void CheckFileDirecory(string XFileName)
        {
            CheckAndBuildDirecory(Functions.GetDirectoryFromLocation(XFileName));
        }
        /// <summary>
        /// XFileName is treated as a directory path, and Directory.CreateDirectory creates it along
        /// with any absent parent folders.
        /// </summary>
        public static void CheckAndBuildDirecory(string XFileName)
        {
            if (!Directory.Exists(XFileName))
                Directory.CreateDirectory(XFileName);
        }
        /// <summary>
        /// Check teh Directory And Build If it's Not Exist
        /// </summary>
        /// <param name="XFileName"></param>
        /// <returns>True ,Succeded</returns>
        public static bool BuildDirectory(string XFileName)
        {
            // Reports failure as false instead of throwing. A directory that already exists counts
            // as success.
            try
            {
                CheckAndBuildDirecory(XFileName);
            }
            catch
            {
                return false;
            }
            return true;
        }
        public static bool DeleteDirectory(string XFileName)
        {
            // Deletes the directory with everything inside it. A directory that does not exist, or
            // any other failure, returns false.
            try
            {
                Directory.Delete(XFileName, true);
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// A directory is copied with ZipTools.DirectoryCopy and a single file with File.Copy, both
        /// honouring ovrWrite. When Lc is neither, nothing is copied and true is still returned, so
        /// false means only that an exception occurred.
        /// </summary>
        public static bool CopyLocation(string Lc, string Tlc, bool ovrWrite)
        {
            try
            {
                if (Directory.Exists(Lc))
                    ZipTools.DirectoryCopy(Lc, Tlc, true, ovrWrite);
                else if (File.Exists(Lc))
                    File.Copy(Lc, Tlc, ovrWrite);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Unpacks archive Lc into Tlc through ZipTools.Extract, returning true when no exception
        /// was thrown.
        /// </summary>
        public static bool ExtractFile(string Lc, string Tlc)
        {
            try
            {
                ZipTools.Extract(Lc, Tlc);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public static bool CompressLocation(string Lc, string Tlc)
        {
            try
            {
                // A .zip extension is added only when the target has no dot anywhere. So
                // c:\test\fs2 becomes c:\test\fs2.zip, while a path through a folder with a dot in
                // its name is left as given.
                if (Tlc.IndexOf(".") < 0)
                    Tlc += ".zip";
                ZipTools.Compress(Lc, Tlc);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns true when the file is gone afterwards, including when it never existed, and
        /// false only when deletion throws. ExportToXml relies on this so it does not write when
        /// the old file could not be removed.
        /// </summary>
        public static bool DeleteFile(string XFileName)
        {
            if (File.Exists(XFileName))
            {
                try
                {
                    File.Delete(XFileName);
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }
    }
}
