/*
 * Shows one link that fills the form, with translated text. Load picks an update address from the
 * program type, and a click hands that address to Process.Start.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using TransactionsController.Classes;
using TransactionsController.Controls;

namespace TransactionsController.Forms.RelatedForms
{
    public partial class FrmAbout : SpForm
    {
        /// <summary>
        /// Empty until Load sets it.
        /// </summary>
        string UpdateLink = "";
        public FrmAbout()
        {
            InitializeComponent();
        }

        private void FrmAbout_Load(object sender, EventArgs e)
        {
            Lnk.Text = Translator.Term("Download New Version");

            // Xtra and Mini_Xtra share one address. Transactions and any other type fall through
            // to the default address.
            switch (ProgramProperties.ProgramType)
            {
                case TypeProgram.Xtra:
                case TypeProgram .Mini_Xtra :
                    UpdateLink = "http://updates.example/xtra/";
                    break;
              
                case TypeProgram.Transactions :
                default:
                    UpdateLink = "http://updates.example/transactions/";
                    break;
            }
           
        }

        private void Lnk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(UpdateLink);
        }
    }
}
