-- Demo Pigmatic farm database (Farma Horní Lhota) for the SQL Server stand-in.
-- Only the tables and columns that SoldeTro's export queries read. Documents.Saved is stored as
-- 'yyyy-MM-dd HH:mm:ss' (how the stand-in passes datetime parameters), the other dates as 'yyyy-MM-dd';
-- Register.ToDate '2070-12-31' means the animal is still present.
CREATE TABLE Register (EntityUID INT, RegNumber NVARCHAR(20), BreederID INT, FarmCode NVARCHAR(10), FromDate DATETIME, ToDate DATETIME);
CREATE TABLE Sows (EntityUID INT, TatooNumber NVARCHAR(20), BreedLine INT, DateOfBirth DATETIME, Father NVARCHAR(20), Mother NVARCHAR(20));
CREATE TABLE Boars (EntityUID INT, TatooNumber NVARCHAR(20), BreedLine INT);
CREATE TABLE NumberNames (Number INT, CodeType NVARCHAR(10), BreederID INT, FarmCode NVARCHAR(10), LongName NVARCHAR(50));
CREATE TABLE Documents (DocumentUID INT, Saved DATETIME);
CREATE TABLE Events (EventUID INT, DocumentUID INT, EventTypeCode NVARCHAR(10), EventDate DATETIME, CustomCode2 INT, CustomText NVARCHAR(50));
CREATE TABLE EntitiesEvents (EntityUID INT, EventUID INT, BaseEventUID INT, EditState INT, Cycle INT);
CREATE TABLE Inseminations (EventUID INT, BoarRegNumber NVARCHAR(20), BoarRegNumber2 NVARCHAR(20), BoarRegNumber3 NVARCHAR(20));
CREATE TABLE Farrowings (EventUID INT, LiveBorn INT, TotalBorn INT);
CREATE TABLE Weanings (EventUID INT, CountOK INT);

INSERT INTO NumberNames VALUES (1, 'SWB', 0, '', 'TAAAA'), (2, 'SWB', 0, '', 'TAAAW'), (3, 'SWB', 0, '', 'TZZZZ');

-- boars K501 and K502 (line TZZZZ); sows CZ1001 (TAAAA), CZ1002 (TAAAW, culled), CZ1003 (TAAAA, all in 2025)
INSERT INTO Register VALUES
  (201, '500201', 1, 'F1', '2024-05-01', '2070-12-31'),
  (202, '500202', 1, 'F1', '2024-09-01', '2070-12-31'),
  (101, '100101', 1, 'F1', '2026-02-01', '2070-12-31'),
  (102, '100102', 1, 'F1', '2026-02-03', '2026-08-01'),
  (103, '100103', 1, 'F1', '2025-06-01', '2070-12-31');
INSERT INTO Boars VALUES (201, 'K501', 3), (202, 'K502', 3);
INSERT INTO Sows VALUES
  (101, 'CZ1001', 1, '2025-02-10', 'K480', 'P0901'),
  (102, 'CZ1002', 2, '2025-03-05', 'K481', 'P0902'),
  (103, 'CZ1003', 1, '2024-10-01', 'K470', 'P0850');

INSERT INTO Documents VALUES
  (1, '2026-02-01 08:15:00'), (2, '2026-02-03 09:00:00'), (3, '2026-02-10 07:30:00'), (4, '2026-02-12 07:45:00'),
  (5, '2026-02-15 08:00:00'), (6, '2026-06-05 10:00:00'), (7, '2026-06-10 10:30:00'), (8, '2026-06-30 11:00:00'),
  (9, '2026-07-02 11:30:00'), (10, '2026-08-01 12:00:00'), (11, '2025-06-01 08:00:00'), (12, '2025-07-01 08:00:00'),
  (13, '2025-10-25 09:00:00'), (14, '2025-11-20 09:00:00');
INSERT INTO Events VALUES
  (1001, 1, 'BE', '2026-02-01', NULL, NULL),
  (1002, 2, 'BE', '2026-02-03', NULL, NULL),
  (1003, 3, 'IN1', '2026-02-10', NULL, NULL),
  (1004, 4, 'IN2', '2026-02-12', NULL, NULL),
  (1005, 5, 'IN1', '2026-02-15', NULL, NULL),
  (1006, 6, 'FAR', '2026-06-04', NULL, NULL),
  (1007, 7, 'FAR', '2026-06-09', NULL, NULL),
  (1008, 8, 'WEA', '2026-06-30', 11, 'S26001'),
  (1009, 9, 'WEA', '2026-07-02', 9, 'S26012'),
  (1010, 10, 'BL', '2026-08-01', NULL, NULL),
  (1011, 11, 'BE', '2025-06-01', NULL, NULL),
  (1012, 12, 'IN1', '2025-07-01', NULL, NULL),
  (1013, 13, 'FAR', '2025-10-24', NULL, NULL),
  (1014, 14, 'WEA', '2025-11-20', 10, 'S25040');
INSERT INTO EntitiesEvents VALUES
  (101, 1001, NULL, 0, 0), (102, 1002, NULL, 0, 0), (101, 1003, NULL, 0, 0), (101, 1004, NULL, 0, 0),
  (102, 1005, NULL, 0, 0), (101, 1006, 1003, 0, 1), (102, 1007, 1005, 0, 1), (101, 1008, 1006, 0, 1),
  (102, 1009, 1007, 0, 1), (102, 1010, NULL, 0, 1), (103, 1011, NULL, 0, 0), (103, 1012, NULL, 0, 0),
  (103, 1013, 1012, 0, 1), (103, 1014, 1013, 0, 1);
INSERT INTO Inseminations VALUES
  (1003, '500201', '500202', NULL), (1004, '500201', NULL, NULL), (1005, '500202', NULL, NULL), (1012, '500201', NULL, NULL);
INSERT INTO Farrowings VALUES (1006, 12, 13), (1007, 10, 11), (1013, 11, 11);
INSERT INTO Weanings VALUES (1008, 11), (1009, 9), (1014, 10);
