/*
 * Turns byte arrays into files in a per-program temp folder and opens them, and maps spFileType
 * values to extensions, icons and display text. OpenSaveFile splits a blob into content and a
 * trailing file name, picks a type from that name and passes the content to OpenFile. OpenFile
 * writes it under a tick-based name and dispatches by type. A WinForms timer started in the
 * constructor checks each second a flag armed by SetOpenFileOnSave and raises FileSaved on the UI
 * thread. SupportedFiles is built lazily once from ProgramProperties.SupportedFile.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Dalratra.Controls.EnterData;
using System.Reflection;
using System.Drawing;
using Word = Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;
using Dalratra.Properties;
using Dalratra.Forms.DataEntry;

namespace Dalratra.Classes.Database
{
    public partial class spFilesTools
    {
        public System.IO.Stream GetStreamFromBytes(byte[] byteArray)
        {
            // The stream wraps the caller's array and is not disposed here; the caller owns it.
            Stream stream = new MemoryStream(byteArray);

            return stream;
        }

        public string GetStreamTextFromBytes(byte[] byteArray)
        {
            MemoryStream stream = new MemoryStream(byteArray);
            // StreamReader(Stream) detects a byte order mark and otherwise reads UTF-8; neither
            // the reader nor the stream is disposed.
            return new StreamReader(stream).ReadToEnd();
        }
        /// <summary>
        /// Expects content, then the four-byte marker tested below, then the file name as UTF-8.
        /// Bytes after the marker are gathered walking backward, with Insert(0) keeping their
        /// order. Blobs without the marker, or with the marker ending at index 5 or lower, open
        /// nothing.
        /// </summary>
        public void OpenSaveFile(object Oj)
        {
            if (!(Oj is byte[])) return;
            byte[] _bytes = (byte[])Oj;
            List<byte> _F_ext = new List<byte>();
            for (int i = _bytes.Length - 1; i > 5; i--)
            {
                if (_bytes[i] == 0 && _bytes[i - 1] == 252 &&
                    _bytes[i - 2] == 251 && _bytes[i - 3] == 250)
                {
                    List<byte> _tmp = new List<byte>(_bytes);
                    // Names shorter than three bytes are rejected and nothing opens.
                    if (_F_ext.Count < 3) return;
                    string F_Name = Encoding.UTF8.GetString(_F_ext.ToArray());
                    // i is the position of the marker's last byte, so removing from i - 3 to the
                    // end drops both the marker and the name, leaving only the content.
                    _tmp.RemoveRange(i - 3, _tmp.Count - (i - 3));
                    object O = _tmp.ToArray();
                    OpenFile(GetFromFileName(F_Name), ref O);
                    break;
                }
                else _F_ext.Insert(0, _bytes[i]);
            }
        }
        /// <summary>
        /// Dot-separated segments are tested from last to first: "a.docx.bak" skips "bak" and
        /// returns Word. A name with no dot is tested whole, and no known segment gives All. "frx"
        /// is listed in GetFileExtensions but not mapped back here.
        /// </summary>
        public spFileType GetFromFileName(string Lc)
        {
            spFileType _ret = spFileType.All;
            string[] _tmp = Lc.Split(new char[] { '.' });
            for (int i = _tmp.Length - 1; i > -1; i--)
            {
                if (!Functions.NoText(_tmp[i]))
                    switch (_tmp[i].DSTrim().DSToLower())
                    {
                        case "xls":
                        case "xlsx":
                        case "xlsm":
                            return spFileType.Excel;
                        case "doc":
                        case "docx":
                        case "docm":
                            return spFileType.Word;
                        case "pdf":
                            return spFileType.PDF;
                        case "png":
                        case "jpg":
                        case "jpeg":
                        case "gif":
                        case "tif":
                        case "bmp":
                            return spFileType.Image;
                        case "zip":
                            return spFileType.Zip;
                        case "rar":
                            return spFileType.Rar;
                    }
            }
            return _ret;
        }
        private string _TempFile = "";
        private bool _OpenAfterSave = false;
        private object missing = System.Reflection.Missing.Value;
        private List<spSupportedFile> _SupportedFiles = null;
        private System.Windows.Forms.Timer KillingTimer = null;
        /// <summary>
        /// The timer runs from construction; the empty default handler keeps FileSaved non-null
        /// when the tick invokes it, as long as that handler stays attached.
        /// </summary>
        public spFilesTools()
        {
            KillingTimer = new Timer();
            KillingTimer.Interval = 1000;
            KillingTimer.Tick += new EventHandler(TimerEventProcessor);
            KillingTimer.Start();
            FileSaved += new EventHandler(OnFileSavedDefault);
        }

        private string fileToOpen = "";
        /// <summary>
        /// Arms a one-shot notification; the next timer tick raises FileSaved with this path.
        /// </summary>
        private void SetOpenFileOnSave(string Pth)
        {
            fileToOpen = Pth;
            _OpenAfterSave = true;
        }
        private void TimerEventProcessor(Object myObject,
                                           EventArgs myEventArgs)
        {
            if (_OpenAfterSave)
            {
                // The flag is cleared before the event fires, so each arming raises it at most
                // once. Handlers get the path as sender and a null EventArgs.
                _OpenAfterSave = false;
                FileSaved.Invoke(fileToOpen, null);
            }
        }
        public event EventHandler FileSaved;
        private void OnFileSavedDefault(object c, EventArgs e)
        {
        }

        public string GetAppTempPath()
        {

            // The trailing backslash is required because SaveBytesToFile joins folder and name by
            // plain concatenation.
            string _pth = Path.GetTempPath() + ProgramProperties.ProgamName + @"\";
            if (!Directory.Exists(_pth))
                Directory.CreateDirectory(_pth);
            return _pth;
        }
        public string SaveBytesToFile(
                byte[] Fl, string Pth, string FName)
        {
            Pth = Pth + FName;
            // WriteAllBytes creates the file or overwrites an existing one.
            File.WriteAllBytes(Pth, Fl);
            return Pth;
        }
        public string GetTempFileName(string Extn)
        {
            return GetTempFileName(spFileType.All, Extn);
        }
        public string GetTempFileName(spFileType Tp)
        {
            return GetTempFileName(Tp, "");
        }
        /// <summary>
        /// An explicit extension wins; otherwise the type's first listed extension is used.
        /// Extensions of two characters or fewer yield "", so All ("*") and any type without
        /// extensions produce no name. For example, Excel with no extension gives "spTemp" +
        /// DateTime.Now.Ticks + ".xls".
        /// </summary>
        public string GetTempFileName(spFileType Tp, string Extn)
        {
            string _Extn = Extn;
            if (Functions.NoText(Extn))
            {
                List<string> _exts = GetFileExtensions(Tp);
                if (_exts.Count > 0) _Extn = _exts[0];
            }
            if (_Extn.Length > 2)
            {
                string _tempName = "spTemp";
                DateTime _date = DateTime.Now;
                long _ticks = _date.Ticks;
                return _tempName + _ticks.ToString() + @"." + _Extn;
            }
            else return "";
        }
        public string OpenInTemp(byte[] Oj, string Extn)
        {
            // A rooted path left by an earlier save is replaced with a fresh name, so each such
            // call writes a new file; a bare name is reused.
            if (Functions.NoText(_TempFile) || Path.IsPathRooted(_TempFile))
            {
                _TempFile = GetTempFileName(Extn);
            }
            if (Functions.NoText(_TempFile)) return "";
            _TempFile = SaveBytesToFile(Oj, GetAppTempPath(), _TempFile);
            return _TempFile;
        }
        public void OpenFile(spFileType Tp, ref object Oj)
        {
            if (Oj is byte[])
            {
                string _file = GetTempFileName(Tp);
                // Types without a usable extension (such as All) return without writing anything.
                if (Functions.NoText(_file)) return;
                _file = SaveBytesToFile((byte[])Oj, GetAppTempPath(), _file);
                switch (Tp)
                {
                    case spFileType.Excel:
                        OpenExcelFile(_file, ref Oj);
                        break;
                    case spFileType.Word:
                        OpenWordFile(_file, ref Oj);
                        break;
                    default:
                        OpenOtherFile(_file, ref Oj);
                        break;
                }
            }
        }

        #region ReadTextFileTools

        public string ReadTextFile(string Lc)
        {
            return Functions.ReadTextFile(Lc);
        }
        #endregion
        #region Saveing
        public void OpenOtherFile(string Pth, ref object Rt)
        {
            // Hands the path to Process.Start; Rt is not used.
            System.Diagnostics.Process.Start(Pth);
        }
        #endregion

        #region SetValueForImage
        public void SetValueForImage(EnterImageData Pc, object Rt)
        {
            // Arrays of length 0 or 1 count as no file and clear the picture. The icon comes from
            // the shared ExternalValues.FileTools instance, keyed by the picker's FileType.
            if (Rt is byte[] && ((byte[])Rt).Length > 1)
            {
                Pc.BackImg = ExternalValues.FileTools.GetFileTypeImage((spFileType)Pc.FileType);
                Pc.RelatedValue = Rt;
            }
            else Pc.BackImg = null;
        }

        public byte[] FileToByteArrey(string tempFile)
        {
            byte[] PicBytes = null;
            // Returns null when the file does not exist.
            if (File.Exists(tempFile)) PicBytes = File.ReadAllBytes(tempFile);
            return PicBytes;
        }
        #endregion
        #region Supported Files
        public Image GetFileTypeImage(spFileType Tp)
        {
            switch (Tp)
            {
                case spFileType.All:
                    return Resources.Pic057;
                case spFileType.PDF:
                    return Resources.Pic054;
                case spFileType.Excel:
                    return Resources.Pic055;
                case spFileType.Word:
                    return Resources.Pic056;
            }
            // Types other than All, PDF, Excel and Word share this fallback icon.
            return ProgramIcons.ViewImage;
        }

        public List<spSupportedFile> SupportedFiles
        {
            get
            {
                // Built on first access only; later changes to ProgramProperties.SupportedFile are
                // not picked up.
                if (_SupportedFiles == null)
                {
                    _SupportedFiles = new List<spSupportedFile>();

                    foreach (spFileType _FileType in ProgramProperties.SupportedFile)
                    {
                        _SupportedFiles.Add(new spSupportedFile(_FileType, GetFileViewText(_FileType), GetFileExtensions(_FileType), FileTypeNeedTranslate(_FileType)));
                    }
                }
                return _SupportedFiles;
            }
        }
        public string GetFileViewText(spFileType Tp)
        {
            switch (Tp)
            {
                case spFileType.All:
                    return "ملفات مدعومة";
            }
            // Only All has a fixed Arabic label; every other type shows its enum name.
            return Tp.ToString();
        }
        public bool FileTypeNeedTranslate(spFileType Tp)
        {
            switch (Tp)
            {
                case spFileType.Image:
                case spFileType.All:
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Builds a dialog filter pattern: Excel gives "*.xls;*.xlsx;*.xlsm", All gives "*.*", and
        /// a type with no extensions gives "".
        /// </summary>
        public string GetFileExtensionsAsText(spFileType Tp)
        {
            string _ret = "";
            foreach (string _textIn in GetFileExtensions(Tp))
            {
                if (_ret.Length > 0) _ret += ";";
                _ret = _ret + "*." + _textIn;
            }
            return _ret;
        }
        public void PrepareForFile(EnterImageData Pc, OpenFileDialog Dg, Control Bt)
        {
            ImageForFile probImage = new ImageForFile(Pc, Dg, Bt);
        }
        /// <summary>
        /// Order matters, because GetTempFileName takes the first entry as the default extension.
        /// </summary>
        public List<string> GetFileExtensions(spFileType Tp)
        {
            List<string> _ret = new List<string>();
            switch (Tp)
            {
                case spFileType.All:
                    _ret.Add("*");
                    break;
                case spFileType.Excel:
                    _ret.Add("xls");
                    _ret.Add("xlsx");
                    _ret.Add("xlsm");
                    break;
                case spFileType.Word:
                    _ret.Add("doc");
                    _ret.Add("docx");
                    _ret.Add("docm");
                    break;
                case spFileType.PDF:
                    _ret.Add("pdf");
                    break;
                case spFileType.Image:
                    _ret.Add("png");
                    _ret.Add("jpg");
                    _ret.Add("jpeg");
                    _ret.Add("gif");
                    _ret.Add("tif");
                    _ret.Add("bmp");
                    break;
                case spFileType.Zip:
                    _ret.Add("zip");
                    break;
                case spFileType.Rar:
                    _ret.Add("rar");
                    break;
                case spFileType.FastReport:
                    _ret.Add("frx");
                    break;
            }
            return _ret;
        }
        #endregion
    }
}
