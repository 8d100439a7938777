/*
 * Shows a small borderless, always-on-top pop-up that opens each phone-line device from the
 * hardware list, one device per two-second timer tick, and then listens for calls on the devices
 * that report ready. When a caller's number arrives, it is looked up in the agent cards by phone,
 * fax or info3. The caller and any matched card title are painted in the form's two text lines,
 * and a row is inserted at the top of the call grid. The last number and matched card code are
 * kept in _CommandInfo, which the two action buttons use to open the agent card form or a new POS
 * record for that caller. ShowMe starts the cycle, and closing the form stops the timer and closes
 * every opened phone control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using Dalratra.Classes;
using Dalratra.Controls.Forms.FormRelatedControls;
using Dalratra.Controls.XtraControls.XtrGrid;
using TenTec.Windows.iGridLib;
using Dalratra.Forms;
using Launcher;
namespace Dalratra.Controls.Forms
{

    public class FrmPhoneCallSensor : EmptyMovingForm
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool IsShowMarquee { get; set; }

        public FrmPhoneCallSensor()
            : base()
        {
            InitializeComponent();
        }
        #region Paint
        private bool Paint;
        private Color mColor = Color.White;
        private FormWindowState ffState;
        private StringFormat mStringFormat = new StringFormat();
        private Font font1, font2;
        private RectangleF mRize1, mRize2;
        private Rectangle blrBordr, brdr;
        private string sch1 = "", sch2 = "";
        /// <summary>
        /// Sets the fill colour, borders, fonts and text boxes used by OnPaint. If the user's
        /// colour is white, the program style colour is used instead. The rectangles are built from
        /// the Width and Height at the moment ShowMe runs, and a later width change in
        /// ButtonsIsVisible does not rebuild them.
        /// </summary>
        private void ApplyPaint()
        {
            AutoSetColor = false;
            mColor = DatabaseProperties.CurrentUserColor;
            if (mColor.ToArgb() == Color.White.ToArgb()) mColor = ProgramProperties.StyleFormColor;
            blrBordr = new Rectangle(1, 1, Width - 4, Height - 4);
            brdr = new Rectangle(0, 0, Width - 2, Height - 2);
            sch1 = ProgramLanguage.Term("Phone_Call");
            font1 = new Font(this.Font.Name, 16);
            font2 = new Font(this.Font.Name, 20);
            mRize1 = new RectangleF(0, 10, Width, 30);
            mRize2 = new RectangleF(0, 45, Width, 60);
            mStringFormat.Alignment = StringAlignment.Center;
            mStringFormat.LineAlignment = StringAlignment.Center;
        }
        /// <summary>
        /// Pins the form to the bottom edge of the screen: bottom-right for right-to-left layouts
        /// and bottom-left otherwise.
        /// </summary>
        private void SetMyBounds()
        {
            Rectangle SD = SystemTools.GetScreenSize();
            if (ProgramProperties.RightToLeft == RightToLeft.Yes)
                this.Location = new Point(SD.Width - this.Width, SD.Height - this.Height);
            else this.Location = new Point(0, SD.Height - this.Height);
        }
        #endregion
        /// <summary>
        /// The order matters. Paint data is built before the form is shown, and the window can only
        /// be placed after ShowMe(owner) has run. The device list must be loaded before
        /// CheckingInternet, because that method reads its count.
        /// </summary>
        public void ShowMe()
        {
            ApplyPaint();
            ffState = ProgramEntry.MainForm.WindowState;
            ShowMe(ProgramEntry.MainForm);
            SetMyBounds();
            mDMDevices = DefineHardware.GetDevices(DeviceType.PhoneLine);
            CheckingInternet();
        }
        #region Phone
        Timer mTimer;
        /// <summary>
        /// Starts the two-second timer that works through mDMDevices. When no devices exist, the
        /// first tick closes the form, so the "no device" message shown here stays visible for
        /// about two seconds.
        /// </summary>
        private void CheckingInternet()
        {
            mTimer = new Timer();
            mTimer.Interval = 2000;
            mTimer.Tick += new EventHandler(mTimer_Tick);
            mTimer.Start();
            if (mDMDevices.Count == 0) MessageFormActivity(DefUse.SDR_0030.Translate(this), DefUse.SDR_0031.Translate(this));
        }
        /// <summary>
        /// Translates both strings through Term into the top and bottom lines that OnPaint draws,
        /// then repaints at once.
        /// </summary>
        private void MessageFormActivity(string p, string p_3)
        {
            sch1 = Term(p);
            sch2 = Term(p_3);
            Refresh();
        }
        /// <summary>
        /// Index of the device handled by the next tick. Values past the device count drive the
        /// summary tick and the stop tick.
        /// </summary>
        int mCounter = 0;
        /// <summary>
        /// Guards against a tick starting while the previous one is still running, for example
        /// while a message refresh pumps events.
        /// </summary>
        bool execIng = false;
        /// <summary>
        /// Each tick does one step, so with 2 devices the ticks run like this: ticks 0 and 1 open
        /// the two devices, tick 2 (mCounter == 2) shows the summary, and tick 3 stops the timer.
        /// The form then stays open only if at least one device was ready. The whole cycle takes
        /// about eight seconds.
        /// </summary>
        private void mTimer_Tick(object sender, EventArgs e)
        {
            if (execIng) return;
            execIng = true;
            if (mDMDevices.Count == 0) { mTimer.Stop(); this.Close(); execIng = false; return; }
            if (mCounter < mDMDevices.Count)
            {
                MessageFormActivity(mDMDevices[mCounter].DeviceTypeName.IsEmpty(mDMDevices[mCounter].DeviceType.ToString()), "Use_Device");
                Dalratra.Controls.Forms.FormRelatedControls.PhoneControl Phone =
                    new PhoneControl(mDMDevices[mCounter].ConnectionTo);
                if (PhoneConnects == null) PhoneConnects = new List<PhoneControl>();
                // Only a ready device is added to the form and hooked to the call events. A device
                // that is not ready just gets an error line and is never kept or closed later.
                if (Phone.DeviceReady == true)
                {
                    if (PhoneConnects == null) PhoneConnects = new List<PhoneControl>();

                    this.Controls.Add(Phone); Phone.IncomingCall +=
                         new EventHandler(Phone_IncomingCall);
                    Phone.CallRecived += new CallRecivedEventHandler(Phone_CallRecived);
                    Phone.Text = mDMDevices[mCounter].DeviceTypeName.IsEmpty(mDMDevices[mCounter].DeviceType.ToString());
                    MessageFormActivity(Phone.Text, DefUse.SDR_0032.Translate(this));
                    PhoneConnects.Add(Phone);
                }
                else MessageFormActivity(mDMDevices[mCounter].DeviceTypeName.IsEmpty(mDMDevices[mCounter].DeviceType.ToString()),
                              "Open_Line_Error");
            }
            else if (mCounter == mDMDevices.Count)
            {
                // PhoneConnects is non-null here because the empty-list case already returned
                // earlier and the first device tick created the list.
                if (PhoneConnects.Count > 0) MessageFormActivity("", DefUse.SDR_0032.Translate(this));
                else
                {
                    MessageFormActivity(DefUse.SDR_0030.Translate(this), DefUse.SDR_0031.Translate(this));
                }
            }
            else
            {
                mTimer.Stop();
                if (PhoneConnects.Count > 0)
                {
                    MessageFormActivity("", "");
                }
                else this.Close();
            }
            mCounter++;
            execIng = false;
        }
        /// <summary>
        /// Handles a delivered caller number; an empty number is ignored.
        /// </summary>
        private void Phone_CallRecived(PhoneInfoEventArg e)
        {
            if (e.PhoneNumber.NoText()) return;
            if (WindowState != FormWindowState.Normal) WindowState = FormWindowState.Normal;
            // Single quotes are doubled because the number is placed directly inside quoted SQL
            // literals.
            string phoneNumber = e.PhoneNumber.Replace("'", "''");
            TBReader _TBReader = Functions.GetTBReader(@" SELECT  Agentscards.Code, Agentscards.CardTitle " +
                                                       @"     from agentscards " +
                                                       @"     WHERE  Agentscards.Phone = '" + phoneNumber + @"' OR "+
                                                       @"     Agentscards.Fax = '"+ phoneNumber + @"' OR "+
                                                       @"     Agentscards.info3 = '" + phoneNumber + @"' ", 
                                                                     DataAccessingType.Write);
            // Only the first matching card is used. Whether or not there is a match, Value1 holds
            // the raw number, and Value2 holds the card code or an empty string, which
            // btnAddNewCustomer_Click uses to choose between creating a card and opening one.
            if (_TBReader.Read())
            {
                _CommandInfo.Value1 = e.PhoneNumber;
                _CommandInfo.Value2 = _TBReader.GetString("Code");
                MessageFormActivity(e.Text, _TBReader.GetString("CardTitle").TryJoin(" - ", e.PhoneNumber));
                Phone_CallAgent(e.PhoneNumber, _TBReader.GetString("CardTitle"));
            }
            else
            {
                _CommandInfo.Value1 = e.PhoneNumber;
                _CommandInfo.Value2 = "";
                MessageFormActivity(e.Text, e.PhoneNumber);
                Phone_CallAgent(e.PhoneNumber, "");
            }
        }
        /// <summary>
        /// Brings the form back from minimized on ringing. The ringing text is shown only when the
        /// top line is empty, so it does not overwrite a message already on display.
        /// </summary>
        private void Phone_IncomingCall(object sender, EventArgs e)
        {
            if (WindowState != FormWindowState.Normal) WindowState = FormWindowState.Normal;
            if (sch1.NoText())
                MessageFormActivity(((Control)sender).Text, DefUse.SDR_0033.Translate(this));
        }
        #endregion
        #region Paint In Form
        /// <summary>
        /// Draws the rounded background in mColor with a silver outline, then centres sch1 in the
        /// top band and sch2 in the larger band below it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            MiGraphics.FillRoundRectangle(blrBordr, e.Graphics, mColor, mColor, 20);
            MiGraphics.DrawRoundRectangle(brdr, e.Graphics, Color.Silver, 25, 3);
            e.Graphics.DrawString(sch1, font1,
                Brushes.Blue, mRize1, mStringFormat);
            e.Graphics.DrawString(sch2, font2,
                Brushes.DarkBlue, mRize2, mStringFormat);
            base.OnPaint(e);
        }
        /// <summary>
        /// Wired to BtnClose in InitializeComponent, so that button minimizes the form rather than
        /// closing it.
        /// </summary>
        private void Minimized_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// Wired to BtnNew in InitializeComponent.
        /// </summary>
        private void Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// The column keys added here must match the keys that Phone_CallAgent writes to. The Amnt
        /// column holds the call time.
        /// </summary>
        private void FrmMessageActivity_FormLoaded(object sender, EventArgs e)
        {
            this.Icon = Classes.Functions.ImageToIcon(Dalratra.Properties.Resources.Pic108);
            gridBalance.Cols.Add(DatabaseResources.Code, Term(DatabaseResources.Code), 100);
            gridBalance.Cols.Add(DatabaseResources.Amnt, Term(DatabaseResources.Amnt), 100);
            gridBalance.Cols.Add("CardTitle", Term("Agent_Name"), 100);
        }
        /// <summary>
        /// Stops the device cycle and closes each phone control that was opened, so the lines are
        /// released with the form.
        /// </summary>
        private void FrmMessageActivity_FormClosed(object sender, FormClosedEventArgs e)
        {
            mTimer.Stop();
            if (PhoneConnects != null)
            {
                foreach (PhoneControl Con in PhoneConnects)
                    Con.Close();
            }
        }
        #endregion
        #region Data Entry

        /// <summary>
        /// التوجه إلى شاشة تسجيل العملاء إضافة أو استدعاء
        /// </summary>
        private
            void
            btnAddNewCustomer_Click(object sender, EventArgs e)
        {
            // With no matched card code, a new agent card form is opened and the caller's number
            // is preset as the phone value and its default. Otherwise the existing card is opened
            // by its code.
            if (_CommandInfo.Value2.NoText())
            {
                object aFirmData = DatabaseVoids.RunCommand(
                                                            ICardType.AgentsCards,"");
                if (aFirmData is Dalratra.Forms.DataEntry.Warehouses.AgentsCards)
                {
                    Dalratra.Forms.DataEntry.Warehouses.AgentsCards iForm = (Dalratra.Forms.DataEntry.Warehouses.AgentsCards)aFirmData;
                    iForm.TxPhone.Text = iForm.TxPhone.DefaultText = _CommandInfo.Value1;
                }
            }
            else
            {
                // Open          
                object aFirmData = DatabaseVoids.RunCommand(
                                                           ICardType.AgentsCards, _CommandInfo.Value2);
            }
        }
        /// <summary>
        /// Inserts at row 0 so the newest call is always at the top, recording the number, the
        /// current time in the program's time format, and the card title, which may be empty.
        /// </summary>
        private
            void Phone_CallAgent(string phone, string text)
        {
            // Grid
            iGRow row = gridBalance.Rows.Insert(0);
            row.Cells[DatabaseResources.Code].Value = phone;
            iGCell Cell46 = row.Cells[DatabaseResources.Amnt];
            Cell46.Value = DateTime.Now.ToString(Dalratra.DatabaseProperties.TimeFormat);
            row.Cells["CardTitle"].Value = text;
        }
        /// <summary>
        /// Does nothing when the user has no POS. Otherwise it opens the POS form, clears its
        /// pending-change flag, moves to a new record and presets the agent and notes (the caller's
        /// number), including their defaults.
        /// </summary>
        private 
            void btnHashingAgent_Click(object sender, EventArgs e)
        {
            if (Classes.Statics.UserPOS.NoText()) return;
            object aData = DatabaseVoids.RunCommand(Dalratra.Controls.Ribbon.CommandType.POS,
                                                Dalratra.Classes.Statics.UserPOS, "");
            if (aData is Dalratra.Forms.DataEntry.Warehouses.POS)
            {
                Dalratra.Forms.DataEntry.Warehouses.POS iForm = (Dalratra.Forms.DataEntry.Warehouses.POS)aData;
                iForm.SetPendingChange(false);
                Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.GotoRecord(FormCommand.RecordNew, iForm);
                iForm.SrhAgent.Value = iForm.SrhAgent.DefaultValue = _CommandInfo.Value2;
                iForm.TxNotes.Text = iForm.TxNotes.DefaultText = _CommandInfo.Value1;
                // The handler clears those defaults once the POS form raises DataRecordNew, so
                // later records in that form are not prefilled with this caller.
                iForm.DataRecordNew += iForm_DataRecordNew;
            }
        }

        private void iForm_DataRecordNew(object sender, EventArgs e)
        {
            Dalratra.Forms.DataEntry.Warehouses.POS Pos = (Dalratra.Forms.DataEntry.Warehouses.POS)sender;
                Pos.SrhAgent.DefaultValue = "";
                Pos.TxNotes.DefaultText = "";
        }

        #endregion
        #region Ctrl Buttons
        /// <summary>
        /// Backing field for ButtonsIsVisible. It starts false, which matches the collapsed width
        /// and the Pic109 pin image set by the designer.
        /// </summary>
        bool fButtonsIsVisible;
        /// <summary>
        /// Switches the form between 400 and 190 pixels wide and swaps the pin image. On widening,
        /// if the bottom would fall past the screen, the form is moved up. For example, with Top
        /// 700, Height 190 and a screen height of 768, the bottom is 890, so Top becomes 578.
        /// </summary>
        bool ButtonsIsVisible
        {
            get { return fButtonsIsVisible; }
            set
            {
                fButtonsIsVisible = value;
                if (fButtonsIsVisible == true)
                {
                    Width = 400;
                    BtnPin.Image = Dalratra.Properties.Resources.Pic111;
                    var Xst = this.Height + this.Top;
                    Rectangle SD = SystemTools.GetScreenSize();
                    if (Xst > SD.Height)
                    {
                        Top = SD.Height - this.Height;
                    }
                }
                else
                {
                    Width = 190;
                    BtnPin.Image = Dalratra.Properties.Resources.Pic109;
                }
            }
        }
        private void BtnPin_Click(object sender, EventArgs e)
        {
            ButtonsIsVisible = !ButtonsIsVisible;
        }
        #endregion
        /// <summary>
        /// Phone controls that reported ready. The list is created on the first device tick and
        /// read on later ticks and on close.
        /// </summary>
        private List<Dalratra.Controls.Forms.FormRelatedControls.PhoneControl> PhoneConnects;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BtnPin = new Dalratra.Controls.XtraControls.XtrRibbon.ImageButton();
            this.btnAddNewCustomer = new Dalratra.Controls.XtraControls.XtrRibbon.ImageButton();
            this.btnHashingAgent = new Dalratra.Controls.XtraControls.XtrRibbon.ImageButton();
            this.BtnNew = new Dalratra.Controls.XtraControls.XtrRibbon.ImageButton();
            this.BtnClose = new Dalratra.Controls.XtraControls.XtrRibbon.ImageButton();
            this.gridBalance = new Dalratra.Controls.XtraControls.XtrGrid.xGrid();
            this.iGCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGCellStyle2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnPin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddNewCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHashingAgent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBalance)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnPin
            // 
            this.BtnPin.BackColor = System.Drawing.Color.White;
            this.BtnPin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnPin.Image = global::Dalratra.Properties.Resources.Pic109;
            this.BtnPin.Location = new System.Drawing.Point(12, 110);
            this.BtnPin.Name = "BtnPin";
            this.BtnPin.Size = new System.Drawing.Size(68, 68);
            this.BtnPin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.BtnPin.TabIndex = 1;
            this.BtnPin.TabStop = false;
            this.BtnPin.Click += new System.EventHandler(this.BtnPin_Click);
            // 
            // btnAddNewCustomer
            // 
            this.btnAddNewCustomer.BackColor = System.Drawing.Color.White;
            this.btnAddNewCustomer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddNewCustomer.Image = global::Dalratra.Properties.Resources.Pic043;
            this.btnAddNewCustomer.Location = new System.Drawing.Point(94, 110);
            this.btnAddNewCustomer.Name = "btnAddNewCustomer";
            this.btnAddNewCustomer.Size = new System.Drawing.Size(68, 68);
            this.btnAddNewCustomer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnAddNewCustomer.TabIndex = 1;
            this.btnAddNewCustomer.TabStop = false;
            this.btnAddNewCustomer.Click += new System.EventHandler(this.btnAddNewCustomer_Click);
            // 
            // btnHashingAgent
            // 
            this.btnHashingAgent.BackColor = System.Drawing.Color.White;
            this.btnHashingAgent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHashingAgent.Image = global::Dalratra.Properties.Resources.Bills;
            this.btnHashingAgent.Location = new System.Drawing.Point(176, 110);
            this.btnHashingAgent.Name = "btnHashingAgent";
            this.btnHashingAgent.Size = new System.Drawing.Size(68, 68);
            this.btnHashingAgent.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnHashingAgent.TabIndex = 1;
            this.btnHashingAgent.TabStop = false;
            this.btnHashingAgent.Click += new System.EventHandler(this.btnHashingAgent_Click);
            // 
            // BtnNew
            // 
            this.BtnNew.BackColor = System.Drawing.Color.White;
            this.BtnNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnNew.Image = global::Dalratra.Properties.Resources.Pic110;
            this.BtnNew.Location = new System.Drawing.Point(210, 12);
            this.BtnNew.Name = "BtnNew";
            this.BtnNew.Size = new System.Drawing.Size(36, 36);
            this.BtnNew.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.BtnNew.TabIndex = 1;
            this.BtnNew.TabStop = false;
            this.BtnNew.Click += new System.EventHandler(this.Close_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.BackColor = System.Drawing.Color.White;
            this.BtnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnClose.Image = global::Dalratra.Properties.Resources.Pic051;
            this.BtnClose.Location = new System.Drawing.Point(12, 12);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(36, 36);
            this.BtnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.BtnClose.TabIndex = 1;
            this.BtnClose.TabStop = false;
            this.BtnClose.Click += new System.EventHandler(this.Minimized_Click);
            // 
            // gridBalance
            // 
            this.gridBalance.AllowUserToSortData = true;
            this.gridBalance.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Fixed3D;
            this.gridBalance.DefaultCol.CellStyle = this.iGCellStyle1;
            this.gridBalance.DefaultCol.ColHdrStyle = this.iGColHdrStyle1;
            this.gridBalance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.gridBalance.Header.Height = 20;
            this.gridBalance.Location = new System.Drawing.Point(2, 192);
            this.gridBalance.Name = "gridBalance";
            this.gridBalance.RowTextCol.CellStyle = this.iGCellStyle2;
            this.gridBalance.Size = new System.Drawing.Size(253, 206);
            this.gridBalance.TabIndex = 2;
            this.gridBalance.TreeCol = null;
            this.gridBalance.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.gridBalance.UseProgramStyle = true;
            this.gridBalance.WindowKey = "";
            this.gridBalance.Word = "";
            // 
            // FrmPhoneCallSensor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))); 
            this.ClientSize = new System.Drawing.Size(257, 190);
            this.Controls.Add(this.gridBalance);
            this.Controls.Add(this.BtnPin);
            this.Controls.Add(this.btnHashingAgent);
            this.Controls.Add(this.BtnNew);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.btnAddNewCustomer);
            this.Font = new System.Drawing.Font("Arial", 8.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IsShowMarquee = false;
            this.MaximizeBox = false;
            this.Name = "FrmPhoneCallSensor";
            this.RightToLeftLayout = true;
            this.Text = "Phone_Call";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMessageActivity_FormClosed);
            this.FormLoaded += new System.EventHandler(this.FrmMessageActivity_FormLoaded);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnPin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddNewCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHashingAgent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBalance)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Dalratra.Controls.XtraControls.XtrRibbon.ImageButton BtnPin;
        private Dalratra.Controls.XtraControls.XtrRibbon.ImageButton btnAddNewCustomer;
        private Dalratra.Controls.XtraControls.XtrRibbon.ImageButton btnHashingAgent;
        private Dalratra.Controls.XtraControls.XtrRibbon.ImageButton BtnNew;
        private Dalratra.Controls.XtraControls.XtrRibbon.ImageButton BtnClose;
        private Dalratra.Controls.XtraControls.XtrGrid.xGrid gridBalance;
        private iGCellStyle iGCellStyle1;
        private iGColHdrStyle iGColHdrStyle1;
        private iGCellStyle iGCellStyle2;
        /// <summary>
        /// Phone-line devices loaded in ShowMe. mTimer_Tick walks through them by mCounter.
        /// </summary>
        List<DeviceInfo> mDMDevices;
        #region Reader
        /// <summary>
        /// Holds the last received caller number in Value1 and the matched agent card code in
        /// Value2. Both stay unset until the first call arrives.
        /// </summary>
        TowStringsValue _CommandInfo;
        private struct TowStringsValue
        {
            public string Value1, Value2;
        }
        #endregion
        private System.ComponentModel.IContainer components = null;

    }
}
