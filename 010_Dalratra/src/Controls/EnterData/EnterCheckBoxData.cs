/*
 * A data-entry check box whose checked state is read and written as a byte or a record field,
 * optionally inverted by CheckedIs0, and set for a new record from DefaultValue or an evaluated
 * ValueEquation. Related controls are given as comma-separated names, resolved against the
 * containing form on first use, and shown or hidden as the box changes. PrepareMe,
 * SetWithRelatedControl and HideWithRelatedControl share booAlwaysSameValue, so the CheckedChanged
 * handler is attached at most once whichever runs first. On a change, the handler updates related
 * controls and marks the owning DataForm as having a pending change unless the form is not ready
 * or is loading, showing or saving.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Elegant.Ui;
using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Controls.EnterData
{
    public partial class EnterCheckBoxData : Ribbon.XtrCheckBox
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public string Guide { get { return Id; } set { Id = value; } }
        public string Discription { get; set; }
        public string FieldName { get; set; }
        public string Header { get; set; }
        public int Startcolumn { get; set; }
        public string heClass { get; set; }
        // The box's state and caption under the names the forms read them by.
        public bool Check { get { return Checked; } }
        public bool ItsChecked { get { return Checked; } }
        public string CheckBoxText { get { return Text; } }
        public event EventHandler ValueChanged { add { CheckedChanged += value; } remove { CheckedChanged -= value; } }
        public void Enable(bool value) { Enabled = value; }

        public EnterCheckBoxData()
            : base()
        {
            CheckedIs0 = false;
            ValueEquation = "";

            _strSaveInField = "";
            _strDefaultValue = false;
            _strCommandKey = "";

            booUseSetNew = SpBoolean.NotSet;
            strWithRelatedControl = "";
            strHideWithRelatedControl = "";
            arrWithRelatedControl = null;
            arrHideWithRelatedControl = null;
            booAlwaysSameValue = false;
            IsReadOnly = false;
            Top = null;
        }

        private string _strSaveInField;
        public string SaveInField
        {
            get { return _strSaveInField; }
            set
            {
                _strSaveInField = value;
            }
        }
        /// <summary>
        /// When true the stored value is the inverse of the box, so checked means 0 or false in
        /// Value and SetValue.
        /// </summary>
        public bool CheckedIs0;
        public string ValueEquation;

        /// <summary>
        /// Caches the first ValueEquation result in SetNew; NotSet means not yet evaluated, so the
        /// equation runs once per control and later new records reuse it.
        /// </summary>
        private SpBoolean booUseSetNew;
        /// <summary>
        /// Records whether OnCheckedStateChanged has been subscribed; without it repeated setup
        /// calls would add the handler again and run it several times per change.
        /// </summary>
        private bool booAlwaysSameValue;

        private bool _strDefaultValue;
        public bool DefaultValue
        {
            get { return _strDefaultValue; }
            set { _strDefaultValue = value; }
        }
        /// <summary>
        /// Translates the caption through the base class, then subscribes the change handler if no
        /// earlier call did.
        /// </summary>
        public void PrepareMe()
        {
            nPrepareMe();
            if (booAlwaysSameValue == false)
            {
                this.CheckedChanged += new System.EventHandler(OnCheckedStateChanged);
                booAlwaysSameValue = true;
            }
        }
        public void SetNew()
        {
            // Starts from DefaultValue; a numeric equation result goes through GetNumber before
            // CBoolean, any other text straight to CBoolean. E.g. a result of "1" checks the box
            // and caches True, so the next SetNew skips evaluation.
            bool booNew = _strDefaultValue;
            if (booUseSetNew == SpBoolean.NotSet && !Functions.NoText(ValueEquation))
            {
                string sss = StatementsTools.GetCommand(ValueEquation, this.FindForm());
                if(Functions.IsNumeric(sss)==true)
                {
                    //because it is unlearn=True, 
                    booNew = Functions.CBoolean((Functions.GetNumber(sss, DataAccessingType.A_Unlearn)));
                }
                else
                    booNew = Functions.CBoolean(sss);

                if (booNew == true)
                    booUseSetNew = SpBoolean.True;
                else
                    booUseSetNew = SpBoolean.False;
            }
            else if (booUseSetNew != SpBoolean.NotSet)
            {
                booNew = booUseSetNew == SpBoolean.True ? true : false;
            }

            // Only the show-with list is updated here; the hide list is not touched by this
            // method.
            this.Checked = booNew;
            if (WithRelatedControl != null)
            {
                foreach (Control nn in WithRelatedControl)
                {
                    nn.Visible = booNew;
                }
            }
        }

        

        public byte Value
        {
            get
            {
                // With CheckedIs0 set, a checked box reads as 0 and an unchecked one as 1.
                if (CheckedIs0)
                    return Convert.ToByte(!(this.Checked));
                else
                    return Convert.ToByte((this.Checked));
            }
            // Convert.ToBoolean treats any nonzero byte as true, so 2 acts like 1 (unchecked when
            // inverted).
            set
            {
                if (CheckedIs0)
                    this.Checked = !(Convert.ToBoolean(value));
                else
                    this.Checked = (Convert.ToBoolean(value));
            }
        }
        private string _strCommandKey;
        public string CommandKey
        {
            get { return _strCommandKey; }
            set { _strCommandKey = value; }
        }
        /// <summary>
        /// A field mapping takes priority over the equation; SaveInField must not be null, which
        /// the constructor's empty string ensures.
        /// </summary>
        public void SetValue(TBReader Ord)
        {
            if (SaveInField.Length > 0)
            {
                if (CheckedIs0)
                    this.Checked = !(Functions.CBoolean(Ord[SaveInField]));
                else
                    this.Checked = Functions.CBoolean(Ord[SaveInField]);
            }
            else if (!Functions.NoText(ValueEquation))
            {
                // The equation result is applied only when it is a bool; any other result leaves
                // the box unchanged.
                Object VV = Ord.CalucThis(ValueEquation);
                if (VV is bool)
                    this.Checked=(bool)VV;
            }
        }

        private string strWithRelatedControl;
        private string strHideWithRelatedControl;
        public bool IsReadOnly;

        Control[] arrWithRelatedControl = null;
        Control[] arrHideWithRelatedControl = null;
        /// <summary>
        /// Returns null until names are set; on first access splits on commas, trims each name,
        /// looks it up in the form and drops names not found. The array is cached, even if empty,
        /// so controls found missing then are not retried.
        /// </summary>
        private Control[] WithRelatedControl
        {
            get
            {
                if (arrWithRelatedControl == null && strWithRelatedControl.Length > 0)
                {
                    
                    List<Control> L = new List<Control>();
                    string[] ss = strWithRelatedControl.Split(',');
                    foreach (string s in ss)
                    {
                        Control CL = Functions.FindControl(s.Trim(), this.FindForm());
                        if (CL != null)
                            L.Add(CL);
                    }
                    arrWithRelatedControl = L.ToArray();
                }
                return arrWithRelatedControl;
            }
        }
        /// <summary>
        /// Same lazy lookup for controls that are hidden when the box is checked and shown when it
        /// is cleared.
        /// </summary>
        private Control[] HideRelatedControls
        {
            get
            {
                if (arrHideWithRelatedControl == null && strHideWithRelatedControl.Length > 0)
                {

                    List<Control> L = new List<Control>();
                    string[] ss = strHideWithRelatedControl.Split(',');
                    foreach (string s in ss)
                    {
                        Control CL = Functions.FindControl(s.Trim(), this.FindForm());
                        if (CL != null)
                            L.Add(CL);
                    }
                    arrHideWithRelatedControl = L.ToArray();
                }
                return arrHideWithRelatedControl;
            }
        }
        /// <summary>
        /// An empty name list is ignored and the handler is left as it was.
        /// </summary>
        public void HideWithRelatedControl(string CrName)
        {
            if (CrName.Length < 1)
                return;
            strHideWithRelatedControl = CrName;

            if (booAlwaysSameValue == false)
            {
                this.CheckedChanged += new System.EventHandler(OnCheckedStateChanged);
                booAlwaysSameValue = true;
            }
        }
        /// <summary>
        /// An empty name list is ignored; otherwise the names are kept and the change handler
        /// subscribed once.
        /// </summary>
        public void SetWithRelatedControl(string CrName)
        {
            if (CrName.Length < 1)
                return;
            strWithRelatedControl = CrName;

            if (booAlwaysSameValue == false)
            {
                this.CheckedChanged += new System.EventHandler(OnCheckedStateChanged);
                booAlwaysSameValue = true;
            }
        }



        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// Caches the owning DataForm; stays null when the form is not a DataForm, so the lookup
        /// repeats on each access.
        /// </summary>
        DataForm Top;
        public DataForm MyForm
        {
            get
            {
                if (Top ==null)
                {
                    Form FF = this.FindForm();
                    if(FF is DataForm)
                        Top = (DataForm)FF;
                }

                return Top;
            }
        }

        
        /// <summary>
        /// Related-control visibility is updated on every change, before the form checks, so it
        /// follows programmatic changes too.
        /// </summary>
        private void OnCheckedStateChanged(object sender, EventArgs e)
        {
            if (WithRelatedControl != null)
            {
                foreach (Control nn in WithRelatedControl)
                {
                    nn.Visible = this.Checked;
                }
            }
            if (HideRelatedControls != null)
            {
                foreach (Control nn in HideRelatedControls)
                {
                    nn.Visible = !(this.Checked);
                }
            }
            // These guards keep changes made while the form is not ready, setting a new record,
            // showing data or saving from marking it; only a change with none of these flags set
            // calls SetPendingChange.
            if (MyForm != null)
            {
                if (MyForm.ReadyForEnterData == false)
                {
                    return;
                }
                if (MyForm.ReadyForData == false)
                    return;
                if (MyForm.InSetNewRecord == true)
                {
                    return;
                }
                if (MyForm.InShowData == true)
                {
                    return;
                }
                if (MyForm.InSaveData == true)
                {
                    return;
                }

                MyForm.SetPendingChange(true);
            }
        }

        
    }
}
