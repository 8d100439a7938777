/*
 * Connects a set of ribbon buttons and a combo box to an HTML preview, so that print designs
 * stored in tbFormDesign can be listed, previewed, printed, created, edited, imported, exported
 * and deleted. The constructor sets the button icons and attaches the click handlers. Refresh
 * fills the combo with the design names whose HandlingControl matches the form's card type name,
 * and most handlers call it afterwards so the list shows their changes. The host form is either
 * passed in or found from the combo when it is first needed.
 */
using Dalratra.Forms.InheritsXtra.HTMLPrint;
namespace Dalratra.Forms.InheritsDalratra.HTMLPrint
{
    using System;
    using System.Windows.Forms;
    using Tools.HTMLPrint;
    using Dalratra.Controls.EnterDataDalratra;
    using Dalratra.Controls.Forms;
    using Dalratra.Controls.Report.DesignCard;
    using Dalratra.Forms.Inherits;
    using Dalratra.Forms.Reports;
    using Dalratra.Forms.Tools.HTMLPrint;
    using Dalratra.Classes;
    using Dalratra.Controls.Ribbon;
    using Dalratra.Properties;


    public class PreparePreviewButtons
    {
        /// <summary>
        /// Holds the design names, and its Value is the selected design name that the export,
        /// delete, design and redraw steps act on.
        /// </summary>
        private XtrDataCombo  printCombo;
        /// <summary>
        /// The card type name used to filter designs. It is empty until Refresh takes it from the
        /// combo's XtrForm or Refresh(string) sets it.
        /// </summary>
        private string  handlingControl;
        private HTMLPreview preview;
        private string formTypeId;
        private Form form;
        /// <summary>
        /// ForForm may be null. FrmThis then falls back to the combo's form.
        /// </summary>
        public PreparePreviewButtons(ObdavoButton BtPrint,ObdavoButton BtNew,ObdavoButton BtLoad,ObdavoButton BtImport,ObdavoButton BtExport,ObdavoButton BtDelete , ObdavoButton BtDesign , ObdavoButton BtImportFromWeb, XtrDataCombo CmbPrint,Form ForForm,HTMLPreview FHv)
		{
			
			handlingControl = "";
			formTypeId = "";
			form = null;
			preview = FHv;
			form = ForForm;
			BtPrint.Image = ProgramIcons.BtPrint;
			BtNew.Image = ProgramIcons.BtNew;
			BtLoad.Image = ProgramIcons.BtReafresh;
			BtImport.Image = ProgramIcons.BtImport;
			BtExport.Image = ProgramIcons.BtSave;
			BtDelete.Image = ProgramIcons.BtDelete;
			BtDesign.Image = ProgramIcons.BTDesign;
			BtImportFromWeb.Image = Properties.Resources.Pic048;
			printCombo = CmbPrint; 
			BtDesign.Click += BtDesign_Click;
			BtNew.Click += BtNew_Click;
			BtDelete.Click += BtDelete_Click;
			BtExport.Click += BtExport_Click;
			BtImport.Click += BtImport_Click;
			BtLoad.Click += BtLoad_Click;
			// The combo's ValueChanged is attached in Form_Load. Without a form it is never
			// attached, so picking a design does not redraw the preview.
			if(ForForm!=null)ForForm.Load += Form_Load;
			BtPrint.Click += BtPrint_Click;
			BtImportFromWeb.Click += BtImportFromWeb_Click;
		}


        private void BtImportFromWeb_Click(object c, EventArgs e)
        {
            // The Refresh that follows reloads the combo so that a design fetched from the web
            // appears in the list.
            new ImportDesignFromWeb().ShowMe(FrmTypeID , ((XtrForm)FrmThis).CardTypeName);
            Refresh();
        }

        private void BtPrint_Click(object c, EventArgs e)
        {
            var collection = new JsPrintPrepview().ShowMe("", "", preview.PrintRows);
            // A null result from the print dialog skips printing.
            if (collection != null) preview.Print(collection);
        }

        private void Form_Load(object c, EventArgs e)
        {
            printCombo.ValueChanged += CmbPrint_ValueChanged;
        }

        private void BtLoad_Click(object c, EventArgs e)
        {
            RedrawPreview();
        }

        private void RedrawPreview()
        {
            // An Index of -1 means no design is selected, and the preview is left as it is.
            if (printCombo.Index > -1) preview.Redraw(printCombo.Value);
        }

        private void BtImport_Click(object c, EventArgs e)
        {
            var dialog = new OpenFileDialog();
            Dalratra.Classes.Voids.PrepareFileDialog(dialog, "XT1-Print Design", "xt1");
            if (dialog.ShowDialog() == DialogResult.OK)
            {
				// The design is imported under the related form's card type name when one exists,
				// otherwise under this form's own.
				if (FrmThis is XtrForm && ((XtrForm)FrmThis).RelatedForm != null)				
                    ReportsTools.ImportFromFile(dialog.FileName,FrmTypeID, ((XtrForm)FrmThis).RelatedForm.CardTypeName);
                else
                    ReportsTools.ImportFromFile(dialog.FileName,FrmTypeID, ((XtrForm)FrmThis).CardTypeName );
            }
            Refresh();
        }

        public string FrmTypeID
        {
            get
            {
                // A value shorter than two characters, including the empty default, is replaced by
                // the runtime type's full name and cached.
                if (formTypeId.Length < 2) formTypeId = FrmThis.GetType().ToString();
                return formTypeId;
            }
            set { formTypeId = value; }
        }

        private void BtExport_Click(object c, EventArgs e)
        {
            var designName = printCombo.Value.CString();
            // Design names of five characters or fewer skip the export without any message.
            if (designName.Length > 5)
            {
                var d = new SaveFileDialog();
                Dalratra.Classes.Voids.PrepareFileDialog(d, "XT1-Print Design", "xt1");
                if (d.ShowDialog() == DialogResult.OK) ReportsTools.ExportToFile(d.FileName,designName, FrmTypeID);
            }
        }

        private void BtDelete_Click(object c, EventArgs e)
        {
            if (Functions.BooleanMessege("Are you sure to delete this Printing Design ?"))
            {
                // Single quotes are doubled to keep the name a valid SQL literal. Rows are matched
                // by DesignName alone, with no HandlingControl filter.
                Functions.ExcuteThis("DELETE FROM tbFormDesign WHERE DesignName='" + printCombo.Value.CString().Replace("'", "''") + "'");
                Refresh();
            }
        }

        private Form FrmThis { get
        {
            // The form is resolved from the combo on first use and then reused.
            if (form == null) form = printCombo.FindForm();
            return form;
        } }

        private void BtNew_Click(object c, EventArgs e)
        {
            var d = new FrmCardDesign();
            d.HeightPercentage = d.WidthPercentage = 96;
            if (FrmThis is FinalReport)
                d.ShowMeForXtr((FinalReport)FrmThis, null, "", FrmThis.Name + "_" + (printCombo.Items.Count + 1));
            else
                d.ShowMeForXtr((XtrForm)FrmThis, null, "", FrmThis.Name + "_" + (printCombo.Items.Count + 1));
            
            Refresh();
        }

        private void BtDesign_Click(object c, EventArgs e)
        {
            var d = new FrmCardDesign();
            d.HeightPercentage = d.WidthPercentage = 96;
            if (FrmThis is FinalReport)
                d.ShowMeForXtr((FinalReport)FrmThis, null, printCombo.Value, FrmThis.Name + "_" + (printCombo.Items.Count + 1));
            else
                d.ShowMeForXtr((XtrForm)FrmThis, null, printCombo.Value, FrmThis.Name + "_" + (printCombo.Items.Count + 1));
            Refresh();
        }

        private void CmbPrint_ValueChanged(object c, EventArgs e)
        {
            // Skips the redraw while the combo is empty or no host form can be found.
            if (printCombo.Items.Count < 1 || FrmThis == null) return;
            RedrawPreview();
        }

        public void Refresh()
        {
            // The filter is resolved from the combo's form only while it is still empty. If it
            // stays empty, the combo is left untouched.
            if (handlingControl.NoText())
            {
                var d = printCombo.FindForm() as XtrForm;
                if (d != null) handlingControl = d.CardTypeName;

            }
            if (handlingControl.NoText()) return;
            var rr = Functions.GetTBReader("SELECT distinct(DesignName) FROM tbFormDesign WHERE HandlingControl='" + handlingControl.Replace("'", "''") + "'", DataAccessingType.AccessAndTxt);
            printCombo.Items.Clear();
            while (rr.Read()) printCombo.AddItem(rr[0], rr.GetString("DesignName"));
            if (printCombo.Items.Count > 0) printCombo.Index = 0;
        }

        public void Refresh(string FTp)
        {
            // Replaces the filter before reloading. An empty value falls back to the form's card
            // type name.
            handlingControl = FTp;
            Refresh();
        }
    }
}
