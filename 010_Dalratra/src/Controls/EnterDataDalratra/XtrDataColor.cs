/*
 * Colour drop-down bound to an integer field. SetValue reads the field as an ARGB int into
 * ColorValue, which converts between that int and the selected Color. PrepareMe translates the
 * caption word.
 */
using System;
using Dalratra.Controls.DalratraControls;
using Dalratra.Classes;
using System.Drawing;
using Dalratra.Properties;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Controls.EnterDataDalratra
{
    public partial class XtrDataColor : DropDownColorSelector
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public string ExMsgEn { get; set; }

        string _SaveInField;
        string _Word;
        public void SetValue(TBReader Ord)
        {
            // An empty SaveInField means the control is not bound, so the reader is not touched.
            if (_SaveInField.Length > 0)
            {                
                this.ColorValue = Functions.CInt(Ord[_SaveInField]);                
            }
        }
        public string SaveInField { get { return _SaveInField; } set { _SaveInField = value; } }

        public int ColorValue { get { return this.Value.ToArgb(); } set { this.Value = Color.FromArgb(value); } }

        public string Word { get { return _Word; } set { _Word = value; this.Text = _Word; } }

        public XtrDataColor()
    {
        _SaveInField = "";
        _Word = "";
        this.Size = new Size(0, 0);
        this.CaptionAlign = ContentAlignment.MiddleCenter;
        this.ContentAlign = ContentAlignment.MiddleLeft;
        this.ValueChanged +=new EventHandler(XtrDataColor_ValueChanged);
    }

    void XtrDataColor_ValueChanged(object sender, EventArgs e)
    {
            // Either of these two ARGB values is replaced by Transparent, and the value image is
            // then rebuilt from whatever colour remains.
            if (this.Value.ToArgb() == -16777216 || this.Value.ToArgb() == 0)
            Value = Color.Transparent;        
            this.ValueImage = Functions.GetImageFromColor(Value);
    }

    public void PrepareMe()
    {
        // The caption is translated only when a word was set; otherwise the existing text stays.
        if (_Word.Length > 0) this.Text = Translator.Term(_Word);
        base.PrepareMe();

    }
      }
}
