-- 010 Dalratra: the objects that the database list, the sign-in and the database's opening read by name.
-- The program's own database info table, as DatabaseFactory builds it: the list shows a database that has its row.
Create Table _BDInfo (Version nvarchar(50));
Insert Into _BDInfo (Version) Values ('V0000');
GO
-- The list's direct log-in setting (Value_Name 'EnableDirectPassLogin', App_ID 1017).
Create Table Setting_tbl (App_ID int, Value_Name nvarchar(100), Value_Data nvarchar(255));
GO
-- Users and their groups; dbo.Fun002 is the sign-in check: the user's guide when name and password are right.
Create Table Groups (ID int Identity(1,1) Primary Key, GroupName nvarchar(100), ExpireDate datetime, IsAdmin int);
Create Table Users (UserName nvarchar(50) Primary Key, Password nvarchar(50), UserGuide nvarchar(50), GroupID int);
Create Table UsersList (Code nvarchar(50) Primary Key, GrdID nvarchar(500));
Create Table XUsersData (UserID nvarchar(50) Primary Key, Language int);
GO
-- The groups as IsAdminGroup reads them (IsAdmin 1: the administrators' group).
Create View vwGroups As Select ID As GroupID, GroupName, IsAdmin From Groups;
GO
Create Function dbo.Fun002(@Name nvarchar(50), @Pass nvarchar(50)) Returns nvarchar(50) As
Begin
Return (Select UserGuide From Users Where UserName = @Name And Password = @Pass)
End;
GO
-- Terms in the database's languages (txt<language ID>), the users' messages and quick commands.
Create Table languageTerms (Term nvarchar(255), valid bit, txt0 nvarchar(255));
Create Table MessagesList (Id int Identity(1,1) Primary Key, MsgSubject nvarchar(255), Message bit, MessageU bit, UserName nvarchar(50));
Create Table acc_QuickCommands (SN int Identity(1,1) Primary Key, Text nvarchar(100), Icon32 image, Icon16 image, Username nvarchar(50),
  Word nvarchar(100), ButtonType int, Oper int, QuickFormName nvarchar(100), [القسم] nvarchar(50), Guid nvarchar(50));
