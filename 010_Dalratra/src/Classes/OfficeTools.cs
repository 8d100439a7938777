/*
 * Static helpers that move Word documents and Excel workbooks between byte arrays and files in the
 * user's temp folder. Bytes are written straight to a temp path. Documents are saved with SaveAs
 * after any file already at the target path is deleted. Bytes are read back through a second
 * "_Copy" file, which is read and then deleted. The DocToBytes overloads do the save and the read
 * in one call. The class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Excel;
using System.IO;

namespace Dalratra.Classes
{
    public static class OfficeTools
    {
        /// <summary>
        /// A null value returns null and writes no file. A value that is not a byte[] throws at the
        /// cast.
        /// </summary>
        public static object BytesToTempDoc(string DocName, object Value)
        {
            if (Value != null)
                return OfficeTools.BytesToTempDoc(DocName, (byte[])Value);
            return null;
        }

        public static object BytesToTempDoc(string DocName, byte[] Value)
        {
            byte[] ByteArray = Value;
            // The literal "{WordExt}" is appended to DocName. The path goes back boxed as object.
            object objTempPath = Path.Combine(Path.GetTempPath(), DocName + "{WordExt}");
            string TempPath = (string)objTempPath;
            // Calls with the same DocName share one path, so a later call deletes and replaces the
            // file from an earlier call.
            if (File.Exists(TempPath)) File.Delete(TempPath);
            File.WriteAllBytes(TempPath, ByteArray);
            return objTempPath;
        }

        public static string SaveToTemp(ref Workbook CurDoc, string DocName)
        {
            Missing Mis = Missing.Value;
            // The check ignores case: "Report" becomes "Report.xls", while "Data.XLS" stays
            // unchanged.
            if (!DocName.ToLower().EndsWith(".xls")) DocName = DocName + ".xls";
            object objTempPath = Path.Combine(Path.GetTempPath(), DocName);
            string TempPath = (string)objTempPath;
            if (File.Exists(TempPath)) File.Delete(TempPath);
            // Only the access mode is set; every other SaveAs argument is Missing.
            CurDoc.SaveAs(objTempPath, Mis,
                Mis, Mis, Mis, Mis, XlSaveAsAccessMode.xlNoChange, Mis, Mis, Mis, Mis, Mis);
            return TempPath;
        }

        public static string SaveToTemp(Document CurDoc, string DocName)
        {
            object oMissing = Missing.Value;
            // Unlike the Excel overload, DocName is used as the whole path, without the temp
            // folder or any extension added.
            object objTempPath = DocName;
            string TempPath = (string)objTempPath;
            if (File.Exists(TempPath)) File.Delete(TempPath);
            CurDoc.SaveAs(ref objTempPath, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
            return TempPath;
        }

        #region File/Doc/Bytes Converts

        /// <summary>
        /// Returns null when tempFile does not exist.
        /// </summary>
        public static byte[] FileToBytes(string tempFile)
        {
            byte[] Data = null;
            if (File.Exists(tempFile))
            {
                FileInfo oOut = new FileInfo(tempFile);
                // The copy name keeps only the file name, so "C:\t\a.xls" is copied to
                // "a_Copy.xls" in the temp folder. The bytes are read from the copy, and the
                // copy is then deleted.
                string TmpFile = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(oOut.Name) + "_Copy" + oOut.Extension);
                if (File.Exists(TmpFile)) File.Delete(TmpFile);
                oOut.CopyTo(TmpFile, true);
                Data = File.ReadAllBytes(TmpFile);
                File.Delete(TmpFile);
            }
            return Data;
        }

        /// <summary>
        /// Returns null for a null document. Because exceptions are swallowed, it also returns null
        /// when saving or reading fails. The saved file at TempPath stays on disk; only the copy is
        /// deleted.
        /// </summary>
        public static byte[] DocToBytes(Document CurDoc, string DocName)
        {
            byte[] Data = null;
            try
            {
                object oMissing = Missing.Value;
                if (CurDoc != null)
                {
                    
                    object objTempPath = Path.Combine(Path.GetTempPath(), DocName + "{WordExt}");
                    string TempPath = (string)objTempPath;
                    if (File.Exists(TempPath)) File.Delete(TempPath);
                    CurDoc.SaveAs(ref objTempPath, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                        
                    FileInfo oOut = new FileInfo(TempPath);
                    // Here the "_Copy" prefix comes first: "Memo" gives "_CopyMemo{WordExt}".
                    string TmpFile = Path.Combine(Path.GetTempPath(), "_Copy" + DocName + "{WordExt}");
                    if (File.Exists(TmpFile)) File.Delete(TmpFile);
                    oOut.CopyTo(TmpFile, true);
                    Data = File.ReadAllBytes(TmpFile);
                    File.Delete(TmpFile);
                }
            }
            catch { }
            return Data;
        }

        /// <summary>
        /// Works like the Word overload. ".xls" is always appended, so "A.xls" is saved as
        /// "A.xls.xls".
        /// </summary>
        public static byte[] DocToBytes(Microsoft.Office.Interop.Excel.Workbook CurDoc, string DocName)
        {
            byte[] Data = null;
            try
            {
                object oMissing = Missing.Value;
                if (CurDoc != null)
                {
                    
                    object objTempPath = Path.Combine(Path.GetTempPath(), DocName + ".xls");
                    string TempPath = (string)objTempPath;
                    if (File.Exists(TempPath)) File.Delete(TempPath);
                    CurDoc.SaveAs(objTempPath, oMissing,
                        oMissing, oMissing, oMissing, oMissing, XlSaveAsAccessMode.xlNoChange, oMissing, oMissing, oMissing, oMissing, oMissing);
                        
                    FileInfo oOut = new FileInfo(TempPath);
                    // "Sales" is copied to "_CopySales.xls". That copy is read and then deleted,
                    // while "Sales.xls" stays on disk.
                    string TmpFile = Path.Combine(Path.GetTempPath(), "_Copy" + DocName + ".xls");
                    if (File.Exists(TmpFile)) File.Delete(TmpFile);
                    oOut.CopyTo(TmpFile, true);
                    Data = File.ReadAllBytes(TmpFile);
                    File.Delete(TmpFile);
                }
            }
            catch { }
            return Data;
        }

        #endregion
    }
}
