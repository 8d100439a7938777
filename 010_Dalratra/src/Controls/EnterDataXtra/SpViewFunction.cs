/*
 * A read-only text control that holds a script in Value and a display text that can differ from
 * it. SetValue(TBReader) marks InSetValue during the load and clears DataChanged afterwards.
 * EditFunction opens FormScriptEditor with Parameters, Caption, Value and Source, and on confirm
 * takes the returned script and display text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Controls.EnterDataXtra
{
    public partial class SpViewFunction : XtrDataText
    {
        private String _value;
        public String Value
        {
            get { return _value; }
            set
            {
                _value = value;
                Text = _value;
            }
        }
        public void SetValue(Dalratra.Classes.TBReader Ord)
        {
            InSetValue = true;
            ManualSet = false;
            // A field fills only Text and leaves _value unchanged, while an equation longer than
            // one character sets both through Value.
            if (SaveInField.Length > 0) Text = Dalratra.Classes.Functions.CString(Ord[SaveInField]);
            else if (ValueEquation.Length > 1) Value = Dalratra.Classes.Functions.CString(Dalratra.Classes.Functions.GetStringFromEuation(Ord, ValueEquation));
            InSetValue = false;
            DataChanged = false;
        }

        public SpViewFunction()
        {
            _value = "";
            Source = "";
            Caption = "";

            this.TextChanged += new EventHandler(SpViewFunction_TextChanged);
            ReadOnly = true;

            Parameters = new List<TowStringsValue>();

            this.KeyWord = "Cf";
            this.MaxLength = 20000;
        }

        public void PrepareMe()
        {
            this.MaxLength = 20000;
            this.RightToLeft = RightToLeft.No;
        }

        void SpViewFunction_TextChanged(object sender, EventArgs e)
        {
            if (this.RightToLeft == RightToLeft.Yes) this.RightToLeft = RightToLeft.No;
        }

        public List<TowStringsValue> Parameters;
        public string Source;
        public string Caption;

        public void EditFunction()
        {
            Dalratra.Forms.DataEntry.Custumize.FormScriptEditor fE = new Dalratra.Forms.DataEntry.Custumize.FormScriptEditor(Parameters);
            TowStringsIntBoolean ax = fE.ShowMeWithText(Caption, Caption, Value, "", Source);
            if (ax.BoolValue)
            {
                // Value is assigned first because its setter also overwrites Text, and the next
                // line replaces that with the editor's display text.
                Value = ax.Value1;
                Text = ax.Value2;

            }
        }
    }
}
