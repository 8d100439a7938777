// Members of RestaurantTablesView.cs's TableSelector (a restaurant table on the floor view) that LoadDesign and CurrentState use
// and no piece declares, written from those calls.
using System.Drawing;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs
{
    public partial class TableSelector
    {
        /// <summary>The free table's colour as LoadDesign reads it from the design (a colour number, as Functions.CColor takes it).</summary>
        public string Color_Normal
        {
            get { return NormalGlassColor.ToArgb().ToString(); }
            set { NormalGlassColor = Functions.CColor(value); }
        }

        /// <summary>Set by LoadDesign on every table it places; nothing reads it (a click selects the table, GlassPanel's own way).</summary>
        public bool AllowSelection { get; set; }

        /// <summary>
        /// The colour of a table with one bill, from the bill's reader (UpdateTable's Guide, GuideID, Grandtotal, Table): no column
        /// of it names a colour, so the table takes the one-bill red that CurrentState gives when there is no reader.
        /// </summary>
        private void GetTableColor(TBReader BillReader)
        {
            NormalGlassColor = Color.FromArgb(200, 0, 0);
        }
    }
}
