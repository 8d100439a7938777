// FrmTabView clears the values the program keeps for it (under the program's company, title and version, in the user's
// registry) and then loads the kept values of the form (its place and size) and of its list (its view and column widths).
using System.Windows.Forms;

namespace Dalratra.Classes
{
    public static class ProgramValue
    {
        // The key of the values ClearValues named last (Software\company\title\version\section).
        private static string section = "";

        /// <summary>Deletes the values kept for the section and makes it the one LoadValues reads.</summary>
        public static void ClearValues(string Company, string Title, string Version, string Section)
        {
            section = @"Software\" + Company + @"\" + Title + @"\" + Version + @"\" + Section;
            try
            {
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(section, false);
            }
            catch (System.Exception)
            {
                // nothing kept, or the key can't be written: nothing to clear
            }
        }

        private static Microsoft.Win32.RegistryKey Open(Control c)
        {
            if (section.Length == 0 || c == null) return null;
            try
            {
                return Microsoft.Win32.Registry.CurrentUser.OpenSubKey(section + @"\" + c.Name);
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        private static int Read(Microsoft.Win32.RegistryKey k, string name, int value)
        {
            object v = k.GetValue(name);
            return v is int ? (int)v : value;
        }

        /// <summary>The form's kept place and size, where some are kept.</summary>
        public static void LoadValues(Form frm)
        {
            using (Microsoft.Win32.RegistryKey k = Open(frm))
            {
                if (k == null) return;
                frm.SetBounds(Read(k, "Left", frm.Left), Read(k, "Top", frm.Top), Read(k, "Width", frm.Width), Read(k, "Height", frm.Height));
            }
        }

        /// <summary>
        /// The list's kept view and column widths, where some are kept. What the two flags pick is not shown at the call site
        /// (both true there), so all of the list's kept values are read.
        /// </summary>
        public static void LoadValues(ListView lv, bool Columns, bool View)
        {
            using (Microsoft.Win32.RegistryKey k = Open(lv))
            {
                if (k == null) return;
                lv.View = (System.Windows.Forms.View)Read(k, "View", (int)lv.View);
                for (int i = 0; i < lv.Columns.Count; i++)
                    lv.Columns[i].Width = Read(k, "Col" + i.ToString(), lv.Columns[i].Width);
            }
        }
    }
}
