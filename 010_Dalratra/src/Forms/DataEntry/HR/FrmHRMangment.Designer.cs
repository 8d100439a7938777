using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.HR
{
    partial class FrmHRMangment
    {


        void ShowUpdatableTableClick(object sender, System.EventArgs e)
        {
            Dalratra.Controls.SpControls.SpDetailsColCollection details = new Dalratra.Controls.SpControls.SpDetailsColCollection();
            details.AddTextCol("Name", "Name", true);
            details.AddDateCol("From_Date", "Start status date", true);
            details.AddDateCol("To_Date", "End status date", true);
            System.Collections.Generic.List<ObjectValue> fixedValues = new System.Collections.Generic.List<ObjectValue>();
            ObjectValue fixedV1 = new ObjectValue(ValueType.Number, "Type_ID", 19);
            fixedValues.Add(fixedV1);
            Functions.ShowUpdatableTable("Status_Type", details, "StatusesTypes_List", fixedValues);
        }

        void EnterAndInsertRecords(object sender, System.EventArgs e)
        {
            Dalratra.Classes.yDataTable ydt = new Dalratra.Classes.yDataTable(Functions.GetTable("Duplicates_Finger_Serials", DataAccessingType.FromForms));

            Dalratra.Controls.SpControls.SpDetailsColCollection details = new Dalratra.Controls.SpControls.SpDetailsColCollection();
            details.AddTextCol("Finger_Serial", "Finger_Serial", true);
            details.AddCombo("Finger_Type", "Finger_Type", true, HRStaticsTools.GetFingerPrintTypes(), "Finger_Type_Name", "Finger_Type");
            DataBoxResault res = Functions.EnterData(ydt, details, "DuplicatesSerials_List");

            if (res.Accepted)
            {
                Functions.ExcuteThis("Update Finger_Serials_All_Types Set HRFinger_Serial = NULL");
                for (int i = 0; i < res.Data.RowsCount; i++)
                {
                    if (!Functions.NoText(res.Data[i, "Finger_Serial"]))
                        Functions.InsertValues("Finger_Serials_All_Types", "HRFinger_Serial,Finger_Type",
                            Functions.CString(EnCoding.Val(res.Data[i, "Finger_Serial"])) + "," + Functions.CString(EnCoding.Val(res.Data[i, "Finger_Type"])));
                }
            }
        }






        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




    }
}
