using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Classes
{
    /// <summary>
    /// The program's message box: the message and the buttons of the style. OK and Yes give
    /// MyMessageBoxResult.OK; Cancel, No and closing the box give Cancel.
    /// </summary>
    public class MsgBoxForm : Form
    {
        private System.Windows.Forms.Label messageLabel;
        private FlowLayoutPanel buttonsPanel;

        public MsgBoxForm()
        {
            messageLabel = new System.Windows.Forms.Label();
            buttonsPanel = new FlowLayoutPanel();
            SuspendLayout();
            messageLabel.Dock = DockStyle.Fill;
            messageLabel.Name = "messageLabel";
            messageLabel.Padding = new Padding(12);
            messageLabel.TextAlign = ContentAlignment.MiddleCenter;
            buttonsPanel.Dock = DockStyle.Bottom;
            buttonsPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonsPanel.Height = 40;
            buttonsPanel.Name = "buttonsPanel";
            ClientSize = new Size(380, 150);
            Controls.Add(messageLabel);
            Controls.Add(buttonsPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MsgBoxForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }

        /// <summary>Shows the message (translated when Translate is set) and waits for the answer.</summary>
        public MyMessageBoxResult ShowMyMsg(string Msg, MyMessageBoxStyle Stl, bool Translate)
        {
            messageLabel.Text = Translate ? Translator.Term(Msg) : Msg;
            Text = Statics.ProgramTitle;
            buttonsPanel.Controls.Clear();
            switch (Stl)
            {
                case MyMessageBoxStyle.OKOnly:
                    AddButton("OK", DialogResult.OK);
                    break;
                case MyMessageBoxStyle.OKCancel:
                    AddButton("Cancel", DialogResult.Cancel);
                    AddButton("OK", DialogResult.OK);
                    break;
                case MyMessageBoxStyle.YesNo:
                    AddButton("No", DialogResult.No);
                    AddButton("Yes", DialogResult.Yes);
                    break;
            }
            DialogResult r = ShowDialog();
            return r == DialogResult.OK || r == DialogResult.Yes ? MyMessageBoxResult.OK : MyMessageBoxResult.Cancel;
        }

        private void AddButton(string Word, DialogResult Result)
        {
            System.Windows.Forms.Button b = new System.Windows.Forms.Button();
            b.Name = "Bt" + Word;
            b.Text = Translator.Term(Word);
            b.DialogResult = Result;
            buttonsPanel.Controls.Add(b);
            if (Result == DialogResult.OK || Result == DialogResult.Yes) AcceptButton = b;
            else CancelButton = b;
        }
    }
}
