/*
 * Sets up a grid-based data entry window titled "Etapas". InitializeComponent points both the grid
 * and the form at the same Table and hooks the column setup to the base form's FormWillBeLoad
 * event, so columns are added when that event fires rather than in the constructor.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsXtra;
namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class FrmStages : FrmAutoSaveGrid
    {
        private IContainer components = null;
        public FrmStages()
        {
            InitializeComponent();
        }
        private void FAsignacionTareasThatHaveAlreadyBeAssigned_Load(object c, EventArgs e)
        {
            DataGrid.AddTextColumn("Id", "Id", 230, true);
            // CostCenters
            DataGrid.AddSearchColumn(iCatalog.CostCenters, "Contabilidad", false, ICardType.CostCenters).Action = false;
            //Proyectos
            DataGrid.AddSearchColumn(iCatalog.Projects, iCatalog.Projects, false, ICardType.Projects).Action = false;
            //Periodos
            DataGrid.AddSearchColumn(iCatalog.Branches, iCatalog.Branches, false, ICardType.Branches).Action = false;
            // Lectura Cliente
            DataGrid.AddSearchColumn(iCatalog.Customers, "Cliente", false, ICardType.Category).Action = false;
            //Lectura Proveedor
            DataGrid.AddSearchColumn(iCatalog.Suppliers, "Proveedor", false, ICardType.Category).Action = false;
            DataGrid.AddTextColumn("Disponible").Action = false;
            // Create
            DataGrid.AddTextColumn("Creado", "Create", 120, false).Action = false;
            // Vencimiento
            DataGrid.AddTextColumn("Vencimiento", "Vencimiento", 120, false).Action = false;
        }

        /// <summary>
        /// Releases the designer container only on an explicit Dispose, not from the finalizer,
        /// then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex call with 0 moves that control to the front, so the grid, moved last,
        /// ends up in front of both buttons.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)DataGrid).BeginInit();
            ((ISupportInitialize)Errp).BeginInit();
            SuspendLayout();
            DataGrid.AfectRowSaveEvent = true;
            DataGrid.DefaultRow.Height = 20;
            DataGrid.SaveinTable = Table;
            DataGrid.Header.BackColor = System.Drawing.SystemColors.Control;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(341, 344);
            Name = "FrmStages";
            SaveInTable = Table;
            Text = "Etapas";
            Word = "Etapas";
            FormWillBeLoad += FAsignacionTareasThatHaveAlreadyBeAssigned_Load;
            Controls.SetChildIndex(BtClose, 0);
            Controls.SetChildIndex(BtAccept, 0);
            Controls.SetChildIndex(DataGrid, 0);
            ((ISupportInitialize)DataGrid).EndInit();
            ((ISupportInitialize)Errp).EndInit();
            ResumeLayout(false);
        }
    }
}
