-- sp_get_uniid(@TABLE_NAME, OUTPUT @ID): the next id for a table, counted in SYS_UNIID.
-- Body in the SQLite form the database stand-in runs.
INSERT OR IGNORE INTO SYS_UNIID (UI_TABLE, UI_ID) VALUES (@TABLE_NAME, 0);
UPDATE SYS_UNIID SET UI_ID = UI_ID + 1 WHERE UI_TABLE = @TABLE_NAME;
SELECT UI_ID AS ID FROM SYS_UNIID WHERE UI_TABLE = @TABLE_NAME;
