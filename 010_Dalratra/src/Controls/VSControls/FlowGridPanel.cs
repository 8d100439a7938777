using Elegant.Ui;
using System;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;

namespace Dalratra.Controls.VSControls
{
    /// <summary>
    /// A group box that lays out buttons in a flow panel, using DefaultButtonSize and
    /// DefaultButtonFont for each new button.
    /// </summary>
    public class FlowGridPanel : ObdavoGroupBox
    {
        #region Data Members
        /// <summary>
        /// Flow layout panel used to place buttons in tabular manner
        /// </summary>
        public FlowLayoutPanel myPanel = new FlowLayoutPanel();
        /// <summary>
        /// Internal value of SaveValue
        /// </summary>
        private string saveValue = "";
        /// <summary>
        /// Default button Size
        /// </summary>
        private System.Drawing.Size buttonSize = new Size(75, 52);
        /// <summary>
        /// Default button font
        /// </summary>
        public Font DefaultButtonFont = new Font("Tahoma", 8F);
        #endregion
        #region Constructor
        /// <summary>
        /// Create and initiate the system
        /// </summary>
        public FlowGridPanel()
        {
            // The inner panel takes the program's style background color, so the area between
            // buttons matches the theme.
            myPanel.BackColor = Classes.ProgramProperties.StyleBackgroundColor;
            Controls.Add(myPanel);
            Disposed += new System.EventHandler(ser_Disposed);
            this.Resize += new EventHandler(FlowGridPanel_Resize);
            myPanel.Size = this.Size;
            myPanel.Dock = DockStyle.Fill;
        } 
        #endregion

        #region Properties
        /// <summary>
        /// For Proprose save value for this control like Enter by Controls
        /// </summary>
        [System.ComponentModel.Category("Multi Data")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public string SaveValue
        {
            get { return saveValue;}
            set { saveValue = value; }
        }
        #endregion

        #region Programing Interface
        /// <summary>
        /// Load Default Visual Size and Font for button if found in the database
        /// </summary>
        /// <param name="FormName">Form used this control</param>
        public void LoadButtonData(string FormName)
        {
            // The stored value is split on ';' into "width;height". It applies only with at least
            // two parts, otherwise the 75x52 default stays; for example "90;60" gives 90x60
            // buttons.
            string[] scArr = Functions.GetString("Select " + FormName + " From DefaultColValues Where Columnkf = " + saveValue + " And Tabname = 'DESIGN_GRID_CELL'", DataAccessingType.Remote).Split(';');
            if (scArr.Length > 1)
            {
                buttonSize = new Size((int)EnCoding.Val(scArr[0]), (int)EnCoding.Val(scArr[1]));
            }
            string[] sc2Arr = Functions.GetString("Select " + FormName + " From DefaultColValues Where Columnkf = " + saveValue + " And Tabname = 'DESIGN_GRID_CELL_FONT'", DataAccessingType.Remote).Split(';');
            // The font record needs at least four ';'-separated parts: name, size and two style
            // flags, for example "Tahoma;9;0;1". A value above zero in both flags gives bold
            // italic.
            if (sc2Arr.Length > 3)
            {
                System.Drawing.FontStyle myStyle = System.Drawing.FontStyle.Regular;
                bool B = false, I = false;
                I = EnCoding.Val(sc2Arr[2]) > 0; B = EnCoding.Val(sc2Arr[3]) > 0;
                if (I && B) myStyle = FontStyle.Bold | FontStyle.Italic;
                else if (I) myStyle = FontStyle.Bold;
                else if (B) myStyle = FontStyle.Italic;
                // This replaces DefaultButtonFont only for buttons added afterwards. Buttons
                // already in the panel keep the font they were given.
                DefaultButtonFont = new Font(sc2Arr[0], (float)EnCoding.Val(sc2Arr[1]), myStyle);
            }
        }

        /// <summary>
        /// Fill the Flow layout with parent size
        /// </summary>
        private void FillPanelSize()
        {
            // The panel starts 15 pixels down, below the group box caption, and is 10 pixels
            // narrower than the box.
            myPanel.Location = new System.Drawing.Point(0, 15);
            myPanel.Size = new Size(this.Size.Width - 10, this.Size.Height);
        }

        void FlowGridPanel_Resize(object sender, EventArgs e)
        {
            FillPanelSize();
        }

        void ser_Disposed(object sender, System.EventArgs e)
        {
            FillPanelSize();
        }

        /// <summary>
        /// Defailt button Size
        /// </summary>
        public Size DefaultButtonSize
        {
            get { return buttonSize; }
            set { buttonSize = value; }
        }

        /// <summary>
        /// Add a button to Panel
        /// </summary>
        /// <param name="Ky">Button Key Name</param>
        /// <param name="Txt">Word translation</param>
        /// <param name="BckColor">Button back color</param>
        /// <list type="bullet">
        /// <item>Button size is initialized by Control <see cref="FlowGridPanel.DefaultButtonSize"/></item>
        /// <item>Button font is <see cref="FlowGridPanel.DefaultButtonFont"/></item>
        /// </list>
        /// <returns>Control --> Return Button added to panel.</returns>
        public System.Windows.Forms.Control AddButton(string Ky, string Txt, Color BckColor)
        {
            // This overload gives the button zero inner padding.
            return AddButton(Ky, Txt, BckColor, 0);
        }

        /// <summary>
        /// Pnd pads all four sides inside the button. The margin is zero, so buttons sit edge to
        /// edge in the flow.
        /// </summary>
        public System.Windows.Forms.Control AddButton(string Ky, string Txt, Color BckColor, int Pnd)
        {
            // Only a color that is neither Empty nor the box's own back color switches to a
            // standard Windows Forms button, which then gets that color. Otherwise the themed
            // button is kept.
            System.Windows.Forms.Control IncBt = new Elegant.Ui.Button();
            if (BckColor != Color.Empty && BckColor != this.BackColor)
                IncBt = new System.Windows.Forms.Button();
            IncBt.Name = Ky;
            IncBt.Size = buttonSize;
            IncBt.Text = Txt;
            IncBt.Margin = new System.Windows.Forms.Padding(0);
            IncBt.Padding = new System.Windows.Forms.Padding(Pnd);
            // Every button holds a reference to the same DefaultButtonFont instance.
            IncBt.Font = DefaultButtonFont;
            if (BckColor != Color.Empty && BckColor != this.BackColor)
            {
                IncBt.BackColor = BckColor;
            }
            myPanel.Controls.Add(IncBt);
            return IncBt;
        }

        /// <summary>
        /// Clear The full control and return to empty one.
        /// </summary>
        public void Clear()
        {
            // Removes every button from the flow panel. The group box and the panel themselves
            // stay.
            myPanel.Controls.Clear();
        } 
        #endregion
    }
}
