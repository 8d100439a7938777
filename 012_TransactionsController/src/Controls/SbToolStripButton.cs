/*
 * A tool strip button that shows its image above its text. Word stores the untranslated key, which
 * is shown as is until PrepareMe replaces Text with its translation.
 */
using System.Windows.Forms;
using System.Drawing;

namespace TransactionsController.Controls
{
	public class SbToolStripButton : ToolStripButton
	{
		private string wrd="";
		public SbToolStripButton()
		{
			ImageAlign=ContentAlignment.TopCenter;
			TextAlign=ContentAlignment.BottomCenter;
			TextImageRelation=TextImageRelation.ImageAboveText;
			DisplayStyle=ToolStripItemDisplayStyle.ImageAndText;
		}
		public string Word{set{wrd=value;Text=wrd;}get{return wrd;}}

		public void PrepareMe()
		{
			Text=Translator.Term(wrd);
		}
	}
}
