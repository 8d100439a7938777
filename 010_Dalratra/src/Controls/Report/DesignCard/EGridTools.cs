/*
 * Returns, for a given GID, the largest value in a grid's image column of RepTextForPrint, with
 * one overload for each grid type.
 */
using Dalratra.Controls.ForProgram;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls.XtrGrid;

namespace Dalratra.Controls.Report.DesignCard
{
    public static class EGridTools
    {
        public static int EGridImageHight(EGrid Gv, int GID)
        {
            // Only the first column of type Image is queried; with no such column the result is 0
            // and no query runs.
            for (int ii = 0; ii < Gv.ExstraCols.Count; ii++)
            {
                if (Gv.ExstraCols[ii].MyType == ValueColType.Image)
                    return (int)Functions.GetNumber("Select Max(" + Gv.ExstraCols[ii].ColName + ") from RepTextForPrint Where GID=" + GID);
            }
            return 0;
        }
        public static int EGridImageHight(xGrid Gv, int GID)
        {
            for (int ii = 0; ii < Gv.ExstraCols.Count; ii++)
            {
                // Unlike the EGrid overload, an ImageLocation column also counts, and whichever of
                // the two comes first in ExstraCols is used.
                switch (Gv.ExstraCols[ii].MyType)
                {
                    case ValueColType.Image:
                    case ValueColType.ImageLocation:
                        return (int)Functions.GetNumber("Select Max(" + Gv.ExstraCols[ii].ColName + ") from RepTextForPrint Where GID=" + GID);
                }
            }
            return 0;
        }

    }
}
