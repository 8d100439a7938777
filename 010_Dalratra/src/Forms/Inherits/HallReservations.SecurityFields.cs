/*
 * Builds the text conditions that narrow the form's data by the user's security levels, posted
 * state and the checked room and service boxes, and supplies the ShowMe entry points. The security
 * and posted field properties store column names in private fields, some under names such as
 * phoneNumber, emailAddress and comment. BuildSecurityCondition, BuildEntriesSecurityFilter and
 * LocalSourceCondition later splice those fields into condition text, joined by fragments from
 * StringTable.StringResources.GetString2. Users in the admin group get conditions with no security
 * parts. The checkbox builders return an empty string when the boxes they read all agree.
 */
using System;
using System.Windows.Forms;

namespace Dalratra.Forms.Inherits
{
    public partial class HallReservations : Dalratra.Controls.Forms.XtraForm
    {
        #region DataSourceCondition
        /// <summary>
        /// Wraps DataSourceCondition between two resource fragments. An empty condition comes back
        /// empty, so nothing is added for it.
        /// </summary>
        public string AndDataSourceCondition
        {
            get
            {
                string Retu = DataSourceCondition;
                if (Retu.Length > 0)
                    Retu = StringTable.StringResources.GetString2(19388) + Retu + StringTable.StringResources.GetString2(8254);
                return Retu;
            }
        }
        #endregion


        #region Properties
        /// <summary>
        /// Formats the number with the pattern in DatabaseProperties.ValuesFormat.
        /// </summary>
        public string NumberToShow(double Nmb)
        {
            return Nmb.ToString(Dalratra.Classes.DatabaseProperties.ValuesFormat);
        }
        public double NumberValue(object Nmb)
        {
            if (Dalratra.Classes.Functions.NoText(Nmb))
                return 0;
            else
                return Convert.ToDouble(Nmb);
        }
        /// <summary>
        /// When Curr equals SearchData.Value, Vlue is returned unchanged. Otherwise RtValue is
        /// divided by numberEntry.Number, e.g. 150 / 3 gives 50. A Number of 0 yields infinity or
        /// NaN rather than an exception, since this is double division.
        /// </summary>
        public double NumberValue(string Curr, double RtValue, double Vlue)
        {
            if (Curr == SearchData.Value)
                return Vlue;
            else
                return RtValue / numberEntry.Number;
        }

        /// <summary>
        /// Returns one of two fragments only when exactly one of the two boxes is checked. Both
        /// checked or both clear gives "".
        /// </summary>
        internal string GetRoomStateCondition()
        {
            string Retu = "";
            if (!RoomCheckBoxes[StringTable.StringResources.GetString2(129028)].Checked && RoomCheckBoxes[StringTable.StringResources.GetString2(129650)].Checked)
                Retu = StringTable.StringResources.GetString2(130816);
            else if (RoomCheckBoxes[StringTable.StringResources.GetString2(129028)].Checked && !RoomCheckBoxes[StringTable.StringResources.GetString2(129650)].Checked)
                Retu = StringTable.StringResources.GetString2(130846);
            return Retu;
        }


        public string SecurityLevelFieldForBills
        {
            set { securityLevelFieldForBills = value; }
            get { return securityLevelFieldForBills; }
        }


        /// <summary>
        /// The value is kept in phoneNumber, which BuildSecurityCondition uses as the bonds
        /// security column.
        /// </summary>
        public string SecurityLevelFieldForBonds
        {
            set { phoneNumber = value; }
            get { return phoneNumber; }
        }



        /// <summary>
        /// The value is kept in emailAddress, which both BuildEntriesSecurityFilter and
        /// BuildSecurityCondition read.
        /// </summary>
        public string SecurityLevelFieldForEntries
        {
            set { emailAddress = value; }
            get { return emailAddress; }
        }
        /// <summary>
        /// Admin-group users get no filter. For others, a filter is built only when emailAddress is
        /// set. It compares emailAddress and postedFieldForEntries against the EntriesPosted level,
        /// then appends a second part using the EntriesUnPosted level.
        /// </summary>
        internal string BuildEntriesSecurityFilter()
        {
            if (Dalratra.Classes.DatabaseValues.IsAdminGroup)
                return "";
            else
            {
                string Retu = "";
                // emailAddress must not be null here, because .Length is read on it directly.
                if (emailAddress.Length > 0)
                {
                    Retu = StringTable.StringResources.GetString2(1402)
                       + postedFieldForEntries + StringTable.StringResources.GetString2(130876)
                       + emailAddress + StringTable.StringResources.GetString2(130260)
                       + Dalratra.Classes.DatabaseValues.SecurityLevel(Dalratra.Classes.SearchControlType.EntriesPosted) + StringTable.StringResources.GetString2(8254);
                    Retu += StringTable.StringResources.GetString2(130894)
                          + postedFieldForEntries + StringTable.StringResources.GetString2(130908)
                          + emailAddress + StringTable.StringResources.GetString2(130260)
                          + Dalratra.Classes.DatabaseValues.SecurityLevel(Dalratra.Classes.SearchControlType.EntriesUnPosted);
                }
                return Retu;
            }
        }



        public string PostedFieldForEntries
        {
            set { postedFieldForEntries = value; }
            get { return postedFieldForEntries; }
        }

        public string PostedFieldForBills
        {
            set { postedFieldForBills = value; }
            get { return postedFieldForBills; }
        }





        /// <summary>
        /// The value is kept in comment, which BuildSecurityCondition pairs with phoneNumber.
        /// </summary>
        public string PostedFieldForBonds
        {
            set { comment = value; }
            get { return comment; }
        }

        /// <summary>
        /// The cast to int truncates any fractional part returned by EnCoding.Val.
        /// </summary>
        private int GetIdValue()
        {
            return (int)Dalratra.Classes.EnCoding.Val(PageText.Text);
        }

        /// <summary>
        /// PrintView pages count from zero, so an id of 1 selects CurrentPage 0.
        /// </summary>
        private void SetIdValue(int value)
        {
            PageText.Text = value.ToString(StringTable.StringResources.GetString2(10162));
            UpdatePageControls();
            PrintView.CurrentPage = value - 1;
        }
        #endregion
        #region DataSourceCondition funs
        /// <summary>
        /// Produces one term per checked item in ServiceCheckBoxes, joined with " OR ". For
        /// example, items A and B give "term(A) OR term(B)", and no checked items give "". For
        /// non-admin users each term also carries that item's security condition when one exists.
        /// </summary>
        public string LocalSourceCondition(string SrceField)
        {
            string Retu = "";
            int i;
            string ChLev;
            if (Dalratra.Classes.DatabaseValues.IsAdminGroup)
            {
                for (i = 0; i < ServiceCheckBoxes.CheckedItems.Count; i++)
                {
                    if (i > 0)
                        Retu += " OR ";
                    Retu += SrceField + StringTable.StringResources.GetString2(18708)
                          + ServiceCheckBoxes.CheckedItems[i].ToString() + StringTable.StringResources.GetString2(1378);
                }
            }
            else
            {
                for (i = 0; i < ServiceCheckBoxes.CheckedItems.Count; i++)
                {
                    if (i > 0)
                        Retu += " OR ";
                    // When this is empty, the plain admin-style term is used for the item instead.
                    ChLev = BuildSecurityCondition(ServiceCheckBoxes.CheckedItems[i].ToString());
                    if (ChLev.Length > 0)
                        Retu += SrceField + StringTable.StringResources.GetString2(18708)
                          + ServiceCheckBoxes.CheckedItems[i].ToString()
                          + StringTable.StringResources.GetString2(130204) + ChLev + StringTable.StringResources.GetString2(8254);
                    else
                        Retu += SrceField + StringTable.StringResources.GetString2(18708)
                              + ServiceCheckBoxes.CheckedItems[i].ToString() + StringTable.StringResources.GetString2(1378);
                }
            }
            return Retu;
        }

        /// <summary>
        /// Starts from an opening fragment and can add up to three parts. The bills part needs
        /// securityLevelFieldForBills set. The bonds part needs phoneNumber set and c to start with
        /// a given fragment. The entries part needs emailAddress set. Each part bounds a security
        /// column by the IntKey and IntValue levels looked up for c, combined with the matching
        /// posted field.
        /// </summary>
        private string BuildSecurityCondition(string c)
        {
            string Retu = StringTable.StringResources.GetString2(1402);
            if (securityLevelFieldForBills.Length > 0)
            {
                var Strt = Dalratra.Classes.DatabaseValues.BrowseLevelForBill(c);
                Retu = StringTable.StringResources.GetString2(1402) + securityLevelFieldForBills + StringTable.StringResources.GetString2(130222)
                     + securityLevelFieldForBills + StringTable.StringResources.GetString2(130260)
                     + Strt.IntKey + StringTable.StringResources.GetString2(8702)
                     + postedFieldForBills + StringTable.StringResources.GetString2(130268)
                     + securityLevelFieldForBills + StringTable.StringResources.GetString2(130260)
                     + Strt.IntValue + StringTable.StringResources.GetString2(8702)
                     + postedFieldForBills + StringTable.StringResources.GetString2(130288);
            }
            if (phoneNumber.Length > 0 && c.StartsWith(StringTable.StringResources.GetString2(130298)))
            {
                var strt = Dalratra.Classes.DatabaseValues.BrowseLevelForBonds(c);
                // Comparing against the opening fragment's length adds the separator only when an
                // earlier part was already appended.
                if (Retu.Length > StringTable.StringResources.GetString2(1402).Length)
                    Retu += StringTable.StringResources.GetString2(130374);
                Retu += phoneNumber + StringTable.StringResources.GetString2(130222) + phoneNumber
                     + StringTable.StringResources.GetString2(130260) + strt.IntKey + StringTable.StringResources.GetString2(8702)
                     + comment + StringTable.StringResources.GetString2(130268) + phoneNumber
                     + StringTable.StringResources.GetString2(130260) + strt.IntValue
                     + StringTable.StringResources.GetString2(8702) + comment + StringTable.StringResources.GetString2(130288);
            }
            if (emailAddress.Length > 0)
            {
                // The entries part takes its levels from BrowseLevelForBonds(c).
                var strt = Dalratra.Classes.DatabaseValues.BrowseLevelForBonds(c);
                if (Retu.Length > StringTable.StringResources.GetString2(1402).Length)
                    Retu += StringTable.StringResources.GetString2(130374);
                Retu += emailAddress + StringTable.StringResources.GetString2(130222) + emailAddress + StringTable.StringResources.GetString2(130260)
                     + strt.IntKey + StringTable.StringResources.GetString2(8702) + postedFieldForEntries
                     + StringTable.StringResources.GetString2(130268) + emailAddress + StringTable.StringResources.GetString2(130260)
                     + strt.IntValue + StringTable.StringResources.GetString2(8702) + postedFieldForEntries + StringTable.StringResources.GetString2(130288);
            }
            Retu += StringTable.StringResources.GetString2(8254);
            // A result of three characters or fewer is discarded as empty.
            if (Retu.Length > 3)
                return Retu;
            else
                return "";
        }
        #endregion
        #region DataStockedItemsField
        /// <summary>
        /// The value is kept in searchText, which GetStockedItemsCondition passes to
        /// BuildBillsFilter as the field name.
        /// </summary>
        public string DataStockedItemsField
        {
            get { return searchText; }
            set { searchText = value; }
        }
        /// <summary>
        /// Gives f plus one of two fragments only when exactly one of the two boxes is checked.
        /// Otherwise it returns "".
        /// </summary>
        internal string BuildBillsFilter(string f)
        {
            string Retu = "";
            if (RoomCheckBoxes[StringTable.StringResources.GetString2(130946)].Checked && !RoomCheckBoxes[StringTable.StringResources.GetString2(130980)].Checked)
                Retu = f + StringTable.StringResources.GetString2(130016);
            else if (!RoomCheckBoxes[StringTable.StringResources.GetString2(130946)].Checked && RoomCheckBoxes[StringTable.StringResources.GetString2(130980)].Checked)
                Retu = f + StringTable.StringResources.GetString2(130008);
            return Retu;
        }
        /// <summary>
        /// Reads four boxes. When all four agree, checked or not, no clause is built. Otherwise
        /// each checked box appends f plus its own fragment. For example, with the first and third
        /// boxes checked the result is f+frag1, then a separator, then f+frag3.
        /// </summary>
        internal string BuildFilterClause(string f)
        {
            string Retu = "";
            bool first = RoomCheckBoxes[StringTable.StringResources.GetString2(131018)].Checked;
            bool second = RoomCheckBoxes[StringTable.StringResources.GetString2(131030)].Checked;
            bool third = RoomCheckBoxes[StringTable.StringResources.GetString2(131050)].Checked;
            bool fourth = RoomCheckBoxes[StringTable.StringResources.GetString2(131070)].Checked;
            if (!(first == second && second == third && third == fourth))
            {
                if (first)
                    Retu = f + StringTable.StringResources.GetString2(131086);
                if (second)
                {
                    // Treating more than two characters as "already started" puts the separator
                    // only between terms, never before the first.
                    if (Retu.Length > 2)
                        Retu += StringTable.StringResources.GetString2(130158);
                    Retu = Retu + f + StringTable.StringResources.GetString2(131096);
                }
                if (third)
                {
                    if (Retu.Length > 2)
                        Retu += StringTable.StringResources.GetString2(130158);
                    Retu = Retu + f + StringTable.StringResources.GetString2(131106);
                }
                if (fourth)
                {
                    if (Retu.Length > 2)
                        Retu += StringTable.StringResources.GetString2(130158);
                    Retu = Retu + f + StringTable.StringResources.GetString2(131116);
                }
            }
            return Retu;
        }
        internal string GetStockedItemsCondition()
        {
            return BuildBillsFilter(searchText);
        }
        #endregion
        #region Passive control
        /// <summary>
        /// Control.Invoke runs RaiseFormReady on the form's UI thread and blocks until it finishes.
        /// Any exception is discarded, including the InvalidOperationException Invoke throws when
        /// the window handle does not exist.
        /// </summary>
        private void InvokeOnUiThread()
        {
            try
            {
                this.Invoke(new MethodInvoker(RaiseFormReady));
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// The id and key are stored before the form is shown, so they are in place when display
        /// begins.
        /// </summary>
        public void ShowMe(int OnID, string OnKey, bool AsModal)
        {
            LoadCurrenId = OnID;
            LoadCurrentGuide = OnKey;
            ShowMe(AsModal);
        }
        /// <summary>
        /// All the parameterless and single-argument overloads forward to ShowMe(bool, Form),
        /// defaulting to non-modal and a null owner.
        /// </summary>
        public void ShowMe()
        {
            ShowMe(false, (Form)null);
        }
        public void ShowMe(bool AsModal)
        {
            ShowMe(AsModal, (Form)null);
        }
        public void ShowMe(Form Frm)
        {
            ShowMe(false, Frm);
        }
    }
}
