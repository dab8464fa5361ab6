-- Demo Pigmatic farm database (Farma Dolní Újezd) for the SQL Server stand-in.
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

-- boars K601 and K602 (line TZZZZ); sows CZ2001 (TAAAW), CZ2002 (TAAAA, culled), CZ2003 (TAAAA), CZ2004 (TAAAW, all in 2025)
INSERT INTO Register VALUES
  (211, '600211', 2, 'F2', '2024-03-01', '2070-12-31'),
  (212, '600212', 2, 'F2', '2024-11-01', '2070-12-31'),
  (111, '200111', 2, 'F2', '2026-03-02', '2070-12-31'),
  (112, '200112', 2, 'F2', '2026-03-05', '2026-09-15'),
  (113, '200113', 2, 'F2', '2026-03-20', '2070-12-31'),
  (114, '200114', 2, 'F2', '2025-04-01', '2070-12-31');
INSERT INTO Boars VALUES (211, 'K601', 3), (212, 'K602', 3);
INSERT INTO Sows VALUES
  (111, 'CZ2001', 2, '2025-04-12', 'K590', 'P1101'),
  (112, 'CZ2002', 1, '2025-04-20', 'K591', 'P1102'),
  (113, 'CZ2003', 1, '2025-05-02', 'K590', 'P1103'),
  (114, 'CZ2004', 2, '2024-06-15', 'K560', 'P1001');

INSERT INTO Documents VALUES
  (1, '2026-03-02 08:00:00'), (2, '2026-03-05 08:30:00'), (3, '2026-03-20 09:00:00'), (4, '2026-03-12 07:00:00'),
  (5, '2026-03-14 07:10:00'), (6, '2026-03-16 07:20:00'), (7, '2026-03-28 07:30:00'), (8, '2026-07-06 10:00:00'),
  (9, '2026-07-08 10:00:00'), (10, '2026-07-20 10:00:00'), (11, '2026-07-31 11:00:00'), (12, '2026-08-03 11:00:00'),
  (13, '2026-08-14 11:00:00'), (14, '2026-09-15 12:00:00'), (15, '2025-04-01 08:00:00'), (16, '2025-04-20 08:00:00'),
  (17, '2025-08-12 09:00:00'), (18, '2025-09-05 09:00:00');
INSERT INTO Events VALUES
  (2001, 1, 'BE', '2026-03-02', NULL, NULL),
  (2002, 2, 'BE', '2026-03-05', NULL, NULL),
  (2003, 3, 'BE', '2026-03-20', NULL, NULL),
  (2004, 4, 'IN1', '2026-03-12', NULL, NULL),
  (2005, 5, 'IN1', '2026-03-14', NULL, NULL),
  (2006, 6, 'IN2', '2026-03-16', NULL, NULL),
  (2007, 7, 'IN1', '2026-03-28', NULL, NULL),
  (2008, 8, 'FAR', '2026-07-05', NULL, NULL),
  (2009, 9, 'FAR', '2026-07-07', NULL, NULL),
  (2010, 10, 'FAR', '2026-07-19', NULL, NULL),
  (2011, 11, 'WEA', '2026-07-31', 12, 'S26101'),
  (2012, 12, 'WEA', '2026-08-03', 10, 'S26113'),
  (2013, 13, 'WEA', '2026-08-14', 13, 'S26123'),
  (2014, 14, 'BL', '2026-09-15', NULL, NULL),
  (2015, 15, 'BE', '2025-04-01', NULL, NULL),
  (2016, 16, 'IN1', '2025-04-20', NULL, NULL),
  (2017, 17, 'FAR', '2025-08-12', NULL, NULL),
  (2018, 18, 'WEA', '2025-09-05', 9, 'S25210');
INSERT INTO EntitiesEvents VALUES
  (111, 2001, NULL, 0, 0), (112, 2002, NULL, 0, 0), (113, 2003, NULL, 0, 0), (111, 2004, NULL, 0, 0),
  (112, 2005, NULL, 0, 0), (112, 2006, NULL, 0, 0), (113, 2007, NULL, 0, 0), (111, 2008, 2004, 0, 1),
  (112, 2009, 2005, 0, 1), (113, 2010, 2007, 0, 1), (111, 2011, 2008, 0, 1), (112, 2012, 2009, 0, 1),
  (113, 2013, 2010, 0, 1), (112, 2014, NULL, 0, 1), (114, 2015, NULL, 0, 0), (114, 2016, NULL, 0, 0),
  (114, 2017, 2016, 0, 1), (114, 2018, 2017, 0, 1);
INSERT INTO Inseminations VALUES
  (2004, '600211', NULL, NULL), (2005, '600212', '600211', NULL), (2006, '600212', NULL, NULL), (2007, '600211', NULL, NULL),
  (2016, '600212', NULL, NULL);
INSERT INTO Farrowings VALUES (2008, 13, 14), (2009, 11, 12), (2010, 14, 15), (2017, 12, 13);
INSERT INTO Weanings VALUES (2011, 12), (2012, 10), (2013, 13), (2018, 9);
