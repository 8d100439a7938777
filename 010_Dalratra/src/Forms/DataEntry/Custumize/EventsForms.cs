/*
 * A tool window that shows and edits the script, description and message type of each event on the
 * control selected in a designer. When the designer's selection changes, the first selected
 * control is remembered, and if it is a DataForm its MyEvents entries are copied into grid rows
 * matched by row key. Committing an edit or clicking an ellipsis button copies every row back into
 * that form's MyEvents. For script-column edits, the event's parameters are first written into the
 * description cell. Grid columns and grid handlers are attached on FormLoaded, and the designer's
 * SelectionChanged handler is attached only once the window has been shown.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Controls;
using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Custumize
{
    public class EventsForms : XtrForm
    {
        public EventsForms(ControlDesignTools Dsn)
        {
            this.designTools = null;
            this.components = null;
            // The design tools are stored before InitializeComponent runs, so the Shown handler
            // can later subscribe to their selection changes.
            this.designTools = Dsn;
            InitializeComponent();
        }

        /// <summary>
        /// Shows the window again with the selected control's events; a window that was closed throws here, and the
        /// designer then builds a fresh one.
        /// </summary>
        public void RedrawForm()
        {
            Show();
            LoadSelectedControl();
        }

        private void LoadSelectedControl()
        {
            // Only DataForm selections fill the grid; for any other control the rows keep whatever
            // values they last showed.
            if(this.selectedControl is DataForm) this.LoadFormControl((DataForm)this.selectedControl);
        }

        /// <summary>
        /// Holds the last control reported by the designer; it is both the source for loading and
        /// the target for saving.
        /// </summary>
        private Control selectedControl;

        public void LoadFormControl(DataForm Frm)
        {
            // Each grid row's key is used as the event name in MyEvents, so the rows define which
            // events are read.
            for(int c=0; c<propertiesGrid.Rows.Count; c++)
            {
                DataFormEvent B = Frm.MyEvents[propertiesGrid.Rows[c].Key];
                propertiesGrid.Cells[c, "script"].Value = B.Statement;
                propertiesGrid.Cells[c, "description"].Value = B.Message;
                propertiesGrid.Cells[c, "messageType"].Value = B.MessageType;
            }
        }

        private void DesignTools_SelectionChanged(object c, EventArgs e)
        {
            // With an empty selection the previous control is kept and reloaded rather than
            // cleared.
            if(this.designTools.SelectedControls.Count > 0) this.selectedControl = this.designTools.SelectedControls[0];

            this.LoadSelectedControl();
        }

        private void PropertiesGrid_CurRowChanged(object c, EventArgs e)
        {
            if(this.propertiesGrid.CurRow == null) return;

            // The caption comes from the row key together with the value of the row's first cell.
            this.descriptionLabel.Text = CustomizeTools.OptionCaption(this.propertiesGrid.CurRow.Key, Functions.CString(this.propertiesGrid.Cells[this.propertiesGrid.CurRow.Index, 0].Value));

            if(this.propertiesGrid.CurRow != null)
            {
                // Only the row whose upper-cased key equals the string-table entry gets its
                // messageType cell's ReadOnly reset to NotSet.
                if(this.propertiesGrid.CurRow.Key.ToUpper() == StringTable.StringTable.GetString2(751210)) this.propertiesGrid.Cells[this.propertiesGrid.CurRow.Index, "messageType"].ReadOnly = iGBool.NotSet;
            }
        }

        private void EventsForms_FormLoaded(object c, EventArgs e)
        {
            // Load and save address cells by the keys "description" and "messageType", so these
            // columns must exist before either runs.
            XtrGridTools.AddScriptCol(propertiesGrid,"description","description","",200,false,null);
            XtrGridTools.AddBooleanCol(propertiesGrid,"messageType","A1");
            propertiesGrid.CurRowChanged += new EventHandler(this.PropertiesGrid_CurRowChanged);
            propertiesGrid.EllipsisButtonClick += new iGEllipsisButtonClickEventHandler(this.PropertiesGrid_EllipsisButtonClick);
            propertiesGrid.AfterCommitEdit += new iGAfterCommitEditEventHandler(this.PropertiesGrid_AfterCommitEdit);
        }

        private void PropertiesGrid_AfterCommitEdit(object c, iGAfterCommitEditEventArgs e)
        {
            if(Functions.CString(this.propertiesGrid.Cols[e.ColIndex].Key).ToUpper() == "SCRIPT") this.WriteScriptParameters(e.RowIndex);
            // Saving follows every commit, whatever the column, so MyEvents stays in step with the
            // grid.
            this.SaveSelectedControl();
        }

        private void PropertiesGrid_EllipsisButtonClick(object c, iGEllipsisButtonClickEventArgs e)
        {
            // Same path as a committed edit: a script-column click refreshes the parameters, then
            // all rows are saved.
            if(Functions.CString(this.propertiesGrid.Cols[e.ColIndex].Key).ToUpper() == "SCRIPT") this.WriteScriptParameters(e.RowIndex);
            this.SaveSelectedControl();
        }

        private void WriteScriptParameters(int rowIndex)
        {
            XtrGridTools.WriteScriptValue(this.propertiesGrid.Cells[rowIndex, "description"], StaticsCustomizeTools.GetParameters(this.propertiesGrid.Rows[rowIndex].Key));
        }

        private void SaveSelectedControl()
        {
            if(this.selectedControl is DataForm) this.SaveFormControl((DataForm)this.selectedControl);
        }

        private void SaveFormControl(DataForm form)
        {
            for(int z=0; z<propertiesGrid.Rows.Count; z++)
            {
                // Each entry is replaced by a new DataFormEvent built from the row key, the script
                // and description text, and the message type read from its cell and converted with
                // CInt.
                form.MyEvents[propertiesGrid.Rows[z].Key] = new DataFormEvent(Functions.StringToEvent(propertiesGrid.Rows[z].Key),Functions.CString(propertiesGrid.Cells[z,"script"].Value),Functions.CString(propertiesGrid.Cells[z,"description"].Value),Functions.CInt(XtrGridTools.ReadComboCell(propertiesGrid,z,"messageType")));
            }
        }

        private void EventsForms_Shown(object c, EventArgs e)
        {
            // Subscribing here rather than in the constructor means selection changes reach this
            // window only after it has been shown.
            this.designTools.SelectionChanged += new EventHandler(this.DesignTools_SelectionChanged);
        }

        private ControlDesignTools designTools;
        private IContainer components;
        private XtrComboBox initScriptComboBox;
        private ObdavoSplitContainer splitContainer;
        public PropetiesGrid propertiesGrid;
        private ObdavoLabel descriptionLabel;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (this.components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.initScriptComboBox = new XtrComboBox();
            this.splitContainer = new ObdavoSplitContainer();
            this.propertiesGrid = new PropetiesGrid();
            this.descriptionLabel = new ObdavoLabel();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertiesGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // initScriptComboBox
            // 
            this.initScriptComboBox.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.initScriptComboBox.Location = new System.Drawing.Point(38, 4);
            this.initScriptComboBox.Name = "initScriptComboBox";
            this.initScriptComboBox.Size = new System.Drawing.Size(290, 21);
            this.initScriptComboBox.Sorted = false;
            this.initScriptComboBox.TabIndex = 5;
            this.initScriptComboBox.Word = "initScript";
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer.Location = new System.Drawing.Point(4, 33);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.propertiesGrid);
            this.splitContainer.Panel1Word = "";
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.descriptionLabel);
            this.splitContainer.Panel2Word = "";
            this.splitContainer.Size = new System.Drawing.Size(348, 237);
            this.splitContainer.SplitterDistance = 186;
            this.splitContainer.TabIndex = 4;
            // 
            // propertiesGrid
            // 
            this.propertiesGrid.AllowUserToSortData = true;
            this.propertiesGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.propertiesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertiesGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.propertiesGrid.Header.Height = 19;
            this.propertiesGrid.Location = new System.Drawing.Point(0, 0);
            this.propertiesGrid.Name = "propertiesGrid";
            this.propertiesGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.propertiesGrid.Size = new System.Drawing.Size(348, 186);
            this.propertiesGrid.TabIndex = 1;
            this.propertiesGrid.TreeCol = null;
            this.propertiesGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.propertiesGrid.UseProgramStyle = true;
            this.propertiesGrid.WindowKey = "";
            this.propertiesGrid.Word = "";
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(348, 47);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Word = "";
            // 
            // EventsForms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(357, 274);
            this.Controls.Add(this.initScriptComboBox);
            this.Controls.Add(this.splitContainer);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.Name = "EventsForms";
            this.Text = "events";
            this.Word = "events";
            this.Shown += new System.EventHandler(this.EventsForms_Shown);
            this.FormLoaded += new System.EventHandler(this.EventsForms_FormLoaded);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertiesGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
