/*
 * A ribbon button that carries a command. When clicked, a non-empty MyCommand is run through
 * DatabaseVoids.RunCommand with its CommandType and RelatedObject. Word holds the untranslated
 * caption. LocalPrepare translates it into both Text and the screen tip, borrows the context
 * menu's image list, and moves the button to StartLocation when its X is positive. Many members
 * are aliases over the base button's Id, Text, Enabled, images and Click event, so forms can use
 * whichever name they know.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Elegant.Ui;
using System.Drawing;

namespace Dalratra.Controls.Ribbon
{
    public partial class ObdavoButton : Elegant.Ui.Button
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public System.Drawing.ContentAlignment ObdavoAlignment { get; set; }
        public bool ExtendedText { get; set; }
        /// <summary>
        /// Guid, GUID and Guide all read and write the same base Id. ID further down is a separate
        /// stored string and does not touch Id.
        /// </summary>
        public string Guid { get { return Id; } set { Id = value; } }
        public string BackImage { get; set; }
        public System.Drawing.Image ButDarkImg { get; set; }
        public System.Drawing.Image ButLightImg { get; set; }
        public string ColumnName { get; set; }
        public string CommandKey { get; set; }
        public string CommandOnSave { get; set; }
        public string DataField { get; set; }
        public string Discription { get; set; }
        public bool Elegant { get; set; }
        public string EnglishText { get; set; }
        public string Field { get; set; }
        public string FieldName { get; set; }
        public string FormTitle { get; set; }
        public string GUID { get { return Id; } set { Id = value; } }
        public string Grouping { get; set; }
        public string Guide { get { return Id; } set { Id = value; } }
        public string GuideField { get; set; }
        public string Header { get; set; }
        public string ID { get; set; }
        public string MyName { get; set; }
        public int StopLocation { get; set; }
        public bool Checked { get; set; }
        public System.Drawing.Image ImageLarge { get { return LargeImage; } set { LargeImage = value; } }
        public System.Drawing.Image ImageSmall { get { return SmallImage; } set { SmallImage = value; } }
        /// <summary>
        /// A second name for SmallImage, so setting ImageOriginal also replaces ImageSmall.
        /// </summary>
        public System.Drawing.Image ImageOriginal { get { return SmallImage; } set { SmallImage = value; } }
        // The button's images (its small images), and its click under the names the forms use.
        public Elegant.Ui.ListWithEvents<Elegant.Ui.ControlImage> Images { get { return SmallImages.Images; } }
        /// <summary>
        /// Handlers added here go straight onto Click. ObdavoButton_Click was attached in the
        /// constructor, so it runs before them.
        /// </summary>
        public event EventHandler ButtonClick { add { Click += value; } remove { Click -= value; } }
        public object MyTag { get; set; }
        /// <summary>
        /// SetEnable, SetEnabled and IsEnabled all write the same base Enabled flag.
        /// </summary>
        public void SetEnable(bool value) { Enabled = value; }
        public bool IsEnabled { get { return Enabled; } set { Enabled = value; } }
        public event EventHandler ObdavoClick { add { Click += value; } remove { Click -= value; } }
        public void SetEnabled(bool value) { Enabled = value; }
        // The button's caption under the names the forms set it by.
        public string Title { get { return Text; } set { Text = value; } }
        public string Label { get { return Text; } set { Text = value; } }

        public CommandState CommandState;
        public object RelatedObject;
        string word;
        string myCommand;
        CommandType commandType;
        Point startLocation;

        public void SetVsble(bool Vlu)
        {
            Visible = Vlu;
        }
        public string MyCommand
        {
            get
            {
                return myCommand;
            }
            set
            {
                myCommand = value;
            }
        }
        public CommandType CommandType
        {
            get
            {
                return commandType;
            }
            set
            {
                commandType = value;
            }
        }
        public ObdavoButton()
        {
            // Strings start empty rather than null, so the Length check in the click handler and
            // the translation in LocalPrepare get a string until a form assigns one.
            this.CommandState = CommandState.Case1;

            word = "";
            myCommand = "";
            commandType = CommandType.None;
            // A start point with X of 0 is treated as unset by LocalPrepare.
            startLocation = new Point(0, 0);

            Click += ObdavoButton_Click;
        }
        public Point StartLocation
        {
            get
            {
                return startLocation;
            }
            set
            {
                startLocation = value;
            }
        }
        public void LocalPrepare()
        {
            // Assumes the base ScreenTipData is a non-null object, since its Text is set through
            // this local.
            ScreenTipData SampleTipData = this.ScreenTipData;
            string translated = Translator.Term(this.Word);
            Text = translated;
            SampleTipData.Text = translated;
            // Without a context menu the button keeps its current ImageList.
            if (ContextMenuStrip != null) ImageList = ContextMenuStrip.ImageList;
            // Only a positive X applies the start point, so a start of (0,40) is never used and
            // the button stays where it is.
            if (startLocation.X > 0) Location = StartLocation;
        }
        private void ObdavoButton_Click(object c, EventArgs e)
        {
            // With an empty command the click does nothing here, though other Click handlers still
            // run.
            if (myCommand.Length > 0)
            {
                DatabaseVoids.RunCommand(CommandType, MyCommand, RelatedObject);
            }
        }
        public string Word
        {
            get
            {
                return word;
            }
            set
            {
                word = value;
                // Text shows the raw word until LocalPrepare replaces it with the translated term.
                Text = word;
            }
        }
    }
}
