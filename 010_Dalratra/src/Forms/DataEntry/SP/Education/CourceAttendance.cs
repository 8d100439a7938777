/*
 * Lets the user pick a course and fills a member grid from a query. The query joins two tables,
 * whose names are read from general properties, with the course-membership rows for that course.
 * Picking a course also looks up its method and sets SrhMethod, and InSet stops that change from
 * reloading the grid a second time. After each load, and after a record loads, rows whose key
 * equals one fixed code are highlighted, and a save is cancelled when no row has that key. After
 * an insert or update, a cCourses row's Exam field is set to the current record; before a delete,
 * that field is cleared.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
namespace Dalratra.Forms.DataEntry.SP.Education
{
    public class CourceAttendance : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        public CourceAttendance()
        {
            InitializeComponent();
            // InitializeComponent has already run, so Word here is the form's "Exams". The "Exam"
            // entry starts empty.
            SecurityCardName=Word;KeysToSave["Exam"] = "";    
            gridMembers.ReplaceRowID=false;    
        }
        /// <summary>
        /// Set to true only while SrhCource_ValueChanged writes SrhMethod, so
        /// SrhMethod_ValueChanged skips its reload and the course handler reloads once.
        /// </summary>
        public bool InSet=false;
        /// <summary>
        /// Both table names start empty and are read from general properties on the first load
        /// where both selections are set. Once a name is found it is kept for later loads.
        /// </summary>
        string memberCountriesTable="";
        string membersTable="";
        /// <summary>
        /// Adds the grid columns and hooks the record-loaded and before-save handlers before the
        /// form shows data.
        /// </summary>
        private void CourceAttendance_FormWillBeLoad(object c, System.EventArgs e)
        {

            gridMembers.AddSearchColumn("AsgnTo", Dalratra.Translator.Term("AgentCode"), true, ICardType.AgentsCards).CellStyle.ReadOnly = iGBool.True;
            gridMembers.AddBoolean("ExamPresence", Dalratra.Translator.Term("ExamPresence"));
            gridMembers.AddTextColumn("Grade");
            DataRecordLoaded += new System.EventHandler(CourceAttendance_DataRecordLoaded);
            Dalratra.Classes.Education.AddLocMethodsWithCourses(SrhCource, SrhMethod, this);
            this.BeforeDataSave += new CancelEventHandler(CourceAttendance_BeforeDataSave);
        }
        private void CourceAttendance_BeforeDataSave(object c, CancelEventArgs e)
        {
            // Uses the same key test as HighlightRows, so a record with no highlighted row cannot
            // be saved.
            if (CountMarkedRows() == 0)
            {
                Dalratra.Classes.Functions.MsgBox("در لیست حاضرین هیچکس به عنوان شرکت کننده در دوره همایشی ثبت نشده است");
                e.Cancel = true;
            }
        }
        private void CourceAttendance_DataRecordLoaded(object c, System.EventArgs e)        
        {
            HighlightRows();
        }
        private void SrhCource_ValueChanged(object c, System.EventArgs e)        
        {
            InSet = true;
            // Quotes are doubled so the course code stays inside the SQL literal. An empty course
            // leaves SrhMethod as it was, but the grid is still reloaded.
            if (SrhCource.Value.Length>0)  SrhMethod.Value = Dalratra.Classes.Functions.GetString(string.Concat("SELECT Method FROM [cCoursesCards] WHERE KCard='", SrhCource.Value.Replace("'", "''"), "'"), Dalratra.Classes.DataAccessingType.FillSync);
            InSet = false;
            LoadMembers();
        }
        private void SrhMethod_ValueChanged(object c, System.EventArgs e)        
        {
            if (!InSet) LoadMembers();
        }
        /// <summary>
        /// The grid is cleared first, so a selection that fails a check below leaves it empty. Both
        /// values must be longer than one character, and a table name still empty after its lookup
        /// also ends the method with no rows.
        /// </summary>
        private void LoadMembers() 
        { 
            gridMembers.Rows.Clear(); 
            if (SrhCource.Value.Length > 1)
        { 
           if (SrhMethod.Value.Length >1)             
        { 
            if (Dalratra.Classes.Functions.NoText(memberCountriesTable))
            { 
                   memberCountriesTable = DatabaseProperties.GeneralProperties.GetKey("Access_TBMemberCountirs");
               } 
            if (Dalratra.Classes.Functions.NoText(membersTable))
            { 
                   membersTable = DatabaseProperties.GeneralProperties.GetKey("Access_TBMembers");
               }
            if (Dalratra.Classes.Functions.NoText(memberCountriesTable)) return;         if (Dalratra.Classes.Functions.NoText(membersTable)) return;
           // Member rows are matched on Col08 to FatherName and Col05 to IDNumber. They are
           // limited to agents listed in TB_CoursesMembers for the selected course and ordered by
           // agent code.
           Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.ShowGridData(gridMembers,
Dalratra.Classes.Functions.GetTable(string.Concat(new string[] { 
"SELECT TS_AM.Name, TS_AM.Surname, TC.KCard AgentCode FROM (", memberCountriesTable, " TC INNER JOIN ", membersTable, " TS_AM ON TC.Col08 = TS_AM.FatherName AND TC.Col05 = TS_AM.IDNumber) INNER JOIN TB_CoursesMembers IM ON IM.AsgnTo=TC.KCard where IM.AsgnFrom=@CourseCode and (TS_AM.LayoffDate IS NULL OR TS_AM.LayoffDate <= GETDATE()) and TC.KCard IN (select Distinct AsgnTo From TB_CoursesMembers where AsgnFrom='", SrhCource.Value.Replace("'", "''"), "') Order By TC.KCard"}),
Dalratra.Classes.DataAccessingType.FillSync));         
            HighlightRows();
            }}}        
        private void HighlightRows()       
        {
            foreach (iGRow r in gridMembers.Rows)
            {
                // Matching rows get red text in a 10pt bold italic font, using the grid's font
                // family.
                if (Dalratra.Classes.Functions.CString(r.Key) == "37021")
                {
                    r.ForeColor = System.Drawing.Color.Red;
                     r.Font = new System.Drawing.Font(gridMembers.Font.Name, 10f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
                }
            }
        }
        
        /// <summary>
        /// Must use the same comparison as HighlightRows, because BeforeDataSave relies on this
        /// count.
        /// </summary>
        private int CountMarkedRows()        
        {
            int count=0;
            foreach (iGRow r in gridMembers.Rows)
            {
                if (Dalratra.Classes.Functions.CString(r.Key) == "37021")
                {
                	count++;
                }
            }
            return count;
        }
        private void CourceAttendance_DataInsertedSuccessfully(object c, System.EventArgs e) {UpdateCourseExam();}
        private void CourceAttendance_DataUpdateSuccessfully(object c, System.EventArgs e) {UpdateCourseExam();}
        /// <summary>
        /// Puts CurrentGuide into the Exam column of the cCourses row whose KCard equals
        /// Term("Exam"). Both values are concatenated into the SQL without quotes.
        /// </summary>
        private void UpdateCourseExam()        
        {
            Dalratra.Classes.Functions.ExcuteThis(string.Concat(new string[] { "UPDATE cCourses SET Exam=", CurrentGuide, " WhERE KCard=", Term("Exam"), "" }));
        }        
         
         
        private void CourceAttendance_DataWillBeDeleted(object sender, System.EventArgs e)        
        {
            // Runs before the delete and empties Exam on the cCourses row whose KCard equals
            // CurrentGuide.
            Dalratra.Classes.Functions.ExcuteThis(string.Concat("UPDATE cCourses SET Exam='' WhERE KCard=", CurrentGuide, ""));
        }
        /// <summary>
        /// Builds the layout and binds each control to its saved field. The course and method
        /// change handlers and the form's load, save and delete events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.SrhCource = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.CardDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.txtCaption = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.gridMembers = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.gridMembersDefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.gridMembersDefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.gridMembersRowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.numCardNumber = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.SrhMethod = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMembers)).BeginInit();
            this.SuspendLayout();
            this.BtnClose.Location = new System.Drawing.Point(528, 417);
            this.BtnClose.TabIndex = 11;
            this.BtnDelete.Location = new System.Drawing.Point(434, 417);
            this.BtnDelete.TabIndex = 10;
            this.BtnUpdate.Location = new System.Drawing.Point(340, 417);
            this.BtnUpdate.TabIndex = 9;
            this.BtnNew.Location = new System.Drawing.Point(246, 417);
            this.BtnNew.TabIndex = 8;
            this.BtnInsert.Location = new System.Drawing.Point(152, 417);
            this.BtnInsert.TabIndex = 7;
            this.BtnPrint.Location = new System.Drawing.Point(58, 416);
            this.BtnPrint.TabIndex = 6;
            this.SrhCource.ClearOnNew = true;
            this.SrhCource.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.SrhCource.DefaultValue = "";
            CommandHolder.Apply(this.SrhCource, StringTable.StringTable.GetString2(1070814), CommandHolder.Id);
            this.SrhCource.IsNeeded = false;
            this.SrhCource.IsUnique = false;
            CommandHolder.Apply(this.SrhCource, StringTable.StringTable.GetString2(49756), CommandHolder.KeyTip);
            CommandHolder.Apply(this.SrhCource, "Card", CommandHolder.LabelText);
            this.SrhCource.Location = new System.Drawing.Point(9, 36);
            this.SrhCource.MaxLength = 256;
            this.SrhCource.Name = StringTable.StringTable.GetString2(88898);
            this.SrhCource.RelatedLabel = null;
            this.SrhCource.SaveInField = "Card";
            this.SrhCource.SearchAutoType = ICardType.ArchiveCostCards;
            this.SrhCource.SearchCondition = "ArchiveType=100"  ;
            this.SrhCource.Size = new System.Drawing.Size(324, 21);
            this.SrhCource.TabIndex = 1;
            this.SrhCource.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(this.SrhCource, 249, GammaFourStateHolder.TextEditorWidth);
            this.SrhCource.Value = "";
            this.SrhCource.ValueEquation = "";
            this.SrhCource.Word = "Card"  ;
            this.SrhCource.ValueChanged += new System.EventHandler(this.SrhCource_ValueChanged);
            this.CardDate.AllowNullValues = false;
            this.CardDate.DateFormat = DateFormats.MinusShort;
            this.CardDate.DateType = IDateType.Miladi;
            this.CardDate.DateValue = 44137D;
            this.CardDate.DefaultValue = new System.DateTime(((long)(0)));
            CommandHolder.Apply(this.CardDate, StringTable.StringTable.GetString2(1070890), CommandHolder.Id);
            CommandHolder.Apply(this.CardDate, StringTable.StringTable.GetString2(49756), CommandHolder.KeyTip);
            CommandHolder.Apply(this.CardDate, "CostDate", CommandHolder.LabelText);
            this.CardDate.Location = new System.Drawing.Point(378, 36);
            TemplateEngine.SetSize(this.CardDate, new System.Drawing.Size(50, 21), TemplateEngine.MinimumSize);
            this.CardDate.Name = "CostDate";
            this.CardDate.OnlyDate = false;
            this.CardDate.SaveInField = "CostDate";
            this.CardDate.Size = new System.Drawing.Size(234, 21);
            this.CardDate.TabIndex = 2;
            this.CardDate.Text = StringTable.StringTable.GetString2(364506);
            GammaFourStateHolder.Apply(this.CardDate, 228, GammaFourStateHolder.TextEditorWidth);
            this.CardDate.Value = new System.DateTime(2020, 11, 4, 0, 0, 0, 0);
            this.CardDate.ValueEquation = "";
            this.CardDate.Word =  "CostDate"   ;
            this.txtCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCaption.CharsList = "";
            this.txtCaption.ClearOnNew = true;
            CommandHolder.Apply(this.txtCaption, StringTable.StringTable.GetString2(1070966), CommandHolder.Id);
            this.txtCaption.IsNeeded = false;
            this.txtCaption.IsUnique = false;
            CommandHolder.Apply(this.txtCaption, StringTable.StringTable.GetString2(49756), CommandHolder.KeyTip);
            CommandHolder.Apply(this.txtCaption, "Caption", CommandHolder.LabelText);
            this.txtCaption.Location = new System.Drawing.Point(10, 94);
            this.txtCaption.MaxLength = 256;
            this.txtCaption.Name = StringTable.StringTable.GetString2(32314);
            this.txtCaption.RelatedLabel = null;
            this.txtCaption.ReserveWord = "";
            this.txtCaption.SaveInField = "Caption"  ;
            this.txtCaption.Size = new System.Drawing.Size(602, 21);
            this.txtCaption.TabIndex = 4;
            GammaFourStateHolder.Apply(this.txtCaption, 478, GammaFourStateHolder.TextEditorWidth);
            this.txtCaption.ValueEquation = "";
            this.txtCaption.Word = "Caption"  ;
            this.gridMembers.AfectRowSaveEvent = true;
            this.gridMembers.AllowAddRows = false;
            this.gridMembers.AllowDeleteRows = true;
            this.gridMembers.AllowUserToSortData = true;
            this.gridMembers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridMembers.AutoLoadData = true;
            this.gridMembers.AutoSaveData = true;
            this.gridMembers.BackColor = System.Drawing.SystemColors.Control;
            this.gridMembers.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
            this.gridMembers.ClearOnNew = true;
            this.gridMembers.CurrencyField = "";
            this.gridMembers.DefaultCol.CellStyle = this.gridMembersDefaultCellStyle;
            this.gridMembers.DefaultCol.ColHdrStyle = this.gridMembersDefaultColHdrStyle;
            this.gridMembers.ForeColor = System.Drawing.SystemColors.WindowText;
            this.gridMembers.Header.Height = 20;
            this.gridMembers.IsNeeded = true;
            this.gridMembers.Location = new System.Drawing.Point(9, 124);
            this.gridMembers.MainField = "AgentCode";
            this.gridMembers.MinRowsCount = 0;
            this.gridMembers.Name = "EnterData1";
            this.gridMembers.NeedToSetChange = true;
            this.gridMembers.NoAutoEditKey = false;            
            this.gridMembers.ReadOnly = false;
            this.gridMembers.RecordGuideField = "SimpRecordKeys";
            this.gridMembers.RowTextCol.CellStyle = this.gridMembersRowTextColCellStyle;
            this.gridMembers.SaveinTable = "Exam_Attend"  ;
            this.gridMembers.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.gridMembers.ShowNumbers = true;
            this.gridMembers.ShowRowTreeButton = false;
            this.gridMembers.Size = new System.Drawing.Size(603, 285);
            this.gridMembers.TabIndex = 5;
            this.gridMembers.ThisSumRows = null;
            this.gridMembers.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.gridMembers.UseProgramStyle = true;
            this.gridMembers.WindowKey = "";
            this.gridMembers.Word = "";
            this.numCardNumber.AllowNegative = false;
            this.numCardNumber.AllowPart = false;
            this.numCardNumber.AutoNumber = true;
            this.numCardNumber.CharsList = "";
            this.numCardNumber.ClearOnNew = true;
            this.numCardNumber.DefaultValue = ((double)(0));
            this.numCardNumber.FormatCostom = "#,##0"  ;
            this.numCardNumber.FormatType = IFormatetype.Custom;
            CommandHolder.Apply(this.numCardNumber, StringTable.StringTable.GetString2(1071068), CommandHolder.Id);
            this.numCardNumber.IsNeeded = true;
            this.numCardNumber.IsUnique = true;
            CommandHolder.Apply(this.numCardNumber, StringTable.StringTable.GetString2(49756), CommandHolder.KeyTip);
            CommandHolder.Apply(this.numCardNumber, "CardDate", CommandHolder.LabelText);
            this.numCardNumber.Location = new System.Drawing.Point(10, 7);
            this.numCardNumber.MaxLength = 256;
            this.numCardNumber.Name = "CardDate";
            this.numCardNumber.RelatedLabel = null;
            this.numCardNumber.ReserveWord = "";
            this.numCardNumber.SaveInField = "CardDate"  ;
            this.numCardNumber.Size = new System.Drawing.Size(184, 21);
            this.numCardNumber.TabIndex = 0;
            GammaFourStateHolder.Apply(this.numCardNumber, 112, GammaFourStateHolder.TextEditorWidth);
            this.numCardNumber.Value = ((double)(0));
            this.numCardNumber.ValueEquation = "";
            this.numCardNumber.Word = "CardDate"  ;
            this.SrhMethod.ClearOnNew = true;
            this.SrhMethod.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.SrhMethod.DefaultValue = "";
            CommandHolder.Apply(this.SrhMethod, StringTable.StringTable.GetString2(1071144), CommandHolder.Id);
            this.SrhMethod.IsNeeded = true;
            this.SrhMethod.IsUnique = false;
            CommandHolder.Apply(this.SrhMethod, StringTable.StringTable.GetString2(49756), CommandHolder.KeyTip);
            CommandHolder.Apply(this.SrhMethod, "Method", CommandHolder.LabelText);
            this.SrhMethod.Location = new System.Drawing.Point(9, 65);
            this.SrhMethod.MaxLength = 256;
            this.SrhMethod.Name = StringTable.StringTable.GetString2(1071220);
            this.SrhMethod.RelatedLabel = null;
            this.SrhMethod.SaveInField = "Method"  ;
            this.SrhMethod.SearchAutoType = ICardType.CostCenters;
            this.SrhMethod.SearchCondition = "";
            this.SrhMethod.Size = new System.Drawing.Size(325, 21);
            this.SrhMethod.TabIndex = 3;
            this.SrhMethod.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(this.SrhMethod, 250, GammaFourStateHolder.TextEditorWidth);
            this.SrhMethod.Value = "";
            this.SrhMethod.ValueEquation = "";
            this.SrhMethod.Word =  "Method"   ;
            this.SrhMethod.ValueChanged += new System.EventHandler(this.SrhMethod_ValueChanged);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 447);            
            this.Controls.Add(this.gridMembers);
            this.Controls.Add(this.SrhMethod);
            this.Controls.Add(this.numCardNumber);
            this.Controls.Add(this.txtCaption);
            this.Controls.Add(this.CardDate);
            this.Controls.Add(this.SrhCource);
            this.Name = "CourceAttendance"  ;
            this.SaveInTable = "Exams"  ;
            this.Text = "Exams"  ;
            this.Word = "Exams"  ;
            this.FormWillBeLoad += new System.EventHandler(this.CourceAttendance_FormWillBeLoad);
            this.DataUpdateSuccessfully += new System.EventHandler(this.CourceAttendance_DataUpdateSuccessfully);
            this.DataInsertedSuccessfully += new System.EventHandler(this.CourceAttendance_DataInsertedSuccessfully);
            this.DataWillBeDeleted += new System.EventHandler(this.CourceAttendance_DataWillBeDeleted);
            this.Controls.SetChildIndex(this.SrhCource, 0);
            this.Controls.SetChildIndex(this.CardDate, 0);
            this.Controls.SetChildIndex(this.txtCaption, 0);
            this.Controls.SetChildIndex(this.numCardNumber, 0);
            this.Controls.SetChildIndex(this.SrhMethod, 0);
            this.Controls.SetChildIndex(this.gridMembers, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMembers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Disposes the designer container when it exists, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        public Dalratra.Controls.EnterDataXtra.XtrSearchData SrhCource;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText txtCaption;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid gridMembers;
        private TenTec.Windows.iGridLib.iGCellStyle gridMembersDefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle gridMembersDefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle gridMembersRowTextColCellStyle;        
        public Dalratra.Controls.EnterDataXtra.XtrDataDate CardDate;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber numCardNumber;
        public Dalratra.Controls.EnterDataXtra.XtrSearchData SrhMethod;
        private System.ComponentModel.IContainer components=null;
    }
}
