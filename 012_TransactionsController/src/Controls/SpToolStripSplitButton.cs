/*
 * A split button with the same image-above-text layout and Word key as SbToolStripButton. Its
 * PrepareMe also translates the drop-down buttons and gives them one common width.
 */
using System.Windows.Forms;
using System.Drawing;

namespace TransactionsController.Controls
{
	public class SpToolStripSplitButton : ToolStripSplitButton
	{
		private string wrd="";
		public SpToolStripSplitButton()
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
			// This takes two passes. The first lets each translated child autosize and records the
			// widest one; the second turns autosize off and sets every child to that width,
			// left-aligned. Items that are not SbToolStripButton are left untouched.
			int LargestWidth=0;
			foreach(ToolStripItem i in this.DropDown.Items)
			{
				if(i is SbToolStripButton)
				{
					((SbToolStripButton)i).PrepareMe();
					i.TextImageRelation=TextImageRelation.ImageBeforeText;
					i.TextAlign=ContentAlignment.MiddleCenter;
					if(i.Width>LargestWidth)LargestWidth=i.Width;
					
				}
			}
			foreach(ToolStripItem i in this.DropDown.Items)
			{
				if(i is SbToolStripButton)
				{
					i.AutoSize=false;
					i.TextAlign=ContentAlignment.MiddleLeft;
					i.ImageAlign=ContentAlignment.MiddleLeft;
					i.Width=LargestWidth;
				}
			}
		}
	}
}
