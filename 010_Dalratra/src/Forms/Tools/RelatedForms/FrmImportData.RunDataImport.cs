/*
 * Imports data on the UI thread: it shows a progress bar, inserts the dataset from
 * BuildImportDataSet, and then, for each ImportTable35 row whose ImpCod matches a PrimaryTable
 * row, runs a command built from string-table text, before reporting and closing the form.
 */
using Dalratra.Classes;

namespace Dalratra.Forms.Tools.RelatedForms
{
    public partial class FrmImportData : Dalratra.Controls.Forms.XtrForm
    {
        private void RunDataImport(object sender, System.EventArgs e) {
            loadingProgressBar.Visible = true;
            // Refresh repaints now so the progress bar shows before the blocking work starts.
            Refresh();
            System.Threading.Thread.Sleep(500);
            Dalratra.Classes.DatabaseVoids.InsertIntoDataBase(BuildImportDataSet());
            if (!Dalratra.Classes.Functions.NoText(ImportTable35) && !Dalratra.Classes.Functions.NoText(PrimaryTable))
            {
                System.Data.DataView dv = new System.Data.DataView(PrimaryTable);
                
                foreach (System.Data.DataRow dr in ImportTable35.Rows)
                {

                    // The filter is rebuilt for each row, appending that row's ImpCod to
                    // string-table text.
                    dv.RowFilter = StringResources.StringTable.GetString2(186942) + Dalratra.Classes.Functions.CString(dr["ImpCod"]);

                    // A filtered count above zero means PrimaryTable holds this code; single
                    // quotes in the code are doubled inside the command text.
                    if (dv.ToTable().Rows.Count > 0)
                        Dalratra.Classes.Functions.ExcuteThis(StringResources.StringTable.GetString2(765450) +
                            Dalratra.Classes.Functions.CString(dr["ImpCod"]).Replace("'", "''") + StringResources.StringTable.GetString2(1378));
                }
            }
            Dalratra.Classes.Functions.MsgBox("Done");
            
            // Closing happens only after the message box is dismissed.
            Close();
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
