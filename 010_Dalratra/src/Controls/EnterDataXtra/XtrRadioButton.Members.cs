// Members of XtrRadioButton.XtrDataRadio that the HR designers set and no piece declares (ExternalMissionsTypes: FieldName,
// HrCAbsenceTypes: EquationDependonit); nothing reads them, so each is kept with the control, as XtrDataNumeric keeps its
// EquationDependonit.
namespace Dalratra.Controls.EnterDataXtra
{
    public partial class XtrRadioButton
    {
        public partial class XtrDataRadio
        {
            /// <summary>The field the radio's choice stands for (ExternalMissionsTypes: "ApplayOnReduceVaction").</summary>
            public string FieldName { get; set; }

            /// <summary>The field an equation depends on (HrCAbsenceTypes: "HrTaType").</summary>
            public string EquationDependonit { get; set; }

            /// <summary>Raised when the radio is checked or unchecked (FrmTeachers shows the linked box while it is checked).</summary>
            public event System.EventHandler MyEvents { add { CheckedChanged += value; } remove { CheckedChanged -= value; } }
        }
    }
}
