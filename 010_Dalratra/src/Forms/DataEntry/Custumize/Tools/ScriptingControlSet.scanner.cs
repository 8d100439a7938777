/*
 * Adds autocomplete and word coloring to a RichTextBox used to edit an event's script. The
 * constructor gathers three word lists: language terms, event parameters, and the column names of
 * a table found from the event. It feeds them into an AutocompleteMenu and hooks TextChanged so
 * that the caret's line is recolored while the user types. Parameters have a stored form (Value1)
 * and a display form (Value2). ReadAll turns stored text into display form and colors every line,
 * and ReturnScript turns it back. Coloring runs check_int_string, then posof to find a whole-word
 * match on one line, then highli9 to select and recolor it.
 */
namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Dalratra.Controls.SpControls.SpScriptingText;
    using Dalratra.Classes;
    using System.Drawing;
    using AutocompleteMenuNS;
    public class ScriptingControlSet
    {
        string[] terms;
        /// <summary>
        /// Pairs of stored form (Value1) and display form (Value2). The display forms are rewritten
        /// in SettingDetails, so they differ from what the source returned.
        /// </summary>
        List<TowStringsValue> Params;
        public AutocompleteMenu Mn;
        RichTextBox xr;
        ScriptingText YO;
        ImageList IL;
        /// <summary>
        /// Column names read from the server in SettingDetails. They are used for autocomplete and
        /// for teal coloring.
        /// </summary>
        List<string> Fields;
        /// <summary>
        /// Set while highli9 rewrites selected text, because assigning SelectedText raises
        /// TextChanged and would otherwise recolor the line again from inside the coloring.
        /// </summary>
        bool suppressTextChangedEvent = false;
        /// <summary>
        /// Replaces every display form with its stored form, in list order, and returns the result.
        /// The editor's text itself is left unchanged.
        /// </summary>
        public string ReturnScript()
        {
            string code = this.xr.Text;
            foreach (TowStringsValue strng in Params)
            {
                code = code.Replace(strng.Value2, strng.Value1);
            }
            return code;
        }
        public ScriptingControlSet(RichTextBox cR, string EvntID, string TBL)
        {
            suppressTextChangedEvent = false;
            SettingDetails(cR, EvntID, TBL, null);
        }
        public ScriptingControlSet(RichTextBox cR, string EvntID, string TBL, List<TowStringsValue> Paramts)
        {
            suppressTextChangedEvent = false;
            SettingDetails(cR, EvntID, TBL, Paramts);
        }
        /// <summary>
        /// The order of steps matters here. The current text is saved in d before the box is
        /// cleared, the menu is filled, and then the text is restored. TextChanged is hooked only
        /// after that restore, so the restore does not start highlighting.
        /// </summary>
        void SettingDetails(RichTextBox c, string e, string f, List<TowStringsValue> g)
        {
            Mn = new AutocompleteMenu();
            this.Fields = new List<string>();
            string d = c.Text;
            // The table name passed in is replaced by whatever GetSaveInField returns for it and
            // the event id. That result is later put into the column query.
            f = StaticsCustomizeTools.GetSaveInField(f, e);
            this.xr = c;
            // Tag holds the menus attached by earlier instances. Each one is detached before the
            // Tag is reset, so building a second set on the same box does not stack menus.
            if (this.xr.Tag is List<AutocompleteMenu>)
            {
                foreach (AutocompleteMenu menu in (List<AutocompleteMenu>)this.xr.Tag)
                    menu.SetAutocompleteMenu(this.xr, null);
            }
            this.xr.Tag = new List<AutocompleteMenu>();
            this.xr.RightToLeft = RightToLeft.No;
            // The order of the images sets the image index used by AddItem below: 0 for terms, 1
            // for parameters and 2 for fields.
            IL = new System.Windows.Forms.ImageList();
            IL.Images.Add(global::StringTable.StringTable.GetString2(927124), Dalratra.Classes.ProgramResource.ICON01);
            IL.Images.Add(global::StringTable.StringTable.GetString2(927124), Dalratra.Classes.ProgramResource.ICON02);
            IL.Images.Add(global::StringTable.StringTable.GetString2(927124), Dalratra.Classes.ProgramResource.ICON03);
            // When the caller passes a list, it is the same list that is rewritten in the loop
            // below. The caller's entries therefore change as well.
            if (g != null)
                Params = g;
            else
                Params = StaticsCustomizeTools.GetParameters(e);
            Mn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Mn.SetAutocompleteMenu(this.xr, Mn);
            Mn.AllowsTabKey = true;
            Mn.ImageList = IL;
            Mn.SearchPattern = global::StringTable.StringTable.GetString2(927142);
            Mn.MinFragmentLength = 1;
            this.xr.Clear();
            this.terms = StaticsCustomizeTools.GetTerms();
            foreach (string term in this.terms)
            {
                Mn.AddItem(new AutocompleteItem(term, 0));
            }
            string statStr = Translator.Term(global::StringTable.StringTable.GetString2(927160));
            int i;
            for (i = 0; i < Params.Count; i++)
            {
                // Each display form is rebuilt from Value2: one substring is replaced, one marker
                // string is removed, and that same marker is put at the front. Value1 stays as it
                // is.
                Params[i] = new TowStringsValue(Params[i].Value1, global::StringTable.StringTable.GetString2(6458) + Params[i].Value2.Replace(global::StringTable.StringTable.GetString2(8186), global::StringTable.StringTable.GetString2(8192)).Replace(global::StringTable.StringTable.GetString2(6458), ""));
                Mn.AddItem(new AutocompleteItem(Params[i].Value2, 1, null, null, statStr, Params[i].Value1));
            }
            statStr = Translator.Term(global::StringTable.StringTable.GetString2(15324));
            // Builds a query around the resolved table name and reads one named column from each
            // row into Fields and into the menu.
            TBReader dt = Functions.GetTBReader(global::StringTable.StringTable.GetString2(927182) + f + global::StringTable.StringTable.GetString2(2094), DataAccessingType.SERVER);
            while (dt.Read())
            {
                this.Fields.Add(dt.GetString(global::StringTable.StringTable.GetString2(628166)));
                Mn.AddItem(new AutocompleteItem(dt.GetString(global::StringTable.StringTable.GetString2(628166)), 2, null, null, statStr));
            }
            List<AutocompleteMenu> Autolist = (List<AutocompleteMenu>)this.xr.Tag;
            Autolist.Add(Mn);
            this.xr.Text = d;
            this.xr.TextChanged += new System.EventHandler(xr_TextChanged);
        }
        /// <summary>
        /// Recolors only the line that holds the caret, not the whole text.
        /// </summary>
        void xr_TextChanged(object sender, System.EventArgs e)
        {
            if (suppressTextChangedEvent) return;
            check_int_string(this.xr.GetLineFromCharIndex(this.xr.SelectionStart));
        }
        /// <summary>
        /// Converts stored forms into display forms, which is the reverse of ReturnScript, and
        /// writes the result back. It then colors every line when xr is set.
        /// </summary>
        public void ReadAll()
        {
            string code = ((Control)Functions.IsNull(this.xr, YO)).Text;
            foreach (TowStringsValue strng in Params)
            {
                code = code.Replace(strng.Value1, strng.Value2);
            }
            ((Control)Functions.IsNull(this.xr, YO)).Text = code;
            int i = 0;
            if (this.xr != null)
            {
                for (i = 0; i < this.xr.Lines.Length; i++)
                {
                    check_int_string(i);
                }
            }
        }
        /// <summary>
        /// Colors at most one matching span per word on line ii: terms in olive, parameters and
        /// fields in teal. Afterwards it restores the caret and sets the selection color to black,
        /// so text typed next is not colored.
        /// </summary>
        void check_int_string(int ii)
        {
            int curpos = this.xr.SelectionStart;
            foreach (string ita in terms)
            {
                string ii2 = ita;
                IntAndInt IAI = posof(ii, ii2);
                if (IAI.IntKey > -1 && IAI.IntValue > -1) highli9(ii, IAI, ii2, Color.OliveDrab);
            }
            foreach (TowStringsValue strng in Params)
            {
                IntAndInt IAI = posof(ii, strng.Value2);
                if (IAI.IntKey > -1 && IAI.IntValue > -1) highli9(ii, IAI, strng.Value2, Color.Teal);
            }
            foreach (string strs in this.Fields)
            {
                string ii2 = strs;
                IntAndInt IAI = posof(ii, ii2);
                if (IAI.IntKey > -1 && IAI.IntValue > -1) highli9(ii, IAI, ii2, Color.Teal);
            }
            this.xr.SelectionStart = curpos;
            this.xr.SelectionColor = Color.Black;
        }
        /// <summary>
        /// Selects the span from posof and, when it matches t without regard to case, colors it. It
        /// also replaces the span with t, so the casing follows the word list. The loop runs the
        /// selection check at most twice.
        /// </summary>
        void highli9(int ii, IntAndInt i, string t, Color cl)
        {
            suppressTextChangedEvent = true;
            bool wasDone = true;
            while (true)
            {
                this.xr.Select(i.IntKey, i.IntValue);
                if (this.xr.SelectedText.ToUpper() == t.ToUpper())
                {
                    this.xr.SelectionColor = cl;
                    this.xr.SelectedText = t;
                    break;
                }
                if (!wasDone) break;
                wasDone = false;
            }
            suppressTextChangedEvent = false;
        }
        /// <summary>
        /// Searches line ii case-insensitively for ss and returns the absolute start offset
        /// (IntKey) and length (IntValue). It returns (-1, -1) when the line does not exist. A
        /// match counts only when check_letter accepts the characters on both sides, or when the
        /// match touches the line's start or end.
        /// </summary>
        IntAndInt posof(int ii, string ss)
        {
            if (this.xr.Lines.Length < 1) return new IntAndInt(-1, -1);
            IntAndInt res;
            res = new IntAndInt();
            res.IntKey = -1;
            res.IntValue = -1;
            if (ii > this.xr.Lines.Length - 1) return new IntAndInt(-1, -1);
            string ll = this.xr.Lines[ii].ToUpper();
            int st = ss.Length;
            ss = ss.ToUpper();
            int i;
            // loopTo is ll.Length - st, so every start index where ss still fits is tried. For a
            // 4-character line and a 2-character word, i runs over 0, 1 and 2.
            int loopTo = ll.Length + 1 - st - 1;
            for (i = 0; i <= loopTo; i++)
            {
                if (ll.Substring(i, st) == ss)
                {
                    // IntKey and IntValue are set separately, and the method returns as soon as
                    // both are set. A caller must check both for -1.
                    if (i == 0 || check_letter(ll.Substring(i - 1, 1))) res.IntKey = i + get_begin(ii);
                    if (i >= ll.Length - st || check_letter(ll.Substring(i + st, 1))) res.IntValue = st;
                    if (res.IntKey > -1 && res.IntValue > -1) return res;
                }
            }
            return res;
        }
        int get_begin(int ii)
        {
            int res = 0;
            for (int i = 0; i < ii; i++)
            {
                res += this.xr.Lines[i].Length + 1;
            }
            return res;
        }
        /// <summary>
        /// Returns true when l, a single character taken from the line, is one of a fixed list of
        /// separator strings. Null is treated as an empty string. Any other string counts as part
        /// of a word and blocks the match.
        /// </summary>
        bool check_letter(string l)
        {
            switch (l ?? "")
            {
                case var @case when @case == global::StringTable.StringTable.GetString2(8186):
                case var case1 when case1 == global::StringTable.StringTable.GetString2(260584):
                case var case2 when case2 == global::StringTable.StringTable.GetString2(760168):
                case var case3 when case3 == global::StringTable.StringTable.GetString2(260590):
                case var case4 when case4 == global::StringTable.StringTable.GetString2(201850):
                case var case5 when case5 == global::StringTable.StringTable.GetString2(5004):
                case var case6 when case6 == global::StringTable.StringTable.GetString2(1402):
                case var case7 when case7 == global::StringTable.StringTable.GetString2(8254):
                case var case8 when case8 == global::StringTable.StringTable.GetString2(156900):
                case var case9 when case9 == global::StringTable.StringTable.GetString2(257228):
                case var case10 when case10 == global::StringTable.StringTable.GetString2(9948):
                case var case11 when case11 == global::StringTable.StringTable.GetString2(11890):
                case var case12 when case12 == global::StringTable.StringTable.GetString2(8420):
                case var case13 when case13 == global::StringTable.StringTable.GetString2(8414):
                case var case14 when case14 == global::StringTable.StringTable.GetString2(72798):
                case var case15 when case15 == global::StringTable.StringTable.GetString2(208636):
                case var case16 when case16 == global::StringTable.StringTable.GetString2(130198):
                case var case17 when case17 == global::StringTable.StringTable.GetString2(6352):
                case var case18 when case18 == global::StringTable.StringTable.GetString2(6358):
                case var case19 when case19 == global::StringTable.StringTable.GetString2(927338):
                case var case20 when case20 == global::StringTable.StringTable.GetString2(927344):
                case var case21 when case21 == global::StringTable.StringTable.GetString2(129494):
                case var case22 when case22 == global::StringTable.StringTable.GetString2(257938):
                case var case23 when case23 == global::StringTable.StringTable.GetString2(45772):
                case var case24 when case24 == global::StringTable.StringTable.GetString2(927350):
                    {
                        return true;
                    }
            }

            return false;
        }
    }
}
