/*
 * Builds a report of logged data changes: when the form is ready, it reads one set of source types
 * into the list and into a set of checkbox choices. It also defines the grid columns. When the
 * report loads, each checked choice is resolved to a card type, turned into a query by
 * GetSelectQuery and read from the history database into new grid rows. Each row is tagged with an
 * EventHistoryInfo that the VIEW button and double-click use to open the record. The list is
 * filled only in FrmDataChangesLogFormReady and read by GetTableId, so loading depends on that
 * handler having run.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Dalratra.Forms.DataEntry;
using Dalratra.Forms.Inherits;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry.DataEntryTools;
using TenTec.Windows.iGridLib;
using Dalratra.Forms.Settings;
using Dalratra.Forms.Reports;

namespace Dalratra.Forms.Reports
{
    public class FrmDataChangesLog : Dalratra.Forms.Inherits.FinalReport
    {
        /// <summary>
        /// Each entry pairs TREE_CHILD, the translated TERM_FOR_USE and NR. The list stays null
        /// until FormReady, so a lookup before then throws.
        /// </summary>
        List<TowStringsAndInt> list;
        private System.ComponentModel.IContainer components;

        public FrmDataChangesLog()
        {
            list = null;
            components = null;
            InitializeComponent();
            // Detaches the two inherited filter controls from their parent containers so this
            // report does not display them.
            CurrencySearch2.Parent.Controls.Remove(CurrencySearch2);
            AmountField.Parent.Controls.Remove(AmountField);
        }

        /// <summary>
        /// Shared by double-click and the VIEW button. It returns silently when there is no current
        /// cell, the row tag is not an EventHistoryInfo, or the card type is None.
        /// </summary>
        void FrmDataChangesLogDoubleClick(object c, EventArgs e)
        {
            if (ReportGrid.Details.CurCell == null) return;
            if (! (ReportGrid.Details.CurCell.Row.Tag is Dalratra.Forms.DataEntry.DataEntryTools.EventHistoryInfo)) return;
            EventHistoryInfo p = (EventHistoryInfo)(ReportGrid.Details.CurCell.Row.Tag);
            if (p.CardType == ICardType.None) return;
            // Runs before the command, using the row's record key.
            FormCustomValues.SetLoadHistory(p.RecordKey);
            // This overwrites the tag's CardType, so the change stays on the row for later clicks.
            if(p.RecordType == CommonTerms.Invoice) p.CardType = ICardType.Entries;
            switch(p.CardType)
            {
                // EntryBills, EntryBonds and TransferWithEntry also pass the record type; every
                // other card type passes only the type and guide.
                case ICardType.Entries: Dalratra.Classes.DatabaseVoids.RunCommand(p.CardType, p.RecordGuide); break;
                case ICardType.EntryBills: case ICardType.EntryBonds: case ICardType.TransferWithEntry: 
                    Dalratra.Classes.DatabaseVoids.RunCommand(p.CardType, p.RecordType, p.RecordGuide); 
                    break;
                default: Dalratra.Classes.DatabaseVoids.RunCommand(p.CardType, p.RecordGuide); break;
            }
        }

        private void FrmDataChangesLogFormReady(object c, EventArgs e)
        {
            list = new System.Collections.Generic.List<TowStringsAndInt>();
            Dalratra.Classes.TBReader b = Dalratra.Classes.Functions.GetTBReader("SELECT NR, TREE_CHILD, TERM_FOR_USE FROM dbo." + Dalratra.Classes.DatabaseFields.CardTypes.TBSourceType + " WHERE SOURCE_DIVI = 3", DataAccessingType.CurrentDataBase);
            while (b.Read())
            {
                // The list keeps the translated term, while the checkbox choice receives the raw
                // TERM_FOR_USE.
                list.Add(new TowStringsAndInt(b.GetString("TREE_CHILD"), Translator.Term(b.GetString("TERM_FOR_USE")),b.GetInt("NR")));
                BillSourceCheckBoxes.AddChoice(b.GetString("TREE_CHILD"), b.GetString("TERM_FOR_USE"), true);
            }
            AddField("TB_TIME_STAMP","DATE",true);
            AddField("TB_USER_FULL","TB_USER_FULL",true, DatabaseProperties.ShortDateFormat);
            AddField("TB_THAVAN","ACTION",true, "TERM_FOR_USE");
            AddField("UIICONS", "ICONS", true);
            AddField("TB_STOPER", "TABLE_TYPE", true);
            // The button reuses the double-click handler, so both paths open the same record.
            AddRpButton("VIEW", "VIEW").Click += new EventHandler(FrmDataChangesLogDoubleClick);
            ReportGrid.Details.SortObject.Add("TB_USER_FULL", iGSortOrder.Descending);
        }

        /// <summary>
        /// Compares trimmed text against trimmed Value1 and returns the first match's NR. If
        /// nothing matches, it returns 0.
        /// </summary>
        int GetTableId(string g)
        {
            g = g.Trim();
            foreach (TowStringsAndInt r in list)
            {
                if (r.Value1.Trim() == g) return r.Number;
            }
            return 0;
        }

        private void ReportWillBeLoadCancel(object c, CancelEventArgs e)
        {
            try
            {
                foreach (ListViewItem i in BillSourceCheckBoxes.CheckedItems)
                {
                    ICardType z = ICardType.None;
                    if (i.Tag is ICardType) z = (ICardType)i.Tag;
                    else z = Dalratra.Classes.DatabaseValues.GetTypeBySourceIndex(GetTableId(i.Text));
                    string q = GetSelectQuery(z, i.Text, i.Name);
                    if (!Dalratra.Classes.Functions.NoText(q))
                    {
                        Dalratra.Classes.TBReader s = Dalratra.Classes.Functions.GetTBReader(q, DataAccessingType.HistoryDataBase);
                        int a = ReportGrid.Details.Rows.Count;
                        // The rows are reserved up front, and each read row is written at a plus
                        // CurrentRowIndex. For example, with 5 existing rows and 3 results, the
                        // new rows land at indexes 5, 6 and 7, after earlier checked items.
                        ReportGrid.Details.Rows.Count = a + s.Count;
                        while (s.Read())
                        {
                            // For the Users type the key comes from F_USER, otherwise from
                            // TREE_CHILD. The item text becomes the record type that the Invoice
                            // checks compare against.
                            ReportGrid.Details.Rows[a + s.CurrentRowIndex].Tag = new EventHistoryInfo(z, s.GetString("GUIDE"), (z == ICardType.Users ? s.GetString("F_USER") : s.GetString("TREE_CHILD")), i.Text);
                            ReportGrid.Details.Cells[a + s.CurrentRowIndex, "TB_TIME_STAMP"].Value = i.Name;
                            ReportGrid.Details.Cells[a + s.CurrentRowIndex, "TB_USER_FULL"].Value = s["TB_TIME_STAMP"];
                            ReportGrid.Details.Cells[a + s.CurrentRowIndex, "TB_THAVAN"].Value = s["TB_STOPER"];
                            ReportGrid.Details.Cells[a + s.CurrentRowIndex, "UIICONS"].Value = s["UIICONS"];
                            ReportGrid.Details.Cells[a + s.CurrentRowIndex, "TB_STOPER"].Value = s["TB_STOPER"];
                        }
                    }
                }
                // Sorts once, after every checked item is appended, using the sort added in
                // FormReady.
                ReportGrid.Details.Sort();
            }
            catch
            {
                // Any exception shows the message and closes the form; the cancel flag is left
                // unchanged.
                Dalratra.Classes.Functions.MsgBox("Erorr 70999");
                Close();
            }
        }

        /// <summary>
        /// Returns an empty string for type None or when no source text is found; such items are
        /// skipped by the caller.
        /// </summary>
        string GetSelectQuery(ICardType t, string q,string c)
        {
            if(t == ICardType.None) return "";
            // Invoice text is mapped to Entries before the table lookup.
            if(q == CommonTerms.Invoice) t = ICardType.Entries;
            int z = Dalratra.Classes.DatabaseValues.GetCardSourceTableNumber(t);
            string dt = z.ToString();
            if (Dalratra.Classes.Functions.NoText(dt)) return "";
            while (dt.Length < 3) dt = CommonTerms._Zero + dt;
            // The number is padded to three digits and prefixed, so 7 becomes "007" after
            // HistoryDataBase.
            dt = DatabaseProperties.HistoryDataBase + dt;
            string dg = Dalratra.Classes.Functions.GetString("SELECT [Data_Base] FROM [" + dt + "]", DataAccessingType.MainDataBase);
            if (Dalratra.Classes.Functions.NoText(dg)) return "";
            string pt = "";
            bool vr = false;
            // A Guid in q adds a key filter, and vr then makes the date bounds join with AND
            // instead of opening a WHERE.
            if (Dalratra.Classes.Functions.IsGuid(q))
            {
                string kg = Dalratra.Classes.DatabaseValues.GetMainField(t);
                if (kg.Length > 0)
                {
                    dg = dg + " WHERE " + kg + " = " + q + ")";
                    vr = true;
                }
            }
            // Each date bound is added only when its DateValue exceeds 10.
            if(FromDate2.DateValue > 10)
            pt = pt + " h.TB_TIME_STAMP >= " 
                + FromDate2.DateValue.ToString();
            if (ClosingDate.DateValue > 10)
            {
                if (!Dalratra.Classes.Functions.NoText(pt)) pt = pt + " AND ";
                pt = pt + " h.TB_TIME_STAMP <= " + ClosingDate.DateValue.ToString();
            }
            if (!Dalratra.Classes.Functions.NoText(pt))
            {
                pt = vr ? (" AND " + pt) : (" WHERE " + pt);
                dg = dg + pt;
            }
                // Joins the history rows to the numbered table and, optionally, to TBUSER.
                dg = "SELECT h.TB_TIME_STAMP as DATE,h.TB_USER ,h.TB_STOPER,i.NIUI ,dbo.TBUSER.F_USER FROM " + dg +
                        " INNER JOIN [" + dt + "] as i on h.TB_STOPER = i.NR " +
                        " LEFT JOIN dbo.TBUSER ON dbo.TBUSER.Nr = h.TB_USER ";
                // The outer select adds translated user columns, and the rows come out newest
                // first.
                dg = "SELECT *, [" + Term("TB_USER") + "], [" + Term("F_USER") + "] FROM (" + dg + ") AS h";
                dg = dg + " ORDER BY DATE DESC";
            return dg;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the inherited panels' layout, and at the end wires FormReady and ReportWillBeLoad
        /// to this form's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.TbReport)).BeginInit();
            this.SuspendLayout();
            this.TbConsts.CustomColors.BackColor = System.Drawing.SystemColors.Window;
            this.TbConsts.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.TbConsts.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.TbConsts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConsts.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.TbConsts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbConsts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.TbConsts.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.TbConsts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbConsts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConsts.CustomColors.InnerBorderColor = System.Drawing.SystemColors.ButtonHighlight;
            this.TbConsts.Size = new System.Drawing.Size(286, 26);
            this.PrintView.Size = new System.Drawing.Size(868, 499);
            this.TbMoreOptions.CustomColors.BackColor = System.Drawing.SystemColors.Window;
            this.TbMoreOptions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.TbMoreOptions.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.TbMoreOptions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbMoreOptions.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.TbMoreOptions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.TbMoreOptions.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.TbMoreOptions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbMoreOptions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbMoreOptions.CustomColors.InnerBorderColor = System.Drawing.SystemColors.ButtonHighlight;
            this.OptionsGroup.Location = new System.Drawing.Point(0, 154);
            this.OptionsGroup.Size = new System.Drawing.Size(852, 626);
            this.TbConditions.CustomColors.BackColor = System.Drawing.SystemColors.Window;
            this.TbConditions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.TbConditions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.TbConditions.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.TbConditions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConditions.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.TbConditions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbConditions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.TbConditions.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.TbConditions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbConditions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConditions.CustomColors.InnerBorderColor = System.Drawing.SystemColors.ButtonHighlight;
            this.TbConditions.Size = new System.Drawing.Size(286, 297);
            this.GrOthers.CustomColors.BackColor = System.Drawing.SystemColors.Window;
            this.GrOthers.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.GrOthers.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.GrOthers.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.GrOthers.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.GrOthers.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.GrOthers.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.GrOthers.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.GrOthers.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.GrOthers.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.GrOthers.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.GrOthers.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.GrOthers.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.GrOthers.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.GrOthers.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.GrOthers.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.GrOthers.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.GrOthers.CustomColors.InnerBorderColor = System.Drawing.SystemColors.ButtonHighlight;
            this.GrOthers.Size = new System.Drawing.Size(286, 350);
            this.GrpCustomize.Size = new System.Drawing.Size(848, 607);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 780);
            this.Name = "FrmDataChangesLog";
            this.Text = "FrmDataChangesLog";
            this.ViewConstsTab = true;
            this.ViewFieldsTab = true;
            this.ViewMainConstsTab = true;
            this.ViewOptionsTab = true;
            this.Word = "DATA_CHANGES_LOG";
            this.FormReady += new System.EventHandler(this.FrmDataChangesLogFormReady);
            this.ReportWillBeLoad += new System.ComponentModel.CancelEventHandler(this.ReportWillBeLoadCancel);
            this.Controls.SetChildIndex(this.OptionsGroup, 0);
            this.Controls.SetChildIndex(this.GrpCustomize, 0);
            ((System.ComponentModel.ISupportInitialize)(this.TbReport)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
