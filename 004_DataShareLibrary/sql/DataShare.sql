-- DataShareLibrary's database in its plainest form: the tables and columns that the library's SQL reads and writes.
-- Users, groups and rights
Create Table TBL013(ID int Identity(1,1) Primary Key, UsGuide nvarchar(50), UserName nvarchar(255), BuiltIn datetime);
Create Table TBL042(ID int Identity(1,1) Primary Key, CardGuide nvarchar(50), GroupName nvarchar(255));
Create Table TBL044(ID int Identity(1,1) Primary Key, GroupGuide nvarchar(50), CardGuide nvarchar(255), Inserting int, Updating int, Deleting int, Browsing int, Printing int);
Create Table TBL048(ID int Identity(1,1) Primary Key, CardGuide nvarchar(50), CardValue nvarchar(max));
Create Table TBL062(ID int Identity(1,1) Primary Key, GroupGuide nvarchar(50), TabName nvarchar(255), Allow int);
-- Designed forms: the card, its containers (controls) and their properties
Create Table TBL033(ID int Identity(1,1) Primary Key, CardGuide nvarchar(50), CardName nvarchar(255), LatinName nvarchar(255), CardType nvarchar(50), CardTypeID int);
Create Table TBL034(ID int Identity(1,1) Primary Key, MainGuide nvarchar(50), MainCr nvarchar(50), ControlType int);
Create Table TBL035(ID int Identity(1,1) Primary Key, MainID int, PropertyName nvarchar(255), PropertyValue nvarchar(max), PropertyNumberValue int);
Create Table TBL101(ID int Identity(1,1) Primary Key, CardGuide nvarchar(50), CardName nvarchar(255), MainGuide nvarchar(50), TypeID int, MainType int);
-- Log of the records changed
Create Table TBL091(ID int Identity(1,1) Primary Key, EventID int, ObjectID int, UserGuide nvarchar(50), CardGuide nvarchar(50), PCID nvarchar(255), CardName nvarchar(255));
-- Cards that designed forms edit: agents (card type 11 gives TBL016) and their groups
Create Table TBL015(ID int Identity(1,1) Primary Key, CardGuide nvarchar(50), Security int Default 0, GroupName nvarchar(255));
Create Table TBL016(ID int Identity(1,1) Primary Key, CardGuide nvarchar(50), Security int Default 0, GroupGuide nvarchar(50), AgentName nvarchar(255), LatinName nvarchar(255), Number nvarchar(50), Barcode nvarchar(50), Phone nvarchar(50), Phone2 nvarchar(50), Mobile nvarchar(50), EMail nvarchar(255), IDNumber nvarchar(50), FullAdress nvarchar(255));
