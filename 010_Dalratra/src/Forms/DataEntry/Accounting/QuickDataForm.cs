/*
 * Sets up a grid form from its constructor arguments and can return the grid's contents as a new
 * table. PrepareMe sets Word and the target table. It turns on auto-save only when a source name
 * is given, and row-save events only when a record guide field is given. It also copies the key
 * pairs into both the form's and the grid's key lists, then builds the grid columns. GetData
 * copies the exported columns of every grid row into a yDataTable.
 */
#region using directives

using System;
using System.Collections.Generic;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.InheritsXtra;
using TALNEVAN.EmployeeController;

#endregion

namespace Dalratra.Forms.DataEntry.Accounting
{
    public class QuickDataForm : FrmAutoSaveGrid
    {
        public QuickDataForm(string Wrd, string Src, List<TowStringsValue> ExV, string RcGuide, SpDetailsColCollection fCols)
        {
            PrepareMe(Wrd, Src, ExV, RcGuide, fCols);
        }

        public void PrepareMe(string Wrd, string Src, List<TowStringsValue> ExV, string RcGuide, SpDetailsColCollection fCols)
        {
            Word = Wrd;
            SaveInTable = Src;
            // An empty source name leaves auto-saving off.
            DataGrid.AutoSaveData = !Src.NoText();
            DataGrid.RecordGuideField = RcGuide;
            DataGrid.AfectRowSaveEvent = !RcGuide.NoText();

            foreach (TowStringsValue V in ExV)
            {
                KeysToSave.Add(V.Value1, V.Value2);
                // The grid's key list is created on first use, so with an empty ExV it is left as
                // it was.
                if (DataGrid.KeysToSave == null)
                    DataGrid.KeysToSave = new List<TowStringsValue>();
                DataGrid.KeysToSave.Add(V);
            }

            // Shortcut loading is deferred to the Shown event, and runs only when column setup
            // returned a GridShortcutField.
            object nObj = XtrGridTools.PrepareXDataGrid(DataGrid, fCols);
            this.Shown += new EventHandler(
            delegate(object sender, EventArgs e) 
            {
                if (nObj is GridShortcutField)
                    ((GridShortcutField)nObj).LoadShortcuts();

            });
        }

        public void ShowMe()
        {
            this.ShowMeAsDialog();
        }

        #region GET DATA

        public yDataTable GetData()
        {
            yDataTable TBL = new yDataTable();
            List<string> Cols = new List<string>();
            foreach (iGCol C in DataGrid.Cols)
            {
                // Only columns whose cell style is XtrColInformations are exported, keyed by
                // column key and captioned with the header text.
                if (C.CellStyle is XtrColInformations)
                {
                    Cols.Add(C.Key);
                    TBL.AddColumn(C.Key, C.Text.CString(), OptionType.None);
                }
            }
            // One table row is appended per grid row, and each exported column's value is copied
            // by key, so grid row 2 fills table row 2.
            for (int I = 0; I < DataGrid.Rows.Count; I++)
            {
                TBL.AddRow();
                foreach (string K in Cols)
                    TBL[I, K] = DataGrid[K, I];
            }
            return TBL;
        }
        #endregion
    }
}
