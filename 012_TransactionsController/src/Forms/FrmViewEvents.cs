/*
 * Lists event log files from a per-service folder under the program location and shows the entries
 * of the chosen file. ShowMe must run first: it adds the columns, fills the service combo, loads
 * the file list and only then hooks the combo change handler. ReLoadData fills Ims with file paths
 * keyed by a date read from each file name and sorted with SortDesc. Selecting a file runs
 * LoadCurItem, which splits its text into entries keyed by time of day and fills Lv.
 * Double-clicking an entry opens its first three fields in a separate viewer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using TransactionsController.Classes;
using TransactionsController.Forms.RelatedForms;
using TransactionsController.Controls;

namespace TransactionsController.Forms
{
    public partial class FrmViewEvents : TransactionsController.Forms.FrmCloseForm
    {
        public FrmViewEvents()
        {
            InitializeComponent();
        }

        private void BtReView_Click(object sender, EventArgs e)
        {
            ReLoadData();
        }

        private void ReLoadData()
        {
            Ims.Items.Clear();
            StringAndIntCollection SOS = new StringAndIntCollection();
            // The combo's selected value names the subfolder; if that folder does not exist the
            // file list stays empty.
            string DirPath = ProgramProperties.Location + "Reports\\" + Functions.CString(CmbTp.SelectedValue) + "\\";
            if (!Directory.Exists(DirPath))
                return;
            foreach (string File in Directory.GetFiles(DirPath))
            {
                // A name split on '-' into three or more parts is read as year, month and day, and
                // its whole OLE Automation day number is the sort key; any other name gets key 0.
                string[] Ps = Path.GetFileNameWithoutExtension(File).Split(new char[] { '-' });
                if (Ps.Length > 2)
                {
                    DateTime ST = new DateTime((int)Functions.Val(Ps[0]),
                        (int)Functions.Val(Ps[1]), (int)Functions.Val(Ps[2]));
                    SOS.AddItem(File, (int)ST.ToOADate());
                }
                else SOS.AddItem(File, 0);
            }
            SOS.SortDesc();
            foreach (StringAndInt S in SOS.Items)
                Ims.AddItem(new string[] { Functions.GetFileName(S.Name, true) }).Name = S.Name;
            // Selecting the first file fires Ims_SelectedIndexChanged, so its entries load at
            // once.
            if (Ims.Items.Count > 0)
                Ims.Items[0].Selected = true;
        }

        public bool ShowMe()
        {
            Ims.AddColumn("ID", "ID"); Lv.AddColumn("Time", "Time"); Lv.AddColumn("Script", "Script"); Lv.AddColumn("Message", "Message");
            Ims.SelectedIndexChanged += new EventHandler(Ims_SelectedIndexChanged);
            CmbTp.AddItem("Data Accessing", Translator.Term( "Data Accessing"));
            CmbTp.AddItem("Jobs Excuting", Translator.Term( "Jobs Executing"));
            CmbTp.AddItem("Services Helper", Translator.Term( "Verification Service"));
            CmbTp.SelectedIndex = 0;
            ReLoadData();
            // This handler is attached after the first ReLoadData, so setting SelectedIndex above
            // does not trigger a second reload.
            CmbTp.SelectedIndexChanged += new EventHandler(CmbTp_SelectedIndexChanged);
            base.ShowMe();
            return true;
        }

        private void CmbTp_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReLoadData();
        }

        private void Ims_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadCurItem();
        }

        private void LoadCurItem()
        {
            Lv.Items.Clear();
            if (Ims.SelectedItems.Count < 1)
                return;
            string FileP = Ims.SelectedItems[0].Name;
            using (StreamReader SR = new StreamReader(FileP))
                FileP = SR.ReadToEnd();
            // Entries are separated by character 15 and fields by the bell character; fields that
            // are one character or shorter after trimming are dropped.
            string[] Strs = FileP.Split(new char[] { (char)15 });
            IntAndStringsCollection IPS = new IntAndStringsCollection();
            foreach (string SOt in Strs)
            {
                string SO = SOt.Trim();
                string[] Parts = SO.Split(new char[] { '\a' });
                List<string> Inf = new List<string>();
                foreach (string A in Parts)
                    if (A.Trim().Length > 1)
                        Inf.Add(A);
                if (Inf.Count > 0)
                {
                    string[] Ps = Inf[0].Split(new char[] { ':' });
                    // The first field is read as hours:minutes:seconds, so "13:05:20" gives
                    // 13*3600 + 5*60 + 20 = 47120; a field with fewer than three parts gets key 0.
                    if (Ps.Length > 2)
                        IPS.AddItem(Inf.ToArray(), (int)Functions.Val(Ps[0]) * 3600 + (int)Functions.Val(Ps[1]) * 60 + (int)Functions.Val(Ps[2]));
                    else IPS.AddItem(Inf.ToArray(), 0);
                }
            }
            IPS.SortDesc();
            foreach (IntAndStrings IPt in IPS.Items)
                Lv.AddItem(IPt.Strings);
        }

        private void FrmViewEvents_Load(object sender, EventArgs e)
        {

        }

        private void Lv_DoubleClick(object sender, EventArgs e)
        {
            if (Lv.SelectedItems.Count < 1) return;
            new FrmViewTowStrings().ShowMe(GetItemText(Lv.SelectedItems[0], 0),
                GetItemText(Lv.SelectedItems[0], 1), GetItemText(Lv.SelectedItems[0], 2));
        }

        /// <summary>
        /// Returns an empty string when the row has no sub-item at Ix, so entries with fewer than
        /// three fields still open.
        /// </summary>
        string GetItemText(ListViewItem Im, int Ix)
        {
            if (Im.SubItems.Count > Ix)
                return Im.SubItems[Ix].Text;
            else
                return "";
        }
    }
}
