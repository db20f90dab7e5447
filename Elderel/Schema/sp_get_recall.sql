-- sp_get_recall(@USER_ID, @ORG_ID, @TYPE, OUTPUT @ID): hands the user the next free work list of kind
-- @TYPE (lists put back after no answer first, stale ones last), marks it taken by the user and
-- returns its id as @ID (no row: none free). Body in the SQLite form the database stand-in runs.
CREATE TEMP TABLE IF NOT EXISTS SP_NEXT_LIST (ID int);
DELETE FROM SP_NEXT_LIST;
INSERT INTO SP_NEXT_LIST
  SELECT RL_ID FROM EB_RECALL_LIST WHERE RL_FLAG = 0 AND RL_UNUSED1 = @TYPE ORDER BY RL_ORDER DESC, RL_ID LIMIT 1;
UPDATE EB_RECALL_LIST SET RL_FLAG = 1, RL_USER_ID = @USER_ID, RL_COM_ID = @ORG_ID, RL_DATE = datetime('now', 'localtime')
  WHERE RL_ID IN (SELECT ID FROM SP_NEXT_LIST);
SELECT ID FROM SP_NEXT_LIST;
