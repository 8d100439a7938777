using System;
using System.Drawing;
using System.Windows.Forms;
using MissionsExecuting.Classes;
using MissionsExecuting.Controls;

namespace MissionsExecuting
{
    /// <summary>
    /// The runner's window: starts the jobs of the task folders, lists each executed job, and
    /// pauses or resumes the work.
    /// </summary>
    public class MainForm : yForm
    {
        private TextBox TxtExecuted;
        private Button BtPause;
        private Label LblState;
        private Timer RefreshTimer;

        public MainForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.TxtExecuted = new TextBox();
            this.BtPause = new Button();
            this.LblState = new Label();
            this.RefreshTimer = new Timer();
            this.SuspendLayout();
            this.LblState.Location = new Point(12, 15);
            this.LblState.Name = "LblState";
            this.LblState.Size = new Size(440, 20);
            this.LblState.TabIndex = 0;
            this.BtPause.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BtPause.Enabled = false;
            this.BtPause.Location = new Point(472, 10);
            this.BtPause.Name = "BtPause";
            this.BtPause.Size = new Size(100, 27);
            this.BtPause.TabIndex = 1;
            this.BtPause.Text = "Pause";
            this.BtPause.Click += new EventHandler(this.BtPause_Click);
            this.TxtExecuted.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.TxtExecuted.Location = new Point(12, 45);
            this.TxtExecuted.Multiline = true;
            this.TxtExecuted.Name = "TxtExecuted";
            this.TxtExecuted.ReadOnly = true;
            this.TxtExecuted.ScrollBars = ScrollBars.Vertical;
            this.TxtExecuted.Size = new Size(560, 305);
            this.TxtExecuted.TabIndex = 2;
            this.RefreshTimer.Interval = 500;
            this.RefreshTimer.Tick += new EventHandler(this.RefreshTimer_Tick);
            this.ClientSize = new Size(584, 362);
            this.Controls.Add(this.LblState);
            this.Controls.Add(this.BtPause);
            this.Controls.Add(this.TxtExecuted);
            this.Name = "MainForm";
            this.Text = "Missions Executing";
            this.Load += new EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            if (!Jobs.StartJobs())
            {
                LblState.Text = "No task folder is set.";
                MsgBoxTools.ShowInfo("No task folder is set (registry: HKCU\\" + StaticClasses.GeneralProperties.RegGetLocation("TasksFolders") + ").");
                return;
            }
            BtPause.Enabled = true;
            ShowState();
            RefreshTimer.Start();
        }

        private void ShowState()
        {
            LblState.Text = (Jobs.IsRunning ? "Running: " : "Paused: ") + Jobs.JobsList.TasksFolders.Count + " task folder(s)";
            BtPause.Text = Jobs.IsRunning ? "Pause" : "Resume";
        }

        private void BtPause_Click(object sender, EventArgs e)
        {
            Jobs.IsRunning = !Jobs.IsRunning;
            ShowState();
        }

        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            if (!Jobs.ExecutedItemsChanged || Jobs.ExecutedJobs == null) return;
            Jobs.ExecutedItemsChanged = false;
            JobResault[] done;
            done = Jobs.ExecutedJobs.ToArray();
            string[] lines = new string[done.Length];
            for (int i = 0; i < done.Length; i++) lines[lines.Length - 1 - i] = done[i].Description;
            TxtExecuted.Text = string.Join("\r\n\r\n", lines);
        }
    }
}
