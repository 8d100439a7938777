-- The central server that the Data Accessing Service polls, in its plainest form (a stand-in for a server that commands
-- other machines), as the database Talreria_Data on the SQL Server stand-in: its users, the PCs by their disk numbers, the
-- databases each PC shares, the commands put there for a PC and the rows posted back, and the objects the service calls.
-- Batches are separated by GO lines.
Create Table Users(ID int Identity(1,1) Primary Key, UserGuide nvarchar(50), UserName nvarchar(255), UserPass nvarchar(255));
Create Table Pcs(ID int Identity(1,1) Primary Key, PcID nvarchar(50), HardNumber nvarchar(255), IPAddress nvarchar(50));
Create Table SharedData(ID int Identity(1,1) Primary Key, CardGuide nvarchar(50), PcID nvarchar(50), Databasetype int, ConnectionText nvarchar(max));
Create Table Commands(ID int Identity(1,1) Primary Key, PcID nvarchar(50), DataID nvarchar(50), Command nvarchar(max), State int Default 0);
Create Table Results(ID int Identity(1,1) Primary Key, CommandID int, Closed int, Data nvarchar(max));
GO
-- The databases the PCs share
Create View Qry002 As Select CardGuide, PcID, Databasetype, ConnectionText From SharedData;
GO
-- The password as the programs keep it (TransactionsController's ServiceTools.PassCode with the user's guide), from
-- character @I on, each number after a ';'
Create Function dbo.PassCode(@Guide nvarchar(50), @Pass nvarchar(255), @I int) Returns nvarchar(max) As
Begin
Return (Case When @I > Len(@Guide) And @I > Len(@Pass) Then '' Else ';' + Convert(nvarchar(20), IsNull(Unicode(Substring(@Guide, @I, 1)), 1) * IsNull(Unicode(Substring(@Pass, @I, 1)), 1) * @I) + dbo.PassCode(@Guide, @Pass, @I + 1) End)
End;
GO
-- Log in by name and coded password from the PC with this disk number: the connection's id, the PC's address and the user
Create Procedure dbo.Prc002 @Name nvarchar(255), @Pass nvarchar(255), @Hard nvarchar(255), @Hard2 nvarchar(255) As
Select @@SPID As ConnectionID, (Select IPAddress From Pcs Where HardNumber = @Hard) As IPAddress, UserGuide From Users Where UserName = @Name And ';' + @Pass = dbo.PassCode(UserGuide, UserPass, 1);
GO
-- The PC with this disk number
Create Function dbo.Fun008(@Hard nvarchar(255)) Returns nvarchar(50) As
Begin
Return (Select PcID From Pcs Where HardNumber = @Hard)
End;
GO
-- The commands waiting for this PC
Create Function dbo.Fun012(@PcID nvarchar(50)) Returns Table As
Return (Select ID, DataID, Command From Commands Where PcID = @PcID And State = 0);
GO
-- A command taken by its PC
Create Procedure dbo.Prc008 @ID int As
Update Commands Set State = 1 Where ID = @ID;
GO
-- A row of the command's result; the last one closes the command
Create Procedure dbo.Prc009 @ID int, @Closed int, @Data nvarchar(max) As
Insert Into Results(CommandID, Closed, Data) Values(@ID, @Closed, @Data);
Update Commands Set State = 2 Where ID = @ID And @Closed = 1;
