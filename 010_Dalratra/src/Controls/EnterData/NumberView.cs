/*
 * A numeric text box that holds a double and shows it as text, formatted by one of the
 * database-wide formats or by its own custom format. ReCalc derives the value from a source
 * control chosen by that control's Tag: a grid column total, optionally divided by a term count,
 * or the difference of two other number views. After recalculating, it calls ReCalc on its rated
 * control, so views can be chained to update in turn. Every setter and calculation is skipped
 * until ProgramProperties.ProgramLoaded is true, so values assigned earlier are dropped.
 */
using System;
using Dalratra.Classes;
using System.Windows.Forms;
using Dalratra.Controls.Ribbon;

namespace Dalratra.Controls.EnterData
{
    public class NumberView : ObdavoTextBox
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool Recalc { get; set; }
        public bool RecalcAmmount { get; set; }
        public bool UseVisualStyleBackColor { get; set; }
        // The caption's word (ControlsTree reads it as the other entry controls' WordKey): the text box's LabelWord.
        public string WordKey { get { return LabelWord ?? ""; } }

        IFormatetype iFormatetype;
        string numbercustomformat;
        Control mycontrol1;
        Control mycontrol2;
        string reserveword;
        string myfield;
        NumberView ratedcontrol;
        /// <summary>
        /// The number field is set directly here, so Text stays unchanged until Number is assigned
        /// after the program has loaded.
        /// </summary>
        public NumberView()
        {
            SetStyle(ControlStyles.Selectable, true);
            iFormatetype = IFormatetype.Custom;
            numbercustomformat = "0.0";

            reserveword = "";
            myfield = "";
            number = 0.0;
            allowpart = true;
        }

        public IFormatetype Formatetype
        {
            get { return iFormatetype; }
            set { iFormatetype = value; }
        }
        public string NumberCustomFormat
        {
            get { return numbercustomformat; }
            // The branch depends on the current Formatetype, so Formatetype must be assigned
            // before NumberCustomFormat or the value is handled under the old type.
            set
            {
                if (iFormatetype == IFormatetype.Custom) numbercustomformat = value;
                    else
                {
                    // With a section separator, the negative section is rebuilt as "-" followed by
                    // DatabaseProperties.ZeroCount zeros cut from a ten-zero string, so ZeroCount
                    // must lie between 0 and 10 or Substring throws.
                    if (value.IndexOf(";") > -1) numbercustomformat = value.Substring(0, value.IndexOf(";") - 1) + ";-" + "0000000000".Substring(0, DatabaseProperties.ZeroCount); else numbercustomformat = value;
                }
            }
        }
        public Control MyControl1
        {
            get { return mycontrol1; }
            set { mycontrol1 = value; }
        }
        public string ReserveWord
        {
            get { return reserveword; }
            set { reserveword = value; }
        }
        public Control MyControl2
        {
            get { return mycontrol2; }
            set { mycontrol2 = value; }
        }
        public string MyField
        {
            get { return myfield; }
            set { myfield = value; }
        }
        /// <summary>
        /// mycontrol1 is the source, mycontrol2 the divisor or the amount to subtract, and
        /// ratedcontrol the next view to update.
        /// </summary>
        public void ReCalc()
        {
            if (!ProgramProperties.ProgramLoaded) return;
            if (!Functions.NoText(mycontrol1))
            {
                    string ss;
                    ss = mycontrol1.Tag + "";
                    if (ss != null)
                    {
                        // "grid" totals a column of an EnterDataGrid and "number" subtracts two
                        // number views; any other Tag leaves Number unchanged.
                        switch (ss)
                        {
                            case "grid":
                                CalcFromGrid((EnterDataGrid)mycontrol1);
                                break;
                            case "number":
                                CalcFromNumbers((NumberView)mycontrol1);
                                break;
                        }
                    }
             }
            // This runs even when this view did not recalculate, so the downstream view still
            // refreshes.
            if (ratedcontrol != null) ratedcontrol.ReCalc();
        }



        public NumberView RatedControl
        {
            get { return ratedcontrol; }
            set { ratedcontrol = value; }
        }
        internal double number;
        public double Number {
            get { return number; }
            set { SetNumber(value); }
        }
        bool allowpart;
        public bool AllowPart { get { return allowpart;} set { allowpart = value; } }
        void SetNumber(double c)
        {
            if (!ProgramProperties.ProgramLoaded) return;
            // Casting to int truncates toward zero: 3.7 becomes 3 and -3.7 becomes -3.
            if (allowpart) number = c; else number = (int)c;
            switch (iFormatetype)
            {
                case IFormatetype.Ammount:
                    Text = number.ToString(DatabaseProperties.ValuesFormat ); 
                    break;
                case IFormatetype.Quantity:
                    Text = number.ToString(DatabaseProperties.QuantityFormat);
                    break;
                case IFormatetype.Rate:
                    Text = number.ToString(DatabaseProperties.RateFormat );
                    break;
                // Only Custom and any type without its own case use numbercustomformat; for
                // example, 2.46 with "0.0" shows "2.5".
                default:
                    Text = number.ToString(numbercustomformat);
                    break;
            }
        }
        void CalcFromGrid(EnterDataGrid c)
        {
            if (!ProgramProperties.ProgramLoaded) return;
            // myfield names the grid column whose total is taken.
            if (mycontrol2 == null) Number = c.Total(c.Cols[myfield].Index); else
            {
                string s;
                s = mycontrol2.Tag + "";
                if (s != null)
                    switch (s)
                    {
                        case "termnumber":
                            // For example, a total of 1200 and a term of 12 give 100; a term of
                            // zero or less keeps the plain total instead of dividing by it.
                            if (((EnterNumberData)mycontrol2).Number > 0)
                                Number = c.Total(c.Cols[myfield].Index) / ((EnterNumberData)mycontrol2).Number;
                            else
                                Number = c.Total(c.Cols[myfield].Index);
                            break;
                    }
            }
        }
        void CalcFromNumbers(NumberView c)
        {
            if (!ProgramProperties.ProgramLoaded) return;
            if (mycontrol2 != null)
            {
                // For example, 500 minus 120 gives 380; with no second control, Number is left as
                // it was.
                Number = ((NumberView)mycontrol1).Number - ((NumberView)mycontrol2).Number;
            }
        }
            
     }
}
