/*
 * Rebuilds groups of ribbon buttons on the main form from database tables. Each loader clears its
 * target group, runs one query, adds one control per returned row and then shows the group only
 * when it ended up with content. Designed reports are filtered by the current user and built
 * through CreateCommandControl, while the other loaders create ObdavoButton instances directly
 * with a fixed command type and images. Because every loader clears before adding, calling it
 * again replaces that group's buttons instead of stacking duplicates.
 */
using System.Data;
using System.Management;
using System.Windows.Forms;
using System.Windows.Forms.Design;
 namespace Dalratra.Classes {
    public partial class DatabaseOperations
    {
        /// <summary>
        /// Fills the custom reports group with the current user's designed reports, one control per
        /// GrCustomReports row.
        /// </summary>
        public static void LoadDesignedReports()
        {
            // The user number is appended to the SQL text, and rows come back ordered by group
            // number and then item number, which is the order the controls are added in.
            DataTable oCustomReports = Functions.GetTable("SELECT * FROM GrCustomReports WHERE gruserno=" + Statics.CurrentUser + " ORDER BY FldGroupNo, FldNumber", DataAccessingType.UserAccessingType);
            // Clearing after the query but before any adds means a failed row build still leaves
            // the group emptied of its previous controls.
            Launcher.ProgramEntry.MainForm.GrCustomReports.Controls.Clear();
            string FooTerm = Translator.Term("Footers");

            DataView oView = new DataView(oCustomReports);
            oView.Sort = "FldGroupNo";
            foreach (DataRow dr in oView.Table.Rows)
            {
                        // Column names tell CreateCommandControl where to read each row's name and
                        // icon, and the translated "Footers" term is passed with every row.
                        Control Obdavo_Butn=CreateCommandControl(dr,oCustomReports,"FldGrName","FldIconName",Dalratra.Controls.Ribbon.CommandType.GeneralAdministration,
                            ProgramIcons.Picture007,ProgramIcons.FnOperation,FooTerm,"");
               // A null result from CreateCommandControl adds nothing, so such a row simply gets
               // no button.
               if(Obdavo_Butn!=null) 
                   Launcher.ProgramEntry.MainForm.GrCustomReports.Controls.Add(Obdavo_Butn);
            }
            // Visibility follows the number of controls actually added, not the row count, so rows
            // that produced no control can leave the group hidden.
            Launcher.ProgramEntry.MainForm.GrCustomReports.Visible = (Launcher.ProgramEntry.MainForm.GrCustomReports.Controls.Count > 0);
           
        }
        /// <summary>
        /// Adds one ExpensesDistribution button per RsExpensesDistribution row to its ribbon group.
        /// </summary>
        public static void LoadExpensesDistribution()
        {
            Launcher.ProgramEntry.MainForm.RbExpensesDistribution.Controls.Clear();
            // Every row is loaded, with no user filter, through the reports access type.
            DataTable oReceipts = Functions.GetTable("SELECT * FROM RsExpensesDistribution", DataAccessingType.ReportsAccessingType);
            for (int i = 0; i < oReceipts.Rows.Count; i++)
            {
                Dalratra.Controls.Ribbon.ObdavoButton oButton = new Dalratra.Controls.Ribbon.ObdavoButton();
                oButton.CommandType = Dalratra.Controls.Ribbon.CommandType.ExpensesDistribution;
                oButton.ImageLarge = Dalratra.Properties.Resources.Pic138;
                oButton.ImageOriginal = Dalratra.Properties.Resources.Pic138;
                // RsName is both the command the button carries and its label, so two rows with
                // the same name give two buttons running the same command.
                oButton.MyCommand = oReceipts.Rows[i]["RsName"].ToString();
                if (!ProgramLanguage.IsSecondLang)
                {
                    oButton.Label = oReceipts.Rows[i]["RsName"].ToString();
                }
                else
                {
                    oButton.Label = oReceipts.Rows[i]["RsName"].ToString();
                    if (oButton.Label == ""){oButton.Label = oReceipts.Rows[i]["RsName"].ToString();}
                }
                Launcher.ProgramEntry.MainForm.RbExpensesDistribution.Controls.Add(oButton);
            }
            // Visibility here follows the row count, which equals the number of buttons added, so
            // zero rows hides the group.
            Launcher.ProgramEntry.MainForm.RbExpensesDistribution.Visible = (oReceipts.Rows.Count > 0);
        }
        /// <summary>
        /// Same pattern as the expenses loader, reading RsManufatureBills and tagging buttons as
        /// ManufatureBill.
        /// </summary>
        public static void LoadManufactureBills()
        {
            Launcher.ProgramEntry.MainForm.RbManufatureBills.Controls.Clear();
            DataTable oReceipts = Functions.GetTable("SELECT * FROM RsManufatureBills", DataAccessingType.ReportsAccessingType);
            for (int i = 0; i < oReceipts.Rows.Count; i++)
            {
                Dalratra.Controls.Ribbon.ObdavoButton oButton = new Dalratra.Controls.Ribbon.ObdavoButton();
                oButton.CommandType = Dalratra.Controls.Ribbon.CommandType.ManufatureBill;
                // The large and original images come from two different icons, unlike the expenses
                // buttons, which use one picture for both.
                oButton.ImageLarge = ProgramIcons.ManufaturingForm;
                oButton.ImageOriginal = ProgramIcons.ManufaturingFormS;
                oButton.MyCommand = oReceipts.Rows[i]["RsName"].ToString();
                if (!ProgramLanguage.IsSecondLang)
                {
                    oButton.Label = oReceipts.Rows[i]["RsName"].ToString();
                }
                else
                {
                    oButton.Label = oReceipts.Rows[i]["RsName"].ToString();
                    if (oButton.Label == ""){oButton.Label = oReceipts.Rows[i]["RsName"].ToString();}
                }
                Launcher.ProgramEntry.MainForm.RbManufatureBills.Controls.Add(oButton);
            }
            Launcher.ProgramEntry.MainForm.RbManufatureBills.Visible = (oReceipts.Rows.Count > 0);
        }
        /// <summary>
        /// Same pattern again for RsServicesBills, filling GrServicesBills with ServicesBill
        /// buttons.
        /// </summary>
        public static void LoadServicesBills()
        {
            Launcher.ProgramEntry.MainForm.GrServicesBills.Controls.Clear();
            DataTable oReceipts = Functions.GetTable("SELECT * FROM RsServicesBills", DataAccessingType.ReportsAccessingType);
            for (int i = 0; i < oReceipts.Rows.Count; i++)
            {
                Dalratra.Controls.Ribbon.ObdavoButton oButton = new Dalratra.Controls.Ribbon.ObdavoButton();
                oButton.CommandType = Dalratra.Controls.Ribbon.CommandType.ServicesBill;
                oButton.ImageLarge = Dalratra.Properties.Resources.Pic019;
                oButton.ImageOriginal = Dalratra.Properties.Resources.Pic020;
                oButton.MyCommand = oReceipts.Rows[i]["RsName"].ToString();
                if (!ProgramLanguage.IsSecondLang)
                {
                    oButton.Label = oReceipts.Rows[i]["RsName"].ToString();
                }
                else
                {
                    oButton.Label = oReceipts.Rows[i]["RsName"].ToString();
                    if (oButton.Label == ""){oButton.Label = oReceipts.Rows[i]["RsName"].ToString();}
                }
                Launcher.ProgramEntry.MainForm.GrServicesBills.Controls.Add(oButton);
            }
            Launcher.ProgramEntry.MainForm.GrServicesBills.Visible = (oReceipts.Rows.Count > 0);
        }
        /// <summary>
        /// Same pattern for RsCHrDaysOff, filling GrCHrForms.
        /// </summary>
        public static void LoadCHrDaysOff()
        {
            Launcher.ProgramEntry.MainForm.GrCHrForms.Controls.Clear();
            DataTable oReceipts = Functions.GetTable("SELECT * FROM RsCHrDaysOff", DataAccessingType.ReportsAccessingType);
            // A null table returns right after the group was cleared, so the group stays empty and
            // its Visible value is left as it was.
            if(oReceipts==null) return;    
            for (int i = 0; i < oReceipts.Rows.Count; i++)
            {
                Dalratra.Controls.Ribbon.ObdavoButton oButton = new Dalratra.Controls.Ribbon.ObdavoButton();
                // These buttons carry the SalarySlip command type, so whatever handles that type
                // receives each row's RsName as the command.
                oButton.CommandType = Dalratra.Controls.Ribbon.CommandType.SalarySlip;
                oButton.ImageLarge = Dalratra.Properties.Resources.Pic068;
                oButton.ImageOriginal = Dalratra.Properties.Resources.Pic068;
                oButton.MyCommand = oReceipts.Rows[i]["RsName"].ToString();
                if (!ProgramLanguage.IsSecondLang)
                {
                    oButton.Label = oReceipts.Rows[i]["RsName"].ToString();
                }
                else
                {
                    oButton.Label = oReceipts.Rows[i]["RsName"].ToString();
                    if (oButton.Label == ""){oButton.Label = oReceipts.Rows[i]["RsName"].ToString();}
                }
                Launcher.ProgramEntry.MainForm.GrCHrForms.Controls.Add(oButton);
            }
            // Reached only when the table is not null, so the group is shown only if at least one
            // button was added.
            Launcher.ProgramEntry.MainForm.GrCHrForms.Visible = (oReceipts.Rows.Count > 0);
        }
    }
}
