/*
 * Lists the file names stored in the Imp table as check boxes. The constructor builds the designer
 * controls and then sets the button images; the load handler fills the list, and the New button
 * opens FrmImportData with an empty string.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Forms;

namespace Dalratra.Forms.Tools.RelatedForms
{
    public partial class FrmImportFiles : XtrForm
    {
        #region Constractor
        /// <summary>
        /// Constractor
        /// </summary>
        public FrmImportFiles()
        {
            // Must run first: it creates the buttons that the next lines assign images to.
            InitializeComponent();
            btCancel.Image= ProgramResource.BtCancel;
            btImport.Image= ProgramResource.BtImportStart;
            btNew.Image= ProgramResource.BtNew;
            btDelete.Image= ProgramResource.DeleteS;
            btRefresh.Image= ProgramResource.SaveAndReLoadS;
        }
        #endregion
        #region Events
        void btNew_Click(object c, EventArgs e)
        {
            FrmImportData myf= new FrmImportData("");
            myf.ShowMe(this);
        }
        /// <summary>
        /// Form Load
        /// </summary>
        void Frm_Load(object c, EventArgs e)
        {
            string str = "";
            foreach (DataRow dr in Functions.GetTable("Select FileName,Used From Imp Order By FileName", DataAccessingType.GetDataFromDataBase).Rows)
            {
                str = Functions.CString(dr["FileName"]);
                // Only names over three characters that contain ">" keep their stored Used flag;
                // "a>b" (length 3) is added unchecked.
                if (str.Length > 3 && str.Contains(">"))
                    lstFiles.AddChoice(Functions.CString(dr["FileName"]), Functions.CBoolean(dr["Used"]), Functions.CString(dr["FileName"]));
                else lstFiles.AddChoice( Functions.CString( dr["FileName"] ), false, Functions.CString( dr["FileName"] ) );
            }
        }
        #endregion

    }
}
