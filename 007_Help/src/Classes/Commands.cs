/*
 * Dispatches numeric commands: id 1 switches the current language to the integer argument, id 2
 * passes the argument as a form name to FormsLibraries.AddForm, and other ids are ignored.
 */
using Help.SpForms;
using System.Windows.Forms;

namespace Help.Classes
{
    public static class Commands
    {
        public static void RunCommand(int CmdID, object Oj1)
        {
            switch (CmdID)
            {
                case 1:
                    ChangeLanguage(Functions.CInt(Oj1));
                    break;
                case 2:
                    FormsLibraries.AddForm(Functions.CString(Oj1));
                    break;
            }
        }

        private static void ChangeLanguage(int nLng)
        {
            MyProperties.CuurentLanguage = (SpLanguage)((byte)nLng);
        }
    }
}
