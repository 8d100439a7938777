/*
 * Extends the Elegant.Ui ribbon button with a caption word that is translated on demand and an
 * optional form command run on click. It also adds many pass-through members that forward to the
 * button's Id, images, Click event and Enabled state. Forms assign Word and MyCommand, then call
 * PrepareMe. PrepareMe replaces the caption with ProgramLanguage.Term of the word and, when a
 * command is set, hooks XtrButton_Click. That handler closes the containing form for CloseForm and
 * hands every other command to DataEntryMethods.RunFormCommand. The remaining auto-properties only
 * hold what the forms assign.
 */
using System;
using Elegant.Ui;
using System.Windows.Forms;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Classes;
using Dalratra.Properties;
using Dalratra.Forms.InheritsXtra.RelatedClasses;

namespace Dalratra.Controls.DalratraControls.XtrRibbon
{
    public partial class XtrButton : Elegant.Ui.Button
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool IsPopup { get; set; }
        public System.Windows.Forms.DialogResult CloseWhenClick { get; set; }
        public System.Drawing.ContentAlignment ContentAlignment { get; set; }
        public string FieldName { get; set; }
        public System.Drawing.ContentAlignment ImageAlignment { get; set; }
        /// <summary>
        /// Guid and Guide are two names for the same Id, so setting either one changes what both
        /// return.
        /// </summary>
        public string Guid { get { return Id; } set { Id = value; } }
        public string Guide { get { return Id; } set { Id = value; } }
        public System.Drawing.Size IconSize { get; set; }
        public bool AutoEllipsis { get; set; }
        public string ButtonId { get; set; }
        public string CaptionKey { get; set; }
        public bool Checked { get; set; }
        public string CueBanner { get; set; }
        public string DFWord { get; set; }
        public string DesigningState { get; set; }
        public string EnglishText { get; set; }
        public string Field { get; set; }
        public string FillSPName { get; set; }
        public string FormTitle { get; set; }
        public string GuideKey { get; set; }
        public string HelpText { get; set; }
        public string IDLocation { get; set; }
        public string ImageKey { get; set; }
        public string ImagesStream { get; set; }
        public bool IsVisible { get; set; }
        public string LoseMethodName { get; set; }
        public System.Drawing.Image NormalImage { get; set; }
        public bool OnHoverButtonImage { get; set; }
        public string TermName { get; set; }
        public bool UseFormStyle { get; set; }
        public string id { get; set; }
        public Elegant.Ui.ListWithEvents<Elegant.Ui.ControlImage> Images { get { return SmallImages.Images; } }
        // The button's image under the names the forms set it by (Image2: its large image).
        public void SetResourceImage(System.Drawing.Image image) { Image = image; }
        public void SetButton(System.Drawing.Image image) { Image = image; }
        public void AssignImage(System.Drawing.Image image) { Image = image; }
        public void Init(System.Drawing.Image image) { Image = image; }
        public System.Drawing.Image Icon { get { return Image; } set { Image = value; } }
        public System.Drawing.Image BTImage { get { return Image; } set { Image = value; } }
        public System.Drawing.Image DefaultImage { get { return Image; } set { Image = value; } }
        public System.Drawing.Image Image2 { get { return LargeImage; } set { LargeImage = value; } }
        /// <summary>
        /// Both events only forward handlers to Click, so subscribing through either is the same as
        /// subscribing to Click.
        /// </summary>
        public event EventHandler ButtonClick { add { Click += value; } remove { Click -= value; } }
        public event EventHandler MyButtonClick { add { Click += value; } remove { Click -= value; } }
        public void SetEnable(bool value) { Enabled = value; }

        public CommandState CommandState = CommandState.Case1;
        string _Word;
        FormCommand _MyCommand;
        /// <summary>
        /// Setting Word shows the raw word as the caption at once; PrepareMe later swaps it for the
        /// translated term.
        /// </summary>
        public string Word { get { return _Word; } set { _Word = value; this.Text = _Word; } }
        public FormCommand MyCommand { get { return _MyCommand; } set { _MyCommand = value; } }

        
        /// <summary>
        /// An empty word and FormCommand.None make PrepareMe leave the caption alone and hook no
        /// click handler until the forms set them.
        /// </summary>
        public XtrButton()
        {
            
            _Word = "";
            _MyCommand = FormCommand.None;
        }
        public void PrepareMe()
        {
            if (!Functions.NoText(_Word))
                this.Text = ProgramLanguage.Term(_Word);                
            // Each call adds the handler again, so calling PrepareMe twice runs the command twice
            // per click.
            if (_MyCommand != FormCommand.None)
                this.Click += new EventHandler(XtrButton_Click);   
        }
        void XtrButton_Click(object sender, EventArgs e)
        {
            switch ((int)_MyCommand)
            {
                case (int)FormCommand.CloseForm:
                // Any exception while closing is swallowed, including the one thrown when FindForm
                // returns null because the button is not on a form.
                try
                {
                        this.FindForm().Close();
                }catch{}
                    break;                
                default:
                    // The as cast hands null to RunFormCommand when the containing form is not a
                    // DataForm.
                    DataEntryMethods.RunFormCommand(this.FindForm() as DataForm, _MyCommand);
                    break;
            }
        }        
    }
}
