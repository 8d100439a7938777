-- The central update server's database (Talreria) in its plainest form: the versions published for each edition
-- (Program: the MyProgram number, 010's TypeProgram) and dbo.Fun001(version, edition), above 0 when a newer
-- version of that edition is published. Batches are separated by GO lines.
Create Table Versions(ID int Identity(1,1) Primary Key, Program int, Version int);
GO
Create Function dbo.Fun001(@Version int, @Program int) Returns int As
Begin
    Return (Select Count(*) From Versions Where Program=@Program And Version>@Version)
End
