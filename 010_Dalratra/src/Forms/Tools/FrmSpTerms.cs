/*
 * Lets the user edit each term's text in every program language in a grid, with a type tree and a
 * search box to narrow the rows. FrmSpTerms_FormWillBeLoad builds one column per language and
 * fills TermsList, and FrmSpTerms_FormLoaded then calls LoadTerms to fill rows from
 * ProgramLanguage.Items[1]. TermsList drives reading cells, searching and saving, so every
 * language column is reached through it. Saving deletes all LanguageItems records and rewrites one
 * record per row that has any text; resetting deletes them and reloads the languages without
 * saving the grid.
 */
using System;
using System.Data.OleDb;
using Microsoft.Win32;
using Microsoft.SqlServer.Server;
using System.Collections.Generic;
using Elegant.Ui;
using System.Windows.Forms;
using System.Drawing;
using TenTec.Windows.iGridLib;

namespace Dalratra.Forms.Tools
{
    public partial class FrmSpTerms
    {
        #region Fields (2) 

        /// <summary>
        /// Gets one entry per grid row in LoadTerms; here only its Count is read, by ShowType.
        /// </summary>
        private System.Collections.Generic.List<Strings5AndInt> LanguagesItems;
        /// <summary>
        /// Holds each language's grid column key and language ID, the main language included.
        /// </summary>
        private List<StringAndInt> TermsList;

        #endregion Fields 

        #region Constructors (1) 

        public FrmSpTerms()
        {
            // Must run first, because the controls used below are created there.
            InitializeComponent();
            typesTree.AddIcon(Dalratra.Classes.ProgramIcons.ToolsFileterms);
            cancelButton.Image = Dalratra.Classes.ProgramResource.BtCancel;
            saveButton.Image = Dalratra.Classes.ProgramResource.BtSave2;
            // Created here because FrmSpTerms_FormWillBeLoad adds to it before LoadTerms reads it.
            TermsList = new List<StringAndInt>();
        }

        #endregion Constructors 

        #region Methods (12) 

        // Private Methods (12) 

        private void FrmSpTerms_FormWillBeLoad(object c, System.EventArgs e)
        {
            LanguagesItems = new System.Collections.Generic.List<Strings5AndInt>();
            var Col0 = termsGrid.Cols.Add("Col0", Dalratra.Classes.ProgramLanguage.Term("Col0"), 200);
            Col0.CellStyle.Selectable = iGBool.False;
            Col0.CellStyle.BackColor = Dalratra.Classes.ProgramProperties.StyleFormColor;
            Col0.CellStyle.ReadOnly = iGBool.True;
            Col0.AllowMoving = false;
            termsGrid.Cols.Add("Language" + DatabaseProperties.MainLanguage.ToString("0"), Dalratra.Classes.ProgramLanguage.GetLanguageName(DatabaseProperties.MainLanguage), 175);
            foreach (Dalratra.Classes.SpLanguage item in Dalratra.Classes.ProgramLanguage.Items)
            {
                // The main language's column was already added just above, so it is skipped here,
                // but it still goes into TermsList.
                if (item.ID != DatabaseProperties.MainLanguage)
                    termsGrid.Cols.Add("Language" + item.ID.ToString("0"), item.Name, 150);
                TermsList.Add(new StringAndInt("Language" + item.ID.ToString("0"), item.ID));
            }
            termsGrid.FrozenArea.ColCount = 1;
        }

        private void LoadTerms()
        {
            int NullType = -1;
            // The -1 node selects no type, and ShowType treats any negative value as show all
            // rows.
            typesTree.AddItem(NullType.ToString(), Dalratra.Classes.ProgramLanguage.Term("NullType"));
            foreach (var mytype in Dalratra.Classes.ProgramLanguage.Items[1].MyTypes)
            {
                if (mytype.BoolValue)
                    typesTree.AddItem(mytype.IntValue.ToString(), Dalratra.Classes.ProgramLanguage.Term(mytype.StringValue));
            }
            var SpLanguage = Dalratra.Classes.ProgramLanguage.Items[1];
            termsGrid.Rows.Count = SpLanguage.Items.Count;
            for (int i = 0; i < SpLanguage.Items.Count; i++)
            {
                // The row key is the term key that SaveButton_Click writes back as ItemKey.
                termsGrid.Rows[i].Key = SpLanguage.Items[i].Value1;
                LanguagesItems.Add(new Strings5AndInt(SpLanguage.Items[i].Value1, SpLanguage.Items[i].Value2, SpLanguage.Items[i].Value3, "", "", "", SpLanguage.Items[i].Number));
                termsGrid.Cells[i, "Col0"].Value = Dalratra.Classes.ProgramLanguage.MainTerm(SpLanguage.Items[i].Value1);
                foreach (var txt in TermsList)
                {
                    var Items = Dalratra.Classes.ProgramLanguage.GetRecord(SpLanguage.Items[i].Value1, txt.Value);
                    // Empty texts leave the cell blank, which also keeps that language out of the
                    // saved record.
                    if (!Dalratra.Classes.Functions.NoText(Items.Value3)) termsGrid.Cells[i, txt.Txt].Value = Items.Value3;
                }
                termsGrid.Rows[i].AutoHeight();
                var row = termsGrid.Rows[i];
                row.Height = row.Height + 6;
                termsGrid.Rows[i].Sortable = true;
                // Tag keeps the type number that ShowType compares against.
                termsGrid.Rows[i].Tag = SpLanguage.Items[i].Number;
            }
            // The handlers are attached only once all rows exist, so filtering never runs on a
            // partly filled grid.
            typesTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(TypesTree_AfterSelect);
            searchText.TextChanged += new System.EventHandler(SearchText_TextChanged);
        }

        private void SearchText_TextChanged(object c, System.EventArgs e)
        {
            FilterRows();
        }

        private void FilterRows()
        {
            // An empty search yields the single word "", which every cell contains, so all rows
            // reappear; repeated spaces also give empty words that match anything.
            string[] NameArray = Dalratra.Classes.Functions.NetText(searchText.Text.Trim()).Split(' ');
            for (int i = 0; i < termsGrid.Rows.Count; i++)
                termsGrid.Rows[i].Visible = RowMatches(i, NameArray);
        }

        private bool RowMatches(int Index, string[] NameArray)
        {
            // All words must occur in one cell, either the main term or a single language column;
            // words spread over two cells do not match.
            if (ContainsAllWords(Dalratra.Classes.Functions.CString(termsGrid.Cells[Index, "Col0"].Value), NameArray)) return true;
            else
            {
                foreach (var b in TermsList)
                {
                    if (ContainsAllWords(Dalratra.Classes.Functions.CString(termsGrid.Cells[Index, b.Txt].Value), NameArray)) return true;
                }
                return false;
            }
        }

        private bool ContainsAllWords(string NameStr, string[] NameArray)
        {
            foreach (string N in NameArray) { if (!ContainsWord(NameStr, N)) return false; }
            return true;
        }

        private bool ContainsWord(string NameStr, string N)
        {
            // IndexOf here is case-sensitive; for example "Open File" contains "Fi" at index 5, so
            // it matches.
            if (NameStr.Trim().IndexOf(N) > -1) return true; else return false;
        }

        private void TypesTree_AfterSelect(object c, System.Windows.Forms.TreeViewEventArgs e)
        {
            ShowType((int)Dalratra.Classes.EnCoding.Val(e.Node.Name));
        }

        private void ShowType(int Type)
        {
            // Choosing a type replaces the visibility set by the search box, and a later search
            // replaces the type filter.
            if (Type > -1)
            {
                for (int i = 0; i < termsGrid.Rows.Count; i++)
                {
                    // Each row carries its type number in its Tag, so sorting does not change the
                    // match.
                    termsGrid.Rows[i].Visible = object.Equals(termsGrid.Rows[i].Tag, Type);
                }
            }
            else
            {
                // LanguagesItems has one entry per row, so this reaches every row.
                for (int i = 0; i < LanguagesItems.Count; i++) termsGrid.Rows[i].Visible = true;
            }
        }

        private void FrmSpTerms_FormLoaded(object c, System.EventArgs e)
        {
            termsGrid.DoLayout(false);
            LoadTerms();
        }

        private void SaveButton_Click(object c, System.EventArgs e)
        {
            // All stored terms are removed first, so rows left with no text in any language are
            // not written again; hidden rows are still saved.
            Dalratra.Classes.Functions.ExcuteThis("DELETE * FROM LanguageItems");
            for (int i = 0; i < termsGrid.Rows.Count; i++)
            {
                string Str = "";
                string Str2 = "";
                foreach (var myt in TermsList)
                {
                    if (!Dalratra.Classes.Functions.NoText(Dalratra.Classes.Functions.CString(termsGrid.Cells[i, myt.Txt].Value)))
                    {
                        if (Str.Length > 0) Str += ",";
                        if (Str2.Length > 0) Str2 += ",";
                        Str += myt.Txt;
                        // Single quotes are doubled for the SQL literal; for example a row with
                        // key Open, Ouvrir in Language1 and nothing in Language2 inserts columns
                        // "ItemKey,Language1" with values "'Open','Ouvrir'".
                        Str2 += "'" + Dalratra.Classes.Functions.CString(termsGrid.Cells[i, myt.Txt].Value).Replace("'", "''") + "'";
                    }
                }
                if (Str.Length > 0) Dalratra.Classes.Functions.InsertValues(36, "ItemKey," + Str, "'" + Dalratra.Classes.Functions.CString(termsGrid.Rows[i].Key).Replace("'", "''") + "'," + Str2, true);
            }
            Dalratra.Classes.DatabaseOperations.SetTerms();
            this.Close();
        }

        private void ResetButton_Click(object c, System.EventArgs e)
        {
            if (Dalratra.Classes.Functions.BooleanMessege("Msg25"))
            {
                // Only runs after the user confirms; grid edits are discarded and the language
                // lists are rebuilt from the emptied table.
                Dalratra.Classes.Functions.ExcuteThis("DELETE * FROM LanguageItems");
                Dalratra.Classes.ProgramLanguage.Items.Clear();
                Dalratra.Classes.ProgramLanguage.LoadLanguages();
                this.Close();
            }
        }

        #endregion Methods 
    }
}
