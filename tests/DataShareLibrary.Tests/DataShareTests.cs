using System;
using System.Linq;
using DataShareLibrary.Data.General;
using Xunit;

namespace DataShareLibrary.Tests
{
    // Each job as the web host runs it: a user's session, then RunCommand, which returns JavaScript.
    public class DataShareTests : IClassFixture<DataShareFixture>
    {
        const string Form = "3";
        readonly DataShareFixture Db;
        readonly UserRoles Admin, Clerk;

        public DataShareTests(DataShareFixture Fx)
        {
            Db = Fx;
            Admin = Fx.Sessions[Fx.Admin].Class;
            Clerk = Fx.Sessions[Fx.Clerk].Class;
        }

        // As the page sends a value: its character codes joined by ';'.
        static string P(string Tx) { return string.Join(";", Tx.Select(C => ((int)C).ToString())); }

        string Run(UserRoles Usr, int Cmd, int OnID, string Qry) { return Usr.RunCommand(Cmd, Db.FormID, OnID, Form, Qry); }

        int AddAgent(string Name)
        {
            Db.Run("Insert Into TBL016(CardGuide,AgentName)Values(@p0,@p1)", Guid.NewGuid().ToString(), Name);
            return Convert.ToInt32(Db.Scalar("Select Max(ID) From TBL016"));
        }

        [Fact]
        public void DesignedFormOpens()
        {
            string Js = Run(Admin, 3, 0, "");
            Assert.StartsWith("var Frm=DataEntryForm(400,300,3,FParam('" + P("Agents") + "'));", Js.Trim());
            Assert.Contains("nCr=AddEmptyText(Frm,FParam('" + P("Agent Name") + "'),'TxName','TxName',200,20,10,40,null,null,1)", Js);
            Assert.Contains("nCr=AddEmptyText(Frm,FParam('" + P("Group") + "'),'FbGroup','FbGroup',200,20,10,100,null,null,5)", Js);
            Assert.Contains("ShowForm(Frm)", Js);
            Assert.Contains("SetEnable(GetControl(Frm,'CommandDelete',0),false)", Js);
        }

        [Fact]
        public void RecordIsInsertedUpdatedAndDeleted()
        {
            Run(Admin, 1000, 0, "TxName=" + P("Ali Baba") + "~TxPhone=" + P("555") + "~FbGroup=" + Db.Wholesale);
            int Id = Convert.ToInt32(Db.Scalar("Select ID From TBL016 Where AgentName='Ali Baba' And Phone='555'"));
            Assert.Equal(Db.Scalar("Select CardGuide From TBL015 Where ID=@p0", Db.Wholesale), Db.Scalar("Select GroupGuide From TBL016 Where ID=@p0", Id));

            Assert.Equal("", Run(Admin, 1001, Id, "TxPhone=" + P("777")));
            Assert.Equal("777", Db.Scalar("Select Phone From TBL016 Where ID=@p0", Id));

            Assert.Contains("SetEnable(GetControl(Frm,'CommandUpdate',0),false)", Run(Admin, 1002, Id, ""));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("Select Count(*) From TBL016 Where ID=@p0", Id)));
            Assert.Equal(3, Convert.ToInt32(Db.Scalar("Select Count(*) From TBL091 Where ObjectID=16 And UserGuide=@p0", Admin.MyUser)));
        }

        [Fact]
        public void RecordAboveTheUsersLevelIsNotShown()
        {
            int Id = AddAgent("Secret");
            Db.Run("Update TBL016 Set Security=2 Where ID=@p0", Id);
            string Js = Run(Clerk, 1014, Id, "");
            Assert.DoesNotContain(P("Secret"), Js);
            Assert.Contains("Frm.setAttribute('RecordID',0)", Js);
        }

        [Fact]
        public void EquationTakesAValueWithAnApostrophe()
        {
            int Id = AddAgent("O'Brien");
            Assert.Contains("SetControlValue(GetControl(Frm,'TxCalled'),FParam('" + P("O'Brien") + "'))", Run(Admin, 1014, Id, ""));
        }

        [Fact]
        public void RecordsAreBrowsed()
        {
            int A = AddAgent("First"), B = AddAgent("Second");
            string Js = Run(Admin, 1005, B, "");
            Assert.Contains("Frm.setAttribute('RecordID'," + A + ")", Js);
            Assert.Contains("SetControlValue(GetControl(Frm,'TxName'),FParam('" + P("First") + "'))", Js);
            Assert.Contains("Frm.setAttribute('RecordID'," + B + ")", Run(Admin, 1004, A, ""));
            Assert.Contains("Frm.setAttribute('RecordID'," + B + ")", Run(Admin, 1007, 0, ""));
            int Min = Convert.ToInt32(Db.Scalar("Select Min(ID) From TBL016"));
            Assert.Contains("Frm.setAttribute('RecordID'," + Min + ")", Run(Admin, 1006, B, ""));
        }

        [Fact]
        public void FindBoxSearchesAndTakesTheChosenRecord()
        {
            string Js = Run(Admin, 1011, 0, "FbGroup=" + P("whole"));
            Assert.Contains("Frm=OKCancelForm(600,450,Term('Search')", Js);
            Assert.Contains("Rw.setAttribute('name','" + Db.Wholesale + "')", Js);
            Assert.DoesNotContain(P("Retail"), Js);
            Assert.Equal("SetControlValue(GetControl(Frm,'FbGroup'),FParam('" + P("Wholesale") + "')," + Db.Wholesale + ")",
                Run(Admin, 1012, Db.Wholesale, "FbGroup"));
        }

        [Fact]
        public void AllRecordsAreViewed()
        {
            string Js = Run(Admin, 1013, 0, "");
            Assert.StartsWith("var SFrm=WinForm(315,", Js);
            Assert.Contains("Rw.setAttribute('Name','" + Db.Viewed + "')", Js);
            Assert.Contains("CTx=document.createTextNode(FParam('" + P("Viewed") + "'))", Js);
            // Each cell gets its own text node, an empty value too.
            Assert.Equal(Js.Split(new[] { "CL.appendChild(CTx)" }, StringSplitOptions.None).Length, Js.Split(new[] { "CTx=document.createTextNode(" }, StringSplitOptions.None).Length);
        }

        [Fact]
        public void GroupWithoutTheRightIsRefused()
        {
            Assert.Equal("Msg(Term('You Do Not Have Enough Permissions'),Term('Attention .......'),1);",
                Run(Clerk, 1000, 0, "TxName=" + P("Refused")));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("Select Count(*) From TBL016 Where AgentName='Refused'")));

            // A level of 0 is no right, and a session of an unknown key has no group.
            int Kept = AddAgent("Kept");
            Assert.Equal("Msg(Term('You Do Not Have Enough Permissions'),Term('Attention .......'),1);", Run(Clerk, 1002, Kept, ""));
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("Select Count(*) From TBL016 Where ID=@p0", Kept)));
            Run(Db.Sessions["unknown"].Class, 1000, 0, "TxName=" + P("Stranger"));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("Select Count(*) From TBL016 Where AgentName='Stranger'")));
        }
    }
}
