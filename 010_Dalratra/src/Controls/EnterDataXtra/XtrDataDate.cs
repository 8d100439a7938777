using System;
using Dalratra.Classes;
using CustumizeTools = Dalratra.Forms.DataEntry.Custumize.Tools;
using System.Windows.Forms;

namespace Dalratra.Controls.EnterDataXtra
{
    public class XtrDataDate: XtrDateControl
    {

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
        Form frm;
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
            fSaveInField = "";
            ftryDefValue = SpBoolean.NotSet;
            frm = null;

        }
        
        public void SetNew()
        {
            if (ftryDefValue == SpBoolean.NotSet
                && !Functions.NoText(ValueEquation))
            {
                object ErO = null;
                string txt = CustumizeTools.StatementsTools.GetCommand(ValueEquation,
                    this.FormOfControl());
                if (CustumizeTools.StatementsTools.IsSelectStatement(txt))
                {
                    ErO = Functions.GetObject(txt, DataAccessingType.SelectStatement);
                }
                if (ErO is DateTime)
                {
                    DefaultValue = (DateTime)ErO;
                    ftryDefValue = SpBoolean.True;
                }
                else
                    ftryDefValue = SpBoolean.False;
            }
            if (Functions.GetDateValue(DefaultValue) > 5)
                Value = DefaultValue;
            else if (AllowNullValues)
                DateValue = 0;
            else Value = Functions.Today();
        }

        private void CheckInOrd()
        {
            if (frm == null)
                frm = this.FormOfControl();
            if (frm is Dalratra.Forms.InheritsDalratra.DataForm)
            {
                ((Dalratra.Forms.InheritsDalratra.DataForm)frm).SetPendingChange(true);
            }
        }

        public void SetValue(TBReader Ord)
        {
            if (SaveInField.Length > 0)
                Value = Functions.CDate(Ord[SaveInField]);
            else if (ValueEquation.Length > 0)
                DateValue = Functions.GetDateValueFromEuation(Ord, this.ValueEquation);
        }

        public void PrepareMe()
        {
            base.PrepareMe();
            if (ValueEquation.Length > 0 && Functions.NoText(fSaveInField))
                Functions.MayChanged(this);


        }
        
       }
    
}
