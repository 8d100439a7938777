// Members of XtrDataColor that no piece declares: SetInsertParameters, which DataEntryMethods.CollectInsertParameters (InheritsXtra, DataEntryMethods.ControlDataSaving)
// calls to add the control's field and value to the record's insert.
using Dalratra.Classes;

namespace Dalratra.Controls.EnterDataDalratra
{
    public partial class XtrDataColor
    {
        /// <summary>The colour under SaveInField, as the number SetValue reads back.</summary>
        public void SetInsertParameters(ref string Flds, ref string Vls)
        {
            if (!Functions.NoText(_SaveInField)) InsertParameters.Add(ref Flds, ref Vls, _SaveInField, InsertParameters.Number(ColorValue));
        }

        /// <summary>Where the box's caption (its title) stands: the button's TextAlign (ClosingAccountReport's designer sets it).</summary>
        public System.Drawing.ContentAlignment TitleAlign
        {
            get { return TextAlign; }
            set { TextAlign = value; }
        }

        // Written from XtrDataColor's constructor and value handler (controls-3): the caption's place (the button's TextAlign),
        // the colour sample's place (its ImageAlign) and the sample itself (its Image).
        public System.Drawing.ContentAlignment CaptionAlign
        {
            get { return TextAlign; }
            set { TextAlign = value; }
        }
        public System.Drawing.ContentAlignment ContentAlign
        {
            get { return ImageAlign; }
            set { ImageAlign = value; }
        }
        public System.Drawing.Image ValueImage
        {
            get { return Image; }
            set { Image = value; }
        }
    }
}
