/*
 * A fixed-size window, centred on screen with no minimize or maximize boxes, whose caption follows
 * Word. ShowMe sets the icon from Statics.ProgramType each time it is called, then shows the form
 * modelessly, with an owner when one is given.
 */
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Properties;

namespace Dalratra.Controls.Forms
{
    public class EmptyForm : Form
    {
        private string _word = "";

        public string Word
        {
            get => _word;
            set
            {
                _word = value;
                // The caption is written only here, so a later direct change to Text leaves Word
                // unchanged.
                Text = _word;
            }
        }

        public EmptyForm()
        {
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MinimizeBox = false;
            MaximizeBox = false;
            ControlBox = true;
        }

        public void ShowMe()
        {
            ShowMe(null);
        }

        public void ShowMe(Form OnForm)
        {
            
            switch (Statics.ProgramType)
            {
                 case TypeProgram.Xtra:
                    Icon = ProgramIcons.Xtra;
                    break;
                case TypeProgram.Mini_Xtra:
                    Icon = Resources.XtraMini;
                    break;
                  case TypeProgram.GarlaTro_Mini:
                    Icon = Resources.Icon05;
                    break;     
                  case TypeProgram.Qawi:
                    Icon = Resources.Icon06;
                    break;    
                // Any program type not listed above falls back to Icon03.
                default:
                  
                    Icon = Resources.Icon03;
                    break;
            }


            // A null owner shows the form unowned.
            if (OnForm != null) Show(OnForm); else Show();
        }
    }
}
