-- Stand-in for the deployment database (SQL Server): the stored procedures the code calls, run on SQLite.
--
-- Format (one file, blocks one after another):
--   -- procedure <name> (@param type [= default] [output], ...)
--   <statements, each ending with ;>
-- A block runs from its "-- procedure" line to the next one. The parameter list may be left out (no
-- parameters); types are only documentation; a parameter without "= default" must be supplied by the caller
-- (a SqlParameter whose Value is null, not DBNull, arrives as "default" and takes the declared default).
-- Parameters the caller sends that are not declared are bound as well. Names are case-insensitive.
-- Values arrive as SQLite values: integers (int, bigint, bit 0/1), real (float, money, decimal), text
-- (strings; datetime as 'yyyy-MM-dd HH:mm:ss.fff'; uniqueidentifier as upper-case text), blob (binary).
-- Statements:
--   any SQLite statement, @names bound as parameters (never spliced into the text). Each statement that
--       returns columns (SELECT, ... RETURNING) is one result set, in order; INSERT/UPDATE/DELETE report
--       their row counts (ExecuteNonQuery adds them up). last_insert_rowid() gives a new row's ID.
--       A result column's type comes from its table column's declared type; for an expression write the
--       type after "::" in its alias, e.g.  SELECT count(*) > 0 AS "found::bit"  (else int/float/nvarchar/
--       varbinary after the values). Types: int, bigint, smallint, tinyint, bit, float, money, datetime,
--       uniqueidentifier, nvarchar, varbinary.
--   SET @name = <expression>;       sets a variable or an output parameter (returned to the caller)
--   DECLARE @name [type] [= <expression>];
--   RETURN [<expression>];          ends the procedure; the value is its return status (default 0)
--   RAISERROR <expression>;         ends the procedure with an error (SqlException, number 50000) whose
--                                   message is the expression's value; its changes are rolled back
--   IF (<condition>) <statement>;   runs the one statement (any of the above) when the condition holds
--   EXEC (<expression>);            runs the SQL text the expression gives (dynamic SQL the code builds),
--                                   its result sets and counts as if they were the procedure's own
-- Expressions and conditions are SQLite expressions (they may use @names and subqueries). Any error rolls
-- back what the procedure changed. The file is read again when it changes.

-- procedure wc_sel_security_state
-- 1 when role-based security is on, 0 when off
SELECT enabled FROM security_state;

-- procedure wc_upd_enable_security
UPDATE security_state SET enabled = 1;

-- procedure wc_upd_disable_security
UPDATE security_state SET enabled = 0;

-- procedure wc_sel_admin_user
-- an administrator's user ID (a visible member of an administrators group), NULL if there is none
SELECT min(u.user_id) AS "user_id::int" FROM users u
    JOIN security_group_members m ON m.user_id = u.user_id
    JOIN security_groups g ON g.group_id = m.group_id
    WHERE g.is_admin = 1 AND u.hidden = 0;

-- procedure wc_sel_security_authenticate (@username nvarchar, @password nvarchar, @domain nvarchar = NULL, @upnname nvarchar = NULL)
-- One row (authenticated, user_id, securityuser) when the caller may go on:
--   1 = local user whose password matches; 2 = known domain user (the caller checks the directory);
--   0 = unknown user of a domain (the caller looks for the user's directory groups).
-- No row: unknown local user or wrong password.
IF (coalesce(@domain, '') = '') SELECT 1 AS authenticated, user_id, username AS securityuser FROM users
    WHERE domain = '' AND hidden = 0 AND username = @username COLLATE NOCASE AND password = @password COLLATE NOCASE;
IF (coalesce(@domain, '') = '') RETURN 0;
DECLARE @user_id int = (SELECT min(user_id) FROM users WHERE hidden = 0
    AND (domain = @domain COLLATE NOCASE OR netbiosdomain = @domain COLLATE NOCASE)
    AND (username = @username COLLATE NOCASE OR upnname = @upnname COLLATE NOCASE));
IF (@user_id IS NOT NULL) SELECT 2 AS authenticated, user_id, username AS securityuser FROM users WHERE user_id = @user_id;
IF (@user_id IS NULL) SELECT 0 AS authenticated, 0 AS user_id, NULL AS "securityuser::nvarchar";

-- procedure wc_sel_security_right (@userId int, @right int, @selectResults int = 1)
-- One row: granted (1 for a member of an administrators group, who holds every right) and the right's name.
SELECT EXISTS (SELECT 1 FROM security_group_members m JOIN security_groups g ON g.group_id = m.group_id
        WHERE m.user_id = @userId AND g.is_admin = 1) AS "granted::int", rightname
    FROM security_rights WHERE right_id = @right;

-- ===== computers and groups =====

-- ===== folders and jobs =====

-- ===== schedules, engines and external applications =====

-- ===== virtual centers =====
