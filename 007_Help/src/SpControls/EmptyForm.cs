/*
 * Base form for the viewer's windows: it translates itself through ControlsLibraries and raises
 * FormReady once it is both prepared and shown. The Loaded flag records that PrepareMe has run
 * once. The Shown handler raises FormReady only after that, and each later PrepareMe raises it
 * directly.
 */
using System;
using System.Windows.Forms;
using Help.Classes;

namespace Help.SpControls
{
    [System.ComponentModel.DefaultEvent("FormReady")]
    public class EmptyForm : Form
    {
        public bool Loaded = false;

        public event EventHandler FormReady;

        public bool IsMaximized
        {
            get { return _isMaximized; }
            set { _isMaximized = value; }
        }
        bool _isMaximized = false;

        /// <summary>
        /// Holds the untranslated term ID; the setter shows it raw until PrepareForm replaces the
        /// title with its translation.
        /// </summary>
        public string Word
        {
            get
            { return  wrd; }
            set
            {
                wrd = value;
                this.Text = wrd;
            }
        }
        string wrd = "";



        public EmptyForm()
        {
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Shown += new EventHandler(EmptyForm_Shown);
            this.Icon = Properties.Resources.Ico002;
            // Subscribing an empty handler keeps FormReady non-null, so the direct FormReady(this,
            // null) calls below never meet a null delegate.
            FormReady += new EventHandler(EmptyForm_FormStyleLoaded);
        }

        void EmptyForm_FormStyleLoaded(object sender, EventArgs e)
        {
        }

        private void EmptyForm_Shown(object sender, EventArgs e)
        {
            // A form shown before PrepareMe has run raises no FormReady.
            if (!this.Loaded) return;

            if (this._isMaximized)
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            FormReady(this, null);
        }

        public void PrepareMe()
        {
            ControlsLibraries.PrepareForm(this);
            // The first call only marks the form as loaded and leaves FormReady to the Shown
            // event; later calls, such as on a language change, apply maximizing again and raise
            // FormReady again.
            if (Loaded)
            {
                if (this.IsMaximized)
                    this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                FormReady(this, null);
            }
            else
                Loaded = true;
        }

        public void ShowMe()
        {
            ShowMe(false);
        }
        public void ShowMe(bool AsDialog)
        {
            this.PrepareMe();
            // Only non-dialog windows become MDI children of the main form.
            if (!AsDialog) this.MdiParent = Program.FrmMain;
            if (AsDialog)
                this.ShowDialog();
            else
                this.Show();
        }
    }
}
