using Elegant.Ui;
using Dalratra.Classes;

namespace Dalratra.Controls.Ribbon
{
    /// <summary>
    /// Setting Word only stores it; unlike ObdavoLabel, the caption is left unchanged.
    /// </summary>
    public class ObdavoRibbonGroup : RibbonGroup
    {
        private string _Word;
        public string Word
        {
            get { return _Word; }
            set { _Word = value; }
        }

        /// <summary>
        /// Looks up a child control by name through Functions.FindControl, starting from this
        /// group.
        /// </summary>
        public System.Windows.Forms.Control this[string Name]
        {
            get { return Functions.FindControl(Name, this); }
        }
        public ObdavoRibbonGroup()
        {
            _Word = "";
        }
    }
}
