// XtrForm.FormName: the name a form is known by in its saved settings; FrmGuidesFields sets its own, FormSearcher takes the searched form's.
// FormTextCentered and Classes_AddCommandsToTheMenu: what PtPrintBarcode's constructor sets and calls on its form;
// MultipleLang, MonthCalenderTitle and GlobalWord: what form designers set (FrmTypesForPrint, FrmNotification, FrmErrorShow).
namespace Dalratra.Controls.Forms
{
    public partial class XtrForm
    {
        private string formName = "";

        public string FormName
        {
            get { return formName; }
            set { formName = value; }
        }

        /// <summary>The string-table ids of the form's caption in each language, as its designer sets them (FrmTypesForPrint).</summary>
        public string MultipleLang { get; set; }

        /// <summary>The form's general caption word, as its designer sets it (FrmErrorShow).</summary>
        public string GlobalWord { get; set; }

        /// <summary>The title of the form's month calendar, as its designer sets it (FrmNotification).</summary>
        public string MonthCalenderTitle { get; set; }

        /// <summary>The key of the form's caption word, kept as XtrButton.CaptionKey is (FrmDialogLoader sets its card's key).</summary>
        public string CaptionKey { get; set; }

        /// <summary>The form's design key, kept as XtrButton.DesigningState is (FrmTowTable sets its card's id).</summary>
        public string DesigningState { get; set; }

        /// <summary>The names of the buttons the Escape, New and Save keys stand for, as FinancialStatementsCards sets them; kept (nothing in the tree reads them).</summary>
        public string DefaultEscapeButton { get; set; }
        public string DefaultNewButton { get; set; }
        public string DefaultSaveButton { get; set; }

        /// <summary>Whether the caption text is centred; PtPrintBarcode turns it off.</summary>
        public bool FormTextCentered { get; set; }

        /// <summary>Whether the form may be moved and whether its size is remembered, as FormDesigner's designer sets them; kept (nothing in the tree reads them).</summary>
        public bool IsFormMove { get; set; }
        public bool IsSaveFormSize { get; set; }

        // Nothing at its call site tells which commands go to which menu; it does nothing.
        public void Classes_AddCommandsToTheMenu()
        {
        }
    }
}
