using System;
using Dalratra.Controls.EnterDataXtra;
using Elegant.Ui;

namespace Dalratra.Forms.DataEntry.Warehouses.POS3Components
{
    /// <summary>
    /// Control made of a text box and some buttons for data entry.
    /// </summary>
    public class NumberAndText : System.Windows.Forms.Control
    {
        private NumberButtons _NumberButtons;
        private TextBox _TextBox;
        private System.Windows.Forms.Timer _DebounceTimer;

        #region Constructors

        /// <summary>
        /// NumberAndText constructor.
        /// </summary>
        public NumberAndText()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Event handlers
		
        /// <summary>
        /// Occurs when a control is about to get the focus. 
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            // Select all the text in the text box when it gets the focus.
            _TextBox.SelectAll();

            // Move the caret to the end of the text.
            _TextBox.SelectionStart = _TextBox.Text.Length;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets/Sets the text in the text box.
        /// </summary>
        public override string Text
        {
            get 
            {
                return _TextBox.Text; 
            }
            set
            {
                _TextBox.Text = value;
            }
        }

        #endregion

        #region Private methods
        
        /// <summary>
        /// Occurs when the user hits a key in the text box and raises the EndInput event.
        /// </summary>
        private void OnTextKeyDown(object c, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return) // If the user hit enter
            {
                // Raise the EndInput event
                EndInput(c, e);
                // Cleared only after the EndInput handlers return, so they can still read Text.
                _TextBox.Text = "";
            }
        }
        /// <summary>
        /// Kept subscribed so EndInput is never null when raised on Enter.
        /// </summary>
        private void OnEndInputDefault(object c, System.EventArgs e)
        {

        }
        private void OnDebounceTimerTick(object c, EventArgs e)
        {
            TextBox textBox = _TextBox;
            textBox.Text = string.Concat(textBox.Text, Localization.StringTable.GetString2(8186));
            _TextBox.SelectionStart = _TextBox.Text.Length;
            // Stopping here makes each start yield a single tick; without it the marker would be
            // appended every 300 ms.
            _DebounceTimer.Stop();
        }
        
        /// <summary>
        /// Occurs when the the language direction is changed.
        /// </summary>
        protected override void OnRightToLeftChanged(EventArgs e)
        {
            // Keep the direction to left to right
            _TextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;

            base.OnRightToLeftChanged(e);
        }
        #endregion

        #region Event

        /// <summary>
        /// The event that occurs when the user completes the input in the control.
        /// </summary>
        public event EventHandler EndInput;

        #region Event handlers

        private void OnNumberButtonClicked(NumberSingleButton c, ButtonEventArgs e)
        {
            // The Forms timer ticks on the UI thread, so the tick handler may touch the text box
            // directly.
            _DebounceTimer.Start();
        }
        private void OnButtonWillClick(object c, EventArgs e)
        {
            _TextBox.SelectAll();
            // Strip every marker before the pad's keypress is applied, so the key edits plain
            // text; the debounce tick appends one marker again.
            _TextBox.Text = _TextBox.Text.Replace(Localization.StringTable.GetString2(8186), "");
            _TextBox.SelectionStart = _TextBox.Text.Length;
        }

        /// <summary>
        /// The buttons are added before the text box so their Fill docking is laid out last and
        /// takes only the space below the Top-docked box.
        /// </summary>
        private void InitializeComponent()
        {
            _NumberButtons = new NumberButtons();
            _NumberButtons.Location = new System.Drawing.Point(0, 0);
            
            // 
            // _TextBox
            //
            _TextBox = new TextBox();
            _TextBox.Font = _NumberButtons.Font;

            // 
            // _ButtonsPanel
            //
            Controls.Add(_NumberButtons);
            Controls.Add(_TextBox);

            _TextBox.Dock = System.Windows.Forms.DockStyle.Top;
            _NumberButtons.Dock = System.Windows.Forms.DockStyle.Fill;

            _NumberButtons.ButtonWillClick += OnButtonWillClick;
            _NumberButtons.ButtonClicked += OnNumberButtonClicked;
            EndInput += new System.EventHandler(OnEndInputDefault);

            _DebounceTimer = new System.Windows.Forms.Timer();
            _DebounceTimer.Interval = 300;
            _DebounceTimer.Tick += OnDebounceTimerTick;

            // 
            // _TextBox
            //
            _TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(OnTextKeyDown);
        }
        #endregion
        #endregion
    }

}
