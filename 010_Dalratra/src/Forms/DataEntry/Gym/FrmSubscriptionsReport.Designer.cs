namespace Dalratra.Forms.DataEntry.Gym
{
    partial class FrmSubscriptionsReport
    {
        private System.ComponentModel.IContainer components = null;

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
            ((System.ComponentModel.ISupportInitialize)(this.TbReport)).BeginInit();
            this.SuspendLayout();
            // 
            // TbConsts
            // 
            this.TbConsts.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            this.TbConsts.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.TbConsts.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.TbConsts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConsts.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.TbConsts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbConsts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.TbConsts.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.TbConsts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbConsts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConsts.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.TbConsts.Size = new System.Drawing.Size(286, 278);
            // 
            // PrintView
            // 
            this.PrintView.Size = new System.Drawing.Size(868, 437);
            // 
            // TbMoreOptions
            // 
            this.TbMoreOptions.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            this.TbMoreOptions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.TbMoreOptions.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.TbMoreOptions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbMoreOptions.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.TbMoreOptions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.TbMoreOptions.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.TbMoreOptions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbMoreOptions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbMoreOptions.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            // 
            // OptionsGroup
            // 
            this.OptionsGroup.Location = new System.Drawing.Point(0, 154);
            this.OptionsGroup.Size = new System.Drawing.Size(868, 626);
            // 
            // TbConditions
            // 
            this.TbConditions.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            this.TbConditions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.TbConditions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.TbConditions.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.TbConditions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConditions.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.TbConditions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbConditions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.TbConditions.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.TbConditions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbConditions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConditions.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.TbConditions.Size = new System.Drawing.Size(286, 26);
            // 
            // FrmSubscriptionsReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(868, 780);
            this.Name = "FrmSubscriptionsReport";
            this.Text = "FrmSubscriptionsReport";
            this.ViewConstsTab = true;
            this.ViewFieldsTab = true;
            this.ViewMainConstsTab = true;
            this.ViewOptionsTab = true;
            this.Word = "Subscriptions";
            this.ReportWillBeLoadInThread += new System.EventHandler(this.__ReportWillBeLoadInThread);
            this.FormReady += new System.EventHandler(this.__FormReady);
            this.Controls.SetChildIndex(this.OptionsGroup, 0);
            ((System.ComponentModel.ISupportInitialize)(this.TbReport)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
