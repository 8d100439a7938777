using System.Drawing.Design;
using System.Windows.Forms;
using Dalratra.Classes;
using Elegant.Ui;

namespace Dalratra.Controls.Ribbon
{
	/// <summary>
	/// Summary description for ObdavoRibbonContextualTabGroup.
	/// </summary>
	public class ObdavoRibbonContextualTabGroup : RibbonContextualTabGroup 
	{
		string _Word="";
		public string Word
		{
			get{return _Word;}
			set{_Word=value;}
		}

		/// <summary>
		/// Call it in Form's load.
		/// </summary>
		public void PrepareMe()
		{
			// Word must be set before this call, since the caption is its translation.
			this.Text=Translator.Term(_Word);
			foreach(Elegant.Ui.ControlBase ctrl in this.RibbonTabs)
				Voids.PrepareForLanguage(ctrl);
		}

		public ObdavoRibbonContextualTabGroup()
		{
            _Word="";
		}
	}
}
