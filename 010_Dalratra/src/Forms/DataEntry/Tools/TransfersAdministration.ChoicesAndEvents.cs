/*
 * Fills the transfer form's column-choice lists and filter combos, and handles its load, save,
 * refresh, close and check events. InitializeChoices adds each choice by key and label with an
 * initial flag, and a few extra columns only for admin users. The event handlers share
 * CurrentGuide: save and refresh both pass it to DatabaseValues.CheckOperationBill before writing,
 * and save also stores the column values first. On load the checks and interval are reset and the
 * pending-change flag is cleared, and on close the bills are reloaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DeviceManager;
using MEYER.SupremaBiomini;
using TenTec.Windows.iGridLib;
using XPExplorerBar;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Explorer;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class TransfersAdministration : FormDataEntryDalratra
    {
        /// <summary>
        /// Each AddChoice call takes the item key, its display label and a boolean as the third
        /// argument; the key is what later lookups such as Items["Código"] use.
        /// </summary>
        private void InitializeChoices()
        {
            transferBillChoices.AddChoice("Código", "Código a transferir", true);
            transferBillChoices.AddChoice("Descripción", "Descripción", true);
            transferBillChoices.AddChoice("CircMag", "Circ magnético", false);
            transferBillChoices.AddChoice("Responsable", "Referencia", true);
            transferBillChoices.AddChoice("Localización", "Localización", true);
            transferBillChoices.AddChoice("Fabricante", "Fabricante", true);
            transferBillChoices.AddChoice("Modelo", "Modelo", false);
            transferBillChoices.AddChoice("NumSerie", "Nº serie", false);
            transferBillChoices.AddChoice("Referencia", "Referencia", false);
            transferBillChoices.AddChoice("Observaciones", "Observaciones", false);
            transferBillChoices.AddChoice("DoblePrecin", "DoblePrecin", false);
            transferBillChoices.AddChoice("NumPrecintos", "Nº precintos", false);
            // From here on, any check change in this list runs OnChoiceItemChecked, which keeps
            // the "Código" column checked.
            transferBillChoices.ItemChecked += OnChoiceItemChecked;
            transferBillChoices.AddChoice("Pais", "País", true);
            transferBillChoices.AddChoice("Region", "Region", false);
            transferBillChoices.AddChoice("Provincia", "Provincia", false);
            transferBillChoices.AddChoice("Municipio", "Municipio", false);
            transferBillChoices.AddChoice("Ubicacion", "Ubicación", false);
            transferBillChoices.AddChoice("ED_CO_PLB", "Codigo PLB", false);
            transferBillChoices.AddChoice("NumLacresOficiales", "Nº lacres", false);
            transferBillChoices.AddChoice("ED_CODINACE", "Código INACE", false);

            transferBillChoices.AddChoice("FechaUltRev", "Fecha última revisión", false);
            transferBillChoices.AddChoice("FechaUltVerif", "Fecha última verificación", false);
            transferBillChoices.AddChoice("TitulidadLegal", "Titularidad legal", false);
            transferBillChoices.AddChoice("Titularidad", "Titularidad", false);
            transferBillChoices.AddChoice("Magnitud", "Magnitud", false);
            transferBillChoices.AddChoice("Capacidad", "Capacidad", false);
            transferBillChoices.AddChoice("Tolerancia", "Tolerancia", false);
            transferBillChoices.AddChoice("Valor", "Valor", false);
            transferBillChoices.AddChoice("PosTodoNada", "Situación equipo", false);
            transferBillChoices.AddChoice("Operativo", "Operativo", false);

            statusChoices.AddChoice("REF_COSMOS_DER", "Código COSMOS", false);
            statusTypeChoices.AddChoice("NombreOrganismo", "Código COSMOS", false);
            statusChoices.AddChoice("REF_COSMOS_RES", "Código COSMOS", false);
            statusTypeChoices.AddChoice("NombreTitular", "Código COSMOS", false);
            statusChoices.AddChoice("MIURDerecho", "MIUR", false);
            statusTypeChoices.AddChoice("LugarDeUbicacion", "MIUR", false);
            statusChoices.AddChoice("MIURResponsable", "MIUR", false);
            statusTypeChoices.AddChoice("DireccionUbicacion", "MIUR", false);
            statusChoices.AddChoice("Historial", "Historial", false);
            statusTypeChoices.AddChoice("CodigoPostalUbicacion", "Historial", false);
            statusChoices.AddChoice("StringCheckMetrologico", "Chequeos", false);
            // The interval combo stores the number of earlier rows as its value, and the form load
            // selects value 1.
            intervalCombo.AddItem(1, "Todos");
            intervalCombo.AddItem(5, "Los 5 anteriores");
            intervalCombo.AddItem(10, "Todos");
            sourceCheckData.CheckedChanged += OnSourceCheckChanged;
            // Level values run from -1 for all levels through 0 to 3 for the defined states; 3 is
            // preselected here.
            levelCombo.AddItem(-1, "Todos");
            levelCombo.AddItem(0, "No definida");
            levelCombo.AddItem(1, "Buena");
            levelCombo.AddItem(2, "Mala");
            levelCombo.AddItem(3, "Reparada");
            levelCombo.SetValue(3);
            // The second level combo repeats the same value set as levelCombo and also starts on
            // 3.
            secondLevelCombo.AddItem(-1, "Todos");
            secondLevelCombo.AddItem(0, "No definida");
            secondLevelCombo.AddItem(1, "Buena");
            secondLevelCombo.AddItem(2, "Mala");
            secondLevelCombo.AddItem(3, "Reparada");
            secondLevelCombo.SetValue(3);

            // Column choices for the menu list; the def and NMI entries between MIR_NMI and
            // VPP_NMI are added with the flag set to true.
            menuChoices.AddChoice("Titular", "Código COSMOS", false);
            menuChoices.AddChoice("Organismo", "Organismo", false);
            menuChoices.AddChoice("UR", "U.Responsable", false);
            menuChoices.AddChoice("No_Serie", "Nº serie", false);
            menuChoices.AddChoice("Fabricante", "Fabricante", false);
            menuChoices.AddChoice("Modelo", "Modelo", false);
            menuChoices.AddChoice("CA_esp", "CA.Expedidora", false);
            menuChoices.AddChoice("NombreMagnitud", "Magnitud", false);
            menuChoices.AddChoice("Rango", "Rango", false);
            menuChoices.AddChoice("VRExac", "C.Exactitud", false);
            menuChoices.AddChoice("Clase", "Clase", false);
            menuChoices.AddChoice("MIR_def", "MIR def", false);
            menuChoices.AddChoice("IR_def", "IR def", false);
            menuChoices.AddChoice("MIR_NMI", "MIR NMI", true);
            menuChoices.AddChoice("IR_NMI", "IR NMI", true);
            menuChoices.AddChoice("MPE_def", "MPE def", true);
            menuChoices.AddChoice("EMP_def", "EMP def", true);
            menuChoices.AddChoice("MPE_NMI", "MPE NMI", true);
            menuChoices.AddChoice("EMP_NMI", "EMP NMI", true);
            menuChoices.AddChoice("FMa_def", "FMa def", true);
            menuChoices.AddChoice("VPP_def", "VPP def", true);
            menuChoices.AddChoice("FMa_NMI", "FMa NMI", true);
            menuChoices.AddChoice("VPP_NMI", "VPP NMI", true);
            menuChoices.AddChoice("RMPE_def", "RMPE def", false);
            menuChoices.AddChoice("ECA_def", "ECA def", false);
            menuChoices.AddChoice("RMPE_NMI", "RMPE NMI", false);
            menuChoices.AddChoice("ECA_NMI", "ECA NMI", false);
            menuChoices.AddChoice("CarDEMNS", "Característica", false);
            // The cost, registration, supplier, credit-code and extra-information columns are
            // offered only when Statics.IsAdminGroup is true; "Patron" is added after this block,
            // so it is the last choice for every user.
            if (Statics.IsAdminGroup)
            {
                menuChoices.AddChoice("Coste_Reparacion", "Coste Reparación", false);
                menuChoices.AddChoice("Coste_Reposicion", "Coste Reposición", false);
                menuChoices.AddChoice("NumeroRegistroServicio", "Nº registro", false);
                menuChoices.AddChoice("NombreProveedorAnterior", "Proveedor anterior", false);
                menuChoices.AddChoice("CodigoAbono", "Código abono", false);
                menuChoices.AddChoice("InformacionExtra", "Información extra", false);
            }
            menuChoices.AddChoice("Patron", "Es patrón", false);
        }

        /// <summary>
        /// Switches the label shown in termCombo according to sourceCheckData, translating each
        /// text through ProgramLanguage.Term.
        /// </summary>
        private void OnSourceCheckChanged(object c, EventArgs e)
        {
            if (sourceCheckData.Checked)
                termCombo.Text = ProgramLanguage.Term("Número de filas anteriores a mostrar");
            else
                termCombo.Text = ProgramLanguage.Term("Grabar sólo si filtran algo");
        }

        /// <summary>
        /// Sets "Código" back to checked after every check change in the list, so the user can't
        /// leave that column out.
        /// </summary>
        private void OnChoiceItemChecked(object c, ItemCheckedEventArgs e)
        {
            transferBillChoices.Items["Código"].Checked = true;
        }

        /// <summary>
        /// The steps run in a fixed order: CheckOperationBill is called on CurrentGuide first, then
        /// the column choices are stored, then the transfers are saved.
        /// </summary>
        private void OnSaveClicked(object c, EventArgs e)
        {
            DatabaseValues.CheckOperationBill(CurrentGuide);
            SaveColumnValues();
            SaveTransfers();
        }

        /// <summary>
        /// Does the same as save but skips SaveColumnValues, so it saves the transfers without
        /// storing the current column choices.
        /// </summary>
        private void OnRefreshClicked(object c, EventArgs e)
        {
            DatabaseValues.CheckOperationBill(CurrentGuide);
            SaveTransfers();
        }

        /// <summary>
        /// Reloads the bills through DatabaseOperations once the form has closed.
        /// </summary>
        private void OnFormClosed(object c, FormClosedEventArgs e)
        {
            DatabaseOperations.LoadTransareBills();
        }

        /// <summary>
        /// Resets the form to its starting state: all checks cleared and the interval set to 1.
        /// </summary>
        private void OnFormLoad(object c, EventArgs e)
        {
            ClearAllChecks();
            intervalCombo.SetValue(1);
            // Runs after the resets above, so the form opens with no pending change.
            SetPendingChange(false);
        }
    }
}
