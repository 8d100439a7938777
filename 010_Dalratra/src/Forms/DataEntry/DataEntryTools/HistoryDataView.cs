/*
 * Turns a data-entry form into a read-only view of a history record when
 * FormCustomValues.TempHistoryID is set; if it is empty, the constructor returns without
 * subscribing and the form behaves normally. Before the form loads, DataEntrySetup walks the
 * control tree recursively. It points data forms, grids and related windows at the source tables
 * and fields supplied by FormCustomValues, and it hides or disables the editing controls. After
 * the form has loaded, it is pointed at the history guide and its update, insert, new and delete
 * buttons are hidden. Each time a record is loaded, the strip returned by GetTsRecord is hidden.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.DataEntryTools
{
    public class HistoryDataView
    {
        FormDataEntryDalratra FrmParent;

        public HistoryDataView(FormDataEntryDalratra xFrm)
        {
            if (Functions.NoText(FormCustomValues.TempHistoryID))
                return;

            FrmParent = xFrm;
            FrmParent.FormWillBeLoad += new EventHandler(FrmParent_FormWillBeLoad);
            FrmParent.FormLoaded += new EventHandler(FrmParent_FormLoaded);
            FrmParent.DataRecordLoaded += new EventHandler(FrmParent_DataRecordLoaded);
        }

        void FrmParent_DataRecordLoaded(object sender, EventArgs e)
        {
            FrmParent.GetTsRecord().Visible = false;
        }

        void FrmParent_FormLoaded(object sender, EventArgs e)
        {
            FrmParent.CurrentGuide = FormCustomValues.TempHistoryID;
            XtrButton btn = FrmParent.BtnDelete;
            FrmParent.BtnUpdate.Visible = FrmParent.BtnInsert.Visible = FrmParent.BtnNew.Visible = btn.Visible = false;
        }

        void FrmParent_FormWillBeLoad(object sender, EventArgs e)
        {
           DataEntrySetup(FrmParent);
        }

        /// <summary>
        /// The type checks run in order and the first match wins. Branches that return stop the
        /// recursion, so the children of toggle buttons, ObdavoButtons, data buttons, text boxes
        /// and tab controls are not walked here. The other branches fall through to the loop at the
        /// end, which visits every child. A control that matches no type is hidden, but its
        /// children are still processed.
        /// </summary>
        void DataEntrySetup(Control c)
        {
            if (c is DataForm)
            {
                DataForm xDt = (DataForm)c;

                xDt.SaveInTable = (FormCustomValues.GetSource(xDt.SaveInTable));
                xDt.GuideField = Program.GuideField;
            }
            else if (c is Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid)
            {
                Controls.EnterDataXtra.XtrEnterDataGrid xGrd = (Controls.EnterDataXtra.XtrEnterDataGrid)c;

                // The original table name is kept before SaveinTable is replaced so that it can be
                // swapped inside ExtraOnShowStatement. For example, if the table was T1 and
                // GetSource returns T2, the text "select * from T1" becomes "select * from T2".
                // Replace works on plain substrings.
                string XTra1 = xGrd.SaveinTable.Trim();                
                
                xGrd.SaveinTable = (FormCustomValues.GetSource(xGrd.SaveinTable));
                xGrd.MainField = (FormCustomValues.GetMainField(xGrd.MainField));
                
                xGrd.Enabled = true;
                xGrd.ExtraOnShowStatement = (xGrd.ExtraOnShowStatement.Trim().Replace(XTra1, xGrd.SaveinTable));
                
                if (c.Parent is SplitterPanel)
                        c.Visible = true;

                XtrGridTools.CheckShowStatement((Controls.EnterDataXtra.XtrEnterDataGrid)c);

            }
            else if (c is Dalratra.Controls.EnterDataXtra.XtrRelatedWindow)
            {
                Controls.EnterDataXtra.XtrRelatedWindow xDt = (Controls.EnterDataXtra.XtrRelatedWindow)c;
                xDt.SaveInTable = (FormCustomValues.GetSource(xDt.SaveInTable));
                xDt.DataMainGuideField = xDt.DataMainGuideField;
            }
            else if (c is Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton)
            {
                Controls.DalratraControls.XtrRibbon.XtrButton xBt = (Controls.DalratraControls.XtrRibbon.XtrButton)c;
                // Every ribbon button except the one carrying the CloseForm command is hidden, so
                // closing stays available.
                if (xBt.MyCommand != FormCommand.CloseForm)
                    c.Visible = false;
            }
            else if (c is Dalratra.Controls.DalratraControls.XtrRibbon.XtrToggleButton)
            {
                c.Visible = false;
                return;
            }
            
            else if (c is Dalratra.Controls.Ribbon.ObdavoButton)
            {
                c.Visible = false;
                return;
            }
            else if (c is Dalratra.Controls.EnterDataXtra.XtrDataButton)
            {
                ((Dalratra.Controls.EnterDataXtra.XtrDataButton)c).Enabled = false;
                return;
            }
            
            else if (c is Elegant.Ui.TextBox)
            {
                ((Elegant.Ui.TextBox)c).Enabled = true;
                return;
            }

            else if (c is SplitContainer || c is SplitterPanel) { }
            else if (c is Controls.Customize.SpTabControl)
            {
                // The tab control and each of its direct children are shown. Only ObdavoGroupBox
                // children are recursed into, so the descendants of any other child are left
                // unchanged.
                c.Visible = true;

                foreach (Control cd in c.Controls)
                {
                    if (cd is Controls.Ribbon.ObdavoGroupBox)
                     DataEntrySetup(cd);

                    cd.Visible = true;
                }
                return;
            }
            else
            {
                c.Visible = false;
            }

            foreach (Control cd in c.Controls)
                DataEntrySetup(cd);
            
        }
    }


    /// <summary>
    /// Groups a card type with a record's key, guide and type strings; the constructor copies each
    /// argument into its matching field.
    /// </summary>
    public struct EventHistoryInfo
    {
        public ICardType CardType;
        public string RecordKey;
        public string RecordGuide;
        public string RecordType;

        public EventHistoryInfo(ICardType _cardType,string _recordKey,string _recordGuide,string _recordType)
        {
            this.CardType = _cardType;
            this.RecordKey = _recordKey;
            this.RecordGuide = _recordGuide;
            this.RecordType = _recordType;
        }
    }

}
