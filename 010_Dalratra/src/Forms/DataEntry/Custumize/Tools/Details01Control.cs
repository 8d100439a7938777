/*
 * A user control that pairs a name text box with an image input and lets the user open a designer
 * over that image to lay out controls bound to a fixed list of item fields. The constructor builds
 * the child controls, and PrepareMe must be called afterwards to apply the style color and
 * language and to link the name box to GuideToggle. Choosing an image enables the design button.
 * Its click lazily loads any saved design for CurrentGuide through CurrentControls and hands it to
 * DesignerFormV2. A non-null result replaces the cached controls, copies the returned text into
 * the name box and sets DataChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Customize;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public class Details01Control : UserControl
    {
        /// <summary>
        /// Value changed
        /// </summary>
        public event EventHandler ValueChanged;
        /// <summary>
        /// Linked toggle whose text follows the name box; while it is null, a design click with a
        /// short CurrentGuide returns without opening the designer.
        /// </summary>
        public SpToggleButton GuideToggle;
        /// <summary>
        /// My Constructor
        /// </summary>
        public Details01Control()
        {
            IsTreeFields = false;
            CurrentGuide = "";
            DataChanged = false;
            components = null;
            // Creates the child controls; this must run before PrepareMe, which subscribes to
            // TxName.
            WitComponet();
            //Value Change
           ValueChanged += new EventHandler(delegate(object c, EventArgs e) { });
        }
        public bool IsTreeFields;
        /// <summary>
        /// Key used to look up a saved design; the empty default means CurrentControls yields null
        /// until a design is stored.
        /// </summary>
        public string CurrentGuide;
        /// <summary>
        /// Becomes true only when the designer returns a result and is not reset anywhere in this
        /// class.
        /// </summary>
        public bool DataChanged;
        /// <summary>
        /// Cached design; once non-null it is kept even if CurrentGuide later changes.
        /// </summary>
        List<Control> DesignControls;
        /// <summary>
        /// Lazily loads the design for CurrentGuide on first access and returns the cached list
        /// afterwards.
        /// </summary>
        public List<Control> CurrentControls
        {
            get
            {
                if (DesignControls == null)
                {
                    // A lookup is made only for a guide that has text, and a null lookup leaves
                    // the cache null so the next access tries again.
                    if (!Functions.NoText(CurrentGuide) && CustomizeTools.QuickLoadDesign(CurrentGuide) != null)
                    {
                        DesignControls = CustomizeTools.QuickLoadDesign(CurrentGuide).Controls;
                    }
                }
                return DesignControls;
            }
        }
        /// <summary>
        /// Call once after construction, because each call adds another TextChanged handler to
        /// TxName.
        /// </summary>
        public void PrepareMe()
        {
            //Set Back Color
            this.BackColor = ProgramProperties.StyleFormColor;
            //Prepare controls for language
            foreach (Control MyControl in Controls) Voids.PrepareForLanguage(MyControl);
            // Copies the name's view text to the toggle and to its MyControl; the null checks run
            // when the event fires, so the toggle may be assigned after PrepareMe.
            TxName.TextChanged += new EventHandler(delegate(object c, EventArgs e)
            {
                if (GuideToggle != null)
                {
                    GuideToggle.Text = TxName.ViewText;
                    if (GuideToggle.MyControl != null)
                        GuideToggle.MyControl.Text = TxName.ViewText;
                }
            });
        }
        void OnImageValueChanged(object c, EventArgs e)
        {
            // Keeps the design button usable only while an image is loaded; it starts disabled in
            // WitComponet.
            designButton.Enabled = ImageInput.Image != null;
        }
        ObdavoButton browseButton;
        ObdavoButton designButton;
        #region Customization
        void DesignButton_Click(object c, EventArgs e)
        {
            // A guide shorter than 10 characters is treated as unset and replaced by the toggle's
            // Name. For example, the default "" becomes GuideToggle.Name, but a design already
            // cached in DesignControls is still used.
            if (CurrentGuide.Length < 10)
            {
                if (GuideToggle == null) return;
                CurrentGuide = GuideToggle.Name;
            }
            // AutoSize makes the picture box take the image's natural pixel size, giving the
            // designer a surface that matches the image.
            PictureBox pic = new PictureBox();
            pic.Image = ImageInput.Image;
            pic.SizeMode = PictureBoxSizeMode.AutoSize;
            //
            ControlInfo CI;
            // Describes the 15 fields offered in the designer, in the order they are added; Search
            // entries carry the ICardType used for their lookup.
            CI = new ControlInfo();
            CI.ControlType = ControlType.DesignListImages;
            CI.Icon = Dalratra.Properties.Resources.Pic017;
            CI.Text = ProgramLanguage.Term("رسالة صورة");
            CI.Items = new List<ValueItem>();
            CI.Items.Add(new ValueItem("Free", ProgramLanguage.Term("Free"), "", ValueType.Text));
            CI.Items.Add(new ValueItem("ItemsNo", ProgramLanguage.Term("رقم المادة"), "", ValueType.Search, ICardType.Items));
            CI.Items.Add(new ValueItem("ItemsName", ProgramLanguage.Term("نص مجاني"), "", ValueType.Text));
            CI.Items.Add(new ValueItem("CostCenterNo", ProgramLanguage.Term("رقم مركز التكلفة"), "", ValueType.Search, ICardType.CostCenters));
            CI.Items.Add(new ValueItem("ProjectNo", ProgramLanguage.Term("ProjectNo"), "", ValueType.Search, ICardType.Projects));
            CI.Items.Add(new ValueItem("BranchesNo", ProgramLanguage.Term("BranchesNo"), "", ValueType.Search, ICardType.Branches));
            CI.Items.Add(new ValueItem("Java1", ProgramLanguage.Term("الحقل الاول"), "", ValueType.Search, ICardType.Category));
            CI.Items.Add(new ValueItem("Java2", ProgramLanguage.Term("الحقل الثاني"), "", ValueType.Search, ICardType.Category));
            CI.Items.Add(new ValueItem("Java3", ProgramLanguage.Term("الحقل الثالث"), "", ValueType.Search, ICardType.Category));
            CI.Items.Add(new ValueItem("Java4", ProgramLanguage.Term("الحقل الرابع"), "", ValueType.Search, ICardType.Category));
            CI.Items.Add(new ValueItem("Java5", ProgramLanguage.Term("الحقل الخامس"), "", ValueType.Search, ICardType.Category));
            CI.Items.Add(new ValueItem("UnitPrice", ProgramLanguage.Term("UnitPrice"), "", ValueType.Number));
            CI.Items.Add(new ValueItem("TaxValue", ProgramLanguage.Term("قيمة الضريبة"), "", ValueType.Number));
            CI.Items.Add(new ValueItem("ImageData", ProgramLanguage.Term("ImageData"), "", ValueType.Image));
            CI.Items.Add(new ValueItem("ItemsQty", ProgramLanguage.Term("ItemsQty"), "", ValueType.Number));
            DesignerFormV2 frm = new DesignerFormV2();
            frm.DefaultName=TxName.ViewText;
            // The current design is passed in so the designer starts from the saved layout; a null
            // result leaves all state unchanged.
            DesignMainValue Controls = frm.DesignInternalControls("", pic, CI, CurrentControls);
            if (Controls != null)
            {
                DataChanged = true;
                DesignControls = Controls.Controls;
                // Setting the name here also updates the toggle text through the handler added in
                // PrepareMe.
                TxName.Text = Controls.TextValue01;
            }
        }
        #endregion
        /// <summary>
        /// Creates, positions and anchors the four child controls, wrapping the setup in
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout so layout runs once at the end.
        /// </summary>
        private void WitComponet()
        {
            this.designButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.browseButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.ImageInput = new Dalratra.Controls.EnterData.EnterImageData();
            this.TxName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            ((System.ComponentModel.ISupportInitialize)(this.ImageInput)).BeginInit();
            this.SuspendLayout();
            // 
            // designButton
            // 
            this.designButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.designButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.designButton.Enabled = false;
            this.designButton.BackImage = "RibbonStyle4\\Command16";
            this.designButton.Location = new System.Drawing.Point(193, 277);
            this.designButton.MyCommand = "";
            this.designButton.MyName = "مسح الصورة";
            this.designButton.Size = new System.Drawing.Size(163, 33);
            this.designButton.StartLocation = new System.Drawing.Point(0, 0);
            this.designButton.StopLocation = 32;
            this.designButton.Text = "مسح الصورة";
            this.designButton.Word = "مسح الصورة";
            // The click handler is attached here, but the button stays disabled until ImageInput
            // raises ValueChanged with an image.
            this.designButton.Click += new System.EventHandler(this.DesignButton_Click);
            // 
            // browseButton
            // 
            this.browseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.browseButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.browseButton.BackImage = "RibbonStyle4\\Command15";
            this.browseButton.Location = new System.Drawing.Point(9, 277);
            this.browseButton.MyCommand = "";
            this.browseButton.MyName = "ملف الصورة...";
            this.browseButton.Size = new System.Drawing.Size(163, 33);
            this.browseButton.StartLocation = new System.Drawing.Point(0, 0);
            this.browseButton.StopLocation = 32;
            this.browseButton.Text = "ملف الصورة...";
            this.browseButton.Word = "ملف الصورة...";
            // 
            // ImageInput
            // 
            this.ImageInput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ImageInput.BackColor = System.Drawing.Color.White;
            this.ImageInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // The browse button has no click handler in this class; it is handed to ImageInput as
            // that control's BrowseButton.
            this.ImageInput.BrowseButton = this.browseButton;
            this.ImageInput.ImageLocation = "";
            this.ImageInput.Location = new System.Drawing.Point(9, 41);
            this.ImageInput.MyName = "ImageData";
            this.ImageInput.SaveInField = "";
            this.ImageInput.Size = new System.Drawing.Size(347, 231);
            this.ImageInput.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ImageInput.StopLocation = 33;
            this.ImageInput.TabStop = false;
            this.ImageInput.Word = "ملف الصورة...";
            // Connects image changes to OnImageValueChanged, which enables or disables the design
            // button.
            this.ImageInput.ValueChanged += new System.EventHandler(this.OnImageValueChanged);
            // 
            // TxName
            // 
            this.TxName.ClearOnNew = true;
            this.TxName.DBType = Dalratra.Classes.DBType.varchar;
            this.TxName.IsNeeded = false;
            this.TxName.IsUnique = false;
            this.TxName.KeyType = Dalratra.Classes.KeyType.FreeText;
            this.TxName.Location = new System.Drawing.Point(9, 10);
            this.TxName.MaxLength = 256;
            this.TxName.MyName = "Name";
            this.TxName.RelatedLabel = null;
            this.TxName.ReserveWord = "";
            this.TxName.SaveInField = "";
            this.TxName.Size = new System.Drawing.Size(347, 21);
            this.TxName.StartLocation = 0;
            this.TxName.StopLocation = 278;
            this.TxName.ValueEquation = "";
            this.TxName.Word = "Free";
            // 
            // Details01Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.designButton);
            this.Controls.Add(this.browseButton);
            // The image input is anchored on all four sides, so it grows with the control while
            // the buttons stay at the bottom edge.
            this.Controls.Add(this.ImageInput);
            this.Controls.Add(this.TxName);
            this.Name = "Details01Control";
            this.Size = new System.Drawing.Size(365, 320);
            ((System.ComponentModel.ISupportInitialize)(this.ImageInput)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// These are public so the hosting code can read the chosen image and name directly.
        /// </summary>
        public Dalratra.Controls.EnterData.EnterImageData ImageInput;
        public Dalratra.Controls.EnterDataDalratra.XtrDataText TxName;
        /// <summary>
        /// Disposes the components container when one is present, then the base control, which also
        /// disposes the child controls in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
        IContainer components = null;
    }
}
