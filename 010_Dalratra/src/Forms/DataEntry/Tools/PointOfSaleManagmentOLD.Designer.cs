using Xtra.Defult;
using Dalratra.Forms.Inherits;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.Explorer;

using System.Windows.Forms;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class PointOfSaleManagmentOLD : FormDataEntry
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private EnterComboData groupCombo;
        private EnterTextData nameText;
        private EnterTextData DescriptionText;
        private ObdavoSplitContainer MainSplitContainer;
        private CompleteTree ItemTree;
        private ObdavoLabel titleLabel;
        private ObdavoLabel statusLabel;
        private ObdavoButton AddButton;
        private EnterNumberData QuantityInput;
        private ObdavoUnderControl detailPanel;
        private ObdavoCheckboxesTabControls mainChoices;
        private ObdavoCheckboxesTabControls secondaryChoices;
        private EnterNumberData LimitInput;
        private EnterDataGrid ItemGrid;
        private TenTec.Windows.iGridLib.iGCellStyle cellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle headerStyle;
        private TenTec.Windows.iGridLib.iGCellStyle altCellStyle;
        private EnterComboData PeriodCombo;
        private EnterComboData ModeCombo;
        private ObdavoButton PrintButton;
        private EnterBySearch ProductSearch;
        private ObdavoFontOptions HeaderFontOptions;
        private ObdavoFontOptions BodyFontOptions;
        private ObdavoUpDownCheckboxes upDownChoices;
        private EnterBySearch CustomerSearch;
        private EnterBySearch cashierSearch;
        private EnterBySearch barcodeSearch;
        private EnterBySearch vendorSearch;
        private EnterBySearch storeSearch;
        private ObdavoContexMenuStrip ItemContextMenu;
        private ObdavoToolStripItem copyMenuItem;
        private ObdavoToolStripItem pasteMenuItem;
        private ObdavoToolStripItem deleteMenuItem;
        private ExpandoLayout.ExpandoPanel dataSource;
        private EnterBySearch lookupSearch;
        private EnterTextData notesText;
        private EnterBySearch tertiarySearch;
        private EnterComboData targetCombo;
        private EnterComboData CategoryCombo;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
