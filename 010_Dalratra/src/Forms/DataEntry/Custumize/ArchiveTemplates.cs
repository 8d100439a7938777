/*
 * Lets the user edit the templates stored for one archive folder in a grid and writes the whole
 * set back to the database. ShowMe builds the three columns and opens the dialog, and the Load
 * handler then fills one grid row per stored template. Double-clicking the file column opens a
 * shared TemplateFile editor for that row. Its ValueChanged event writes the edited bytes back
 * through SaveValue. On acceptance, the folder's stored rows are replaced with the grid's rows,
 * and each file is sent as a binary parameter.
 */
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using System.Collections.Generic;

namespace Dalratra.Forms.DataEntry.Custumize
{
    public partial class ArchiveTemplates : Dalratra.Controls.Forms.FormOKCancel
    {
        #region Deceleration

        /// <summary>
        /// Created empty in ShowMe and returned after the dialog closes.
        /// </summary>
        List<ArchiveTemplatesValue> Return;
        /// <summary>
        /// The folder ID is escaped before use in the load, delete and insert queries. The two
        /// texts are the captions shown in the file column, set in LoadGrid: one when a row has no
        /// file, the other when it has one.
        /// </summary>
        string ArchiveFolderID = "", DescriptionString = "", DefaultFileName = "";
        /// <summary>
        /// One editor shared by every row. It is created on the first LoadFile call and subscribed
        /// to only once.
        /// </summary>
        TemplateFile TempFile = null;
        /// <summary>
        /// The row that TempFile_ValueChanged writes back to. It stays -1 until LoadFile runs.
        /// </summary>
        int CurrentIndex = -1;
        /// <summary>
        /// Set only while CellValueChanged writes a default type. LoadFile skips BeginEdit while it
        /// is true.
        /// </summary>
        bool IsModifing = false;

        #endregion Deceleration

        public ArchiveTemplates()
        {
            InitializeComponent();
            // Inherited flag of the OK/Cancel base form.
            canRepositionButtons = true;
        }

        /// <summary>
        /// The columns must exist before ShowMeAsDialog, because the Load handler (LoadGrid) writes
        /// cells by these column names. The first combo lists values from a query, and each item
        /// uses the same field as both value and text. The second combo holds four fixed type
        /// values with translated captions. The third column is read-only and shows only a caption,
        /// while the file itself lives in AuxValue.
        /// </summary>
        public List<ArchiveTemplatesValue> ShowMe(string ArchiveID)
        {
            ArchiveFolderID = ArchiveID;

            Return = new List<ArchiveTemplatesValue>();

            List<TowStringsValue> Temp = new List<TowStringsValue>();

            TBReader Read = Functions.GetTBReader(StringTable.StringTable.GetString2(1384522), DataAccessingType.TBReader);

            while (Read.Read())
                Temp.Add(new TowStringsValue(Read.GetString(StringTable.StringTable.GetString2(628166)), Read.GetString(StringTable.StringTable.GetString2(628166))));
            XtrGridTools.AddComo(EnterTable, StringTable.StringTable.GetString2(15324), StringTable.StringTable.GetString2(15324), 125, Temp,
                                 false);

            Temp.Clear();
            Temp.Add(new TowStringsValue(StringTable.StringTable.GetString2(10162),
                                                                               ProgramLanguage.Term(StringTable.StringTable.GetString2(150364))));
            Temp.Add(new TowStringsValue(StringTable.StringTable.GetString2(31510),
                                                                               ProgramLanguage.Term(StringTable.StringTable.GetString2(1384756))));
            Temp.Add(new TowStringsValue(StringTable.StringTable.GetString2(74660),
                                                                               ProgramLanguage.Term(StringTable.StringTable.GetString2(1384774))));
            Temp.Add(new TowStringsValue(StringTable.StringTable.GetString2(3104),
                                                                               ProgramLanguage.Term(StringTable.StringTable.GetString2(1384794))));
            XtrGridTools.AddComo(EnterTable, StringTable.StringTable.GetString2(6924),
                                 StringTable.StringTable.GetString2(6924),
                                 125, Temp, false);

            EnterTable.Cols.Add(StringTable.StringTable.GetString2(18216), ProgramLanguage.Term(StringTable.StringTable.GetString2(18216)), 125).CellStyle.ReadOnly = TenTec.Windows.iGridLib.iGBool.True;

            this.ShowMeAsDialog();
            return Return;
        }

        #region Functions

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, for example a'b
        /// becomes a''b. Null stays null.
        /// </summary>
        private static string EscapeSql(string Value)
        {
            return Value == null ? null : Value.Replace("'", "''");
        }

        /// <summary>
        /// Runs on the form's Load event. It fills row Read.CurrentRowIndex of the grid from each
        /// record of the folder's template query.
        /// </summary>
        private void LoadGrid(object sender, System.EventArgs e)
        {
            EnterTable.NewRecord();
            TBReader Read = Functions.GetTBReader(string.Concat(StringTable.StringTable.GetString2(932300), EscapeSql(ArchiveFolderID), StringTable.StringTable.GetString2(1378)),
                                         DataAccessingType.TBReader);
            DescriptionString = ProgramLanguage.Term(StringTable.StringTable.GetString2(24656));
            DefaultFileName = ProgramLanguage.Term(StringTable.StringTable.GetString2(188664));

            while (Read.Read())
            {
                EnterTable[StringTable.StringTable.GetString2(15324), Read.CurrentRowIndex] = Read[StringTable.StringTable.GetString2(932384)];

                EnterTable[StringTable.StringTable.GetString2(6924), Read.CurrentRowIndex] = Read[StringTable.StringTable.GetString2(932406)];
                // The cell shows DescriptionString when the stored file is empty and
                // DefaultFileName otherwise. The raw file goes into AuxValue on the next line.
                EnterTable.Cells[Read.CurrentRowIndex, StringTable.StringTable.GetString2(18216)].Value =
                    Functions.NoText(Read[StringTable.StringTable.GetString2(7304)])
                        ? DescriptionString : DefaultFileName;
                EnterTable.Cells[Read.CurrentRowIndex, StringTable.StringTable.GetString2(18216)].AuxValue = Read[StringTable.StringTable.GetString2(7304)];
            }
        }
        void LoadFile(int Index)
        {
            // Must be set before the editor can raise ValueChanged, or the edit would be written
            // to the wrong row.
            CurrentIndex = Index;
            if (TempFile == null)
            {
                TempFile = new TemplateFile();
                TempFile.ValueChanged += new System.EventHandler(TempFile_ValueChanged);
            }
            byte[] Temp = null;
            // Any AuxValue that is not a byte array, including null, is handed to the editor as
            // null.
            if (EnterTable.Cells[Index, StringTable.StringTable.GetString2(18216)].AuxValue is byte[])
                Temp = (byte[])EnterTable.Cells[Index, StringTable.StringTable.GetString2(18216)].AuxValue;
            TempFile.Value = Temp;
            // The type cell is parsed with EnCoding.Val and cast through int to the enum, so the
            // editor knows which kind of template it holds.
            TempFile.TmType = (ArchiveTemplatesTypes)(int)EnCoding.Val(EnterTable[StringTable.StringTable.GetString2(6924), Index]);
            if (!IsModifing)
            {
                TempFile.BeginEdit();
            }
        }
        /// <summary>
        /// Stores a file for a row: the caption goes in Value and the bytes in AuxValue. For a row
        /// whose type is 10, both are then cleared. For example, saving bytes on a type-10 row
        /// leaves the file cell empty.
        /// </summary>
        void SaveValue(int Index, object Value)
        {
            EnterTable.Cells[Index, StringTable.StringTable.GetString2(18216)].Value =
                Functions.NoText(Value) ? DescriptionString : DefaultFileName;
            EnterTable.Cells[Index, StringTable.StringTable.GetString2(18216)].AuxValue = Value;
            int Val = EnterTable.GetInt(Index, StringTable.StringTable.GetString2(6924));
            if(Val != 10)
                return;
            EnterTable.Cells[Index, StringTable.StringTable.GetString2(18216)].Value = null;
            EnterTable.Cells[Index, StringTable.StringTable.GetString2(18216)].AuxValue = null;
        }

        private void TempFile_ValueChanged(object sender, System.EventArgs e)
        {
            SaveValue(CurrentIndex, TempFile.Value);
        }
        #endregion

        #region Handlers

        private void Btn32OK_Click(object sender, System.EventArgs e)
        {
        }

        #region Packages
        private void EnterTable_CellDoubleClick(object sender, TenTec.Windows.iGridLib.iGCellDoubleClickEventArgs e)
        {
            // Rows of type 10 never open the editor, matching SaveValue, which keeps no file for
            // them.
            int Val = EnterTable.GetInt(e.RowIndex, StringTable.StringTable.GetString2(6924));
            if(Val == 10)
                return;
            // Only a double-click on column index 3 opens the file editor.
            if (e.ColIndex == 3)
                LoadFile(e.RowIndex);
        }

        private void EnterTable_CellValueChanged(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid sender, Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventArgs e)
        {
            switch (e.ColIndex)
            {
                case 1:
                    // When the first column changes and the row has no type yet, the type is set
                    // to the first of the four fixed values.
                    if (Functions.NoText(EnterTable[StringTable.StringTable.GetString2(6924), e.RowIndex]))
                    {
                        IsModifing = true;
                        EnterTable[StringTable.StringTable.GetString2(6924), e.RowIndex]
                            = StringTable.StringTable.GetString2(10162);
                        IsModifing = false;
                    }
                    break;
                // A change of type discards the row's file: SaveValue(null) shows
                // DescriptionString, or clears the cell for type 10. Writing the default type
                // above also raises this event with column 2.
                case 2:
                    SaveValue(e.RowIndex, null);
                    break;
            }
        }

        #endregion Packages

        #region Action

        private void ArchiveTemplates_Accepted(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // All stored templates of the folder are deleted first, then the grid rows are
            // inserted again with their files (AuxValue). This replaces the folder's set rather
            // than adding to it.
            Functions.ExcuteThis(string.Concat(StringTable.StringTable.GetString2(1384826), EscapeSql(ArchiveFolderID), StringTable.StringTable.GetString2(1378)));
            // Rows with an empty first column are skipped, so blank grid rows create no records.
            for (int i = 0; i < EnterTable.Rows.Count; i++)
                if (!Functions.NoText(EnterTable[StringTable.StringTable.GetString2(15324), i]))
                {
                    int Type = EnterTable.GetInt(i, StringTable.StringTable.GetString2(6924));
                    // The folder ID and template name are escaped, and the integer type is written
                    // as text.
                    System.Data.SqlClient.SqlCommand Cmd = new System.Data.SqlClient.SqlCommand(string.Concat("INSERT INTO ", 108.TrueId(), "(",
                                           StringTable.StringTable.GetString2(1384906), ", ", StringTable.StringTable.GetString2(7304), ") VALUES (",
                                           string.Concat(new string[]
                                                            {
                                                                StringTable.StringTable.GetString2(1378),
                                                                EscapeSql(ArchiveFolderID),
                                                                StringTable.StringTable.GetString2(3056),
                                                                EscapeSql(EnterTable.GetString(i, StringTable.StringTable.GetString2(15324))),
                                                                StringTable.StringTable.GetString2(4984),
                                                                Type.ToString()
                                                            }), ", @File);"));
                    // A missing or non-byte-array file is stored as DBNull.
                    Cmd.Parameters.Add("@File", System.Data.SqlDbType.VarBinary).Value = (object)(EnterTable.Cells[i, StringTable.StringTable.GetString2(18216)].AuxValue as byte[]) ?? System.DBNull.Value;
                    Functions.ExcuteThis(Cmd);
                }
        }

        #endregion Actions
        #endregion Handlers
    }
}
