// Members of ObdavoProgressBar (Controls/Ribbon) that the forms call and no piece declares.
namespace Dalratra.Controls.Ribbon
{
    public partial class ObdavoProgressBar
    {
        /// <summary>The bar's maximum (FrmPricingManagement sets it to the number of items it prices).</summary>
        public int ObdavoBarMaximum
        {
            get { return Maximum; }
            set { Maximum = value; }
        }

        /// <summary>Whether the bar's run is on; the financial-cycle builder turns it off when its run ends. Kept with the bar.</summary>
        public bool Checked { get; set; }
    }
}
