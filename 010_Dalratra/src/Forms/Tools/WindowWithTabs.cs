/*
 * Hosts data-entry windows as MDI children that fill the client area, and adds two buttons to a
 * top-right switcher. The first button fills a hidden panel with one button per child window,
 * showing its net total and table. The second button runs a command, then lays out the child
 * windows again. Each layout pass also hooks the last child, so a new record there can bring it to
 * the front through a short one-shot timer.
 */
using Dalratra.Controls.XtraControls.XtrPopup;
namespace Dalratra.Forms.Tools
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Dalratra.Classes;
    using Dalratra.Controls.Forms;
    using Dalratra.Controls.DalratraControls.XtrPopup;
    using Dalratra.Forms.DataEntry.Warehouses;
    using Dalratra.Forms.InheritsDalratra;

    public class WindowWithTabs : XtrForm
    {
        private IContainer components;
        private XtrButtonsSwitcher buttonsSwitcher;
        private FlowLayoutPanel formsPanel;
        /// <summary>
        /// This is the single target for the activation timer. Each ActivateLater call overwrites
        /// it, so only the most recent form is activated.
        /// </summary>
        private Form formToActivate;
        private Timer activateTimer;
		
        /// <summary>
        /// The list panel starts hidden at y 38, just under the 30-pixel-high switcher at y 2, and
        /// both are anchored to the top-right corner.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonsSwitcher = new XtrButtonsSwitcher();
            this.formsPanel = new FlowLayoutPanel();
            ((ISupportInitialize)base.Errp).BeginInit();
            this.SuspendLayout();
            this.buttonsSwitcher.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonsSwitcher.BackColor = ColorResolver.LookupSetting(ColorResolver.SwitcherColor);
            this.buttonsSwitcher.Location = new Point(790, 2);
            this.buttonsSwitcher.Name = StringResources.StringTable.GetString2(184362);
            this.buttonsSwitcher.Size = new Size(0xd6, 30);
            this.buttonsSwitcher.TabIndex = 2;
            this.buttonsSwitcher.Text = StringResources.StringTable.GetString2(184376);
            this.formsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.formsPanel.AutoSize = true;
            this.formsPanel.BorderStyle = BorderStyle.FixedSingle;
            this.formsPanel.Location = new Point(790, 0x26);
            this.formsPanel.Name = StringResources.StringTable.GetString2(184386);
            this.formsPanel.Margin = new Padding(7);
            this.formsPanel.Size = new Size(0xd6, 0x29);
            this.formsPanel.TabIndex = 4;
            this.formsPanel.Visible = false;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x3f0, 0x2d8);
            this.Controls.Add(this.formsPanel);
            this.Controls.Add(this.buttonsSwitcher);
            this.IsMdiContainer = true;
            base.Name = StringResources.StringTable.GetString2(184396);
            this.Text = StringResources.StringTable.GetString2(184396);
            this.FormWillBeLoad += new EventHandler(this.WindowWithTabs_FormWillBeLoad);
            ((ISupportInitialize)base.Errp).EndInit();
            this.ResumeLayout(false);
        }

        public WindowWithTabs()
        {
            this.components = null;
            this.formToActivate = null;
            this.activateTimer = null;
            this.InitializeComponent();
		}

        /// <summary>
        /// The switcher items sit at grid positions (0,0) and (1,0). SizeChanged is only hooked
        /// here, so resizing does not rearrange the children until this event has run.
        /// </summary>
        private void WindowWithTabs_FormWillBeLoad(object c, EventArgs e)
        {
            this.Text = DatabaseValues.BillName(TextAccessor.ToUpperText(this, TextAccessor.Text));
            this.formsPanel.BackColor = ProgramProperties.StyleFormColor;
            this.buttonsSwitcher.AddItem(StringResources.StringTable.GetString2(184428), Translator.Term(StringResources.StringTable.GetString2(184444)), new Point(0, 0)).Click += new EventHandler(this.ShowWindows_Click);
            this.buttonsSwitcher.AddItem(StringResources.StringTable.GetString2(21200), Translator.Term(StringResources.StringTable.GetString2(184476)), new Point(1, 0)).Click += new EventHandler(this.NewWindow_Click);
            this.SizeChanged += new EventHandler(this.WindowWithTabs_SizeChanged);
        }

        private void WindowWithTabs_SizeChanged(object c, EventArgs e)
        {
            this.ArrangeForms();
        }

        private void ArrangeForms()
        {
            if (ProgramProperties.ProgramLoaded)
            {
                // Children are resized only once ProgramProperties.ProgramLoaded is set. For
                // example, a 1024x768 window gives each child 1004x725 at the origin.
                Size size = new Size((base.Width - 20), (base.Height - 0x2b));
                foreach (Form form in this.MdiChildren)
                {
                    form.Location = new Point(0, 0);
                    form.Size = size;
                }
            }
            // Only the last child in MdiChildren gets the close and new-record handlers. It must
            // be a DataForm, or the cast throws.
            if (this.MdiChildren.Length > 0)
            {
                this.MdiChildren[this.MdiChildren.Length - 1].FormClosed += new FormClosedEventHandler(this.Form_FormClosed);
                ((DataForm)this.MdiChildren[this.MdiChildren.Length - 1]).DataRecordNew += new EventHandler(this.Form_DataRecordNew);
            }
        }

        /// <summary>
        /// The timer is created on first use with a 50 ms interval. Starting it defers activation
        /// to a later message-loop tick, after the current handler has returned.
        /// </summary>
        private void ActivateLater(Form c)
        {
            if (this.activateTimer == null)
            {
                this.activateTimer = new Timer();
                this.activateTimer.Interval = 50;
                this.activateTimer.Tick += new EventHandler(this.ActivateTimer_Tick);
            }
            this.formToActivate = c;
            this.activateTimer.Start();
        }

        private void ActivateTimer_Tick(object c, EventArgs e)
        {
            // Stopping the timer first makes each ActivateLater call fire only once.
            this.activateTimer.Stop();
            this.formToActivate.Activate();
        }

        private void Form_DataRecordNew(object c, EventArgs e)
        {
            // A form is only brought forward when other children exist and it reports
            // ReadyForData. The sender must be a FormDataEntryDalratra.
            if ((this.MdiChildren.Length > 1) && ((FormDataEntryDalratra)c).ReadyForData)
            {
                this.ActivateLater((Form)c);
            }
        }

        private void Form_FormClosed(object c, FormClosedEventArgs e)
        {
            // When fewer than two children remain, the pending-change flag is cleared on the form
            // that closed.
            if (this.MdiChildren.Length < 2)
            {
                FormDataEntryDalratra f = (FormDataEntryDalratra)c;
                f.SetPendingChange(false);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.ArrangeForms();
        }

        private void NewWindow_Click(object c, EventArgs e)
        {
            this.formsPanel.Hide();
            // ArrangeForms runs afterwards, so any child the command adds is sized and hooked.
            DatabaseVoids.RunCommand(StringResources.StringTable.GetString2(184496), 0, TextAccessor.ToUpperText(this, TextAccessor.Text), "", null, false, this);
            this.ArrangeForms();
        }

        private void ShowWindows_Click(object c, EventArgs e)
        {
            this.formsPanel.Show();
            // The panel is rebuilt from scratch on each click. Every child must be a POS, or the
            // casts below throw.
            this.formsPanel.Controls.Clear();
            foreach (Form form in this.MdiChildren)
            {
                FormHolderButton button = new FormHolderButton(form);
                button.Size = new Size((this.formsPanel.Width - 0x23), 30);
                this.formsPanel.Controls.Add(button);
                FormHolderButton button2 = button;
                string[] textArray1 = new string[6];
                textArray1[0] = this.Text;
                textArray1[1] = StringResources.StringTable.GetString2(12032);
                // The count is taken after the button is added, so the numbering starts at 1.
                int num = this.formsPanel.Controls.Count;
                textArray1[2] = num.ToString();
                textArray1[3] = StringResources.StringTable.GetString2(22454);
                textArray1[4] = ((POS)form).NmbNetTotal.Text;
                textArray1[5] = StringResources.StringTable.GetString2(8254);
                button2.Text = string.Concat(textArray1);
                if (((POS)form).CmbTables.Text.Length > 0)
                {
                    button.Text = string.Concat(button.Text, StringResources.StringTable.GetString2(129678), ((POS)form).CmbTables.Text, StringResources.StringTable.GetString2(8254));
                }
            }
            // Each button takes 40 pixels plus 15 of padding, and the height is capped at the
            // space below the panel. For example, 3 children give 135, and a 100-pixel-high form
            // caps it at 62.
            int height = (this.formsPanel.Controls.Count * 40) + 15;
            if (height > (base.Height - this.formsPanel.Location.Y))
            {
                height = base.Height - this.formsPanel.Location.Y;
            }
            this.formsPanel.Height = height;
            this.formsPanel.BringToFront();
        }
    }
}
