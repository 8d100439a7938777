/*
 * Builds a fixed-size dialog with check boxes for database update options, a progress label and
 * progress bar that start hidden, and Cancel and "Update database" buttons. When FormLoaded fires,
 * the handler decides whether the two monitoring check boxes are shown. It uses the database
 * monitoring level and a count of items that have pictures.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Elegant.Ui;

using Dalratra.Classes;

using Dalratra.Controls;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.ForProgram;


namespace Dalratra.Forms.Tools
	{ 
	public class FrmUpdateDatabase: XtrForm
		{                
            private System.ComponentModel.IContainer components;
            private ObdavoCancelButton BTCancel;
            public ObdavoProgressBar ProgressBar;
            public ObdavoOKButton BTOK;
            public ObdavoLabel LbProgress;
            private ObdavoLabel LbDescription;
            public XtrCheckBox ChkUpdateEntries;
            public XtrCheckBox ChkUpdateMonitoring;
            public XtrCheckBox ChkUpdateCosts;
            public XtrCheckBox ChkUpdateIndexes;
            public XtrCheckBox ChkRmvMonitoring;
                      
            public FrmUpdateDatabase()
              {
              components = null;
            	InitializeComponent();  
              LbDescription.Word = ""; 
              }

            protected override void Dispose(bool disposing)
              {
              if (disposing && components != null)
                components.Dispose();
              base.Dispose(disposing);
              }

            void InitializeComponent()
              {
              ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmUpdateDatabase));
              BTCancel = new ObdavoCancelButton();
              BTOK = new ObdavoOKButton();
              LbProgress = new ObdavoLabel();
              ProgressBar = new ObdavoProgressBar();
              LbDescription = new ObdavoLabel();
              ChkUpdateEntries = new XtrCheckBox();
              ChkUpdateMonitoring = new XtrCheckBox();
              ChkUpdateCosts = new XtrCheckBox();
              ChkUpdateIndexes = new XtrCheckBox();
              ChkRmvMonitoring = new XtrCheckBox();
              ((ISupportInitialize)Errp).BeginInit();
              SuspendLayout();

              BTCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
              BTCancel.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
              BTCancel.ImageAlign = ContentAlignment.MiddleLeft;
              BTCancel.Location = new Point(173, 309);
              BTCancel.MyCommand = "";
              BTCancel.Name = "BTCancel";
              BTCancel.Size = new Size(112, 36);
              BTCancel.StartLocation = new Point(0, 0);
              BTCancel.TabIndex = 5;
              BTCancel.Text = "";
              BTCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
              BTCancel.Word = "";

              BTOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
              BTOK.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
              BTOK.ImageAlign = ContentAlignment.MiddleLeft;
              BTOK.Location = new Point(296, 309);
              BTOK.MyCommand = "";
              BTOK.Name = "BTOK";
              BTOK.Size = new Size(179, 36);
              BTOK.SmallImages.Images.AddRange(new ControlImage[] { new ControlImage("Normal", (Image)resources.GetObject("BTOK.SmallImages")) });
              BTOK.StartLocation = new Point(0, 0);
              BTOK.TabIndex = 4;
              BTOK.Text = "Update database";
              BTOK.TextImageRelation = TextImageRelation.ImageBeforeText;
              BTOK.Word = "Update database";

              LbProgress.Location = new Point(14, 245);
              LbProgress.Name = "LbProgress";
              LbProgress.Size = new Size(456, 23);
              LbProgress.TabIndex = 5;
              LbProgress.Text = "";
              LbProgress.Visible = false;
              LbProgress.Word = "";

              ProgressBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
              ProgressBar.Location = new Point(14, 275);
              ProgressBar.MinimumSize = new Size(456, 23);
              ProgressBar.Name = "ProgressBar";
              ProgressBar.Size = new Size(456, 23);
              ProgressBar.TabIndex = 4;
              ProgressBar.Text = "";
              ProgressBar.Visible = false;

              LbDescription.Location = new Point(14, 13);
              LbDescription.Name = "LbDescription";
              LbDescription.Size = new Size(456, 95);
              LbDescription.TabIndex = 6;
              LbDescription.TextAlign = ContentAlignment.MiddleCenter;
              LbDescription.Word = "";

              ChkUpdateEntries.Location = new Point(14, 149);
              ChkUpdateEntries.Name = "ChkUpdateEntries";
              ChkUpdateEntries.Size = new Size(256, 23);
              ChkUpdateEntries.TabIndex = 7;
              ChkUpdateEntries.Text = "";
              ChkUpdateEntries.Word = "";
              ChkUpdateEntries.CheckedChanged += new EventHandler(GroupChanged);

              ChkUpdateMonitoring.Location = new Point(281, 181);
              ChkUpdateMonitoring.Name = "ChkUpdateMonitoring";
              ChkUpdateMonitoring.Size = new Size(189, 23);
              ChkUpdateMonitoring.TabIndex = 7;
              ChkUpdateMonitoring.Text = "";
              ChkUpdateMonitoring.Visible = false;
              ChkUpdateMonitoring.Word = "";

              ChkUpdateCosts.Location = new Point(14, 213);
              ChkUpdateCosts.Name = "ChkUpdateCosts";
              ChkUpdateCosts.Size = new Size(456, 23);
              ChkUpdateCosts.TabIndex = 8;
              ChkUpdateCosts.Text = "";
              ChkUpdateCosts.Word = "";

              ChkUpdateIndexes.Location = new Point(14, 181);
              ChkUpdateIndexes.Name = "ChkUpdateIndexes";
              ChkUpdateIndexes.Size = new Size(226, 23);
              ChkUpdateIndexes.TabIndex = 7;
              ChkUpdateIndexes.Text = "";
              ChkUpdateIndexes.Word = "";

              ChkRmvMonitoring.Location = new Point(281, 149);
              ChkRmvMonitoring.Name = "ChkRmvMonitoring";
              ChkRmvMonitoring.Size = new Size(189, 23);
              ChkRmvMonitoring.TabIndex = 7;
              ChkRmvMonitoring.Text = "";
              ChkRmvMonitoring.Visible = false;
              ChkRmvMonitoring.Word = "";

              AutoScaleDimensions = new SizeF(6f, 13f);
              AutoScaleMode = AutoScaleMode.Font;
              ClientSize = new Size(484, 354);
              Controls.Add(ChkUpdateEntries);
              Controls.Add(ChkUpdateCosts);
              Controls.Add(ChkUpdateIndexes);
              Controls.Add(ChkRmvMonitoring);
              Controls.Add(ChkUpdateMonitoring);
              Controls.Add(LbDescription);
              Controls.Add(LbProgress);
              Controls.Add(ProgressBar);
              Controls.Add(BTOK);
              Controls.Add(BTCancel);
              Font = new Font("", 8.5f);
              FormBorderStyle = FormBorderStyle.FixedSingle;
              MaximizeBox = false;
              MinimizeBox = false;
              Name = "FrmUpdateDatabase";
              Text = "Update database";
              Word = "Update database";
              FormLoaded += new EventHandler(Form_Loaded);
              ((ISupportInitialize)Errp).EndInit();
              ResumeLayout(false);
              PerformLayout();
              }    

            void Form_Loaded(object c, EventArgs e)
              {
              // If the level lookup or the count query throws, the exception is swallowed and the
              // boxes keep the visibility set before the failure.
              try 
                {
                ChkUpdateMonitoring.Visible = (DatabaseProperties.MonitoringLevel > 0);
                // For example, with level 0 and three items with pictures, the update box stays
                // hidden and the removal box is shown.
                if (DatabaseProperties.MonitoringLevel < 1)
                  ChkRmvMonitoring.Visible = (Functions.GetNumber( "SELECT Count(*) From Items Where Pictures IS NOT NULL ") > 0);
                }
              catch{}

              }
            void GroupChanged(object c, System.EventArgs e)
              {
                
              } 
             
		}//cls
	}//ns
