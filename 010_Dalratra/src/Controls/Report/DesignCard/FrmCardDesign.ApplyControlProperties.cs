/*
 * Reads a card design's saved settings back onto the controls of the design canvas.
 * ApplyControlProperties is the entry point: it picks which named settings to apply from the
 * numeric object type and hands each one to ApplyDesignProperty. For field-type controls it also
 * reads the barcode setting twice. LookupPropertyValue puts the first cell of the property
 * procedure's result into IntValue, and ApplyBarcodeType puts the lowest-Index row into
 * BarcodeType. FindObjectByType scans the canvas object list independently of the loading path.
 */
#region Using Directives

using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Forms;

#endregion

namespace Dalratra.Controls.Report.DesignCard
{
    public partial class FrmCardDesign : XtrForm
    {

        /// <summary>
        /// Returns the first canvas object whose ObjectType equals kls. If the list is empty or has
        /// no match, it returns a fresh RelatedObject of ObjectType.None, so callers get an object
        /// back rather than null.
        /// </summary>
        private RelatedObject FindObjectByType(ObjectType kls)
        {
            // Find The Object
            if (Dalratra.Classes.Functions.NoText(cardCanvas.MyObjects) == false)
                foreach (RelatedObject Obj in cardCanvas.MyObjects.Items)
                    if (Obj.ObjectType == kls)
                        return Obj;
            // Return The Result.
            return new RelatedObject(ObjectType.None, null, null, "");
        }

        /// <summary>
        /// Loads the barcode type for a data control from the lowest-Index "BarcodeType" property row
        /// for this design id. If no rows come back, the control keeps whatever BarcodeType it already had.
        /// </summary>
        private void ApplyBarcodeType(DataControl control, int DesignID)
        {
            // The property name is a fixed literal here, so no quote escaping is applied, unlike
            // in LookupPropertyValue.
            DataTable dt = Dalratra.Classes.Functions.GetTable("[xsp_Report_PrKernel_ReportDesign_SingleObject_Property] " + DesignID.ToString().Trim() + ",'BarcodeType'", DataAccessingType.Procedure);
            DataView dv = new DataView(dt);
            // The row read below is taken from the sorted view, so dv[0] is the row with the
            // lowest Index.
            dv.Sort = "Index";
            if (dv.Count > 0)
            {
                control.BarcodeType = (int)Dalratra.Classes.EnCoding.Val(dv[0]["PropertyValue"]);
            }
        }

        /// <summary>
        /// The if blocks below are independent, so one object type can pass through several of
        /// them. For example, a Picture is greater than -1, so it gets Left and Top, skips Text and
        /// the colour, font and alignment group, and then gets Image and Border. Its full list is
        /// Height, Width, Left, Top, Image, Border.
        /// </summary>
        private void ApplyControlProperties(System.Windows.Forms.Control control, int DesignID, int objectType, System.Data.DataRow dataRow)
        {
            // Height and Width are applied for every objectType, including values below -1, which
            // receive nothing else. control is passed by ref, so whatever each call leaves in it
            // is what the next call receives.
            ApplyDesignProperty(DesignID, ref control, PropertyType.Height, dataRow);
            ApplyDesignProperty(DesignID, ref control, PropertyType.Width, dataRow);

            // -1 selects this set of six settings instead of the position and appearance settings
            // that positive types get.
            if (objectType == -1)
            {
                ApplyDesignProperty(DesignID, ref control, PropertyType.AutoHeight, dataRow);
                ApplyDesignProperty(DesignID, ref control, PropertyType.AutoSetMargins, dataRow);
                ApplyDesignProperty(DesignID, ref control, PropertyType.Language, dataRow);
                ApplyDesignProperty(DesignID, ref control, PropertyType.Security, dataRow);
                ApplyDesignProperty(DesignID, ref control, PropertyType.Landscape, dataRow);
                ApplyDesignProperty(DesignID, ref control, PropertyType.PrintUnPrinted, dataRow);

            }

            if (objectType > -1)
            {
                ApplyDesignProperty(DesignID, ref control, PropertyType.Left, dataRow);
                ApplyDesignProperty(DesignID, ref control, PropertyType.Top, dataRow);
                // SignImage, Picture and Information receive no Text setting.
                if (objectType != (int)ObjectType.SignImage && objectType != (int)ObjectType.Picture && objectType != (int)ObjectType.Information)
                    ApplyDesignProperty(DesignID, ref control, PropertyType.Text, dataRow);
                if (objectType != (int)ObjectType.Picture)
                {
                    ApplyDesignProperty(DesignID, ref control, PropertyType.BackColor, dataRow);
                    ApplyDesignProperty(DesignID, ref control, PropertyType.ForeColor, dataRow);
                    ApplyDesignProperty(DesignID, ref control, PropertyType.Font, dataRow);
                    ApplyDesignProperty(DesignID, ref control, PropertyType.TextAlignment, dataRow);
                }
            }

            // These three types must be DataControl instances, because the casts below throw
            // otherwise.
            if (objectType == (int)ObjectType.Field || objectType == (int)ObjectType.Field_OBJ || objectType == (int)ObjectType.ListField)
            {
                ApplyDesignProperty(DesignID, ref control, PropertyType.FieldSource, dataRow);
                ApplyDesignProperty(DesignID, ref control, PropertyType.Format, dataRow);
                ApplyDesignProperty(DesignID, ref control, PropertyType.Border, dataRow);
                // Punctuation applies only to Field_OBJ, not to Field or ListField.
                if (objectType == (int)ObjectType.Field_OBJ)
                    ApplyDesignProperty(DesignID, ref control, PropertyType.Punctuation, dataRow);

                // ' Barcodes Information
                object myVal = LookupPropertyValue(DesignID, "BarcodeType", dataRow);
                // IntValue is changed only when the looked-up cell holds a value, so an empty
                // result keeps the previous IntValue.
                if (!Dalratra.Classes.Functions.NoValue(myVal))
                {
                    ((DataControl)control).IntValue = Dalratra.Classes.Functions.CInt(myVal);
                }
                // This runs after IntValue is set, and it queries the same "BarcodeType" rows
                // separately, taking PropertyValue from the lowest-Index row.
                ApplyBarcodeType((DataControl)control, DesignID);
            }

            // ' Image
            if (objectType == (int)ObjectType.Image || objectType == (int)ObjectType.SignImage)
                ApplyDesignProperty(DesignID, ref control, PropertyType.Border, dataRow);

            // Memo gets the same trio as the field types, but with no barcode handling and no
            // cast.
            if (objectType == (int)ObjectType.Memo)
            {
                ApplyDesignProperty(DesignID, ref control, PropertyType.FieldSource, dataRow);
                ApplyDesignProperty(DesignID, ref control, PropertyType.Format, dataRow);
                ApplyDesignProperty(DesignID, ref control, PropertyType.Border, dataRow);
            }

            if (objectType == (int)ObjectType.Picture)
            {
                ApplyDesignProperty(DesignID, ref control, PropertyType.Image, dataRow);
                ApplyDesignProperty(DesignID, ref control, PropertyType.Border, dataRow);
            }

            if (objectType == (int)ObjectType.MemoField)
            {
                ApplyDesignProperty(DesignID, ref control, PropertyType.FieldSource, dataRow);
                ApplyDesignProperty(DesignID, ref control, PropertyType.Border, dataRow);
            }

            if (objectType == (int)ObjectType.Information)
            {
                ApplyDesignProperty(DesignID, ref control, PropertyType.InformationType, dataRow);
                ApplyDesignProperty(DesignID, ref control, PropertyType.Format, dataRow);
                ApplyDesignProperty(DesignID, ref control, PropertyType.Equation, dataRow);
                ApplyDesignProperty(DesignID, ref control, PropertyType.Border, dataRow);
            }
            if (objectType == (int)ObjectType.Field_Format)
                ApplyDesignProperty(DesignID, ref control, PropertyType.FieldSource, dataRow);

            if (objectType == (int)ObjectType.MemoBarcode)
            {
                ApplyDesignProperty(DesignID, ref control, PropertyType.Border, dataRow);
                ApplyDesignProperty(DesignID, ref control, PropertyType.FieldSource, dataRow);
            }
        }

        /// <summary>
        /// Doubles any single quote in the name and treats a null name as empty before building the
        /// procedure call. It returns the first column of the first row unsorted, or null when the
        /// table is null or has no rows.
        /// </summary>
        private object LookupPropertyValue(int designId, string PropertyFieldName, System.Data.DataRow dataRow)
        {
            // ---------------------------
            // Load Property Data From DataTable
            // ---------------------------
            DataTable dt = Dalratra.Classes.Functions.GetTable("[xsp_Report_PrKernel_ReportDesign_SingleObject_Property] " + designId.ToString() + ",'" + (PropertyFieldName ?? "").Replace("'", "''") + "'", DataAccessingType.Procedure);
            if (dt != null && dt.Rows.Count > 0)
                return dt.Rows[0][0];
            else
                return null;
        }
    }
}
