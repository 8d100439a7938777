using System.Collections.Generic;

namespace Dalratra.Controls.Report.ForFastReport
{
    /// <summary>
    /// Getting or Setting a Table Column
    /// </summary>
    public class yFastGridField : yFastControl
    {
        /// <summary>
        /// Getting or Setting value of Column Width
        /// </summary>
        public double MainWidth;
        /// <summary>
        /// Getting or Setting Column Header
        /// </summary>
        public List<yFastHeaderCell> Headers;

        /// <summary>
        /// Create an Empty yFastGridField object
        /// </summary>
        public yFastGridField() : base(FastControlObject.Column)
        {
            MainWidth = 0;
            
            Headers = null;
            Headers = new List<yFastHeaderCell>();
        }

        /// <summary>
        /// Set Parameters of This Column
        /// </summary>
        /// <param name="wdth">New Width</param>
        /// <param name="lft">New Left</param>
        public void SetPamars(double wdth, double lft)
        {
            // The header cells take the same width and left, so they stay lined up with the
            // column.
            Width = wdth;
            Left = lft;
            if (Headers != null)
            {
                foreach (yFastHeaderCell k in Headers)
                {  //Set Parameters Of Header
                    k.Width = wdth;
                    k.Left = lft;
                }
            }
        }
        
        /// <summary>
        /// Make a clone from this colums
        /// </summary>
        /// <returns></returns>
        public yFastGridField Clone()
        {
            // This hides the base Clone, so a call through a yFastCategory reference returns a
            // plain category without headers.
            yFastCategory Z = base.Clone();
            yFastGridField F = new yFastGridField();
            // Children and properties come from the base clone, so child objects are shared with
            // this column.
            F.Childs = Z.Childs;
            F.Properties = Z.Properties;
            F.MainWidth = MainWidth;
            // The header list is new, but the header cells in it are the same objects as in this
            // column.
            foreach (yFastHeaderCell k in Headers)
                F.Headers.Add(k);
            return F;
        }
    }
}
