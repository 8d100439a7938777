/*
 * Shows the custom values saved for an owning data-entry form in a grid docked beside it, and lets
 * the user apply, edit, delete or search them. ShowMeF binds the owner and hooks its move and
 * resize events. FormWillBeLoad runs TBSelect, which builds the grid columns and menu. FormLoaded
 * then sizes, places and fills the grid through ReDo and RefreshGrid. Each row is keyed by its MD
 * value, which every grid command sends to the database or to FormCustomValues. This form follows
 * the owner until the user moves it on their own.
 */
using System;
using System.Drawing;
using Dalratra.Controls.Forms;
using Dalratra.Classes;
using Dalratra.Controls.DalratraControls.XtrGrid;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataDalratra;
using System.Windows.Forms;

namespace Dalratra.Forms.DataEntry.Tools.RelatedForm
{
    public partial class FrmCustomValues : XtrForm
    {
        /// <summary>
        /// The owning form, set only by ShowMeF; all handlers dereference it, so this form must be
        /// opened through ShowMeF.
        /// </summary>
        public XtrForm MyForm;

        /// <summary>
        /// True only while ChangeToMyLocationF moves this form, so that its own LocationChanged
        /// events are not taken as a user move.
        /// </summary>
        bool RandomFieldWasSelected;
        /// <summary>
        /// Becomes true once this form moves outside ChangeToMyLocationF; after that it no longer
        /// follows the owner's moves or resizes.
        /// </summary>
        bool MyFormWillToTComeFirst;
        /// <summary>
        /// Set only by an unfiltered RefreshGrid; while it is null, the search handlers do nothing.
        /// </summary>
        TBReader GR;

        public FrmCustomValues()
        {
            InitializeComponent();
            MyForm = null;
            RandomFieldWasSelected = false;
            MyFormWillToTComeFirst = false;
            GR = null;

        }

        public void ShowMeF(Dalratra.Controls.Forms.XtrForm ForForm)
        {
            MyForm = ForForm;
            MyForm.LocationChanged += new EventHandler(MyFormStartToDoSomething);
            MyForm.SizeChanged += new EventHandler(MyFormStartToBeResized);
            // Fills the combo from the reader, using column 0 as both value and text, then hides
            // it.
            TBReader GT = Dalratra.Classes.Functions.GetTBReader(DalratraSql.GP.StP1Cd, DataAccessingType.Copy);
            while (GT.Read())
                TPu.AddItem(GT[0], GT.GetString(0), null);
            TPu.Visible = false;
            this.LocationChanged += new EventHandler(MySelfStartToDoSomething);
            this.FormLoaded += new EventHandler(FrmCustomValues_FormLoaded);
            ShowMe(this.MyForm);
        }

        void FrmCustomValues_FormLoaded(object Sender, System.EventArgs e)
        {
            // The height always matches the owner on load, but the position is reset only if the
            // user has not moved this form.
            this.Height = MyForm.Height;
            if (!MyFormWillToTComeFirst)
                ChangeToMyLocationF();
            ReDo();
        }

        void MySelfStartToDoSomething(object Sender, System.EventArgs e)
        {
            // A move raised outside ChangeToMyLocationF means the user dragged this form, so it
            // detaches from the owner.
            if (!RandomFieldWasSelected)
                MyFormWillToTComeFirst = true;
        }

        void MyFormStartToDoSomething(object Sender, System.EventArgs e)
        {
            if (!MyFormWillToTComeFirst)
                ChangeToMyLocationF();
        }

        void ChangeToMyLocationF()
        {
            RandomFieldWasSelected = true;
            // Right-to-left layouts put this form 5 pixels right of the owner, others 5 pixels
            // left. For example, an owner at Left 100 with Width 400 gives Left 505, while
            // left-to-right with this width of 251 gives 100 - 256 = -156.
            if (ProgramLanguage.IsRightToLeft)
                this.Location = new Point(MyForm.Left + MyForm.Width + 5, MyForm.Top);
            else this.Location = new Point(MyForm.Left - (this.Width + 5), MyForm.Top);
            RandomFieldWasSelected = false;
        }

        void MyFormStartToBeResized(object Sender, System.EventArgs e)
        {
            if (!MyFormWillToTComeFirst)
                this.Height = MyForm.Height;
        }

        void ReDo()
        {
            RefreshGrid(null);
        }

        void RefreshGrid(TBReader TBR)
        {
            iGrd.Rows.Clear();
            string RandomFieldName = MyForm.Name;
            TBReader GT;
            if (TBR == null)
            {
                // Unfiltered query on the owner's form name. Its reader is kept in GR, which marks
                // the grid as loaded.
                GR = GT = Functions.GetTBReader(DalratraSql.GP.StP1 + " WHERE form = '" + SqlText(RandomFieldName) + "'" + DalratraSql.T13414, DataAccessingType.Copy);
            }
            else GT = TBR;
            // Rows are sized up front and filled by the reader's current row index, so the cell
            // keys must match the columns added in TBSelect.
            iGrd.Rows.Count = GT.Count;
            while (GT.Read())
            {
                iGrd.Cells[GT.CurrentRowIndex, DalratraSql.Field_Word].Value = GT[DalratraSql.Field_Word];
                iGrd.Cells[GT.CurrentRowIndex, DalratraSql.Field_Value].Value = GT[DalratraSql.Field_Value];
                iGrd.Cells[GT.CurrentRowIndex, DalratraSql.Field_ValText].Value = GT[DalratraSql.Field_ValText];
                // The MD value becomes the row key used by the apply, edit, delete and clear
                // commands.
                iGrd.Rows[GT.CurrentRowIndex].Key = GT.GetString(DalratraSql.Field_MD);
            }
        }

        void iGrdReDo(object Sender, TenTec.Windows.iGridLib.iGCellDoubleClickEventArgs Ev)
        {
            if (iGrd.CurCell == null)
                return;
            // Rows with an empty key are ignored.
            string Value = Functions.CString(iGrd.CurCell.RowKey);
            if (Value.NoText())
                return;

            Dalratra.Forms.DataEntry.DataEntryTools.FormCustomValues.SetCustomValues(MyForm, Value);
        }

        void TBSelect(object Sender, System.EventArgs e)
        {
            iGrd.Cols.Add(DalratraSql.Field_Word, ProgramLanguage.Term(DalratraSql.Field_Word), 200);
            iGrd.Cols.Add(DalratraSql.Field_Value, ProgramLanguage.Term(DalratraSql.Field_Value), 200);
            iGrd.Cols.Add(DalratraSql.Field_ValText, ProgramLanguage.Term(DalratraSql.Field_ValText), 200);

            iGrd.FrozenArea.ColCount = 1;

            iGrd.AddMenuItem(DalratraSql.NewField, ProgramLanguage.Term(DalratraSql.NewField)).Click += new EventHandler(iGrdEditValue);
            iGrd.AddMenuItem(DalratraSql.Field_Delete, ProgramLanguage.Term(DalratraSql.Field_Delete)).Click += new EventHandler(iGrdDeleteARow);
            iGrd.AddMenuItem(DalratraSql.Field_MD_Not, ProgramLanguage.Term(DalratraSql.Field_MD_Not)).Click += new EventHandler(iGrdClearMD);

            iGrd.CellDoubleClick += new iGCellDoubleClickEventHandler(iGrdReDo);
            iGrd.KeyDown += new KeyEventHandler(MyOwnCatchKeysHappend);
        }

        void iGrdClearMD(object Sender, System.EventArgs e)
        {
            if (iGrd.CurCell == null)
                return;

            // Runs a statement built around the current row key, then has FormCustomValues save
            // the owner's values under the same key.
            Dalratra.Classes.Functions.ExcuteThis(DalratraSql.Q1855 + SqlText(iGrd.CurCell.RowKey) + DalratraSql.P3813);
            Dalratra.Forms.DataEntry.DataEntryTools.FormCustomValues.SaveValues(MyForm, iGrd.CurCell.RowKey);
        }

        void MyOwnCatchKeysHappend(object Sender, KeyEventArgs e)
        {
            // F5 reloads the unfiltered list for the owner.
            if (e.KeyCode == Keys.F5)
                ReDo();
        }


        void iGrdDeleteARow(object Sender, System.EventArgs e)
        {
            if (iGrd.CurCell == null)
                return;
            if (Functions.BooleanMessege(DalratraSql.TermType.WantToDeleteThis))
            {
                Dalratra.Classes.Functions.ExcuteThis(DalratraSql.P4367 + SqlText(iGrd.CurCell.RowKey) + DalratraSql.P3813);
                // After the statement runs, only the local row is removed; the grid is not
                // reloaded.
                iGrd.Rows.RemoveAt(iGrd.CurCell.RowIndex);
            }
        }

        void iGrdEditValue(object Sender, System.EventArgs e)
        {
            if (iGrd.CurCell == null)
                return;
            StringAndBool InputBox = Functions.InpuBox(DalratraSql.TermType.WriteANewWord);
            if (InputBox.BoolValue)
            {
                // The current column key names the column to update and the row key selects the
                // record. The cell is then updated in place without a reload.
                Dalratra.Classes.Functions.ExcuteThis(string.Concat(new string[] { DalratraSql.P4393, iGrd.CurCell.ColKey, " = '", SqlText(InputBox.StringValue), DalratraSql.DirectDb, SqlText(iGrd.CurCell.RowKey), DalratraSql.P3813 }));
                iGrd.CurCell.Value = InputBox.StringValue;
            }
        }

        void TB_SelectMade(object Sender, System.EventArgs e)
        {
            if (GR != null)
            {
                // Builds a condition over word, value and value text from the typed text; a
                // non-empty result is joined to the form filter by a prefix constant.
                string FindWord = Functions.SearchRandomFields(TV1.Text, new string[] { DalratraSql.Field_Word, DalratraSql.Field_Value, DalratraSql.Field_ValText });
                if (!FindWord.NoText())
                    FindWord = DalratraSql.T18716 + FindWord;
                RefreshGrid(Functions.GetTBReader(DalratraSql.GP.StP1 + " WHERE form = '" + SqlText(MyForm.Name) + "'" + FindWord + DalratraSql.T13414, DataAccessingType.Copy));
            }
        }

        void TB_ValueChanged(object Sender, System.EventArgs e)
        {
            // Filters by the combo's text as the form name, rather than by the owner's name.
            if (GR != null)
                RefreshGrid(Functions.GetTBReader(DalratraSql.GP.StP1 + " WHERE form = '" + SqlText(TPu.Text) + "'" + DalratraSql.T13414, DataAccessingType.Copy));
        }

        /// <summary>
        /// Doubles single quotes for use inside SQL string literals, so it's becomes it''s; null is
        /// returned unchanged.
        /// </summary>
        static string SqlText(string Text)
        {
            return Text == null ? null : Text.Replace("'", "''");
        }
    }
}
