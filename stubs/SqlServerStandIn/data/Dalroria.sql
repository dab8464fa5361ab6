-- Demo Dalroria database for the SQL Server stand-in: the farm databases that SoldeTro lists.
CREATE TABLE DatabaseFiles (DatabaseName NVARCHAR(50), Suffix NVARCHAR(10), Description NVARCHAR(100));
INSERT INTO DatabaseFiles VALUES ('Pigmatic', '0', 'Farma Horní Lhota');
INSERT INTO DatabaseFiles VALUES ('Pigmatic', '1', 'Farma Dolní Újezd');
INSERT INTO DatabaseFiles VALUES ('Ekonomika', '0', 'Účetnictví farmy');
