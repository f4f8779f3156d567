-- Stand-in for the deployment database (SQL Server): tables and seed rows, created in SQLite at every start
-- of the stand-in (in memory; nothing persists). Plain SQLite DDL; the declared column types decide the SQL
-- Server types a result column comes back in (int, bigint, smallint, bit, float, money, datetime,
-- uniqueidentifier, nvarchar, varbinary). Dates are stored as text 'yyyy-MM-dd HH:mm:ss.fff', GUIDs as
-- upper-case text. Passwords are stored in the form the code sends them (AESPassword.Encrypt, hex).

-- Role-based security on (1) or off (0); one row.
CREATE TABLE security_state (enabled smallint NOT NULL);
INSERT INTO security_state (enabled) VALUES (0);

-- Console users: local ones (domain '') log in with their password, domain ones through their directory.
CREATE TABLE users (
    user_id INTEGER PRIMARY KEY AUTOINCREMENT,
    username nvarchar(64) NOT NULL,
    fullname nvarchar(128),
    description nvarchar(256),
    domain nvarchar(64) NOT NULL DEFAULT '',
    netbiosdomain nvarchar(64),
    password nvarchar(256),
    displayname nvarchar(128),
    upnname nvarchar(256),
    hidden bit NOT NULL DEFAULT 0
);

CREATE TABLE security_groups (
    group_id INTEGER PRIMARY KEY AUTOINCREMENT,
    name nvarchar(64) NOT NULL,
    description nvarchar(256),
    domain nvarchar(64) NOT NULL DEFAULT '',
    is_admin bit NOT NULL DEFAULT 0
);

CREATE TABLE security_group_members (
    group_id int NOT NULL REFERENCES security_groups (group_id),
    user_id int NOT NULL REFERENCES users (user_id),
    PRIMARY KEY (group_id, user_id)
);

-- The administrators group and its first member; password 'admin' (AESPassword.Encrypt("admin")).
INSERT INTO security_groups (group_id, name, description, is_admin) VALUES (1, 'Administrators', 'Administrators', 1);
INSERT INTO users (user_id, username, fullname, description, password, displayname)
    VALUES (1, 'Administrator', 'Administrator', 'Built-in administrator', '27E8F6D27674FB3305D286F0B4CF0D4D', 'Administrator');
INSERT INTO security_group_members (group_id, user_id) VALUES (1, 1);

-- The console rights (DeploymentServerRight.RightType); members of an administrators group hold them all.
CREATE TABLE security_rights (right_id int PRIMARY KEY, rightname nvarchar(64) NOT NULL);
INSERT INTO security_rights VALUES (1, 'Administrative'), (2, 'ConsoleOptions'), (3, 'GlobalOptions'),
    (4, 'DomainAccountOptions'), (5, 'RapidDeployOptions'), (6, 'AgentSettingOptions'), (7, 'CustomDataSourceOptions'),
    (8, 'ManageRejectedComputers'), (9, 'RefreshClients'), (10, 'AllComputersDragAndDrop'), (11, 'ImportExport'),
    (12, 'TaskPasswordOptions'), (13, 'PxeConfigurationUtility');

-- ===== computers and groups =====

-- ===== folders and jobs =====

-- ===== schedules, engines and external applications =====

-- ===== virtual centers =====
