/*
 * Builds or updates database objects and settings from XML templates kept in the program's Jobs
 * Builder folder. On load each template file adds its data_export node to CmbName, and choosing a
 * template fills VObs with one row per object under tools and Flw with one OptionControl per entry
 * under options. After a database is picked and Start is pressed, a 300 ms timer runs one job per
 * tick through RunJob: first the grid rows in order, then the option controls. The counter CurJ,
 * the connection Cnn and the progress bar Pg are shared across these ticks. ShowMe reports whether
 * a build was started.
 */
using System;
using System.Linq;
using System.IO;
using TransactionsController.Controls;
using System.Xml;
using TransactionsController.Classes;
using System.Windows.Forms;
namespace TransactionsController.Forms
{
    public partial class FrmJobsBuilder : SpForm
    {
        /// <summary>
        /// Set to true as soon as a build starts, whether or not it finishes; ShowMe returns it.
        /// </summary>
        bool Rt = false;
        /// <summary>
        /// Guards Tmr_Tick against running again while a previous tick is still busy, for example
        /// while a message box keeps the message loop and the timer alive.
        /// </summary>
        bool InWork = false;

        int CurOb = 0;
        /// <summary>
        /// Result of the database picker; Boolean marks a selection, Value1 is shown in LpDb and
        /// Value2 is passed to SpSQLConnection.
        /// </summary>
        TowStringsIntBoolean Db = new TowStringsIntBoolean("", "", false, 0);
        /// <summary>
        /// Index of the next job: values below VObs.Rows.Count are object rows, the next
        /// Flw.Controls.Count values are options, and the value after those finishes the run.
        /// </summary>
        int CurJ = 0;

        SpSQLConnection Cnn = null;
        public FrmJobsBuilder()
        {
            InitializeComponent();
            Tmr = new Timer();
            Tmr.Interval = 300;
            Tmr.Tick += new EventHandler(Tmr_Tick);
            // Templates are checked and loaded on Shown, after Load has filled CmbName, so the
            // form can close at once when none were found.
            Shown += new EventHandler(FrmJobsBuilder_Shown);

            CmbName.SelectedIndexChanged += new EventHandler(CmbName_SelectedIndexChanged);
        }

        void CmbName_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadTemplate((XmlNode)CmbName.Value);
        }

        void FrmJobsBuilder_Shown(object sender, EventArgs e)
        {
            if (CmbName.Items.Count < 1)
            {
                Functions.MsgBox("No Templates Found , Can Not Continue");
                Close();
                return;
            }
            LoadTemplate((XmlNode)CmbName.Value);
        }
        void Tmr_Tick(object sender, EventArgs e)
        {
            // A tick that arrives while a job is still running is dropped, not queued.
            if (InWork) return;
            InWork = true;
            try
            {
                RunJob();
            }
            catch (Exception Ex)
            {
                // On failure the run stops without advancing CurJ, and Start is enabled again; a
                // new Start resets CurJ to 0.
                Tmr.Stop();
                InWork = false;
                BtStart.Enabled = true;
                Functions.MsgBox(Ex.Message);
                return;
            }
            CurJ++;
            Pg.Value = CurJ;
            InWork = false;
        }
        public bool ShowMe()
        {
            ShowMe(true);
            return Rt;
        }

        private void FrmJobsBuilder_Load(object sender, EventArgs e)
        {
            // LoadGeneralsTools must run before any template is loaded, because LoadObjects writes
            // into the grid columns by name.
            string pt = ProgramProperties.Location + "Jobs Builder";
            LoadGeneralsTools();
            if (Directory.Exists(pt))
            {
                foreach (string f in Directory.GetFiles(pt))
                {
                    LoadXML(f);
                }
            }
        }

        void LoadXML(string Lc)
        {
            try
            {
                XmlDocument d = new XmlDocument();
                d.XmlResolver = null;

                d.Load(Lc);
                // Only a top-level data_export element counts, and only its properties child adds
                // it to CmbName; a file that fails to load or parse adds nothing.
                foreach (XmlNode x in d.ChildNodes)
                {
                    if (x.Name.ToLower() == "data_export")
                    {
                        foreach (XmlNode h in x.ChildNodes)
                        {
                            switch (h.Name.ToLower())
                            {
                                case "properties": LoadProperties(h, x); break;
                            }
                        }
                    }
                }
            }
            catch 
            { 
            }
        }


        void LoadProperties(XmlNode Xl, XmlNode Xp)
        {
            string e = "", ar = "";
            foreach (XmlNode cur in Xl.ChildNodes)
            {
                switch (cur.Name.ToLower())
                {
                    case "namear": ar = cur.InnerText; break;
                    case "nameen": e = cur.InnerText; break;
                }
            }
            // English prefers nameen and falls back to namear, and Arabic does the reverse; any
            // other language adds no item.
            switch (ProgramProperties.CurrentLanguage)
            {
                case ProgramLanguage.English: CmbName.AddItem(Xp, Functions.NoValue(e) ? ar : e); break;
                case ProgramLanguage.Arabic: CmbName.AddItem(Xp, Functions.NoValue(ar) ? e : ar); break;
            }
        }

        private void BtClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtStart_Click(object sender, EventArgs e)
        {
            if (!CanStartBuild()) return;
            BtStart.Enabled = false;
            Rt = true;
            StartBuid();
        }

        bool CanStartBuild()
        {
            if (!Db.Boolean)
            {
                Functions.MsgBox("Please Select Database");
                return false;
            }
            return true;
        }

        void StartBuid()
        {
            CurJ = 0;
            // One step per object row and per option, plus 2. For 3 rows and 2 options the maximum
            // is 7: ticks 0–4 run jobs, tick 5 ends the run, and the final Pg.Value of 6 stays
            // within range.
            Pg.Maximum = VObs.Rows.Count + Flw.Controls.Count + 2;
            LpS.Visible = Pg.Visible = true;
            try
            {
                // If the connection cannot be created, the message is shown and the timer never
                // starts.
                Cnn = new SpSQLConnection(Db.Value2);
            }
            catch(Exception Ex)
            {
                Functions.MsgBox(Ex.Message);
                return;
            }
            Tmr.Start();
        }
        private void BtSetDB_Click(object sender, EventArgs e)
        {
            // Db is replaced by whatever the dialog returns, so Start checks only the latest
            // choice.
            Db = new FrmShareData().ShowMe("",false,false);
            if (Db.Boolean)
            {
                LpDb.Text = Db.Value1;
            }
          
        }
        /// <summary>
        /// Adds the four text columns ID, Text, Type and Script and the Rebuild checkbox column
        /// that the loaders and RunJob address by name.
        /// </summary>
        void LoadGeneralsTools()
        {
            VObs.Columns[VObs.Columns.Add("ID", Translator.Term("Object Name"))].Width = 150;
            VObs.Columns[VObs.Columns.Add("Text", Translator.Term("Description"))].Width = 150;
            VObs.Columns[VObs.Columns.Add("Type", Translator.Term("Object Type"))].Width = 150;
            VObs.Columns[VObs.Columns.Add("Script", Translator.Term("Object Script"))].Width = 150;

            DataGridViewCheckBoxColumn cc = new DataGridViewCheckBoxColumn();
            cc.Name = "Rebuild";
            cc.HeaderText = Translator.Term("Rebuild On Update");
            cc.Width = 150;
            VObs.Columns.Add(cc);
        }
        void LoadTemplate(XmlNode Xm)
        {
            // Clears the previous template first so switching templates does not mix rows or
            // options.
            VObs.Rows.Clear();
            Flw.Controls.Clear();
            foreach (XmlNode c in Xm.ChildNodes)
            {
                switch (c.Name.ToLower())
                {
                    case "tools": LoadObjects(c); break;
                    case "options": LoadOptions(c); break;
                }
            }
        }

        void LoadOptions(XmlNode Xt)
        {
            OptionControl cu;
            foreach (XmlNode z in Xt.ChildNodes)
            {
                cu = new OptionControl();
                // Controls are added in file order, and that order becomes the order in which
                // RunJob saves them.
                Flw.Controls.Add(cu);
                foreach (XmlNode c in z.ChildNodes)
                {
                    switch (c.Name.Trim().ToLower())
                    {
                        case "type": cu.MyType = (int)Functions.Val(c.InnerText) ; break;
                        case "en": cu.Ln0 = c.InnerText; break;
                        case "ar": cu.Ln1 = c.InnerText; break;
                        case "condition": cu.ExcuteCondition = c.InnerText;break;
                        case "execute": cu.AddExecQry(c.InnerText);break;

                        case "termsar": cu.MyTerms.LoadFromXML(c, ProgramLanguage.Arabic); break;
                        case "termsen": cu.MyTerms.LoadFromXML(c, ProgramLanguage.English); break;
                        case "saveintable": cu.DataSource = c.InnerText; break;
                        case "idfield": cu.IDField.Name = c.InnerText; break;
                        case "idtype": cu.IDField.Value = (int)Functions.Val(c.InnerText); break;
                        case "fields": cu.AddFields(c); break;
                        case "autofillid": cu.AddAutoIDValues(c); break;
                      }
                }
                // Called only after every child of the entry has been read into the control.
                cu.PrepareMe();
            }
        }
        void LoadObjects(XmlNode Xt)
        {
            string ev = Translator.Term("Yes"), nv =  Translator.Term("No");
            string e = "", ar = "";
            int rw;
            foreach (XmlNode x in Xt.ChildNodes)
            {
                e = ""; ar = "";
                rw = VObs.Rows.Add();
                // Row headers number the objects from 1.
                VObs.Rows[rw].HeaderCell.Value = (rw + 1).ToString();
                VObs["ID", rw].Value = x.Name;
                foreach (XmlNode c in x.ChildNodes)
                {
                    switch (c.Name.ToLower())
                    {
                        case "type":
                            // Only codes 0, 2 and 3 set a type; any other code leaves Type empty,
                            // and RunJob then skips the row.
                            switch((int)Functions.Val(c.InnerText))
                            {
                                case 0: VObs["Type", rw].Value = "Table"; break;
                                case 2: VObs["Type", rw].Value = "Function"; break;
                                case 3: VObs["Type", rw].Value = "Procedure"; break;
                                default:break;
                            }
                            break;
                        // Any value above zero ticks Rebuild On Update.
                        case "droponupdate": VObs["Rebuild", rw].Value = Functions.Val(c.InnerText) > 0; break;
                        case "en": e = c.InnerText; break;
                        case "ar": ar = c.InnerText; break;
                        case "buildstatement":
                            VObs["Script", rw].Value = c.InnerText;
                            break;
                    }
                }
                // Arabic shows the ar text, and every other language shows the en text.
                switch (ProgramProperties.CurrentLanguage)
                {
                    case ProgramLanguage.Arabic: VObs["Text", rw].Value =ar; break;
                    default: VObs["Text", rw].Value = e; break;
                }
            }
        }
    
        void RunJob()
        {
            if (CurJ < VObs.Rows.Count)
            {
                string ob = Functions.CString(VObs["ID", CurJ].Value);
                LpS.Text = Translator.Term("Check Object") + " : " + ob;
                string qr = Functions.CString(VObs["Script", CurJ].Value);
                string tp = Functions.CString(VObs["Type", CurJ].Value);
                bool Rn = Functions.CBoolean(VObs["Rebuild", CurJ].Value);
                // Rows missing a name, script or type are counted as done without touching the
                // database.
                if (ob.Length > 0 && qr.Length > 0 && tp.Length > 0)
                {
                    // Single quotes in the name are doubled before it is placed inside the SQL
                    // string literal.
                    if (Cnn.GetNumber("Select Count(*) From sysobjects where name='" + ob.Replace("'", "''") + "'") > 0)
                    {
                        // An existing object is dropped as "Drop <Type> <name>" (for example "Drop
                        // Procedure X") and rebuilt only when Rebuild is ticked; otherwise it is
                        // left as it is and its script is not run.
                        if (Rn)
                        {
                            Cnn.Execute("Drop " + tp +" "+ ob);
                        }
                        else
                        {
                            return;
                        }
                    }
                    Cnn.Execute(qr);
                }
            }
            else
            {
                // Maps CurJ past the object rows onto Flw: with 3 rows, CurJ 3 is option 0.
                int inx = CurJ - VObs.Rows.Count;
                if (inx < Flw.Controls.Count)
                {
                    LpS.Text = Translator.Term("Set Option") + " : " + Flw.Controls[inx].Text;
                    ((OptionControl)Flw.Controls[inx]).SaveMe(Cnn);
                }
                else ImportDone();
            }
        }
        /// <summary>
        /// Reached on the tick after the last option; stopping the timer before Close keeps further
        /// ticks from running after the form is gone.
        /// </summary>
        void ImportDone()
        {
            Functions.MsgBox("Mission Done Successfully");
            Tmr.Stop();
            Close();
        }
        void ImportObject(int Ix)
        {
        }

        void SetOption(int Ix)
        {
           
        }
    }
}
