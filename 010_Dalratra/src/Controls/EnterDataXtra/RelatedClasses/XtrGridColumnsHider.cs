/*
 * Drop-down button whose popup holds a checked list for showing and hiding the columns of an
 * xGrid. When the constructor's permission check returns true, it returns before storing the grid
 * or creating the popup. The list is built once, on the first popup opening, from the grid's
 * columns. Checking or unchecking an item changes that column's visibility and then notifies the
 * grid through ColVisibilityChanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using System.Collections.Generic;

using Elegant.Ui;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public class XtrGridColumnsHider : DropDown
    {
        Dalratra.Controls.XtraControls.XtrGrid.xGrid GrdResults;

        System.Windows.Forms.ListView list;
        PopupMenu popup;

        public XtrGridColumnsHider(Dalratra.Controls.XtraControls.XtrGrid.xGrid Grd)
        {
            if (Dalratra.Classes.DatabaseValues.OperationIsAllowedAllow(global::StringTable.StringTable.GetString2(262122), false))
                return;

            GrdResults = Grd;

            popup = new PopupMenu();
            Menu = popup;

            // The button has a fixed 225 by 21 size, and the minimum size is pinned to it.
            this.Size = new Size(225, 21);
            this.MinimumSize = this.Size;
            this.Text = Translator.Term(MiniExtras.Member23);

            popup.Opening += new System.ComponentModel.CancelEventHandler(this.Popup_Opening);
        }

        /// <summary>
        /// The column key is upper-cased before the lookup, so ForbiddenFields is matched on
        /// upper-case names. A null list forbids nothing.
        /// </summary>
        bool IsForbiddenField(string c)
        {
            if (GrdResults.ForbiddenFields == null) return false;
            return GrdResults.ForbiddenFields.IndexOf(c.ToUpper()) >= 0;
        }

        private void Popup_Opening(object c, EventArgs e)
        {
            // Only the first opening builds the list; later openings reuse it and just refresh its
            // font.
            if (list == null)
            {
                list = new System.Windows.Forms.ListView();
                list.RightToLeftLayout = Dalratra.Classes.ProgramLanguage.IsRightToLeft;
                list.RightToLeft = Dalratra.Classes.ProgramProperties.RightToLeft;
                list.CheckBoxes = true;
                // The width is the button's width minus 10, with a fixed height of 200. Min and
                // max are set to the same size, so the list cannot be resized.
                list.Size = new Size(this.Width - 10, 200);
                list.MaximumSize = list.Size;
                list.MinimumSize = list.Size;
                list.View = System.Windows.Forms.View.List;
                list.ShowItemToolTips = true;
                list.BackColor = Dalratra.Classes.ProgramProperties.StyleFormColor;

                for (int i = 0; i < GrdResults.Cols.Count; i++)
                {
                    // Skips columns with an empty key, forbidden columns, and the column keyed
                    // "SABTx".
                    if (!Dalratra.Classes.Functions.NoText(GrdResults.Cols[i].Key) && !IsForbiddenField(GrdResults.Cols[i].Key))
                    {
                        string key = Dalratra.Classes.Functions.CString(GrdResults.Cols[i].Key);
                        if (key != "SABTx")
                        {
                            System.Windows.Forms.ListViewItem item;
                            // The item's Name is the column key, which lets List_ItemChecked find
                            // the column again. The displayed text is the column caption.
                            item = list.Items.Add(key, Dalratra.Classes.Functions.CString(GrdResults.Cols[i].Text), 0);
                            // A column counts as shown only if it is visible and wider than zero,
                            // so a visible zero-width column starts unchecked.
                            item.Checked = GrdResults.Cols[i].Width > 0 && GrdResults.Cols[i].Visible;
                        }
                    }
                }

                popup.Items.Add(list);
                // Attached only after the initial check states are set, so filling the list does
                // not alter any columns.
                list.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.List_ItemChecked);
                popup.Closed += new EventHandler(this.Popup_Closed);
            }

            list.Font = GrdResults.Font;
        }

        private void Popup_Closed(object c, EventArgs e)
        {
        }

        private void List_ItemChecked(object c, ItemCheckedEventArgs e)
        {
            if (e.Item.Checked == true)
            {
                GrdResults.Cols[e.Item.Name].Visible = true;

                // A column hidden by zero width becomes 50 wide when checked, so showing it
                // actually makes it visible.
                if (GrdResults.Cols[e.Item.Name].Width == 0)
                    GrdResults.Cols[e.Item.Name].Width = 50;
            }
            else
                GrdResults.Cols[e.Item.Name].Visible = false;

            GrdResults.ColVisibilityChanged(e.Item.Name);
        }

    }
}
