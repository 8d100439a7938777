/*
 * Runs the data-entry form for salary slip types, saved to HR_Salary_Slip_Types. Handlers wired in
 * the designer fill the account-type combo before load, set the currency default after load, check
 * the chosen account card before each save, and reload salary slip cards on close.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.Text;
using Dalratra.Controls.EnterData;
using System.ComponentModel;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Classes;
using Dalratra.Classes.Database;

namespace Dalratra.Forms.DataEntry.HR
{
	public partial class FrmSlipTypes : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
	{
		public FrmSlipTypes()
		{
			InitializeComponent();
			KeysToSave["SL_TP_Code"]="SL_TP_Code"; 
			SecurityType=SecurityType.ByAllow;
		}

		private void FrmEmployee_FormClosed(object c, FormClosedEventArgs e)
		{
			// Runs on every close, whether or not anything was saved.
			DatabaseOperations.LoadSalarySlipCards();
		}

		private void FrmEmployee_FormLoaded(object c, System.EventArgs e)
		{
			// The default currency is read from database properties at runtime.
			SP_CardS.DefaultValue=DatabaseProperties.DefaultCurrency;
		}

		private void FrmEmployee_BeforeDataSave(object c, System.ComponentModel.CancelEventArgs e)
		{
			if (!Functions.NoText(AC_CardS.Value))
			{
				// A value above 1 for this card's option needs the user's confirmation before
				// saving.
				if (Functions.CInt(AdministrationsPropertis.Properties[AdministrationsType.BondsManagment,Functions.CString(AC_CardS.Value),DatabaseProperties.GetGuidOption(Functions.CString(AC_CardS.SaveInField))])>1)
				{
					if (!Functions.BooleanMessege("Bonds_One_cardMess"))
					{
						// Declining cancels the save and skips the flag writes below.
						e.Cancel=true;
						return;
					}	
						Dalratra.Classes.Database.AdministrationsPropertis.Properties[AdministrationsType.BondsManagment,AC_CardS.Value,"MG_One_Card"]="0";		
				}
					  Dalratra.Classes.Database.AdministrationsPropertis.Properties[AdministrationsType.BondsManagment,AC_CardS.Value,"MG_One_Card"]=1;			 	
			}
		}

		private void FrmEmployee_FormWillBeLoad(object c, System.EventArgs e)
		{
			BankAccounts_MG_Type.AddItem(0, "حساب السلف");
			BankAccounts_MG_Type.AddItem(1, "حساب داخل البنك");
			// New records start on item 0.
			BankAccounts_MG_Type.SetValue(0);
		}
	}
}
