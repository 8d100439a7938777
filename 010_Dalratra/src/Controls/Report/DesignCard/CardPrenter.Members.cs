// Members of the card printer (Controls/Report/DesignCard/CardPrenter*.cs) that the report forms use and no piece declares:
// FrmPrintCard's designer sets ReportLanguage to DocumentLanguage.Default; ListPreview sets the card type's printer through
// prn.SoftPrinterCode (as FrmPrintCard sets PrinterSettings.PrinterName from the same GetPrinterNameForType).
namespace Dalratra.Controls.Report.DesignCard
{
    public partial class CardPrenter
    {
        /// <summary>The report languages a card is printed in.</summary>
        public static class DocumentLanguage
        {
            /// <summary>No language chosen: a negative number, as CardPrenter and HTMLCardPrinter read "no report language".</summary>
            public const int Default = -1;
        }

        /// <summary>The printer the card goes to.</summary>
        public sealed class CardPrinterChoice
        {
            private readonly CardPrenter owner;
            private string softPrinterCode = "";

            internal CardPrinterChoice(CardPrenter owner)
            {
                this.owner = owner;
            }

            /// <summary>The name of the printer chosen for the card type; a name that is not empty becomes the document's printer.</summary>
            public string SoftPrinterCode
            {
                get { return softPrinterCode; }
                set
                {
                    softPrinterCode = value ?? "";
                    if (softPrinterCode.Length > 0) owner.PrinterSettings.PrinterName = softPrinterCode;
                }
            }
        }

        private CardPrinterChoice printerChoice;

        /// <summary>The card's printer choice.</summary>
        public CardPrinterChoice prn
        {
            get
            {
                if (printerChoice == null) printerChoice = new CardPrinterChoice(this);
                return printerChoice;
            }
        }

        /// <summary>The rows a grid prints (ContinuePrintGrid, MeasureRowsHeight): selectedIndexes, emptied when a new grid starts,
        /// is filled with the grid's selected rows; their count is returned, so with none selected (0) every row prints.</summary>
        private int CountRowsToPrint(Dalratra.Controls.XtraControls.XtrGrid.xGrid grid, bool lastPage)
        {
            if (selectedIndexes == null)
            {
                selectedIndexes = new System.Collections.Generic.List<int>();
                for (int i = 0; i < grid.Rows.Count; i++)
                    if (grid.Rows[i].Selected) selectedIndexes.Add(i);
            }
            return selectedIndexes.Count;
        }
    }
}
