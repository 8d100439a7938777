/*
 * Small helper classes hook into a data form's value-change, new-record and save events to keep
 * related fields filled in. They keep a multiplier, rate and amount trio consistent, fill an
 * account from a chosen project or cost center, keep agent, account, currency, job and pay-method
 * fields in step, and check at save time that a date lies inside the configured period. Each class
 * does all its wiring in its constructor, so creating it once with the controls is enough. Lookups
 * run as SQL queries through Functions and DatabaseValues, and re-entry flags stop one handler's
 * write from triggering the opposite handler.
 */
using System;
using System.Text;
using System.Data;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls;
using Dalratra.Controls.XtraControls;
using System.Windows.Forms;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.InheritsXtra.RelatedClasses
{
    //====================================================== Add Number Rate
    public class AddNmbLocRate
    {

        /// <summary>
        /// The multiplier: the amount is this value times the rate.
        /// </summary>
        private XtrDataNumber TX2;
        XtrDataNumber ForNmbValue;
        XtrDataNumber ForNmbRate;
        DataForm MyFrmX;
        /// <summary>
        /// Re-entry guard that is true while no recalculation runs. Each handler clears it before
        /// writing to another control, so the ValueChanged that the write raises does not
        /// recalculate back the other way.
        /// </summary>
        bool InCalc = true;


        /// <summary>
        /// A rate change runs two handlers in subscription order: RecalcAuto first, then the amount
        /// recomputation.
        /// </summary>
        public AddNmbLocRate(XtrDataNumber Nmb, XtrDataNumber NmbRateValue, XtrDataNumber NmbRate, DataForm ForForm)
        {
            TX2 = Nmb;
            ForNmbRate = NmbRate;
            ForNmbValue = NmbRateValue;
            NmbRate.ValueChanged += new EventHandler(NmbRate_ValueChanged);
            MyFrmX = ForForm;
            Nmb.ValueChanged += new EventHandler(Nmb_ValueChanged);
            NmbRate.ValueChanged += new EventHandler(NmbRate_ValueChanged1);
            NmbRateValue.ValueChanged += new EventHandler(NmbRateValue_ValueChanged);
        }

        void NmbRate_ValueChanged(object sender, EventArgs e)
        {
            Functions.RecalcAuto(ForNmbValue, Functions.Ratio(ForNmbValue, ForNmbRate));
        }

        void NmbRateValue_ValueChanged(object sender, EventArgs e)
        {
            // Derives the rate from the amount: with a multiplier of 4 and an amount typed as 12,
            // the rate becomes 3. This is skipped while the form sets up a new record. The rate is
            // left unchanged when the multiplier is zero or negative, which also avoids a division
            // by zero.
            if (InCalc && !MyFrmX.InSetNewRecord)
            {
                InCalc = false;
                if (TX2.Value > 0)
                    ForNmbRate.Value = ForNmbValue.Value / TX2.Value;
                InCalc = true;
            }
        }

        void NmbRate_ValueChanged1(object sender, EventArgs e)
        {
            if (InCalc)
            {
                InCalc = false;
                // Amount is multiplier times rate, for example 4 × 2.5 = 10. Writing it fires
                // NmbRateValue_ValueChanged, which returns at once because InCalc is false.
                ForNmbValue.Value = TX2.Value * ForNmbRate.Value;
                InCalc = true;
            }
        }

        void Nmb_ValueChanged(object sender, EventArgs e)
        {
            if (InCalc)
            {
                InCalc = false;
                // Same formula as for a rate change, so a new multiplier keeps the rate and
                // changes the amount.
                ForNmbValue.Value = TX2.Value * ForNmbRate.Value;
                InCalc = true;
            }
        }
    }
    //================================================ Project Locker
    public class ProjectLocker
    {

        XtrSearchData SrhProject;
        XtrSearchData SrhAccount;

        DataForm MyFrm;

        public ProjectLocker(XtrSearchData PrctCr, XtrSearchData AccCr, DataForm inForm)
        {
            SrhProject = PrctCr;
            SrhAccount = AccCr;
            MyFrm = inForm;

            // Without a project control nothing is subscribed and the instance does nothing.
            if (SrhProject != null)
            {
                SrhProject.ValueChanged += new EventHandler(SrhProject_ValueChanged);
                MyFrm.DataRecordNew += new EventHandler(MyFrm_DataRecordNew);
            }
        }

        void MyFrm_DataRecordNew(object sender, EventArgs e)
        {
            // On a new record the account is taken from the project's ProjectAccount when the
            // project value is longer than five characters. An empty lookup result leaves the
            // account as it is.
            if (SrhProject.Value.Length > 5)
            {
                string tmpAcc = Functions.GetString("Select ProjectAccount From DocsCenters Where GuideNo=" + SrhProject.Value, DataAccessingType.CurrentDatabaseControl);

                if (tmpAcc.Length > 0)
                    SrhAccount.Value = tmpAcc;
            }
        }

        void SrhProject_ValueChanged(object sender, EventArgs e)
        {
            // Skipped while the form loads a new record or displays a stored one, so only user
            // edits overwrite the account. A value of exactly five characters passes this check
            // but not the one in MyFrm_DataRecordNew.
            if (MyFrm.InSetNewRecord || MyFrm.InShowData || SrhProject.Value.Length < 5 || SrhAccount == null)
                return;

            string tmpAcc = Functions.GetString("Select ProjectAccount From DocsCenters Where GuideNo=" + SrhProject.Value, DataAccessingType.CurrentDatabaseControl);

            if (tmpAcc.Length > 0)
                SrhAccount.Value = tmpAcc;
        }
    }

    //================================================= Cost Center Locker
    public class CostCenterLocker
    {

        XtrSearchData SrhCostCenter;
        XtrSearchData SrhAccount;
        XtrDataNumber MyValueCr;
        XtrDataNumber MyRateCr;

        DataForm MyFrm;

        /// <summary>
        /// Works like ProjectLocker, but reads CostCenters and also sets the value control from the
        /// cost center's CurrentRate.
        /// </summary>
        public CostCenterLocker(XtrSearchData CostCr, XtrSearchData AccCr, XtrDataNumber ValueCr, DataForm inForm, XtrDataNumber RateCr)
        {
            SrhCostCenter = CostCr;
            SrhAccount = AccCr;
            MyValueCr = ValueCr;
            MyFrm = inForm;
            MyRateCr = RateCr;

            if (SrhCostCenter != null)
            {
                SrhCostCenter.ValueChanged += new EventHandler(SrhCostCenter_ValueChanged);
                MyFrm.DataRecordNew += new EventHandler(MyFrm_DataRecordNew);
            }
        }

        void MyFrm_DataRecordNew(object sender, EventArgs e)
        {
            if (SrhCostCenter.Value.Length > 5)
            {
                string tmpAcc = Functions.GetString("Select CostAccount From CostCenters Where GuideNo=" + SrhCostCenter.Value, DataAccessingType.CurrentDatabaseControl);
                if (tmpAcc.Length > 0)
                    SrhAccount.Value = tmpAcc;

                // Only a positive CurrentRate updates the value control, combined with the rate
                // control's current value through Functions.Ratio.
                double dblA = Functions.GetNumber("Select CurrentRate From CostCenters Where GuideNo=" + SrhCostCenter.Value, DataAccessingType.CurrentDatabaseControl);
                if (dblA > 0)
                    MyValueCr.Value = Functions.Ratio(dblA, MyRateCr.Value);
            }
        }

        void SrhCostCenter_ValueChanged(object sender, EventArgs e)
        {
            // Same guards as ProjectLocker: no update while a record is being set up or shown, for
            // values under five characters, or when there is no account control.
            if (MyFrm.InSetNewRecord || MyFrm.InShowData || SrhCostCenter.Value.Length < 5 || SrhAccount == null)
                return;

            string tmpAcc = Functions.GetString("Select CostAccount From CostCenters Where GuideNo=" + SrhCostCenter.Value, DataAccessingType.CurrentDatabaseControl);
            if (tmpAcc.Length > 0)
                SrhAccount.Value = tmpAcc;

            double dblA = Functions.GetNumber("Select CurrentRate From CostCenters Where GuideNo=" + SrhCostCenter.Value, DataAccessingType.CurrentDatabaseControl);
            if (dblA > 0)
                MyValueCr.Value = Functions.Ratio(dblA, MyRateCr.Value);
        }
    }
    //==================================== Agent Account
    public class AddAgentAccountLoc
    {

        XtrSearchData TX2;
        XtrSearchData SrhAccount;
        XtrSearchData SrhCurrency;
        XtrSearchData SrhJob;
        XtrDataCombo CmbPayMethod;
        /// <summary>
        /// True only when a form was passed to the constructor; it guards every MyFrm.InShowData
        /// check.
        /// </summary>
        bool InForm = false;
        /// <summary>
        /// Set while one handler writes to the linked controls, so the ValueChanged events those
        /// writes raise return early instead of looping between agent and account.
        /// </summary>
        public bool InFind = false;
        /// <summary>
        /// When false, an account change no longer fills the agent, and an agent change only fills
        /// the job and the pay method.
        /// </summary>
        public bool Active = true;
        DataForm MyFrm;



        public AddAgentAccountLoc(XtrSearchData SrhAgent, XtrSearchData SrhAcc, DataForm InForm, XtrSearchData SrhCrr, XtrSearchData SrhJob, XtrDataCombo CmbPayMethod)
        {
            this.CmbPayMethod = CmbPayMethod;
            SrhAccount = SrhAcc;
            TX2 = SrhAgent;
            SrhCurrency = SrhCrr;
            this.SrhJob = SrhJob;
            TX2.ValueChanged += new EventHandler(TX2_ValueChanged);
            SrhAccount.ValueChanged += new EventHandler(SrhAccount_ValueChanged);

            // The InForm parameter shadows the field of the same name here; this.InForm records
            // whether a form was given.
            if (InForm != null)
            {
                MyFrm = InForm;
                this.InForm = true;
            }
        }

        void SrhAccount_ValueChanged(object sender, EventArgs e)
        {
            if (InFind)
                return;
            if (InForm)
                if (MyFrm.InShowData)
                    return;

            if (!Functions.NoText(SrhAccount.Value))
            {
                // The job comes from the account's JobID before the Active check, so it is set
                // even when the instance is inactive.
                string tmpJ = Functions.GetString("Select JobID From Accounts Where GuideNo = " + SrhAccount.Value, DataAccessingType.CurrentDatabaseControl);
                if (SrhJob != null && !Functions.NoText(tmpJ))
                    SrhJob.Value = tmpJ;
            }


            if (!Active)
                return;
            InFind = true;

            if (SrhAccount.Value.Length > 0)
            {
                // Setting the agent raises TX2_ValueChanged, and RecalcForAgent returns at once
                // because InFind is true.
                TX2.Value = DatabaseValues.AccountAgent(SrhAccount.Value);
                string tmp = DatabaseValues.AccountCurrency(SrhAccount.Value);

                if (!Functions.NoText(SrhCurrency))
                    if (tmp.Length > 2)
                        SrhCurrency.Value = tmp;

                if (!Functions.NoText(SrhJob))
                {
                    tmp = DatabaseValues.AccountDefaultCostCenter(SrhAccount.Value);
                    if (tmp.Length > 0)
                        SrhJob.Value = tmp;
                }

            }

            InFind = false;

        }

        public void RecalcForAgent()
        {
            if (InFind)
                return;
            if (InForm)
                if (MyFrm.InShowData)
                    return;

            if (!Active)
            {

                // Inactive path: takes the default cost center of the agent's account into the
                // job. It then sets the pay-method combo from the agent's DefaultPayMeth when that
                // value is above zero.
                if (TX2.Value.Length > 0)
                {
                    string tmp = DatabaseValues.AccountDefaultCostCenter(DatabaseValues.AgentAccount(TX2.Value));
                    if (!Functions.NoText(tmp))
                    {
                        SrhJob.Value = tmp;
                        if (CmbPayMethod != null)
                        {
                            int ix = (int)Functions.GetNumber("Select DefaultPayMeth From Agents Where GuideNo=" + TX2.Value, DataAccessingType.CurrentDatabaseControl);
                            if (ix > 0)
                                CmbPayMethod.SetValue(ix);
                        }
                    }
                }
                return;
            }
            InFind = true;

            // && binds tighter than ||, so the account is overwritten when a prepared form is
            // attached or when the account control has no default value.
            if (TX2.Value.Length > 0 && (MyFrm != null && MyFrm.Prepared || Functions.NoText(SrhAccount.DefaultValue)))
            {
                SrhAccount.Value = DatabaseValues.AgentAccount(TX2.Value);
                string tmp = DatabaseValues.AccountCurrency(SrhAccount.Value);

                // The currency is set only when a form is attached and the account's currency is
                // longer than two characters.
                if (MyFrm != null && tmp.Length > 2)
                    SrhCurrency.Value = tmp;

                if (!Functions.NoText(SrhJob))
                {
                    tmp = DatabaseValues.AccountDefaultCostCenter(SrhAccount.Value);
                    if (tmp.Length > 0)
                        SrhJob.Value = tmp;
                }

            }
            InFind = false;

        }

        void TX2_ValueChanged(object sender, EventArgs e)
        {
            RecalcForAgent();
        }
    }
    //=========================================================== Card Date Locker
    public class CardDateLocker
    {
        /// <summary>
        /// Hooks BeforeDataSave, so the period check runs on every save of the form.
        /// </summary>
        public CardDateLocker(DataForm Frm, XtrDataDate eDt)
        {
            MyFrm = Frm;
            MyDt = eDt;
            MyFrm.BeforeDataSave += new System.ComponentModel.CancelEventHandler(MyFrm_BeforeDataSave);
        }

        DataForm MyFrm;
        XtrDataDate MyDt;


        void MyFrm_BeforeDataSave(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Statics.DateStart.HasValue)
            {
                // Rejects a date before the period start by comparing OLE Automation date numbers;
                // the message is shown and setting e.Cancel stops the save.
                if (MyDt.Value.ToOADate() < Statics.DateStart.Value.ToOADate())
                {
                    Functions.MsgBox("التاريخ خارج الفترة المالية");
                    e.Cancel = true;
                    return;
                }
            }
            if (Statics.DateEnd.HasValue)
            {
                // Only the date part is compared with the end. With an end date at midnight, 15:00
                // on that day gives the same day number and still passes.
                if (MyDt.Value.Date.ToOADate() > Statics.DateEnd.Value.ToOADate())
                {
                    Functions.MsgBox("التاريخ خارج الفترة المالية");
                    e.Cancel = true;
                    return;
                }
            }
        }
    }
}
