/*
 * Defines a form with three stacked grids that disallows adding rows to any grid and deleting rows
 * from any grid. InitializeComponent sizes the grids, gives each 33 blank rows and its save table,
 * and wires the form's Load, Shown and main-grid Requery events. Load defines the columns of all
 * three grids. Shown then fills the main grid, and Requery refills it, from the table returned by
 * that grid's MyShowStatement. WinForms raises Load before Shown, so the columns exist before any
 * data arrives.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Forms.DataEntry.Service.Inhirets;

namespace Dalratra.Forms.DataEntry.Service
{
    public class ReadyForDeliver : Frm3Grids
    {
        private System.ComponentModel.IContainer components = null;

        //-------------------------------------------------------------------------------
        public ReadyForDeliver()

        {
            InitializeComponent();

            // These run after InitializeComponent, so they override whatever the base form or
            // designer setup left for these flags.
            EGMain.AllowAddRows = false;
            EGMain.AllowDeleteRow = false;
            EGrd2.AllowAddRows = false;
            EGrd3.AllowAddRows = false;
            EGrd2.AllowDeleteRow = false;
            EGrd3.AllowDeleteRow = false;
        }
        //--------------------------------
        void animalCenterCustomizeControls()
        {
            // The fourth argument is true only for DOC_NO and ISS_ID among the main grid's
            // autocomplete columns.
            EGMain.AddAutoComlated("DOC_NO", Translator.Term("DOC_NO"), 150, true, "");
            EGMain.AddAutoComlated("ISS_ID", Translator.Term("MACH_NAME"), 150, true, "");
            EGMain.AddAutoComlated("ISS_COMP", Translator.Term(StringTable.StringTable.GetString2(217220)), 150, false, "");
            EGMain.AddAutoComlated("ISS_CODE", Translator.Term(StringTable.StringTable.GetString2(217266)), 150, false, "");
            EGMain.AddNumber("QTY", false,DatabaseProperties.ValuesFormat, "", "", "");
            EGMain.AddText("EMP_NAME", Translator.Term(StringTable.StringTable.GetString2(217314)), 125, false);
            EGMain.AddText("RELATION");
            EGMain.AddCheckBox("IS_CONF", Translator.Term("IS_CONF"));
            EGMain.AddText("NOTE");

            EGrd2.AddText("ITEM_NO");
            // ITEM_ID is a search column over the ITEMS table, using ITEM_NAME for both of its
            // name arguments.
            EGrd2.AddSearchColumn("ITEM_ID", Translator.Term("BARCODE"), "ITEMS", "ITEM_NAME", "ITEM_NAME", false, StringTable.StringTable.GetString2(6330), null,150, SearchControlType.None);
            EGrd2.AddText("NOTE");

            EGrd3.AddAutoComlated("MACH_ID", Translator.Term("MACH_ID"), 150, false, "");
            EGrd3.AddAutoComlated("MACH_NAME", Translator.Term("MACH_NAME"), 150, false, "MACH_SER");
            EGrd3.AddText("NOTE");
        }
        //-----------------------
        void animalCenterOpen(object sender, EventArgs e)
        {
            animalCenterCustomizeControls();
        }
        //-------------------------------------------------------------------------------
        void animalCenterNew(object sender, EventArgs e)
        {
            // Runs on Shown, after animalCenterOpen has added the columns that the loaded table
            // fills.
            EGMain.Load(Dalratra.Classes.Functions.GetTable(EGMain.MyShowStatement()));
        } 
        //--------------------
        void EntryBaseSearch_MinibarClick(object sender, EventArgs e)
        {
            // This is the same load as on Shown, so a requery discards the grid's current rows and
            // reloads them from the database.
            EGMain.Load(Dalratra.Classes.Functions.GetTable(EGMain.MyShowStatement()));
        }
        //--------------------
        protected override void Dispose(bool disposing)
        {
            // The base Dispose still runs even when components is null.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //--------------------
        private static void AddPatternRows(iGRowCollection rows, int count)
        {
            // The two arrays run in parallel: with count 33, this builds 33 row patterns and 33
            // cell patterns and adds them in one AddRange call.
            iGRowPattern[] rowPatterns = new iGRowPattern[count];
            iGCellPattern[] cellPatterns = new iGCellPattern[count];
            for (int i = 0; i < count; i++)
            {
                rowPatterns[i] = new iGRowPattern();
                cellPatterns[i] = new iGCellPattern();
            }
            rows.AddRange(rowPatterns, cellPatterns);
        }
        //--------------------
        private void InitializeComponent()
        {
            ((ISupportInitialize)(this.EGMain)).BeginInit();
            ((ISupportInitialize)(this.EGrd2)).BeginInit();
            ((ISupportInitialize)(this.EGrd3)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.obdavoPanel1.SuspendLayout();
            ((ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            //
            // EGMain
            //
            this.EGMain.DefaultRow.Height = 20;
            this.EGMain.KeyField = StringTable.StringTable.GetString2(6330);
            AddPatternRows(this.EGMain.Rows, 33);
            this.EGMain.SaveInTable = StringTable.StringTable.GetString2(783718);
            this.EGMain.Size = new Size(686, 145);
            this.EGMain.TreeLines.Color = SystemColors.WindowText;
            this.EGMain.Requery += new EventHandler(this.EntryBaseSearch_MinibarClick);
            //
            // EGrd2
            //
            this.EGrd2.DefaultRow.Height = 20;
            this.EGrd2.MainField = StringTable.StringTable.GetString2(13880);
            AddPatternRows(this.EGrd2.Rows, 33);
            this.EGrd2.SaveInTable = StringTable.StringTable.GetString2(453482);
            this.EGrd2.Size = new Size(686, 140);
            this.EGrd2.TreeLines.Color = SystemColors.WindowText;
            //
            // EGrd3
            //
            this.EGrd3.DefaultRow.Height = 20;
            this.EGrd3.MainField = StringTable.StringTable.GetString2(13880);
            AddPatternRows(this.EGrd3.Rows, 33);
            this.EGrd3.SaveInTable = StringTable.StringTable.GetString2(217392);
            this.EGrd3.Size = new Size(686, 121);
            this.EGrd3.TreeLines.Color = SystemColors.WindowText;
            //
            // splitContainer1
            //
            this.splitContainer1.Location = new Point(13, 12);
            this.splitContainer1.Size = new Size(686, 453);
            this.splitContainer1.SplitterDistance = 158;
            //
            // ReadyForDeliver
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(713, 477);
            this.Name = StringTable.StringTable.GetString2(619908);
            this.Text = StringTable.StringTable.GetString2(783512);
            this.Word = StringTable.StringTable.GetString2(620028);
            this.Load += new EventHandler(this.animalCenterOpen);
            this.Shown += new EventHandler(this.animalCenterNew);
            ((ISupportInitialize)(this.EGMain)).EndInit();
            ((ISupportInitialize)(this.EGrd2)).EndInit();
            ((ISupportInitialize)(this.EGrd3)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.obdavoPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
