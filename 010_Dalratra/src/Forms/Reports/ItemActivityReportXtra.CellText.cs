/*
 * Defines a private nested struct that pairs two strings inside this report class.
 */
using System;
namespace Dalratra.Forms.Reports
{
    public partial class ItemActivityReportXtra : Inherits.FinalReport
    {
        private struct CellText
        {
            public String FirstText;
            public String SecondText;
        }
    }
}
