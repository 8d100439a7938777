/*
 * Applies per-control rules to a form: it resolves each rule's control by name, then marks fields
 * as unique, locked, hidden, required or validated, and registers calculated values. Rules whose
 * name splits on '>' target a grid column and are applied once in the constructor. Only rules
 * bound to a top-level control found on the form are kept in the list itself. When the form is a
 * DataForm, the object subscribes to its record, value-change and save events. On those events it
 * re-applies locks and hides, recomputes calculated fields, and blocks saving while a required
 * field is empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Elegant.Ui;
using TenTec.Windows.iGridLib;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
using TALNEVAN.EmployeeController;

namespace Dalratra.Classes
{
    public class FormBlockRule : List<ControlBlockRule>
    {
        /// <summary>
        /// Set only when the form is a DataForm. The calculation and save-check handlers read its
        /// state flags, and they are attached only in that case.
        /// </summary>
        private DataForm DataForm = null;
        /// <summary>
        /// Optional pairs applied to every formula before it is evaluated: each Value1 is replaced
        /// by Value2, in list order.
        /// </summary>
        public List<TowStringsValue> ExtraParams;
        /// <summary>
        /// Works in one pass over Lst. Child rules reconfigure grid columns but are never added to
        /// this list, so BlockRules, the Shown handler and the save check only see top-level
        /// controls that were found.
        /// </summary>
        public FormBlockRule(Form _Frm, List<ControlBlockRule> Lst)
        {
            ExtraParams = null;
            calculates = null;
            needCaption = false;
            InSetValue = false;
            if (_Frm is Dalratra.Forms.InheritsDalratra.DataForm) DataForm = ((Dalratra.Forms.InheritsDalratra.DataForm)_Frm);

            string[] CLR;
            XtrEnterDataGrid grd;
            XtrColInformations cI;
            TableRowLockConditionClass tR;
            ControlBlockRule calc;
            foreach (ControlBlockRule c in Lst)
            {
                ControlBlockRule cp = c;
                // A rule counts as a child only when the translated marker occurs after the first
                // character of its name. The text before the first '>' names the control, and the
                // text after it names the grid column.
                if (cp.Name.IndexOf(Classes.Languages.Translate(16)) > 0)
                {
                    CLR = cp.Name.Split('>');
                    if (CLR.Length > 1)
                    {
                        cp.Control = Functions.FindControl(CLR[0], _Frm);
                        cp.RelatedKey = CLR[1];
                        cp.IsChildControl = true;
                        if (cp.Hide)
                        {
                            if (cp.Control is XtrEnterDataGrid)
                            {
                                grd = (XtrEnterDataGrid)cp.Control;
                                // ForbiddenFields is created on demand. A hidden column is both
                                // made invisible and recorded in lower case.
                                if (grd.ForbiddenFields == null) grd.ForbiddenFields = new List<string>();
                                if (XtrGridTools.FieldExistsInGrid(grd.Cols, cp.RelatedKey))
                                {
                                    grd.Cols[cp.RelatedKey].Visible = false;
                                    grd.ForbiddenFields.Add(cp.RelatedKey.ToLower());
                                }
                            }
                        }
                    }
                }
                else
                {
                    cp.Control = Functions.FindControl(cp.Name, _Frm);
                    // A rule whose control can't be found is dropped. Its later flag handling
                    // still runs against a null control, and none of the type checks match it.
                    if (cp.Control != null) this.Add(cp);
                }

                if (cp.DisallowDoublicate)
                {
                    if (cp.IsChildControl)
                    {
                        if (cp.Control is XtrEnterDataGrid) 
                        {
                            grd = (XtrEnterDataGrid)cp.Control;
                            if (XtrGridTools.FieldExistsInGrid(grd.Cols, cp.RelatedKey)) 
                            {
                                // Column settings live in the column's Tag as an
                                // XtrColInformations. The Tag is read, changed and stored back.
                                cI = (XtrColInformations)grd.Cols[cp.RelatedKey].Tag;
                                cI.BoolParametr1 = true;
                                grd.Cols[cp.RelatedKey].Tag = cI;
                            }
                        }
                    } 
                    else 
                    {
                        if (cp.Control is XtrDataNumber) 
                                 ((XtrDataNumber)cp.Control).IsUnique = true;
                        else if (cp.Control is XtrDataText) 
                                 ((XtrDataText)cp.Control).IsUnique = true;
                        else if (cp.Control is XtrSearchData) 
                                 ((XtrSearchData)cp.Control).IsUnique = true;
                    }
                }

                if (cp.Lock)
                {                    
                    if (cp.IsChildControl)
                    {
                        if (cp.Control is XtrEnterDataGrid) 
                        { 
                            grd = (XtrEnterDataGrid)cp.Control;
                            // A locked grid column is made non-enterable. A locked search control
                            // has its AutoSetEnable turned off, so BlockRules' disable can stick.
                            if (XtrGridTools.FieldExistsInGrid(grd.Cols, cp.RelatedKey))
                                XtrGridTools.SetColumnCanEnter(grd.Cols[cp.RelatedKey], TenTec.Windows.iGridLib.iGBool.False, true);
                        }
                    }
                    else if (cp.Control is XtrSearchData) 
                    {
                        ((XtrSearchData)cp.Control).AutoSetEnable = false;
                    }
                }

                if (!Functions.NoText(cp.DataValidation)) 
                {
                    if (cp.Control is XtrSearchData)
                    {
                        ((XtrSearchData)cp.Control).AddDataValidation(cp.DataValidation);
                    }
                }

                // On a DataForm, Needed sets IsNeeded on the column or on a number, text or search
                // control. Otherwise only grid columns get IsNeeded and validation text.
                if (_Frm is Dalratra.Forms.InheritsDalratra.DataForm)
                {
                    if (cp.Needed)
                    {
                        if (cp.IsChildControl)
                        {
                            if (cp.Control is XtrEnterDataGrid) 
                            {                                
                                grd = (XtrEnterDataGrid)cp.Control;
                                if (XtrGridTools.FieldExistsInGrid(grd.Cols, cp.RelatedKey))
                                {
                                    cI = (XtrColInformations)grd.Cols[cp.RelatedKey].Tag;
                                    cI.IsNeeded = true;
                                    grd.Cols[cp.RelatedKey].Tag = cI;
                                }
                            }
                        }
                        else if (cp.Control is XtrDataNumber)
                            ((XtrDataNumber)cp.Control).IsNeeded = true;
                        else if (cp.Control is XtrDataText)
                            ((XtrDataText)cp.Control).IsNeeded = true;
                        else if (cp.Control is XtrSearchData)
                            ((XtrSearchData)cp.Control).IsNeeded = true;
                    }
                }
                else
                {                    
                    if (cp.IsChildControl)
                    {
                        if (cp.Control is XtrEnterDataGrid) 
                        {
                            grd = (XtrEnterDataGrid)cp.Control;
                            if (XtrGridTools.FieldExistsInGrid(grd.Cols, cp.RelatedKey))
                            {
                                if (cp.Needed)
                                {
                                    cI = (XtrColInformations)grd.Cols[cp.RelatedKey].Tag;
                                    cI.IsNeeded = true;
                                    grd.Cols[cp.RelatedKey].Tag = cI;
                                }
                                if (!Functions.NoText(cp.DataValidation))
                                {
                                    cI = (XtrColInformations)grd.Cols[cp.RelatedKey].Tag;
                                    // If the column already has validation text, the old and new
                                    // texts are combined. For example, "A" plus "B" gives
                                    // "[|A|]+[|B|][|dummystr|]".
                                    if (Functions.NoText(cI.StringParametr4)) cI.StringParametr4 = cp.DataValidation;
                                    else cI.StringParametr4 = "[|" + cI.StringParametr4 + "|]+[|" + cp.DataValidation + "|][|dummystr|]";
                                    grd.Cols[cp.RelatedKey].Tag = cI;
                                }                                
                            }
                        } 
                    }
                }

                if (!Functions.NoText(cp.Caption))
                {
                    this.needCaption = true;
                    // The watermark captions are applied when the form is first shown, not during
                    // construction.
                    _Frm.Shown += new EventHandler(_Frm_Shown);
                }
                if (cp.Control != null)
                {                    
                    if (_Frm is Dalratra.Forms.InheritsDalratra.DataForm)
                    {                    
                        if (!Functions.NoText(cp.RowLockCondition))
                        {
                            if (cp.Control is XtrEnterDataGrid)
                            {
                                // The row-lock rule object is built with the form, the grid and
                                // the condition text. Only the constructor call is made here.
                                tR = new TableRowLockConditionClass(DataForm, (XtrEnterDataGrid)cp.Control, cp.RowLockCondition);
                            }
                        }
                    }
                    if (!Functions.NoText(cp.Function))
                    {
                        // The calculation list and its two form handlers are set up together, the
                        // first time a rule with a Function is met. Each such rule then adds a
                        // copy holding only its control, caption and formula.
                        if (calculates == null)
                        {
                            calculates = new List<ControlBlockRule>();
                            if (_Frm is Dalratra.Forms.InheritsDalratra.DataForm)
                            {
                                ((DataForm)_Frm).ValueChanged += new EventHandler(FormBlockRule_ValueChanged);
                                ((DataForm)_Frm).BeforeDataSave += new CancelEventHandler(FormBlockRule_BeforeDataSave);
                            }
                        }
                        calc = new ControlBlockRule();
                        calc.Control = cp.Control;
                        calc.Caption = cp.Caption;
                        calc.Function = cp.Function;
                        calculates.Add(calc);
                    }
                }
                
            }
            // Locks and hides are applied once now, and again after every new or loaded record,
            // through the handlers attached below.
            BlockRules();
            if (_Frm is Dalratra.Forms.InheritsDalratra.DataForm)
            {
                // DataForm_BeforeDataSave is attached after the calculation handler that was added
                // inside the loop. In a plain multicast event, calculated values are therefore
                // refreshed before the required-field check runs.
                DataForm.DataRecordLoaded += new EventHandler(DataForm_DataRecordLoaded);
                DataForm.DataRecordNew += new EventHandler(DataForm_DataRecordNew);
                DataForm.BeforeDataSave += new CancelEventHandler(DataForm_BeforeDataSave);
            }
            
        }

        void _Frm_Shown(object sender, EventArgs e)
        {
            // Only Elegant.Ui.TextBox controls get a watermark; rules with a caption on other
            // control types are ignored here.
            foreach (ControlBlockRule c in this)             
            {
                if (!Functions.NoText(c.Caption))
                {
                    if (c.Control is Elegant.Ui.TextBox) XtrTextBox.SetWaterMarkText((Elegant.Ui.TextBox)c.Control, c.Caption, XtrTextBox.WatermarkType.DefaultForeColor);
                }
            }
        }
        
        void BlockRules()
        {
            foreach (ControlBlockRule c in this) 
            {
                if (c.Lock)
                {
                    // A locked control is disabled. A TextBox is also made read-only with white
                    // coloring, and a grid gets a further SetEnable call using the ExceptMe
                    // method.
                    XtrControl.SetEnable(c.Control, false, XtrControl.CalcMethod.ToMe);
                    if (c.Control is Elegant.Ui.TextBox) XtrTextBox.SetReadOnly((Elegant.Ui.TextBox)c.Control, true, XtrTextBox.ColoringType.White);                    
                    else if (c.Control is XtrEnterDataGrid) XtrControl.SetEnable((XtrEnterDataGrid)c.Control, true, XtrControl.CalcMethod.ExceptMe);
                }                
                if (c.Hide) 
                {
                    XtrControl.SetVisible(c.Control, false, XtrControl.CalcMethod.ToMe);
                }
            }
        }
        void DataForm_DataRecordNew(object sender, EventArgs e)
        {
            BlockRules();
        }

        void DataForm_DataRecordLoaded(object sender, EventArgs e)
        {
            BlockRules();
        }

        void FormBlockRule_BeforeDataSave(object sender, CancelEventArgs e)
        {
            // A null sender makes every calculated field recompute before saving.
            CaclulateAndSetValues(null);            
        }

        void FormBlockRule_ValueChanged(object sender, EventArgs e)
        {
            // The changed control is passed so that the formula targeting that same control is
            // skipped.
            CaclulateAndSetValues((Control)sender);
        }

        private List<ControlBlockRule> calculates;
        private bool needCaption;

        private void CaclulateAndSetValues(Control sender)
        {
            // Does nothing while the form is creating a record, showing data or not ready. The
            // InSetValue check also stops the ValueChanged events raised by its own SetValue calls
            // from re-entering.
            if (DataForm.InSetNewRecord || DataForm.InShowData || !DataForm.ReadyForData || InSetValue) return;
            InSetValue = true;
            
            // InShowData stays raised while values are written, and both flags are cleared at the
            // end.
            DataForm.InShowData = true;
            string val;
            string str;
            object o;
            foreach (ControlBlockRule cbr in calculates)
            {
                val = "";
                str = cbr.Function;
                if (ExtraParams != null)
                {
                    foreach (TowStringsValue ts in ExtraParams) str = StatementsTools.Replace(str, ts.Value1, ts.Value2);
                }
                if (sender == null) val = StatementsTools.GetCommand(str, DataForm); 
                else if (sender != null && cbr.Control != null && sender.Name != cbr.Control.Name) 
                {
                    val = StatementsTools.GetCommand(str, DataForm); 
                }                
                // An empty result leaves the target untouched. A result ending in "null" (after
                // trimming, any case) is turned into an object through GetObject against the main
                // data. Any other result is set as plain text.
                if (val.Length > 0) 
                {
                    o = null;
                    if (val.ToLower().Trim().EndsWith("null")) o = Functions.GetObject(val, DataAccessingType.MainData); else o = val;
                    ControlsLibraries.SetValue(cbr.Control, o);                                        
                }
            }
            InSetValue = false;
            DataForm.InShowData = false;
        }

        private bool InSetValue;
        void DataForm_BeforeDataSave(object sender, CancelEventArgs e)
        {
            // PauseCalculation is held on for the whole check and cleared on every exit path.
            DataForm.PauseCalculation = true;
            foreach (ControlBlockRule cbr in this)
            {
                if (cbr.Needed)
                {
                    // Rules are checked in list order, and the first required control without a
                    // value cancels the save. An empty grid gets a tip message instead of the
                    // error. A grid that reports no value but still has rows falls through to
                    // ShowError.
                    if (Functions.NoValue(ControlsLibraries.GetControValue(cbr.Control)))
                    {
                        if (cbr.Control is XtrEnterDataGrid)
                        {
                            if (XtrGridTools.GridIsEmpty((XtrEnterDataGrid)cbr.Control))
                            {
                                DataForm.ShowTip(cbr.Control, "کارپوشه مورد نظر خالی می باشد…");
                                e.Cancel = true;
                                DataForm.PauseCalculation = false;
                                return;
                            }
                        }
                        DataForm.ShowError(cbr.Control);                        
                        e.Cancel = true;
                        DataForm.PauseCalculation = false;
                        return;
                    }
                }
            }
            DataForm.PauseCalculation = false;
        }

    }



}
