/*
 * Adds a combo column and a read-only device column to a data-entry grid once the shared
 * customization step has finished, then links the grid to devices. The constructor tags the grid
 * with this helper and waits for CustomizeTools.ControlPrepared. The handler builds the columns,
 * unsubscribes itself so that it runs only once, and calls PrepareMe last. AddToList gathers field
 * names on its own path.
 */
using System;
using System.Collections.Generic;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Classes;
using Dalratra.Forms.InheritsDalratra;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

namespace Dalratra.Controls
{
    public class AgentsFingersGridPrepare
    {
        public List<StringAndControl> StringControls;
        private XtrEnterDataGrid Gr;
        private FormDataEntryDalratra Frm;

        public void AddToList(string Fld)
        {
            // The list is created only on the first call, so the RowSaved handler is attached once
            // however many fields are added.
            if (StringControls == null)
            {
                StringControls = new List<StringAndControl>();
                Gr.RowSaved += new RowEventHandler(Gr_RowSaved);
                Gr.AfectRowSaveEvent = true;
            }
            StringControls.Add(new StringAndControl(Fld, null));
        }

        public AgentsFingersGridPrepare(XtrEnterDataGrid Tv, FormDataEntryDalratra InFrm)
        {
            Gr = Tv;
            Frm = InFrm;
            // The grid's Tag points back to this helper, so code that holds only the grid can
            // reach it.
            Tv.Tag = this;
            CustomizeTools.ControlPrepared +=new EventHandler(CustomizeTools_ControlPrepared);
        }
        void Gr_RowSaved(XtrEnterDataGrid c, RowEventArgs e)
        {
        }

        private void CustomizeTools_ControlPrepared(object c, EventArgs e)
        {
            // The pairs are handed unchanged to the Type combo column built below.
            System.Collections.Generic.List<TowStringsValue> ItemsArr = new System.Collections.Generic.List<TowStringsValue>();
            ItemsArr.Add(new TowStringsValue("56", "1"));
            ItemsArr.Add(new TowStringsValue("77", "2"));
            ItemsArr.Add(new TowStringsValue("55", "3"));
            ItemsArr.Add(new TowStringsValue("44", "4"));
            ItemsArr.Add(new TowStringsValue("33", "5"));
            ItemsArr.Add(new TowStringsValue("73", "6"));
            ItemsArr.Add(new TowStringsValue("176", "7"));
            ItemsArr.Add(new TowStringsValue("160", "8"));
            ItemsArr.Add(new TowStringsValue("161", "9"));
            ItemsArr.Add(new TowStringsValue("126", "10"));

            XtrGridTools.AddComo(Gr, "Type", "Sexe_type", 125, ItemsArr, true);

            iGCol Cc = Gr.AddTextColumn("Read From Device");
            Cc.CellStyle.ReadOnly = iGBool.True;
            ControlsLibraries.ControlWithDevices(0, Gr, Frm);
            // A new delegate with the same target and method removes the earlier subscription,
            // because delegates compare equal by target and method.
            CustomizeTools.ControlPrepared -= new EventHandler(CustomizeTools_ControlPrepared);
            Gr.PrepareMe();
        }
    }
}
