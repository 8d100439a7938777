/*
 * A rich text box for editing a script whose parameters are shown by their display text but stored
 * by their item names. SetKeyWords sorts the given name pairs and builds the autocomplete set
 * through StaticsCustomizeTools.SetEditorTerms, and the menu items of that set drive both
 * directions of translation. The Value setter swaps item names for display text before showing
 * them, and the getter swaps them back. Until SetKeyWords has run, Value passes the text through
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry.Custumize.Tools;

namespace Dalratra.Controls.EnterDataXtra
{
    public partial class DataScriptingText:RichTextBox 
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool AutoCompleteBrackets { get; set; }

        private Dalratra.Forms.DataEntry.Custumize.Tools.ScriptingControlSet _ScriptingControlSet;
        private String _saveinField;
        private bool _autoloadfromsource;
        private List<TowStringsValue> Parameters;

        public DataScriptingText()
        {
            _saveinField = "";
            _autoloadfromsource = true;
            Parameters = null;

            WordWrap = true;
            RightToLeft = RightToLeft.No;

        }

        public String SaveInField
        {
            get { return _saveinField; }
            set { _saveinField = value; }
        }

        public bool AutoLoadFromSource
        {
            get { return _autoloadfromsource; }
            set { _autoloadfromsource = value; }
        }

        public void SetValue(TBReader Ord)
        {
            // Loading is skipped, leaving the current text, when auto-loading is off or no field
            // name is set.
            if (!_autoloadfromsource | Dalratra.Classes.Functions.NoText(_saveinField)) return;
            Value = Ord.GetString(_saveinField);
        }

        public void PrepareMe()
        {
            RightToLeft = RightToLeft.No;
        }

        public void SetKeyWords(List<TowStringsValue> Parametrs)
        {
            Parameters = Parametrs;

            // A null list skips sorting and reaches SetEditorTerms as null.
            if (Parameters!=null) Parameters=Dalratra.Classes.Functions.SortTowStringsList(Parameters);
            _ScriptingControlSet =  StaticsCustomizeTools.SetEditorTerms(this, "", "", Parameters);

        }

        public void ResitKeyWords(List<TowStringsValue> Parametrs)
        {
            SetKeyWords(Parametrs);
        }

        public String Value
        {
            get { return GetValue(); }
            set { SetValue(value); }
        }
        private String GetValue()
        {
            String c = Text;
            if ((_ScriptingControlSet != null) && (_ScriptingControlSet.Mn != null))
            {
                foreach (AutocompleteMenuNS.AutocompleteItem o in _ScriptingControlSet.Mn.sourceItems)
                {
                    // Each named item is replaced one after another across the whole text, so a
                    // later item can act on text produced by an earlier replacement; items with no
                    // item name are skipped.
                    if ((!Dalratra.Classes.Functions.NoText(o.ItemName))) c = c.Replace( o.Text, o.ItemName);
                }
            }
            return c;
        }

        public String GetEmptyScript()
        {
            String c = Text;
            foreach (AutocompleteMenuNS.AutocompleteItem o in _ScriptingControlSet.Mn.sourceItems)
            {
                // Every named parameter becomes two single quotes, which keeps the shape of the
                // script but drops its values.
                if ((!Dalratra.Classes.Functions.NoText(o.ItemName))) c = c.Replace( o.Text, "''");
            }
            return c;
        }

        private void SetValue(string c)
        {
            if ((_ScriptingControlSet != null) && (_ScriptingControlSet.Mn != null))
            {
                foreach (AutocompleteMenuNS.AutocompleteItem o in _ScriptingControlSet.Mn.sourceItems)
                {
                    // Mirror of GetValue: item names become display text before the text is shown.
                    if ((!Dalratra.Classes.Functions.NoText(o.ItemName))) c = c.Replace( o.ItemName, o.Text);
                }
            }
            Text = c;
        }
    }
}
