/*
 * A date entry box built on XtrDateControl that fills its value for a new record, loads it from a
 * record reader, and can reset its time to the current clock. SetNew tries ValueEquation as a
 * select query at most once per instance and keeps the outcome in ftryDefValue, so later new
 * records reuse the stored DefaultValue. SetValue prefers the column named in SaveInField over
 * ValueEquation. PrepareMe runs the base preparation before handing an equation-only control to
 * Functions.MayChanged.
 */
using System;
using Dalratra.Classes;
using CustumizeTools = Dalratra.Forms.DataEntry.Custumize.Tools;
using System.Windows.Forms;

namespace Dalratra.Controls.EnterDataXtra
{
    public partial class XtrDataDate: XtrDateControl
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public object LinkKind { get; set; }
        public bool EnterAsTab { get; set; }
        /// <summary>
        /// GUID, Guid and Guide all read and write the same base Id, so setting any one changes
        /// what the other two return.
        /// </summary>
        public string GUID { get { return Id; } set { Id = value; } }
        public string Guid { get { return Id; } set { Id = value; } }
        public string Guide { get { return Id; } set { Id = value; } }
        public string KeyWord { get; set; }
        public string LabelWord { get; set; }
        /// <summary>
        /// Forwards to the base editor width instead of keeping its own copy.
        /// </summary>
        public int TextWidth { get { return TextEditorWidth; } set { TextEditorWidth = value; } }
        public string Description { get; set; }
        public bool DisplayAsNumbers { get; set; }
        public string FieldGuid { get; set; }
        public string FieldX { get; set; }
        public string FieldsProperties { get; set; }
        public string Filter { get; set; }
        public bool ForeReadOnly { get; set; }
        public string FormTitle { get; set; }
        public string FormatStr { get; set; }
        public string Grouping { get; set; }
        public string GuideField { get; set; }
        public string Header { get; set; }
        public string HelpKey { get; set; }
        public string HelpText { get; set; }
        public string IDLocation { get; set; }
        public string InvalidMessage { get; set; }
        public bool IsNeeded { get; set; }
        public string IsUniqueMessage { get; set; }
        public string ItemTag { get; set; }
        public string JalaliFormat { get; set; }
        public string KeyField { get; set; }
        public string KeyName { get; set; }
        public string KeyboardLanguage { get; set; }
        public string LabelFont { get; set; }
        public string LabelFormat { get; set; }
        public string LabelGroup { get; set; }
        public string LabelKey { get; set; }
        public string LabelPosition { get; set; }
        public System.Drawing.Size LabelSize { get; set; }
        public string LabelStyle { get; set; }
        public string LabelTextS { get { return LabelText; } set { LabelText = value; } }
        public string LabelWordValue { get; set; }
        public string LocationEquation { get; set; }
        public string RadialValue { get; set; }
        public string RadialValueField { get; set; }
        public bool ShowCheckBox { get; set; }
        public System.Drawing.Size SizeHijry { get; set; }
        public int Startcolumn { get; set; }
        public int TabGroupField { get; set; }
        public int TaskedCalendarId { get; set; }
        public int TextLeft { get; set; }
        public int TitleWidth { get; set; }
        public int TitleWidth2 { get; set; }
        public int startDataRow { get; set; }
        public System.Windows.Forms.HorizontalAlignment TxtAlign { get { return TextAlign; } set { TextAlign = value; } }
        // The box's caption, which the forms print before the date.
        public string SearchText { get { return LabelText; } }
        public string DateText { get { return LabelText; } }


        /// <summary>
        /// Column name SetValue reads the date from; when it has text it takes precedence over
        /// ValueEquation there.
        /// </summary>
        private string fSaveInField;

        public string SaveInField
        {
            get { return fSaveInField; }
            set { fSaveInField = value; }
        }
        /// <summary>
        /// To know if value of DefaultValue was valid equation
        /// </summary>
        SpBoolean ftryDefValue;
        /// <summary>
        /// Form that CheckInOrd looks up on first use and keeps afterwards.
        /// </summary>
        Form frm;
        /// <summary>
        /// Keeps the year, month and day of Value and replaces its time with the clock's hour,
        /// minute and second, but only when there is no related time control or it is hidden. For
        /// example, a value at 00:00:00 with the clock at 14:30:10 becomes the same day at
        /// 14:30:10, with milliseconds zero.
        /// </summary>
        public void RefreshTime()
        {
            var nw = Functions.Now();
            if (RelatedTimeControl == null || !RelatedTimeControl.Visible)
            {
                Value = new DateTime(Value.Year, Value.Month,
                    Value.Day, nw.Hour, nw.Minute, nw.Second);
            }
        }
        public XtrDataDate()
        {
            // Starts empty rather than null, so the Length check in SetValue and the NoText check
            // in PrepareMe find no field.
            fSaveInField = "";
            ftryDefValue = SpBoolean.NotSet;
            frm = null;

        }
        
        public void SetNew()
        {
            // The equation is tried only while ftryDefValue is NotSet. After one attempt it is
            // True or False and this block is skipped, so a failed query is not retried.
            if (ftryDefValue == SpBoolean.NotSet
                && !Functions.NoText(ValueEquation))
            {
                object ErO = null;
                // The equation is resolved against the containing form into command text. Only
                // select statements are run; otherwise ErO stays null and the attempt counts as
                // failed.
                string txt = CustumizeTools.StatementsTools.GetCommand(ValueEquation,
                    this.FindForm());
                if (CustumizeTools.StatementsTools.IsSelectStatement(txt))
                {
                    ErO = Functions.GetObject(txt, DataAccessingType.SelectStatement);
                }
                // Any result that is not a DateTime, including null, marks the default as unusable
                // and leaves DefaultValue unchanged.
                if (ErO is DateTime)
                {
                    DefaultValue = (DateTime)ErO;
                    ftryDefValue = SpBoolean.True;
                }
                else
                    ftryDefValue = SpBoolean.False;
            }
            // A DefaultValue whose date value is above 5 wins. Otherwise the box is emptied if
            // nulls are allowed, or else it takes today.
            if (Functions.GetDateValue(DefaultValue) > 5)
                Value = DefaultValue;
            else if (AllowNullValues)
                DateValue = 0;
            else Value = Functions.Today();
        }

        private void CheckInOrd()
        {
            // While the control is not on a form, frm stays null and is looked up again on the
            // next call.
            if (frm == null)
                frm = this.FindForm();
            // Only a DataForm is told it has a pending change; on any other form nothing happens.
            if (frm is Dalratra.Forms.InheritsDalratra.DataForm)
            {
                ((Dalratra.Forms.InheritsDalratra.DataForm)frm).SetPendingChange(true);
            }
        }

        public void SetValue(TBReader Ord)
        {
            // If neither SaveInField nor ValueEquation has text, the value stays as it was.
            if (SaveInField.Length > 0)
                Value = Functions.CDate(Ord[SaveInField]);
            else if (ValueEquation.Length > 0)
                DateValue = Functions.GetDateValueFromEuation(Ord, this.ValueEquation);
        }

        public void PrepareMe()
        {
            base.PrepareMe();
            // Only a control that has an equation and no field of its own goes to MayChanged.
            if (ValueEquation.Length > 0 && Functions.NoText(fSaveInField))
                Functions.MayChanged(this);


        }
        
       }
    
}
