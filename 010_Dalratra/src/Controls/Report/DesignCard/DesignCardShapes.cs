namespace Dalratra.Controls.Report.DesignCard
{
    /// <summary>
    /// A toggle (check) box of a printed card: a label-like box whose MainKey names the field
    /// it shows.
    /// </summary>
    public class ToggleButtonControl : LabelControl
    {
        public ToggleButtonControl()
        {
        }
    }

    /// <summary>
    /// A rectangle of a printed card: a bordered box, normally without text.
    /// </summary>
    public class RecShape : LabelControl
    {
        public RecShape()
        {
            Text = "";
        }
    }
}
