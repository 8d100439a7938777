namespace Dalratra.Controls.EnterDataDalratra
{
    /// <summary>
    /// An item of XtrComboBox/XtrDataCombo: the text shown, the value stored (the item key),
    /// an optional image and a free Tag.
    /// </summary>
    public class XtrComboboxItem
    {
        public string Text { get; set; }
        public object Value { get; set; }
        public System.Drawing.Image Image { get; set; }
        public object Tag { get; set; }

        public XtrComboboxItem(string Txt, object ItmValue)
            : this(Txt, ItmValue, null)
        {
        }

        public XtrComboboxItem(string Txt, object ItmValue, System.Drawing.Image Img)
        {
            Text = Txt;
            Value = ItmValue;
            Image = Img;
        }

        public override string ToString()
        {
            return Text ?? "";
        }
    }
}
