/*
 * Rebuilds the report grid's columns from the form's option checkboxes. ConfigureColumns first
 * runs the empty grid-settings hook, clears the columns and trims the field checklist. It then
 * picks one of four layouts from two options: value method on or off, and summary on or off.
 * Summary layouts show one saved-value and one difference column, while detail layouts show a
 * saved group and a difference group, each with notes, attachments, creator and creation-time
 * columns. The value-method layouts also add extra value columns from the quantity box, and the
 * checklist's check states decide which optional columns are visible.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Properties;
using Dalratra.Forms.Inherits;
using Dalratra.Controls.ViewData;

namespace Dalratra.Forms.Reports
{
    public partial class ClosingAccountReport : FinalReport
    {
        private void ConfigureColumns(Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid g)
        {
            GridClosingAccountProps(g);
            ReportGrid.ClearCols();
            // Every call trims the field checklist back to its first five entries, so whatever an
            // earlier layout appended after them is dropped before rebuilding.
            while (ChkFields.Items.Count > 5)
                ChkFields.Items.RemoveAt(5);
            // Without a value-method option the method stops here, leaving the grid cleared and
            // without any of the columns below.
            if (CheckBoxes[OPT_VALUEMETHOD] == null) return;
            // The chosen mode is kept in ValueMethod as well as steering the branch below.
            ValueMethod = CheckBoxes[OPT_VALUEMETHOD].Checked;
            if (CheckBoxes[OPT_VALUEMETHOD].Checked)
            {
                int i;
                if (CheckBoxes[OPT_SUMMARY].Checked)
                {
                    g.AddColumn(F_SAVEDVALUES, Translator.Term(T_SAVEDVALUES), 125, DatabaseProperties.ValuesFormat);
                    g.AddColumn(F_DIFFERENCE, Translator.Term(T_DIFFERENCE), 125, DatabaseProperties.ValuesFormat);
                    // One extra value column is added for each quantity step above one. For
                    // example, a quantity of 3 runs i = 1 and 2 and adds the fields numbered 2 and
                    // 3, while a quantity of 1 or less adds none.
                    for (i = 1; i < quantityBox.Value; i++)
                        AddField($"{F_VALUE}{i + 1}", $"{Translator.Term(F_VALUE)}{NUMBER_SEPARATOR}{i + 1}", true, false, DatabaseProperties.ValuesFormat);
                    g.Cols.Add(F_NOTES, Translator.Term(F_NOTES), 200).Visible = ChkFields[F_NOTES].Checked;
                    g.Cols.Add(F_ATTACHEDFILES, Translator.Term(T_ATTACHEDFILES), 150).Visible =
                        ChkFields[F_ATTACHEDFILES].Checked;
                    g.Cols.Add(F_CREATEDBY, Translator.Term(T_CREATEDBY), 200).Visible = ChkFields[F_CREATEDBY].Checked;
                    g.Cols.Add(F_CREATEDON, Translator.Term(T_CREATEDON), 200).Visible = ChkFields[F_CREATEDON].Checked;
                    // The first column is 15 wide only in this summary value-method layout, and
                    // the other three layouts set it to 1.
                    g.Cols[0].Width = 15;
                }
                else
                {
                    g.AddColumn(F_SAVEDVALUES, Translator.Term(T_SAVEDVALUES), 125, DatabaseProperties.ValuesFormat);
                    // Extra saved-value columns go through AddField, while the matching extra
                    // difference columns further down are added straight to the grid.
                    for (i = 1; i < quantityBox.Value; i++)
                        AddField($"{F_SAVEDVALUES}{i + 1}", $"{Translator.Term(F_VALUE)}{NUMBER_SEPARATOR}{i + 1}", true, false, DatabaseProperties.ValuesFormat);
                    // Each group's notes, attachments, creator and creation-time columns follow
                    // the same four checklist entries, so one check shows or hides that column in
                    // both the saved and the difference group.
                    g.Cols.Add(F_SAVEDNOTES, Translator.Term(T_SAVEDNOTES), 200).Visible = ChkFields[F_NOTES].Checked;
                    g.Cols.Add(F_SAVEDATTACHEDFILES, Translator.Term(T_ATTACHEDFILES), 150).Visible = ChkFields[F_ATTACHEDFILES].Checked;
                    g.Cols.Add(F_SAVEDCREATEDBY, Translator.Term(T_CREATEDBY), 200).Visible = ChkFields[F_CREATEDBY].Checked;
                    g.Cols.Add(F_SAVEDCREATEDON, Translator.Term(T_CREATEDON), 200).Visible = ChkFields[F_CREATEDON].Checked;
                    g.AddColumn(F_DIFFERENCE, Translator.Term(T_DIFFERENCE), 125, DatabaseProperties.ValuesFormat);
                    for (i = 1; i < quantityBox.Value; i++)
                        g.AddColumn($"{F_DIFFERENCE}{i + 1}", $"{Translator.Term(F_VALUE)}{NUMBER_SEPARATOR}{i + 1}", 125, DatabaseProperties.ValuesFormat);
                    g.Cols.Add(F_DIFFNOTES, Translator.Term(T_DIFFNOTES), 200).Visible = ChkFields[F_NOTES].Checked;
                    g.Cols.Add(F_DIFFATTACHEDFILES, Translator.Term(T_ATTACHEDFILES), 150).Visible = ChkFields[F_ATTACHEDFILES].Checked;
                    g.Cols.Add(F_DIFFCREATEDBY, Translator.Term(T_CREATEDBY), 200).Visible = ChkFields[F_CREATEDBY].Checked;
                    g.Cols.Add(F_DIFFCREATEDON, Translator.Term(T_CREATEDON), 200).Visible = ChkFields[F_CREATEDON].Checked;
                    g.Cols[0].Width = 1;
                }
            }
            else
            {
                // Without the value method, the first column is narrowed before the other columns
                // are added, and neither layout gets per-quantity value columns.
                g.Cols[0].Width = 1;
                if (CheckBoxes[OPT_SUMMARY].Checked)
                {
                    g.AddColumn(F_SAVEDVALUES, Translator.Term(T_SAVEDVALUES), 125, DatabaseProperties.ValuesFormat);
                    g.AddColumn(F_DIFFERENCE, Translator.Term(T_DIFFERENCE), 125, DatabaseProperties.ValuesFormat);
                    g.Cols.Add(F_NOTES, Translator.Term(F_NOTES), 200).Visible = ChkFields[F_NOTES].Checked;
                    g.Cols.Add(F_ATTACHEDFILES, Translator.Term(T_ATTACHEDFILES), 150).Visible = ChkFields[F_ATTACHEDFILES].Checked;
                    g.Cols.Add(F_CREATEDBY, Translator.Term(T_CREATEDBY), 200).Visible = ChkFields[F_CREATEDBY].Checked;
                    g.Cols.Add(F_CREATEDON, Translator.Term(T_CREATEDON), 200).Visible = ChkFields[F_CREATEDON].Checked;
                }
                else
                {
                    g.AddColumn(F_SAVEDVALUES, Translator.Term(T_SAVEDVALUES), 125, DatabaseProperties.ValuesFormat);
                    g.Cols.Add(F_SAVEDNOTES, Translator.Term(F_NOTES), 200).Visible = ChkFields[F_NOTES].Checked;
                    g.Cols.Add(F_SAVEDATTACHEDFILES, Translator.Term(T_ATTACHEDFILES), 150).Visible = ChkFields[F_ATTACHEDFILES].Checked;
                    g.Cols.Add(F_SAVEDCREATEDBY, Translator.Term(T_CREATEDBY), 200).Visible = ChkFields[F_CREATEDBY].Checked;
                    g.Cols.Add(F_SAVEDCREATEDON, Translator.Term(T_CREATEDON), 200).Visible = ChkFields[F_CREATEDON].Checked;
                    g.AddColumn(F_DIFFERENCE, Translator.Term(T_DIFFERENCE), 125, DatabaseProperties.ValuesFormat);
                    g.Cols.Add(F_DIFFNOTES, Translator.Term(F_NOTES), 200).Visible = ChkFields[F_NOTES].Checked;
                    g.Cols.Add(F_DIFFATTACHEDFILES, Translator.Term(T_ATTACHEDFILES), 150).Visible = ChkFields[F_ATTACHEDFILES].Checked;
                    g.Cols.Add(F_DIFFCREATEDBY, Translator.Term(T_CREATEDBY), 200).Visible = ChkFields[F_CREATEDBY].Checked;
                    g.Cols.Add(F_DIFFCREATEDON, Translator.Term(T_CREATEDON), 200).Visible = ChkFields[F_CREATEDON].Checked;
                }
            }
        }

        // The grid settings of the closing-account layout, set before the columns; nothing shows which, so it does nothing.
        private void GridClosingAccountProps(TenTec.Windows.iGridLib.iGrid grid)
        {
        }

    }
}
