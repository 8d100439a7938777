/*
 * Shows, in a grid, the event rows tied to the record currently loaded in a DataForm, and
 * refreshes them each time that form loads a record. ShowMe stores the form and subscribes to its
 * DataRecordLoaded event. Load builds the six grid columns and fills them for the form's current
 * GUID. Each later record load calls ShowThRecord again, and closing the window removes the
 * subscription. ShowThRecord builds query text from pooled strings and localized terms, picks one
 * of two query paths by server version, runs the query and copies each returned row into the grid
 * by column key.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Forms.DataEntry.Tools.RelatedForm;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.XtraControls.XtrGrid;

#endregion

namespace Dalratra.Forms.DataEntry.Tools.RelatedForm
{
    public class FrmRecordEvents : XtrForm
    {
        #region --------------- Declaring ----------------

        /// <summary>
        /// The data form whose records are followed; ShowMe sets it and Load reads it, so ShowMe
        /// must run before the window loads.
        /// </summary>
        private DataForm DataF;
        /// <summary>
        /// Three-state cache of the server version test: NotSet until the first ShowThRecord call,
        /// then True or False for the life of the window.
        /// </summary>
        private SpBoolean sqlElderVersion;
        private IContainer components;
        private xGrid mainGrid;
        private iGCellStyle iGCellStyle1;
        private iGColHdrStyle iGColHdrStyle1;
        private iGCellStyle iGCellStyle2;

        #endregion

        #region --------------- Construction -------------

        public FrmRecordEvents()
        {
            sqlElderVersion = SpBoolean.NotSet;
            components = null;
            InitializeComponent();
        }

        /// <summary>
        /// Fetches a pooled string by numeric id; every query fragment, column key and format
        /// string here comes through it.
        /// </summary>
        private static string Str(int id)
        {
            return StringLookup.StringPool.GetString2(id);
        }

        public void ShowMe(DataForm mFrm)
        {
            DataF = mFrm;
            DataF.DataRecordLoaded += dataform_DataRecordLoaded;
            base.ShowMe(DataF);
        }

        private void dataform_DataRecordLoaded(object c, EventArgs e)
        {
            ShowThRecord(DataF.CurrentGuide);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Without removing the handler, the data form would keep a reference to this closed
            // window and still call into it on each record load.
            if (DataF != null) DataF.DataRecordLoaded -= dataform_DataRecordLoaded;
            base.OnFormClosed(e);
        }
        
        public void ShowThRecord(string Record)
        {
            // The server version is read only once and cached, so later calls skip the check.
            if (sqlElderVersion == SpBoolean.NotSet)
            {
                if (DatabaseProperties.ServerVersion < 10) sqlElderVersion = SpBoolean.True; else sqlElderVersion = SpBoolean.False;
            }

            // Empty text, or text that does not parse as a GUID, ends the call and leaves the grid
            // unchanged, so only GUID-formatted text reaches the query below.
            if (Functions.NoText(Record)) return;
            Guid recordGuid;
            if (!Guid.TryParse(Record, out recordGuid)) return;
            string qs;
            string qs2;
            TBReader reader;
            qs = Str(951102) + ProgramLanguage.Term(Str(322552)) +
                 Str(951172) + ProgramLanguage.Term(Str(322568)) +
                 Str(951206) + ProgramLanguage.Term(Str(115336)) +
                 Str(951240) + ProgramLanguage.Term(Str(534356)) +
                 Str(951274) + ProgramLanguage.Term(Str(17746)) +
                 Str(951308) + ProgramLanguage.Term(Str(660)) +
                 Str(951376) + ProgramLanguage.Term(Str(138638)) +
                 Str(951412) + ProgramLanguage.Term(Str(138686)) +
                 Str(1539288);
            // On the older-server path, two statements run first, and the query text built above
            // is replaced by a different pooled string.
            if (sqlElderVersion == SpBoolean.True)
            {
                Functions.ExcuteThis(Str(951498));
                Functions.ExcuteThis(Str(951698) + ProgramLanguage.Term(Str(322552)) +
                                     Str(951954) + ProgramLanguage.Term(Str(322568)) +
                                     Str(952036) + ProgramLanguage.Term(Str(115336)) +
                                     Str(952118) + ProgramLanguage.Term(Str(534356)) +
                                     Str(952200) + ProgramLanguage.Term(Str(17746)) +
                                     Str(952282) + ProgramLanguage.Term(Str(660)) +
                                     Str(952364) + ProgramLanguage.Term(Str(17726)) +
                                     Str(952446) + ProgramLanguage.Term(Str(138638)) +
                                     Str(952530) + ProgramLanguage.Term(Str(138686)) +
                                     Str(952614));
                qs = Str(952652);
            }
            qs2 = Str(1539334) + qs + Str(1539984) + Record + Str(1540186);
            // Clearing first keeps rows from a previous record from mixing with the new ones.
            mainGrid.Rows.Clear();
            reader = Functions.GetTBReader(qs2, DataAccessingType.Execute);
            // Rows are sized up front from the reader's count so each read can write straight to
            // its row index; for example, a count of 3 gives rows 0 to 2, filled in read order.
            mainGrid.Rows.Count = reader.Count;
            while (reader.Read())
            {
                mainGrid.Cells[reader.CurrentRowIndex, Str(50882)].Value = reader[Str(50882)];
                mainGrid.Cells[reader.CurrentRowIndex, Str(954782)].Value = reader[Str(954782)];
                mainGrid.Cells[reader.CurrentRowIndex, "EventType"].Value = reader["EventType"];
                // Both of these columns take the same reader field; they differ only in the format
                // strings set in Load.
                mainGrid.Cells[reader.CurrentRowIndex, Str(823488)].Value = reader[Str(542392)];
                mainGrid.Cells[reader.CurrentRowIndex, Str(823520)].Value = reader[Str(542392)];
                mainGrid.Cells[reader.CurrentRowIndex, Str(7012)].Value = reader[Str(179828)];
            }
        }
        
        private void FrmRecordEvents_Load(object sender, EventArgs e)
        {
            // Columns are keyed by the same strings ShowThRecord uses to address cells, so they
            // must exist before the first fill below.
            mainGrid.Cols.Add(Str(954782), ProgramLanguage.Term(Str(18378)), 100);
            mainGrid.Cols.Add(Str(50882), ProgramLanguage.Term(Str(18236)), 100);
            mainGrid.Cols.Add("EventType", ProgramLanguage.Term(Str(954794)), 100);
            mainGrid.Cols.Add(Str(823488), ProgramLanguage.Term(Str(31606)), 100).CellStyle.FormatString = Str(313756) + DatabaseProperties.DateFormat + Str(313800);
            mainGrid.Cols.Add(Str(823520), ProgramLanguage.Term(Str(301268)), 100).CellStyle.FormatString = Str(1540276);
            mainGrid.Cols.Add(Str(7012), ProgramLanguage.Term(Str(7000)), 100);
            // Fills the grid for the record that is already open when the window appears, since no
            // load event fires for it.
            if (DataF.CurrentGuide.Length > 0)
                ShowThRecord(DataF.CurrentGuide);
        }
        #endregion
        #region --------------- Dispose ------------------

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region --------------- InitializeComponent ------

        private void InitializeComponent()
        {
            mainGrid = new xGrid();
            iGCellStyle1 = new iGCellStyle(true);
            iGColHdrStyle1 = new iGColHdrStyle(true);
            iGCellStyle2 = new iGCellStyle(true);
            ((System.ComponentModel.ISupportInitialize)(Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mainGrid)).BeginInit();
            SuspendLayout();
            // 
            // mainGrid
            // 
            mainGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            mainGrid.BorderStyle = iGBorderStyle.Sunken;
            mainGrid.DefaultCol.CellStyle = iGCellStyle1;
            mainGrid.DefaultCol.ColHdrStyle = iGColHdrStyle1;
            mainGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            mainGrid.Header.Height = 20;
            mainGrid.Location = new System.Drawing.Point(2, 2);
            mainGrid.Name = "mainGrid";
            mainGrid.RowTextCol.CellStyle = iGCellStyle2;
            mainGrid.SelectionMode = iGSelectionMode.MultiExtended;
            mainGrid.Size = new System.Drawing.Size(387, 252);
            mainGrid.TabIndex = 1;
            mainGrid.TreeCol = null;
            mainGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            mainGrid.UseProgramStyle = true;
            mainGrid.WindowKey = "";
            mainGrid.Word = "";
            // 
            // FrmRecordEvents
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(391, 256);
            Controls.Add(mainGrid);
            Name = "FrmRecordEvents";
            Opacity = 0.8;
            Text = "2";
            Word = "2";
            Load += FrmRecordEvents_Load;
            ((System.ComponentModel.ISupportInitialize)(Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(mainGrid)).EndInit();
            ResumeLayout(false);

        }
        #endregion
    }
}
