/*
 * A modal number-entry form with a text box and an on-screen number pad that returns the typed
 * text from ShowMe. ShowMe puts the old value in the box and shows the dialog. It then returns a
 * result that Accepted marks as accepted only when Enter is pressed. Escape or any other close
 * leaves the default empty, unaccepted result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Forms;
using Encoding = System.Text.Encoding;
using Elegant.Ui;
using Binding=System.Windows.Forms.Binding;
using DataTable=System.Data.DataTable;
using Monitor=System.Threading.Monitor;

namespace Dalratra.Forms.DataEntry.Tools.RelatedForm
{
	public class EnterNumber : XtrForm
    {
		/// <summary>
		/// Default returned when the form closes without Enter; only Accepted replaces it.
		/// </summary>
		private StringAndBool result = new StringAndBool("", false);
		private IContainer components = null;
		private NumberButtons numberButtons1;
		private Elegant.Ui.TextBox TextBox1;

		public EnterNumber()
			{
				InitializeComponent();
			
			    // Gives the decimal-point key its own color.
			    numberButtons1["."].StyleColor2 = ElegantColors.Colors.Orange;
				
				TextBox1.KeyDown += TextBox1_KeyDown;
			}

		private void TextBox1_KeyDown(object c, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Escape:
					Close();
					break;
				case Keys.Enter:
					Accepted();
					break;
			}
		}

		protected override void OnGotFocus(EventArgs e)
			{
				base.OnGotFocus(e);
				TextBox1.Focus();
			}

		private void numberButtons1_ButtonWillClick(object c, EventArgs e)
		{
		}

		private void numberButtons1_ButtonClicked(NumberSingleButton c, ButtonEventArgs e)
		{
			var s = e.Value;
			// The decimal key skips refocusing; every other key sends focus back to the text box.
			if (s == ".") return;
			TextBox1.Focus();
		}

		private void Accepted()
		{
		    result = new StringAndBool(TextBox1.Text, true);
			Close();
		}

		public StringAndBool ShowMe(string OldV, char PsChar)
			{
				if (PsChar != '\x0000') TextBox1.SendChar(PsChar);
				TextBox1.Text = OldV;
				// Selects existing text so the first typed digit replaces it.
				if (!Functions.NoText(TextBox1.Text)) 
				{
					TextBox1.SelectAll();
				}
				ShowMeAsDialog();
				return result;
			}

		private void EnterNumber_VisibleChanged(object c, EventArgs e)
		{
			TextBox1.Focus();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.numberButtons1 = new NumberButtons();
            this.TextBox1 = new Elegant.Ui.TextBox();
            ((ISupportInitialize)this.Errp).BeginInit();
            this.SuspendLayout();
            // 
            // numberButtons1
            // 
            this.numberButtons1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numberButtons1.ButtonFont = new System.Drawing.Font("Segoe UI", 24F, System.Drawing.FontStyle.Bold);
            this.numberButtons1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.numberButtons1.Location = new System.Drawing.Point(12, 67);
            this.numberButtons1.Name = "numberButtons1";
            this.numberButtons1.Size = new System.Drawing.Size(464, 337);
            this.numberButtons1.StyleColor = Dalratra.Classes.ElegantColors.Colors.White ;
            this.numberButtons1.StyleColor2 = Dalratra.Classes.ElegantColors.Colors.Nave_Blue;
            this.numberButtons1.TabIndex = 3;
            this.numberButtons1.TabStop = false;
            this.numberButtons1.Text = "";
            this.numberButtons1.ButtonWillClick += new System.EventHandler(this.numberButtons1_ButtonWillClick);
            this.numberButtons1.ButtonClicked += new Dalratra.Controls.EnterDataXtra.ButtonEventHandler(this.numberButtons1_ButtonClicked);
            // 
            // TextBox1
            // 
            this.TextBox1.Font = new System.Drawing.Font("Segoe UI", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.TextBox1.Id = "";
            this.TextBox1.Location = new System.Drawing.Point(12, 13);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new System.Drawing.Size(462, 42);
            this.TextBox1.TabIndex = 0;
            this.TextBox1.Text = "456";
            this.TextBox1.TextEditorWidth = 456;
            // 
            // EnterNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 411);
            this.Controls.Add(this.TextBox1);
            this.Controls.Add(this.numberButtons1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.Name = "EnterNumber";
            this.Text = "invoice";
            this.Word = "invoice";
            this.VisibleChanged += new System.EventHandler(this.EnterNumber_VisibleChanged);
            ((ISupportInitialize)this.Errp).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
