using System;
using Elegant.Ui;
using System.Windows.Forms;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Classes;
using Dalratra.Properties;
using Dalratra.Forms.InheritsXtra.RelatedClasses;

namespace Dalratra.Controls.DalratraControls.XtrRibbon
{
    public class XtrButton : Elegant.Ui.Button
    {
        public CommandState CommandState = CommandState.Case1;
        string _Word;
        FormCommand _MyCommand;
        public string Word { get { return _Word; } set { _Word = value; this.Text = _Word; } }
        public FormCommand MyCommand { get { return _MyCommand; } set { _MyCommand = value; } }

        
        public XtrButton()
        {
            
            _Word = "";
            _MyCommand = FormCommand.None;
        }
        public void PrepareMe()
        {
            if (!Functions.NoText(_Word))
                this.Text = ProgramLanguage.Term(_Word);                
            if (_MyCommand != FormCommand.None)
                this.Click += new EventHandler(XtrButton_Click);   
        }
        void XtrButton_Click(object sender, EventArgs e)
        {
            switch ((int)_MyCommand)
            {
                case (int)FormCommand.CloseForm:
                try
                {
                        this.FindForm().Close();
                }catch{}
                    break;                
                default:
                    DataEntryMethods.RunFormCommand(this.FindForm() as DataForm, _MyCommand);
                    break;
            }
        }        
    }
}
