/*
 * Builds the print buttons of a point-of-sale form from the Documents table and handles their
 * clicks. The constructor reads the form's warehouse key and bill grade, adds one button per
 * matching document, and wires each button to one click handler. A click prints the chosen
 * document, may mark the record as posted and printed in Warehouses, and is bracketed by
 * BeforeFireEvent and AfterFireEvent.
 */
using System;
using System.Windows.Forms;
using Dalratra.Controls.XtraControls.XtrRibbon;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry.Warehouses;
using Dalratra.Controls.DalratraControls.XtrRibbon;

namespace Dalratra.Forms.InheritsXtra.RelatedClasses
{
    public class POSPrintButtons
    {

        private XtrButtonsGroup PrintGroup;
        POS myFrm;
        string PrintID = "";
        string BillGuide = "";



        public event CancelEventHandler BeforeFireEvent;

        public event EventHandler AfterFireEvent;


        public POSPrintButtons(POS ForFrm)
        {
            myFrm = ForFrm;
            // Empty handlers keep both events non-null, so the click handler can raise them
            // without a null check.
            BeforeFireEvent += new CancelEventHandler(POSPrintButtons_BeforeFireEvent);
            AfterFireEvent += new EventHandler(POSPrintButtons_AfterFireEvent);
            PrintGroup = myFrm.GrPrints;

            PrintID = myFrm.KeysToSave["Warehouses.GuideNo"];
            // Id of the document whose printing posts the bill; an empty value disables posting.
            BillGuide = Functions.CString(ForFrm.MyOrder["BillGradeID"]);

            foreach (DataRow r in Functions.GetTable("Select * From Documents Where UsedForm=" + PrintID + " Order by Language,GuideCode,GuideName", DataAccessingType.GeneralPupose).Rows)
            {
                PrintGroup.AddButton(r["GuideName"].ToString(), r["Language"].ToString(), Color.Empty).Click += new EventHandler(MyPButton_DataRecordChanged);
            }

        }

        void POSPrintButtons_AfterFireEvent(object sender, EventArgs e)
        {
        }

        void POSPrintButtons_BeforeFireEvent(object sender, CancelEventArgs e)
        {

        }

        void MyPButton_DataRecordChanged(object sender, EventArgs e)
        {

            myFrm.PrintCanceled = false;
            // The clicked button's Name serves as the document's GuideNo in the queries below.
            string prtID = ((Control)sender).Name;
            CancelEventArgs e2 = new CancelEventArgs();
            // A subscriber can cancel before anything is printed.
            BeforeFireEvent(sender, e2);
            if (e2.Cancel)
                return;

            int cPrtCopy = (int)Functions.GetNumber("Select DefaultPrinted From Documents Where GuideNo=" + prtID, DataAccessingType.GeneralPupose);

            if (!DataEntryMethods.QuickPrint(myFrm, prtID,""))
            {
                // After a failed quick print the user is asked whether to go on; PrintCanceled
                // tells the form that the print was abandoned.
                if (Functions.MsgBox("فشل في الطباعة المباشرة" + Environment.NewLine + "هل تريد الاستمرار ؟", MyMessageBoxStyle.YesNo) == MyMessageBoxResult.Cancel)
                {
                    myFrm.PrintCanceled = true;
                    return;
                }
            }
            if (BillGuide.Length > 0 && myFrm.CurrentGuide.Length > 0)
            {
                // Printing the bill document copies DataDate into PostedDate, runs CheckBill and
                // flags the form as posted.
                if (prtID == BillGuide)
                {
                    Functions.ExcuteThis("Update Warehouses Set PostedDate = DataDate Where GuideNo=" + myFrm.CurrentGuide);
                    DatabaseValues.CheckBill(myFrm.CurrentGuide, false, false, myFrm.DataDateControl.DateValue);
                    myFrm.IsPosted = true;
                }
            }

            // The record is marked printed only for documents with UpdatePrinted=1, and only when
            // the current guide is longer than five characters.
            if (myFrm.CurrentGuide.Length > 5 && Functions.GetNumber("Select Count(*) From Documents Where GuideNo=" + prtID + " and UpdatePrinted=1", DataAccessingType.GeneralPupose) > 0)
                Functions.ExcuteThis("Update Warehouses Set IsPrinted=1 Where GuideNo=" + myFrm.CurrentGuide);

            AfterFireEvent(sender, e);
        }
    }
}
