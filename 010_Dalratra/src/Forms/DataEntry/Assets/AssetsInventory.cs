/*
 * Specializes the inventory checklist form for assets: the constructor subscribes handlers that
 * caption the filter group and a column with term 42600 on load, tick the insert checkbox once the
 * form is ready, and reset the pending codes before a report loads.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.Reports;

namespace Dalratra.Forms.DataEntry.Assets
{
public class AssetsInventory : InventoryCheckListXtra
{
        private IContainer components;
        public AssetsInventory()
        {
            components = null;
            InitializeComponent();
            Word = Classes.ProgramLanguage.Term("42600");
            ReportWillBeLoad += new CancelEventHandler(AssetsInventory_ReportWillBeLoad);
            FormReady += new System.EventHandler(AssetsInventory_FormReady);
            this.Load += new System.EventHandler(this.AssetsInventory_Load);
            
        }
       private void AssetsInventory_FormReady(object c,System.EventArgs e) 
       {
           CheckBoxes["btnInsert"].Checked = true;
       }
        private void AssetsInventory_Load(object c, System.EventArgs e) 
        { 
            groupFilter.Text = Classes.ProgramLanguage.Term("42600");
            SetColumnCaption("literalAssetsInventory","42600");
        }
        
        private void AssetsInventory_ReportWillBeLoad(object c, System.ComponentModel.CancelEventArgs e)
        {
            // Clearing first stops codes from an earlier report from piling up, so the list holds
            // exactly one entry each time a report loads.
            pendingCodes.Clear();
            pendingCodes.Add("AssetsInventoryId");
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose and only if it was created;
            // the base class then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AssetsInventory";
        }
}
}
