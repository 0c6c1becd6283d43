-- Schema of the program's local database (SQLite), run by DbMgr.StartDatabase when it creates the file.
CREATE TABLE ApplicationRegistry (ID INTEGER PRIMARY KEY, Name VARCHAR(50) NOT NULL, Value TEXT);
-- The trial clock's rows (DbMgr.DBIDate, DBCDate, DBPass); ApplicationKeys only updates existing rows.
INSERT INTO ApplicationRegistry (ID, Name, Value) VALUES (1, 'DBIDate', '');
INSERT INTO ApplicationRegistry (ID, Name, Value) VALUES (2, 'DBCDate', '');
INSERT INTO ApplicationRegistry (ID, Name, Value) VALUES (3, 'DBPass', '');
CREATE TABLE USERDEVICES (IDX INTEGER PRIMARY KEY AUTOINCREMENT, DeviceID INTEGER NOT NULL, Username VARCHAR(30) NOT NULL,
    LastPermissionSet BIGINT, DateOfLastUpdate DATETIME);
CREATE TABLE SupportedAddons (ID INTEGER PRIMARY KEY, Name VARCHAR(50) NOT NULL);
CREATE TABLE OBD2Scaling (ID INTEGER PRIMARY KEY, Minimum REAL, Maximum REAL, "Offset" REAL, Multiplier REAL, Units VARCHAR(30));
