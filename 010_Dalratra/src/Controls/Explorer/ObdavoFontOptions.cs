/*
 * Lets a user pick a font and two integer settings, then stores them per form in the OKFontOptions
 * table. The constructor adds the controls, and LocalPrepare must follow to lay out the number
 * boxes and labels. LoadNew fills the controls from DefaultValueSize and the panel font. SaveData
 * and LoadButtonData write and read two rows, keyed by form name and SaveValue: an Id 'Numbers'
 * row and an Id 'Controls' row. Each row keeps its values in one semicolon-separated string, and
 * missing or short data falls back to the defaults.
 */
using System;
using System.Drawing;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using Dalratra.Controls;
using Elegant.Ui;
using System.Drawing.Imaging;
using Dalratra.Controls.Ribbon;
using Dalratra.Classes;
using System.Data.OleDb;
using Dalratra.Controls.EnterData;
using Dalratra.Forms.DataEntry.Tools;
namespace Dalratra.Controls.Explorer
{
    public class ObdavoFontOptions : ObdavoExpando
    {
        /// <summary>
        /// Second key, alongside FormName, that tells apart several option sets on one form.
        /// </summary>
        private string fValue = "";
        public string SaveValue {
            get { return fValue; }
            set { fValue = value; }
        }

        FontDialog FontDialog1 = new FontDialog();
        EnterNumberData NumText = new EnterNumberData();
        EnterNumberData HeightText = new EnterNumberData();
        ObdavoButton QueryButton = new ObdavoButton();
        /// <summary>
        /// Default values: Width feeds NumText and Height feeds HeightText.
        /// </summary>
        Size dv = new Size(75, 52);

        public ObdavoFontOptions()
        {
            this.Controls.Add(NumText);
            this.Controls.Add(HeightText);
            QueryButton.Location = new Point(10, 90);
            // Width comes from the control's size at construction time and is not updated if the
            // panel resizes later.
            QueryButton.Size = new Size(Size.Width - 20, 45);
            QueryButton.Click += QueryButton_Click;
            this.Controls.Add(QueryButton);
        }

        private void QueryButton_Click(object c, EventArgs e)
        {
            try {
                FontDialog1.Font = QueryButton.Font;
                if (FontDialog1.ShowDialog() == DialogResult.OK) {
                    QueryButton.Font = FontDialog1.Font;
                }
            } catch {
                Functions.MsgBox(8908);
            }
        }

        private void CreatNumberControl(ref EnterNumberData NumText, int Lct, string Term)
        {
            NumText.NumberCustomFormat = "0";
            NumText.Formatetype = IFormatetype.Custom;
            Elegant.Ui.Label LLhs = new Elegant.Ui.Label();

            LLhs.TextAlign = ContentAlignment.MiddleCenter;

            LLhs.Size = new Size(50, 22);
            NumText.RightToLeft = this.RightToLeft;
            LLhs.RightToLeft = this.RightToLeft;

            // The box leaves 80 pixels: 10 of margin, 50 for the label, 10 of gap and 10 more on
            // the far side. For example, with a width of 200 the box is 120 wide. In right-to-left
            // mode the label then sits at x 130 to 180, and in left-to-right mode the box runs
            // from 60 to 180.
            NumText.Size = new Size(this.Size.Width - 80, 22);

            LLhs.Text = Translator.Term(Term);

            if (this.RightToLeft == RightToLeft.Yes) {
                LLhs.Location = new Point(NumText.Width + 10, Lct);
                NumText.Location = new Point(10, Lct);
            } else {
                LLhs.Location = new Point(10, Lct);
                NumText.Location = new Point(60, Lct);
            }
            
            this.Controls.Add(LLhs);
        }
        /// <summary>
        /// Must be called after construction and before use; until then the number boxes have no
        /// size, position or label.
        /// </summary>
        public void LocalPrepare(ObdavoUnderControl Ess)
        {
            PrepareMe(Ess);
            CreatNumberControl(ref NumText, 30, "انحراف طول الفاصله از محور عمودی");
            CreatNumberControl(ref HeightText, 60, "ارتفاع قلم");
            QueryButton.Text = Translator.Term("تغییر و روز نمایی فونت");
        }
        public System.Drawing.Size DefaultValueSize
        {
            get { return dv; }
            set { dv = value; }
        }

        public void LoadNew()
        {
            NumText.Number = dv.Width;
            HeightText.Number = dv.Height;
            QueryButton.Font = this.Font;
        }
        public void SaveData(string FormName)
        {
            // Existing rows for this form and SaveValue are removed first, so saving twice leaves
            // one pair of rows rather than duplicates.
            Functions.ExcuteThis("DELETE FROM OKFontOptions WHERE FormName='" + FormName + "' AND SaveValue='" + fValue + "'");

            // Id 'Numbers' stores "number;height", for example "75;52".
            Functions.InsertValues(52, "OKFontOptions", "'" + FormName + "','" + fValue + "','Numbers','" + Classes.Statics.CurrentUser.Replace("'", "''") + "','" + NumText.Number + ";" + HeightText.Number + "'", true);

            // Id 'Controls' stores "name;size;bold;italic", with each flag written as 0 or 1.
            Functions.InsertValues(52, "OKFontOptions", "'" + FormName + "','" + fValue + "','Controls','" + Classes.Statics.CurrentUser.Replace("'", "''") + "','" + QueryButton.Font.Name.Replace("'", "''") + ";" + QueryButton.Font.Size + ";" + Convert.ToByte(QueryButton.Font.Bold) + ";" + Convert.ToByte(QueryButton.Font.Italic) + "'", true);
        }

        public void LoadButtonData(string FormName) {
            string[] s = Dalratra.Classes.Functions.GetString("SELECT Val FROM OKFontOptions WHERE FormName='" + FormName +
                "' AND SaveValue='" + fValue + "' AND Id='Numbers';", Classes.DataAccessingType.ForLocal).Split(';');
            // Needs both numbers; an empty or single-part result restores DefaultValueSize.
            if (s.Length > 1)
            {
                NumText.Number = Dalratra.Classes.EnCoding.Val(s[0]);
                HeightText.Number = Dalratra.Classes.EnCoding.Val(s[1]);
            }
            else
            {
                NumText.Number = dv.Width;
                HeightText.Number = dv.Height;
            }
            s = Dalratra.Classes.Functions.GetString("SELECT Val FROM OKFontOptions WHERE FormName='" + FormName +
                "' AND SaveValue='" + fValue + "' AND Id='Controls';", Classes.DataAccessingType.ForLocal).Split(';');
            // Needs all four parts: font name, size, bold flag and italic flag.
            if (s.Length > 3)
            {
                FontStyle f = FontStyle.Regular;
                bool B = false, I = false;
                I = Dalratra.Classes.EnCoding.Val(s[2]) > 0;
                B = Dalratra.Classes.EnCoding.Val(s[3]) > 0;
                // The local names are crossed, but the result follows the saved order. s[2] alone
                // gives Bold, s[3] alone gives Italic, and both give Bold plus Italic. For
                // example, "Tahoma;9;1;0" yields Tahoma 9 Bold.
                if (I && B)
                    f = FontStyle.Bold | FontStyle.Italic;
                else if (I)
                    f = FontStyle.Bold;
                else if (B)
                    f = FontStyle.Italic;
                QueryButton.Font = new Font(s[0], (float)Dalratra.Classes.EnCoding.Val(s[1]), f);
            }
            else
            {
                QueryButton.Font = this.Font;
            }
        }
    }
}
