/*
 * Declares plain data holders for column handling and printing: a column-settings struct, a
 * byte-sized column-kind enum and a paper-setup struct. None of them hold logic. Assigning or
 * passing a struct copies its fields, but reference fields such as the control, string array and
 * Margins still point at the same objects.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TALNEVAN.EmployeeController
{
    public struct XtrColInformations
    {
        public string Term;

        /// <summary>
        /// A zero-initialized struct gets Text here, not None, because Text is 0.
        /// </summary>
        public XtrColType ColType;

        public ICardType CardType;
        public ICardType CardType2;
        public bool IsNeeded;
        public string ReplaceText;
        public string ReplaceValue;
        public object ObjectValue1;
        public bool BoolParametr1;
        public bool BoolParametr2;
        public bool BoolParametr3;

        public DateTime DateValue1;
        public Control EmptyValueControl;

        public string AutoNewValue;
        public string StringParametr1;
        public string StringParametr2;
        public string StringParametr3;
        public string StringParametr4;
        public string StringParametr5;
        public string StringParametr6;
        public string StringParametr7;
        /// <summary>
        /// Copies of this struct share one array, so editing its elements through one copy shows in
        /// all copies.
        /// </summary>
        public string[] ListParametr1;
        public string Parametrs;

        public string RecalcCols;

        public string SourceNameInShowStatement;

        public double NumberParametr1;
        public double NumberParametr2;

        public bool ForceRecalc;
    }

    public enum XtrColType : byte
    {
        /// <summary>
        /// 255, the top byte value, is set apart from the kinds numbered 0 to 27.
        /// </summary>
        None = 255,
        Text = 0,
        Number = 1,
        SearshData = 2,
        Function = 3,
        ReadOnlyFunction = 4,
        ItemUnit = 5,
        NumberView = 6,
        Date = 7,
        CheckBox = 8,
        MultiChoices = 9,
        SearchOnly = 10,
        SearchNumber = 11,
        Script = 12,
        Como = 13,
        Image = 14,
        Formula = 15,
        TimeAndDate = 16,
        DateView = 17,
        TowValues = 18,
        Color = 19,
        TimeOnly = 20,
        Font = 21,
        XmlByPOPUP = 22,
        Attachment = 23,
        Table = 24,
        KeyShortCut = 25,
        FolderBrowser = 26,
        DataForm = 27
    }

    public struct XtrPaperSetup
    {
        public bool Landscape;

        /// <summary>
        /// Margins is a class, so copies of this struct share one Margins object.
        /// </summary>
        public Margins Margins;

        public string Printer;
        public string PageName;
        public int PageType;

        public Size PaperSize;
    }
}
