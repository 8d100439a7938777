/*
 * Lays out buttons in a bordered, scrolling flow panel and keeps their size and font as per-form
 * settings. PrepareMe reads the stored size and font for the key in SaveValue and the owning
 * form's name. SaveButtonSettings writes them back in the shapes PrepareMe parses: "width,height"
 * and "name,size,bold,italic". AddButton sizes each new button from DefaultButtonSize when it is
 * created, so PrepareMe has to run before buttons are added for a stored size to take effect.
 */
using Elegant.Ui;
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Dalratra.Classes;

namespace Dalratra.Controls.DalratraControls.XtrRibbon
{
    public partial class XtrButtonsGroup:FlowLayoutPanel
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public System.Windows.Forms.BorderStyle Style { get { return BorderStyle; } set { BorderStyle = value; } }

        /// <summary>
        /// Fallback size used when no stored size is found; PrepareMe may replace it.
        /// </summary>
        public Size DefaultButtonSize = new Size(100, 75);
        public Font DefaultButtonFont;
        private string sValue;

        public XtrButtonsGroup()
        {
            sValue = "";
            this.BorderStyle = BorderStyle.FixedSingle;
            this.AutoScroll = true;
        }

        public string SaveValue
        {
            get { return sValue; }
            set { sValue = value; }
        }

        public Control AddButton(String Ky, String Txt ,Color BckColor )
        {
            Control bt;
            // A real colour that differs from the panel's gets a plain WinForms button, which then
            // has that colour applied below; an empty colour or the panel's own colour gets an
            // Elegant.Ui button with no colour set.
            if ((BckColor != Color.Empty) && (BckColor != this.BackColor))
                bt = new System.Windows.Forms.Button();
            else
                bt = new Elegant.Ui.Button();

            bt.TabStop = false;
            bt.Name = Ky;
            bt.Size = DefaultButtonSize;
            bt.Text = Txt;
            if ((BckColor != Color.Empty) && (BckColor != this.BackColor))
            {
                bt.BackColor = BckColor;
            } 
            this.Controls.Add(bt);
            bt.Click += new EventHandler(btClick);
            return bt;
        }

        void btClick(object sender, EventArgs e)
        {
            Control c = (Control)sender;
        }

        public void PrepareMe()
        {
            // With an empty SaveValue nothing is read, and the default size and current font stay.
            if (this.sValue.Length > 0)
            {
                String b = "";
                // FindForm returns null when the panel isn't on a form, so this must run after the
                // panel is placed.
                b = FindForm().Name;
                String Sz = Functions.GetString("select ControlKey || '.value' from formprops where fFlag = 'Groups' and formkey = '" +
                        b.Replace("'", "''") + 
                        "' and ControlKey = '" + sValue.Replace("'", "''") + "'", DataAccessingType.ISingleValue);
                // Splitting on both ';' and ',' reads "120;80" and "120,80" alike as a 120 by 80
                // size; fewer than two parts leave the size unchanged.
                String[] s = Sz.Split(';', ',');
                if (s.Length > 1)
                {
                    this.DefaultButtonSize = 
                        new Size(
                        (int)EnCoding.Val(s[0]), (int)EnCoding.Val(s[1]));
                }
                 
                String Fnt = Functions.GetString("select ControlKey || '.value' from formprops where fFlag = 'Groups' and formkey = '"
                                + b.Replace("'", "''") + "' and ControlKey = '" + sValue.Replace("'", "''") + "_Font'", DataAccessingType.ISingleValue);

                String[] fnt = Fnt.Split(';', ',');
                // For "Arial,10,1,0" the third part makes it bold and the fourth not italic,
                // giving a 10-point bold font; fewer than four parts leave the font as it is.
                if (fnt.Length > 3)
                {
                    FontStyle fs = FontStyle.Regular;
                    Boolean bl = false, i = false;
                    bl = (EnCoding.Val(fnt[2]) > 0);
                    i = (EnCoding.Val(fnt[3]) > 0);
                    if (bl && i)
                        fs = FontStyle.Bold | FontStyle.Italic;
                    else if (bl)
                        fs = FontStyle.Bold;
                    else if (i)
                        fs = FontStyle.Italic;
                    // The font goes on the panel itself, which SaveButtonSettings later reads
                    // back.
                    Font = new Font(fnt[0], (float)EnCoding.Val(fnt[1]), fs);
                }
            }
        }

        internal void SaveButtonSettings(String Ky, String sTxt, bool isKey)
        {
            // Both records are skipped when SaveValue is empty; when isKey is true, the caption
            // field and text are left out of each record.
            if (SaveValue.Length > 0)
            {
                Int32 r = Functions.InsertValues(52, "11\\;35\\" +
                    (isKey ? "" : "12\\;")
                    + "24\\;26\\",
                    "\\ \\" + Ky + "\\;" + sValue + "\\;26\\" +
                    (isKey ? "" : "50\\" + sTxt + "\\ \\")
                    + "50\\" + DefaultButtonSize.Width + "," +
                    DefaultButtonSize.Height + "\\ \\", true);
                // The second record uses the SaveValue plus "_Font" key that PrepareMe looks up
                // for the font.
                r = Functions.InsertValues(52, "11\\;35\\" +
                    (isKey ? "" : "12\\;")
                    + "24\\;26\\",
                    "\\ \\" + Ky + "\\;" + sValue + "_Font" + "\\;52\\" + 
                    (isKey ? "" : "50\\" + sTxt + "\\ \\")
                    + "50\\" + this.Font.Name + "," + this.Font.Size.ToString() + "," +
                    (this.Font.Bold ? 1 : 0).ToString() + "," +
                    (this.Font.Italic ? 1 : 0).ToString() +
                    "\\ \\", true);
            }
        }
    }
}
