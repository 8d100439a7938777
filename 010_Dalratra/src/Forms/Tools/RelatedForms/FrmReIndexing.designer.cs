using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.DalratraControls;

namespace Dalratra.Forms.Tools.RelatedForms
{
    public class FrmReIndexing : Dalratra.Controls.Forms.FormOKCancel
    {
        private System.ComponentModel.IContainer components = null;
        private Dalratra.Controls.Explorer.StyledCheckBoxes LsTbReIndexing;
        private Dalratra.Controls.Ribbon.ObdavoLabel LbReIndexing;
        private Dalratra.Controls.Ribbon.XtrCheckBox ChAutoIncrement;
        public FrmReIndexing() : base()
        {
            components = null;
            canRepositionButtons = true;
            _InitializeComponent();
            this.Load += new EventHandler(FrmReIndexing_Load);
        }

        void FrmReIndexing_Load(object sender, EventArgs e)
        {
            cancelButton.Location = new Point(this.Width - 205, this.Height - 68);
            acceptButton.Location = new Point(this.Width - 105, this.Height - 68);
        }
        void FrmReIndexing_Accepted(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Dalratra.Classes.Functions.BooleanMessegeYesNo(StringTable.StringTable.GetString2(2836)))
            {
                foreach (ListViewItem iTem in LsTbReIndexing.CheckedItems)
                {
                    string word = StringTable.StringTable.GetString2(2956);
                    double number = EnCoding.Val(iTem.Text);

                    if (Classes.Functions.GetNumber(word + number.ToString(StringTable.StringTable.GetString2(3008))) > 0)
                    {
                        if (ChAutoIncrement.Checked)
                            Functions.ExcuteThis(StringTable.StringTable.GetString2(3018) + iTem.Text + StringTable.StringTable.GetString2(3056) + Functions.CString(iTem.Tag) + StringTable.StringTable.GetString2(1378), 600);
                        else
                            Functions.ExcuteThis(StringTable.StringTable.GetString2(3066) + iTem.Text + StringTable.StringTable.GetString2(3056) + Functions.CString(iTem.Tag) + StringTable.StringTable.GetString2(1378), 600);
                    }
                }
                DatabaseFactory DF = new DatabaseFactory();
                DF.DatabaseConnection = Statics.DataConnection;
                DF.BuildTrigers();
            }
            else e.Cancel = true;
        }

        void FrmReIndexing_FormLoaded(object sender, EventArgs e)
        {
            LsTbReIndexing.AddChoice(StringTable.StringTable.GetString2(3104), StringTable.StringTable.GetString2(3112), false).Tag = StringTable.StringTable.GetString2(3126);
            LsTbReIndexing.AddChoice(StringTable.StringTable.GetString2(3156), StringTable.StringTable.GetString2(3164), false).Tag = StringTable.StringTable.GetString2(3182);
            LsTbReIndexing.AddChoice(StringTable.StringTable.GetString2(3214), StringTable.StringTable.GetString2(3222), false).Tag = StringTable.StringTable.GetString2(3236);
            LsTbReIndexing.AddChoice(StringTable.StringTable.GetString2(3266), StringTable.StringTable.GetString2(3274), false).Tag = StringTable.StringTable.GetString2(3290);
            LsTbReIndexing.AddChoice(StringTable.StringTable.GetString2(3320), StringTable.StringTable.GetString2(3328), false).Tag = StringTable.StringTable.GetString2(3290);
            LsTbReIndexing.AddChoice(StringTable.StringTable.GetString2(3358), StringTable.StringTable.GetString2(3366), false).Tag = StringTable.StringTable.GetString2(3290);
        }

        private void ChAutoIncrement_CheckedChanged(object sender, EventArgs e)
        {
            if (ChAutoIncrement.Checked && Functions.ServerVersion() < 9)
            {
                Functions.MsgBox(StringTable.StringTable.GetString2(3390));
                ChAutoIncrement.Checked = false;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void _InitializeComponent()
        {
            LsTbReIndexing = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            LbReIndexing = new Dalratra.Controls.Ribbon.ObdavoLabel();
            ChAutoIncrement = new Dalratra.Controls.Ribbon.XtrCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            SuspendLayout();
            // 
            // LsTbReIndexing
            // 
            LsTbReIndexing.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            LsTbReIndexing.CheckBoxes = true;
            LsTbReIndexing.DefaultValue = new string[0];
            LsTbReIndexing.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            LsTbReIndexing.Location = new System.Drawing.Point(7, 43);
            LsTbReIndexing.Name = "LsTbReIndexing";
            LsTbReIndexing.RightToLeftLayout = true;
            LsTbReIndexing.SaveInField = "";
            LsTbReIndexing.Size = new System.Drawing.Size(320, 205);
            LsTbReIndexing.TabIndex = 22;
            LsTbReIndexing.UseCompatibleStateImageBehavior = false;
            LsTbReIndexing.Value = "";
            LsTbReIndexing.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            LsTbReIndexing.View = System.Windows.Forms.View.List;
            // 
            // LbReIndexing
            // 
            LbReIndexing.AutoSize = false;
            LbReIndexing.Id = StringTable.StringTable.GetString2(3514);
            LbReIndexing.Location = new System.Drawing.Point(7, 5);
            LbReIndexing.Name = "LbReIndexing";
            LbReIndexing.Size = new System.Drawing.Size(320, 35);
            LbReIndexing.TabIndex = 23;
            LbReIndexing.Text = StringTable.StringTable.GetString2(3612);
            LbReIndexing.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LbReIndexing.Word = StringTable.StringTable.GetString2(3612);
            // 
            // ChAutoIncrement
            // 
            ChAutoIncrement.Id = StringTable.StringTable.GetString2(3730);
            ChAutoIncrement.Location = new System.Drawing.Point(9, 269);
            ChAutoIncrement.Name = "ChAutoIncrement";
            ChAutoIncrement.Size = new System.Drawing.Size(114, 23);
            ChAutoIncrement.TabIndex = 24;
            ChAutoIncrement.Text = StringTable.StringTable.GetString2(3830);
            ChAutoIncrement.Word = StringTable.StringTable.GetString2(3830);
            ChAutoIncrement.CheckedChanged += new EventHandler(ChAutoIncrement_CheckedChanged);
            // 
            // FrmReIndexing
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(332, 301);
            this.Controls.Add(ChAutoIncrement);
            this.Controls.Add(LbReIndexing);
            this.Controls.Add(LsTbReIndexing);
            Font = new System.Drawing.Font(StringTable.StringTable.GetString2(3868), 8.5F);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = StringTable.StringTable.GetString2(3912);
            Text = StringTable.StringTable.GetString2(3942);
            Word = StringTable.StringTable.GetString2(3942);
            this.Accepted += new System.ComponentModel.CancelEventHandler(FrmReIndexing_Accepted);
            this.FormLoaded += new EventHandler(FrmReIndexing_FormLoaded);
            this.Controls.SetChildIndex(LsTbReIndexing, 0);
            this.Controls.SetChildIndex(LbReIndexing, 0);
            this.Controls.SetChildIndex(ChAutoIncrement, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
