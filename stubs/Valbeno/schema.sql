-- Schema of the Valbeno server stand-in's database (SQLite, run by stubs/Valbeno when the
-- database file is missing). It holds only the tables and columns that the programs' SQL
-- names; text columns compare without case, like SQL Server's default collation.
--
-- Columns chosen here because the first commit's SQL does not show them:
--   every table: ID INTEGER PRIMARY KEY (the identity; SELECT @@IDENTITY / SCOPE_IDENTITY() read it)
--   UserProfile.LoginName                          login name (SELECT ID FROM UserProfile WHERE LoginName=@Login)
--   Rev.EntryID -> EntryInfo.ID                    the item a revision belongs to; EntryInfo.Rev = current Rev.ID
--   PartsList.ParentRevID -> Rev.ID, ChildID -> EntryInfo.ID, Qty, Refdes, ItemNo, UOM, Notes
--   ParamValue: one column per item attribute (Value, Tolerance, Package); the attribute
--     names are its columns other than ID, RevID and Expired
--   VendorPartParamValue: one column per vendor part attribute (Packaging)
--   Attachment.FileName, Vault, Version, IsVaulted, Notes, Keywords, ChangeID -> ChangeEntry.ID,
--     UserID -> UserProfile.ID, Tool, UpdatedOn: the item documents of the SOAP operations
--     GetItemDocumentNextVersion and UpdateItemDocument (FileURL holds the vault copy or the link)
-- ChangeEntry.Status 2 = released.

CREATE TABLE UserProfile (ID INTEGER PRIMARY KEY, FullName TEXT COLLATE NOCASE, LoginName TEXT COLLATE NOCASE);

CREATE TABLE EntryType (ID INTEGER PRIMARY KEY, Type TEXT COLLATE NOCASE);
CREATE TABLE EntryCategory (ID INTEGER PRIMARY KEY, Category TEXT COLLATE NOCASE);
CREATE TABLE EntryStatus (ID INTEGER PRIMARY KEY, Status TEXT COLLATE NOCASE, StatusWeight INTEGER);

CREATE TABLE EntryInfo (ID INTEGER PRIMARY KEY, PartNumber TEXT COLLATE NOCASE, Description TEXT COLLATE NOCASE,
	Rev INTEGER, Expired INTEGER DEFAULT 0, EntryType INTEGER, EntryCategory INTEGER, Status INTEGER,
	RaisedDate TEXT, ReleaseDate TEXT, UnderECO INTEGER DEFAULT 0, IsPending INTEGER DEFAULT 0, RaisedBy INTEGER);
CREATE TABLE Rev (ID INTEGER PRIMARY KEY, EntryID INTEGER, Rev TEXT COLLATE NOCASE, Expired INTEGER DEFAULT 0,
	EffectiveOn TEXT, EffectiveTo TEXT);
CREATE TABLE PartsList (ID INTEGER PRIMARY KEY, ParentID INTEGER, ParentRevID INTEGER, ChildID INTEGER, Qty REAL,
	Refdes TEXT COLLATE NOCASE, ItemNo INTEGER, UOM TEXT COLLATE NOCASE, Notes TEXT COLLATE NOCASE, Expired INTEGER DEFAULT 0);
CREATE TABLE ParamValue (ID INTEGER PRIMARY KEY, RevID INTEGER, Expired INTEGER DEFAULT 0,
	Value TEXT COLLATE NOCASE, Tolerance TEXT COLLATE NOCASE, Package TEXT COLLATE NOCASE);

CREATE TABLE ChangeType (ID INTEGER PRIMARY KEY, Type TEXT COLLATE NOCASE);
CREATE TABLE ChangeStatus (ID INTEGER PRIMARY KEY, Status TEXT COLLATE NOCASE);
CREATE TABLE ChangeEntry (ID INTEGER PRIMARY KEY, Number TEXT COLLATE NOCASE, Description TEXT COLLATE NOCASE,
	Reason TEXT COLLATE NOCASE, Status INTEGER, ChangeType INTEGER);

CREATE TABLE Vendor (ID INTEGER PRIMARY KEY, Name TEXT COLLATE NOCASE, UserField0 TEXT COLLATE NOCASE, Expired INTEGER DEFAULT 0);
CREATE TABLE VendorEntry (ID INTEGER PRIMARY KEY, VendorID INTEGER, PartNumber TEXT COLLATE NOCASE, Cost REAL,
	Notes TEXT COLLATE NOCASE, Expired INTEGER DEFAULT 0);
CREATE TABLE VendorEntryItemMap (ID INTEGER PRIMARY KEY, RevID INTEGER, VendorEntryID INTEGER, Notes TEXT COLLATE NOCASE);
CREATE TABLE VendorPartParamValue (ID INTEGER PRIMARY KEY, VendorEntryID INTEGER, Packaging TEXT COLLATE NOCASE);

CREATE TABLE AttachmentType (ID INTEGER PRIMARY KEY, Type TEXT COLLATE NOCASE);
CREATE TABLE Attachment (ID INTEGER PRIMARY KEY, RevID INTEGER, TypeID INTEGER, Title TEXT COLLATE NOCASE,
	FileURL TEXT COLLATE NOCASE, Expired INTEGER DEFAULT 0, FileName TEXT COLLATE NOCASE, Vault TEXT COLLATE NOCASE,
	Version INTEGER, IsVaulted INTEGER, Notes TEXT COLLATE NOCASE, Keywords TEXT COLLATE NOCASE, ChangeID INTEGER,
	UserID INTEGER, Tool TEXT COLLATE NOCASE, UpdatedOn TEXT);

CREATE TABLE Projects (ID INTEGER PRIMARY KEY, ProjectName TEXT COLLATE NOCASE);
CREATE TABLE EntryProject (ID INTEGER PRIMARY KEY, RevID INTEGER, ProjectID INTEGER, Expired INTEGER DEFAULT 0);
CREATE TABLE BusinessUnits (ID INTEGER PRIMARY KEY, Name TEXT COLLATE NOCASE);
CREATE TABLE EntryBusinessUnit (ID INTEGER PRIMARY KEY, RevID INTEGER, BusinessUnitID INTEGER, Expired INTEGER DEFAULT 0);

CREATE TABLE BOMManagerImportSession (ID INTEGER PRIMARY KEY, SessionID TEXT COLLATE NOCASE, SessionName TEXT COLLATE NOCASE,
	UserID INTEGER, SessionType INTEGER, NewAtt0 TEXT COLLATE NOCASE, NewAtt1 TEXT COLLATE NOCASE, NewAtt2 TEXT COLLATE NOCASE,
	NewAtt3 TEXT COLLATE NOCASE, NewAtt4 TEXT COLLATE NOCASE, NewAtt5 TEXT COLLATE NOCASE, NewAtt6 TEXT COLLATE NOCASE,
	NewAtt7 TEXT COLLATE NOCASE, HasRev INTEGER);
CREATE TABLE BOMManagerImport (ID INTEGER PRIMARY KEY, SessionID TEXT COLLATE NOCASE, ParentPN TEXT COLLATE NOCASE,
	newPN TEXT COLLATE NOCASE, newRev TEXT COLLATE NOCASE, newItem INTEGER, newQty TEXT COLLATE NOCASE, newUOM TEXT COLLATE NOCASE,
	newRef TEXT COLLATE NOCASE, newBalloon TEXT COLLATE NOCASE, newAltPN TEXT COLLATE NOCASE, newUserField0 TEXT COLLATE NOCASE,
	newUserField1 TEXT COLLATE NOCASE, newUserField2 TEXT COLLATE NOCASE, newUserField3 TEXT COLLATE NOCASE,
	newSpec TEXT COLLATE NOCASE, newNotes TEXT COLLATE NOCASE);
CREATE TABLE BOMManagerImportParents (ID INTEGER PRIMARY KEY, SessionID TEXT COLLATE NOCASE);
CREATE TABLE BOMManagerImportPartsList (ID INTEGER PRIMARY KEY, SessionID TEXT COLLATE NOCASE);
