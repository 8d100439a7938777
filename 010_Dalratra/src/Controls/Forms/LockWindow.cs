/*
 * Locks the program behind a small frameless, always-on-top window. LockAll reads the current
 * user's colour and name, minimizes the main form and hides it from the taskbar, then shows this
 * window through the base form's ShowMeAsDialog. The window paints a rounded panel with a title
 * and the user name, and it cancels every close request until the user passes the login form
 * opened by one of its image buttons. The other two buttons either minimize the window or move it
 * to a tray icon, and a double-click on that icon restores it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Launcher;
using Dalratra.Classes;
using Dalratra.Forms.Tools;
namespace Dalratra.Controls.Forms
{
    public class LockWindow : Dalratra.Controls.Forms.EmptyMovingForm
    {
        private System.ComponentModel.IContainer components;
        private Dalratra.Controls.XtraControls.XtrRibbon.ImageButton IBNo;
        private Dalratra.Controls.XtraControls.XtrRibbon.ImageButton IBMax;
        private Dalratra.Controls.XtraControls.XtrRibbon.ImageButton IBMin;
        private System.Windows.Forms.NotifyIcon myNotifyIcon;
        /// <summary>
        /// Only a successful login in IBNo_Click sets this to true, and OnFormClosing cancels every
        /// close while it is false.
        /// </summary>
        private bool LetClose;
        private Color mColor;
        /// <summary>
        /// Holds the main form's window state from the moment LockAll ran, so an unlock can put
        /// that state back.
        /// </summary>
        private FormWindowState OldState;
        private StringFormat Style;
        private Font Font4;
        private Font Font3;
        private RectangleF Rectangle1;
        private RectangleF Rectangle2;
        private Rectangle Rectangle3;
        private Rectangle Rectangle4;
        private string Title;
        private string UserName;
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.IBNo = new Dalratra.Controls.XtraControls.XtrRibbon.ImageButton();
            this.IBMax = new Dalratra.Controls.XtraControls.XtrRibbon.ImageButton();
            this.IBMin = new Dalratra.Controls.XtraControls.XtrRibbon.ImageButton();
            this.myNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.Errp.BeginInit();
            this.IBNo.BeginInit();
            this.IBMax.BeginInit();
            this.IBMin.BeginInit();
            this.SuspendLayout();
            // 
            // IBNo
            // 
            this.IBNo.BackColor = System.Drawing.Color.Transparent;
            this.IBNo.ButtonColor = System.Drawing.Color.Transparent;
            this.IBNo.BackgroundImage = global::Dalratra.Properties.Resources.Pic052;
            this.IBNo.Location = new System.Drawing.Point(12, 100);
            this.IBNo.Name = "IBNo";
            this.IBNo.Size = new System.Drawing.Size(68, 68);
            this.IBNo.TabIndex = 1;
            this.IBNo.TabStop = false;
            this.IBNo.Click += new System.EventHandler(this.IBSQ_Click);
            // 
            // IBMax
            // 
            this.IBMax.BackColor = System.Drawing.Color.Transparent;
            this.IBMax.ButtonColor = System.Drawing.Color.Transparent;
            this.IBMax.BackgroundImage = global::Dalratra.Properties.Resources.Pic051;
            this.IBMax.Location = new System.Drawing.Point(94, 100);
            this.IBMax.Name = "IBMax";
            this.IBMax.Size = new System.Drawing.Size(68, 68);
            this.IBMax.TabIndex = 1;
            this.IBMax.TabStop = false;
            this.IBMax.Click += new System.EventHandler(this.IBMin_Click);
            // 
            // IBMin
            // 
            this.IBMin.BackColor = System.Drawing.Color.Transparent;
            this.IBMin.ButtonColor = System.Drawing.Color.Transparent;
            this.IBMin.BackgroundImage = global::Dalratra.Properties.Resources.Pic050;
            this.IBMin.Location = new System.Drawing.Point(176, 100);
            this.IBMin.Name = "IBMin";
            this.IBMin.Size = new System.Drawing.Size(68, 68);
            this.IBMin.TabIndex = 1;
            this.IBMin.TabStop = false;
            this.IBMin.Click += new System.EventHandler(this.IBNo_Click);
            // 
            // myNotifyIcon
            // 
            this.myNotifyIcon.Text = "هل تريد إغلاق البرنامج";
            this.myNotifyIcon.Visible = true;
            // 
            // LockWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(64, 0, 0);
            this.ClientSize = new System.Drawing.Size(257, 180);
            this.Controls.Add(this.IBNo);
            this.Controls.Add(this.IBMin);
            this.Controls.Add(this.IBMax);
            this.Font = new System.Drawing.Font("Cairo", 8.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LockWindow";
            this.ShowInTaskbar = true;
            this.Text = "LockWindow";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.FromArgb(64, 0, 0);
            this.Errp.EndInit();
            this.IBNo.EndInit();
            this.IBMax.EndInit();
            this.IBMin.EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        public LockWindow()
        {
            components = null;
            LetClose = false;
            mColor = Color.Transparent;
            OldState = FormWindowState.Normal;
            Style = new StringFormat();
            Font4 = null;
            Font3 = null;
            Rectangle1 = new RectangleF( 0, 0, 0, 0 );
            Rectangle2 = new RectangleF( 0, 0, 0, 0 );
            Rectangle3 = new Rectangle( 0, 0, 0, 0 );
            Rectangle4 = new Rectangle( 0, 0, 0, 0 );
            Title = "";
            UserName = "";
            InitializeComponent();
        }
        private void SetValues()
        {
            AutoSetColor = false;
            mColor = DatabaseProperties.CurrentUserColor;
            // ToArgb compares only the colour values, so any fully transparent user colour falls
            // back to the style colour whatever its name.
            if( mColor.ToArgb() == Color.Transparent.ToArgb() )
                mColor = Dalratra.Classes.ProgramProperties.StyleFormColor;
            // On a 257 by 180 form this gives a fill of (1,1,253,176) inside a border of
            // (0,0,255,178).
            Rectangle3 = new Rectangle( 1, 1, this.Width - 4, this.Height - 4 );
            Rectangle4 = new Rectangle( 0, 0, this.Width - 2, this.Height - 2 );
            Title = Dalratra.Classes.ProgramLanguage.Term( "نظام النسخة الاحتياطية" );
            UserName = DatabaseProperties.CurrentUserName;
            Font4 = new Font( this.Font.FontFamily, 16 );
            Font3 = new Font( this.Font.FontFamily, 20 );
            Rectangle1 = new RectangleF( 0, 5, this.Width, 30 );
            Rectangle2 = new RectangleF( 0, 38, this.Width, 35 );
            Style.Alignment = StringAlignment.Center;
            Style.LineAlignment = StringAlignment.Center;
            string tipText = ProgramEntry.MainForm.Text + " - " + UserName + " ";
            // Cuts the tooltip to its first 63 characters, so a 70-character text keeps only 63.
            myNotifyIcon.Text = tipText.Length > 63 ? tipText.Substring( 0, 63 ) : tipText;
            switch( Dalratra.Classes.Statics.ProgramType )
            {
                case TypeProgram.Xtra:
                    myNotifyIcon.Icon = ProgramIcons.Xtra;
                    break;
                case TypeProgram.Mini_Xtra:
                    myNotifyIcon.Icon = Properties.Resources.XtraMini;
                    break;
                case TypeProgram.GarlaTro_Mini:
                    myNotifyIcon.Icon = Properties.Resources.Icon05;
                    break;
                case TypeProgram.Qawi:
                    myNotifyIcon.Icon = Properties.Resources.Icon06;
                    break;
                default:
                    myNotifyIcon.Icon = Properties.Resources.Icon03;
                    break;
            }
            // Overrides the designer's Visible = true, so the icon stays hidden until IBSQ_Click
            // shows it.
            myNotifyIcon.Visible = false;
            myNotifyIcon.DoubleClick += new EventHandler( myNotifyIcon_DoubleClick );
        }
        private void myNotifyIcon_DoubleClick( object sender, EventArgs e )
        {
            ShowMe();
        }
        private void ShowMe()
        {
            WindowState = FormWindowState.Normal;
            myNotifyIcon.Visible = false;
            ShowInTaskbar = true;
        }
        public void LockAll()
        {
            SetValues();
            // The state has to be saved before the main form is minimized, or the unlock would
            // restore Minimized.
            OldState = ProgramEntry.MainForm.WindowState;
            ProgramEntry.MainForm.WindowState = FormWindowState.Minimized;
            ProgramEntry.MainForm.ShowInTaskbar = false;
            // SetValues runs first so the painting fields and the tray icon are ready before the
            // window appears.
            ShowMeAsDialog();
        }
        protected override void OnFormClosing( FormClosingEventArgs e )
        {
            if( !LetClose )
                e.Cancel = true;
            else
            {
                base.OnFormClosing( e );
            }
        }
        protected override void OnPaint( PaintEventArgs e )
        {
            // Area outside the rounded fill keeps BackColor, which equals TransparencyKey, so the
            // corners show through.
            MiGraphics.FillRoundRectangle( Rectangle3, e.Graphics, mColor, mColor, 20 );
            MiGraphics.DrawRoundRectangle( Rectangle4, e.Graphics, ProgramProperties.BorderColors, 25, 3 );
            e.Graphics.DrawString( Title, Font4, Brushes.Black, Rectangle1, Style );
            e.Graphics.DrawString( UserName, Font3, Brushes.Black, Rectangle2, Style );
            base.OnPaint( e );
        }
        /// <summary>
        /// IBMin's Click is wired to this handler, and it opens the login form with the user name
        /// locked.
        /// </summary>
        private void IBNo_Click( object sender, EventArgs e )
        {
            FrmLogIn frmLogIn = new FrmLogIn();
            // TopMost is turned off so the login form can sit above this window, and it is set
            // back afterwards whatever the result.
            TopMost = false;
            frmLogIn.TxUserName.Enabled = false;
            string retVal = frmLogIn.OpendByUser( DatabaseProperties.DatabaseName, UserName );
            // Unlocks only when the returned string is longer than 10 characters, so an empty
            // result keeps the lock.
            if( retVal.Length > 10 )
            {
                // LetClose must be set before Close, or OnFormClosing would cancel the close.
                LetClose = true;
                ProgramEntry.MainForm.Visible = true;
                ProgramEntry.MainForm.ShowInTaskbar = true;
                ProgramEntry.MainForm.WindowState = OldState;
                Close();
            }
            TopMost = true;
        }
        /// <summary>
        /// IBMax's Click is wired to this handler, and it only minimizes the window.
        /// </summary>
        private void IBMin_Click( object sender, EventArgs e )
        {
            WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// IBNo's Click is wired to this handler, and it moves the window from the taskbar to the
        /// tray icon with a two-second balloon.
        /// </summary>
        private void IBSQ_Click( object sender, EventArgs e )
        {
            WindowState = FormWindowState.Minimized;
            myNotifyIcon.Visible = true;
            ShowInTaskbar = false;
            myNotifyIcon.ShowBalloonTip( 2000, Dalratra.Classes.ProgramLanguage.Term( "نظام النسخة الاحتياطية" ), myNotifyIcon.Text, ToolTipIcon.Info );
        }
    }
}
