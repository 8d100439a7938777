/*
 * Thin subclasses of WinForms controls. Only SpButton adds behaviour: when its CommandType is
 * CloseForm, a click closes the form that contains it. Any other value leaves the click to other
 * handlers.
 */
using System;
using System.Windows.Forms;

namespace KeyActivationDemo.Controls
{
    public class SpButton : Button
    {
        CommandType _cmd = CommandType.None;
        public CommandType CommandType { get { return _cmd;} set { _cmd = value;} }
        public SpButton() : base() { this.Click += new EventHandler(SpButton_Click); } 
        void SpButton_Click(object sender, EventArgs e) 
        {
            switch (_cmd) {
                case CommandType.CloseForm: this.FindForm().Close();
                    break;
            } 
        }
    }
    public class SpLabel : Label
    {
        public SpLabel() : base() { }
    }

    public class SpTextBox : TextBox
    {
        public SpTextBox() : base() { }
    }
}
