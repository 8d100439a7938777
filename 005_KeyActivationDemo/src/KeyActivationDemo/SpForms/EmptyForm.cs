/*
 * Base form, centered on screen. ShowMe opens it without blocking, and ShowMeAsDialog blocks until
 * it closes.
 */
using System.Windows.Forms;

namespace KeyActivationDemo.SpForms
{
    public partial class EmptyForm : Form
    {
        public EmptyForm() { InitializeComponent(); }
        public void ShowMe() { this.Show(); }
        public void ShowMeAsDialog() { this.ShowDialog();}
    }
}
