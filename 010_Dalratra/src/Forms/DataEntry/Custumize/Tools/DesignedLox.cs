/*
 * Hooks helper classes onto a DataFormDesignLoader: each constructor subscribes to the form's
 * events and keeps the form reference, and the handlers then adjust the record around loads and
 * saves. The card tools make sure the Project field holds a code not already used under the same
 * MainCode, and the accounts variant also fills a closing account key on load. The users tools set
 * a password and group after an insert, and the stock transfer tools copy items after each save.
 * The bill tools add a bill-type combo, fill it before load and check the bill after every save.
 */
using System;
using System.Collections.Generic;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry;
using Dalratra.Controls.EnterDataDalratra;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;


namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public class DesignedCardTools
    {
        /// <summary>
        /// Passed to DatabaseValues.NewCode when a Project code is generated; AccountsTools sets it
        /// to NormalAccounts.
        /// </summary>
        internal ICardType cardType = ICardType.None;
        private DataFormDesignLoader FForm;
        /// <summary>
        /// cardTitle is matched against the MainCode column in CheckProject; keyField names the
        /// KeysToSave entry passed to NewCode, and when it has no text the check is skipped.
        /// </summary>
        internal string cardTitle, keyField;
        // Name of the card's list form, set by the derived card tools; nothing reads it here.
        internal string mCounterMasterForm;

        /// <summary>
        /// Cached target of Txt, filled on first access.
        /// </summary>
        private XtrDataText fxtrTarget;

        /// <summary>
        /// Looks up the control saving into "Project" once; a control of another type is removed
        /// from its parent so that a fresh XtrDataText can take that field.
        /// </summary>
        private XtrDataText Txt
        {
            get
            {
                if (fxtrTarget == null)
                {
                    Control c = Functions.FindControlBySaveInField("Project", FForm);
                    if (c != null)
                    {
                        if (c is XtrDataText)
                            fxtrTarget = (XtrDataText)c;
                        else
                            c.Parent.Controls.Remove(c);
                    }
                }
                // Also reached after a removal, so the field is then replaced by a new
                // non-tab-stop XtrDataText added to the form.
                if (fxtrTarget == null)
                {
                    fxtrTarget = new XtrDataText();
                    fxtrTarget.TabStop = false;
                    fxtrTarget.SaveInField = "Project";
                    FForm.Controls.Add(fxtrTarget);
                }
                return fxtrTarget;
            }
        }

        /// <summary>
        /// Subscribes the handlers here, but they read cardTitle, keyField and cardType only when
        /// an event fires, so values set by a derived constructor after this one are the ones used.
        /// </summary>
        public DesignedCardTools(DataFormDesignLoader ForFrm)
        {
            cardTitle = "";  keyField = "Guide";

            FForm = ForFrm;
            // Insert and update run the same check; neither handler cancels the event.
            FForm.BeforeDataInsert += new CancelEventHandler(dfrm_CardBeforeDataInsert);
            FForm.BeforeDataUpdate += new CancelEventHandler(FForm_BeforeDataUpdate);
        }

        void FForm_BeforeDataUpdate(object c, CancelEventArgs e) 
        {
            CheckProject();
        }

        void dfrm_CardBeforeDataInsert(object c, CancelEventArgs e) 
        {
            CheckProject();
        }

        /// <summary>
        /// Counts MainDB rows with the same MainCode and Project; for example, Project "A1" already
        /// held by another row gives a count of 1, so a new code replaces "A1" before saving.
        /// </summary>
        private void CheckProject() 
        {
            if (Functions.NoText(keyField)) return;

            // Single quotes are doubled so the values stay inside their SQL literals.
            string SQL = "SELECT Count(*) AS TBC FROM MainDB WHERE MainCode='" + (cardTitle ?? "").Replace("'", "''") +
                "' AND Project='" + (Txt.Text ?? "").Replace("'", "''") + "'";

            // Leaves out the record being edited so its own Project value is not counted; guides
            // of 5 characters or fewer skip this filter.
            if (FForm.CurrentGuide.Length > 5) SQL += " AND Guide <>'" + FForm.CurrentGuide.Replace("'", "''") + "'";

            // An empty Project text gets a new code without relying on the count.
            if (Functions.NoText(Txt.Text) || Functions.GetNumber(SQL, DataAccessingType.Normal) > 0)
            {
                Txt.Text = DatabaseValues.NewCode(cardType, FForm.KeysToSave[keyField], 1);
            }

        }
    }

    /// <summary>
    /// Only the insert handler does any work; the load handlers are empty.
    /// </summary>
    public class UsersTools 
    {
        private DataFormDesignLoader FForm;

        public UsersTools(DataFormDesignLoader ForFrm) 
        {
            FForm = ForFrm;
            FForm.FormLoaded += new EventHandler(FForm_FormLoaded);
            FForm.DataInsertedSuccessfully +=new EventHandler(FForm_DataInsertedSuccessfully);
            FForm.DataRecordLoaded +=new EventHandler(FForm_DataRecordLoaded);
            FForm.SecurityCardName = "SUsers";
        }
        void FForm_DataRecordLoaded(object sender, EventArgs e) {}
        void FForm_FormLoaded(object sender, EventArgs e){}
        /// <summary>
        /// After an insert, reloads the new user row and builds the password source as CreateDate's
        /// OLE Automation date text followed by the guide, e.g. 45000.5 and "G1" give "45000.5G1",
        /// then stores the GetPass result.
        /// </summary>
        void FForm_DataInsertedSuccessfully(object sender, EventArgs e) 
        {
            string Guide = FForm.CurrentGuide;
            string GuideLiteral = (Guide ?? "").Replace("'", "''");
            DataTable dt = Functions.GetTable("SELECT * FROM SUsers WHERE GUIDE='" + GuideLiteral + "'", DataAccessingType.Normal);
            string PassWord = Convert.ToDateTime(dt.Rows[0]["CreateDate"]).ToOADate().ToString() + Guide;
            PassWord = Functions.GetPass("",PassWord);
            Functions.ExcuteThis("UPDATE SUsers SET Pass='" + (PassWord ?? "").Replace("'", "''") + "' WHERE GUIDE='" + GuideLiteral + "'");
            // The SGrups GUIDE found for this user is read as a date, and its OLE date text goes
            // to UpdateGruop with the form's Grup property.
            DateTime grupValue = Convert.ToDateTime(Functions.GetObject("SELECT GUIDE FROM SGrups WHERE Grup ='" + GuideLiteral + "'", DataAccessingType.Long));
            DatabaseVoids.UpdateGruop(grupValue.ToOADate().ToString(), Functions.CString(FForm.GetProperty("Grup")), Guide);
        }
    }

    /// <summary>
    /// Relies on the base class for the Project check; keeps its own FForm because the base field
    /// is private.
    /// </summary>
    public class AccountsTools : DesignedCardTools 
    {
        private DataFormDesignLoader FForm;
        public AccountsTools(DataFormDesignLoader ForFrm) : base(ForFrm) 
        {
            keyField = "MainDB"; cardTitle = "MainCode";
            cardType = ICardType.NormalAccounts;
            ForFrm.CardSecurityType = CardSecurityType.Card;
            ForFrm.SecurityCardName = "SNrlCache";
            FForm = ForFrm;
            FForm.FormLoaded +=new EventHandler(FForm_FormLoaded);
        }

        /// <summary>
        /// Fills CloseAcc only when the MainDB key has text.
        /// </summary>
        void FForm_FormLoaded(object sender, EventArgs e) 
        {
            string str = FForm.KeysToSave["MainDB"];
            if (!Functions.NoText(str))
                FForm.KeysToSave["CloseAcc"] = DatabaseValues.AccountClosingAccount(str);
        }
    }

    public class StockTranferTools
    {
        private DataFormDesignLoader SForm;
        string stcCode = "", GuideFld = "";
        public StockTranferTools(ref DataFormDesignLoader ForFrm, string _bGuide)
        {
            SForm = ForFrm;
            SForm.DataUpdateSuccessfully+=new EventHandler(SForm_DataUpdateSuccessfully);
            SForm.DataInsertedSuccessfully += new EventHandler(SForm_DataInsertedSuccessfully);
            SForm.BeforeDataUpdate+=new CancelEventHandler(SForm_BeforeDataUpdate);

            GuideFld = _bGuide;
            SForm.CardSecurityType = CardSecurityType.OperationBill;
        }

        void SForm_BeforeDataUpdate(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Both successful insert and update copy the items of the saved record.
        /// </summary>
        void SForm_DataInsertedSuccessfully(object sender, EventArgs e)
        {
            DatabaseValues.CopyItems(SForm.CurrentGuide);
        }

        void SForm_DataUpdateSuccessfully(object sender, EventArgs e)
        {
            DatabaseValues.CopyItems(SForm.CurrentGuide);
        }

    }

    /// <summary>
    /// Adds a bill-type combo to the form, fills it before load and checks the bill after each
    /// save.
    /// </summary>
    public class EntryBillsTools
    {
        private DataFormDesignLoader SForm;
        private XtrDataCombo cmbBillType;

        public EntryBillsTools(ref DataFormDesignLoader ForFrm, DataTable CrDt, DataTable PrDt, bool RightTLeft, bool ArLan)
        {
            St = null;
            SForm = ForFrm;
            
            SForm.DataInsertedSuccessfully +=new EventHandler(SForm_DataInsertedSuccessfully);
            SForm.DataUpdateSuccessfully +=new EventHandler(SForm_DataUpdateSuccessfully);

            SForm.CardSecurityType = CardSecurityType.Bill;
            
            cmbBillType = new XtrDataCombo();
            cmbBillType.Name = "cmbBillType";
            cmbBillType.Word = "نوع الفاتورة";
            cmbBillType.SaveInField = "BillType";
            cmbBillType.Location = new System.Drawing.Point(30, 30);
            cmbBillType.Size = new System.Drawing.Size(200, 21);
            cmbBillType.ValueMemberType = XtrValueMemberType.Number;
            cmbBillType.ValueType = XtrComboValueType.ValueMember;
            SForm.Controls.Add(cmbBillType);
            
            SForm.FormLoaded +=new EventHandler(Dfrm_CardFormLoaded);
            SForm.FormWillBeLoad +=new EventHandler(Dfrm_FormWillBeLoad);
            
            // The first CrDt row with a CpyCod picks the settings; PrepareControl runs only when
            // PrDt has SBillTypes rows for that code, otherwise the combo loses its tab stop, and
            // with no such row it stays as created.
            DataView NDv = new DataView(CrDt);
            NDv.RowFilter = "CpyCod IS NOT NULL";

            DataTable tdt = NDv.ToTable();
            if (tdt.Rows.Count > 0)
            {
                // The cast needs the CpyCod column to hold int values.
                int CpyCod = (int)tdt.Rows[0]["CpyCod"];

                DataView AppDv = new DataView(PrDt);
                AppDv.RowFilter = "CpyCod=" + CpyCod + " AND Grup='SBillTypes'";
                tdt = AppDv.ToTable();

                if (tdt.Rows.Count > 0)
                    CustomizeTools.PrepareControl((int)NDv.ToTable().Rows[0]["CpyCod"], cmbBillType, SForm, CrDt, PrDt, RightTLeft, ArLan, ControlType.Custom);
                else
                    cmbBillType.TabStop = false;
            }
        }

        /// <summary>
        /// Adds each SBillTypes row's BillType and GUIDE, then selects the cheque row's BillType
        /// when above 0, or else the first item.
        /// </summary>
        void Dfrm_FormWillBeLoad(object c, EventArgs e) 
        {
                foreach (DataRow dr in Functions.GetTable("SELECT * FROM SBillTypes", DataAccessingType.Table).Rows)
                    cmbBillType.AddItem(dr["BillType"], Functions.CString(dr["GUIDE"]));

            if(TBR1.GetInt("BillType") > 0)
                cmbBillType.DefaultValue = TBR1["BillType"];
            else 
                cmbBillType.SelectedIndex = 0;

            // Hidden after it is filled.
            cmbBillType.Visible = false;
        }

        void Dfrm_CardFormLoaded(object sender, EventArgs e) 
        {
        }

        void SForm_DataUpdateSuccessfully(object c, EventArgs e)
        {
            CheckBillTotal(true);
        }

        void SForm_DataInsertedSuccessfully(object c, EventArgs e)
        {
            CheckBillTotal(false);
        }

        TBReader St;
        /// <summary>
        /// Reads the STACheques row for the Code key once and keeps it; St is cleared only in the
        /// constructor, so later key changes are not reread.
        /// </summary>
        private TBReader TBR1
        {
            get
            {
                if (St == null)
                {
                    St = Functions.GetTBReader("SELECT * FROM STACheques WHERE Code='" + (SForm.KeysToSave["Code"] ?? "").Replace("'", "''") + "'", DataAccessingType.TBReader);
                    St.Read();
                }
                return St;
            }
        }

        /// <summary>
        /// EditMode is true after an update and false after an insert; CredMode comes from the
        /// cached cheque row.
        /// </summary>
        private void CheckBillTotal(bool EditMode)
        {
            DatabaseValues.CheckBill(SForm.CurrentGuide, TBR1.GetBoolean("CredMode"), EditMode, SForm.DataDateControl.DateValue);
        }
    }
}
