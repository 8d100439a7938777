/*
 * Keeps a split container's splitter distance in the Parts_Controls_Style table with the form's
 * other control styles, keyed by form key, control name and PrtyIndex 2, and by user unless
 * CustomsAreSame is true. SaveStyle runs one statement through Functions.ExcuteThis, then hands
 * every control in Panel1 and then Panel2 to DatabaseVoids.SaveControl with the same arguments.
 * LoadStyle reads the stored SpltrDis text and applies it when the containing form is first shown.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;

using Dalratra.Controls;
using Dalratra.Classes;

namespace Dalratra.Controls.VSControls
{
    public class ObdavoSplitContainer : System.Windows.Forms.SplitContainer
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public System.Drawing.Color BackGrounfColor { get; set; }
        public bool NotCollapsed { get; set; }
        public int SpliterSize { get; set; }
        public int SplitterPosition { get; set; }

        private string panel1Word;
        private string panel2Word;

        public string Panel1Word
        {
            get { return panel1Word; }
            set { panel1Word = value; }
        }

        public string Panel2Word
        {
            get { return panel2Word; }
            set { panel2Word = value; }
        }

        public ObdavoSplitContainer()
        {
            panel1Word = "";
            panel2Word = "";
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. it's
        /// becomes it''s; null stays null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public void SaveStyle(string FrmKy, string ForUser, bool CustomsAreSame)
        {
            Functions.ExcuteThis(string.Concat(new string[] { "DELETE FROM Parts_Controls_Style WHERE FrmKy = '", (CustomsAreSame)?"":("ControlIndex <> "), "' AND ", SqlText(FrmKy), "' AND PrtyIndex = 2 AND ControlName = '", this.Name, "'", (CustomsAreSame)?"":(string.Concat(" AND ForUser = '", SqlText(ForUser), "'")), " AND ForUser = '", this.SplitterDistance.ToString(), "" }));
            foreach(Control C in this.Panel1.Controls)
            {
                DatabaseVoids.SaveControl(C, FrmKy, ForUser, CustomsAreSame);
            }
            foreach(Control C in this.Panel2.Controls)
            {
                DatabaseVoids.SaveControl(C, FrmKy, ForUser, CustomsAreSame);
            }
        }

        public void LoadStyle(string FrmKy, bool CustomsAreSame)
        {
            string td = string.Concat(new string[] { "SELECT SpltrDis FROM Parts_Controls_Style WHERE FrmKy = '", SqlText(FrmKy), "' AND (PrtyIndex = 2) AND (ControlName = '", this.Name, "')", (CustomsAreSame)?"":(string.Concat(" AND (ForUser = '", SqlText(Statics.CurrentUser), "')")) });
            string tr = Functions.GetString(td, DataAccessingType.FromBuffer);
            // When no text comes back, nothing changes. Otherwise the cast drops any fraction and
            // the distance is set in the form's Shown handler, so FindForm must find a form when
            // this runs, and each call adds one more handler.
            if(!Functions.NoText(tr)) this.FindForm().Shown += delegate(object sender, EventArgs e){this.SplitterDistance = (int)EnCoding.Val(tr);};
        }
    }
}
