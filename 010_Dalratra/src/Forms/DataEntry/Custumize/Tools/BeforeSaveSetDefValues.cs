/*
 * Fills form controls with default values computed from expressions, both when the save button is
 * clicked and whenever a form value changes. Each entry of the form's BeforeSaveControls pairs a
 * control name with an expression. SetAllDefault finds that control, resolves a {currentdate}
 * placeholder, evaluates the expression with StatementsTools.GetValue and writes the result with
 * StatementsTools.SetValue. A value-change pass is limited to entries tied to the edited field,
 * while the save pass considers every entry. Nothing runs while the form is showing data, creating
 * a new record or not ready for data.
 */
using System;
using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public class BeforeSaveSetDefValues
    {
        private DataFormDesignLoader myForm;
        /// <summary>
        /// AutoLoad is set to true just before the constructor tests it, so the ValueChanged
        /// handler is always attached and changing AutoLoad later does not remove it.
        /// </summary>
        public bool AutoLoad;
        public BeforeSaveSetDefValues(DataFormDesignLoader MyForm)
        {
            this.AutoLoad = true;
            this.myForm = MyForm;
            this.myForm.SaveButtonClicked += new EventHandler(OnSaveButtonClicked);
            if (AutoLoad)
            {
                this.myForm.ValueChanged += new EventHandler(OnFormValueChanged);
            }
        }
        /// <summary>
        /// Returns the SaveInField name of the four supported editor types, and an empty string for
        /// any other control or for null.
        /// </summary>
        private string content(Control c)
        {
            if (c is XtrDataText)
                return ((XtrDataText)c).SaveInField;
            else if (c is XtrDataDate)
                return ((XtrDataDate)c).SaveInField;
            else if (c is XtrSearchData)
                return ((XtrSearchData)c).SaveInField;
            else if (c is EnterCheckBoxData)
                return ((EnterCheckBoxData)c).SaveInField;
            else return "";
        }
        private void OnFormValueChanged(object c, EventArgs e) 
        {
            string SaveInF = "";
            if (this.myForm.ActiveControl != null)
            {
                // The editor control is taken to be the grandparent of the focused control.
                Control theEditControl = this.myForm.ActiveControl.Parent.Parent;
                if (theEditControl is XtrDataText || theEditControl is XtrDataNumber)
                    SaveInF = ((XtrDataText)theEditControl).SaveInField;
                else if (theEditControl is XtrDataDate)
                    SaveInF = ((XtrDataDate)theEditControl).SaveInField;
            }
            // When no supported editor is focused, SaveInF stays empty and every entry is
            // processed rather than only those tied to one field.
            SetAllDefaultNoChanges(SaveInF, (Control)c);
        }
        private void OnSaveButtonClicked(object c, EventArgs e)
        {
            // An empty field name means the save pass considers all entries.
            SetAllDefault("", (Control)c, true);
        }
        private void SetAllDefaultNoChanges(string c, Control e)
        {
            SetAllDefault(c,e, true);
        }
        private void SetAllDefault(string c, Control e, bool onlyIfEmpty)
        {
            if (this.myForm.InShowData ||
                this.myForm.InSetNewRecord ||
                !this.myForm.ReadyForData)
                return;
            // Lower-cased to match the lower-cased expression in the filter below; a field named
            // InvDate only selects expressions containing {currentdate}invdate,now.
            c = c.ToLower();
            // Raised for the whole loop and lowered after it, while values are being written into
            // controls.
            ControlsLibraries.BreakValuesEvents = true;
            foreach (TowStringsValue tt in myForm.BeforeSaveControls)
            {
                string tv = tt.Value2;
                if (c.Length > 0)
                    if (tt.Value2.ToLower().IndexOf("{currentdate}" + c + ",now") < 0)
                        continue;

                Control m = Functions.FindControl(tt.Value1, this.myForm);
                bool    continueCheck = true;
                // Entries that contain {currentdate}, or that lack ,now, get placeholder handling.
                // If the target is not a grid and its SaveInField is empty, expressions containing
                // -1W, nextmonth or previousmonth are skipped. Otherwise {currentdate} becomes
                // today's date as yyyy-MM-dd for a new record, or the quoted current guide for a
                // loaded one.
                if (tt.Value2.ToLower().IndexOf("{currentdate}") > -1 ||
                    tv.ToLower().IndexOf(",now") < 0)
                {
                    if (!(m is XtrEnterDataGrid) && Functions.NoText(this.content(m)))
                    {
                        if (tt.Value2.IndexOf("-1W") > 0 ||
                            tt.Value2.IndexOf("nextmonth") > 0 ||
                            tt.Value2.IndexOf("previousmonth") > 0)
                            continueCheck = false;
                    }
                    else
                    {
                        if (Functions.NoText(this.myForm.CurrentGuide))
                            tv = StatementsTools.Replace(tv, "{currentdate}", DateTime.Today.ToString("yyyy-MM-dd"));
                        else
                            tv = StatementsTools.Replace(tv, "{currentdate}", "'" + this.myForm.CurrentGuide + "'");
                    }
                }
                if (continueCheck && m != null)
                {
                    // Both callers pass onlyIfEmpty as true, so this reduces to: the target has a
                    // SaveInField name, or the form does not forbid recalculating unsaved values.
                    if (!Functions.NoText(this.content(m)) || (onlyIfEmpty &&
                        !this.myForm.ForceNotRecalcNonSaved))
                    {
                        // With onlyIfEmpty always true, the write is skipped only when the form is
                        // not ready for entry and the expression lacks either ,now or
                        // {currentdate}.
                        if (!((!this.myForm.ReadyForEnterData || !onlyIfEmpty) &&
                            (tv.IndexOf(",now") <= -1 || tt.Value2.IndexOf("{currentdate}") <= -1) && !this.myForm.InShowData))
                        {
                            // The third argument is true only for value-change passes, and the
                            // sender control is handed through unchanged.
                            StatementsTools.SetValue(m, StatementsTools.GetValue((Control)this.myForm, tv), (c.Length > 0), e);
                        }
                    }
                }
            }
            ControlsLibraries.BreakValuesEvents = false;
        }
    }
}
