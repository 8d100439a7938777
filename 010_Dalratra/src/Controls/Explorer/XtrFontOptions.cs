/*
 * Lets the user edit a button's size through two numeric fields, which start at the Width and
 * Height of DefaultValueSize, and its font through a button that opens a FontDialog and shows the
 * chosen font on itself. SaveData deletes the FormButtons rows keyed by form name and SaveValue,
 * then inserts two rows: one holding the two sizes and one holding the font name, size, bold flag
 * and italic flag. LoadButtonData reads both back as ';'-separated strings and falls back to the
 * defaults and the group box's own font when a result has too few parts. LoadNew applies the same
 * defaults. SaveValue must be set before saving or loading because it is part of the key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Strings = StringTable.StringTable;

namespace Dalratra.Controls.Explorer
{
    public class XtrFontOptions : ObdavoGroupBox
    {
        string _saveValue = "";
        public string SaveValue
        {
            get { return _saveValue; }
            set { _saveValue = value; }
        }
        FontDialog fdb = new FontDialog();
        EnterDataXtra.XtrDataNumeric numericFontSize;
        EnterDataXtra.XtrDataNumeric numericFontHeight;
        XtrButton BChangeFont;
        /// <summary>
        /// Changing this after construction has no effect on the fields until LoadNew runs, or
        /// until LoadButtonData finds no stored sizes.
        /// </summary>
        Size _DefaultValueSize = new Size(75, 52);
        public XtrFontOptions()
        {
            _saveValue = "";
            BChangeFont = new XtrButton();
            numericFontSize = new EnterDataXtra.XtrDataNumeric();
            numericFontHeight = new EnterDataXtra.XtrDataNumeric();
            numericFontSize.Value = _DefaultValueSize.Width;
            numericFontHeight.Value = _DefaultValueSize.Height;
            numericFontSize.Maximum = 500;
            numericFontHeight.Maximum = 500;
            numericFontSize.Location = new Point(20, 20);
            numericFontHeight.Location = new Point(20, 50);
            numericFontHeight.Size = numericFontSize.Size = new Size(200, 21);
            numericFontHeight.Word = "ارتفاع الزر";
            numericFontSize.Word = "عرض الزر";
            // Evaluates to 25 for both fields.
            numericFontHeight.LabelWidthPercent = numericFontSize.LabelWidthPercent = (int)(0.25 * 100);
            BChangeFont.Word = "تغيير الخط";
            this.Controls.Add(numericFontSize);
            this.Controls.Add(numericFontHeight);
            BChangeFont.Location = new Point(20, 85);
            BChangeFont.Size = new Size(220, 45);
            BChangeFont.Click += new EventHandler(BChangeFont_Click);
            this.Controls.Add(BChangeFont);
        }

        private void BChangeFont_Click(object sender, EventArgs e)
        {
            try
            {
                // Seeds the dialog with the button's current font; on Cancel the font is left as
                // it was, and any exception shows the error box instead.
                fdb.Font = BChangeFont.Font;
                if (fdb.ShowDialog() == DialogResult.OK)
                {
                    BChangeFont.Font = fdb.Font;
                }
            }
            catch
            {
                Functions.MsgBox("هناك خطأ في الخط المحدد");
            }

        }
        public Size DefaultValueSize
        {
            get { return _DefaultValueSize; }
            set { _DefaultValueSize = value; }
        }
        public void LoadNew()
        {
            numericFontSize.Value = _DefaultValueSize.Width;
            numericFontHeight.Value = _DefaultValueSize.Height;
            BChangeFont.Font = this.Font;
        }
        /// <summary>
        /// Doubles each single quote, so O'Neil becomes O''Neil inside a quoted SQL literal; null
        /// is returned unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        public void SaveData(string FormName)
        {
            string txt = "Delete from FormButtons where FormName ='" + EscapeSql(FormName) + "' and ButtonName ='" + EscapeSql(_saveValue) + "'";
            Functions.ExcuteThis(txt);
            // The two numeric values are decimals and are concatenated without escaping, with the
            // GetString2(201850) fragment between them, the same fragment that separates the font
            // parts below.
            txt = "'" + EscapeSql(FormName) + "','" + EscapeSql(_saveValue) + Strings.GetString2(1008840) + EscapeSql(Convert.ToString(Statics.CurrentUser)) + "','" + numericFontSize.Value + Strings.GetString2(201850) + numericFontHeight.Value + "'";
            Functions.InsertValues(52, "FormButtons", txt, true);
            // Writes the font parts in a fixed order: name, size, bold as 1 or 0, then italic as 1
            // or 0. LoadButtonData reads them back by index 0 to 3.
            txt = "'" + EscapeSql(FormName) + "','" + EscapeSql(_saveValue) + Strings.GetString2(1008864) + EscapeSql(Convert.ToString(Statics.CurrentUser)) + "','" + EscapeSql(BChangeFont.Font.Name) + Strings.GetString2(201850) + BChangeFont.Font.Size + Strings.GetString2(201850) + (BChangeFont.Font.Bold == true ? 1 : 0).ToString() + Strings.GetString2(201850) + (BChangeFont.Font.Italic == true ? 1 : 0).ToString() + "'";
            Functions.InsertValues(52, "FormButtons", txt, true);
        }
        public void LoadButtonData(string FormName)
        {
            string txt = Strings.GetString2(1008888) + EscapeSql(FormName) + "' and ButtonName ='" + EscapeSql(_saveValue) + Strings.GetString2(1512);
            string[] size = Functions.GetString(txt, DataAccessingType.SQ).Split(';');
            // A result with no ';' gives a single part, so both fields fall back to
            // DefaultValueSize.
            if (size.Length > 1)
            {
                numericFontSize.Value = (decimal)EnCoding.Val(size[0]);
                numericFontHeight.Value = (decimal)EnCoding.Val(size[1]);
            }
            else
            {
                numericFontSize.Value = _DefaultValueSize.Width;
                numericFontHeight.Value = _DefaultValueSize.Height;
            }
            txt = Strings.GetString2(1008888) + EscapeSql(FormName) + "' and ButtonName ='" + EscapeSql(_saveValue) + Strings.GetString2(1008974);
            string[] s = Functions.GetString(txt, DataAccessingType.SQ).Split(';');
            // Needs all four font parts; a part whose Val is above zero turns that style on. For
            // example, a positive bold part and a zero italic part give FontStyle.Bold.
            if (s.Length > 3)
            {
                FontStyle fo = FontStyle.Regular;
                bool @bold = false;
                bool italic = false;
                bold = EnCoding.Val(s[2]) > 0;
                italic = EnCoding.Val(s[3]) > 0;
                if (bold && italic)
                    fo = FontStyle.Bold | FontStyle.Italic;
                else if (bold)
                    fo = FontStyle.Bold;
                else if (italic)
                    fo = FontStyle.Italic;
                // Nothing here catches an exception from the Font constructor, so a stored size of
                // zero or less reaches the caller as an ArgumentException.
                BChangeFont.Font = new Font(s[0], (float)EnCoding.Val(s[1]), fo);
            }
            else
            {
                // Same fallback as LoadNew.
                BChangeFont.Font = this.Font;
            }

        }
    }
}
