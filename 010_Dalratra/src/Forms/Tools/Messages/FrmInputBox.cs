/*
 * A modal dialog that asks the user for one value and returns it, with a flag telling whether OK
 * confirmed it. Both shorter ShowMe overloads call the six-argument overload. It stores the
 * settings in fields, shows the editor for the requested ValueType, and then waits in
 * ShowMeAsDialog. The button handlers write the result into _sData and _Ds before closing, and
 * ShowMe packs them into a StringAndBool once the dialog returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.ForProgram;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.Tools.Messages
{
    public class FrmInputBox : XtrForm
    {
        public FrmInputBox()
        {
            #region Designable Code

            {
                InitializeComponent();
            }

            #endregion

        }

        /// <summary>
        /// Static, so one value is shared by every instance; ShowMe resets it to DefValue on each
        /// call.
        /// </summary>
        static string _sData = "";
        /// <summary>
        /// Set only for Number input, where it makes Cancel keep _sData instead of clearing it.
        /// </summary>
        bool _ChksError;
        /// <summary>
        /// Only an accepted OK sets this to true, and nothing in this class sets it back to false.
        /// </summary>
        bool _Ds;
        bool _bAllowNullValue;
        string _Title = "";
        ValueType _ValueType = ValueType.String;

        

        public StringAndBool ShowMe(string Msg, string Title, string DefValue)
        {
            return ShowMe(Msg, Title, DefValue, ValueType.String, false);
        }
        public StringAndBool ShowMe(string Msg, string Title, string DefValue, ValueType Vtp, bool AllowNull)
        {
            return ShowMe(Msg, Title, DefValue, Vtp, AllowNull, null);
        }
        /// <summary>
        /// For Combo input, each StringAndObject becomes an item that keeps Value as its value and
        /// Name as its text; a null Lst leaves the combo empty.
        /// </summary>
        public StringAndBool ShowMe(string Msg, string Title, string DefValue, ValueType Vtp, bool AllowNull, List<StringAndObject> Lst)
        {
            _ValueType = Vtp;
            _bAllowNullValue = AllowNull;
            _sData = DefValue;
            _Title = Title;
            lbl.Text = Msg;
            txt.Text = DefValue;
            // String input, and any type without a case here, keeps the visible text box as the
            // editor.
            switch (Vtp)
            {
                case ValueType.Combo:
                    if (Lst != null)
                    {
                        foreach (StringAndObject oo in Lst)
                            DataCombo.AddItem(oo.Value, oo.Name, (Image)null);
                    }
                    DataCombo.ValueType = XtrComboValueType.ValueMember;
                    DataCombo.ValueMemberType = XtrValueMemberType.String;
                    txt.Visible = false;
                    DataCombo.Visible = true;
                    break;
                case ValueType.Date:
                    txt.Visible = false;
                    dat.Visible = true;
                    break;
                case ValueType.Number:
                    txt.KeyPress += _KeyPress;
                    _ChksError = true;
                    // With _ChksError set, this "0" survives Cancel, so a cancelled Number prompt
                    // returns "0" and false.
                    _sData = "0";
                    break;
                case ValueType.Location:
                    btnAtt.Visible = true;
                    break;
            }
            ShowMeAsDialog();           
            return new StringAndBool(_sData, _Ds);
        }

        /// <summary>
        /// Lets through backspace, the period and the digit keys, whose Keys codes match the
        /// character codes of '0' to '9'; any other character is replaced with the null character.
        /// </summary>
        void _KeyPress(object o, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)Keys.Back:
                case '.':
                case (char)Keys.D0:
                case (char)Keys.D1:
                case (char)Keys.D2:
                case (char)Keys.D3:
                case (char)Keys.D4:
                case (char)Keys.D5:
                case (char)Keys.D6:
                case (char)Keys.D7:
                case (char)Keys.D8:
                case (char)Keys.D9:
                    break;
                default:
                    e.KeyChar = Convert.ToChar(0);
                    break;
            }
        }

        /// <summary>
        /// For every type except Number, Cancel returns an empty string; _Ds is left unchanged.
        /// </summary>
        void cmdCancel_Click(object o, EventArgs e)
        {
            if (!_ChksError)
                _sData = "";
            Close();
        }

        /// <summary>
        /// Combo and Date values are accepted without any check. Any other type first passes its
        /// text through Functions.NetText and is refused by ShowError when the result is empty,
        /// unless AllowNull was given.
        /// </summary>
        void cmdOK_Click(object o, EventArgs e)
        {
            switch (_ValueType)
            {
                case ValueType.Combo:
                    _Ds = true;
                    _sData = DataCombo.Value;
                    Close();
                    break;
                case ValueType.Date:
                    _Ds = true;
                    _sData = dat.DateValue.ToString();
                    Close();
                    break;
                default:
                    txt.Text = Functions.NetText(txt.Text);
                    if (txt.Text.Length > 0 || _bAllowNullValue)
                    {
                        _Ds = true;
                        _sData = txt.Text;
                        Close();
                    }
                    else
                        ShowError(txt);
                    break;
            }
        }

        /// <summary>
        /// Runs on FormLoaded; for Combo input it selects the first item when one exists.
        /// </summary>
        void FrmInput_Load(object o, EventArgs e)
        {
            Text = _Title;
            txt.Select();
            switch (_ValueType)
            {
                case ValueType.Combo:
                    DataCombo.Enabled = true;
                    if (DataCombo.Items.Count > 0) DataCombo.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Leaves the text unchanged when Functions.NoText rejects the result of GetLocalFile;
        /// otherwise copies its Name into the text box.
        /// </summary>
        private void btnAtt_Click(object sender, EventArgs e)
        {
            StringAndObject i = Functions.GetLocalFile("","");
            if (Functions.NoText(i)) return;
            txt.Text = i.Name;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;
        ObdavoCancelButton cmdCancel;
        ObdavoOKButton cmdOK;
        PictureBox pic;
        Elegant.Ui.Label lbl;
        Elegant.Ui.TextBox txt;
        XtrButton btnAtt;
        XtrDataCombo DataCombo;
        XtrDataDate dat;
        /// <summary>
        /// txt, DataCombo and dat share one location and size, so ShowMe makes only one of them
        /// visible. AcceptButton and CancelButton let Enter and Escape trigger OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInputBox));
            this.cmdCancel = new ObdavoCancelButton();
            this.cmdOK = new ObdavoOKButton();
            this.pic = new System.Windows.Forms.PictureBox();
            this.lbl = new Elegant.Ui.Label();
            this.txt = new Elegant.Ui.TextBox();
            this.btnAtt = new XtrButton();
            DataCombo = new XtrDataCombo();
            this.dat = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdCancel.Location = new System.Drawing.Point(267, 97);
            this.cmdCancel.MyCommand = "";
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(112, 36);
            this.cmdCancel.StartLocation = new System.Drawing.Point(0, 0);
            this.cmdCancel.TabIndex = 5;
            this.cmdCancel.Text = "لغو";
            this.cmdCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdCancel.Word = "لغو";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOK.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.cmdOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdOK.Location = new System.Drawing.Point(392, 97);
            this.cmdOK.MyCommand = "";
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(112, 36);
            this.cmdOK.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("cmdOK.Style.FillStyle.BackgroundImage"))))});
            this.cmdOK.StartLocation = new System.Drawing.Point(0, 0);
            this.cmdOK.TabIndex = 4;
            this.cmdOK.Text = "تایید";
            this.cmdOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdOK.Word = "تایید";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // pic
            // 
            this.pic.BackColor = System.Drawing.Color.Transparent;
            this.pic.Image = ((System.Drawing.Image)(resources.GetObject("pic.Image")));
            this.pic.Location = new System.Drawing.Point(12, 12);
            this.pic.Name = "pic";
            this.pic.Size = new System.Drawing.Size(102, 118);
            this.pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic.TabIndex = 6;
            this.pic.TabStop = false;
            // 
            // lbl
            // 
            this.lbl.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl.Location = new System.Drawing.Point(117, 9);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(308, 50);
            this.lbl.TabIndex = 7;
            // 
            // txt
            // 
            this.txt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt.Location = new System.Drawing.Point(118, 63);
            this.txt.Name = "txt";
            this.txt.Size = new System.Drawing.Size(306, 21);
            this.txt.TabIndex = 8;
            this.txt.TextEditorWidth = 300;
            // 
            // btnAtt
            // 
            this.btnAtt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAtt.Location = new System.Drawing.Point(429, 62);
            this.btnAtt.MyCommand = Dalratra.Classes.FormCommand.None;
            this.btnAtt.Name = "btnAtt";
            this.btnAtt.Size = new System.Drawing.Size(75, 23);
            this.btnAtt.TabIndex = 9;
            this.btnAtt.Text = "پیوست";
            this.btnAtt.Visible = false;
            this.btnAtt.Word = "پیوست";
            this.btnAtt.Click += new System.EventHandler(this.btnAtt_Click);
            // 
            // DataCombo
            // 
            this.DataCombo.ClearOnNew = false;
            this.DataCombo.DataValue = "";
            this.DataCombo.DefaultValue = null;
            this.DataCombo.DisplayMemberIsTerm = false;
            this.DataCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.DataCombo.Enabled = false;
            this.DataCombo.IsNeeded = false;
            this.DataCombo.Location = new System.Drawing.Point(118, 63);
            this.DataCombo.Name = "DataCombo";
            this.DataCombo.OrderField = "Name";
            this.DataCombo.ReserveWord = "";
            this.DataCombo.SaveInField = "";
            this.DataCombo.SearchCondition = "";
            this.DataCombo.Size = new System.Drawing.Size(306, 21);
            this.DataCombo.SortedItems = false;
            this.DataCombo.SourceStatement = "";
            this.DataCombo.TabIndex = 10;
            this.DataCombo.TextEditorWidth = 287;
            this.DataCombo.ValueMemberType = XtrValueMemberType.String;
            this.DataCombo.ValueType = XtrComboValueType.Text;
            this.DataCombo.Visible = false;
            this.DataCombo.Word = "";
            // 
            // dat
            // 
            this.dat.AllowNullValues = false;
            this.dat.DateFormat = DateFormats.MinusShort;
            this.dat.DateType = IDateType.Miladi;
            this.dat.DateValue = 43705D;
            this.dat.DefaultValue = new System.DateTime(((long)(0)));
            this.dat.Filter = "";
            this.dat.Location = new System.Drawing.Point(118, 63);
            this.dat.Name = "dat";
            this.dat.OnlyDate = false;
            this.dat.SaveInField = "";
            this.dat.Size = new System.Drawing.Size(306, 21);
            this.dat.TabIndex = 11;
            this.dat.TextEditorWidth = 300;
            this.dat.Value = new System.DateTime(2019, 8, 30, 0, 0, 0, 0);
            this.dat.ValueEquation = "";
            this.dat.Visible = false;
            this.dat.Word = "";
            // 
            // FrmInputBox
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(513, 142);
            this.Controls.Add(this.dat);
            this.Controls.Add(this.DataCombo);
            this.Controls.Add(this.btnAtt);
            this.Controls.Add(this.txt);
            this.Controls.Add(this.lbl);
            this.Controls.Add(this.pic);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Font = new System.Drawing.Font("Sakkal Majalla", 8.5F);
            this.Name = "FrmInputBox";
            this.Text = "FrmInputBox";
            this.FormLoaded += FrmInput_Load;
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }

}
