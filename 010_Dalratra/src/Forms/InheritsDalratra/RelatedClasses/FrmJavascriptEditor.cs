using System;
using System.Windows.Forms;
using Dalratra.Controls;
using Dalratra.Controls.Forms;
using Dalratra.Controls.SpControls.SpScriptingText;
using Dalratra.Controls.VSControls;

namespace Dalratra.Forms.InheritsDalratra.RelatedClasses
{
	public partial class FrmJavascriptEditor : FormOKCancel
	{
		private ScriptingText txtScript;
		private ObdavoSplitContainer splitContainer1;
		private SpScriptMap clsSpScriptMap2;
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		///     The return result of this form.
		/// </summary>
		private StringAndBool Result;

		/// <summary>
		///     Initializes a new instance of the <see cref="FrmJavascriptEditor"/> class.
		/// </summary>
		public FrmJavascriptEditor()
		{
			// Lets the load handler read an empty string if the form is shown without ShowMe.
			Result = new StringAndBool("", false);
			InitializeComponent();
			Accepted += HandleAccepted;
		}

		/// <summary>
		///     Shows the form.
		/// </summary>
		/// <param name="OldTxt"> The old text. </param>
		/// <param name="Txt"> The text. </param>
		/// <returns> </returns>
		public StringAndBool ShowMe(string OldTxt, string Txt)
		{
			// Set before showing, because the load handler copies StringValue into the editor; the
			// flag stays false until closing.
			Result = new StringAndBool(OldTxt, false);
			this.ShowMeAsDialog();
			return Result;
		}

		private void HandleClosing(object c, System.ComponentModel.CancelEventArgs e)
		{
			// Runs on any close, however the form was closed, so the flag is set only when the
			// dialog was accepted.
			Result = new StringAndBool(txtScript.Text, this.DialogResult == DialogResult.OK);
		}

		private void HandleAccepted(object c, System.ComponentModel.CancelEventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		private void HandleLoad(object c, System.EventArgs e)
		{
			txtScript.Text = Result.StringValue;
			splitContainer1.RightToLeft = RightToLeft.No;
		}
	}
}
