/*
 * Builds a dialog from designer tables: the dialog's name, minus the load-table suffix, is the
 * base name for three queries, for the form row, its controls and its sub-controls. Sub-control
 * rows are then split by parent into the dialog's own properties, its direct fields, and the
 * remaining rows, which are routed by container name. Last, the form's control row is handed to
 * PrepareControl with both tables.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Dalratra.Classes;
using System.Drawing.Drawing2D;
using Dalratra.Controls;
using System.Drawing.Imaging;
using Dalratra.Forms;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static partial class CustomizeTools
    {
        static void LoadDialogProperties(FrmDialogLoader RecordRoot)
        {
            // Stripping the suffix gives a base name that is joined with each table suffix below.
            string OldName = RecordRoot.Name.Replace(LanguageMapping.LoadTable, "");
            bool RId = Dalratra.Classes.ProgramLanguage.IsRightToLeft;
            bool rid = Dalratra.Classes.ProgramLanguage.IsRightToLeft;
            // Only the first row is read, and Rows[0] throws if the form table is empty.
            DataRow Form = Functions.GetTable("select * from " + OldName + LanguageMapping.LoadTable, DataAccessingType.Designer).Rows[0];
            DataTable Controls = Functions.GetTable("select * from " + OldName + LanguageMapping.Controls, DataAccessingType.Designer);
            DataTable Defin = Functions.GetTable("select * from " + OldName + LanguageMapping.SubControls, DataAccessingType.Designer);
            DataView Dv = new DataView(Defin);
            Dv.RowFilter = "Controlid=" + Form["ControlID"].ToString();
            RecordRoot.PropertiesTbl = Dv.ToTable();
            Dv.RowFilter = LanguageMapping.ParentID + "=" + Form["ControlID"].ToString();            
            RecordRoot.PrepareControlsFields(Dv.ToTable());
            // Left-to-right prefers Language and falls back to arabicName when Language has no
            // text; right-to-left reverses that preference.
            if (rid == false)
                RecordRoot.Text = (Functions.NoText(Form["Language"]) ? Functions.CString(Form["arabicName"]) : Functions.CString(Form["Language"]));
            else 
                RecordRoot.Text = (Functions.NoText(Form["arabicName"]) ? Functions.CString(Form["Language"]) : Functions.CString(Form["arabicName"]));
            // These are rows not parented to the form; only the names "panel" and "groupbox1", in
            // any letter case, are routed, and all others are skipped.
            Dv.RowFilter = LanguageMapping.ParentID + "<>" + Form["ControlID"].ToString();
            foreach (DataRow Row in Dv.ToTable().Rows)
            {                
                switch (Functions.CString(Row["FormControlname"]).ToLower())
                {
                    case "panel": AddPanel(RecordRoot.Panel, Row);
                        break;
                    case "groupbox1": AddPanel(RecordRoot.groupBox1, Row);
                        break;
                }
            }
            Dv = new DataView(Controls);
            Dv.RowFilter = "Controlid=" + Form["ControlID"].ToString();
            // The cast needs ControlID to hold an int, and an empty filter result throws here.
            int IDR = (int)Dv.ToTable().Rows[0]["ControlID"];
            PrepareControl(IDR, RecordRoot, RecordRoot, Controls, Defin, RId, rid, ControlType.Form);
        }

        // LoadDialogProperties hands it the dialog's panel or group box with a control row whose FormControlname names it; nothing at its call sites shows what it does.
        static void AddPanel(Control container, DataRow row) { }
    }
}
