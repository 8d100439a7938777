/*
 * Runs a list of database statements one after another on a thread-pool timer while a dialog shows
 * the current title and progress. RunCommand or GetTbReader stores the statements and shows the
 * dialog. Load sets currentIndex to 0, which is what lets the timer callback start working. Each
 * tick the callback runs the statement at currentIndex and then advances it; once the index passes
 * the end, it clears working. The UI timer polls working, currentTitle and currentIndex, and
 * closes the form once working is false. Cancel stops the work timer, kills the server process for
 * Statics.CurrentSPID and resets the connection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.Forms;
using Dalratra;
using Dalratra.Controls.DalratraControls.XtrRibbon;
namespace Dalratra.Classes.Database.ScriptsTools {
    public class MissionExecuter : XtrForm {
        // Attributes
        private XtrButton cancelButton;
        private ObdavoLabel statusLabel;
        private System.Threading.Timer workTimer;
        private ObdavoProgressBar progressBar;
        private System.Windows.Forms.Timer uiTimer;
        private TimerCallback workCallback;
        /// <summary>
        /// True from Load until the callback steps past the last statement; the UI timer closes the
        /// form when it sees false.
        /// </summary>
        private bool working;
        /// <summary>
        /// Set while the callback runs a statement; a tick that finds it set returns without doing
        /// anything.
        /// </summary>
        private bool busy;
        private string currentTitle;
        /// <summary>
        /// Stays -1 until Load, and the callback does nothing while it is negative.
        /// </summary>
        private int currentIndex;
        private List<TowStringsValue> statements;
        private TBReader reader;
        /// <summary>
        /// When true, statements are run through GetTBReader and the result is kept in reader;
        /// otherwise they run with ExcuteThis.
        /// </summary>
        private bool useReader;
        // Methods
        public void Cancel() {
            TimerCallback callback = this.workCallback;
            Monitor.Enter(this.workCallback);
            try {
                this.workTimer.Change(1, 1);
                this.workTimer.Dispose();
            }
            finally {
                Monitor.Exit(callback);
            }
            this.pDispose();
            Application.DoEvents();
            this.workTimer = null;
            this.workCallback = null;
            // After the timer is gone, the server process for the current SPID is killed and the
            // connection is reset.
            Functions.ExcuteThis("Kill " + Statics.CurrentSPID.ToString(), "Processes");
            DatabaseVoids.ResetConnection();
        }


        public void pDispose() {
            System.Threading.Timer timer;
            Monitor.Enter(timer = this.workTimer);
            try {
                using (WaitHandle waiter = new EventWaitHandle(false, EventResetMode.ManualReset)) {
                    this.workTimer.Dispose(waiter);
                    // Waits at most 1 ms for the timer to signal that disposal is done.
                    waiter.WaitOne(1);
                    waiter.Close();
                }
            }
            finally {
                Monitor.Exit(timer);
            }
        }

        // Constructors
        public MissionExecuter() {
            this.workTimer = null;
            this.uiTimer = null;
            this.workCallback = null;
            this.working = false;
            this.busy = false;
            this.currentTitle = "";
            this.currentIndex = -1;
            this.statements = null;
            this.reader = null;
            this.useReader = false;
            InitializeComponent();
            // With 2 statements, the ticks run index 0 and then index 1. At index 2 the callback
            // clears working. Each tick also increments the index, so it is 3 after that tick.
            this.workCallback = delegate (object c) {
                if (this.busy || (this.currentIndex < 0)) {
                    return;
                }
                this.busy = true;
                if (this.currentIndex < this.statements.Count) {
                    string stmnt = this.statements[this.currentIndex].Value1;
                    this.currentTitle = this.statements[this.currentIndex].Value2;
                    if (this.useReader) {
                        this.reader = Functions.GetTBReader(stmnt, DataAccessingType.Tow, 0x8ca0);
                    }
                    else {
                        Functions.ExcuteThis(stmnt, 0x8ca0);
                    }
                    this.busy = false;
                }
                else {
                    this.working = false;
                }
                this.currentIndex++;
                this.busy = false;
            };
            // First tick after 200 ms and then every 100 ms, from construction on; it stays idle
            // until Load sets currentIndex to 0.
            this.workTimer = new System.Threading.Timer(this.workCallback, null, 200L, 100L);
            this.uiTimer = new System.Windows.Forms.Timer();
            this.uiTimer.Tick += new EventHandler(this.UiTimer_Tick);
            this.uiTimer.Interval = 500;
        }

        private void UiTimer_Tick(object c, EventArgs e) {
            if (!this.working) {
                this.uiTimer.Stop();
                base.Close();
            }
            else if (this.statusLabel.Text != this.currentTitle) {
                this.statusLabel.Text = this.currentTitle;
            }
            // With 3 statements, Maximum is 4 and the finishing tick brings the index to 4. Later
            // ticks push it past 4, and this check skips those values.
            if (!(this.progressBar.Maximum < this.currentIndex)) {
                this.progressBar.Value = this.currentIndex;
            }
        }

        /// <summary>
        /// Wraps Qr as a single statement titled "Loading data" and polls the UI faster. It returns
        /// the reader the callback stored once ShowMeAsDialog returns.
        /// </summary>
        public TBReader GetTbReader(string Qr, string _title) {
            this.statements = new List<TowStringsValue>();
            this.statements.Add(new TowStringsValue(Qr, Term("Loading data")));
            this.Text = _title;
            this.uiTimer.Interval = 100;
            this.useReader = true;
            ShowMeAsDialog();
            return this.reader;
        }

        /// <summary>
        /// Runs each statement's Value1 in list order, showing its Value2 as the status text.
        /// </summary>
        public void RunCommand(List<TowStringsValue> Stmnts, string _title) {
            this.statements = Stmnts;
            this.Text = _title;
            ShowMeAsDialog();
        }

        private void InitializeComponent() {
            this.cancelButton = new XtrButton();
            this.statusLabel = new ObdavoLabel();
            this.progressBar = new ObdavoProgressBar();
            ((ISupportInitialize)this.Errp).BeginInit();
            this.SuspendLayout();
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Id = "cancelButton";
            this.cancelButton.Location = new Point(260, 99);
            this.cancelButton.MyCommand = FormCommand.CloseForm;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(128, 25);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Word = "Cancel";
            this.cancelButton.Click += new EventHandler(this.CancelButton_Click);
            this.statusLabel.Id = "statusLabel";
            this.statusLabel.Location = new Point(9, 9);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new Size(379, 49);
            this.statusLabel.TabIndex = 2;
            this.statusLabel.Word = "";
            this.progressBar.DesiredWidth = 378;
            this.progressBar.Id = "progressBar";
            this.progressBar.Location = new Point(10, 67);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(378, 23);
            this.progressBar.TabIndex = 3;
            this.progressBar.Text = "progressBar";
            this.ClientSize = new Size(397, 133);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.cancelButton);
            this.Font = new Font("Tahoma", 8.5f);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MissionExecuter";
            this.FormClosed += new FormClosedEventHandler(this.MissionExecuter_FormClosed);
            this.FormClosing += new FormClosingEventHandler(this.MissionExecuter_FormClosing);
            this.Load += new EventHandler(this.MissionExecuter_Load);
            ((ISupportInitialize)this.Errp).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void MissionExecuter_Load(object c, EventArgs e) {
            this.working = true;
            this.statusLabel.Text = this.currentTitle;
            // One more than the statement count, so the finishing tick still fits on the bar.
            this.progressBar.Maximum = this.statements.Count + 1;
            this.currentIndex = 0;
            this.uiTimer.Start();
        }

        private void MissionExecuter_FormClosing(object c, FormClosingEventArgs e) {
        }

        private void MissionExecuter_FormClosed(object c, FormClosedEventArgs e) {
            // Stops the UI timer if the form closed by another path, such as the Cancel button.
            if (this.uiTimer.Enabled) {
                this.uiTimer.Stop();
            }
        }

        private void CancelButton_Click(object c, EventArgs e) {
            Cancel();
        }

        // Properties
        public bool Working {
            // Lets callers check whether the statement run is still in progress.
            get {
                return this.working;
            }
        }
    }
}
