/*
 * A cheque entry form built on FrmCheque: it sets its key and name from a language text, turns off
 * searches, requires the counter-account search, and adds one more account search box to the base
 * panel. When the Notes box is validated while empty, a sentence is built from two numbers, two
 * account names and the bank name, then written into it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
namespace Dalratra.Forms.DataEntry.Cheques
{	
	public class FrmReturnEndorsementCheque : FrmCheque
	{
		private System.ComponentModel.IContainer components;
		EnterBySearch SrhReturnAccount;
		public FrmReturnEndorsementCheque()
		{     
			//
			// Required for Windows Form Designer support
			//
			components=null;
			// Runs first, so the Name it assigns is then replaced by FormKey.
			InitializeComponent();
			this.FormKey = ProgramLanguage.GetText((int)ExtraWords.حسابdالعمل);	
			this.Name = this.FormKey;
			DisableSearches();
			SrhCntrAccount.IsNeeded = true;
			// Fires after each validation of Notes, not only on the first entry.
			Notes.Validated += new System.EventHandler(Notes_Validated);
		}

		private void Notes_Validated(object sender, System.EventArgs e)
		{
			SetDefaultNote(Notes);
		}

		private void SetDefaultNote(Elegant.Ui.TextBox notes)
		{
			// Only blank or whitespace-only text is replaced, so any note typed by the user is
			// kept.
			if(notes.Text.Trim().Length==0)
			{
				string MyNote = "";
				// Both branches join the same values in the same order and differ only in their
				// text keys.
				if(ProgramLanguage.IsSecondLang)
				{
					MyNote = string.Concat(new string[]{ProgramLanguage.GetText((int)ExtraWords.etendorsementacceptedfrom), ((double)numericControl3.Number).ToString(), ProgramLanguage.GetText((int)ExtraWords.amountofmoney), ((double)NmbValue.Number).ToString(), ProgramLanguage.GetText((int)ExtraWords.extractfromaccount), DatabaseValues.AccountName(SrhAccount.Value), ProgramLanguage.GetText((int)ExtraWords.with), DatabaseValues.AccountName(SrhCntrAccount.Value), " ", this.TxBnkName.Text});
				}
				else
				{
					MyNote = string.Concat(new string[]{ProgramLanguage.GetText((int)ExtraWords.alegordeacceptedfrom), ((double)numericControl3.Number).ToString(), ProgramLanguage.GetText((int)ExtraWords.summofmony), ((double)NmbValue.Number).ToString(), ProgramLanguage.GetText((int)ExtraWords.deductedfromthebankaccount), DatabaseValues.AccountName(SrhAccount.Value), ProgramLanguage.GetText((int)ExtraWords.with), DatabaseValues.AccountName(SrhCntrAccount.Value), " ", this.TxBnkName.Text});
				}
				notes.Text=MyNote;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Base disposal runs whether or not components is set.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
	#region Designer Generated Code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
		{
			this.SrhReturnAccount = new Dalratra.Controls.EnterData.EnterBySearch();
			this.obdavoPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			this.SuspendLayout();
			// 
			// obdavoPanel1
			// 
			this.obdavoPanel1.Controls.Add(this.SrhReturnAccount);
			this.obdavoPanel1.Controls.SetChildIndex(this.MySec, 0);
			this.obdavoPanel1.Controls.SetChildIndex(this.SrhCntrAccount, 0);
			this.obdavoPanel1.Controls.SetChildIndex(this.TxBnkName, 0);
			this.obdavoPanel1.Controls.SetChildIndex(this.SrhReturnAccount, 0);
			// 
			// SrhReturnAccount
			// 
			this.SrhReturnAccount.AlwaysSearch = false;
			this.SrhReturnAccount.AutoSave = true;
			this.SrhReturnAccount.ClearOnNew = true;
			this.SrhReturnAccount.DefaultKey = "";
			this.SrhReturnAccount.IsNeeded = false;
			this.SrhReturnAccount.Location = new System.Drawing.Point(25, 157);
			this.SrhReturnAccount.Name = "SrhAccount";
			this.SrhReturnAccount.OrderByColumn = "";
			this.SrhReturnAccount.RelatedLabel = null;
			this.SrhReturnAccount.ReturnFields = "#NameAcc#";
			this.SrhReturnAccount.SaveInField = "FK_Account";
			this.SrhReturnAccount.SearchFor = SearchControlType.EntriesPosted;
			this.SrhReturnAccount.SearchIDField = "IDAccount";
			this.SrhReturnAccount.SearchinFields = "NameAcc";
			this.SrhReturnAccount.SearchSource = "~Account";
			this.SrhReturnAccount.Size = new System.Drawing.Size(260, 21);
			this.SrhReturnAccount.TabIndex = 70;
			this.SrhReturnAccount.TabOrder = 155;
			this.SrhReturnAccount.Value = "";
			this.SrhReturnAccount.Word = "111105";
			// 
			// FrmReturnEndorsementCheque
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(776, 394);
			this.MyDataSource = "MyDataSource";
			this.Name = "FrmReturnEndorsementCheque";
			this.Text = "FrmReturnEndorsementCheque";
			this.Word = "111105";
			this.Controls.SetChildIndex(this.obdavoPanel1, 0);
			this.obdavoPanel1.ResumeLayout(false);
			this.obdavoPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			this.ResumeLayout(false);

		}
	#endregion
	}
}
