/*
 * Adapts the shared bill form for a fixed-asset bill. The constructor attaches handlers to the
 * base form's lifecycle events. Before load, one handler clears the objects to save and the data
 * condition, then sets the bill type key and the report word. After load, another adds a check-box
 * choice and re-adds the details group box. A new record resets the state and mode combos and the
 * view-mode flag, and closing the form reloads the assets bill data.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry.Tools;

namespace Dalratra.Forms.DataEntry.Assets
{
    /// <summary>
    /// فاتورة أصول ثابتة
    /// </summary>
    public class AssetsBillManagment : FrmBillsTypes
    {
        /// <summary>
        /// فاتورة أصول ثابتة
        /// </summary>
        public AssetsBillManagment()
        {
            InitializeComponent();

            FormWillBeLoad += new EventHandler(Form_FormWillBeLoad);
            FormClosed += new FormClosedEventHandler(AssetsBillManagment_FormClosed);
            DataRecordNew += new EventHandler(Form_DataRecordNew);
            FormLoaded += new EventHandler(Form_FormLoaded);
        }

        private void Form_FormLoaded(object c, EventArgs e)
        {
            // The bill type key is set again here, matching the value from FormWillBeLoad.
            KeysToSave["BillType"] = "5-2";
            BillsCheckBoxes.AddChoice(Messages.Msg177, Messages.msg178, false);
            // This handler runs on every visibility change, shown or hidden, and each time adds
            // DetailsGroupBox to this form's controls.
            VisibleChanged += (s, ea) =>
            {
                Controls.Add(DetailsGroupBox);
            };
        }

        private void Form_DataRecordNew(object c, EventArgs e)
        {
            iGrid.EnableDisable(StateCombo, 0);
            iGrid.EnableDisable(ModeCombo, 1);
            ((Dalratra.Controls.SpControls.SpListViewItem)FlagCheckBoxes[Suppliers.m_ViewMode]).ReadOnly = false;
        }

        private void Form_FormWillBeLoad(object c, EventArgs e)
        {
            //To Save this ObjectsToSave
            ObjectsToSave.Clear();
            DataCondition = "";
            //KeysToSave
            KeysToSave["BillType"] = "5-2";
            //Report Name
            Word = @"Assets Sell";
        }

        /// <summary>
        /// After forms is closed.
        /// </summary>
        private void AssetsBillManagment_FormClosed(object c, FormClosedEventArgs e)
        {
            // Runs after every close, whatever the close reason.
            DatabaseOperations.LoadAssetsBill();
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null because InitializeComponent creates nothing, so this check
            // skips it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private void InitializeComponent()
        {
        }
        #endregion
    }
}
