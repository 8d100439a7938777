/*
 * Collects sign-up details, checks them when OK is pressed and registers the user through a
 * database call. SaveUser returns true to mean "stop", and the OK handler copies that straight
 * into e.Cancel. Only when every step passes does Rt get the typed user name and password with a
 * true flag. ShowMe returns Rt.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TransactionsController.Classes;
using TransactionsController.Controls;

namespace TransactionsController.Forms
{
    public partial class FrmSignUp : FrmOKCancel
    {
         /// <summary>
         /// Stays empty strings and false unless an OK passes SaveUser.
         /// </summary>
         TowStringsAndBoolean Rt=new TowStringsAndBoolean("","",false);

        public TowStringsAndBoolean ShowMe()
        {
            ShowMe(true);
            return Rt;
        }

        private void FrmSignUp_OKEvent(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = SaveUser();
            if (!e.Cancel)
            {
                Rt = new TowStringsAndBoolean(TxUser .Text ,TxPass.Text ,true);
            }
         
             
        }
        public bool SaveUser()
        {

            // The checks run in order: user name taken, password mismatch, mail shape, user
            // confirmation, then the registration call. The first failure shows its tip and
            // returns true.
            if (PublicTools.GetBoolean("Select dbo.Fun001('" + TxUser.Text.Replace("'", "''") + "')"))
            {
                ShowTip("Username Exist\r\nPlease Choose Another Name", TxUser);
                return true;

            }
            if (TxRePass.Text != TxPass.Text)
            {
                ShowTip("Password Not match With Confirm Password", TxRePass);
                return true;
            }

            if (TxMail.Text.Length < 5 || TxMail.Text.IndexOf("@") < 2 || TxMail.Text.IndexOf(".", TxMail.Text.IndexOf("@")) < 2)
            {
                ShowTip("Please Enter A Valid Mail", TxMail);
                return true;
            }
            // Declining the prompt stops without a tip, and the form stays as it is.
            if (!Functions.BooleanMsgBox("Confirm Code Will Be Sent To Your Mail\r\nContinue?"))
            {
                return true;
            }

            // The user name argument doubles its quotes once. The value list wraps each value in
            // doubled quotes and quadruples its quotes, nesting one level deeper; user a'b appears
            // as 'a''b' and as ''a''''b''.
            DataReader reader = PublicTools.GetTable(0,"'" + TxUser.Text.Replace("'", "''") + "'", "'''" + TxUser.Text.Replace("'", "''''") + "'',''" + TxPass.Text.Replace("'", "''''") + "'',''" + TxMail.Text.Replace("'", "''''") + "'',''" + TxPhone.Text.Replace("'", "''''") + "'',''" + TxAddress.Text.Replace("'", "''''") + "'''");
            // A returned row counts as a stop; no row lets the OK finish.
            if (reader.Read())
            {
                return true;
            }
            else
                return false;
        }

        public FrmSignUp()
        {
            InitializeComponent();
        }
    }
}
