namespace Dalratra.Forms.Reports
{
    public static class EmployeesColumnsNames
    {
        public const string EmpID = "EmpID";
    }
}
