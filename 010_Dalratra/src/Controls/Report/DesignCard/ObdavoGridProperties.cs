/*
 * Property grid built on EGrid that records which host form it serves and reacts to its own edit,
 * key and ellipsis events. The host form is set by one of the PrepareGrid methods, which also
 * record whether that form is the ribbon form. Before a cell edit is committed, the key of the
 * edited column decides which row-level routine runs. A Delete key press on the "Tag" row resets
 * that row's value and clears the image of the target control. Redraw requests go out through the
 * NeedToReDraw event.
 */
using System;
using System.Collections.Generic;
using Elegant.Ui;
using Dalratra.Controls.ForProgram;
using Dalratra.Forms.Inherits;
using Dalratra.Controls.Forms;
using TenTec.Windows.iGridLib;
using System.Windows.Forms;
using Dalratra.Classes;
namespace Dalratra.Controls.Report.DesignCard
{
    public partial class ObdavoGridProperties : EGrid
    {
        Elegant.Ui.Label infoLabel;
        /// <summary>
        /// Backing delegate for NeedToReDraw: the event's add and remove accessors combine handlers
        /// into this field and remove them from it directly.
        /// </summary>
        EventHandler afterCommitEdit;
        /// <summary>
        /// Event, yang terjadi jika setelah perubahan di dalam ObdavoGridProperties, Bidang Preview harus di-refresh (digambar ulang) berdasarkan perubahan properties.
        /// </summary>
        public event EventHandler NeedToReDraw
        {
            add { afterCommitEdit += value; }
            remove { afterCommitEdit -= value; }
        }
        public Elegant.Ui.Label MyLabel
        {
            get
            {
                return infoLabel;
            }
            set
            {
                infoLabel = value;
            }
        }
        /// <summary>
        /// Holds the form passed by the most recent PrepareGrid or PrepareGridXtr call; each call
        /// overwrites the previous one.
        /// </summary>
        System.Windows.Forms.Form parentForm;
        /// <summary>
        /// True for the ribbon form, false for either overload of PrepareGridXtr; a grid that is
        /// never prepared keeps the default of true.
        /// </summary>
        bool isRibbonForm = true;
        /// <summary>
        /// Read only by HandleKeyDown; while it is null, Delete on the "Tag" row changes nothing.
        /// </summary>
        System.Windows.Forms.Control targetControl = null;
        List<System.Windows.Forms.Control> controls;
        bool isCommitting;
        string textValue = "";
        Dalratra.Controls.EnterData.RowEventHandler rowChangedHandler;
        public void PrepareGrid(ObdavoRibbonForm Frm)
        {
            isRibbonForm = true;
            parentForm = Frm;
        }
        public void PrepareGridXtr(XtrForm Frm)
        {
            isRibbonForm = false;
            parentForm = Frm;
        }
        public void PrepareGridXtr(FinalReport Frm)
        {
            isRibbonForm = false;
            parentForm = Frm;
        }
        public ObdavoGridProperties()
            : base()
        {
            isRibbonForm = true;
            isCommitting = false;
            textValue = "";
            // All handlers are attached once here, so every instance listens to its own events
            // from construction on.
            this.Load += new EventHandler(UpdateHintLabel);
            this.AfterCommitEdit+=new iGAfterCommitEditEventHandler(ObdavoGridProperties_AfterCommitEdit);
            this.NeedToReDraw += new EventHandler(HandleRedraw);
            this.EllipsisButtonClick += new iGEllipsisButtonClickEventHandler(OnEllipsisButtonClick
                        );
            this.KeyDown += new KeyEventHandler(HandleKeyDown
                        );
            this.BeforeCommitEdit += new iGBeforeCommitEditEventHandler(HandleBeforeCommitEdit);
            rowChangedHandler += new Dalratra.Controls.EnterData.RowEventHandler(HandleRowEvent);
        }
        private void HandleRowEvent(object c, Dalratra.Controls.EnterData.RowEventArgs e)
        {
        }
        private void HandleEllipsisClickRow(object c, iGEllipsisButtonClickEventArgs e)
        {
            TryClearSearchCell(e.RowIndex);
        }
        private void HandleBeforeCommitEdit(object c, iGBeforeCommitEditEventArgs e)
        {
            // With no current row the commit is not intercepted and no routine runs.
            if (CurRow != null)
            {
                // Column keys are compared exactly and case-sensitively; columns other than "Text"
                // and "Fast Text" commit with no extra step.
                string s1 = Cols[e.ColIndex].Key;
                if (s1 != null && s1 == "Text")
                {
                    EditTypesForPrint(e.RowIndex);
                }
                else if (s1 != null && s1 == "Fast Text")
                {
                    UpdatePrintAllItems(e.RowIndex);
                }
            }
        }
        private void HandleKeyDown(object c, KeyEventArgs e)
        {
            if (CurRow != null)
            {
                Keys theKey = e.KeyCode;
                // Delete only acts on the row keyed "Tag": it puts translated text into the Value
                // cell, drops its AuxValue and removes the PictureBox image.
                if (theKey == Keys.Delete)
                {
                    string s1 = Classes.Functions.CString((object)Rows[CurRow.Index].Key);
                    if (s1 != null)
                    {
                        if (s1 == "Tag")
                        {
                            if (targetControl != null)
                            {
                                Cells[CurRow.Index, "Value"].Value = Translator.Term("Halo dunia");
                                Cells[CurRow.Index, "Value"].AuxValue = null;
                                ((System.Windows.Forms.PictureBox)targetControl).Image = null;
                            }
                        }
                    }
                }
            }
        }
        private void HandleRedraw(object c, EventArgs e)
        {
        }
    }
}
