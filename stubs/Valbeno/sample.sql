-- Sample rows for the Valbeno server stand-in (stubs/Valbeno/schema.sql). Load them with
--   dotnet run --project stubs/Valbeno -- --load stubs/Valbeno/sample.sql
-- or sqlite3 on the database file. Loading again puts the rows back as they are here.
INSERT OR REPLACE INTO UserProfile (ID, FullName, LoginName) VALUES
	(7, 'Admin User', 'admin'), (8, 'Dana Engineer', 'dana');

INSERT OR REPLACE INTO EntryType (ID, Type) VALUES (1, 'Part'), (2, 'Assembly'), (3, 'Document');
INSERT OR REPLACE INTO EntryCategory (ID, Category) VALUES (1, 'Resistor'), (2, 'Capacitor'), (3, 'IC'), (4, 'PCB Assembly');
INSERT OR REPLACE INTO EntryStatus (ID, Status, StatusWeight) VALUES (1, 'Released', 100), (2, 'In Work', 10), (3, 'Obsolete', 0);

-- items; EntryInfo.Rev is the current revision
INSERT OR REPLACE INTO EntryInfo (ID, PartNumber, Description, Rev, Expired, EntryType, EntryCategory, Status, RaisedDate, ReleaseDate, UnderECO, IsPending, RaisedBy) VALUES
	(1, 'RES-1001', 'Resistor 10k 1% 0603', 2, 0, 1, 1, 1, '2024-01-10', '2024-01-20', 0, 0, 7),
	(2, 'CAP-2001', 'Capacitor 100nF 10% 0402', 4, 0, 1, 2, 1, '2024-01-11', '2024-01-21', 0, 0, 7),
	(3, 'IC-3001', 'Microcontroller 32-bit LQFP-64', 5, 0, 1, 3, 1, '2024-02-01', '2024-02-15', 0, 0, 8),
	(4, 'ASY-9001', 'Controller board assembly', 7, 0, 2, 4, 2, '2024-03-01', NULL, 1, 0, 8),
	(5, 'RES-1002', 'Resistor 1k 1% 0603', 8, 0, 1, 1, 1, '2024-01-12', '2024-01-22', 0, 0, 7);
INSERT OR REPLACE INTO Rev (ID, EntryID, Rev, Expired, EffectiveOn, EffectiveTo) VALUES
	(1, 1, 'A', 1, '2024-01-20', '2024-06-01'),
	(2, 1, 'B', 0, '2024-06-01', NULL),
	(3, 2, 'A', 1, '2024-01-21', '2024-05-01'),
	(4, 2, 'B', 0, '2024-05-01', NULL),
	(5, 3, 'A', 0, '2024-02-15', NULL),
	(6, 4, 'A', 1, '2024-03-10', '2024-07-01'),
	(7, 4, 'B', 0, '2024-07-01', NULL),
	(8, 5, 'A', 0, '2024-01-22', NULL);

-- parts list of ASY-9001 (rev B current, rev A expired)
INSERT OR REPLACE INTO PartsList (ID, ParentID, ParentRevID, ChildID, Qty, Refdes, ItemNo, UOM, Notes, Expired) VALUES
	(1, 4, 6, 1, 2, 'R1,R2', 1, 'EA', '', 1),
	(2, 4, 7, 1, 3, 'R1-R3', 1, 'EA', '', 0),
	(3, 4, 7, 5, 1, 'R4', 2, 'EA', 'pull-up', 0),
	(4, 4, 7, 2, 2, 'C1,C2', 3, 'EA', '', 0),
	(5, 4, 7, 3, 1, 'U1', 4, 'EA', '', 0);

-- item attributes (one column each)
INSERT OR REPLACE INTO ParamValue (ID, RevID, Expired, Value, Tolerance, Package) VALUES
	(1, 1, 0, '10k', '5%', '0603'),
	(2, 2, 0, '10k', '1%', '0603'),
	(3, 4, 0, '100nF', '10%', '0402'),
	(4, 5, 0, 'STM32', '', 'LQFP-64'),
	(5, 8, 0, '1k', '1%', '0603');

INSERT OR REPLACE INTO ChangeType (ID, Type) VALUES (1, 'ECO'), (2, 'ECR');
INSERT OR REPLACE INTO ChangeStatus (ID, Status) VALUES (0, 'Draft'), (1, 'Open'), (2, 'Released'), (3, 'Cancelled'), (5, 'In Review'), (6, 'On Hold');
INSERT OR REPLACE INTO ChangeEntry (ID, Number, Description, Reason, Status, ChangeType) VALUES
	(1, 'ECO-0001', 'Initial release of the controller board', 'New product', 2, 1),
	(2, 'ECO-0002', 'Tighten resistor tolerance', 'Accuracy', 1, 1),
	(3, 'ECO-0003', 'Add decoupling capacitor', 'Noise', 0, 1),
	(4, 'ECR-0004', 'Replace obsolete regulator', 'Obsolescence', 6, 2);

INSERT OR REPLACE INTO Vendor (ID, Name, UserField0, Expired) VALUES (1, 'Acme Components', 'Preferred', 0), (2, 'Global Parts', '', 0);
INSERT OR REPLACE INTO VendorEntry (ID, VendorID, PartNumber, Cost, Notes, Expired) VALUES
	(1, 1, 'AC-10K-0603', 0.01, '', 0),
	(2, 2, 'GP-100N-0402', 0.02, '', 0),
	(3, 1, 'AC-MCU32', 2.5, 'long lead time', 0),
	(4, 2, 'GP-1K-0603', 0.01, '', 0);
INSERT OR REPLACE INTO VendorEntryItemMap (ID, RevID, VendorEntryID, Notes) VALUES (1, 2, 1, ''), (2, 4, 2, ''), (3, 5, 3, 'sole source'), (4, 8, 4, '');
INSERT OR REPLACE INTO VendorPartParamValue (ID, VendorEntryID, Packaging) VALUES (1, 1, 'Tape and Reel'), (2, 3, 'Tray');

INSERT OR REPLACE INTO AttachmentType (ID, Type) VALUES (1, 'CAD'), (2, 'Drawing'), (3, 'Datasheet');
INSERT OR REPLACE INTO Attachment (ID, RevID, TypeID, Title, FileURL, Expired, FileName, Vault, Version, IsVaulted, Notes, Keywords, ChangeID, UserID, Tool, UpdatedOn) VALUES
	(1, 5, 3, 'MCU datasheet', '/docs/ic-3001.pdf', 0, 'ic-3001.pdf', '', 1, 0, '', '', NULL, 7, '', '2024-02-15 10:00:00');

INSERT OR REPLACE INTO Projects (ID, ProjectName) VALUES (1, 'Controller');
INSERT OR REPLACE INTO EntryProject (ID, RevID, ProjectID, Expired) VALUES (1, 7, 1, 0);
INSERT OR REPLACE INTO BusinessUnits (ID, Name) VALUES (1, 'Electronics');
INSERT OR REPLACE INTO EntryBusinessUnit (ID, RevID, BusinessUnitID, Expired) VALUES (1, 7, 1, 0);
