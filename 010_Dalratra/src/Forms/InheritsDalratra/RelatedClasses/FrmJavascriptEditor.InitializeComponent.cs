// FrmJavascriptEditor's designer part in its plainest working form: the script box and the script map in a splitter; Load
// fills the box (HandleLoad), closing takes its text back (HandleClosing).
using System.Windows.Forms;
using Dalratra.Controls.SpControls.SpScriptingText;
using Dalratra.Controls.VSControls;

namespace Dalratra.Forms.InheritsDalratra.RelatedClasses
{
	public partial class FrmJavascriptEditor
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.splitContainer1 = new ObdavoSplitContainer();
			this.txtScript = new ScriptingText();
			this.clsSpScriptMap2 = new SpScriptMap();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			//
			// splitContainer1
			//
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.txtScript);
			this.splitContainer1.Panel2.Controls.Add(this.clsSpScriptMap2);
			this.splitContainer1.Size = new System.Drawing.Size(600, 400);
			this.splitContainer1.SplitterDistance = 450;
			this.splitContainer1.TabIndex = 0;
			//
			// txtScript
			//
			this.txtScript.Dock = DockStyle.Fill;
			this.txtScript.Location = new System.Drawing.Point(0, 0);
			this.txtScript.Name = "txtScript";
			this.txtScript.TabIndex = 0;
			//
			// clsSpScriptMap2
			//
			this.clsSpScriptMap2.Dock = DockStyle.Fill;
			this.clsSpScriptMap2.Location = new System.Drawing.Point(0, 0);
			this.clsSpScriptMap2.Name = "clsSpScriptMap2";
			this.clsSpScriptMap2.TabIndex = 1;
			//
			// FrmJavascriptEditor
			//
			this.ClientSize = new System.Drawing.Size(600, 440);
			this.Controls.Add(this.splitContainer1);
			this.Name = "FrmJavascriptEditor";
			this.Load += new System.EventHandler(this.HandleLoad);
			this.FormClosing += new FormClosingEventHandler(this.HandleClosing);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
