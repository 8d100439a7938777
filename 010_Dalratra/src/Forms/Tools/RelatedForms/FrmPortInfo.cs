/*
 * Provides a dialog for editing a serial port record (`SerialInfo`): port name, baud rate, data
 * bits, read/write timeout, parity, stop bits, plus any extra options the record carries.
 * `GetPort` is the entry point, and it must run before anything else. It keeps the record in
 * `nPrt`, fills the combos, copies the stored values over the defaults, adds one row per extra
 * option and shows the form. The click handler of `BtnCancel` checks the port name, writes every
 * control back into `nPrt`, rebuilds its extra options and sets `AcceptChanges`. Callers can read
 * `AcceptChanges` on the returned record to tell whether that write-back ran.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.IO.Ports;

using Dalratra.Controls; using Dalratra.Classes.Devices;

namespace Dalratra.Forms.Tools.RelatedForms
{
    /// <summary>
    /// سازنده فرم ویرایش پورت سریال
    /// </summary>
    public class FrmPortInfo : Dalratra.Controls.Forms.XtrForm
    {
        /// <summary>
        /// Record being edited. `GetPort` assigns it, and the click handler and
        /// `ExtraOptionsFromUi` write into it.
        /// </summary>
        public Dalratra.Classes.Devices.SerialInfo nPrt;
        /// <summary>
        /// Input controls created for extra options, in option order. It stays null when the record
        /// has no extra options, and `ExtraOptionsFromUi` checks for that.
        /// </summary>
        List<System.Windows.Forms.Control> Ctls;

        #region "سازنده و مخرب و افزودن عناصر"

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
            this.uiLabel1 = new Elegant.Ui.Label();
            this.CbPortName = new Dalratra.Controls.EnterDataDalratra.XtrComboBox();
            this.NBaudRate = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.NDataBits = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.uiLabel2 = new Elegant.Ui.Label();
            this.uiLabel3 = new Elegant.Ui.Label();
            this.uiLabel4 = new Elegant.Ui.Label();
            this.NumWriteIo = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.uiLabel5 = new Elegant.Ui.Label();
            this.CbParity = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.uiLabel6 = new Elegant.Ui.Label();
            this.CbStopBits = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.BtnCancel = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.BtnOk = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();

            this.uiLabel1.AutoSize = false;
            this.uiLabel1.Id = "Port";
            this.uiLabel1.Location = new Point(10, 10);
            this.uiLabel1.Name = "Port.Name1";
            this.uiLabel1.Size = new Size(90, 21);
            this.uiLabel1.TabIndex = 1;
            this.uiLabel1.Text = "Port";
            this.uiLabel1.TextAlign = ContentAlignment.MiddleLeft;
            
            this.CbPortName.DrawMode = DrawMode.Normal;
            this.CbPortName.DropDownResizable = false;
            this.CbPortName.FormatProvider = null;
            this.CbPortName.FormatString = "";
            this.CbPortName.FormattingEnabled = false;
            this.CbPortName.Id = "Port";
            this.CbPortName.Location = new Point(114, 70);
            this.CbPortName.Name = "PortName";
            this.CbPortName.Size = new Size(220, 21);
            this.CbPortName.Sorted = false;
            this.CbPortName.TabIndex = 3;
            this.CbPortName.TextEditorWidth = 201;
            this.CbPortName.Word = "";
            
            this.NBaudRate.AllowNegative = true;
            this.NBaudRate.AllowPart = true;
            this.NBaudRate.AutoNumber = false;
            this.NBaudRate.ClearOnNew = false;
            this.NBaudRate.DefaultValue = 0;
            this.NBaudRate.FormatCostom = "#,##0";
            this.NBaudRate.FormatType = IFormatetype.Custom;
            this.NBaudRate.Id = "NumWriteIo.Name1";
            this.NBaudRate.IsNeeded = false;
            this.NBaudRate.IsUnique = false;
            this.NBaudRate.KeyTip = "";
            this.NBaudRate.Location = new Point(114, 10);
            this.NBaudRate.MaxLength = 256;
            this.NBaudRate.Name = "BaudRate";
            this.NBaudRate.RelatedLabel = null;
            this.NBaudRate.ReserveWord = "";
            this.NBaudRate.SaveInField = "";
            this.NBaudRate.Size = new Size(220, 21);
            this.NBaudRate.TabIndex = 4;
            this.NBaudRate.Text = "NumWriteIo.NeedWarning";
            this.NBaudRate.TextEditorWidth = 214;
            this.NBaudRate.Value = 9600;
            this.NBaudRate.ValueEquation = "";
            this.NBaudRate.Word = "";
            
            this.NDataBits.AllowNegative = true;
            this.NDataBits.AllowPart = true;
            this.NDataBits.AutoNumber = false;
            this.NDataBits.ClearOnNew = false;
            this.NDataBits.DefaultValue = 0;
            this.NDataBits.FormatCostom = "#,##0";
            this.NDataBits.FormatType = IFormatetype.Custom;
            this.NDataBits.Id = "NumRead1.Name1";
            this.NDataBits.IsNeeded = false;
            this.NDataBits.IsUnique = false;
            this.NDataBits.KeyTip = "";
            this.NDataBits.Location = new Point(114, 40);
            this.NDataBits.MaxLength = 256;
            this.NDataBits.Name = "NumRead1.Name2";
            this.NDataBits.RelatedLabel = null;
            this.NDataBits.ReserveWord = "";
            this.NDataBits.SaveInField = "";
            this.NDataBits.Size = new Size(220, 21);
            this.NDataBits.TabIndex = 6;
            this.NDataBits.Text = "NumRead1.NeedWarning";
            this.NDataBits.TextEditorWidth = 214;
            this.NDataBits.Value = 8;
            this.NDataBits.ValueEquation = "";
            this.NDataBits.Word = "";
            
            this.uiLabel2.AutoSize = false;
            this.uiLabel2.Id = "NumWriteIo.Name2";
            this.uiLabel2.Location = new Point(10, 40);
            this.uiLabel2.Name = "NumRead1.Name1";
            this.uiLabel2.Size = new Size(90, 21);
            this.uiLabel2.TabIndex = 7;
            this.uiLabel2.Text = "NumWriteIo.Name2";
            this.uiLabel2.TextAlign = ContentAlignment.MiddleLeft;
            
            this.uiLabel3.AutoSize = false;
            this.uiLabel3.Id = "NumRead1.Name2";
            this.uiLabel3.Location = new Point(10, 70);
            this.uiLabel3.Name = "BaudRate";
            this.uiLabel3.Size = new Size(90, 21);
            this.uiLabel3.TabIndex = 8;
            this.uiLabel3.Text = "NumRead1.Name2";
            this.uiLabel3.TextAlign = ContentAlignment.MiddleLeft;
            
            this.uiLabel4.AutoSize = false;
            this.uiLabel4.Id = "NACMTDS1020 F ارسال 0.4.6 1400 با تعددیلات شرکت برای اسل الکالیز ساختمان ماتریسی, lormevex";
            this.uiLabel4.Location = new Point(10, 100);
            this.uiLabel4.Name = "DataBits.Caption";
            this.uiLabel4.Size = new Size(90, 21);
            this.uiLabel4.TabIndex = 10;
            this.uiLabel4.Text = "NumRead1.Name1";
            this.uiLabel4.TextAlign = ContentAlignment.MiddleLeft;
            
            this.NumWriteIo.AllowNegative = true;
            this.NumWriteIo.AllowPart = true;
            this.NumWriteIo.AutoNumber = false;
            this.NumWriteIo.ClearOnNew = false;
            this.NumWriteIo.DefaultValue = 0;
            this.NumWriteIo.FormatCostom = "#,##0";
            this.NumWriteIo.FormatType = IFormatetype.Custom;
            this.NumWriteIo.Id = "NumRead2.Name2";
            this.NumWriteIo.IsNeeded = false;
            this.NumWriteIo.IsUnique = false;
            this.NumWriteIo.KeyTip = "";
            this.NumWriteIo.Location = new Point(114, 100);
            this.NumWriteIo.MaxLength = 256;
            this.NumWriteIo.Name = "TimeoutForReadAndWrite";
            this.NumWriteIo.RelatedLabel = null;
            this.NumWriteIo.ReserveWord = "";
            this.NumWriteIo.SaveInField = "";
            this.NumWriteIo.Size = new Size(220, 21);
            this.NumWriteIo.TabIndex = 9;
            this.NumWriteIo.Text = "مشارکت:_TimeoutForReadAndWrite";
            this.NumWriteIo.TextEditorWidth = 214;
            this.NumWriteIo.Value = 100;
            this.NumWriteIo.ValueEquation = "";
            this.NumWriteIo.Word = "";

            this.uiLabel5.AutoSize = false;
            this.uiLabel5.Id = "NacmBenchmark.NetInfoGroup_1209";
            this.uiLabel5.Location = new Point(10, 130);
            this.uiLabel5.Name = "DataBits.Name1";
            this.uiLabel5.Size = new Size(90, 21);
            this.uiLabel5.TabIndex = 12;
            this.uiLabel5.Text = "NumRead2.Name1";
            this.uiLabel5.TextAlign = ContentAlignment.MiddleLeft;

            this.CbParity.ClearOnNew = false;
            this.CbParity.DataValue = null;
            this.CbParity.DefaultValue = null;
            this.CbParity.DisplayMemberIsTerm = false;
            this.CbParity.DrawMode = DrawMode.Normal;
            this.CbParity.DropDownResizable = false;
            this.CbParity.Editable = false;
            this.CbParity.FormatProvider = null;
            this.CbParity.FormatString = "";
            this.CbParity.FormattingEnabled = false;
            this.CbParity.Id = "Parity";
            this.CbParity.IsNeeded = false;
            this.CbParity.Location = new Point(114, 130);
            this.CbParity.Name = "NumWrite.Name1";
            this.CbParity.OrderField = "ID";
            this.CbParity.ReserveWord = "";
            this.CbParity.SaveInField = "";
            this.CbParity.SearchCondition = "";
            this.CbParity.Size = new Size(220, 21);
            this.CbParity.Sorted = false;
            this.CbParity.SourceStatement = "";
            this.CbParity.TabIndex = 11;
            this.CbParity.TextEditorWidth = 201;
            this.CbParity.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.CbParity.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.CbParity.Word = "";
            
            this.uiLabel6.AutoSize = false;
            this.uiLabel6.Id = "NumWrite.Name1";
            this.uiLabel6.Location = new Point(10, 160);
            this.uiLabel6.Name = "StopBits.Caption";
            this.uiLabel6.Size = new Size(90, 21);
            this.uiLabel6.TabIndex = 14;
            this.uiLabel6.Text = "NumWrite.Name1";
            this.uiLabel6.TextAlign = ContentAlignment.MiddleLeft;

            this.CbStopBits.ClearOnNew = false;
            this.CbStopBits.DataValue = null;
            this.CbStopBits.DefaultValue = null;
            this.CbStopBits.DisplayMemberIsTerm = false;
            this.CbStopBits.DrawMode = DrawMode.Normal;
            this.CbStopBits.DropDownResizable = false;
            this.CbStopBits.Editable = false;
            this.CbStopBits.FormatProvider = null;
            this.CbStopBits.FormatString = "";
            this.CbStopBits.FormattingEnabled = false;
            this.CbStopBits.Id = "NumWrite.NeedWarning";
            this.CbStopBits.IsNeeded = false;
            this.CbStopBits.Location = new Point(114, 160);
            this.CbStopBits.Name = "StopBits.Caption";
            this.CbStopBits.OrderField = "ID";
            this.CbStopBits.ReserveWord = "";
            this.CbStopBits.SaveInField = "";
            this.CbStopBits.SearchCondition = "";
            this.CbStopBits.Size = new Size(220, 21);
            this.CbStopBits.Sorted = false;
            this.CbStopBits.SourceStatement = "";
            this.CbStopBits.TabIndex = 13;
            this.CbStopBits.TextEditorWidth = 201;
            this.CbStopBits.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.CbStopBits.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.CbStopBits.Word = "";
            
            this.BtnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtnCancel.Id = "SgmmConnection.NetInfoGroup_2262";
            this.BtnCancel.Location = new Point(248, 199);
            this.BtnCancel.MyCommand = Dalratra.Classes.FormCommand.None;
            this.BtnCancel.Name = "Caption";
            this.BtnCancel.Size = new Size(87, 28);
            this.BtnCancel.TabIndex = 15;
            this.BtnCancel.Text = "QueryControls.cancel2";
            this.BtnCancel.Word = "QueryControls.cancel2";
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);

            this.BtnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtnOk.Id = "QueryControls.cancel";
            this.BtnOk.Location = new Point(153, 199);
            this.BtnOk.MyCommand = Dalratra.Classes.FormCommand.CloseForm;
            this.BtnOk.Name = "online";
            this.BtnOk.Size = new Size(87, 28);
            this.BtnOk.TabIndex = 15;
            this.BtnOk.Text = "save1";
            this.BtnOk.Word = "save1";
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size(344, 238);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.uiLabel6);
            this.Controls.Add(this.CbStopBits);
            this.Controls.Add(this.uiLabel5);
            this.Controls.Add(this.CbParity);
            this.Controls.Add(this.uiLabel4);
            this.Controls.Add(this.NumWriteIo);
            this.Controls.Add(this.uiLabel3);
            this.Controls.Add(this.uiLabel2);
            this.Controls.Add(this.NDataBits);
            this.Controls.Add(this.NBaudRate);
            this.Controls.Add(this.CbPortName);
            this.Controls.Add(this.uiLabel1);
            this.Font = new Font("DbComponents.NetInfoGroup_2725", 8.5F);
            this.Name = "PortInfo_2260";
            this.ShowInTaskbar = false;
            this.Text = "PortInfo_2260";
            this.Word = "PortInfo_2260";
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// `Ctls` starts null so that a record without extra options is read back as an empty
        /// option list.
        /// </summary>
        public FrmPortInfo()
        {
            components = null;
            Ctls = null;
            InitializeComponent();
        }

        #endregion

        #region "توابع کمکی"
        /// <summary>
        /// برگرداندن اطلاعات پورت
        /// </summary>
        public Dalratra.Classes.Devices.SerialInfo GetPort(Dalratra.Classes.Devices.SerialInfo OldPrt)
        {
            // `AcceptChanges` is cleared first, so it is only true if the click handler reaches
            // its end.
            nPrt = OldPrt; nPrt.AcceptChanges = false;

            // The combos must be filled before the stored values are copied, because `SetCombos`
            // selects defaults (`Even`, `One`, first port) that the lines below override.
            SetCombos();

            // Zero or negative stored numbers keep the designer defaults of 9600, 8 and 100.
            if (OldPrt.BaudRate > 0) NBaudRate.Value = OldPrt.BaudRate;
            if (OldPrt.DataBits > 0) NDataBits.Value = OldPrt.DataBits;
            if (!Dalratra.Classes.Functions.NoText(OldPrt.PortName)) CbPortName.Text = OldPrt.PortName;
            if (OldPrt.TimeoutForReadAndWrite > 0) NumWriteIo.Value = OldPrt.TimeoutForReadAndWrite;
            // A stored `None` parity is applied only when the record already has a port name. For
            // a record with no port name, it leaves the `Even` default in place.
            if (OldPrt.Parity != Parity.None || !Dalratra.Classes.Functions.NoText(OldPrt.PortName)) CbParity.SetValue(OldPrt.Parity);
            if (OldPrt.StopBits != StopBits.None) CbStopBits.SetValue(OldPrt.StopBits);
            TabEkraniOne();

            ShowMeAsDialog();
            return nPrt;
        }

        /// <summary>
        /// Adds a label and an input row for each extra option below the fixed fields. For example,
        /// two options grow the form by 60 and place rows at y 190 and 220.
        /// </summary>
        private void TabEkraniOne()
        {
            if (nPrt.ExtraOptions != null)
            {
                Ctls = new List<Control>(); 
                Height = Height + (nPrt.ExtraOptions.Count * 30);
                for (int i = 0; i < nPrt.ExtraOptions.Count; i++)
                {
                    ValueItem L = nPrt.ExtraOptions[i];

                    Elegant.Ui.Label uiLabel1 = new Elegant.Ui.Label();
                    uiLabel1.Location = new Point(10, (i * 30) + 190);
                    uiLabel1.AutoSize = false;
                    uiLabel1.Size = new Size(90, 21);
                    uiLabel1.TextAlign = ContentAlignment.MiddleLeft;
                    uiLabel1.Text = L.Caption;

                    Control ctlEnter;
                    switch (L.ItemType)
                    {
                        // Number options get a numeric box showing `L.Number`, and all other types
                        // get a text box showing `L.Text`.
                        case ValueType.Number:
                            ctlEnter = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
                            ((Dalratra.Controls.EnterDataXtra.XtrDataNumber)ctlEnter).FormatCostom = "#,##0";
                            ((Dalratra.Controls.EnterDataXtra.XtrDataNumber)ctlEnter).PrepareMe();
                            ((Dalratra.Controls.EnterDataXtra.XtrDataNumber)ctlEnter).Value =  L.Number;
                            break;
                        case ValueType.Text:
                        default:
                            ctlEnter = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
                            ((Dalratra.Controls.EnterDataDalratra.XtrDataText)ctlEnter).PrepareMe();
                            ((Dalratra.Controls.EnterDataDalratra.XtrDataText)ctlEnter).Text = L.Text;
                            break;
                    }
                    
                    // The control name carries the option's name, which `ExtraOptionsFromUi` reads
                    // back from `L.Name`.
                    ctlEnter.Name = L.Name.ToString();
                    ctlEnter.Location = new Point(NBaudRate.Left, (i * 30) + 190);
                    // Extra inputs line up with the baud rate box and take its size.
                    ctlEnter.Size = NBaudRate.Size;
                    ((Dalratra.Controls.EnterDataDalratra.XtrDataText)ctlEnter).KeyTip = "";
                    
                    Controls.Add(uiLabel1);
                    // Only the input control is kept in `Ctls`, because labels are not read back.
                    Ctls.Add(ctlEnter);
                    Controls.Add(ctlEnter);
                }
            }
        }

        /// <summary>
        /// Replaces the record's extra options with a new list built from `Ctls`. Each control
        /// yields one `ValueItem` from its name and current value, typed `Number` for numeric boxes
        /// and `Text` otherwise, passed to `DevicesLibraries.AddToDevice`. With no extra rows the
        /// list stays empty.
        /// </summary>
        private void ExtraOptionsFromUi()
        {
            nPrt.ExtraOptions = new List<ValueItem>(); 
            if (Ctls == null) return;
            foreach (Control L in Ctls)
            {
                if (L is Dalratra.Controls.EnterDataXtra.XtrDataNumber )
                    Dalratra.Classes.Devices.DevicesLibraries.AddToDevice(
                        nPrt,
                        new ValueItem(
                            L.Name,
                            "",
                            ((Dalratra.Controls.EnterDataXtra.XtrDataNumber)L).Value,
                            ValueType.Number
                            ) 
                        );
                else
                    Dalratra.Classes.Devices.DevicesLibraries.AddToDevice(
                        nPrt,
                        new ValueItem(
                            L.Name,
                            "",
                            ((Dalratra.Controls.EnterDataDalratra.XtrDataText)L).Text,
                            ValueType.Text
                            )
                        );
            } 
        }

        /// <summary>
        /// Fills parity and stop-bit choices with their enum values as data, then fills the port
        /// list from `SerialPort.GetPortNames`. It selects the first port only when at least one
        /// exists, so on a machine with no ports the name stays empty and fails validation.
        /// </summary>
        private void SetCombos()
        {
            CbParity.Editable = CbStopBits.Editable = false;
            CbParity.AddItem(Parity.Even, "Even");
            CbParity.AddItem(Parity.Mark, "Mark");
            CbParity.AddItem(Parity.None, "None");
            CbParity.AddItem(Parity.Odd, "Odd");
            CbParity.AddItem(Parity.Space, "Space");
            CbParity.SetValue(Parity.Even);
 
            CbStopBits.AddItem(StopBits.None, "None");
            CbStopBits.AddItem(StopBits.One, "StopBits.One");
            CbStopBits.AddItem(StopBits.OnePointFive, "OnePointFive");
            CbStopBits.AddItem(StopBits.Two, "Two");
            CbStopBits.SetValue(StopBits.One);

            string[] Ports = System.IO.Ports.SerialPort.GetPortNames();
            string Tmp;
            for (int i = 0; i < Ports.Length; i++)
            {
                Tmp = Ports[i];
                CbPortName.AddItem(Tmp);
            }
            if (CbPortName.Items.Count > 0) CbPortName.SelectedIndex = 0;
        }

        #endregion
        #region "رویدادهای اصلی"
        /// <summary>
        /// Returns early on an empty port name, leaving `nPrt` unchanged and `AcceptChanges` false.
        /// </summary>
        private void BtnCancel_Click(object sender, System.EventArgs e)
        {
            if (!Validating()) return;
            nPrt.BaudRate = (int)NBaudRate .Value;
            nPrt.DataBits = (int)NDataBits.Value;
            nPrt.PortName = CbPortName.Text;
            nPrt.TimeoutForReadAndWrite = (int)NumWriteIo .Value;
            // `DataValue` holds the enum objects added in `SetCombos`, so the casts recover
            // `Parity` and `StopBits` directly.
            nPrt.Parity = (Parity)CbParity.DataValue;
            nPrt.StopBits = (StopBits)CbStopBits.DataValue;
            ExtraOptionsFromUi();
            nPrt.AcceptChanges = true;
            Close();
        }

        /// <summary>
        /// Only the port name is checked. An empty name shows the error on its combo and blocks the
        /// save.
        /// </summary>
        private bool Validating()
        {
            if (Dalratra.Classes.Functions.NoText(CbPortName.Text)) { ShowError((Elegant.Ui.ControlBase)CbPortName); return false; }
            return true;
        }

        #endregion
        private Elegant.Ui.Label uiLabel1;
        private System.ComponentModel.IContainer components;
        private Elegant.Ui.Label uiLabel2;
        private Elegant.Ui.Label uiLabel3;
        private Elegant.Ui.Label uiLabel4;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber NDataBits;
        private  Dalratra.Controls.EnterDataDalratra.XtrComboBox CbPortName;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber NBaudRate;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber NumWriteIo;
        private Elegant.Ui.Label uiLabel5;
        private  Dalratra.Controls.EnterDataDalratra.XtrDataCombo CbParity;
        private Elegant.Ui.Label uiLabel6;
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo CbStopBits;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtnCancel;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtnOk;
    }
}
