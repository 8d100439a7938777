/*
 * Shows a dashboard of order counts for a date range as buttons in pnlMenu. The period combo
 * writes both date pickers, and any date change rebuilds the panel. Each button opens
 * FrmShowOrders, and closing it rebuilds the panel again. The main transfer combo's selection is
 * stored in the "LastTransfare" option, restored on load, and passed to FrmRacking by the racking
 * button.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Forms.DataEntry.Warehouses.POSItems;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class FrmDashBoard : Controls.Forms.XtrCloseForm
    {
        /// <summary>
        /// True only while cboOrdersDuration_SelectedIndexChanged writes both dates, so the
        /// pickers' ValueChanged handlers skip their refresh and the panel is rebuilt once instead
        /// of up to three times.
        /// </summary>
        bool ChangeObj;
        public FrmDashBoard()
        {
            InitializeComponent();
            cbxOrdersDuration.AddItem(0, Classes.ProgramLanguage.Term("هر زمان"), Classes.ProgramIcons.ManagmentPaymentInterval);
            cbxOrdersDuration.AddItem(1, Classes.ProgramLanguage.Term("یک روز قبل"), Classes.ProgramIcons.ManagmentPaymentInterval);
            cbxOrdersDuration.AddItem(2, Classes.ProgramLanguage.Term("یک روز بعد"), Classes.ProgramIcons.ManagmentPaymentInterval);

            // Handlers are attached before SelectedIndex is set to 0, so that selection can run
            // cboOrdersDuration_SelectedIndexChanged and fill the dates and panel.
            cbxOrdersDuration.SelectedIndexChanged += cboOrdersDuration_SelectedIndexChanged;
            vdtShamsiDateTo.ValueChanged += vdtShamsiDateTo_ValueChanged;
            vdtShamsiDateFrom.ValueChanged += vdtShamsiDateFrom_ValueChanged;
            cbxOrdersDuration.SelectedIndex = 0;

            cbxShowOrderKind.AddItem(0, "همه سفارشات");
            cbxShowOrderKind.SelectedIndex = 0;
        }

        void vdtShamsiDateFrom_ValueChanged(object sender, EventArgs e)
        {
            if (ChangeObj) return;
            RefreshPanel();
        }

        void vdtShamsiDateTo_ValueChanged(object sender, EventArgs e)
        {
            if (ChangeObj) return;
            RefreshPanel();
        }

        void cboOrdersDuration_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeObj = true;
            // Index 0 sets both dates to today, index 1 sets both to today plus one day, and index
            // 2 spans from January 1 of the current year to today.
            switch (cbxOrdersDuration.SelectedIndex)
            {
                case 0:
                    vdtShamsiDateTo.Value = DateTime.Now.Date;
                    vdtShamsiDateFrom.Value = vdtShamsiDateTo.Value;
                    break;
                case 1:
                    vdtShamsiDateTo.Value = DateTime.Now.Date.AddDays(1);
                    vdtShamsiDateFrom.Value = vdtShamsiDateTo.Value;
                    break;
                case 2:
                    vdtShamsiDateFrom.Value = new DateTime(DateTime.Now.Year, 1, 1);
                    vdtShamsiDateTo.Value = DateTime.Now.Date;
                    break;
            }

            RefreshPanel();

            ChangeObj = false;
        }

        void FrmDashBoard_FormLoaded(object sender, EventArgs e)
        {
            // The list must be loaded before SetLastTransfare so SetValue can match the stored ID,
            // and the handler is attached afterwards so restoring the value does not write the
            // option back.
            cbxMainTransfare.LoadFromTable(Classes.DatabaseValues.UserBills(PermissionsCommand.InsertPosted).GetTable("ExB"), "ID", "Exb_name");
            SetLastTransfare();
            cbxMainTransfare.SelectedIndexChanged += cbxMainTransfare_ValueChanged;
        }

        private void SetLastTransfare()
        {
            string Factor = DatabaseProperties.GetStringOption("LastTransfare");
            // A stored value is applied only if it is longer than five characters; otherwise the
            // combo's current value is saved when it meets the same length.
            if (Factor.Length > 5)
                cbxMainTransfare.SetValue(Factor);
            else if (cbxMainTransfare.Value.Length > 5)
                DatabaseProperties.SetOption("LastTransfare", cbxMainTransfare.Value);
        }

        void cbxMainTransfare_ValueChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected, so no option is written.
            if (cbxMainTransfare.SelectedIndex > -1)
            {
                string Val = cbxMainTransfare.Value;
                DatabaseProperties.SetOption("LastTransfare", Val);
            }
        }

        string GetDateCondition(string Condition)
        {
            // Builds a condition fragment from both picker values for the given column; callers
            // append it straight after an existing WHERE clause.
            return Classes.Functions.GetDateCondition(vdtShamsiDateFrom.Value, vdtShamsiDateTo.Value, Condition);
        }

        private void RefreshPanel()
        {
            // Clearing first makes each call replace the buttons rather than add to them.
            pnlMenu.Clear();

            pnlMenu.AddButton(
                "BtnAllOrders",
                Classes.ProgramLanguage.Term("همه سفارشات") + " (" +
                    Classes.Functions.GetString("Select count(ID) From tblSelects Where 1 = 1" + GetDateCondition("OrderDate"), DataAccessingType.Scalar) + ")",
                Color.Empty,
                5).Click += FrmAllOrdersClicked;

            // Adds one button per tblMenus row under Parent 9 that has at least one tblSelects row
            // in the range. The button's Name is the menu ID, which ProductDialogClicked reads
            // back.
            Classes.TBReader Ready = Classes.Functions.GetTBReader("Select ID, Title, RGB, PictureLocation From tblMenus Where Parent = 9 and (Select count(id) From tblSelects Where Condition1 = tblMenus.Id" + GetDateCondition("OrderDate") + ") > 0 Order By ID", DataAccessingType.Scalar);
            while (Ready.Read())
            {
                pnlMenu.AddButton(
                    Ready.GetString("ID"),
                    Ready.GetString("Title") + " (" + Ready.GetString("RGB") + ")",
                    Color.Empty,
                    5).Click += ProductDialogClicked;
            }
        }

        void FrmAllOrdersClicked(object sender, EventArgs e)
        {
            OpenOrders("Items1", Classes.ProgramLanguage.Term("همه سفارشات"));
        }

        void ProductDialogClicked(object sender, EventArgs e)
        {
            // The sender's Name is the tblMenus ID set in RefreshPanel, and it is placed into both
            // queries.
            string Condition = ((Control)sender).Name;
            OpenOrders("Select * From tblInfos Where (Value1 =" + Condition + ")",
                Classes.Functions.GetString("Select Title From tblMenus Where (tblMenus.ID = " + Condition + ")", DataAccessingType.TBScalar));
        }

        private void OpenOrders(string ErrorMassage, string Title)
        {
            FrmShowOrders fsh = new FrmShowOrders();
            fsh.FromDate = vdtShamsiDateFrom.Value;
            fsh.ToDate = vdtShamsiDateTo.Value;
            // Subscribing before ShowMe makes closing the orders form rebuild the panel with fresh
            // counts.
            fsh.FormClosed += fsh_FormClosed;
            fsh.ShowMe(ErrorMassage, Title);
        }

        void fsh_FormClosed(object sender, FormClosedEventArgs e)
        {
            RefreshPanel();
        }

        void miFactors_Click(object sender, EventArgs e)
        {
            FrmRacking f = new FrmRacking();
            f.MainTransfare = cbxMainTransfare.Value;
            f.ShowMe(this);
            // Closing the racking form also rebuilds the panel through fsh_FormClosed.
            f.FormClosed += fsh_FormClosed;
        }
    }
}
