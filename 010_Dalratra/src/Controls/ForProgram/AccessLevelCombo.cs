/*
 * A combo box that PrepareAll fills with four access levels. Each level is a translated label
 * paired with a resource image, wrapped in a Theme item. Every call appends, so calling PrepareAll
 * twice duplicates the entries.
 */
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;
using Dalratra.Properties;

namespace Dalratra.Controls.ForProgram
{
    public class AccessLevelCombo : Dalratra.Controls.Ribbon.ObdavoComboBox
    {
        public void PrepareAll()
        {
            AddThis(Translator.Term("Subordinate"), Dalratra.Properties.Resources.I1);
            AddThis(Translator.Term("Division"), Dalratra.Properties.Resources.I2);
            AddThis(Translator.Term("Department"), Dalratra.Properties.Resources.I3);
            AddThis(Translator.Term("Section"), Dalratra.Properties.Resources.I4);
        }

        public void AddThis(string Txt, System.Drawing.Image Img)
        {
            // Txt is run through Translator.Term here, so labels from PrepareAll are looked up a
            // second time.
            Elegant.Ui.Samples.ControlsSample.Theme MyTheme = new  Elegant.Ui.Samples.ControlsSample.Theme(Translator.Term(Txt), Img);
            this.Items.Add(MyTheme);
        }
        
        public AccessLevelCombo()
        {
        }
    }
}
