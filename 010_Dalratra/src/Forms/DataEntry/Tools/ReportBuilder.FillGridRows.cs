/*
 * Fills the tree-style ReportGrid with child rows under a parent row, and builds the list of
 * source names offered for a chosen mode. FillGridRows inserts one row per DataTable record
 * directly below the parent, one level deeper. Each new cell gets a composite value, then per-row
 * setup goes to ConfigureRowCells. LoadTypeList picks its names by ModeCombo.SelectedIndex, either
 * from catalog queries or from a fixed list, and CreateEntry pairs each name with its
 * TranslateLabel text. IsTable reads the "Table" flag stored in a row's Tag.
 */
using System;
using System.Data;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.DalratraControls.XtrGrid;

using TenTec.Windows.iGridLib;

using ComboBox = Dalratra.Controls.EnterDataDalratra.XtrDataCombo;

using Fast = FastReport;
using System.Drawing.Imaging;


namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class ReportBuilder : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {


        
        /// <summary>
        /// Describing dependandce of ComboBox ModeCombo a list in grid
        /// </summary>
        /// <param name="RowParent"></param>
        /// <param name="ParentVID"></param>
        /// <param name="CK"></param>
        private void FillGridRows(int RowParent, string ParentVID, DataTable CK)
        {
            // With no records the method returns before touching the parent row, so its tree
            // button and expanded state stay as they were.
            if (CK.Rows.Count < 1) return;// Выходим если нет записей
            // The normalized value is used for the name comparison below and is also what
            // ConfigureRowCells receives.
            ParentVID = ParentVID.Trim().ToUpper();// УБиваем пробелы
            ReportGrid.Rows[RowParent].TreeButton = iGTreeButtonState.Visible;
            ReportGrid.Rows[RowParent].Expanded = true; // Expanded

            // Children start right after the parent, and RW goes up by one per record, so they
            // keep the DataTable's order.
            int RW = RowParent + 1;
            foreach (System.Data.DataRow Row in CK.Rows)
            {
                string Name = Functions.CString(Row["Name"]);

                // A child whose trimmed, upper-cased Name equals the parent VID is shown by its
                // NameEng value instead.
                if (Name.Trim().ToUpper() == ParentVID) Name = Functions.CString(Row["NameEng"]);
                string TempStr = Name;


                // The cell value joins the display name, upBGround, ParentVID, copyK and VID. For
                // example, "Orders" with ParentVID "A" and VID "B" gives "Orders" + upBGround +
                // "A" + copyK + "B".
                Name = TempStr + Micros.upBGround + Functions.CString(Row["ParentVID"])
                                 + Micros.copyK + Functions.CString(Row["VID"]);


                // Inside the existing rows a blank row is inserted, which shifts later rows down.
                // Past the end, a row is appended instead.
                if (RW < ReportGrid.Rows.Count) ReportGrid.Rows.Insert(RW); // Пустая строка
                else ReportGrid.Rows.Add();

                ReportGrid.Cells[RW, 0].ReadOnly = iGBool.False;
                ReportGrid.Cells[RW, 0].Value = Name;
                ReportGrid.Rows[RW].Level = ReportGrid.Rows[RowParent].Level + 1;
                ReportGrid.Cells[RW, 0].TypeFlags = iGCellTypeFlags.ComboPreferValue;
                ReportGrid.Rows[RW].TreeButton = iGTreeButtonState.Visible;
                ReportGrid.Rows[RW].Expanded = false;
                // ApplyCellFormat replaces the ComboPreferValue type flags set above with
                // ThreeStateCheckBox.
                ApplyCellFormat(ReportGrid.Cells[RW, 0]);


                // Per-row setup gets the source DataRow, the normalized parent VID and an empty
                // string.
                ConfigureRowCells(ReportGrid.Rows[RW], Row, ParentVID, "");
                //
                RW++;
            }
            //
            ReportGrid.Rows[RowParent].TreeButton = iGTreeButtonState.Visible;
            // The parent ends up collapsed after all children are added, though it was expanded
            // before insertion.
            ReportGrid.Rows[RowParent].Expanded = false;
            //
        }

        /// <summary>
        /// Is row in iGrid with a procedure
        /// </summary>
        /// <param name="Rw"></param> row index in iGrid
        /// <returns></returns>
        bool IsTable(int Rw)
        {
            // Rows whose Tag is not a StringAndObjectCollection count as false. Otherwise the
            // "Table" entry is converted with CBoolean.
            if (ReportGrid.Rows[Rw].Tag is StringAndObjectCollection) return Functions.CBoolean(((StringAndObjectCollection)ReportGrid.Rows[Rw].Tag)["Table"]);
            else return false;
        }



        /// <summary>
        /// Describing visual rendering for TreeList
        /// </summary>
        /// <param name="c"></param>
        private void ApplyCellFormat(iGCell c)
        {
            c.TypeFlags = iGCellTypeFlags.ThreeStateCheckBox;
        }

        /// <summary>
        /// За основу выходных данных в формат для дерева иерархических данных из заданной во введенной таблице
        /// </summary>
        /// <returns></returns>
        private List<TowStringsValue> LoadTypeList()
        {
            List<TowStringsValue> TSV = new List<TowStringsValue>();


            TBReader TBR = null;

            // Indexes 1 to 3 query the Master connection. Index 0 and any other value use the
            // fixed list.
            switch (ModeCombo.SelectedIndex)
            {
                case 1: // Все таблицы
                    // Each row's first column becomes one entry, in the query's name order.
                    TBR = Functions.GetTBReader("SELECT D.[TableName] FROM [Scheme].[Database] AS D ORDER BY D.[TableName]", DataAccessingType.Master);
                    while (TBR.Read()) TSV.Add(CreateEntry(TBR.GetString(0)));
                    break;

                case 2: // Все представления
                    TBR = Functions.GetTBReader("SELECT S.[Name] FROM [Scheme].[Views] AS S ORDER BY S.[Name]", DataAccessingType.Master);
                    while (TBR.Read()) TSV.Add(CreateEntry(TBR.GetString(0)));
                    break;

                case 3: // Все процедуры
                    TBR = Functions.GetTBReader("SELECT P.[Name] FROM [Scheme].[Procedures] AS P ORDER BY P.[Name]", DataAccessingType.Master);
                    while (TBR.Read()) TSV.Add(CreateEntry(TBR.GetString(0)));
                    break;



                // The fixed names are added in exactly this order, grouped by schema prefix.
                default:
                    // ---------------
                    TSV.Add(CreateEntry("Scheme.Columns"));
                    TSV.Add(CreateEntry("Scheme.Data"));
                    TSV.Add(CreateEntry("Scheme.Database"));
                    TSV.Add(CreateEntry("Scheme.ForeignKeys"));
                    TSV.Add(CreateEntry("Scheme.Indexes"));
                    TSV.Add(CreateEntry("Scheme.Nodes"));
                    TSV.Add(CreateEntry("Scheme.Procedures"));
                    TSV.Add(CreateEntry("Scheme.ProceduresParms"));
                    TSV.Add(CreateEntry("Scheme.Views"));
                    // ---------------
                    TSV.Add(CreateEntry("Employee.Data"));
                    TSV.Add(CreateEntry("Employee.View_Visit"));
                    TSV.Add(CreateEntry("Employee.V_View_Visit"));
                    // ---------------
                    TSV.Add(CreateEntry("Common.ServicesJournal"));
                    TSV.Add(CreateEntry("Common.Session"));
                    TSV.Add(CreateEntry("Session.SessionAit"));
                    // -----------------------------------------
                    TSV.Add(CreateEntry("Parameters.Label"));
                    TSV.Add(CreateEntry("Parameters.Settings"));
                    TSV.Add(CreateEntry("Parameters.Users"));
                    TSV.Add(CreateEntry("Parameters.Scheme.Access"));
                    TSV.Add(CreateEntry("Parameters.Scheme.BaseTables"));
                    TSV.Add(CreateEntry("Parameters.Scheme.Procedures"));
                    break;
            }

            return TSV;
        }

        TowStringsValue CreateEntry(string V)
        {
            // The first value is the raw name and the second is its translated label.
            return new TowStringsValue(V, TranslateLabel(V));
        }

    }
}
