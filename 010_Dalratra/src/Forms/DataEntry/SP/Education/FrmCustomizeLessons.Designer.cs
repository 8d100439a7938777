using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.SP.Education
{
    #region Fields

    partial class FrmCustomizeLessons
    {
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Methods

        /// <summary>
        ///  Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///  InitializeComponent
        /// </summary>
        void InitializeComponent()
        {
            //
            //  DataGrid : TenTec.Windows.iGridLib.iGrid;
            //
            this.DataGrid.BeginInit();
            this.Errp.BeginInit();
            this.SuspendLayout();
            //
            //  this.DataGrid
            //
            this.DataGrid.AllowAddRows = false;
            this.DataGrid.Cols.Count = 19;
            this.DataGrid.MainField = TextsTranslator.LessonID;
            this.DataGrid.MinRowsCount = 0;
            this.DataGrid.RecordGuideField = "Guide";
            this.DataGrid.SaveinTable = "Y_Lesson";
            //
            //  this
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(341, 344);
            this.GuideField = "Guide";
            this.MainField = TextsTranslator.LessonID;
            this.Name = TextsTranslator.FrmCustomizeLessons;
            this.SaveInTable = TextsTranslator.Y_Lesson;
            this.Text = TextsTranslator.CourseClasses;
            this.Word = TextsTranslator.CourseClasses;
            this.FormLoaded += new System.EventHandler(this.FormLoaded_Event);
            this.FormWillBeLoad += new System.EventHandler(this.FormWillBeLoad_Event);
            //
            //  fin touch
            //
            this.Controls.SetChildIndex(this.DataGrid, 0);
            this.DataGrid.EndInit();
            this.Errp.EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
