using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.XtraControls;
using Dalratra.Forms.InheritsXtra;

namespace Dalratra.Forms.Tools.RelatedForms
{
    partial class FrmPreviousYears
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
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
            #region Controls
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            this.DataGrid.Header.Height = 19;
            this.DataGrid.SaveinTable = "#res-1569954";
            this.DataGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F); 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font; 
            this.ClientSize = new System.Drawing.Size(341, 344); 
            this.Name = "#res-1569970";
            this.SaveInTable = "#res-1569954";
            this.Text = "#res-60838";
            this.Word = "#res-60838";
            this.FormWillBeLoad += new System.EventHandler(this.FrmPreviousYears_FormWillBeLoad);
            #endregion
            this.Controls.SetChildIndex(this.BtClose, 0);
            this.Controls.SetChildIndex(this.BtAccept, 0);
            this.Controls.SetChildIndex(this.DataGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
        }

        private void FrmPreviousYears_FormWillBeLoad(object sender, EventArgs e)
        {
            this.DataGrid.AddTextColumn("#res-5286", "#res-129462", 150, true);

            List<TowStringsValue> lstRows = new List<TowStringsValue>();
            foreach (DataRow mRow in Functions.RecentFiles().Rows)
            {
                TowStringsValue item = new TowStringsValue(Functions.CString(mRow["#res-359362"]), 
                    Functions.CString(mRow["#res-359378"]) + "#res-359498" + Functions.CString(mRow["#res-359362"]) + "#res-8254");
                lstRows.Add(item);
            }
            XtrGridTools.AddComo(this.DataGrid, "#res-5312", "#res-359510", 200, lstRows, false); 
        }

        #endregion
    }
}
