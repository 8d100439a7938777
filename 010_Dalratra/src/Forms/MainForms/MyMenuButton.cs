/*
 * Holds a menu item that carries a card type, a command type and a related object, which start as
 * None, None and null.
 */
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.DalratraControls;

namespace Dalratra.Forms.MainForms
{
	public class MyMenuButton : ToolStripMenuItem
	{
		public ICardType MyType;
		public Controls.Ribbon.CommandType CmdType;
		public object RelatedObject;

		public MyMenuButton()
		{
			MyType = ICardType.None;
			CmdType = Controls.Ribbon.CommandType.None;
			RelatedObject = null;
		}
	}
}
