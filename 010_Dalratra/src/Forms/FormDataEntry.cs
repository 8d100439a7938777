/*
 * Saves, deletes and recalculates the record shown by a data entry form. Record_Insert checks
 * readiness, validity, optional user confirmation and a cancellable event, then SaveRecord builds
 * matching field and value lists from the form's controls and executes them against TableName. It
 * then reads back a key string, which it hands to the form's own ExcuteThis, the payment control
 * and each linked related form. Each related form repeats the same list-building pattern in its
 * own table. ReCalcForm recalculates every NumberView registered through AddCalc once the program
 * is loaded, then raises FormReCalced.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Controls.EnterData;
using Dalratra.Classes;
using System.ComponentModel;
using System.Data;

namespace Dalratra.Forms
{
    namespace Inherits
    {
        public partial class FormDataEntry
        {
            /// <summary>
            /// Builds a command from TableName, GuideField and CurrentGuide and executes it. On
            /// success it raises the deleted event; on any exception it raises the failure event
            /// and shows a message asking the user to check again.
            /// </summary>
            private void RunDatabaseCommand()
            {
                try
                {
                    Functions.ExcuteThis(StringTable.StringTable.GetString2(18768) + TableName + StringTable.StringTable.GetString2(18716) + GuideField + StringTable.StringTable.GetString2(18708) + this.CurrentGuide + StringTable.StringTable.GetString2(1378));
                    dataDeletedHandler(this, new EventArgs());
                }
                catch
                {
                    deleteFailed(this, new EventArgs());
                    Functions.MsgBox("لطفا مجددا بررسی نماييد");
                }
            }

            public event EventHandler FormReCalced
            {
                // Subscriptions are kept in the formReCalcedHandler field through Delegate.Combine
                // and Delegate.Remove, which ReCalcForm invokes.
                add { formReCalcedHandler = (EventHandler)Delegate.Combine(formReCalcedHandler, value); }
                remove { formReCalcedHandler = (EventHandler)Delegate.Remove(formReCalcedHandler, value); }
            }

            public void ReCalcForm()
            {
                // Nothing is recalculated until ProgramProperties.ProgramLoaded is set.
                if (!ProgramProperties.ProgramLoaded)
                    return;

                // Views are recalculated in the order AddCalc registered them, and the event fires
                // only after all of them have finished.
                foreach (NumberView Cntrol in numberViews)
                {
                    Cntrol.ReCalc();
                }
                // The event is raised with a null sender and null arguments.
                formReCalcedHandler(null, null);
            }

            public void AddCalc(NumberView Cntrol)
            {
                numberViews.Add(Cntrol);
            }

            public string Record_Insert()
            {
				// Every abort path returns an empty string, so callers can treat an empty result
				// as "nothing saved".
				if (this.DataNotReady())
                    return "";

                else if (this.ValidateForm() == false)
                    return "";

                else
                {
                    // When ShowMessage is false, confirmation is assumed and no prompt is shown.
                    bool confirmed = !ShowMessage;
                    if (!confirmed)
                    {
                        // The prompt depends on IsChanging: one asks about clearing the data, the
                        // other about registering it.
                        if (IsChanging)
                            confirmed = Functions.BooleanMessege("آیا تمایل به پاک سازی داده ها می باشد ؟ ");
                        else
                            confirmed = Functions.BooleanMessege("آیا  تمایل به ثبت داده ها می باشد ؟ ");
                    }


                    if (confirmed)
                    {
                        // Subscribers can set Cancel to stop the save before anything is written.
                        CancelEventArgs e = new CancelEventArgs();
                        dataWillBeInserted(this, e);
                        if (e.Cancel)
                            return "";
                        return SaveRecord();
                    }
                    else
                        return "";
                }
            }

            private string SaveRecord()
            {
                string s = "";
                string RelatedFieldMasterValue = "";
                string RelatedFieldValue = "";


                // When both the form key and its field are set, the lists start with that field,
                // and the key wrapped in table string 1378 is the first value.
                if (formKey.Length > 0 && formKeyField.Length > 0)
                {
                    RelatedFieldMasterValue = formKeyField;
                    RelatedFieldValue = StringTable.StringTable.GetString2(1378) + formKey + StringTable.StringTable.GetString2(1378);
                }

                // CollectControlParameters is called with false here, unlike the related-form
                // path, which passes true.
                CollectControlParameters(this, ref RelatedFieldMasterValue, ref RelatedFieldValue, false);
                // If a list ends with separator string 5004 after collection, its final character
                // is dropped.
                if (RelatedFieldMasterValue.EndsWith(StringTable.StringTable.GetString2(5004)))
                    RelatedFieldMasterValue = RelatedFieldMasterValue.Substring(0, RelatedFieldMasterValue.Length - 1);
                if (RelatedFieldValue.EndsWith(StringTable.StringTable.GetString2(5004)))
                    RelatedFieldValue = RelatedFieldValue.Substring(0, RelatedFieldValue.Length - 1);

                Functions.ExcuteThis(StringTable.StringTable.GetString2(209574) + TableName + StringTable.StringTable.GetString2(1402) + RelatedFieldMasterValue + StringTable.StringTable.GetString2(209602) + RelatedFieldValue + StringTable.StringTable.GetString2(8254));
                // The returned string becomes the save result and is passed to every dependent
                // save below.
                s = Functions.GetString(StringTable.StringTable.GetString2(6482) + GuideField + StringTable.StringTable.GetString2(157600) + TableName + StringTable.StringTable.GetString2(213160) + TableName + StringTable.StringTable.GetString2(8254), DataAccessingType.FullRun);

                ExcuteThis(s);

            if (this.PaymentControl != null)
            {
                string Type = this.PaymentControl.GetType().Name;
                if (Type != null)
                {
                    // The payment control's runtime class name is matched against two table
                    // strings, and SaveData runs on whichever cast type matches.
                    if(Type == StringTable.StringTable.GetString2(212588))
                    {
                        ((ObdavoEditPayments)this.PaymentControl).SaveData(s);
                    }
                   else if(Type == StringTable.StringTable.GetString2(212562))
                    {
                        ((ObdavoEditRent)this.PaymentControl).SaveData(s);
                    }
                }
            }

            for (int i = 0; i < linkedControls.Count; i++)
                {
                    // Only controls whose exact type is EnterRelatedForm are saved here, because
                    // derived types fail the GetType comparison.
                    if (linkedControls[i].GetType() == typeof(EnterRelatedForm))
                        SaveRelatedForm((EnterRelatedForm)linkedControls[i], s);
                }
                return s;
            }

            private void SaveRelatedForm(EnterRelatedForm c, string s)
            {
                string RelatedFieldMasterValue = "";
                string RelatedFieldValue = "";
                // The related row is linked to the parent through MainField, with the parent's new
                // key s, wrapped in string 1378, as its value.
                if (c.MainField.Length > 0)
                {
                    RelatedFieldMasterValue = c.MainField;
                    RelatedFieldValue = StringTable.StringTable.GetString2(1378) + s + StringTable.StringTable.GetString2(1378);
                }
                CollectControlParameters(c, ref RelatedFieldMasterValue, ref RelatedFieldValue, true);
                for (int i = 0; i < c.SaveSameControls.Count; i++)
                {
                    // Values from SaveSameControls are appended after the collected ones, so field
                    // names and values stay in the same order.
                    AppendControlValue(c.SaveSameControls[i], ref RelatedFieldMasterValue, ref RelatedFieldValue);
                }
                if (RelatedFieldMasterValue.EndsWith(StringTable.StringTable.GetString2(5004)))
                    RelatedFieldMasterValue = RelatedFieldMasterValue.Substring(0, RelatedFieldMasterValue.Length - 1);
                if (RelatedFieldValue.EndsWith(StringTable.StringTable.GetString2(5004)))
                    RelatedFieldValue = RelatedFieldValue.Substring(0, RelatedFieldValue.Length - 1);
                Functions.ExcuteThis(StringTable.StringTable.GetString2(209574) + c.SaveInTable + StringTable.StringTable.GetString2(1402) + RelatedFieldMasterValue + StringTable.StringTable.GetString2(209602) + RelatedFieldValue + StringTable.StringTable.GetString2(8254));
                // CurrentGuide must be set before c.SaveData runs, so that the related form's own
                // save can use the new row's key.
                c.CurrentGuide = Functions.GetString(StringTable.StringTable.GetString2(6482) + c.CardGuide + StringTable.StringTable.GetString2(157600) + c.SaveInTable + StringTable.StringTable.GetString2(213160) + c.SaveInTable + StringTable.StringTable.GetString2(8254), DataAccessingType.FullRun);
                c.SaveData();
            }

            private void AppendControlValue(ControlToSave c, ref string RelatedFieldMasterValue, ref string RelatedFieldValue)
            {
                TowStringsValue i = Functions.GetValue(c.Control);
                // Empty control values add nothing. Otherwise a separator is added only if the
                // list does not already end with one, so no doubled separators appear. For
                // example, field list "A" becomes "A", then the separator, then SaveInField.
                if (i.Value1.Length > 0)
                {
                    if (!RelatedFieldMasterValue.EndsWith(StringTable.StringTable.GetString2(5004)))
                        RelatedFieldMasterValue = RelatedFieldMasterValue + StringTable.StringTable.GetString2(5004);
                    if (!RelatedFieldValue.EndsWith(StringTable.StringTable.GetString2(5004)))
                        RelatedFieldValue = RelatedFieldValue + StringTable.StringTable.GetString2(5004);
                    RelatedFieldMasterValue = RelatedFieldMasterValue + c.SaveInField;
                    // Unlike the key values, the control value is appended without the string 1378
                    // wrapping.
                    RelatedFieldValue += i.Value1;
                }
            }
        }
    }
}
