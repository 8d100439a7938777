/*
 * Gives the UI helpers for converting spreadsheet cell references, copying files, picking file and
 * folder locations, and moving design data in and out of XML. Each picker opens a Windows Forms
 * dialog and returns an empty string, null, or an empty pair when the user cancels, so callers
 * must test for that first. The XML export overloads chain downward: the two without a file name
 * ask for a save location, and the rest pass a default image flag to the fullest overload.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;


namespace Dalratra.Classes
{
    public partial class Functions 
    {
        /// <summary>
        /// Returns the column in Value1 and the row in Value2. The row is taken from EnCoding.Val
        /// of the upper-cased text. Letters are read right to left, with A=1 through Z=26 and each
        /// letter scaled by 26 per place from the right. For example, "AB3": B gives 2, and A gives
        /// 1*26, so the column is 28. Any other character ends the scan, and text with no letters
        /// gives column 0.
        /// </summary>
        public static IntAndInt GetExcelCellPosetion(string Tx)
        {
            Tx = Tx.ToUpper();
            int Xc = 0, Yr = (int)EnCoding.Val(Tx);
            Tx = GetLettersOnly(Tx);
            int Abc = 0;
            bool EndOfLoop = false;
            for (int i = Tx.Length - 1; i >= 0; i--)
            {
                switch (Tx[i])
                {
                    case 'A': Abc = 1; break;
                    case 'B': Abc = 2; break;
                    case 'C': Abc = 3; break;
                    case 'D': Abc = 4; break;
                    case 'E': Abc = 5; break;
                    case 'F': Abc = 6; break;
                    case 'G': Abc = 7; break;
                    case 'H': Abc = 8; break;
                    case 'I': Abc = 9; break;
                    case 'J': Abc = 10; break;
                    case 'K': Abc = 11; break;
                    case 'L': Abc = 12; break;
                    case 'M': Abc = 13; break;
                    case 'N': Abc = 14; break;
                    case 'O': Abc = 15; break;
                    case 'P': Abc = 16; break;
                    case 'Q': Abc = 17; break;
                    case 'R': Abc = 18; break;
                    case 'S': Abc = 19; break;
                    case 'T': Abc = 20; break;
                    case 'U': Abc = 21; break;
                    case 'V': Abc = 22; break;
                    case 'W': Abc = 23; break;
                    case 'X': Abc = 24; break;
                    case 'Y': Abc = 25; break;
                    case 'Z': Abc = 26; break;
                    default: EndOfLoop = true; break;
                }
                if (EndOfLoop) break;
                // t is the letter's distance from the rightmost letter, so the while loop raises
                // its value to 26^t.
                int t = Tx.Length - 1 - i;
                while (t > 0)
                {
                    Abc *= 26;
                    t--;
                }
                Xc += Abc;
            }
            
            return new IntAndInt(Xc, Yr);
  
        }

        /// <summary>
        /// Returns true only when the copy finishes. Any exception shows a message and returns
        /// false rather than throwing.
        /// </summary>
        public static bool CopyFile(string Src, string Trgt, TypeReplace ReplaceType)
        {
            try
            {
                if (System.IO.File.Exists(Trgt))
                {
                    // For Escape, an existing target is never touched. For AskForReplace, a "no"
                    // answer leaves it in place. Any other replace type goes straight on to delete
                    // the target.
                    switch (ReplaceType)
                    {
                        case TypeReplace.Escape: return false;
                        case TypeReplace.AskForReplace: if (BooleanMessege(StringTable.StringTable.GetString2(261166))==false) return false; break;
                        
                    }
                    System.IO.File.Delete(Trgt);
                }
                System.IO.File.Copy(Src, Trgt, true);
                return true;
            }
            catch (Exception)
            {
                MsgBox(StringTable.StringTable.GetString2(364270));
                return false;
            }
            
        }

        /// <summary>
        /// The file name is returned only when the dialog ends with OK. A cancel gives "", which
        /// callers such as ExportThisToXML test with NoText.
        /// </summary>
        public static string GetSaveLocation(string Trm, string Ext)
        {
            SaveFileDialog Dlg = new SaveFileDialog();
            Dlg.InitialDirectory = ProgramLanguage.Term(261167);
            Voids.PrepareFileDialog(Dlg, ProgramLanguage.Term(Trm), Ext);
            if (Dlg.ShowDialog() == DialogResult.OK) return Dlg.FileName;
       
            return "";
           
        }

        /// <summary>
        /// The new-folder button is enabled so the user can create a destination in the dialog. A
        /// cancel returns "".
        /// </summary>
        public static string GetFolderLocation()
        {
            FolderBrowserDialog Dlg = new FolderBrowserDialog();
            Dlg.ShowNewFolderButton = true;
            if (Dlg.ShowDialog() == DialogResult.OK) return Dlg.SelectedPath;

            return "";

        }
        /// <summary>
        /// Wraps a single extension and term pair in a one-item list for the list overload.
        /// </summary>
        public static StringAndObject GetLocalFile(string Ext, string Trm)
        {
            List<TowStringsValue> TypesLst = new List<TowStringsValue>();
            TypesLst.Add(new TowStringsValue(Ext, Trm));
            return GetLocalFile(TypesLst);
        }

        /// <summary>
        /// Pairs with empty text in either value add no filter. The term in Value2 is translated
        /// before it is shown.
        /// </summary>
        public static StringAndObject GetLocalFile(List<TowStringsValue> TypesLst)
        {
            OpenFileDialog Dlg = new OpenFileDialog();
            foreach (TowStringsValue Sv in TypesLst)
                if (!NoText(Sv.Value1)&&!NoText(Sv.Value2))
                    DatabaseVoids.AddFormateToDialogs(Dlg, Sv.Value1, Translator.Term(Sv.Value2));
            // This ("", null) result is returned on cancel or when the chosen file no longer
            // exists, so callers must check for a null object.
            StringAndObject SaO = new StringAndObject("", null);
            if (Dlg.ShowDialog() == DialogResult.OK)
                if (System.IO.File.Exists(Dlg.FileName))
                {
                    byte[] BtA10 = Database.ExternalValues.FileTools.FileToByteArrey(Dlg.FileName);
                    System.Collections.Generic.List<byte> ArL = new System.Collections.Generic.List<byte>(BtA10);
                    // The result buffer holds the file's bytes, then the fixed bytes 250, 251, 252
                    // and 0, then the full path. Code that reads it back must look for that
                    // four-byte run to split the content from the name.
                    ArL.Add((byte)250); ArL.Add((byte)251); ArL.Add((byte)252); ArL.Add((byte)0);
                    // ASCII encoding turns non-ASCII characters in the path into '?', so the
                    // stored name can differ from the real one.
                    foreach(byte B in  System.Text.ASCIIEncoding.ASCII.GetBytes(Dlg.FileName))   ArL.Add(B);
                    SaO = new StringAndObject(Dlg.FileName, ArL.ToArray());
                   
                }

            return SaO;
        }


        /// <summary>
        /// Same as GetSaveLocation, but for opening an existing file, with its own initial folder
        /// term.
        /// </summary>
        public static string GetOpenLocation(string Trm, string Ext)
        {
            OpenFileDialog Dlg = new OpenFileDialog();
            Dlg.InitialDirectory = ProgramLanguage.Term(363614);
            Voids.PrepareFileDialog(Dlg, ProgramLanguage.Term(Trm), Ext);
            if (Dlg.ShowDialog() == DialogResult.OK) return Dlg.FileName;

            return "";

        }
        /// <summary>
        /// Returns an empty DataSet when no design has this type. FileID is the first column of the
        /// lowest-ID design row. The Design, DesignLabels and Forms tables are added only when that
        /// design has more than one value row; otherwise the set holds just FilesDesign.
        /// </summary>
        public static DataSet GetExportedDataOfDesign(string TypeTpSave)
        {
            DataSet Ds = new DataSet();
            DataTable Dt = GetTable("SELECT * FROM XSFX_Designs C WHERE C.Type1 = " + CNumber(TypeTpSave) + " ORDER BY ID", DataAccessingType.Usual);
            if (CInt(Dt.Rows.Count) > 0)
            {
                Dt.TableName = "FilesDesign";
                Ds.Tables.Add(Dt);
                string FileID = CString(Dt.Rows[0][0]);
                DataTable Dt2 = GetTable("SELECT * FROM XSFX_DesignValues V WHERE V.ValuesID = " + Enc(FileID) + " ORDER BY PageNumber, PageOrder", DataAccessingType.Usual);
                if (CInt(Dt2.Rows.Count) > 1)
                {
                    Dt2.TableName = "Design";
                    Ds.Tables.Add(Dt2);
                    DataTable Dt3 = GetTable("SELECT * FROM XSFX_DesignLabels WHERE ValuesID = " + Enc(FileID) +" ORDER BY PageNumber, PageOrder", DataAccessingType.Usual);
                    Dt3.TableName = "DesignLabels";
                    Ds.Tables.Add(Dt3);
                    // Forms reruns the FilesDesign query, so the set carries the same design rows
                    // under two table names.
                    DataTable Dt4 = GetTable("SELECT * FROM XSFX_Designs C WHERE C.Type1 = " + CNumber(TypeTpSave) + " ORDER BY ID", DataAccessingType.Usual);
                    Dt4.TableName = "Forms";
                    Ds.Tables.Add(Dt4);
                 }  
                 
               
            }
            return Ds;
        }
        /// <summary>
        /// Returns null when the dialog is cancelled; otherwise it returns whatever ReadXMLFile
        /// gives for the chosen file.
        /// </summary>
        public static DataSet ImportFromXml()
        {
            
            OpenFileDialog OD = new OpenFileDialog();
            Voids.PrepareFileDialog(OD, "XML-Files|*.xml", "xml");
            if (OD.ShowDialog() == DialogResult.OK)
                return ReadXMLFile(OD.FileName);
            else return null;
        }

       


        /// <summary>
        /// Asks for a location, treating the file as an image by default.
        /// </summary>
        public static bool ExportThisToXML(DataSet DtSt, string FileType, string FileID, string FileNote, bool ExportImages)
        {
            return ExportThisToXML(DtSt, FileType, FileID, FileNote, ExportImages, true);
        }



        /// <summary>
        /// Returns false only when no save location is chosen. Otherwise it returns true whatever
        /// the file-name overload does.
        /// </summary>
        public static bool ExportThisToXML(DataSet DtSt, string FileType, string FileID, string FileNote, bool ExportImages, bool FileIsImage)
        {
             string Fn = Functions.GetSaveLocation("XML-Files", "xml");
                if (NoText(Fn)) return false;
                 else {
                 ExportThisToXML(DtSt, Fn , FileType, FileID, FileNote, ExportImages, FileIsImage);
                 return true;
             }
        }

        /// <summary>
        /// Writes to a known file name without a dialog, with the image flag set to true.
        /// </summary>
        public static bool ExportThisToXML(DataSet DtSt, string XFileName, string FileType, string FileID, string FileNote, bool ExportImages)
        {
            return ExportThisToXML(DtSt, XFileName, FileType, FileID, FileNote, ExportImages, true);
        }
    }
}
