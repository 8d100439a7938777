/*
 * Builds the ribbon's transfer, bill and bond command groups from database rows. Each loader runs
 * one of two queries: an admin query over every group, or a query narrowed to
 * Statics.CurrentGroup. It then clears its ribbon group and keeps only rows whose isBill column is
 * '1'. Each kept row becomes a control through CreateCommandControl, and the group is shown only
 * when at least one control was added. Non-admin queries put the current group into a quoted SQL
 * literal after EscapeSqlText doubles its single quotes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Launcher;
using Dalratra.Controls.Ribbon;
using Dalratra.Properties;
using CommandType = Dalratra.Controls.Ribbon.CommandType;

namespace Dalratra.Classes
{
    public partial class DatabaseOperations
    {

        #region LoadTransareBills
        /// <summary>
        /// Fills GrTransfers with transfer bills whose Status is not '5', joined to FromToGroups on
        /// the receiving group. Non-admin users see only rows whose ToGroup is the current group.
        /// </summary>
        public static void LoadTransareBills()
        {
            DataTable dtb;
            if (Statics.IsAdminGroup)
            {
                dtb = Functions.GetTable("SELECT *, dbo.GetGroupName(dbo.[Transarion Bills].[GroupID]) AS Expr1, dbo.GetGroupName(dbo.FromToGroups.FromGroup) AS Expr2, dbo.GetGroupName(dbo.FromToGroups.ToGroup) AS Expr3 FROM dbo.FromToGroups INNER JOIN dbo.[Transarion Bills] ON dbo.FromToGroups.ToGroup = dbo.[Transarion Bills].GroupID WHERE (dbo.[Transarion Bills].Status <> N'5') ORDER BY dbo.[Transarion Bills].InvoiceID DESC", DataAccessingType.FillTable);
            }
            else
            {
                dtb = Functions.GetTable("SELECT *, dbo.GetGroupName(dbo.[Transarion Bills].[GroupID]) AS Expr1, dbo.GetGroupName(dbo.FromToGroups.FromGroup) AS Expr2, dbo.GetGroupName(dbo.FromToGroups.ToGroup) AS Expr3 FROM dbo.FromToGroups INNER JOIN dbo.[Transarion Bills] ON dbo.FromToGroups.ToGroup = dbo.[Transarion Bills].GroupID WHERE (dbo.[Transarion Bills].Status <> N'5') AND (dbo.FromToGroups.ToGroup = '" + EscapeSqlText(Statics.CurrentGroup) + "') ORDER BY dbo.[Transarion Bills].InvoiceID DESC", DataAccessingType.FillTable);
            }
            // The group is cleared before the null check. If the query returns null, the group
            // stays empty and its Visible flag keeps its previous value.
            ProgramEntry.MainForm.GrTransfers.Controls.Clear();
            string fromToTitleString =
                Translator.Term("Transareion bills from To");
            if (dtb != null)
            {
                DataView dvv = new DataView(dtb);
                // The SQL does not select on isBill, so this filter is what drops non-bill rows.
                // It compares the column with the string '1', and any other value gets no button.
                dvv.RowFilter = "[isBill] = '1'";
                foreach (DataRowView rowView in dvv)
                {
                    DataRow row = rowView.Row;
                    // GroupID and Date are the columns passed as the from and to name fields,
                    // alongside the transfer command type and its small and large icons.
                    Control btn = CreateCommandControl(row, dtb, "GroupID",
                        "Date", CommandType.StockTransfareWithEntry, ProgramIcons.Picture003,
                        ProgramIcons.Picture002, fromToTitleString);
                    // A null control means no button was made for this row, so it is skipped
                    // rather than added.
                    if (btn == null) continue;
                    ProgramEntry.MainForm.GrTransfers.Controls.Add(btn);
                }
                // A query that returns rows which are all filtered out or skipped still hides the
                // group.
                ProgramEntry.MainForm.GrTransfers.Visible =
                    (ProgramEntry.MainForm.GrTransfers.Controls.Count > 0);
            }
        }
        #endregion

        #region LoadBills
        /// <summary>
        /// Lists sell invoices (buyorsell=1) with Status '1'. Subqueries resolve ToName from the
        /// target group's Description, FromName from the source group's Name, and UserName from the
        /// users table.
        /// </summary>
        public static void LoadBills()
        {
            DataTable dtb;
            if (Statics.IsAdminGroup)
                dtb = Functions.GetTable("SELECT *,(SELECT Description FROM Groups WHERE GroupID = [Transar Invoice].ToGroup) AS ToName,(SELECT Name FROM Groups WHERE GroupID = [Transar Invoice].GroupID) AS FromName,(SELECT UserName from users where users.UserId = [Transar Invoice].UserId) as UserName FROM [Transar Invoice] WHERE Status=N'1' AND buyorsell=1 ORDER BY [InvoiceId] DESC", DataAccessingType.FillTable);
            else
                dtb = Functions.GetTable("SELECT *,(SELECT Description FROM Groups WHERE GroupID = [Transar Invoice].ToGroup) AS ToName,(SELECT Name FROM Groups WHERE GroupID = [Transar Invoice].GroupID) AS FromName,(SELECT UserName from users where users.UserId = [Transar Invoice].UserId) as UserName FROM [Transar Invoice] WHERE Status=N'1' AND buyorsell=1 AND GroupId='" + EscapeSqlText(Statics.CurrentGroup) + "' ORDER BY [InvoiceId] DESC", DataAccessingType.FillTable);

            ProgramEntry.MainForm.GrpBills.Controls.Clear();
            string fromToTitleString = Translator.Term("Bill for To");
            if (dtb != null)
            {
                DataView dvv = new DataView(dtb);
                dvv.RowFilter = "[isBill] = '1'";
                foreach (DataRowView rowView in dvv)
                {
                    DataRow row = rowView.Row;
                    Control btn = CreateCommandControl(row, dtb, "FromName", "ToName", CommandType.Invoice,
                        Resources.SmallBill, Resources.Bills, fromToTitleString);
                    if (btn != null) ProgramEntry.MainForm.GrpBills.Controls.Add(btn);
                }
                ProgramEntry.MainForm.GrpBills.Visible =
                    (ProgramEntry.MainForm.GrpBills.Controls.Count > 0);
                // This call sits inside the null check, so borrow bills are reloaded only when the
                // invoice query returned a table.
                LoadBorrowBills();
            }
        }
        #endregion

        #region Bonds
        /// <summary>
        /// Admins see every bond. Other users see only bonds whose ToPerson equals the current
        /// group and that match a view row with the same ID and GroupID and a non-null Vendor Name.
        /// </summary>
        public static void LoadBonds()
        {
            // The returned view name is concatenated into the non-admin query as raw SQL text and
            // does not pass through EscapeSqlText.
            string viewName = DatabaseValues.GroupOperations.GetViewName(25);

            DataTable dtb;

            if (Statics.IsAdminGroup)
                dtb = Functions.GetTable("SELECT *, (SELECT Description FROM Groups WHERE groupid=[Bonds].toperson) AS ToName, (SELECT Name FROM Groups WHERE GroupID = [Bonds].GroupID) AS FormName FROM [Bonds] ORDER BY [ID] DESC", DataAccessingType.FillTable);
            else
                dtb = Functions.GetTable("SELECT *, (SELECT [Vendor Name] FROM " + viewName + " WHERE " + viewName + ".[ID] = [Bonds].[ToPerson]) AS ToName, (SELECT Name FROM Groups WHERE GroupID = [Bonds].GroupID) AS FormName FROM [Bonds] LEFT JOIN " + viewName + " ON " + viewName + ".[ID] = [Bonds].[ToPerson] AND " + viewName + ".[GroupID] = [Bonds].[GroupID] WHERE " + viewName + ".[ID] IS NOT NULL AND [BONDS].[ToPerson]='" + EscapeSqlText(Statics.CurrentGroup) + "' AND " + viewName + ".[Vendor Name] IS NOT NULL ORDER BY " + viewName + ".[ID] DESC", DataAccessingType.FillTable);
            
            ProgramEntry.MainForm.GrBonds.Controls.Clear();
            string fromToTitleString = Translator.Term("Bond for To");
            if (dtb != null)
            {
                DataView dvv = new DataView(dtb);
                dvv.RowFilter = "[isBill] = '1'";
                foreach (DataRowView rowView in dvv)
                {
                    DataRow row = rowView.Row;
                    // Buttons take their names from the GroupID and ToName columns.
                    Control btn = CreateCommandControl(row, dtb, "GroupID", "ToName", CommandType.Bond,
                        Resources.BondsSmall, Resources.Bonds, fromToTitleString);
                    if (btn != null) ProgramEntry.MainForm.GrBonds.Controls.Add(btn);
                }
                ProgramEntry.MainForm.GrBonds.Visible =
                    (ProgramEntry.MainForm.GrBonds.Controls.Count > 0);
            }
        }
        #endregion

        /// <summary>
        /// Forwards every argument unchanged to the nine-parameter overload and adds an empty
        /// string as the last one.
        /// </summary>
        private static Control CreateCommandControl(DataRow row, DataTable tableName, string fromName, string toName, CommandType commandType, Image imageSmall, Image imageBig, string fromToTitleString) => CreateCommandControl(row, tableName, fromName, toName, commandType, imageSmall, imageBig, fromToTitleString, "");

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' T-SQL literal; for example
        /// ab'c becomes ab''c. Convert.ToString turns null into an empty string, so a null group
        /// still yields a valid literal.
        /// </summary>
        private static string EscapeSqlText(object value) => Convert.ToString(value).Replace("'", "''");
    }
}
