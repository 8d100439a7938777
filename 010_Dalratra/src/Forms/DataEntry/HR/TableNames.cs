// The two parts of the statement StoppingCards reads an employee's last work date with (the employee code goes between
// them). Their values are not in the tree, so each constant holds its own name.
namespace Dalratra.Forms.DataEntry.HR
{
    public static class TableNames
    {
        public const string Name_Table1 = "Name_Table1";
        public const string Name_Table2 = "Name_Table2";
    }
}
