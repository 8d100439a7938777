/*
 * Opens the file held in a clicked grid cell when that cell's column is flagged as an attachment,
 * and does nothing for clicks on other columns.
 */
using System.Data.SqlClient;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Classes.Database;
using TALNEVAN.EmployeeController;
namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    /// <summary>
    /// توابع محاسباتی و پردازشی جدول
    /// </summary>
    public static partial class XtrGridTools
    {
        public static void CheckClickedCell(Dalratra.Controls.XtraControls.XtrGrid.xGrid Tv,int Fw,int Rw)
        {
            // The is check guards the cast, so columns with missing or other column information
            // are skipped.
            if(Tv.Cols[Fw].ColInformation is XtrColInformations &&
                ((XtrColInformations)Tv.Cols[Fw].ColInformation).ColType ==
                XtrColType.Attachment)
            {
                //خواندن فایل موردنظر
                spFilesTools f = new spFilesTools();
                f.OpenSaveFile(Tv.Cells[Rw, Fw].Value);
            }
        }
    }
}
