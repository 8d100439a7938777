/*
 * Tab control whose PrepareMe translates every page caption and readies each page's controls for
 * the language. Its SetNew hands each page's controls to DataEntryMethods.RecordNew.
 */
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;

namespace Dalratra.Controls.EnterDataDalratra
{
    public class AlromexTabPages : TabControl
    {
        public void PrepareMe()
        {
            for (int I=0;I<TabPages.Count;I++)
            {
                // Every page must be an AlromexTabPage; any other page casts to null and the next
                // line throws.
                AlromexTabPage Pg  = TabPages[I] as AlromexTabPage;
                Pg.Text = Translator.Term(Pg.Word);
                Pg.Show();
                foreach (Control Ctrl in Pg.Controls)
                {
                    Voids.PrepareForLanguage(Ctrl, Pg);
                    Ctrl.Visible = true;
                }                    
            }
        }
        public void SetNew(FormDataEntryDalratra Frm)
        {
            for (int I = 0; I < TabPages.Count; I++)
                SetNew(TabPages[I] as AlromexTabPage, Frm);            
        }
        /// <summary>
        /// Only the page's direct children are passed; controls nested inside them are not visited
        /// by this loop.
        /// </summary>
        public void SetNew(AlromexTabPage Pg, FormDataEntryDalratra Frm)
        {
            for (int I = 0; I < Pg.Controls.Count; I++)
                DataEntryMethods.RecordNew(Pg.Controls[I], Frm);               
        }
        public AlromexTabPages()
        {
        }
    }
}
