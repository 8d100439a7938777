// Members of UserProperties (Classes/Database/UserProperties.cs) that FrmUsersGroupsAdministration calls and no piece declares:
// NewUser.ID, the ID a user added now takes (the form inserts the user under it and reads the row back by it): one above
// the largest ID in Users.
namespace Dalratra.Classes.Database
{
    public static partial class UserProperties
    {
        public static NewUserData NewUser
        {
            get { return new NewUserData((int)Functions.GetNumber("SELECT MAX(ID) FROM Users", DataAccessingType.DataBase) + 1); }
        }

        public class NewUserData
        {
            public readonly int ID;

            public NewUserData(int id) { ID = id; }
        }
    }
}
