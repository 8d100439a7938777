/*
 * Shows a line chart inside a PictureBox by handing storage and drawing to a spChartData instance
 * and displaying the bitmap it returns. Writes through the two-argument indexer store a cell and
 * then call DataChanged. When AutoSetConsts is on, DataChanged rebuilds the vertical-axis values
 * from the data's maximum, then redraws and swaps in the new image. Font and FixedValues pass
 * straight through to the chart object, so changing them shows nothing until the next indexer
 * write.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace Dalratra.Controls.SpControls.SimpleChart
{
    public class SpChartView : PictureBox
    {
        spChartData chart;
        public new Font Font
        {
            get { return chart.Font; }
            set { chart.Font = value; }
        }
        public new List<double> FixedValues
        {
            get { return chart.FixedValues; }
            set { chart.FixedValues = value; }
        }
        public SpChartView()
        {
            // AutoSet is false here, so the first DataChanged draws empty axes without scanning
            // any data; StretchImage scales the chart's fixed-size bitmap to the control.
            AutoSet = false;
            chart = new spChartData();
            SizeMode = PictureBoxSizeMode.StretchImage;
            DataChanged();
        }
        /// <summary>
        /// Scans every cell of every row, converting each with CNumber. It starts from 0, so empty
        /// or all-negative data yields 0, and the maximum is passed with its step to
        /// SpMath.CEILING.
        /// </summary>
        double getMaxValueFromData()
        {
            double m = 0;
            double Value;
            for (int v = 0; v < chart.Data.RowsCount; v++)
            {
                for (int h = 0; h < chart.Data.ColsCount; h++)
                {
                    Value = Dalratra.Classes.Functions.CNumber(chart.Data[v][(object)h]);
                    if (Value > m) m = Value;
                }
            }
            return Dalratra.Classes.Methods.SpMath.CEILING(m, getNextStep(m));
        }
        double getStringScale(double Value)
        {
            string s = Convert.ToString(Value);
            string g = "";
            while (g.Length < s.Length)
                g = g + "0";
            return Convert.ToDouble(g);
        }
        double getNextStep(double Value)
        {
            // The step grows with magnitude: 420 gives 100 and 5000 gives 1000. The first band
            // ends at 150 rather than 100, so 120 gives 10.
            if (Value < 150)
                return 10;
            else if (Value < 1000)
                return 100;
            else if (Value < 10000)
                return 1000;
            else if (Value < 100000)
                return 10000;
            else if (Value < 1000000)
                return 100000;
            else
                return Dalratra.Classes.Methods.SpMath.CEILING(Value, getStringScale(Value));
        }
        void DataChanged()
        {
            if (AutoSet)
            {
                chart.FixedValues.Clear();
                double m = 0;
                double mValue = getMaxValueFromData();
                double Step = getNextStep(mValue);
                // Fills 0, Step, 2×Step and so on up to and including mValue. If mValue comes out
                // as 500, the step is 100 and the list is 0,100,…,500; an empty table gives just
                // 0.
                while (m <= mValue)
                {
                    chart.FixedValues.Add(m);
                    m += Step;
                }
            }
            chart.ReDraw();
            Image = chart.ToImage();
        }
        public new object this[object h_Value]
        {
            // The single-key form always addresses row 0.
            get { return this[0, h_Value]; }
            set { this[0, h_Value] = value; }
        }
        public new object this[int v_Value, object h_Value]
        {
            get { return chart[v_Value, h_Value]; }
            // Only the setter redraws; reading a cell never touches the image.
            set { chart[v_Value, h_Value] = value; DataChanged(); }
        }
        bool AutoSet = false;
        public bool AutoSetConsts
        {
            get { return AutoSet; }
            set { AutoSet = value; }
        }
    }
}
