/*
 * ImageForFile attaches file-attachment handling either to one column of an XtrEnterDataGrid or to
 * an EnterImageData control; the constructor chosen decides which set of handlers is wired. In
 * grid mode the column's ellipsis button loads a chosen file's bytes into the cell, and
 * context-menu items save those bytes to disk or pass them to spFilesTools.OpenFile. In control
 * mode an add button fills RelatedValue and the type icon, and the control's own context menu gets
 * Save and Open. In both modes a FileSaved event from spFilesTools reads the saved file back into
 * RelatedValue. The file also holds spSupportedFile, a record of one file type, and Err, a static
 * error flag that is cleared on read.
 */
#region Using directives

using System;
using System.Collections.Generic;
using Dalratra.Controls.EnterDataXtra;
using System.IO;
using Dalratra.Controls.EnterData;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using TALNEVAN.EmployeeController;

#endregion

// 10021 - Перегрузка для работы с гридом
namespace Dalratra.Classes.Database
{
    public class ImageForFile
    {
        // Указатель на класс для работы с файлами
        private spFilesTools _FileTools;
        // Указатель на класс для работы с картинкой для файла
        private Dalratra.Controls.EnterData.EnterImageData enterImageData;
        // Указатель на файловый диалог
        private OpenFileDialog OpenDialog;
        // Указатель на кнопку добавления
        private Control AddNewFileButton;
        // Указатель на грид
        private XtrEnterDataGrid _Grid;
        // Имя поля
        private string _NameFld = "";
        // Тип открываемых файлов
        private spFileType _FileType = spFileType.All;

        /// <summary>
        /// Grid-mode constructor: builds its own open dialog filtered to _FTp and marks column _Fld
        /// as an attachment column.
        /// </summary>
        public ImageForFile(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid _Tv, string _Fld, spFileType _FTp)
        {
            _FileType = _FTp;
            OpenDialog = new OpenFileDialog();
            DatabaseVoids.AddFormateToDialogs(OpenDialog, ExternalValues.FileTools.GetFileExtensionsAsText(_FileType), ExternalValues.FileTools.FileTypeNeedTranslate(_FileType) ? ProgramLanguage.Term(ExternalValues.FileTools.GetFileViewText(_FileType)) : ExternalValues.FileTools.GetFileViewText(_FileType));
            _Grid = _Tv;
            _NameFld = _Fld;

            // The column's Tag must already hold an XtrColInformations, or the cast throws; the
            // changed object is stored back into the Tag afterwards.
            XtrColInformations CI = (XtrColInformations)_Grid.Cols[_NameFld].Tag;
            CI.ColType = XtrColType.Attachment;
            CI.BoolParametr1 = true;
            _Grid.Cols[_NameFld].Tag = CI;
            _Grid.iGridEllipsisButtonClick += new iGEllipsisButtonClickEventHandler(_Grid_iGridEllipsisButtonClick);
            // Save is added only when Ctnx is null or has no item keyed Save. Open is added only
            // for a specific file type, never for spFileType.All.
            if (_Grid.Ctnx == null || _Grid.Ctnx.Items.IndexOfKey("Save") < 0) _Grid.AddMenuItem("Save", "Save", true).Click += new EventHandler(mb_Cl);
            if (_FileType != spFileType.All && (_Grid.Ctnx == null || _Grid.Ctnx.Items.IndexOfKey("Open") < 0)) _Grid.AddMenuItem("Open", "Open", true).Click += new EventHandler(mop_Cl);
            _FileTools = new spFilesTools();
            _FileTools.FileSaved += new EventHandler(_FileTools_FileSaved);
        }

        void _FileTools_FileSaved(object sender, EventArgs e)
        {
            // The sender, converted with Functions.CString, is the file name read back into bytes;
            // in grid mode enterImageData is never set, so nothing happens.
            if (enterImageData != null) enterImageData.RelatedValue = _FileTools.FileToByteArrey(Functions.CString(sender));
        }

        void mop_Cl(object sender, EventArgs e)
        {
            // Without a current cell there is no row to read, so the menu action does nothing.
            if (_Grid.CurCell == null) return;
            object _A = _Grid.Cells[_Grid.CurCell.RowIndex, _NameFld].Value;
            // The cell value is copied into a local and passed by ref, so any value OpenFile puts
            // back is not written to the cell.
            _FileTools.OpenFile(_FileType, ref _A);
        }

        void mb_Cl(object sender, EventArgs e)
        {
            if (_Grid.CurCell == null) return;
            SaveFileDialog sfd = new SaveFileDialog();
            // The save dialog reuses the open dialog's filter, so both offer the same extensions.
            sfd.Filter = OpenDialog.Filter;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                object _A = _Grid.Cells[_Grid.CurCell.RowIndex, _NameFld].Value;
                // Only a byte array is written; any other cell value, such as null, is skipped
                // silently after the dialog closes.
                if (_A is byte[])
                {
                    _FileTools.SaveBytesToFile((byte[])_A, sfd.FileName, "");
                }
            }
        }

        void _Grid_iGridEllipsisButtonClick(object sender, iGEllipsisButtonClickEventArgs e)
        {
            // Ellipsis clicks in other columns are ignored.
            if (e.ColIndex != _Grid.Cols[_NameFld].Index) return;
            // Открываем диалог
            if (OpenDialog.ShowDialog() == DialogResult.OK)
            {
                // Сохраняем в базу. На этом наша работа окончена
                SaveInDB(e.RowIndex, OpenDialog.FileName);
            }
        }
        private void SaveInDB(int R, string FN)
        {
            // A missing file leaves the cell unchanged; otherwise the Tag gets the type's view
            // text and the Value gets the file's bytes.
            if (System.IO.File.Exists(FN))
            {
                _Grid.Cells[R, _NameFld].Tag = ExternalValues.FileTools.GetFileViewText(_FileType);
                _Grid.Cells[R, _NameFld].Value = Dalratra.Classes.Database.ExternalValues.FileTools.FileToByteArrey(FN);
            }
        }

        /// <summary>
        /// Control-mode constructor: takes the dialog and add button from the caller and wires them
        /// to the EnterImageData control.
        /// </summary>
        public ImageForFile(Dalratra.Controls.EnterData.EnterImageData _Pc, OpenFileDialog _Dg, Control _Bt)
        {
            enterImageData = _Pc;
            OpenDialog = _Dg;
            AddNewFileButton = _Bt;
            AddNewFileButton.Text = ProgramLanguage.Term("Add_file");
            // The filter is cleared first so that AddFormateToDialogs leaves only this type's
            // formats.
            OpenDialog.Filter = "";
            // FileType is narrowed through byte before the enum cast; if it is a wider integer,
            // only the low byte is kept, so 258 becomes 2.
            spFileType _FType = (spFileType)(byte)enterImageData.FileType;
            DatabaseVoids.AddFormateToDialogs(OpenDialog, ExternalValues.FileTools.GetFileExtensionsAsText(_FType), ExternalValues.FileTools.FileTypeNeedTranslate(_FType) ? ProgramLanguage.Term(ExternalValues.FileTools.GetFileViewText(_FType)) : ExternalValues.FileTools.GetFileViewText(_FType));
            AddNewFileButton.Click += new EventHandler(AddNewFileButton_Click);
            while (enterImageData.ContextMenuStrip.Items.Count > 1) enterImageData.ContextMenuStrip.Items.RemoveAt(1);
            enterImageData.ContextMenuStrip.Items.Add(ProgramLanguage.Term("Save")).Click += new EventHandler(enterImageData_Save);
            enterImageData.ContextMenuStrip.Items.Add(ProgramLanguage.Term("Open")).Click += new EventHandler(enterImageData_Open);
            _FileTools = new spFilesTools();
            _FileTools.FileSaved += new EventHandler(_FileTools_FileSaved1);
        }

        void _FileTools_FileSaved1(object sender, EventArgs e)
        {
            enterImageData.RelatedValue = _FileTools.FileToByteArrey(Functions.CString(sender));
        }

        void enterImageData_Open(object sender, EventArgs e)
        {
            // RelatedValue is passed by ref, so OpenFile can replace the control's stored value
            // directly.
            _FileTools.OpenFile((spFileType)(byte)enterImageData.FileType, ref enterImageData.RelatedValue);
        }

        void enterImageData_Save(object sender, EventArgs e)
        {
            // Saving needs bytes in RelatedValue; otherwise no dialog appears.
            if (enterImageData.RelatedValue is byte[])
            {
                spFileType _FType = (spFileType)(byte)enterImageData.FileType;
                SaveFileDialog sfd = new SaveFileDialog();
                DatabaseVoids.AddFormateToSaveDialogs(sfd, ExternalValues.FileTools.GetFileExtensionsAsText(_FType), ExternalValues.FileTools.FileTypeNeedTranslate(_FType) ? ProgramLanguage.Term(ExternalValues.FileTools.GetFileViewText(_FType)) : ExternalValues.FileTools.GetFileViewText(_FType));
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        string FN = sfd.FileName;
                        // Any failure while deleting or writing shows the Err_SaveFile message and
                        // stops.
                        if (System.IO.File.Exists(FN)) System.IO.File.Delete(FN);
                        System.IO.File.WriteAllBytes(FN, (byte[])enterImageData.RelatedValue);
                    }
                    catch (Exception)
                    {
                        Functions.MsgBox("Err_SaveFile");
                        return;
                    }
                }
            }
        }

        private void AddNewFileButton_Click(object sender, EventArgs e)
        {
            if (OpenDialog.ShowDialog() == DialogResult.OK)
            {
                if (System.IO.File.Exists(OpenDialog.FileName))
                {
                    // The bytes are stored first, then the picture is set to the icon for the
                    // control's file type, not to the file's content.
                    enterImageData.RelatedValue = Dalratra.Classes.Database.ExternalValues.FileTools.FileToByteArrey(OpenDialog.FileName);
                    enterImageData.Image = ExternalValues.FileTools.GetFileTypeImage((spFileType)(byte)enterImageData.FileType);
                }
            }

        }
    }

    /// <summary>
    /// Groups one supported file type with its display term, extensions and whether the term goes
    /// through translation.
    /// </summary>
    public struct spSupportedFile
    {
        public bool NeedTranslate;
        public spFileType FileType;
        public string FileTerm;
        public List<string> FileExtensions;
        public spSupportedFile(spFileType _FileType, string _FileTerm, List<string> _FileExtensions, bool _NeedTranslate)
        {
            FileType = _FileType;
            FileTerm = _FileTerm;
            FileExtensions = _FileExtensions;
            NeedTranslate = _NeedTranslate;
        }
    }

    public static class Err
    {
        private static string ErrorMsg = "";
        private static bool IsError = false;
        public static void SetError(string Msg)
        {
            ErrorMsg = Msg;
            // A message of zero or one character leaves IsError false; a null message throws on
            // Length.
            IsError = (Msg.Length > 1);
        }
        /// <summary>
        /// Reading returns the flag and resets both fields, so a second read right after returns
        /// false.
        /// </summary>
        public static bool GetAndClearErrorState
        {
            get
            {
                bool IE = IsError;
                IsError = false;
                ErrorMsg = "";
                return IE;
            }
        }
    }
}
