/*
 * Builds a read-only, non-selectable grid that lists the text items of another details view. Each
 * row shows an item's calculation statements and view conditions, with descriptions, numeric
 * flags, color and font. Data flows from SourceView.ViewText.Items through FeelDetailViewText into
 * rows whose columns AddInitCols has already defined. Only the positioned constructor fills rows;
 * the other leaves the box empty.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Dalratra.Classes;
using Dalratra.Controls.SpControls;
using XPExplorerBar;

namespace Dalratra.Controls.Report.DesignCard
{
    public class SpDetailsBox : DataListDetailsView
    {
        /// <summary>
        /// The view whose ViewText items supply the rows. It must be assigned before
        /// FeelDetailViewText runs.
        /// </summary>
        public DataListDetailsView SourceView;
        // The view this box shows (the design code reads it as mDv).
        public DataListDetailsView mDv { get { return SourceView; } }
        nUnderControl MainCr;
        /// <summary>
        /// Sets up the columns but adds no rows. SourceView is assigned, but nothing here reads it.
        /// </summary>
        public SpDetailsBox(DataListDetailsView Cr, nUnderControl MainCr)
        {
            SelectableRow = false;
            this.RightToLeft = ProgramProperties.RightToLeft;
            ReadOnly = true;
            SourceView = Cr;
            BorderStyle = BorderStyle.FixedSingle;
            AddInitCols();
            this.MainCr = MainCr;
        }

        /// <summary>
        /// Columns are added before FeelDetailViewText, because that method writes cells by column
        /// name. Location and Size are set before the rows are filled.
        /// </summary>
        public SpDetailsBox(DataListDetailsView Cr, int x, int y, int Wdth, int Hgt, nUnderControl MainCr)
        {
            SelectableRow = false;
            this.RightToLeft = ProgramProperties.RightToLeft;
            ReadOnly = true;
            SourceView = Cr;
            BorderStyle = BorderStyle.FixedSingle;
            AddInitCols();
            this.Location = new Point(x, y);
            this.MainCr = MainCr;
            this.Size = new Size(Wdth, Hgt);
            FeelDetailViewText();
        }

        /// <summary>
        /// Defines 17 columns: five groups of expression text, description and number, then Color
        /// and Font. These names must match the keys written in FeelDetailViewText. Five ViewText
        /// entries are also added with the box's current Font: one CalculateAll and four
        /// DeActiveItem, each labelled with a ProgramLanguage term prefix.
        /// </summary>
        void AddInitCols()
        {
            this.Cols.AddTextCol("Calc_Statement");
            this.Cols.AddTextCol("Desc1");
            this.Cols.AddNumber("Calculate");
            this.Cols.AddTextCol("View_Condition");
            this.Cols.AddTextCol("Desc2");
            this.Cols.AddNumber("Calculate2");
            this.Cols.AddTextCol("Calc_Statement2");
            this.Cols.AddTextCol("Desc3");
            this.Cols.AddNumber("Calculate3");
            this.Cols.AddTextCol("View_Condition2");
            this.Cols.AddTextCol("Desc4");
            this.Cols.AddNumber("Calculate4");
            this.Cols.AddTextCol("Calc_Statement3");
            this.Cols.AddTextCol("Desc5");
            this.Cols.AddNumber("Calculate5");
            this.Cols.AddColor("Color", "Color");
            this.Cols.AddFont("Font", "Font");
            this.ViewText.AddItem(Designer.CalculateAll, this.Font, "محاسبه همه موارد");
            this.ViewText.AddItem(Designer.DeActiveItem, this.Font, ProgramLanguage.Term("View_Condition") + "تعريف نمایش موضوع", "تعريف نمایش موضوع غير فعال");
            this.ViewText.AddItem(Designer.DeActiveItem, this.Font, ProgramLanguage.Term("Calc_Statement") + "مقدار محاسبه موضوع 1", "مقدار محاسبه موضوع 1 غيرفعال");
            this.ViewText.AddItem(Designer.DeActiveItem, this.Font, ProgramLanguage.Term("View_Condition") + "تعريف نمایش موضوع", "تعريف نمایش موضوع غير فعال");
            this.ViewText.AddItem(Designer.DeActiveItem, this.Font, ProgramLanguage.Term("Calc_Statement") + "مقدار محاسبه موضوع 1", "مقدار محاسبه موضوع 1 غيرفعال");
        }

        void FeelDetailViewText()
        {
            SpDetailsView _Dr;
            // Produces one row per source item, and none if the list is empty. The foreach cast
            // throws InvalidCastException for any item that is not an SpDetailText.
            foreach (SpDetailText item in SourceView.ViewText.Items)
            {
                // The row's custom font and brush copy the item's font and color, so the row is
                // drawn like the source text.
                _Dr = this.AddRow(true);
                _Dr.CustomFont = item.TextFont;
                _Dr.CustomBrush = new SolidBrush(item.TextColor);
                _Dr["Calc_Statement"] = item.CalcStatement;
                // Desc1 is described from the whole item, while the other descriptions come from
                // one expression plus SourceView.
                _Dr["Desc1"] = DataListDetailsViewTools.GetDescriptionForText(item);
                _Dr["View_Condition"] = item.ViewCondition;
                _Dr["Desc2"] = DataListDetailsViewTools.GetDescriptionForText(item.ViewCondition, SourceView);
                // The flag is "1" when CalcStatement has text and "0" when it is empty, stored as
                // a string. The same pattern gives Calculate2 to Calculate5 from their statements.
                _Dr["Calculate"] = Convert.ToByte(!Functions.NoText(item.CalcStatement)).ToString();
                _Dr["Calc_Statement2"] = item.CalcStatement2;
                _Dr["Desc3"] = DataListDetailsViewTools.GetDescriptionForText(item.CalcStatement2, SourceView);
                // Calculate2 is taken from ViewCondition. For example, an empty ViewCondition
                // makes NoText true, its negation false, Convert.ToByte(false) 0, and the cell
                // "0".
                _Dr["Calculate2"] = Convert.ToByte(!Functions.NoText(item.ViewCondition)).ToString();
                _Dr["View_Condition2"] = item.ViewCondition2;
                _Dr["Desc4"] = DataListDetailsViewTools.GetDescriptionForText(item.ViewCondition2, SourceView);
                _Dr["Calculate3"] = Convert.ToByte(!Functions.NoText(item.CalcStatement2)).ToString();
                _Dr["Calc_Statement3"] = item.CalcStatement3;
                _Dr["Desc5"] = DataListDetailsViewTools.GetDescriptionForText(item.CalcStatement3, SourceView);
                _Dr["Calculate4"] = Convert.ToByte(!Functions.NoText(item.ViewCondition2)).ToString();
                // Calculate5 follows CalcStatement3.
                _Dr["Calculate5"] = Convert.ToByte(!Functions.NoText(item.CalcStatement3)).ToString();
                // Color and Font are also kept as cell values, beside the row's CustomBrush and
                // CustomFont.
                _Dr["Color"] = item.TextColor;
                _Dr["Font"] = item.TextFont;
                _Dr.ResitView();
            }
        }
    }
}
