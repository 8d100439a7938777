/*
 * Binds a docked checkbox list to record fields in one of two ways: in String mode the checked
 * item names are joined into a single SaveInField value, and in any other mode each item's Name is
 * its own column holding 1 or 0. Choices are added by key, and LoadData fills the checks from a
 * reader. SetInsertParameters and UpdateString turn the checks back into field/value text and an
 * assignment list, both joined with "%s". The ValueType should be set before loading or saving,
 * since every path branches on it.
 */
namespace Dalratra.Controls.Explorer {
    public class ObdavoCheckboxesTabControls : ObdavoExpando {
        // The quote a text value stands in within the statements below (SaveInField='a%sb'; the 1/0 form is unquoted).
        const string Tbs = "'";
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public int GridHeight { get; set; }
        public System.Drawing.Font GridSize { get; set; }

        #region DesignerFields
        public ObdavoCheckBoxes MyView;
        #endregion
        /// <summary>
        /// Default constructor
        /// </summary>
        public ObdavoCheckboxesTabControls() {
            // Starts in String mode with an empty default; MyView is filled in with choices later
            // through AddChoice or AddChoices.
            MyView = new ObdavoCheckBoxes(); _defaultValue = new string[0];  _valueType = IValueType.String; 
            Controls.Add(MyView);
            this.RightToLeftChanged += new System.EventHandler(this.ObdavoCheckboxesTabControls_RightToLeftChanged);
            MyView.Dock = System.Windows.Forms.DockStyle.Fill;

        }

        public void LoadData(Dalratra.Classes.TBReader Dr) {
            try {
                // In String mode the single SaveInField column goes through the Value setter,
                // which ticks the matching items.
                if (_valueType == IValueType.String) Value = Dr[SaveInField].ToString();
                else {
                    // Any other mode reads one column per item, named by the item's Name, and
                    // turns its number into the checked state.
                    foreach(System.Windows.Forms.ListViewItem C in MyView.Items) C.Checked = System.Convert.ToBoolean(Dalratra.Classes.Functions.CNumber(Dr[C.Name]));
                }
            } catch(System.Exception Ex) {
                // Any failure while reading is shown to the user instead of being thrown to the
                // caller.
                Dalratra.Classes.DatabaseVoids.ShowError(Ex, StringTable.StringTable.GetString2(4388230));
            }
        }

        public System.Windows.Forms.ListViewItem this[int Index] {
            get { return MyView.Items[Index]; }
            set { MyView.Items[Index] = value; }
        }
        /// <summary>
        /// Looks an item up by its Name key rather than by its position.
        /// </summary>
        public System.Windows.Forms.ListViewItem this[string LKey] {
            get { return MyView.Items[LKey]; }
            set {}
        }
        #region  EventsAndDelegates
        private void ObdavoCheckboxesTabControls_RightToLeftChanged (object c, System.EventArgs e) { 
            MyView.RightToLeft = RightToLeft;
            // Inherit and No both turn the mirrored layout off; only Yes turns it on.
            if(RightToLeft == System.Windows.Forms.RightToLeft.Yes) {
                MyView.RightToLeftLayout = true;
            } else {
                MyView.RightToLeftLayout = false; 
            }
        }
        #endregion
        public void AddChoices(string Fields) { 
            // Empty pieces, such as those from "a,,b" or a trailing comma, are skipped; each key
            // doubles as its own term.
            string[] FA = Fields.Split(',');
            foreach(string F in FA) {
                if(F.Length > 0) AddChoice(F, "", false);
            }
        }
        public void AddChoice(string Ky, string term, bool cheched) {
            // The first overload passes its text through Translator.Term, while the overload below
            // shows Txt as given.
            if(term.Length == 0) term = Ky;
            System.Windows.Forms.ListViewItem I = new System.Windows.Forms.ListViewItem();
            I.Name = Ky;
            I.Text = Translator.Term(term);
            I.Checked = cheched;
            MyView.Items.Add(I);
        }
        public void AddChoice(string Ky, bool cheched, string Txt) {
            if (Txt.Length == 0) Txt = Ky;
            System.Windows.Forms.ListViewItem I = new System.Windows.Forms.ListViewItem();
            I.Name = Ky;
            I.Text = Txt;
            I.Checked = cheched;
            MyView.Items.Add(I);
        }
        public void SetInsertParameters(ref string Flds, ref string Vls) {
            string V = "";
            if (_valueType == IValueType.String) {
                foreach (System.Windows.Forms.ListViewItem C in MyView.CheckedItems) {
                    // Checked names a and b give a%sb; with nothing checked the quoted value is
                    // empty.
                    if (V.Length > 0) V += "%s";
                    V += C.Name;
                } if(Flds.Length > 0 && !Flds.EndsWith("%s")) Flds += "%s";
                if (Vls.Length > 0 && !Vls.EndsWith("%s")) Vls += "%s";
                Flds += SaveInField;
                Vls = $"{Vls}{Tbs}{V}{Tbs}";
            } else {
                // Every item adds a field and a value, e.g. Flds "X" with p checked and q
                // unchecked becomes X%sp%sq and Vls "v" becomes v%s1%s0.
                foreach (System.Windows.Forms.ListViewItem C in MyView.Items) {
                    if (Flds.Length > 0 && !Flds.EndsWith("%s")) Flds += "%s";
                    if (Vls.Length > 0 && !Vls.EndsWith("%s")) Vls += "%s";
                    Flds += C.Name;
                    Vls += (C.Checked ? '1' : '0');
                }
            }
        }
        public string UpdateString() {
            string V = "";
            if (_valueType == IValueType.String) {
                foreach (System.Windows.Forms.ListViewItem C in MyView.CheckedItems) {
                    if (V.Length > 0) V += "%s";
                    V += C.Name;
                }
                V = (SaveInField + "=" + Tbs + V + Tbs);
            } else {
                foreach (System.Windows.Forms.ListViewItem C in MyView.Items) {
                    if (V.Length > 0) V += "%s";
                    // Items p (checked) and q give p=1%sq=0; with no items the result is empty.
                    V += $"{C.Name}={(C.Checked ? '1' : '0')}";
                }
            }
            return V;
        }
        //DefaultValue
        private string[] _defaultValue;
        public string[] DefaultValue { get { return _defaultValue; } set { _defaultValue = value; } }
        public string Value {
            get {
                string V = "";
                // Joins the checked names with "%s" in every mode.
                foreach (System.Windows.Forms.ListViewItem C in MyView.CheckedItems) {
                    if (V.Length > 0) V += "%s";
                    V += C.Name;
                }
                return V;
            }
            set {
                if (_valueType == IValueType.String) {
                    // The setter splits on commas and has no effect outside String mode; each
                    // item's check comes from Functions.InRange on its Name.
                    string[] VA = value.Split(new char[] { ',' });
                    foreach (System.Windows.Forms.ListViewItem C in MyView.Items) C.Checked = Dalratra.Classes.Functions.InRange(C.Name, VA);
                }
            }
        }
        //ValueType
        private IValueType _valueType;
        public IValueType ValueType { get { return _valueType; } set { _valueType = value; } }
    }
}
