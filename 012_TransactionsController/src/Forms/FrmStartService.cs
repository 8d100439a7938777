/*
 * Runs a setup wizard that shows four group boxes one at a time: language choice, service
 * activation, web application and completion. A MultiStepsControler built on the Next and Previous
 * buttons moves between them. ShowMe registers the languages and steps, shows the form, and
 * returns Rt. Rt is set only when the steps finish, from whether the data-accessing service is
 * activated. Changing the language stores the choice and exits the application.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TransactionsController.Controls;

namespace TransactionsController.Forms
{
    public partial class FrmStartService : SpForm
    {
        /// <summary>
        /// Value returned by ShowMe; it stays false if the form closes without Stps_Finished
        /// running, for example through Cancel.
        /// </summary>
        Boolean Rt = false;

        Classes.MultiStepsControler Stps;

        public FrmStartService()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because BtNext and BtPrev are created there.
            Stps = new Classes.MultiStepsControler(BtNext, BtPrev);

            Stps.Finished += new EventHandler(Stps_Finished);
            Stps.WillGoToNextStep += new System.ComponentModel.CancelEventHandler(Stps_WillGoToNextStep);
        }

        void Stps_Finished(object sender, EventArgs e)
        {
            Rt = Classes.ServiceTools.ServiceActivated(Classes.SelectedService.DataAccessing);

            // When the data-accessing service is not active at finish, the whole application
            // exits, not just this form.
            if (Rt)
                Close();
            else
                Application.Exit();
        }

        void Stps_WillGoToNextStep(object sender, CancelEventArgs e)
        {
            switch (Stps.CurrentStep)
            {
                case 1:
                    // Leaving step 1 without an active data-accessing service asks the user;
                    // e.Cancel is the inverse of the answer, so only a true answer lets the wizard
                    // advance.
                    if (!Classes.ServiceTools.ServiceActivated(Classes.SelectedService.DataAccessing))
                    {
                        e.Cancel = !Classes.Functions.BooleanMsgBox("Activate Service Is Necessary To Organize Jobs And Share Data And Jobs On Public Network " + "\r" + "\n"
                                     + " You Sure You Don't Want To Activate Service?");
                    }
                    break;
                case 2:
                    break;
            }
         
        }

        public Boolean ShowMe()
        {
            LocalPrepare();

            ShowMe(true);

            return Rt;
        }

        private void LocalPrepare()
        {
            CmbLang.AddItem("English");
            CmbLang.AddItem("عربي");
            // The cast relies on the item order above matching the ProgramLanguage values.
            CmbLang.SelectedIndex = (int)TransactionsController.Classes.ProgramProperties.CurrentLanguage;
            // Attached after SelectedIndex is set, so the initial selection does not trigger the
            // restart prompt.
            CmbLang.SelectedIndexChanged += new EventHandler(CmbLang_SelectedIndexChanged);

            // The order of these AddItem calls sets the step order; the last step also receives
            // the translated "Close" term.
            Stps.AddItem(GrStart);
            Stps.AddItem(GrActiveService);
            Stps.AddItem(GrWebService);
            Stps.AddItem(Translator.Term("Close"), GrEnd);
        }

        void CmbLang_SelectedIndexChanged(object sender, EventArgs e)
        {
            Classes.Functions.MsgBox("Please Restart Application");
            // Stored before the exit, so the restarted application can use the new language.
            Classes.ProgramProperties.CurrentLanguage = (Classes.ProgramLanguage)CmbLang.SelectedIndex;
            Application.Exit();
        }

        private void BtClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtNext_Click(object sender, EventArgs e)
        {
            Stps.Next();
        }

        private void BtPrev_Click(object sender, EventArgs e)
        {
            Stps.Previous();
        }

        private void BtActiveService_Click(object sender, EventArgs e)
        {
            Classes.ServiceTools.ActiveService(Classes.SelectedService.DataAccessing);
        }

        private void BtManagment_Click(object sender, EventArgs e)
        {
            Stps.SetFinished();
            Classes.Voids.RunCommand(0);

            Close();
        }

        private void BtActiveJobs_Click(object sender, EventArgs e)
        {
            Classes.ServiceTools.ActiveService(Classes.SelectedService.JobExcuting);
        }

        private void sbButton1_Click(object sender, EventArgs e)
        {
            Classes.Voids.RunCommand(6);
        }




    }
}
