/*
 * A borderless form whose whole client area is an EGrid; FindItemEstablishDate ignores both
 * arguments and returns the EndDate field.
 */
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.ForProgram;

namespace Dalratra.Controls.DalratraControls.XtrFormControls
{
	/// <summary>
	/// Summary description for XtrGetFromList.
	/// </summary>
	public class XtrGetFromList : Form
	{
		double EndDate;
		EGrid Egrd;

		public XtrGetFromList()
		{
            this.Egrd = new EGrid();
			this.FormBorderStyle=FormBorderStyle.None;
            this.Egrd.Dock=DockStyle.Fill;

            this.Controls.Add(this.Egrd);
		}

		public double FindItemEstablishDate(string Itm, string Srt)
		{
            return this.EndDate;
            }

    }
}
