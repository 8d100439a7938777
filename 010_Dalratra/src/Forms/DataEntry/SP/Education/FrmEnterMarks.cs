/*
 * Shows and edits marks rows in Edu_SubsidiaryStudents through a grid filtered by student,
 * teacher, course and month search boxes. FormWillBeLoad defines the grid columns, and FormLoaded
 * restricts the teacher box and hooks the cell-change handler. LoadData seeds the boxes, fills the
 * grid and wires each box's ValueChanged to ShowDataGrid_Event, so later changes refill the grid.
 * FillData appends one AND clause per non-empty box to the grid's show statement. If nothing
 * matches but a course is chosen, it pre-fills student and month from that course's rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.SP.Education
{
    public class FrmEnterMarks : FrmAutoSaveGrid
    {


        /// <summary>
        /// Cached qualified column names used in FillData's filters; each starts empty and is built
        /// on first read by its property.
        /// </summary>
        private string StndtCondition = "", TchrCondition = "", MthCondition = "", CrseCondition = "";

        /// <summary>
        /// True only while LoadData runs, so a nested LoadData call, such as one raised by setting
        /// a search value, returns at once.
        /// </summary>
        private bool IsLoaded;

        /// <summary>
        /// Makes LoadData attach ShowDataGrid_Event to each search box only once, so later calls do
        /// not make one change run FillData several times.
        /// </summary>
        private bool GridEventsSet;


        private IContainer components = null;

        private XtrSearchData SrhStudent;

        private XtrSearchData SrhTeacher;



        public XtrSearchData SrhCource;

        public XtrSearchData SrhCostCenter;

        public FrmEnterMarks()
        {
            CrseCondition = "";
            StndtCondition = "";
            TchrCondition = "";
            MthCondition = "";
            IsLoaded = false;
            GridEventsSet = false;

            components = null;

           InitializeComponent();




            DataGrid.SaveRecordID = true;

            DataGrid.RecordGuideField = "ID";
            CurrentGuide = "SPMT";
        }


        private void FrmEnterMarks_FormLoaded(object c, EventArgs e)
        {




            // The teacher ID is looked up once and quoted into the condition, so the box searches
            // only that ID.
            SrhTeacher.SearchCondition = "[ID]='" + Functions.GetString("SELECT [ID] FROM [Sub_Teachers] WHERE [UserRowID]=", DataAccessingType.NoEquation) + "'";

            // Attached here, after FormWillBeLoad has created the ValDate column that the handler
            // writes.
            DataGrid.AfterCellValueChanged += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventHandler(DataGrid_AfterCellValueChanged);
   

        }

        void DataGrid_AfterCellValueChanged(XtrEnterDataGrid c, CellEventArgs e)
        {
            // Any edited cell stamps its row's ValDate with the current time, and a manual edit of
            // ValDate is overwritten the same way.
            DataGrid["ValDate", e.RowIndex] = DateTime.Now;
            
        }



  
        private void FrmEnterMarks_FormWillBeLoad(object c, EventArgs e)
        {
            DataGrid.AddSearchColumn("Student_ID", "Stndt", true, ICardType.AgentsCards, 200, "", SrhStudent);

            DataGrid.AddNumber("Mark_Parole", "Parole", false, "", "", DatabaseProperties.ValuesFormat);
            DataGrid.AddNumber("Mark_Exam", "Exam", false, "", "", DatabaseProperties.ValuesFormat);
            DataGrid.AddNumber("Mark_Graduate", "Graduate", false, "", "", DatabaseProperties.ValuesFormat);
            DataGrid.AddNumber("Mark_Total", "Total mark", false, "", "", DatabaseProperties.ValuesFormat);

            // Applies the same single-teacher condition as the teacher box, computed again here.
            DataGrid.AddSearchColumn("Teacher_ID", "Teacher", false, ICardType.AgentsCards, 110, "", SrhTeacher, "", "", "[ID]='" + Functions.GetString("SELECT [ID] FROM [Sub_Teachers] WHERE [UserRowID]=", DataAccessingType.NoEquation) + "'");
            DataGrid.AddSearchColumn("Month_ID", "Month",  true, ICardType.CostCenters, 150, "", SrhCostCenter);

            DataGrid.AddSearchColumn("Course_ID", "Course", true, ICardType.ArchiveCostCards, 110, "", SrhCource, "", "", "[CostCenter-ID]=(SELECT [CostCenter-ID] FROM [Edu_ACourse] WHERE [ID]=Existed.Field)");

            DataGrid.AddDateColumn("ValDate", "Date", 100, true,DatabaseProperties.ShortDateFormat );

            DataGrid.AddTextColumn("Comment");
        }


        /// <summary>
        /// Builds "table.[Student_ID]" on first read and caches it. A value shorter than two
        /// characters counts as unset, and a later change to SaveInTable is not picked up.
        /// </summary>
        string StndtField
        {
            get
            {
                if (StndtCondition.Length < 2)
                    StndtCondition = SaveInTable + ".[Student_ID]";

                return StndtCondition;
            }
        }

        /// <summary>
        /// Same lazy pattern as StndtField, for Teacher_ID.
        /// </summary>
        string TchrField
        {
            get
            {


                if (TchrCondition.Length < 2)
                    TchrCondition = SaveInTable + ".[Teacher_ID]";

                return TchrCondition;
            }
        }

        /// <summary>
        /// Same lazy pattern, for Month_ID, which FillData hands to CostCenterCondition.
        /// </summary>
        string MthField
        {
            get
            {


                if (MthCondition.Length < 2)
                    MthCondition = SaveInTable + ".[Month_ID]";

                return MthCondition;
            }
        }

        /// <summary>
        /// Same lazy pattern, for Course_ID.
        /// </summary>
        string CrseField
        {
            get
            {


                if (CrseCondition.Length < 2)
                    CrseCondition = SaveInTable + ".[Course_ID]";

                return CrseCondition;
            }
        }


      public void LoadData(string Stndt, string Tchr, string Mth, string Crse)
        {
            // Returns immediately on re-entry and leaves the outer call's work unchanged.
            if (IsLoaded)
                return;

            

            IsLoaded = true;

            SrhStudent.Value = Stndt;
           SrhTeacher.Value = Tchr;
           SrhCource.Value = Crse;
           SrhCostCenter.Value = Mth;
            // Runs before the handlers are wired, so setting the four values above does not reach
            // ShowDataGrid_Event.
            FillData();

            if (!GridEventsSet)
            {
                GridEventsSet = true;
                SrhCostCenter.ValueChanged += new EventHandler(ShowDataGrid_Event);
                SrhCource.ValueChanged += new EventHandler(ShowDataGrid_Event);
                SrhStudent.ValueChanged += new EventHandler(ShowDataGrid_Event);
                SrhTeacher.ValueChanged += new EventHandler(ShowDataGrid_Event);
            }

            // Cleared so the next top-level call runs again.
            IsLoaded = false;
        }

      void ShowDataGrid_Event(object c, EventArgs e)
      {
          // Editing is allowed only when month, course or student is set, so a teacher alone keeps
          // the grid read-only.
          DataGrid.ReadOnly = Functions.NoText(SrhCostCenter.Value) && Functions.NoText(SrhCource.Value) && Functions.NoText(SrhStudent.Value);
          FillData();

      }

        /// <summary>
        /// بارگذاری داده‌ ها
        /// </summary>

        void FillData()
        {
            Functions.ExcuteThis("");


            string WhereStatement = "";

            // Values of length 0 or 1 add no filter. Single quotes are doubled for the SQL
            // literal, so O'Neil becomes 'O''Neil'.
            if (SrhStudent.Value.Length > 1)
                WhereStatement = WhereStatement + " AND " + StndtField + "='" + SrhStudent.Value.Replace("'", "''") + "'";

            if (SrhTeacher.Value.Length > 1)
                WhereStatement = WhereStatement + " AND " + TchrField + "='" + SrhTeacher.Value.Replace("'", "''") + "'";

            if (SrhCource.Value.Length > 1)
                WhereStatement = WhereStatement + " AND " + CrseField + "='" + SrhCource.Value.Replace("'", "''") + "'";


            if (SrhCostCenter.Value.Length > 1)
                WhereStatement = WhereStatement + " AND " + DatabaseValues.CostCenterCondition(SrhCostCenter.Value, MthField);

            



            // The trailing ORDER BY [ID] is removed so the filters can be appended, then added
            // back at the end.
            DataTable T = Functions.GetTable(DataGrid.ShowStatement.Replace(" ORDER BY [ID]", "") + WhereStatement + " ORDER BY [ID]", DataAccessingType.IntValue);

            // Clears the grid before either branch fills it.
            DataGrid.NewRecord();


            // Existing marks take priority. The course roster below is used only when no row
            // matches and a course is selected.
            if (T.Rows.Count > 0)
            {
                XtrGridTools.ShowGridData(DataGrid, T);
            }
            else if (!SrhCource.IsEmpty)
            {

                Dalratra.Classes.TBReader TB = Dalratra.Classes.Functions.GetTBReader("SELECT [ID],[Student_ID],[Month_ID],[Teacher_ID] FROM [Edu_SubsidiaryStudents] WHERE [Course_ID]='" +
                                                                                  SrhCource.Value.Replace("'", "''") + "'" , DataAccessingType.IntValue);

      

                // Grows the grid when it has fewer than count+10 rows. For 30 students and 35
                // rows, 35 < 40, so the grid is set to 55 rows.
                if (DataGrid.Rows.Count < TB.Count+10)
                    XtrGridTools.SetRowsCount(TB.Count+25, DataGrid);

                while (TB.Read())
                { 
                    // Each reader row goes to the grid row with the same index, copying only
                    // student and month and leaving the marks for entry.
                    DataGrid["Student_ID", TB.CurrentRowIndex] = TB["Student_ID"];
                    DataGrid["Month_ID", TB.CurrentRowIndex] = TB["Month_ID"];
                }
            }

        }

        void FrmEnterMarks_Load(object c, EventArgs e)
        {
            SetCourseField();
        }

        /// <summary>
        /// Fills the month box from the chosen course's CostCenter-ID. With month, course and
        /// student all empty, it loads an empty filter to wire the handlers and makes the grid
        /// read-only.
        /// </summary>
        void SetCourseField()
        {
            if (!Functions.NoText(SrhCource.Value))
                SrhCostCenter.Value = Functions.GetString("SELECT [CostCenter-ID] FROM [Edu_ACourse] WHERE [ID]='" +
                    SrhCource.Value.Replace("'", "''") + "'", DataAccessingType.IntValue);

            if (Functions.NoText(SrhCostCenter.Value) && Functions.NoText(SrhCource.Value) && Functions.NoText(SrhStudent.Value))
            {
                this.LoadData("", "", "", "");

                DataGrid.ReadOnly = true;
            }
        }

        void SrhCource_ValueChanged(object c, EventArgs e)
        {
            // Does the same lookup as SetCourseField before calling it.
            if (!Functions.NoText(SrhCource.Value))
                SrhCostCenter.Value = Functions.GetString("SELECT [CostCenter-ID] FROM [Edu_ACourse] WHERE [ID]='" +
                    SrhCource.Value.Replace("'", "''") + "'", DataAccessingType.IntValue);

            SetCourseField();

        }

        void SrhCostCenter_ValueChanged(object c, EventArgs e)
        {
            SetCourseField();
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is assigned null in the constructor and not set again here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SrhStudent = new XtrSearchData();
            SrhTeacher = new XtrSearchData();
            SrhCource = new XtrSearchData();
            SrhCostCenter = new XtrSearchData();
            ((ISupportInitialize)DataGrid).BeginInit();
            ((ISupportInitialize)Errp).BeginInit();
            SuspendLayout();
            // 
            // DataGrid
            // 
            DataGrid.DefaultCol.AllowMoving = true;
            DataGrid.DefaultRow.Height = 20;
            DataGrid.Location = new Point(5, 107);
            DataGrid.MainField = "Student_ID";
            DataGrid.RecordGuideField = "ID";
            DataGrid.SaveinTable = "Edu_SubsidiaryStudents";
            DataGrid.Size = new Size(665, 235);
            DataGrid.TreeLines.Color = SystemColors.WindowText;
            // 
            // BtAccept
            // 
            BtAccept.Location = new Point(559, 349);
            // 
            // BtClose
            // 
            BtClose.Location = new Point(443, 349);
            // 
            // SrhStudent
            // 
            SrhStudent.ClearOnNew = true;
            SrhStudent.CostomFilter = CustomSecurityFilter.NeedToSet;
            SrhStudent.DefaultValue = "";
            SrhStudent.Label = "Student";
            SrhStudent.IsNeeded = false;
            SrhStudent.IsUnique = false;
            SrhStudent.KeyField = "Code";
            SrhStudent.LabelText = "Stndt";
            SrhStudent.Location = new Point(5, 9);
            SrhStudent.MaxLength = 256;
            SrhStudent.Name = "SrhStudent";
            SrhStudent.RelatedLabel = null;
            SrhStudent.SaveInField = "";
            SrhStudent.SearchAutoType = ICardType.AgentsCards;
            SrhStudent.SearchCondition = "";
            SrhStudent.Size = new Size(287, 21);
            SrhStudent.TabIndex = 8;
            SrhStudent.Text = "Search";
            SrhStudent.TextEditorWidth = 170;
            SrhStudent.Value = "";
            SrhStudent.ValueEquation = "";
            SrhStudent.Word = "Stndt";
            // 
            // SrhTeacher
            // 
            SrhTeacher.ClearOnNew = true;
            SrhTeacher.CostomFilter = CustomSecurityFilter.NeedToSet;
            SrhTeacher.DefaultValue = "";
            SrhTeacher.Label = "Teacher";
            SrhTeacher.IsNeeded = false;
            SrhTeacher.IsUnique = false;
            SrhTeacher.KeyField = "Code";
            SrhTeacher.LabelText = "Teacher";
            SrhTeacher.Location = new Point(345, 9);
            SrhTeacher.MaxLength = 256;
            SrhTeacher.Name = "SrhTeacher";
            SrhTeacher.RelatedLabel = null;
            SrhTeacher.SaveInField = "";
            SrhTeacher.SearchAutoType = ICardType.AgentsCards;
            SrhTeacher.SearchCondition = "";
            SrhTeacher.Size = new Size(287, 21);
            SrhTeacher.TabIndex = 10;
            SrhTeacher.Text = "Search";
            SrhTeacher.TextEditorWidth = 170;
            SrhTeacher.Value = "";
            SrhTeacher.ValueEquation = "";
            SrhTeacher.Word = "Teacher";
            // 
            // SrhCource
            // 
            SrhCource.ClearOnNew = true;
            SrhCource.CostomFilter = CustomSecurityFilter.NeedToSet;
            SrhCource.DefaultValue = "";
            SrhCource.Label = "Course";
            SrhCource.IsNeeded = false;
            SrhCource.IsUnique = false;
            SrhCource.KeyField = "Code";
            SrhCource.LabelText = "Course";
            SrhCource.Location = new Point(5, 42);
            SrhCource.MaxLength = 256;
            SrhCource.Name = "SrhCource";
            SrhCource.RelatedLabel = null;
            SrhCource.SaveInField = "Course_ID";
            SrhCource.SearchAutoType = ICardType.ArchiveCostCards;
            SrhCource.SearchCondition = "[CostCenter-ID]=(SELECT [CostCenter-ID] FROM [Edu_ACourse] WHERE [ID]=Existed.Field)";
            SrhCource.Size = new Size(287, 21);
            SrhCource.TabIndex = 11;
            SrhCource.Text = "Search";
            SrhCource.TextEditorWidth = 188;
            SrhCource.Value = "";
            SrhCource.ValueEquation = "";
            SrhCource.Word = "Course";
            SrhCource.ValueChanged += new EventHandler(SrhCource_ValueChanged);
            // 
            // SrhCostCenter
            // 
            SrhCostCenter.ClearOnNew = true;
            SrhCostCenter.CostomFilter = CustomSecurityFilter.NeedToSet;
            SrhCostCenter.DefaultValue = "";
            SrhCostCenter.Label = "Month";
            SrhCostCenter.IsNeeded = false;
            SrhCostCenter.IsUnique = false;
            SrhCostCenter.KeyField = "Code";
            SrhCostCenter.LabelText = "Month";
            SrhCostCenter.Location = new Point(5, 75);
            SrhCostCenter.MaxLength = 256;
            SrhCostCenter.Name = "SrhCostCenter";
            SrhCostCenter.RelatedLabel = null;
            SrhCostCenter.SaveInField = "Month_ID";
            SrhCostCenter.SearchAutoType = ICardType.CostCenters;
            SrhCostCenter.SearchCondition = "";
            SrhCostCenter.Size = new Size(287, 21);
            SrhCostCenter.TabIndex = 12;
            SrhCostCenter.Text = "Search";
            SrhCostCenter.TextEditorWidth = 194;
            SrhCostCenter.Value = "";
            SrhCostCenter.ValueEquation = "";
            SrhCostCenter.Word = "Month";
            SrhCostCenter.ValueChanged += new EventHandler(SrhCostCenter_ValueChanged);
            // 
            // FrmEnterMarks
            // 
            AutoLoadOnStart = false;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(675, 388);
            Controls.Add(SrhCostCenter);
            Controls.Add(SrhCource);
            Controls.Add(SrhTeacher);
            Controls.Add(SrhStudent);
            Font = new Font("Tahoma", 8.5F);
            GuideField = "ID";
            MainField = "Student_ID";
            Name = "FrmEnterMarks";
            SaveInTable = "Edu_SubsidiaryStudents";
            Text = "Enter marks";
            Word = "Enter marks";
            FormWillBeLoad += FrmEnterMarks_FormWillBeLoad;
            Load += FrmEnterMarks_Load;
            FormLoaded += FrmEnterMarks_FormLoaded;
            Controls.SetChildIndex(DataGrid, 0);
            Controls.SetChildIndex(BtClose, 0);
            Controls.SetChildIndex(BtAccept, 0);
            Controls.SetChildIndex(SrhStudent, 0);
            Controls.SetChildIndex(SrhTeacher, 0);
            Controls.SetChildIndex(SrhCource, 0);
            Controls.SetChildIndex(SrhCostCenter, 0);
            ((ISupportInitialize)DataGrid).EndInit();
            ((ISupportInitialize)Errp).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #endregion

    }
}
