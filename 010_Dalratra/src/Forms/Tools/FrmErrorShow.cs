/*
 * Shows a list of styled error messages in a read-only rich text box and can send the combined
 * text to a SQL Server table. Callers add entries through AddText before the form loads. On
 * FormLoaded the entries are joined into one text and each range gets its own font, color and
 * alignment. Sending is a timer-driven step machine: the button click sets sendStep to 0, then
 * each tick opens the connection, runs the insert, then disposes it, while lblStatus reports each
 * step. Any exception stops the timer, resets the step and re-enables the send button.
 */
namespace Dalratra.Forms.Tools
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Sql;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    using Dalratra.Classes;
    using Dalratra.Controls.Forms;
    using Dalratra.Controls.Ribbon;
    using Dalratra.Controls.DalratraControls.XtrRibbon;

    public class FrmErrorShow : XtrForm
    {
        /// <summary>
        /// Entries in display order; AddText appends to it and FrmErrorShow_FormLoaded reads it
        /// once to build and style the text.
        /// </summary>
        public List<ErrText> Lst;
        /// <summary>
        /// -1 means idle; 0, 1 and 2 are the open, insert and close steps run by successive timer
        /// ticks.
        /// </summary>
        private int sendStep;
        /// <summary>
        /// Kept in a field so the connection opened on one tick is used on the next tick and
        /// disposed on the one after.
        /// </summary>
        private SqlConnection connection;
        private IContainer components;
        private RichTextBox rch;
        private Timer tmrSend;
        private XtrButton cmdClose;
        private ObdavoLabel lblStatus;
        private XtrButton cmdSendAndClose;
        private XtrButton cmdEmpty;

        public FrmErrorShow()
        {
            this.sendStep = -1;
            this.components = null;
            this.InitializeComponent();
            TextAndUnicode.SetRtlText(this.rch, false);
            DoubleBufferedButton.SetButtonAttr(this.cmdClose, ProgramResource.BtCancel);
            DoubleBufferedButton.SetButtonAttr(this.cmdSendAndClose, ProgramResource.ICON06);
            // The list is created here, so AddText can be called any time after construction and
            // before the form loads.
            this.Lst = new List<ErrText>();
        }

        private static string GetConnectionString()
        {
            // The error server: the app setting ErrorServer of the program's .config, else the address the program was built for.
            return "Data Source=" + (System.Configuration.ConfigurationManager.AppSettings["ErrorServer"] ?? "203.0.113.10") + ";Initial Catalog=YOUR_DATABASE;User ID=YOUR_USER;Password=YOUR_PASSWORD";
        }

        private void FrmErrorShow_FormLoaded(object sender, EventArgs e)
        {
            this.rch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            using (List<ErrText>.Enumerator enumerator = this.Lst.GetEnumerator())
            {
                // Builds the full text first so the second pass can select each entry by a running
                // character offset in the same list order.
                while (enumerator.MoveNext())
                {
                    ErrText text;
                    text = enumerator.Current;
                    this.rch.Text = this.rch.Text + text.Text;
                }
            }
            int num = 0;
            using (List<ErrText>.Enumerator enumerator2 = this.Lst.GetEnumerator())
            {
                while (enumerator2.MoveNext())
                {
                    ErrText text;
                    text = enumerator2.Current;
                    // A failed selection or styling step leaves that entry with the box's default
                    // look, and the loop still moves on to the next entry.
                    try
                    {
                        if ((num + text.Text.Length) > this.rch.Text.Length)
                        {
                            num = (this.rch.Text.Length - text.Text.Length) + 3;
                        }
                        this.rch.Select(num, text.Text.Length);
                        this.rch.SelectionFont = text.Font;
                        this.rch.SelectionColor = text.Color;
                        this.rch.SelectionAlignment = text.TextAlignment;
                    }
                    catch
                    {
                    }
                    // The start advances by the entry length, so a 12-character
                    // entry moves it by 12.
                    num += text.Text.Length;
                }
            }
            // Clears the last entry's selection and puts the caret at the start of the text.
            this.rch.Select(0, 0);
        }

        public void AddText(string Tx)
        {
            this.AddText(Tx, System.Drawing.SystemColors.HotTrack);
        }

        public void AddText(string Tx, Color Clr)
        {
            this.AddText(Tx, Clr, this.rch.Font.Size, HorizontalAlignment.Left);
        }

        /// <summary>
        /// Each entry gets its own Font object, built from the box's font family with the given
        /// size.
        /// </summary>
        public void AddText(string Tx, Color Clr, float Fsz, HorizontalAlignment Almnt)
        {
            FontStyle regular = FontStyle.Regular;
            // The style follows the color: red gives bold, HotTrack gives bold, italic and
            // underline, and any other color gives regular.
            if (Clr == Color.Red)
            {
                regular = FontStyle.Bold;
            }
            else if (Clr == System.Drawing.SystemColors.HotTrack)
            {
                regular = (FontStyle.Bold | FontStyle.Italic) | FontStyle.Underline;
            }
            // A newline is appended, so "abc" is stored as 4 characters and each entry starts on
            // its own line.
            this.Lst.Add(new ErrText(Clr, new Font(this.rch.Font.FontFamily, Fsz, regular), Tx + "\n", Almnt));
        }

        private void HighlightHeader(object sender, EventArgs e)
        {
            this.rch.SelectionStart = 0;
            this.rch.SelectionLength = 27;
            this.rch.SelectionColor = Color.Red;
        }

        private void tmrSend_Tick(object sender, EventArgs e)
        {
            try
            {
                switch (this.sendStep)
                {
                    case -1:
                        this.lblStatus.Text = ProgramLanguage.Term("SendTerr1");
                        break;

                    // Open runs synchronously inside the tick, and a failure goes to the catch
                    // below.
                    case 0:
                        this.lblStatus.Text = ProgramLanguage.Term("SendTerr5");
                        this.connection = new SqlConnection(GetConnectionString());
                        this.connection.Open();
                        break;

                    case 1:
                        // Returning here skips the increment at the end, so step 1 runs again on
                        // the next tick.
                        if (this.connection == null)
                        {
                            return;
                        }
                        if (this.connection.State != ConnectionState.Open)
                        {
                            return;
                        }
                        this.lblStatus.Text = ProgramLanguage.Term("SendTerr6");
                        string cmdText = "insert into User_Error(ProgramName, UserEmail, ErrorText) values(@ProgramName, @UserEmail, @ErrorText)";
                        SqlCommand command = new SqlCommand(cmdText, this.connection);
                        // Null values are sent as DBNull so the parameters still carry a SQL type.
                        command.Parameters.AddWithValue("@ProgramName", (object)ProgramProperties.ProgamName ?? DBNull.Value);
                        command.Parameters.AddWithValue("@UserEmail", (object)Launcher.ProgramEntry.MainForm.UserEmail.Text ?? DBNull.Value);
                        command.Parameters.AddWithValue("@ErrorText", (object)this.rch.Text ?? DBNull.Value);
                        command.ExecuteNonQuery();
                        break;

                    case 2:
                        this.lblStatus.Text = ProgramLanguage.Term("SendTerr7");
                        this.connection.Dispose();
                        this.connection = null;
                        // Stops further ticks once the text has been sent and the connection
                        // released.
                        this.tmrSend.Enabled = false;
                        this.sendStep = -1;
                        break;
                }
            }
            catch (Exception)
            {
                // On any failure the exchange ends: the timer stops, the connection is released
                // and the user can press send again.
                this.sendStep = -1;
                this.tmrSend.Enabled = false;
                this.lblStatus.Text = ProgramLanguage.Term("SendTerr8");
                if (this.connection != null)
                {
                    this.connection.Dispose();
                    this.connection = null;
                }
                this.cmdSendAndClose.Enabled = true;
                return;
            }
            // Moves to the next step; after case 2 sets -1 this leaves 0 while the timer is
            // stopped.
            this.sendStep++;
        }

        private void cmdSendAndClose_Click(object sender, EventArgs e)
        {
            this.lblStatus.Text = ProgramLanguage.Term("SendTerr1");
            // The first step runs on the first tick, one timer interval after the click, not right
            // away.
            this.sendStep = 0;
            this.cmdSendAndClose.Enabled = false;
            this.tmrSend.Enabled = true;
        }

        private void cmdEmpty_Click(object sender, EventArgs e)
        {
            // The form closes first, then the delete statement runs through DatabaseVoids.
            this.Close();
            DatabaseVoids.RunCommand("Delete From Control_DatabaseErrors");
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components are disposed when called from Dispose(); base.Dispose runs
            // in both cases.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. cmdClose is the CancelButton, so Esc closes the form. tmrSend ticks
        /// every 5000 ms and drives the send steps.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.rch = new RichTextBox();
            this.cmdClose = new XtrButton();
            this.lblStatus = new ObdavoLabel();
            this.tmrSend = new Timer(this.components);
            this.cmdSendAndClose = new XtrButton();
            this.cmdEmpty = new XtrButton();
            ((ISupportInitialize)this.Errp).BeginInit();
            base.SuspendLayout();
            this.rch.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rch.BorderStyle = BorderStyle.None;
            this.rch.Font = new Font("Tahoma", 10f);
            this.rch.Location = new System.Drawing.Point(5, 0x1f);
            this.rch.Name = "rch";
            this.rch.ReadOnly = true;
            this.rch.Size = new Size(0x254, 0x12a);
            this.rch.TabIndex = 14;
            this.rch.Text = "";
            this.cmdClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdClose.DialogResult = DialogResult.Cancel;
            this.cmdClose.ImageAlign = ContentAlignment.MiddleLeft;
            this.cmdClose.Location = new System.Drawing.Point(0x1e9, 0x14e);
            this.cmdClose.MyCommand = FormCommand.CloseForm;
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new Size(0x6b, 30);
            this.cmdClose.TabIndex = 15;
            this.cmdClose.Tag = "";
            this.cmdClose.Text = "";
            this.cmdClose.Word = "";
            this.lblStatus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblStatus.Font = new Font("Tahoma", 10f);
            this.lblStatus.Location = new System.Drawing.Point(5, 4);
            this.lblStatus.Name = "obdavoLabel1";
            this.lblStatus.Size = new Size(0x254, 0x15);
            this.lblStatus.TabIndex = 0x10;
            this.lblStatus.Tag = "";
            this.lblStatus.Text = "";
            this.lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            this.lblStatus.Word = "";
            this.tmrSend.Interval = 0x1388;
            this.tmrSend.Tick += new EventHandler(this.tmrSend_Tick);
            this.cmdSendAndClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdSendAndClose.ImageAlign = ContentAlignment.MiddleLeft;
            this.cmdSendAndClose.Location = new System.Drawing.Point(0xa7, 0x14e);
            this.cmdSendAndClose.MyCommand = FormCommand.None;
            this.cmdSendAndClose.Name = "cmdSendAndClose";
            this.cmdSendAndClose.Size = new Size(0x135, 30);
            this.cmdSendAndClose.TabIndex = 0x11;
            this.cmdSendAndClose.Tag = "";
            this.cmdSendAndClose.Text = "ارسال تقریر ابتلا و بستن پنجره خطا";
            this.cmdSendAndClose.Word = "ارسال تقریر ابتلا و بستن پنجره خطا";
            this.cmdSendAndClose.Click += new EventHandler(this.cmdSendAndClose_Click);
            this.cmdEmpty.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdEmpty.Location = new System.Drawing.Point(0x19, 0x14e);
            this.cmdEmpty.MyCommand = FormCommand.None;
            this.cmdEmpty.Name = "cmdEmpty";
            this.cmdEmpty.Size = new Size(0x81, 30);
            this.cmdEmpty.TabIndex = 0x12;
            this.cmdEmpty.Tag = "";
            this.cmdEmpty.Text = "اجرای دستور زیر";
            this.cmdEmpty.UseFormStyle = false;
            this.cmdEmpty.Word = "اجرای دستور زیر";
            this.cmdEmpty.Click += new EventHandler(this.cmdEmpty_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.cmdClose;
            base.ClientSize = new Size(0x25d, 0x175);
            this.Controls.Add(this.cmdEmpty);
            this.Controls.Add(this.cmdSendAndClose);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.rch);
            this.Font = new Font("Tahoma", 8.5f);
            this.GlobalWord = "خطاهای برنامه";
            this.Text = "گزارش خطاها";
            this.Word = "گزارش خطاها";
            this.FormLoaded += new EventHandler(this.FrmErrorShow_FormLoaded);
            ((ISupportInitialize)this.Errp).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
