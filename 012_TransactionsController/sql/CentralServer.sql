-- The central server's objects that TransactionsController calls, in their plainest form, for the database Talreria_Data
-- on the SQL Server stand-in. Run after 003_PublicTools/sql/CentralServer.sql (its tables Users, Pcs and SharedData).
-- Batches are separated by GO lines.
Alter Table Pcs Add PcName nvarchar(255);
Alter Table Pcs Add ShareName nvarchar(255);
Alter Table Pcs Add Notes nvarchar(max);
Alter Table SharedData Add CardName nvarchar(255);
Alter Table SharedData Add Notes nvarchar(max);
Create Table Requests(ID int Identity(1,1) Primary Key, RequestType int, RequestKey nvarchar(255), RequestValues nvarchar(max));
GO
-- The databases the PCs share, by name
Drop View If Exists Qry002;
GO
Create View Qry002 As Select CardGuide, CardName, PcID, Databasetype, ConnectionText, Notes From SharedData;
GO
-- A request to the server (type 0: sign up, with the user's name and the quoted list of its values); kept until confirmed
Create Procedure dbo.Prc001 @Type int, @Key nvarchar(255), @Values nvarchar(max) As
Insert Into Requests(RequestType, RequestKey, RequestValues) Values(@Type, @Key, @Values);
GO
-- This PC shares itself: its disk number is its id
Create Procedure dbo.Prc003 @SpID int, @ShareName nvarchar(255), @PcName nvarchar(255), @Hard nvarchar(255), @Notes nvarchar(max) As
Delete From Pcs Where HardNumber = @Hard;
Insert Into Pcs(PcID, HardNumber, PcName, ShareName, Notes) Values(@Hard, @Hard, @PcName, @ShareName, @Notes);
GO
-- A database of a PC shared under a name
Create Procedure dbo.Prc005 @Type int, @CardName nvarchar(255), @PcID nvarchar(50), @Connection nvarchar(max), @Notes nvarchar(max) As
Insert Into SharedData(CardGuide, CardName, PcID, Databasetype, ConnectionText, Notes) Values(NEWID(), @CardName, @PcID, @Type, @Connection, @Notes);
GO
-- Changes the password: the number of users whose password it now is (0: the old password was wrong)
Create Procedure dbo.Prc013 @Old nvarchar(255), @New nvarchar(255) As
Update Users Set UserPass = @New Where UserPass = @Old;
Select Count(*) As Changed From Users Where UserPass = @New;
GO
-- A user of this name exists
Create Function dbo.Fun001(@Name nvarchar(255)) Returns bit As
Begin
Return (Select Count(*) From Users Where UserName = @Name)
End;
GO
-- Log in: the user's guide, or null
Create Function dbo.Fun002(@Name nvarchar(255), @Pass nvarchar(255)) Returns nvarchar(50) As
Begin
Return (Select UserGuide From Users Where UserName = @Name And UserPass = @Pass)
End;
