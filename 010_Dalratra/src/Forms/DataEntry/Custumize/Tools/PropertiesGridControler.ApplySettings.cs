/*
 * Pushes one edited property value from the designer's property grid onto the selected design
 * control. Each Apply method takes a control, a property key and a raw value. It compares the key
 * against strings fetched by number from StringTable.GetString2, converts the value with
 * Functions.CString, CBoolean or CInt, and assigns the matching control property. Keys that match
 * nothing are ignored, except in the find box method, which passes them on to the text box method.
 * A few branches call LoadProperties after the assignment so the grid is refilled from the changed
 * control.
 */
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.Customize;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public partial class PropertiesGridControler : MultiChoicesPrepare
    {
        /// <summary>
        /// Applies a group box property: the caption key updates both Text and MyButtom.Text from
        /// the same converted value so the two stay equal; the Latin key sets LatinText; any other
        /// key leaves the control untouched.
        /// </summary>
        void ApplyGroupBoxSetting (DsnObdavoGroupBox c, string e, object f) {
            string s = e;
            // The same key number 861964 is the caption key in the text box, check box and data
            // entry designer methods.
            if (s == StringTable.StringTable.GetString2(861964)) {
                c.Text = Functions.CString(f);
                c.MyButtom.Text = c.Text;
            }
            else if (s == StringTable.StringTable.GetString2(861982)) {
                c.LatinText = Functions.CString(f);
            }
        }


        /// <summary>
        /// Each match returns at once, so at most one property is set. A key matching none of these
        /// checks goes to ApplyTextBoxSetting, so a find box also accepts every text box key.
        /// Because DefaultValue is checked here first, the text box branch for that key is never
        /// reached from this method.
        /// </summary>
        void ApplyFindBoxSetting (DesignFindBox c, string e, object f) {
            string s = e;
            // Keys 929240 and 918398 both write MainID.
            if (s == StringTable.StringTable.GetString2(929240)) {
                c.MainID = Functions.CString(f);
                return;
            }
            if (s == StringTable.StringTable.GetString2(916840)) {
                c.DefaultValue = Functions.CString(f);
                return;
            }
            if (s == StringTable.StringTable.GetString2(917604)) {
                // The int from CInt is cast straight to ICardType; C# does not check that the
                // number is a defined member. The grid is reloaded afterwards so it shows the
                // control's state after the search target changes.
                c.SearchFor = (ICardType)Functions.CInt(f);
                LoadProperties();
                return;
            }
            if (s == StringTable.StringTable.GetString2(917626)) {
                // In an unchecked context the byte cast keeps only the low eight bits, so for
                // example 300 becomes 44.
                c.ControlType = (byte)Functions.CInt(f);
                return;
            }
            if (s == StringTable.StringTable.GetString2(918398)) {
                c.MainID = Functions.CString(f);
                return;
            }
            if (s == StringTable.StringTable.GetString2(929262)) {
                c.MainID2 = Functions.CString(f);
                return;
            }
            if (s == StringTable.StringTable.GetString2(929298)) {
                c.MainID3 = Functions.CString(f);
                return;
            }
            if (s == StringTable.StringTable.GetString2(199386)) {
                c.Condition = Functions.CString(f);
                return;
            }
            // Unmatched find box keys are handled as ordinary text box keys.
            ApplyTextBoxSetting(c, e, f);
        }


        /// <summary>
        /// Runs after the iGrid commits a cell edit and hands that row index to SetValue with false
        /// as the second argument.
        /// </summary>
        void HandleAfterCommitEdit (object sender, iGAfterCommitEditEventArgs e) {
            SetValue(e.RowIndex, false);
        }


        /// <summary>
        /// Handles keys for general controls. Here the control type is not checked; it is inferred
        /// from the key or from the parent's Name, and the control is cast directly. The cast
        /// throws InvalidCastException if the control is not of that type, and reading Parent.Name
        /// throws if the control has no parent.
        /// </summary>
        void ApplyControlSetting (Control c, string e, object f) {
            string s = e;
            // The same key that sets MainID on a find box sets SearchCondition on an XtrSearchData
            // here.
            if (s == StringTable.StringTable.GetString2(918398)) {
                ((XtrSearchData)c).SearchCondition = Functions.CString(f);
            }
            else if (s == StringTable.StringTable.GetString2(918328)) {
                ((EnterImageData)c).GetFromScanner = Functions.CBoolean(f);
            }
            else if (s == StringTable.StringTable.GetString2(916868)) {
                // ReadOnly is applied only when the parent's name is one of these four; under any
                // other parent the value is dropped.
                string parentName = c.Parent.Name;
                if (parentName == StringTable.StringTable.GetString2(19636)
                    || parentName == StringTable.StringTable.GetString2(19688)
                    || parentName == StringTable.StringTable.GetString2(2318)
                    || parentName == StringTable.StringTable.GetString2(19662))
                    ((Elegant.Ui.TextBox)c).ReadOnly = Functions.CBoolean(f);
            }
            else if (s == StringTable.StringTable.GetString2(918380)) {
                // The visibility key selects the cast by parent name: five names map to four
                // control types, and both 19636 and 19688 lead to XtrDataText. An unlisted parent
                // name changes nothing.
                string parentName = c.Parent.Name;
                if (parentName == StringTable.StringTable.GetString2(1736))
                    ((XtrDataCombo)c).IsVisible = Functions.CBoolean(f);
                else if (parentName == StringTable.StringTable.GetString2(19636)
                    || parentName == StringTable.StringTable.GetString2(19688))
                    ((XtrDataText)c).IsVisible = Functions.CBoolean(f);
                else if (parentName == StringTable.StringTable.GetString2(2318))
                    ((XtrSearchData)c).IsVisible = Functions.CBoolean(f);
                else if (parentName == StringTable.StringTable.GetString2(19662))
                    ((XtrDataDate)c).IsVisible = Functions.CBoolean(f);
                else if (parentName == StringTable.StringTable.GetString2(1650))
                    ((XtrToggleButton)c).IsVisible = Functions.CBoolean(f);
            }
            else if (s == StringTable.StringTable.GetString2(918432)) {
                // IsNeeded is set only for a search control whose parent name is 2318; every other
                // parent is ignored.
                if (c.Parent.Name == StringTable.StringTable.GetString2(2318))
                    ((XtrSearchData)c).IsNeeded = Functions.CBoolean(f);
            }
            else if (s == StringTable.StringTable.GetString2(918264)) {
                // Unlike the other branches, this one tests the type before casting, so a control
                // that is not an xGrid is skipped instead of throwing.
                if (c is xGrid)
                    ((xGrid)c).AllowUserToSortData = Functions.CBoolean(f);
            }
        }


        /// <summary>
        /// Maps ten keys one to one onto SaveImageTo1 through SaveImageTo10, each a string; an
        /// unmatched key is ignored.
        /// </summary>
        void ApplyDynamicToolSetting (SpDinamicTool c, string e, object f) {
            string s = e;
            if (s == StringTable.StringTable.GetString2(919948))
                c.SaveImageTo1 = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(919974))
                c.SaveImageTo2 = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(920000))
                c.SaveImageTo3 = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(920026))
                c.SaveImageTo4 = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(920052))
                c.SaveImageTo5 = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(920078))
                c.SaveImageTo6 = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(920104))
                c.SaveImageTo7 = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(920130))
                c.SaveImageTo8 = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(920156))
                c.SaveImageTo9 = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(920182))
                c.SaveImageTo10 = Functions.CString(f);
        }


        /// <summary>
        /// An else-if chain, so only the first matching key is applied. An unknown key does
        /// nothing. AutoValue and ValueType are the two properties here that trigger a grid reload.
        /// </summary>
        void ApplyTextBoxSetting (DesignTextBox c, string e, object f) {
            string s = e;
            if (s == StringTable.StringTable.GetString2(916888)) {
                // Boolean keys go through CBoolean and string keys through CString, so the grid's
                // raw object is always converted before assignment.
                c.LanguageExceptions = Functions.CBoolean(f);
            }
            else if (s == StringTable.StringTable.GetString2(917374)) {
                c.KeyValue01 = Functions.CString(f);
            }
            else if (s == StringTable.StringTable.GetString2(920538)) {
                c.AutoFind = Functions.CBoolean(f);
            }
            else if (s == StringTable.StringTable.GetString2(917052)) {
                c.AllowMinus = Functions.CBoolean(f);
            }
            else if (s == StringTable.StringTable.GetString2(861964)) {
                c.Text = Functions.CString(f);
            }
            else if (s == StringTable.StringTable.GetString2(861982)) {
                c.EnCaption = Functions.CString(f);
            }
            else if (s == StringTable.StringTable.GetString2(916786)) {
                c.SaveInField = Functions.CString(f);
            }
            else if (s == StringTable.StringTable.GetString2(917076)) {
                c.AutoValue = Functions.CString(f);
                // The grid is reloaded after AutoValue changes so the rows reflect the updated
                // control.
                LoadProperties();
            }
            else if (s == StringTable.StringTable.GetString2(916948)) {
                c.Needed = Functions.CBoolean(f);
            }
            else if (s == StringTable.StringTable.GetString2(917014)) {
                c.DuplicateAllowed = Functions.CBoolean(f);
            }
            else if (s == StringTable.StringTable.GetString2(916868)) {
                // The key 916868 means NotEditable here, ReadOnly in ApplyControlSetting and an
                // inverted Enabled in the check box method.
                c.NotEditable = Functions.CBoolean(f);
            }
            else if (s == StringTable.StringTable.GetString2(918380)) {
                c.IsVisible = Functions.CBoolean(f);
            }
            else if (s == StringTable.StringTable.GetString2(628166)) {
                // Writes the control's Name, which ApplyControlSetting reads from a parent to
                // choose its casts.
                c.Name = Functions.CString(f);
            }
            else if (s == StringTable.StringTable.GetString2(929334)) {
                // The integer is cast to ValueType without range checks, and then the grid is
                // reloaded.
                c.ValueType = (ValueType)Functions.CInt(f);
                LoadProperties();
            }
            else if (s == StringTable.StringTable.GetString2(916840)) {
                c.DefaultValue = Functions.CString(f);
            }
        }


        /// <summary>
        /// Labels accept only the Latin text and Name keys.
        /// </summary>
        void ApplyLabelSetting (DesignLabel c, string e, object f) {
            string s = e;
            if (s == StringTable.StringTable.GetString2(861982)) {
                c.LatinText = Functions.CString(f);
            }
            else if (s == StringTable.StringTable.GetString2(628166)) {
                c.Name = Functions.CString(f);
            }
        }


        /// <summary>
        /// Uses early returns, so the first matching key wins and unmatched keys are ignored
        /// without falling through to another method.
        /// </summary>
        void ApplyCheckBoxSetting (DesignCheckBox c, string e, object f) {
            string s = e;
            if (s == StringTable.StringTable.GetString2(920644)) {
                c.HideControlOnCheck = Functions.CString(f);
                return;
            }
            if (s == StringTable.StringTable.GetString2(920604)) {
                c.ShowControlOnCheck = Functions.CString(f);
                return;
            }
            if (s == StringTable.StringTable.GetString2(861964)) {
                c.Text = Functions.CString(f);
                return;
            }
            if (s == StringTable.StringTable.GetString2(861982)) {
                c.LatinCaption = Functions.CString(f);
                return;
            }
            if (s == StringTable.StringTable.GetString2(916786)) {
                c.SaveInField = Functions.CString(f);
                return;
            }
            if (s == StringTable.StringTable.GetString2(916840)) {
                // The default value of a check box is converted to a boolean, while the text box
                // and find box versions store a string.
                c.DefValue = Functions.CBoolean(f);
                return;
            }
            if (s == StringTable.StringTable.GetString2(628166)) {
                c.Name = Functions.CString(f);
                return;
            }
            if (s == StringTable.StringTable.GetString2(916868)) {
                // The value is inverted: true from the grid disables the check box, and false
                // enables it.
                c.Enabled = !Functions.CBoolean(f);
                return;
            }
        }


        /// <summary>
        /// Most keys write a string into KeysToSave through its indexer under a second looked-up
        /// key, so setting a key again replaces the earlier entry. The other keys set properties on
        /// the designer directly.
        /// </summary>
        void ApplyDataEntryDesignerSetting (XtrDataEntryDesigner c, string e, object f) {
            string s = e;
            // The caption key assigns the same string to both ArName and Text in one chained
            // assignment.
            if (s == StringTable.StringTable.GetString2(926064))
                c.KeysToSave[StringTable.StringTable.GetString2(180074)] = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(926266))
                c.KeysToSave[StringTable.StringTable.GetString2(279892)] = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(929354))
                c.AutoLoadImages = Functions.CBoolean(f);
            else if (s == StringTable.StringTable.GetString2(926236))
                c.KeysToSave[StringTable.StringTable.GetString2(183210)] = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(759834))
                c.KeysToSave[StringTable.StringTable.GetString2(30210)] = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(759816))
                c.KeysToSave[StringTable.StringTable.GetString2(36596)] = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(759800))
                c.KeysToSave[StringTable.StringTable.GetString2(36484)] = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(926090))
                c.KeysToSave[StringTable.StringTable.GetString2(279382)] = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(861964))
                c.Text = c.ArName = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(861982))
                c.EnName = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(917298))
                c.KeysToSave[StringTable.StringTable.GetString2(18150)] = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(751062))
                c.KeysToSave[StringTable.StringTable.GetString2(145844)] = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(926112))
                c.KeysToSave[StringTable.StringTable.GetString2(182198)] = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(926170))
                c.KeysToSave[StringTable.StringTable.GetString2(183076)] = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(926144))
                c.KeysToSave[StringTable.StringTable.GetString2(182932)] = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(926194))
                c.KeysToSave[StringTable.StringTable.GetString2(173672)] = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(157126))
                c.DataCondition = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(926216))
                c.ViewType = (DataViewType)f;
            else if (s == StringTable.StringTable.GetString2(859512))
                c.KeysToSave[StringTable.StringTable.GetString2(13880)] = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(918222))
                c.AutoSetControlFocus = Functions.CString(f);
            else if (s == StringTable.StringTable.GetString2(919596))
                c.AutoSaveData = Functions.CBoolean(f);
        }


        /// <summary>
        /// Returns the first selected control from CnD when it is set, otherwise from CndV2, and
        /// null when neither exists; CnD takes precedence when both are set.
        /// </summary>
        Control GetSelectedControl () {
            if (CnD != null)
                return GetFirstControl(CnD.SelectedControls);
            else if (CndV2 != null)
                return GetFirstControl(CndV2.SelectedControls);
            // Callers must handle null here, since no designer may be attached.
            return null;
        }

    }
}
