/*
 * Holds event handlers and a security check for the data-entry ribbon form. The check compares a
 * record's stored Browsing level with the current user's access level. Three ribbon click handlers
 * pass their work to DatabaseVoids, and disposal releases the form's components container.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
#region Dalratra Namespaces

using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Forms;

#endregion

namespace Dalratra.Forms.Inherits
{
    public partial class FormDataEntry : ObdavoRibbonForm
    {
        private bool IsBrowsingAllowed(string additionalField)
        {
            // ReSharper disable once SwitchStatementMissingSomeCases
            switch (SecurityMode)
            {
                case SecurityType.ByAllow:
                    // ByAllow mode ignores the record, so any positive Browsing grant permits
                    // browsing.
                    return accessLevel.Browsing > 0;

                case SecurityType.ByLevel:
                    if (DatabaseValues.IsAdminGroup) return true;
                    // Single quotes are doubled so the value can sit inside the quoted SQL
                    // literal, and null becomes an empty string.
                    string value = (additionalField ?? string.Empty).Replace("'", "''");
                    switch (CardSecurity)
                    {
                        case CardSecurityType.Entry:
                        case CardSecurityType.Bill:
                        case CardSecurityType.Bond:
                            // For entry, bill and bond cards, the first query's result read as a
                            // boolean picks the limit: Browsing when true, BrowsingUnPosted when
                            // false. For example, a stored level of 3 passes only if the chosen
                            // limit is 3 or more.
                            return Functions.GetBoolean("SELECT Browsing FROM " + TableName + " WHERE " + GuideField + " = '" + value + "'", DataAccessingType.Normal) ?
                                Functions.GetNumber("SELECT Browsing FROM " + TableName + " WHERE " + GuideField + " = '" + value + "'", DataAccessingType.Normal) <= accessLevel.Browsing :
                                Functions.GetNumber("SELECT Browsing FROM " + TableName + " WHERE " + GuideField + " = '" + value + "'", DataAccessingType.Normal) <= accessLevel.BrowsingUnPosted;

                        default:
                            return Functions.GetNumber("SELECT Browsing FROM " + TableName + " WHERE " + GuideField + " = '" + value + "'", DataAccessingType.Normal) <= accessLevel.Browsing;
                    }
            }
            // Security modes other than ByAllow and ByLevel fall through to here and allow
            // browsing.
            return true;
        }

        private void OnOpenCashBoxClick(object sender, EventArgs e)
        {
            DatabaseVoids.OpenCashBox();
        }

        private void OnRunCommandClick(object sender, EventArgs e)
        {
            // The UPDATE has no WHERE clause, so it sets Nazwa on every row of Usery.
            DatabaseVoids.RunCommand("UPDATE Usery SET Nazwa = 'OSTATNIA LOGOWAŁA SIĘ OSOBA'");
        }

        private void OnShowTabViewClick(object sender, EventArgs e)
        {
            DatabaseVoids.ShowTabView();
        }

        protected override void Dispose(bool disposing)
        {
            // components may be null, so it is disposed only when set and only during an explicit
            // Dispose call.
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
