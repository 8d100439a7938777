/*
 * Extends a ribbon tab page with two plain flags, a name that also sets the tab's caption, and a
 * reference to one associated control; only Word has a side effect.
 */
using Elegant.Ui;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
namespace Dalratra.Controls.Ribbon
{
    public class ObdavoRibbonTabPage : RibbonTabPage
    {
        bool forDatabase;
        /// <summary>
        /// ابقاء القائمة في قاعدة البيانات
        /// </summary>
        public bool ForDatabase
        {
            get { return forDatabase; }
            set { forDatabase = value; }
        }
        bool isPublic;
        /// <summary>
        /// هل القائمة للعموم أم خاصة
        /// </summary>
        public bool IsPublic
        {
            get { return isPublic; }
            set { isPublic = value; }
        }
        string word;
        /// <summary>
        /// اسم القائمة
        /// </summary>
        public string Word
        {
            get { return word; }
            set
            {
                word = value;
                // Setting Word also replaces the visible Text; setting Text directly leaves word
                // unchanged.
                this.Text = word;
            }
        }
        /// <summary>
        /// The constructor assigns the field directly, so Text is not cleared here.
        /// </summary>
        public ObdavoRibbonTabPage()
        {
            forDatabase = false;
            isPublic = true;
            word = "";
        }

        System.Windows.Forms.Control myPanel;
        /// <summary>
        /// أداة للتحميل والواجهة البرمجية
        /// </summary>
        public System.Windows.Forms.Control MyPanel
        {
            get { return myPanel; }
            set { myPanel = value; }
        }
    }
}
