/*
 * Checks entry controls against the form's table before saving, builds ID and filter clauses from
 * the user's access level, and keeps the record navigation buttons in step with the current
 * record. Both validators walk the control tree recursively and query the table through
 * Functions.GetNumber over ODBC, joining TableName, IdField, CurrentID, SearchCriteria and control
 * values into SQL text. NewID and UpdateToolbarState build the same security filter from
 * CardSecurity, SecurityMode and accessLevel, one as a WHERE clause and the other as an AND
 * suffix. BeginNewRecord chains these steps to clear the form for a fresh record.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections.Generic;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using System.Data.SqlClient;
using Dalratra;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace Dalratra.Forms.Inherits
{
    public partial class FormDataEntry : Dalratra.Controls.Forms.ObdavoRibbonForm
	{
        /// <summary>
        /// Validates while editing an existing row: duplicate checks leave out the row whose
        /// IdField equals CurrentID, so a record is not flagged against itself. Returns false at
        /// the first unique-text clash, and the recursion stops there.
        /// </summary>
        private bool ValidateControlsWithCondition(Control c)
        {
            switch (c.GetType().Name)
            {
                case "EnterTextData":
                    // A unique text field clashes when another row already holds the same value in
                    // SaveInField; single quotes are doubled and the literal is N-prefixed so it
                    // matches as Unicode text. Empty values are never checked.
                    if (((EnterTextData)c).IsUnique==true)
                    {
                        if (((EnterTextData)c).Value!="")
                        {
                            if(Functions.GetNumber("SELECT COUNT(*) FROM " + TableName + " WHERE " + ((EnterTextData)c).SaveInField + " = N'" + ((EnterTextData)c).Value.Replace("'", "''") + "' AND " + IdField + " <> " + CurrentID.ToString(), DataAccessingType.Odbc)>0)
                            {
                                ShowTip(c, Translator.Term("FillUnique") + GlobalConst.TAB + ((EnterTextData)c).Text, ToolTipIcon.Error);
                                return false;
                            }

                        }
                    }
                    break;
                case "EnterNumberData":
                    // Auto-numbered fields are not rejected on a clash; they are renumbered and
                    // validation goes on.
                    if (((EnterNumberData)c).AutoNumber==true)
                    {
                        string MyDs = MyDataSourceCondition;
                        // Prefixing AND lets the optional data source condition follow the fixed
                        // WHERE terms.
                        if (MyDs.Length > 0) MyDs = " AND " + MyDs; //Where ConditionExpression must begin with 'AND'
                        if (Functions.GetNumber("SELECT COUNT(*) FROM " + TableName + " WHERE " + ((EnterNumberData)c).SaveInField + " = " + ((EnterNumberData)c).Number.ToString() + " AND " + IdField + " <> " + CurrentID.ToString() + MyDs, DataAccessingType.Odbc) > 0)
                        {
                            string SubCondition2 = "";
                            // The new number is the highest value within SearchCriteria plus one;
                            // for example, if 12 is taken and the filtered MAX is 40, Number
                            // becomes 41. That maximum is filtered by SearchCriteria, while the
                            // clash test above uses MyDataSourceCondition.
                            if (SearchCriteria.Length > 0) SubCondition2 = " WHERE " + SearchCriteria;
                            ((EnterNumberData)c).Number = Functions.GetNumber("SELECT MAX(" + ((EnterNumberData)c).SaveInField + ") FROM " + TableName + SubCondition2, DataAccessingType.Odbc) + 1;
                        }
                    }
                    break;
            }
            // Child controls are checked depth first, so controls inside containers are validated
            // too.
            foreach (Control ct in c.Controls)
            {
                if (ValidateControlsWithCondition(ct) == false) return false;
            }
            return true;
        }

        /// <summary>
        /// The backing field holds a column name, which BuildTypeCondition uses to limit rows to
        /// this form.
        /// </summary>
        public string TypeField
        {
            get
            {
                return cardNumber;
            }
            set
            {
                cardNumber = value;
            }
        }

        /// <summary>
        /// Returns an AND clause that matches that column against the form's Name, such as " AND
        /// &lt;column&gt; = N'&lt;form name&gt;'", or an empty string when no column is set.
        /// </summary>
        private string BuildTypeCondition()
        {
            string FullData = "";
            if (cardNumber.Length > 0)
            {
                FullData = " AND " + cardNumber + " = N'" + this.Name + "'";
            }
            return FullData;
        }

        private bool ValidateForm()
        {
            return ValidateControls(this);
        }

        /// <summary>
        /// Same walk as ValidateControlsWithCondition, but clash counts cover every row in the
        /// table, with no CurrentID exclusion and no data source condition.
        /// </summary>
        private bool ValidateControls(Control c)
        {
            switch (c.GetType().Name)
            {
                case "EnterTextData":
                    if (((EnterTextData)c).IsUnique == true)
                    {
                        if (((EnterTextData)c).Value != "")
                        {
                            if (Functions.GetNumber("SELECT COUNT(*) FROM " + TableName + " WHERE " + ((EnterTextData)c).SaveInField + " = N'" + ((EnterTextData)c).Value.Replace("'", "''") + "'", DataAccessingType.Odbc) > 0)
                            {
                                ShowTip(c, Translator.Term("FillUnique") + GlobalConst.TAB + ((EnterTextData)c).Text, ToolTipIcon.Error);
                                return false;
                            }

                        }
                    }
                    break;
                case "EnterNumberData":
                    if (((EnterNumberData)c).AutoNumber == true)
                    {
                        if (Functions.GetNumber("SELECT COUNT(*) FROM " + TableName + " WHERE " + ((EnterNumberData)c).SaveInField + " = " + ((EnterNumberData)c).Number.ToString(), DataAccessingType.Odbc) > 0)
                        {
                            string SubCondition2 = "";
                            if (SearchCriteria.Length > 0) SubCondition2 = " WHERE " + SearchCriteria;
                            ((EnterNumberData)c).Number = Functions.GetNumber("SELECT MAX(" + ((EnterNumberData)c).SaveInField + ") FROM " + TableName + SubCondition2, DataAccessingType.Odbc) + 1;
                        }
                    }
                    break;
            }
            foreach (Control ct in c.Controls)
            {
                if (ValidateControls(ct) == false) return false;
            }
            return true;
        }

        #region Events

        /// <summary>
        /// Handlers are stored in the RecordLoading delegate; Synchronized locks each add and
        /// remove so concurrent subscriptions do not lose each other.
        /// </summary>
        public event CancelEventHandler BeforeShowRecord
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                RecordLoading = (CancelEventHandler)Delegate.Combine(RecordLoading, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                RecordLoading = (CancelEventHandler)Delegate.Remove(RecordLoading, value);
            }
        }

        /// <summary>
        /// Handlers are stored in the RecordLoaded delegate, with the same locked add and remove as
        /// BeforeShowRecord.
        /// </summary>
        public event EventHandler RecordShown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                RecordLoaded = (EventHandler)Delegate.Combine(RecordLoaded, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                RecordLoaded = (EventHandler)Delegate.Remove(RecordLoaded, value);
            }
        }

        private void OnFormShown2(object sender, EventArgs e)
        {
           
        }
        


        private void OnBeforeClose(object sender, System.ComponentModel.CancelEventArgs e)
        {
         
        }

        #endregion Events


        /// <summary>
        /// Returns the highest IdField among rows passing the security and search filters, plus
        /// one.
        /// </summary>
        private int NewID()
        {
            string SubCondition = "";
            // Admin-group users get no security filter. The access level numbers go into the SQL
            // as literals, so with Browsing 1 and BrowsingUnPosted 0 the clause reads " WHERE (1 =
            // 1 OR 0 <> 0)" and lets all rows through or none together.
            if (Statics.IsAdminGroup == false)
            {
                switch (CardSecurity)
                {
                    case CardSecurityType.Entry:
                    case CardSecurityType.Bill:
                    case CardSecurityType.Bond:
                        SubCondition = " WHERE (" + accessLevel.Browsing.ToString() + " = 1 OR " + accessLevel.BrowsingUnPosted.ToString() + " <> 0)";
                        break;
                    default:
                        switch (SecurityMode)
                        {
                            case SecurityType.ByLevel:
                                SubCondition = " WHERE " + accessLevel.Browsing.ToString();
                                break;
                        }
                        break;
                }
            }
            // SearchCriteria joins with AND when a security clause exists and otherwise opens the
            // WHERE.
            if (SearchCriteria.Length > 0)
            {
                if (SubCondition.Length > 0)
                    SubCondition = SubCondition + " AND " + SearchCriteria;
                else
                    SubCondition = " WHERE " + SearchCriteria;
            }
            return (int)Functions.GetNumber("SELECT MAX(" + IdField + ") FROM " + TableName + SubCondition, DataAccessingType.Odbc) + 1;
        }

        /// <summary>
        /// Under ByAllow, browsing needs a positive Browsing level; every other mode allows it.
        /// </summary>
        private bool CanBrowse()
        {
            switch (SecurityMode)
            {
                case SecurityType.ByAllow:
                    return accessLevel.Browsing > 0;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Enables navigation buttons based on whether rows exist on either side of CurrentID under
        /// the same security filter as NewID, written here as an AND suffix.
        /// </summary>
        private void UpdateToolbarState()
        {
            string SubCondition = "";
            if (Statics.IsAdminGroup == false)
            {
                switch (CardSecurity)
                {
                    case CardSecurityType.Entry:
                    case CardSecurityType.Bill:
                    case CardSecurityType.Bond:
                        SubCondition = " AND (" + accessLevel.Browsing.ToString() + " = 1 OR " + accessLevel.BrowsingUnPosted.ToString() + " <> 0)";
                        break;
                    default:
                        switch (SecurityMode)
                        {
                            case SecurityType.ByLevel:
                                SubCondition = " AND " + accessLevel.Browsing.ToString();
                                break;
                        }
                        break;
                }
            }
            string MyDs = SubCondition;
            if (CanBrowse())
            {
                if (SearchCriteria.Length > 0) MyDs = MyDs + " AND " + SearchCriteria;
                // Any row with a higher ID enables both next buttons; any lower one enables
                // previous and first.
                if (Functions.GetNumber("SELECT COUNT(*) FROM " + TableName + " WHERE " + IdField + " > " + CurrentID + MyDs, DataAccessingType.Odbc) > 0)
                {
                    nextButton.Enabled = true;
                    nextButton2.Enabled = true;
                }
                else
                {
                    nextButton.Enabled = false;
                    nextButton2.Enabled = false;
                }
                if (Functions.GetNumber("SELECT COUNT(*) FROM " + TableName + " WHERE " + IdField + " < " + CurrentID + MyDs, DataAccessingType.Odbc) > 0)
                {
                    previousButton.Enabled = true;
                    firstButton.Enabled = true;
                }
                else
                {
                    previousButton.Enabled = false;
                    firstButton.Enabled = false;
                }
            }
            else
            {
                firstButton.Enabled = false;
                nextButton.Enabled = false;
                nextButton2.Enabled = false;
                previousButton.Enabled = false;
            }
            // The position count is always computed, even when browsing is denied, from the rows
            // ranked before CurrentID.
            if (SearchCriteria.Length > 0) MyDs = " AND " + SearchCriteria;
            MyDs = MyDs + SubCondition;
            int MyNumber = (int)Functions.GetNumber("SELECT COUNT(*) FROM " + TableName + " WHERE " + IdField + " < " + CurrentID + MyDs, DataAccessingType.Odbc);
            // The position is one-based: with 4 earlier rows the box shows "5", formatted with
            // Translator.GlobalDecimalNumber.
            MyNumber++;
            positionTextBox.Text = MyNumber.ToString(Translator.GlobalDecimalNumber);
        }

        /// <summary>
        /// isFormReady is true only while the reset sequence runs.
        /// </summary>
        internal void BeginNewRecord()
        {
            isFormReady = true;
            // CurrentID must be set before UpdateToolbarState, because its counts compare against
            // it; as MAX+1 the new ID has no higher rows, so the next buttons end up disabled
            // unless the two calls use different filters.
            CurrentID = NewID();
            ResetControls(this);
            UpdateToolbarState();
            SetDefaultCurrency();
            // Lock and delete buttons are hidden for a record that has not been saved yet.
            LockButton.Visible = false;
            BtDelete.Visible = false;
            // Subscribers to dataRecordNew run after the reset, so they can put their own defaults
            // into the cleared controls.
            dataRecordNew(this, new CancelEventArgs());
            // IsChanging is cleared after the reset and the handler, so their edits do not count
            // as user changes.
            IsChanging = false;
            isFormReady = false;
        }
    }
}
