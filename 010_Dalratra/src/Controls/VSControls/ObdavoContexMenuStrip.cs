/*
 * Holds a context menu of translatable items. AddButton adds items keyed by a term, PrepareMe
 * applies language direction, rendering and colour and re-translates the items, and showing or
 * hiding animates the height in five steps.
 */
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Controls.VSControls
{
    public class ObdavoContexMenuStrip : ContextMenuStrip
    {
        public ObdavoToolStripItem AddButton(string BtNm, string Trm)
        {
            ObdavoToolStripItem tell = new ObdavoToolStripItem();
            tell.Font = this.Font;
            tell.Name = BtNm;
            tell.Word = Trm;
            tell.Width = 200;
            // Setting Word above puts the raw key in Text, so this line replaces it with the
            // translation.
            tell.Text = Translator.Term(Trm);
            this.Items.Add(tell);
            return tell;
        }

        protected override void SetVisibleCore(bool visible)
        {
            double target_height = this.Height;
            try
            {
                base.SetVisibleCore(visible);
            }
            catch { ;}
            // Any exception from the base call is swallowed. With a height of 100 the steps give
            // 20, 40, 60, 80 and 100, with 20 ms sleeps between them that block the calling
            // thread.
            for (int i = 1; i <= 5; i++)
            {
                if (i > 1)
                {
                    System.Threading.Thread.Sleep(20);
                }
                this.Height = (int)(target_height * i / 5d);
            }

            this.Height = (int)target_height;
        }

        public void PrepareMe()
        {
            if (Dalratra.Classes.ProgramLanguage.IsRightToLeft)
                this.RightToLeft = RightToLeft.Yes;
            this.RenderMode = ToolStripRenderMode.System;
            this.BackColor = Dalratra.Classes.ProgramProperties.StyleFormColor;
            
            foreach (ToolStripItem tsi in this.Items)
            {
                string t_nm = tsi.GetType().Name;
                if (t_nm != "ObdavoToolStripItem") continue;
                ((ObdavoToolStripItem)tsi).SetTerm();
            }
        }
    }
}
