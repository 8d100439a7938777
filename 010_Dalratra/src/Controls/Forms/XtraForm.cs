/*
 * A base window that styles itself and then opens owned by the program's main form, either
 * modeless or modal. ApplyFormStyle sets the font size, background color and text direction,
 * prepares each top-level control for the current language, sets the title from Word, and
 * registers the form through DatabaseVoids.AddTabViewItem. Set Word before showing, since the
 * title is read from it then.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Controls.Forms
{
    public partial class XtraForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ToolTip textTip;
        private string word;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textTip = new ToolTip(this.components);
            this.SuspendLayout();
            // textTip
            this.textTip.ShowAlways = true;
            this.textTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // XtraForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = StringTable.StringTable.GetString2(112460);
            this.ControlBox = true;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.StringTable.GetString2(112460);
            this.Load += new EventHandler(XtraForm_Load);
            this.ShowInTaskbar = false;
        }

        public XtraForm()
        {
            StringTable.StringTable.InitializeStrings();
            word = "";

            InitializeComponent();
        }
        
        public void ShowMe()
        {
            ApplyFormStyle();
            this.Show(Launcher.ProgramEntry.MainForm);
        }
        public void ShowTip(Control Cr, string Stmnt)
        {

            ShowTip(Cr, null, Stmnt);
        }
        public void ShowTip(Control Cr, Point? Pnt, string Stmnt)
        {

            // A null point lets the tip appear at the control's default position; otherwise the
            // point is relative to Cr, and either way it hides after 3000 ms.
            if (Pnt != null)
                textTip.Show(Stmnt, Cr, (Point)Pnt, 3000);
            else
                textTip.Show(Stmnt, Cr, 3000);
        }

        public void ShowMeAsDialog()
        {
            ApplyFormStyle();
            this.ShowDialog(Launcher.ProgramEntry.MainForm);
        }
        
        internal void ApplyFormStyle()
        {
            Font = new Font(Font.FontFamily.Name, 8.25F);
            BackColor = ProgramProperties.StyleFormColor;

            // The language only decides text direction when mirrored layout is on; otherwise
            // RightToLeft is left unchanged.
            if (RightToLeftLayout)
            {
                if (ProgramLanguage.CurrentLanguage.IsRightToLeft)
                    RightToLeft = RightToLeft.Yes;
                else
                    RightToLeft = RightToLeft.No;
            }

            foreach (Control c in this.Controls)
                Voids.PrepareForLanguage(c, this);
            
            // This replaces the Text set in InitializeComponent.
            Text = Translator.Term(word);
            DatabaseVoids.AddTabViewItem(this);
        }

        public string Word { get { return word; } set { word = value; } }

        private void XtraForm_Load(Object c, EventArgs e){}
    }
}
