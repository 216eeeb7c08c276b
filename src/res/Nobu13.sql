-- The editor's database: the languages it knows and the user's settings. The build makes this
-- text into res/Nobu13.mdb (an SQLite file) beside Nobu13.exe.
CREATE TABLE LanguageId (Id INTEGER PRIMARY KEY, Name TEXT NOT NULL);
INSERT INTO LanguageId VALUES (1, '简体中文');
INSERT INTO LanguageId VALUES (2, '繁體中文');
INSERT INTO LanguageId VALUES (3, 'English');

CREATE TABLE MySetting (BackupType INTEGER, ProcessName TEXT, VersionString TEXT, IsAutoWidth INTEGER);
INSERT INTO MySetting VALUES (0, 'standin_game', 'pk1.00', 1);
