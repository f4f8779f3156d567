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

-- procedure wc_sel_security_permission (@userId int, @permission int, @objectId int, @selectResults int = 1, @tableName nvarchar = NULL)
-- One row: granted (1 for a member of an administrators group, who holds every permission on every object),
-- the permission, the object and the user.
SELECT EXISTS (SELECT 1 FROM security_group_members m JOIN security_groups g ON g.group_id = m.group_id
        WHERE m.user_id = @userId AND g.is_admin = 1) AS "granted::int",
    CAST(@permission AS text) AS "permission::nvarchar", CAST(@objectId AS text) AS "object::nvarchar",
    (SELECT username FROM users WHERE user_id = @userId) AS "user::nvarchar";

-- ===== computers and groups =====

-- procedure ins_computer (@name nvarchar, @ip_hostname nvarchar = NULL, @group_id int = NULL, @lic_os_user nvarchar = NULL, @lic_os_org nvarchar = NULL, @lic_os_key nvarchar = NULL, @domain_member int = NULL, @domain_name nvarchar = NULL, @nw_pref_server nvarchar = NULL, @nw_pref_tree nvarchar = NULL, @nw_nds_context nvarchar = NULL, @nw_user_name nvarchar = NULL, @nw_login_to_tree int = NULL, @nw_run_scripts int = NULL, @asset_tag nvarchar = NULL, @serial_num nvarchar = NULL, @os nvarchar = NULL, @last_wol_attempt datetime = NULL, @manuf nvarchar = NULL, @expire datetime = NULL, @win_dir nvarchar = NULL, @logged_on_user nvarchar = NULL, @limited_license int = NULL, @last_inventory datetime = NULL, @uuid nvarchar = NULL)
-- A new computer (ids from 5000001); it has never connected, so it starts in inactive_computers.
-- RETURN: the new computer's ID.
INSERT INTO computer (name, ip_hostname, group_id, lic_os_user, lic_os_org, lic_os_key, domain_member, domain_name,
    nw_pref_server, nw_pref_tree, nw_nds_context, nw_user_name, nw_login_to_tree, nw_run_scripts, asset_tag, serial_num,
    os, last_wol_attempt, manuf, expire, win_dir, logged_on_user, limited_license, last_inventory, uuid)
    VALUES (@name, @ip_hostname, @group_id, @lic_os_user, @lic_os_org, @lic_os_key, @domain_member, @domain_name,
    @nw_pref_server, @nw_pref_tree, @nw_nds_context, @nw_user_name, @nw_login_to_tree, @nw_run_scripts, @asset_tag, @serial_num,
    @os, @last_wol_attempt, @manuf, @expire, @win_dir, @logged_on_user, @limited_license, @last_inventory, @uuid);
DECLARE @computer_id int = last_insert_rowid();
INSERT INTO inactive_computers (computer_id, disconnect_time) VALUES (@computer_id, strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime'));
RETURN @computer_id;

-- procedure wc_add_nic (@comp_id int, @mac_addr nvarchar, @nic_id int)
INSERT INTO nics (computer_id, nic_id, mac_addr, ip_use_dhcp) VALUES (@comp_id, @nic_id, @mac_addr, 1);

-- procedure wc_sel_computer (@computer_id int)
-- Four sets: the computer, its network cards, their IP interfaces, its location.
SELECT computer_id, group_id, name, ip_hostname, logged_on_user, os, bw_installed, aclient_ver, bootwork_ver, pktshim_ver,
    expire, manuf, prod_name, serial_num, asset_tag, uuid, wol_support, pxe_support, bios_version, bios_release_date,
    domain_member, domain_name, msnet_dns_domain, msnet_domain_ou, nw_pref_tree, nw_pref_server, nw_user_name, nw_nds_context,
    lic_os_user, lic_os_org, lic_os_key
    FROM computer WHERE computer_id = @computer_id;
SELECT computer_id, nic_id, mac_addr, nic_desc, ip_use_dhcp, ip_domain, ip_dns, ip_wins, dns_use_dhcp, wins_use_dhcp, netbios,
    nic_pci_bus, nic_pci_device, nic_pci_function, nic_device_id, nic_vendor_id
    FROM nics WHERE computer_id = @computer_id ORDER BY nic_id;
SELECT id, nic_id, interface_id, name, ip, mask, gateway, broadcast, state
    FROM nic_interface WHERE id = @computer_id ORDER BY nic_id, interface_id;
SELECT computer_id, site, dept, mailstop, contact, email, phone FROM location WHERE computer_id = @computer_id;

-- procedure wc_sel_computer_inventory (@computer_id int)
-- Five sets: hardware, logical drives, applications, services, devices of the computer's last inventory.
SELECT computer_id, proc_desc, proc_speed, proc_count, ram_total, ram_free, res_horz, res_vert, res_bitspp
    FROM hardware WHERE computer_id = @computer_id;
SELECT computer_id, letter, size, free, serial_num, file_system, vol_label FROM logical_drive WHERE computer_id = @computer_id ORDER BY letter;
SELECT computer_id, name, description, publisher, version, product_id, sys_comp FROM application WHERE computer_id = @computer_id ORDER BY name;
SELECT computer_id, name, display_name, description, image_path, start_type FROM service WHERE computer_id = @computer_id ORDER BY name;
SELECT computer_id, name, description, class, manuf, driver FROM device WHERE computer_id = @computer_id ORDER BY class, name;

-- procedure wc_sel_group_computers (@group_id int)
-- The visible computers of a group (not of its sub-groups); -1 = every computer, -7 = those in no group.
SELECT computer_id AS "id::int", name FROM computer
    WHERE (hidden IS NULL OR hidden <> 1)
    AND (@group_id = -1 OR (@group_id = -7 AND group_id IS NULL) OR group_id = @group_id)
    ORDER BY name COLLATE NOCASE;

-- procedure wc_sel_find_computers (@search_phrase nvarchar)
-- The visible computers of which an attribute is LIKE the phrase; MAC addresses and UUIDs are compared
-- without their ':' and '-' separators.
DECLARE @bare nvarchar = replace(replace(@search_phrase, ':', ''), '-', '');
SELECT DISTINCT c.computer_id AS "id::int", c.name FROM computer c
    WHERE (c.hidden IS NULL OR c.hidden <> 1)
    AND (c.name LIKE @search_phrase OR c.computer_name LIKE @search_phrase OR c.ip_hostname LIKE @search_phrase
        OR c.logged_on_user LIKE @search_phrase OR c.lic_os_user LIKE @search_phrase OR c.serial_num LIKE @search_phrase
        OR c.asset_tag LIKE @search_phrase OR c.os LIKE @search_phrase
        OR c.uuid LIKE @search_phrase OR replace(replace(c.uuid, ':', ''), '-', '') LIKE @bare
        OR EXISTS (SELECT 1 FROM nics n WHERE n.computer_id = c.computer_id AND n.mac_addr LIKE @bare)
        OR EXISTS (SELECT 1 FROM nic_interface i WHERE i.id = c.computer_id AND i.ip LIKE @search_phrase))
    ORDER BY c.computer_id;

-- procedure wc_upd_move_computer (@computerId int, @groupId int)
-- -1 (All Computers) puts the computer in no group.
UPDATE computer SET group_id = CASE WHEN @groupId = -1 THEN NULL ELSE @groupId END WHERE computer_id = @computerId;

-- procedure wc_upd_rename_computer (@computerId int, @name nvarchar)
UPDATE computer SET name = @name WHERE computer_id = @computerId;

-- procedure wc_del_computer (@computer_id int)
-- The computer and everything recorded about it.
DELETE FROM nic_interface WHERE id = @computer_id;
DELETE FROM nics WHERE computer_id = @computer_id;
DELETE FROM location WHERE computer_id = @computer_id;
DELETE FROM hardware WHERE computer_id = @computer_id;
DELETE FROM logical_drive WHERE computer_id = @computer_id;
DELETE FROM application WHERE computer_id = @computer_id;
DELETE FROM service WHERE computer_id = @computer_id;
DELETE FROM device WHERE computer_id = @computer_id;
DELETE FROM inactive_computers WHERE computer_id = @computer_id;
DELETE FROM schedule_status_log WHERE schedule_id IN (SELECT schedule_id FROM event_schedule WHERE computer_id = @computer_id);
DELETE FROM schedule_info WHERE schedule_id IN (SELECT schedule_id FROM event_schedule WHERE computer_id = @computer_id);
DELETE FROM event_schedule WHERE computer_id = @computer_id;
DELETE FROM computer WHERE computer_id = @computer_id;

-- procedure wc_sel_computer_active (@computer_id int)
-- 1 when the computer exists and is connected (not in inactive_computers), else 0
SELECT CASE WHEN EXISTS (SELECT 1 FROM computer WHERE computer_id = @computer_id)
    AND NOT EXISTS (SELECT 1 FROM inactive_computers WHERE computer_id = @computer_id) THEN 1 ELSE 0 END AS "active::int";

-- procedure wc_ins_group (@name nvarchar = NULL, @parentId int)
-- A new group under parentId (-1 = at the top); without a name it is called "New Group", numbered if taken.
-- Scalar: the new group's ID (a name already used under the parent is an error).
IF (@name IS NULL) SET @name = 'New Group' || coalesce((SELECT ' ' || (count(*) + 1) FROM computer_group
    WHERE parent_id = @parentId AND (name = 'New Group' COLLATE NOCASE OR name LIKE 'New Group %') HAVING count(*) > 0), '');
INSERT INTO computer_group (parent_id, name) VALUES (@parentId, @name);
SELECT last_insert_rowid() AS "group_id::int";

-- procedure wc_sel_group (@group_id int)
SELECT group_id, parent_id, name, icon FROM computer_group WHERE group_id = @group_id;

-- procedure wc_sel_child_groups (@parent_id int)
-- The groups right under a group (-1 = the top groups).
SELECT group_id, parent_id, name, icon FROM computer_group WHERE parent_id = @parent_id ORDER BY name COLLATE NOCASE;

-- procedure wc_sel_group_by_name (@parent_id int, @name nvarchar)
-- Scalar: the ID of the group under parent_id whose name is LIKE @name (an equal name first); none: no row.
SELECT group_id AS "group_id::int" FROM computer_group WHERE parent_id = @parent_id AND name LIKE @name
    ORDER BY name = @name COLLATE NOCASE DESC, group_id LIMIT 1;

-- procedure wc_upd_rename_group (@groupId int, @name nvarchar)
-- (a name already used beside it is an error)
UPDATE computer_group SET name = @name WHERE group_id = @groupId;

-- procedure wc_upd_move_group (@groupId int, @parentId int)
-- (a name already used under the new parent is an error)
UPDATE computer_group SET parent_id = @parentId WHERE group_id = @groupId;

-- procedure del_group (@group_id int)
-- The group itself; its sub-groups and computers are removed by the caller first.
DELETE FROM computer_group WHERE group_id = @group_id;

-- ===== folders and jobs =====
-- procedure wc_sel_child_folders (@parent_id int)
-- the folders directly under a folder (-10 = All Jobs: the top-level folders)
SELECT folder_id, parent_id, name FROM event_folder WHERE parent_id = @parent_id ORDER BY name;

-- procedure wc_sel_folder (@folder_id int)
SELECT folder_id, parent_id, name FROM event_folder WHERE folder_id = @folder_id;

-- procedure wc_ins_folder (@name nvarchar = NULL, @parentId int)
-- the new folder's ID; names are unique (case-insensitive) among a folder's children
IF (@parentId <> -10 AND NOT EXISTS (SELECT 1 FROM event_folder WHERE folder_id = @parentId)) RAISERROR 'The parent folder does not exist.';
IF (EXISTS (SELECT 1 FROM event_folder WHERE parent_id = @parentId AND name = coalesce(@name, 'New Folder') COLLATE NOCASE)) RAISERROR 'A folder with this name already exists in the parent folder.';
INSERT INTO event_folder (parent_id, name) VALUES (@parentId, coalesce(@name, 'New Folder'));
SELECT last_insert_rowid() AS "folder_id::int";

-- procedure wc_upd_rename_folder (@folderId int, @name nvarchar)
IF (EXISTS (SELECT 1 FROM event_folder WHERE folder_id <> @folderId AND name = @name COLLATE NOCASE
    AND parent_id = (SELECT parent_id FROM event_folder WHERE folder_id = @folderId))) RAISERROR 'A folder with this name already exists in the parent folder.';
UPDATE event_folder SET name = @name WHERE folder_id = @folderId;

-- procedure wc_upd_move_folder (@folderId int, @parentId int)
IF (@parentId <> -10 AND NOT EXISTS (SELECT 1 FROM event_folder WHERE folder_id = @parentId)) RAISERROR 'The target folder does not exist.';
IF (EXISTS (SELECT 1 FROM event_folder WHERE parent_id = @parentId AND folder_id <> @folderId
    AND name = (SELECT name FROM event_folder WHERE folder_id = @folderId) COLLATE NOCASE)) RAISERROR 'A folder with this name already exists in the target folder.';
UPDATE event_folder SET parent_id = @parentId WHERE folder_id = @folderId;

-- procedure wc_sel_folderlevel (@folder_id int)
-- how deep the folder lies: 1 for a top-level folder, 0 for All Jobs
WITH RECURSIVE up(id, parent) AS (SELECT folder_id, parent_id FROM event_folder WHERE folder_id = @folder_id
    UNION ALL SELECT f.folder_id, f.parent_id FROM event_folder f JOIN up ON f.folder_id = up.parent)
SELECT count(*) AS "level::int" FROM up;

-- procedure wc_sel_child_folder_depth (@folder_id int)
-- how many levels the folder and the folders below it take: 1 for a folder without subfolders
WITH RECURSIVE down(id, depth) AS (SELECT folder_id, 1 FROM event_folder WHERE folder_id = @folder_id
    UNION ALL SELECT f.folder_id, down.depth + 1 FROM event_folder f JOIN down ON f.parent_id = down.id)
SELECT coalesce(max(depth), 0) AS "depth::int" FROM down;

-- procedure del_event_folder (@folder_id int)
-- deletes the folder, the folders below it and every job in them
WITH RECURSIVE sub(id) AS (SELECT @folder_id UNION ALL SELECT f.folder_id FROM event_folder f JOIN sub ON f.parent_id = sub.id)
DELETE FROM task_return_code WHERE event_id IN (SELECT event_id FROM event WHERE folder_id IN sub);
WITH RECURSIVE sub(id) AS (SELECT @folder_id UNION ALL SELECT f.folder_id FROM event_folder f JOIN sub ON f.parent_id = sub.id)
DELETE FROM task_script WHERE event_id IN (SELECT event_id FROM event WHERE folder_id IN sub);
WITH RECURSIVE sub(id) AS (SELECT @folder_id UNION ALL SELECT f.folder_id FROM event_folder f JOIN sub ON f.parent_id = sub.id)
DELETE FROM task_power_control WHERE event_id IN (SELECT event_id FROM event WHERE folder_id IN sub);
WITH RECURSIVE sub(id) AS (SELECT @folder_id UNION ALL SELECT f.folder_id FROM event_folder f JOIN sub ON f.parent_id = sub.id)
DELETE FROM task_copy WHERE event_id IN (SELECT event_id FROM event WHERE folder_id IN sub);
WITH RECURSIVE sub(id) AS (SELECT @folder_id UNION ALL SELECT f.folder_id FROM event_folder f JOIN sub ON f.parent_id = sub.id)
DELETE FROM task_registry WHERE event_id IN (SELECT event_id FROM event WHERE folder_id IN sub);
WITH RECURSIVE sub(id) AS (SELECT @folder_id UNION ALL SELECT f.folder_id FROM event_folder f JOIN sub ON f.parent_id = sub.id)
DELETE FROM task_install WHERE event_id IN (SELECT event_id FROM event WHERE folder_id IN sub);
WITH RECURSIVE sub(id) AS (SELECT @folder_id UNION ALL SELECT f.folder_id FROM event_folder f JOIN sub ON f.parent_id = sub.id)
DELETE FROM task_image WHERE event_id IN (SELECT event_id FROM event WHERE folder_id IN sub);
WITH RECURSIVE sub(id) AS (SELECT @folder_id UNION ALL SELECT f.folder_id FROM event_folder f JOIN sub ON f.parent_id = sub.id)
DELETE FROM task_image_partition WHERE event_id IN (SELECT event_id FROM event WHERE folder_id IN sub);
WITH RECURSIVE sub(id) AS (SELECT @folder_id UNION ALL SELECT f.folder_id FROM event_folder f JOIN sub ON f.parent_id = sub.id)
DELETE FROM task_pct WHERE event_id IN (SELECT event_id FROM event WHERE folder_id IN sub);
WITH RECURSIVE sub(id) AS (SELECT @folder_id UNION ALL SELECT f.folder_id FROM event_folder f JOIN sub ON f.parent_id = sub.id)
DELETE FROM task_config_interface WHERE config_set_id IN (SELECT config_set_id FROM task_config WHERE event_id IN (SELECT event_id FROM event WHERE folder_id IN sub));
WITH RECURSIVE sub(id) AS (SELECT @folder_id UNION ALL SELECT f.folder_id FROM event_folder f JOIN sub ON f.parent_id = sub.id)
DELETE FROM task_config_nic WHERE config_set_id IN (SELECT config_set_id FROM task_config WHERE event_id IN (SELECT event_id FROM event WHERE folder_id IN sub));
WITH RECURSIVE sub(id) AS (SELECT @folder_id UNION ALL SELECT f.folder_id FROM event_folder f JOIN sub ON f.parent_id = sub.id)
DELETE FROM task_config_dns_suffix WHERE config_set_id IN (SELECT config_set_id FROM task_config WHERE event_id IN (SELECT event_id FROM event WHERE folder_id IN sub));
WITH RECURSIVE sub(id) AS (SELECT @folder_id UNION ALL SELECT f.folder_id FROM event_folder f JOIN sub ON f.parent_id = sub.id)
DELETE FROM task_config_route WHERE config_set_id IN (SELECT config_set_id FROM task_config WHERE event_id IN (SELECT event_id FROM event WHERE folder_id IN sub));
WITH RECURSIVE sub(id) AS (SELECT @folder_id UNION ALL SELECT f.folder_id FROM event_folder f JOIN sub ON f.parent_id = sub.id)
DELETE FROM task_config WHERE event_id IN (SELECT event_id FROM event WHERE folder_id IN sub);
WITH RECURSIVE sub(id) AS (SELECT @folder_id UNION ALL SELECT f.folder_id FROM event_folder f JOIN sub ON f.parent_id = sub.id)
DELETE FROM event_task WHERE event_id IN (SELECT event_id FROM event WHERE folder_id IN sub);
WITH RECURSIVE sub(id) AS (SELECT @folder_id UNION ALL SELECT f.folder_id FROM event_folder f JOIN sub ON f.parent_id = sub.id)
DELETE FROM event_cond_item WHERE event_id IN (SELECT event_id FROM event WHERE folder_id IN sub);
WITH RECURSIVE sub(id) AS (SELECT @folder_id UNION ALL SELECT f.folder_id FROM event_folder f JOIN sub ON f.parent_id = sub.id)
DELETE FROM event_condition WHERE event_id IN (SELECT event_id FROM event WHERE folder_id IN sub);
WITH RECURSIVE sub(id) AS (SELECT @folder_id UNION ALL SELECT f.folder_id FROM event_folder f JOIN sub ON f.parent_id = sub.id)
DELETE FROM event WHERE folder_id IN sub;
WITH RECURSIVE sub(id) AS (SELECT @folder_id UNION ALL SELECT f.folder_id FROM event_folder f JOIN sub ON f.parent_id = sub.id)
DELETE FROM event_folder WHERE folder_id IN sub;

-- procedure wc_ins_job (@name nvarchar = NULL, @folder_id int, @description nvarchar = NULL, @add_number int = 0)
-- the new job's ID; the job gets its default condition (cond_seq 0). Without a name it is called
-- "New Job", numbered after the folder's other new jobs when @add_number is 1. A folder ID that is no
-- folder's (JobManagement.CreateJob sends -1 when the XML names none) puts the job under All Jobs (-10).
IF (NOT EXISTS (SELECT 1 FROM event_folder WHERE folder_id = @folder_id)) SET @folder_id = -10;
DECLARE @jobname nvarchar = coalesce(@name, 'New Job' || CASE WHEN @add_number = 1
    THEN ' ' || (SELECT count(*) + 1 FROM event WHERE folder_id = @folder_id AND name LIKE 'New Job%') ELSE '' END);
INSERT INTO event (folder_id, name, description) VALUES (@folder_id, @jobname, @description);
DECLARE @id int = last_insert_rowid();
INSERT INTO event_condition (event_id, cond_seq, name) VALUES (@id, 0, NULL);
SELECT @id AS "event_id::int";

-- procedure wc_sel_job (@job_id int)
-- the whole job: job, conditions, condition items, tasks, then one result set per kind of task
-- (install, image, image partitions, scripted OS install and its two file lists, configuration and its
-- sets, PCT capture, script, power control, copy file, registry). Scripted OS install tasks are never
-- stored (ScriptedOsInstallTask): their sets come back empty.
SELECT event_id, folder_id, name, description, initial_deployment, master_guid, master_event_id, master_server,
    version, auto_delete, visible FROM event WHERE event_id = @job_id;
SELECT event_id, cond_seq, name FROM event_condition WHERE event_id = @job_id ORDER BY cond_seq;
SELECT event_id, cond_seq, item_seq, field_type, oper_type, key_value, drive, conjunct, token FROM event_cond_item
    WHERE event_id = @job_id ORDER BY cond_seq, item_order;
SELECT event_id, cond_seq, task_seq, task_type FROM event_task WHERE event_id = @job_id ORDER BY cond_seq, task_order;
SELECT * FROM task_install WHERE event_id = @job_id ORDER BY cond_seq, task_seq;
SELECT * FROM task_image WHERE event_id = @job_id ORDER BY cond_seq, task_seq;
SELECT * FROM task_image_partition WHERE event_id = @job_id ORDER BY cond_seq, task_seq, partition;
SELECT @job_id AS "event_id::int", 0 AS "cond_seq::int", 0 AS "task_seq::int", 0 AS "unattend_setup_files_id::int",
    0 AS "unattend_setup_files_id_1::int" WHERE 0;
SELECT 0 AS "unattend_setup_files_id::int", NULL AS "filename::nvarchar" WHERE 0;
SELECT 0 AS "unattend_setup_files_id::int", NULL AS "filename::nvarchar" WHERE 0;
SELECT event_id, cond_seq, task_seq, config_set_id, reconfig FROM task_config WHERE event_id = @job_id ORDER BY cond_seq, task_seq;
SELECT * FROM task_config WHERE event_id = @job_id ORDER BY cond_seq, task_seq;
SELECT * FROM task_pct WHERE event_id = @job_id ORDER BY cond_seq, task_seq;
SELECT * FROM task_script WHERE event_id = @job_id ORDER BY cond_seq, task_seq;
SELECT * FROM task_power_control WHERE event_id = @job_id ORDER BY cond_seq, task_seq;
SELECT * FROM task_copy WHERE event_id = @job_id ORDER BY cond_seq, task_seq;
SELECT * FROM task_registry WHERE event_id = @job_id ORDER BY cond_seq, task_seq;

-- procedure wc_sel_job1 (@job_id int)
-- a job's summary
SELECT e.event_id, e.folder_id, e.name, e.description, e.initial_deployment, e.master_guid, e.master_event_id,
    e.master_server, e.version, e.auto_delete, e.visible,
    (SELECT count(*) FROM event_condition c WHERE c.event_id = e.event_id) AS "conditions::int",
    (SELECT count(*) FROM event_task t WHERE t.event_id = e.event_id) AS "tasks::int"
    FROM event e WHERE e.event_id = @job_id;

-- procedure wc_sel_job4 (@job_id int)
-- one row per task of the job
SELECT event_id, cond_seq, task_seq, task_type FROM event_task WHERE event_id = @job_id;

-- procedure wc_sel_job_listview (@folder_id int)
-- the jobs of a folder
SELECT event_id, name, description, folder_id FROM event WHERE folder_id = @folder_id ORDER BY name;

-- procedure wc_sel_find_jobs (@search_phrase nvarchar)
-- jobs whose name matches the LIKE pattern
SELECT event_id, folder_id, name, description FROM event WHERE name LIKE @search_phrase ORDER BY name, event_id;

-- procedure wc_sel_find_jobs_by_task (@phrase nvarchar, @task int, @folderid int)
-- jobs whose name matches and that hold a task of the kind (Job.TaskType); @folderid -10 = in any folder
SELECT e.event_id, e.folder_id, e.name, e.description FROM event e WHERE e.name LIKE @phrase
    AND (@folderid = -10 OR e.folder_id = @folderid)
    AND EXISTS (SELECT 1 FROM event_task t WHERE t.event_id = e.event_id AND t.task_type = @task)
    ORDER BY e.name, e.event_id;

-- procedure wc_upd_job_name (@jobId int, @name nvarchar)
UPDATE event SET name = @name WHERE event_id = @jobId;

-- procedure wc_upd_job_desc (@jobId int, @description nvarchar)
UPDATE event SET description = @description WHERE event_id = @jobId;

-- procedure wc_upd_job_init_dep (@job int, @initDeploy int)
UPDATE event SET initial_deployment = @initDeploy WHERE event_id = @job;

-- procedure wc_upd_job_guid (@jobId int, @guid uniqueidentifier)
UPDATE event SET master_guid = @guid WHERE event_id = @jobId;

-- procedure wc_upd_job_master_server (@jobId int, @master_server nvarchar)
UPDATE event SET master_server = @master_server WHERE event_id = @jobId;

-- procedure wc_upd_job_ver (@jobId int, @version int)
UPDATE event SET version = @version WHERE event_id = @jobId;

-- procedure wc_upd_move_job (@jobId int, @folderId int)
IF (@folderId <> -10 AND NOT EXISTS (SELECT 1 FROM event_folder WHERE folder_id = @folderId)) RAISERROR 'The target folder does not exist.';
UPDATE event SET folder_id = @folderId WHERE event_id = @jobId;

-- procedure wc_sel_scheduled_computer_ids (@event_id int)
-- the computers the job is scheduled on
SELECT DISTINCT computer_id FROM event_schedule WHERE event_id = @event_id;

-- procedure del_event (@event_id int)
-- deletes a job with its schedules, conditions, items and tasks
DELETE FROM schedule_status_log WHERE schedule_id IN (SELECT schedule_id FROM event_schedule WHERE event_id = @event_id);
DELETE FROM schedule_info WHERE schedule_id IN (SELECT schedule_id FROM event_schedule WHERE event_id = @event_id);
DELETE FROM event_schedule WHERE event_id = @event_id;
DELETE FROM task_return_code WHERE event_id = @event_id;
DELETE FROM task_script WHERE event_id = @event_id;
DELETE FROM task_power_control WHERE event_id = @event_id;
DELETE FROM task_copy WHERE event_id = @event_id;
DELETE FROM task_registry WHERE event_id = @event_id;
DELETE FROM task_install WHERE event_id = @event_id;
DELETE FROM task_image WHERE event_id = @event_id;
DELETE FROM task_image_partition WHERE event_id = @event_id;
DELETE FROM task_pct WHERE event_id = @event_id;
DELETE FROM task_config_interface WHERE config_set_id IN (SELECT config_set_id FROM task_config WHERE event_id = @event_id);
DELETE FROM task_config_nic WHERE config_set_id IN (SELECT config_set_id FROM task_config WHERE event_id = @event_id);
DELETE FROM task_config_dns_suffix WHERE config_set_id IN (SELECT config_set_id FROM task_config WHERE event_id = @event_id);
DELETE FROM task_config_route WHERE config_set_id IN (SELECT config_set_id FROM task_config WHERE event_id = @event_id);
DELETE FROM task_config WHERE event_id = @event_id;
DELETE FROM event_task WHERE event_id = @event_id;
DELETE FROM event_cond_item WHERE event_id = @event_id;
DELETE FROM event_condition WHERE event_id = @event_id;
DELETE FROM event WHERE event_id = @event_id;

-- procedure wc_ins_condition (@job int, @name nvarchar = NULL)
-- the new condition's cond_seq; without a name it is the job's default condition, which a job has once
DECLARE @default int = (SELECT min(cond_seq) FROM event_condition WHERE event_id = @job AND name IS NULL);
IF (@name IS NULL AND @default IS NOT NULL) SELECT @default AS "cond_seq::int";
IF (@name IS NULL AND @default IS NOT NULL) RETURN;
IF (NOT EXISTS (SELECT 1 FROM event WHERE event_id = @job)) RAISERROR 'The job does not exist.';
DECLARE @seq int = (SELECT coalesce(max(cond_seq) + 1, 0) FROM event_condition WHERE event_id = @job);
INSERT INTO event_condition (event_id, cond_seq, name) VALUES (@job, @seq, @name);
SELECT @seq AS "cond_seq::int";

-- procedure wc_sel_condition (@job int, @condition int)
-- the condition's name (NULL: the default condition), then its items in their order
SELECT name FROM event_condition WHERE event_id = @job AND cond_seq = @condition;
SELECT item_seq FROM event_cond_item WHERE event_id = @job AND cond_seq = @condition ORDER BY item_order;

-- procedure wc_sel_ordered_condition_items (@job int, @condition int)
SELECT item_seq FROM event_cond_item WHERE event_id = @job AND cond_seq = @condition ORDER BY item_order;

-- procedure wc_upd_condition_item_order (@job int, @condition int, @item1 int, @item2 int)
-- swaps the order of two items
DECLARE @order1 int = (SELECT item_order FROM event_cond_item WHERE event_id = @job AND cond_seq = @condition AND item_seq = @item1);
DECLARE @order2 int = (SELECT item_order FROM event_cond_item WHERE event_id = @job AND cond_seq = @condition AND item_seq = @item2);
UPDATE event_cond_item SET item_order = CASE item_seq WHEN @item1 THEN @order2 ELSE @order1 END
    WHERE event_id = @job AND cond_seq = @condition AND item_seq IN (@item1, @item2) AND @order1 IS NOT NULL AND @order2 IS NOT NULL;

-- procedure upd_event_cond_name (@event_id int, @cond_seq int, @name nvarchar)
UPDATE event_condition SET name = @name WHERE event_id = @event_id AND cond_seq = @cond_seq;

-- procedure del_event_condition (@event_id int, @cond_seq int)
-- deletes a condition with its items and tasks
DELETE FROM task_return_code WHERE event_id = @event_id AND cond_seq = @cond_seq;
DELETE FROM task_script WHERE event_id = @event_id AND cond_seq = @cond_seq;
DELETE FROM task_power_control WHERE event_id = @event_id AND cond_seq = @cond_seq;
DELETE FROM task_copy WHERE event_id = @event_id AND cond_seq = @cond_seq;
DELETE FROM task_registry WHERE event_id = @event_id AND cond_seq = @cond_seq;
DELETE FROM task_install WHERE event_id = @event_id AND cond_seq = @cond_seq;
DELETE FROM task_image WHERE event_id = @event_id AND cond_seq = @cond_seq;
DELETE FROM task_image_partition WHERE event_id = @event_id AND cond_seq = @cond_seq;
DELETE FROM task_pct WHERE event_id = @event_id AND cond_seq = @cond_seq;
DELETE FROM task_config_interface WHERE config_set_id IN (SELECT config_set_id FROM task_config WHERE event_id = @event_id AND cond_seq = @cond_seq);
DELETE FROM task_config_nic WHERE config_set_id IN (SELECT config_set_id FROM task_config WHERE event_id = @event_id AND cond_seq = @cond_seq);
DELETE FROM task_config_dns_suffix WHERE config_set_id IN (SELECT config_set_id FROM task_config WHERE event_id = @event_id AND cond_seq = @cond_seq);
DELETE FROM task_config_route WHERE config_set_id IN (SELECT config_set_id FROM task_config WHERE event_id = @event_id AND cond_seq = @cond_seq);
DELETE FROM task_config WHERE event_id = @event_id AND cond_seq = @cond_seq;
DELETE FROM event_task WHERE event_id = @event_id AND cond_seq = @cond_seq;
DELETE FROM event_cond_item WHERE event_id = @event_id AND cond_seq = @cond_seq;
DELETE FROM event_condition WHERE event_id = @event_id AND cond_seq = @cond_seq;

-- procedure wc_del_condition_items (@jobId int, @condition int)
DELETE FROM event_cond_item WHERE event_id = @jobId AND cond_seq = @condition;

-- procedure wc_sel_condition_item_type (@job int, @condition int, @item int)
SELECT field_type FROM event_cond_item WHERE event_id = @job AND cond_seq = @condition AND item_seq = @item;

-- procedure wc_sel_condition_item (@job int, @condition int, @item int)
SELECT field_type, oper_type, key_value, conjunct, drive, token FROM event_cond_item
    WHERE event_id = @job AND cond_seq = @condition AND item_seq = @item;

-- procedure wc_ins_condition_item (@job int, @condition int, @field int, @operation int, @value nvarchar = NULL, @drive nvarchar = NULL, @conjunct int, @token nvarchar = NULL)
-- the new item's item_seq (from 0), placed last in the condition's order; @value is kept as text
IF (NOT EXISTS (SELECT 1 FROM event_condition WHERE event_id = @job AND cond_seq = @condition)) RAISERROR 'The condition does not exist.';
DECLARE @seq int = (SELECT coalesce(max(item_seq) + 1, 0) FROM event_cond_item WHERE event_id = @job AND cond_seq = @condition);
DECLARE @ord int = (SELECT coalesce(max(item_order) + 1, 0) FROM event_cond_item WHERE event_id = @job AND cond_seq = @condition);
INSERT INTO event_cond_item (event_id, cond_seq, item_seq, item_order, field_type, oper_type, key_value, drive, conjunct, token)
    VALUES (@job, @condition, @seq, @ord, @field, @operation, CAST(@value AS TEXT), @drive, @conjunct, @token);
SELECT @seq AS "item_seq::int";

-- procedure wc_upd_condition_item (@job int, @condition int, @item int, @field int, @operation int, @value nvarchar = NULL, @drive nvarchar = NULL, @conjunct int, @token nvarchar = NULL)
UPDATE event_cond_item SET field_type = @field, oper_type = @operation, key_value = CAST(@value AS TEXT), drive = @drive,
    conjunct = @conjunct, token = @token WHERE event_id = @job AND cond_seq = @condition AND item_seq = @item;

-- procedure wc_sel_task_type (@jobId int, @condSeq int, @taskSeq int)
SELECT task_type FROM event_task WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq;

-- procedure wc_sel_inage_task_type (@jobId int, @condSeq int, @taskSeq int)
-- an image task's kind (ImageTaskType): 1 creates an image, 0 deploys one
SELECT upload FROM task_image WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq;

-- procedure del_task (@event_id int, @cond_seq int, @task_seq int)
DELETE FROM task_return_code WHERE event_id = @event_id AND cond_seq = @cond_seq AND task_seq = @task_seq;
DELETE FROM task_script WHERE event_id = @event_id AND cond_seq = @cond_seq AND task_seq = @task_seq;
DELETE FROM task_power_control WHERE event_id = @event_id AND cond_seq = @cond_seq AND task_seq = @task_seq;
DELETE FROM task_copy WHERE event_id = @event_id AND cond_seq = @cond_seq AND task_seq = @task_seq;
DELETE FROM task_registry WHERE event_id = @event_id AND cond_seq = @cond_seq AND task_seq = @task_seq;
DELETE FROM task_install WHERE event_id = @event_id AND cond_seq = @cond_seq AND task_seq = @task_seq;
DELETE FROM task_image WHERE event_id = @event_id AND cond_seq = @cond_seq AND task_seq = @task_seq;
DELETE FROM task_image_partition WHERE event_id = @event_id AND cond_seq = @cond_seq AND task_seq = @task_seq;
DELETE FROM task_pct WHERE event_id = @event_id AND cond_seq = @cond_seq AND task_seq = @task_seq;
DELETE FROM task_config_interface WHERE config_set_id IN (SELECT config_set_id FROM task_config WHERE event_id = @event_id AND cond_seq = @cond_seq AND task_seq = @task_seq);
DELETE FROM task_config_nic WHERE config_set_id IN (SELECT config_set_id FROM task_config WHERE event_id = @event_id AND cond_seq = @cond_seq AND task_seq = @task_seq);
DELETE FROM task_config_dns_suffix WHERE config_set_id IN (SELECT config_set_id FROM task_config WHERE event_id = @event_id AND cond_seq = @cond_seq AND task_seq = @task_seq);
DELETE FROM task_config_route WHERE config_set_id IN (SELECT config_set_id FROM task_config WHERE event_id = @event_id AND cond_seq = @cond_seq AND task_seq = @task_seq);
DELETE FROM task_config WHERE event_id = @event_id AND cond_seq = @cond_seq AND task_seq = @task_seq;
DELETE FROM event_task WHERE event_id = @event_id AND cond_seq = @cond_seq AND task_seq = @task_seq;

-- procedure wc_sel_return_codes (@jobId int, @condSeq int, @taskSeq int)
-- the task's return codes: first "default" (the handler of every other code), then each code of its own
SELECT 'default' AS "code::nvarchar", default_handler AS "handler::int", 1 AS "result::int", NULL AS "status::nvarchar"
    FROM event_task WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq
UNION ALL SELECT CAST(code AS TEXT), handler, result, status FROM task_return_code
    WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq;

-- procedure wc_del_return_codes (@jobId int, @condSeq int, @taskSeq int)
DELETE FROM task_return_code WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq;

-- procedure wc_upd_default_task_handler (@jobId int, @condSeq int, @taskSeq int, @handler int)
UPDATE event_task SET default_handler = @handler WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq;

-- procedure wc_ins_return_codes (@jobId int, @condSeq int, @taskSeq int, @code int, @handler int, @result int, @status nvarchar = NULL)
DELETE FROM task_return_code WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq AND code = @code;
INSERT INTO task_return_code (event_id, cond_seq, task_seq, code, handler, result, status)
    SELECT @jobId, @condSeq, @taskSeq, @code, @handler, @result, @status
    WHERE EXISTS (SELECT 1 FROM event_task WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq);

-- procedure wc_sel_boot_options
SELECT bootoption_id, pxe_description, bootoption_type, cpus_supported FROM boot_option ORDER BY bootoption_id;

-- procedure wc_sel_bootoption_id (@bootoption_type int, @bootoption_desc nvarchar)
SELECT bootoption_id, cpus_supported FROM boot_option WHERE bootoption_type = @bootoption_type AND pxe_description = @bootoption_desc;

-- procedure wc_sel_bootoption_type (@bootoption_id int)
SELECT bootoption_type FROM boot_option WHERE bootoption_id = @bootoption_id;

-- procedure wc_sel_bootoption_description (@bootoption_id int)
SELECT pxe_description FROM boot_option WHERE bootoption_id = @bootoption_id;

-- procedure wc_sel_bootoption_description_id (@description nvarchar)
SELECT bootoption_id FROM boot_option WHERE pxe_description = @description;

-- procedure wc_ins_script_task (@jobId int, @condSeq int, @scriptFile nvarchar = NULL, @script nvarchar = NULL, @description nvarchar = NULL, @platform int, @runAtServer int, @window int, @username nvarchar = NULL, @password nvarchar = NULL, @addlcmdline nvarchar = NULL, @bootoption_id int = 1, @execution_mode int = 1, @bootimage_arch int = 0)
-- Every wc_ins_*_task procedure: the new task's task_seq (from 1, last in the condition).
IF (NOT EXISTS (SELECT 1 FROM event_condition WHERE event_id = @jobId AND cond_seq = @condSeq)) RAISERROR 'The condition does not exist.';
DECLARE @seq int = (SELECT coalesce(max(task_seq), 0) + 1 FROM event_task WHERE event_id = @jobId AND cond_seq = @condSeq);
INSERT INTO event_task (event_id, cond_seq, task_seq, task_order, task_type) VALUES (@jobId, @condSeq, @seq, @seq, 10);
INSERT INTO task_script VALUES (@jobId, @condSeq, @seq, @scriptFile, @script, @description, @platform, @runAtServer, @window,
    @username, @password, @addlcmdline, @bootoption_id, @execution_mode, @bootimage_arch);
SELECT @seq AS "task_seq::int";

-- procedure wc_sel_script_task (@jobId int, @condSeq int, @taskSeq int)
SELECT * FROM task_script WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq;

-- procedure wc_upd_script_task (@jobId int, @condSeq int, @taskSeq int, @scriptFile nvarchar = NULL, @script nvarchar = NULL, @description nvarchar = NULL, @platform int, @runAtServer int, @window int, @username nvarchar = NULL, @password nvarchar = NULL, @addlcmdline nvarchar = NULL, @bootoption_id int = 1, @execution_mode int = 1, @bootimage_arch int = 0)
UPDATE task_script SET script_file = @scriptFile, script = @script, description = @description, os_reqd = @platform,
    location = @runAtServer, window = @window, username = @username, password = @password, addl_cmdline = @addlcmdline,
    bootoption_id = @bootoption_id, execution_mode = @execution_mode, boot_image_cpu_arch = @bootimage_arch
    WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq;

-- procedure wc_ins_power_control_task (@jobId int, @condSeq int, @type int, @forceApps int)
IF (NOT EXISTS (SELECT 1 FROM event_condition WHERE event_id = @jobId AND cond_seq = @condSeq)) RAISERROR 'The condition does not exist.';
DECLARE @seq int = (SELECT coalesce(max(task_seq), 0) + 1 FROM event_task WHERE event_id = @jobId AND cond_seq = @condSeq);
INSERT INTO event_task (event_id, cond_seq, task_seq, task_order, task_type) VALUES (@jobId, @condSeq, @seq, @seq, 11);
INSERT INTO task_power_control VALUES (@jobId, @condSeq, @seq, @type, @forceApps);
SELECT @seq AS "task_seq::int";

-- procedure wc_sel_power_control_task (@jobId int, @condSeq int, @taskSeq int)
SELECT * FROM task_power_control WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq;

-- procedure wc_upd_power_control_task (@jobId int, @condSeq int, @taskSeq int, @type int, @forceApps int)
UPDATE task_power_control SET reboot_method = @type, force = @forceApps WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq;

-- procedure wc_ins_copy_task (@jobId int, @condSeq int, @localFile nvarchar, @remoteFile nvarchar, @aclient int, @downloadDir int, @recurseDir int, @username nvarchar = NULL, @password nvarchar = NULL)
IF (NOT EXISTS (SELECT 1 FROM event_condition WHERE event_id = @jobId AND cond_seq = @condSeq)) RAISERROR 'The condition does not exist.';
DECLARE @seq int = (SELECT coalesce(max(task_seq), 0) + 1 FROM event_task WHERE event_id = @jobId AND cond_seq = @condSeq);
INSERT INTO event_task (event_id, cond_seq, task_seq, task_order, task_type) VALUES (@jobId, @condSeq, @seq, @seq, 12);
INSERT INTO task_copy VALUES (@jobId, @condSeq, @seq, @localFile, @remoteFile, @recurseDir, @aclient, @downloadDir, @username, @password);
SELECT @seq AS "task_seq::int";

-- procedure wc_sel_copy_task (@jobId int, @condSeq int, @taskSeq int)
SELECT * FROM task_copy WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq;

-- procedure wc_upd_copy_task (@jobId int, @condSeq int, @taskSeq int, @localFile nvarchar, @remoteFile nvarchar, @aclient int, @downloadDir int, @recurseDir int, @username nvarchar = NULL, @password nvarchar = NULL)
UPDATE task_copy SET local_file = @localFile, remote_file = @remoteFile, recurse_dir = @recurseDir, aclient_to_download = @aclient,
    download_directory = @downloadDir, username = @username, password = @password
    WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq;

-- procedure wc_ins_registry_task (@jobId int, @condSeq int, @type int, @directory nvarchar, @osDir nvarchar, @copyUsers int, @bootoption_id int = 1, @bootimage_arch int = 0)
IF (NOT EXISTS (SELECT 1 FROM event_condition WHERE event_id = @jobId AND cond_seq = @condSeq)) RAISERROR 'The condition does not exist.';
DECLARE @seq int = (SELECT coalesce(max(task_seq), 0) + 1 FROM event_task WHERE event_id = @jobId AND cond_seq = @condSeq);
INSERT INTO event_task (event_id, cond_seq, task_seq, task_order, task_type) VALUES (@jobId, @condSeq, @seq, @seq, 13);
INSERT INTO task_registry VALUES (@jobId, @condSeq, @seq, @type, @directory, @osDir, @copyUsers, @bootoption_id, @bootimage_arch);
SELECT @seq AS "task_seq::int";

-- procedure wc_sel_registry_task (@jobId int, @condSeq int, @taskSeq int)
SELECT * FROM task_registry WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq;

-- procedure wc_upd_registry_task (@jobId int, @condSeq int, @taskSeq int, @type int, @directory nvarchar, @osDir nvarchar, @copyUsers int, @bootoption_id int = 1, @bootimage_arch int = 0)
UPDATE task_registry SET upload = @type, directory = @directory, local_dir = @osDir, include_user = @copyUsers,
    bootoption_id = @bootoption_id, boot_image_cpu_arch = @bootimage_arch
    WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq;

-- procedure wc_ins_install_task (@jobId int, @condSeq int, @filename nvarchar, @username nvarchar = NULL, @password nvarchar = NULL, @commandLine nvarchar = NULL, @allUsers int, @type int, @quietMode int, @pkgPassword nvarchar = NULL, @aclient int, @downloadDir int, @recurseDir int, @cmdlineParams nvarchar = NULL, @pkg_title nvarchar = NULL, @pkg_desc nvarchar = NULL, @pkg_ver float = 0, @pkg_creation int = 0, @exec_username nvarchar = NULL, @exec_password nvarchar = NULL, @svs_action int = NULL, @svs_action_force int = NULL, @svs_layer_guid nvarchar = NULL)
-- svs_layer_name: the managed layer's name for a layer GUID (no managed layers are kept here: NULL)
IF (NOT EXISTS (SELECT 1 FROM event_condition WHERE event_id = @jobId AND cond_seq = @condSeq)) RAISERROR 'The condition does not exist.';
DECLARE @seq int = (SELECT coalesce(max(task_seq), 0) + 1 FROM event_task WHERE event_id = @jobId AND cond_seq = @condSeq);
INSERT INTO event_task (event_id, cond_seq, task_seq, task_order, task_type) VALUES (@jobId, @condSeq, @seq, @seq, 16);
INSERT INTO task_install VALUES (@jobId, @condSeq, @seq, @filename, @username, @password, @commandLine, @allUsers, @type,
    @quietMode, @pkgPassword, @aclient, @downloadDir, @recurseDir, @cmdlineParams, @pkg_title, @pkg_desc, @pkg_ver,
    @pkg_creation, @exec_username, @exec_password, @svs_action, @svs_action_force, @svs_layer_guid, NULL);
SELECT @seq AS "task_seq::int";

-- procedure wc_sel_install_task (@jobId int, @condSeq int, @taskSeq int)
SELECT * FROM task_install WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq;

-- procedure wc_upd_install_task (@jobId int, @condSeq int, @taskSeq int, @filename nvarchar, @username nvarchar = NULL, @password nvarchar = NULL, @commandLine nvarchar = NULL, @allUsers int, @type int, @quietMode int, @pkgPassword nvarchar = NULL, @aclient int, @downloadDir int, @recurseDir int, @cmdlineParams nvarchar = NULL, @pkg_title nvarchar = NULL, @pkg_desc nvarchar = NULL, @pkg_ver float = 0, @pkg_creation int = 0, @exec_username nvarchar = NULL, @exec_password nvarchar = NULL, @svs_action int = NULL, @svs_action_force int = NULL, @svs_layer_guid nvarchar = NULL)
UPDATE task_install SET install_file = @filename, username = @username, password = @password, addl_cmd_line = @commandLine,
    all_users = @allUsers, pkg_type = @type, quiet_mode = @quietMode, pkg_password = @pkgPassword, aclient_to_download = @aclient,
    download_directory = @downloadDir, recurse_dir = @recurseDir, cmdline_params = @cmdlineParams, pkg_title = @pkg_title,
    pkg_desc = @pkg_desc, pkg_ver = @pkg_ver, pkg_creation = @pkg_creation, exec_username = @exec_username,
    exec_password = @exec_password, svs_action = @svs_action, svs_action_force = @svs_action_force, svs_layer_guid = @svs_layer_guid
    WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq;

-- procedure wc_ins_deploy_image_task (@jobId int, @condSeq int, @filename nvarchar, @localStore int, @prepareSysprep int, @answerfilepath nvarchar = NULL, @standardAnswerFile int = 0, @commandLine nvarchar = NULL, @removeBW int = 0, @removeOEM int = 0, @srcId int = 0, @postConfig int = 0, @bootoption_id int = 1, @run_rdeployt int = 0, @bootimage_arch int = 0, @mass_storage_filepath nvarchar = NULL)
IF (NOT EXISTS (SELECT 1 FROM event_condition WHERE event_id = @jobId AND cond_seq = @condSeq)) RAISERROR 'The condition does not exist.';
DECLARE @seq int = (SELECT coalesce(max(task_seq), 0) + 1 FROM event_task WHERE event_id = @jobId AND cond_seq = @condSeq);
INSERT INTO event_task (event_id, cond_seq, task_seq, task_order, task_type) VALUES (@jobId, @condSeq, @seq, @seq, 15);
INSERT INTO task_image (event_id, cond_seq, task_seq, image_file, upload, local_store, sysprepped, answerfilepath,
    standard_answerfile, addl_cmdline, remove_bw, remove_cpq, src_comp_id, post_config, bootoption_id, imaging_tool_id,
    boot_image_cpu_arch, mass_storage_filepath)
    VALUES (@jobId, @condSeq, @seq, @filename, 0, @localStore, @prepareSysprep, @answerfilepath, @standardAnswerFile,
    @commandLine, @removeBW, @removeOEM, @srcId, @postConfig, @bootoption_id, @run_rdeployt, @bootimage_arch, @mass_storage_filepath);
SELECT @seq AS "task_seq::int";

-- procedure wc_upd_deploy_image_task (@jobId int, @condSeq int, @taskSeq int, @filename nvarchar, @localStore int, @prepareSysprep int, @answerfilepath nvarchar = NULL, @standardAnswerFile int = 0, @commandLine nvarchar = NULL, @removeBW int = 0, @removeOEM int = 0, @srcId int = 0, @postConfig int = 0, @bootoption_id int = 1, @run_rdeployt int = 0, @bootimage_arch int = 0, @mass_storage_filepath nvarchar = NULL)
UPDATE task_image SET image_file = @filename, local_store = @localStore, sysprepped = @prepareSysprep, answerfilepath = @answerfilepath,
    standard_answerfile = @standardAnswerFile, addl_cmdline = @commandLine, remove_bw = @removeBW, remove_cpq = @removeOEM,
    src_comp_id = @srcId, post_config = @postConfig, bootoption_id = @bootoption_id, imaging_tool_id = @run_rdeployt,
    boot_image_cpu_arch = @bootimage_arch, mass_storage_filepath = @mass_storage_filepath
    WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq AND upload = 0;

-- procedure wc_ins_create_image_task (@jobId int, @condSeq int, @filename nvarchar, @localStore int, @prepareSysprep int, @answerfilepath nvarchar = NULL, @standardanswerfile int = 0, @description nvarchar = NULL, @compression int = 0, @media int = 0, @commandLine nvarchar = NULL, @bootWin int = 0, @addl_cmdline_sysprep nvarchar = NULL, @bootoption_id int = 1, @run_rdeployt int = 0, @bootimage_arch int = 0, @mass_storage_filepath nvarchar = NULL, @mass_storage_option int = 0, @mass_storage_driverpath nvarchar = NULL)
IF (NOT EXISTS (SELECT 1 FROM event_condition WHERE event_id = @jobId AND cond_seq = @condSeq)) RAISERROR 'The condition does not exist.';
DECLARE @seq int = (SELECT coalesce(max(task_seq), 0) + 1 FROM event_task WHERE event_id = @jobId AND cond_seq = @condSeq);
INSERT INTO event_task (event_id, cond_seq, task_seq, task_order, task_type) VALUES (@jobId, @condSeq, @seq, @seq, 15);
INSERT INTO task_image (event_id, cond_seq, task_seq, image_file, image_desc, upload, compression, addl_cmdline, media_size,
    local_store, prepare_image, sysprepped, standard_answerfile, answerfilepath, addl_cmdline_sysprep, imaging_tool_id,
    bootoption_id, boot_image_cpu_arch, mass_storage_filepath, mass_storage_option, mass_storage_driverpath)
    VALUES (@jobId, @condSeq, @seq, @filename, @description, 1, @compression, @commandLine, @media, @localStore, @bootWin,
    @prepareSysprep, @standardanswerfile, @answerfilepath, @addl_cmdline_sysprep, @run_rdeployt, @bootoption_id,
    @bootimage_arch, @mass_storage_filepath, @mass_storage_option, @mass_storage_driverpath);
SELECT @seq AS "task_seq::int";

-- procedure wc_upd_create_image_task (@jobId int, @condSeq int, @taskSeq int, @filename nvarchar, @localStore int, @prepareSysprep int, @answerfilepath nvarchar = NULL, @standardanswerfile int = 0, @description nvarchar = NULL, @commandLine nvarchar = NULL, @compression int = 0, @media int = 0, @bootWin int = 0, @addl_cmdline_sysprep nvarchar = NULL, @bootoption_id int = NULL, @run_rdeployt int = 0, @bootimage_arch int = 0, @mass_storage_filepath nvarchar = NULL, @mass_storage_option int = 0, @mass_storage_driverpath nvarchar = NULL)
UPDATE task_image SET image_file = @filename, local_store = @localStore, sysprepped = @prepareSysprep, answerfilepath = @answerfilepath,
    standard_answerfile = @standardanswerfile, image_desc = @description, addl_cmdline = @commandLine, compression = @compression,
    media_size = @media, prepare_image = @bootWin, addl_cmdline_sysprep = @addl_cmdline_sysprep, bootoption_id = @bootoption_id,
    imaging_tool_id = @run_rdeployt, boot_image_cpu_arch = @bootimage_arch, mass_storage_filepath = @mass_storage_filepath,
    mass_storage_option = @mass_storage_option, mass_storage_driverpath = @mass_storage_driverpath
    WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq AND upload = 1;

-- procedure wc_sel_image_task (@jobId int, @condSeq int, @taskSeq int)
-- the image task, its partitions, and its post-configuration (one row when the image is configured after deploying)
SELECT * FROM task_image WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq;
SELECT event_id, cond_seq, task_seq, partition, use_percent, size FROM task_image_partition
    WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq ORDER BY partition;
SELECT event_id, cond_seq, task_seq FROM task_image WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq AND post_config = 1;

-- procedure wc_ins_partition_task (@job int, @condition int, @task int, @partition int, @percent int, @size int)
DELETE FROM task_image_partition WHERE event_id = @job AND cond_seq = @condition AND task_seq = @task AND partition = @partition;
INSERT INTO task_image_partition VALUES (@job, @condition, @task, @partition, @percent, @size);

-- procedure wc_upd_image_partition (@jobId int, @condSeq int, @taskSeq int, @partition int, @percent int, @size int)
UPDATE task_image_partition SET use_percent = @percent, size = @size
    WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq AND partition = @partition;

-- procedure wc_del_image_partitions (@job int, @condition int, @task int)
DELETE FROM task_image_partition WHERE event_id = @job AND cond_seq = @condition AND task_seq = @task;

-- procedure wc_ins_pct_task (@jobId int, @condSeq int, @filename nvarchar = NULL, @directory nvarchar = NULL, @commandLine nvarchar = NULL, @username nvarchar = NULL, @password nvarchar = NULL, @pkgPassword nvarchar = NULL, @domain int = 0, @local int = 0, @customUsers nvarchar = NULL, @customGroups nvarchar = NULL, @condOffset int = NULL, @condType int = NULL, @dateType int = NULL)
IF (NOT EXISTS (SELECT 1 FROM event_condition WHERE event_id = @jobId AND cond_seq = @condSeq)) RAISERROR 'The condition does not exist.';
DECLARE @seq int = (SELECT coalesce(max(task_seq), 0) + 1 FROM event_task WHERE event_id = @jobId AND cond_seq = @condSeq);
INSERT INTO event_task (event_id, cond_seq, task_seq, task_order, task_type) VALUES (@jobId, @condSeq, @seq, @seq, 18);
INSERT INTO task_pct VALUES (@jobId, @condSeq, @seq, @filename, @directory, @commandLine, @username, @password, @pkgPassword,
    @domain, @local, @customUsers, @customGroups, coalesce(@condOffset, 0), @condType, @dateType);
SELECT @seq AS "task_seq::int";

-- procedure wc_sel_pct_task (@jobId int, @condSeq int, @taskSeq int)
SELECT * FROM task_pct WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq;

-- procedure wc_upd_pct_task (@jobId int, @condSeq int, @taskSeq int, @filename nvarchar = NULL, @directory nvarchar = NULL, @commandLine nvarchar = NULL, @username nvarchar = NULL, @password nvarchar = NULL, @pkgPassword nvarchar = NULL, @domain int = 0, @local int = 0, @customUsers nvarchar = NULL, @customGroups nvarchar = NULL, @condOffset int = NULL, @condType int = NULL, @dateType int = NULL)
UPDATE task_pct SET template_file = @filename, folder = @directory, addl_cmd_line = @commandLine, username = @username,
    password = @password, pkg_password = @pkgPassword, domain_users = @domain, local_users = @local, custom_users = @customUsers,
    custom_groups = @customGroups, last_value = coalesce(@condOffset, 0), last_accessed = @condType, last_scale = @dateType
    WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq;

-- procedure wc_ins_config_task (@job int, @condition int, @msnetDomainMember int, @msnetDomainName nvarchar = NULL, @reconfig int = 0, @cnameFixed nvarchar = NULL, @cnameAddl int = NULL, @cnameNumbers int = NULL, @cnameMethod int = 0, @cnameAppend int = NULL, @nwPrefServer nvarchar = NULL, @nwPrefTree nvarchar = NULL, @nwContext nvarchar = NULL, @nwUserName nvarchar = NULL, @nwLoginToTree int = 0, @nwRunScripts int = 0, @licOsUser nvarchar = NULL, @licOsOrg nvarchar = NULL, @licOsKey nvarchar = NULL, @uaUsername nvarchar = NULL, @uaFullName nvarchar = NULL, @uaGroups nvarchar = NULL, @uaPassword nvarchar = NULL, @uaMustChange int = 0, @uaCannotChange int = 0, @uaPwNeverExpires int = 0, @msnetDomainUsername nvarchar = NULL, @msnetDomainPassword nvarchar = NULL, @msnetDnsDomain nvarchar = NULL, @use_existing_data int = 0, @reboot_after_config int = 0, @cname_addl_padlength int = 0)
-- a configure task with its own configuration set
IF (NOT EXISTS (SELECT 1 FROM event_condition WHERE event_id = @job AND cond_seq = @condition)) RAISERROR 'The condition does not exist.';
DECLARE @seq int = (SELECT coalesce(max(task_seq), 0) + 1 FROM event_task WHERE event_id = @job AND cond_seq = @condition);
INSERT INTO event_task (event_id, cond_seq, task_seq, task_order, task_type) VALUES (@job, @condition, @seq, @seq, 14);
INSERT INTO task_config (event_id, cond_seq, task_seq, reconfig, lic_os_user, lic_os_org, lic_os_key, cname_method, cname_fixed,
    cname_numbers, cname_addl, cname_append, cname_addl_padlength, msnet_is_domain_member, msnet_domain_name, nw_pref_server,
    nw_pref_tree, nw_context, nw_user_name, nw_login_to_tree, nw_run_scripts, ua_username, ua_fullname, ua_groups, ua_password,
    ua_must_change, ua_cannot_change, ua_pw_never_expires, use_existing_data, msnet_domain_username, msnet_domain_password,
    msnet_dns_domain, reboot_after_config)
    VALUES (@job, @condition, @seq, @reconfig, @licOsUser, @licOsOrg, @licOsKey, @cnameMethod, @cnameFixed, @cnameNumbers, @cnameAddl,
    @cnameAppend, @cname_addl_padlength, @msnetDomainMember, @msnetDomainName, @nwPrefServer, @nwPrefTree, @nwContext, @nwUserName,
    @nwLoginToTree, @nwRunScripts, @uaUsername, @uaFullName, @uaGroups, @uaPassword, @uaMustChange, @uaCannotChange,
    @uaPwNeverExpires, @use_existing_data, @msnetDomainUsername, @msnetDomainPassword, @msnetDnsDomain, @reboot_after_config);
SELECT @seq AS "task_seq::int";

-- procedure wc_upd_config_task (@job int, @condition int, @task int, @msnetDomainMember int, @msnetDomainName nvarchar = NULL, @cnameFixed nvarchar = NULL, @cnameAddl int = NULL, @cnameNumbers int = NULL, @cnameMethod int = 0, @cnameAppend int = NULL, @nwPrefServer nvarchar = NULL, @nwPrefTree nvarchar = NULL, @nwContext nvarchar = NULL, @nwUserName nvarchar = NULL, @nwLoginToTree int = 0, @nwRunScripts int = 0, @licOsUser nvarchar = NULL, @licOsOrg nvarchar = NULL, @licOsKey nvarchar = NULL, @uaUsername nvarchar = NULL, @uaFullName nvarchar = NULL, @uaGroups nvarchar = NULL, @uaPassword nvarchar = NULL, @uaMustChange int = 0, @uaCannotChange int = 0, @uaPwNeverExpires int = 0, @msnetDomainUsername nvarchar = NULL, @msnetDomainPassword nvarchar = NULL, @msnetDnsDomain nvarchar = NULL, @reboot_after_config int = 0, @cname_addl_padlength int = 0)
UPDATE task_config SET lic_os_user = @licOsUser, lic_os_org = @licOsOrg, lic_os_key = @licOsKey, cname_method = @cnameMethod,
    cname_fixed = @cnameFixed, cname_numbers = @cnameNumbers, cname_addl = @cnameAddl, cname_append = @cnameAppend,
    cname_addl_padlength = @cname_addl_padlength, msnet_is_domain_member = @msnetDomainMember, msnet_domain_name = @msnetDomainName,
    nw_pref_server = @nwPrefServer, nw_pref_tree = @nwPrefTree, nw_context = @nwContext, nw_user_name = @nwUserName,
    nw_login_to_tree = @nwLoginToTree, nw_run_scripts = @nwRunScripts, ua_username = @uaUsername, ua_fullname = @uaFullName,
    ua_groups = @uaGroups, ua_password = @uaPassword, ua_must_change = @uaMustChange, ua_cannot_change = @uaCannotChange,
    ua_pw_never_expires = @uaPwNeverExpires, msnet_domain_username = @msnetDomainUsername,
    msnet_domain_password = @msnetDomainPassword, msnet_dns_domain = @msnetDnsDomain, reboot_after_config = @reboot_after_config
    WHERE event_id = @job AND cond_seq = @condition AND task_seq = @task;

-- procedure wc_sel_configure_task (@jobId int, @condition int, @task int)
-- the task (reconfig), its configuration set, adapters, their interfaces, configuration choices (none are
-- kept for a task's own set), DNS suffixes and static routes
DECLARE @set int = (SELECT config_set_id FROM task_config WHERE event_id = @jobId AND cond_seq = @condition AND task_seq = @task);
SELECT event_id, cond_seq, task_seq, config_set_id, reconfig FROM task_config WHERE config_set_id = @set;
SELECT * FROM task_config WHERE config_set_id = @set;
SELECT config_set_id, nic_id, ip_method, ip_domain, ip_dns, ip_wins, netbios, dns_use_dhcp, wins_use_dhcp FROM task_config_nic
    WHERE config_set_id = @set ORDER BY nic_id;
SELECT config_set_id AS id, nic_id, interface_id, name, ip, mask, gateway, broadcast, state FROM task_config_interface
    WHERE config_set_id = @set ORDER BY nic_id, interface_id;
SELECT @set AS "config_set_id::int", 0 AS "config_choice_id::int", @jobId AS "event_id::int", 0 AS "seq::int", NULL AS "name::nvarchar" WHERE 0;
SELECT config_set_id AS id, dns_suffix, "order" FROM task_config_dns_suffix WHERE config_set_id = @set ORDER BY "order";
SELECT destination, netmask, gateway, interface, metric, flag, ref, use FROM task_config_route WHERE config_set_id = @set;

-- procedure wc_sel_configure_computers (@job int, @condition int, @task int)
-- the computers the configure task's job is scheduled on
SELECT DISTINCT computer_id FROM event_schedule WHERE event_id = @job;

-- procedure wc_upd_configitem_on_update_of_configset (@ijob int, @icondition int, @itask int, @isetId int = NULL)
-- Brings the configuration items made from the set up to date; a task's set has no items of its own
-- here, so this answers the set's ID.
SELECT config_set_id FROM task_config WHERE config_set_id = @isetId OR (event_id = @ijob AND cond_seq = @icondition AND task_seq = @itask);

-- procedure wc_ins_dnsSuffix (@job int, @condition int, @task int, @dnsSuffix nvarchar, @order int)
INSERT INTO task_config_dns_suffix (config_set_id, dns_suffix, "order")
    SELECT config_set_id, @dnsSuffix, @order FROM task_config WHERE event_id = @job AND cond_seq = @condition AND task_seq = @task;

-- procedure wc_del_dnsSuffix (@jobId int, @condition int, @task int)
DELETE FROM task_config_dns_suffix WHERE config_set_id IN
    (SELECT config_set_id FROM task_config WHERE event_id = @jobId AND cond_seq = @condition AND task_seq = @task);

-- procedure wc_ins_static_routes_config_set (@job int, @condition int, @task int, @destination nvarchar = NULL, @netmask nvarchar = NULL, @gateway nvarchar = NULL, @interface nvarchar = NULL, @metric int = 0, @flag nvarchar = NULL, @ref int = 0, @use int = 0)
INSERT INTO task_config_route (config_set_id, destination, netmask, gateway, interface, metric, flag, ref, use)
    SELECT config_set_id, @destination, @netmask, @gateway, @interface, @metric, @flag, @ref, @use FROM task_config
    WHERE event_id = @job AND cond_seq = @condition AND task_seq = @task;

-- procedure wc_del_static_routes_config_set (@jobId int, @condition int, @task int)
DELETE FROM task_config_route WHERE config_set_id IN
    (SELECT config_set_id FROM task_config WHERE event_id = @jobId AND cond_seq = @condition AND task_seq = @task);

-- procedure wc_ins_nic_config_set (@jobId int, @condition int, @task int, @domainSuffix nvarchar = NULL, @ipMethod int, @wins nvarchar = NULL, @dns nvarchar = NULL, @netbios int = 0, @dns_use_dhcp int = 0, @wins_use_dhcp int = 0)
-- a configure task's network adapter; answers its nic_id (the configuration-set form, @configSetId, is not kept here)
DECLARE @set int = (SELECT config_set_id FROM task_config WHERE event_id = @jobId AND cond_seq = @condition AND task_seq = @task);
IF (@set IS NULL) RAISERROR 'The configure task does not exist.';
DECLARE @nic int = (SELECT coalesce(max(nic_id) + 1, 0) FROM task_config_nic WHERE config_set_id = @set);
INSERT INTO task_config_nic VALUES (@set, @nic, @ipMethod, @domainSuffix, @dns, @wins, @netbios, @dns_use_dhcp, @wins_use_dhcp);
SELECT @nic AS "nic_id::int";

-- procedure wc_upd_nic_config_set (@jobId int, @condition int, @task int, @nicId int, @domainSuffix nvarchar = NULL, @ipMethod int, @wins nvarchar = NULL, @dns nvarchar = NULL, @netbios int = 0, @dns_use_dhcp int = 0, @wins_use_dhcp int = 0)
UPDATE task_config_nic SET ip_method = @ipMethod, ip_domain = @domainSuffix, ip_dns = @dns, ip_wins = @wins, netbios = @netbios,
    dns_use_dhcp = @dns_use_dhcp, wins_use_dhcp = @wins_use_dhcp WHERE nic_id = @nicId AND config_set_id =
    (SELECT config_set_id FROM task_config WHERE event_id = @jobId AND cond_seq = @condition AND task_seq = @task);

-- procedure wc_sel_nic_config_set (@jobId int, @condition int, @task int)
SELECT n.* FROM task_config_nic n JOIN task_config c ON c.config_set_id = n.config_set_id
    WHERE c.event_id = @jobId AND c.cond_seq = @condition AND c.task_seq = @task ORDER BY n.nic_id;

-- procedure wc_ins_nic_config_set_interface (@jobId int, @condition int, @task int, @nicId int, @ip nvarchar = NULL, @netmask nvarchar = NULL, @gateway nvarchar = NULL, @broadcast nvarchar = NULL, @name nvarchar = NULL, @state int = 0)
-- an adapter's interface (interface_id from 0; a gateway alone makes an interface row of its own)
DECLARE @set int = (SELECT config_set_id FROM task_config WHERE event_id = @jobId AND cond_seq = @condition AND task_seq = @task);
DECLARE @if int = (SELECT coalesce(max(interface_id) + 1, 0) FROM task_config_interface WHERE config_set_id = @set AND nic_id = @nicId);
INSERT INTO task_config_interface SELECT @set, @nicId, @if, @name, @ip, @netmask, @gateway, @broadcast, @state
    WHERE EXISTS (SELECT 1 FROM task_config_nic WHERE config_set_id = @set AND nic_id = @nicId);

-- procedure wc_upd_nic_config_set_interface (@jobId int, @condition int, @task int, @nicId int, @interfaceId int, @ip nvarchar = NULL, @netmask nvarchar = NULL, @gateway nvarchar = NULL, @broadcast nvarchar = NULL, @name nvarchar = NULL, @state int = 0, @last int = 0)
-- updates an interface; with @last 1 it is the adapter's last one, and any after it are deleted
DECLARE @set int = (SELECT config_set_id FROM task_config WHERE event_id = @jobId AND cond_seq = @condition AND task_seq = @task);
UPDATE task_config_interface SET ip = @ip, mask = @netmask, gateway = @gateway, broadcast = @broadcast, name = @name, state = @state
    WHERE config_set_id = @set AND nic_id = @nicId AND interface_id = @interfaceId;
DELETE FROM task_config_interface WHERE @last = 1 AND config_set_id = @set AND nic_id = @nicId AND interface_id > @interfaceId;

-- procedure wc_del_nic_interface_extras (@job_id int, @condition int, @task int, @nic_id int)
-- deletes an adapter's extra gateways: the rows that hold only a gateway (more gateways than interfaces)
DELETE FROM task_config_interface WHERE nic_id = @nic_id AND ip IS NULL AND mask IS NULL AND name IS NULL AND gateway IS NOT NULL
    AND config_set_id = (SELECT config_set_id FROM task_config WHERE event_id = @job_id AND cond_seq = @condition AND task_seq = @task);

-- procedure wc_sel_nic_config_set_interface (@jobId int, @condition int, @task int, @nicId int)
SELECT i.* FROM task_config_interface i JOIN task_config c ON c.config_set_id = i.config_set_id
    WHERE c.event_id = @jobId AND c.cond_seq = @condition AND c.task_seq = @task AND i.nic_id = @nicId ORDER BY i.interface_id;

-- procedure wc_ins_inventory_task (@jobId int, @condSeq int)
IF (NOT EXISTS (SELECT 1 FROM event_condition WHERE event_id = @jobId AND cond_seq = @condSeq)) RAISERROR 'The condition does not exist.';
DECLARE @seq int = (SELECT coalesce(max(task_seq), 0) + 1 FROM event_task WHERE event_id = @jobId AND cond_seq = @condSeq);
INSERT INTO event_task (event_id, cond_seq, task_seq, task_order, task_type) VALUES (@jobId, @condSeq, @seq, @seq, 19);
SELECT @seq AS "task_seq::int";

-- procedure wc_sel_inventory_task (@jobId int, @condSeq int, @taskSeq int)
SELECT event_id, cond_seq, task_seq FROM event_task WHERE event_id = @jobId AND cond_seq = @condSeq AND task_seq = @taskSeq AND task_type = 19;


-- ===== schedules, engines and external applications =====

-- procedure wc_ins_schedule (@jobIds nvarchar, @computerId int, @userId int, @deferMins bigint, @startTime datetime, @recur bigint, @recurType int, @windowsUserId int)
-- Schedules the jobs of the comma-separated list on the computer (startTime NULL: not to run until set).
-- Each later job of the list waits for the one before it (dep_schedule_id). One row: scheduleId (the first
-- job's schedule) and configItemId (NULL: no configuration item is made here). An unknown computer or job
-- is an error.
IF (NOT EXISTS (SELECT 1 FROM computer WHERE computer_id = @computerId)) RAISERROR 'Computer ' || @computerId || ' does not exist.';
DECLARE @last int = (SELECT seq FROM sqlite_sequence WHERE name = 'event_schedule');
WITH RECURSIVE split (pos, id, rest) AS (SELECT 0, NULL, @jobIds || ','
    UNION ALL SELECT pos + 1, trim(substr(rest, 1, instr(rest, ',') - 1)), substr(rest, instr(rest, ',') + 1) FROM split WHERE rest <> '')
INSERT INTO event_schedule (computer_id, event_id, start_time, recur_value, recur_type, defer_mins, user_id, windows_user_id)
    SELECT @computerId, CAST(id AS INTEGER), @startTime, @recur, @recurType, @deferMins, @userId, coalesce(@windowsUserId, 0)
    FROM split WHERE pos > 0 ORDER BY pos;
IF (EXISTS (SELECT 1 FROM event_schedule s WHERE s.schedule_id > @last AND NOT EXISTS (SELECT 1 FROM event e WHERE e.event_id = s.event_id)))
    RAISERROR 'Job ' || (SELECT min(s.event_id) FROM event_schedule s WHERE s.schedule_id > @last AND NOT EXISTS (SELECT 1 FROM event e WHERE e.event_id = s.event_id)) || ' does not exist.';
UPDATE event_schedule SET dep_schedule_id = (SELECT max(p.schedule_id) FROM event_schedule p WHERE p.schedule_id > @last AND p.schedule_id < event_schedule.schedule_id)
    WHERE schedule_id > @last + 1;
SELECT min(schedule_id) AS "scheduleId::int", NULL AS "configItemId::int" FROM event_schedule WHERE schedule_id > @last;

-- procedure wc_ins_schedule_info (@schedule_id int, @user_id int, @app_id int = NULL)
-- Records the Windows user and the external application (NULL: none) that made the schedule.
INSERT INTO schedule_info (schedule_id, user_id, app_id) VALUES (@schedule_id, @user_id, @app_id);

-- procedure wc_sel_schedule (@schedule int)
-- Two result sets: the schedule (no row if unknown) and its status log.
SELECT s.schedule_id, s.computer_id, c.name AS computer_name, s.event_id, e.name AS job_name, s.cond_seq, s.next_task_seq,
    s.start_time, s.end_time, s.recur_value, s.recur_type, s.status_code, s.status, s.broker_time, s.defer_mins,
    s.dep_schedule_id, u.username AS user_name, u.fullname AS user_full_name, u.domain, s.redeploy_history_id,
    s.initial_deployment, s.calling_event, s.rip_replace_event, s.exit_code, s.exit_module
    FROM event_schedule s LEFT JOIN computer c ON c.computer_id = s.computer_id LEFT JOIN event e ON e.event_id = s.event_id
    LEFT JOIN users u ON u.user_id = s.user_id
    WHERE s.schedule_id = @schedule;
SELECT log_id, history_id, level, status_code, status, module, complete_time FROM schedule_status_log
    WHERE schedule_id = @schedule ORDER BY log_id;

-- procedure del_event_schedule (@schedule_id int)
-- Deletes the schedule, its status log and its schedule_info row; schedules that waited for it no longer wait.
DELETE FROM schedule_status_log WHERE schedule_id = @schedule_id;
DELETE FROM schedule_info WHERE schedule_id = @schedule_id;
DELETE FROM event_schedule WHERE schedule_id = @schedule_id;
UPDATE event_schedule SET dep_schedule_id = 0 WHERE dep_schedule_id = @schedule_id;

-- procedure wc_del_config_event_for_live_schedule (@jobId int)
-- A job made for one live run (auto_delete 1) goes with its last schedule.
DECLARE @gone int = (SELECT count(*) FROM event WHERE event_id = @jobId AND auto_delete = 1
    AND NOT EXISTS (SELECT 1 FROM event_schedule WHERE event_id = @jobId));
DELETE FROM task_return_code WHERE event_id = @jobId AND @gone = 1;
DELETE FROM task_script WHERE event_id = @jobId AND @gone = 1;
DELETE FROM task_power_control WHERE event_id = @jobId AND @gone = 1;
DELETE FROM task_copy WHERE event_id = @jobId AND @gone = 1;
DELETE FROM task_registry WHERE event_id = @jobId AND @gone = 1;
DELETE FROM task_install WHERE event_id = @jobId AND @gone = 1;
DELETE FROM task_image WHERE event_id = @jobId AND @gone = 1;
DELETE FROM task_image_partition WHERE event_id = @jobId AND @gone = 1;
DELETE FROM event_task WHERE event_id = @jobId AND @gone = 1;
DELETE FROM event_cond_item WHERE event_id = @jobId AND @gone = 1;
DELETE FROM event_condition WHERE event_id = @jobId AND @gone = 1;
DELETE FROM event WHERE event_id = @jobId AND @gone = 1;

-- procedure wc_sel_job_schedules (@job_id int)
-- The job's schedules, earliest first.
SELECT s.schedule_id, s.computer_id, c.name AS computer_name, s.event_id, e.name AS job_name, s.cond_seq, s.next_task_seq,
    s.start_time, s.end_time, s.status_code, s.status
    FROM event_schedule s LEFT JOIN computer c ON c.computer_id = s.computer_id LEFT JOIN event e ON e.event_id = s.event_id
    WHERE s.event_id = @job_id ORDER BY s.start_time, s.schedule_id;

-- procedure wc_sel_computer_schedules (@computer_id int)
-- The computer's schedules, earliest first.
SELECT s.schedule_id, s.computer_id, c.name AS computer_name, s.event_id, e.name AS job_name, s.cond_seq, s.next_task_seq,
    s.start_time, s.end_time, s.status_code, s.status
    FROM event_schedule s LEFT JOIN computer c ON c.computer_id = s.computer_id LEFT JOIN event e ON e.event_id = s.event_id
    WHERE s.computer_id = @computer_id ORDER BY s.start_time, s.schedule_id;

-- procedure wc_sel_return_handler_jobs (@jobId int)
-- The jobs that the job's tasks hand their return codes to (handlers that are job IDs), column job.
SELECT DISTINCT handler AS job FROM (SELECT handler FROM task_return_code WHERE event_id = @jobId
    UNION SELECT default_handler FROM event_task WHERE event_id = @jobId) WHERE handler BETWEEN 2000001 AND 3000000;

-- procedure wc_sel_loggedon_users (@user_name nvarchar)
-- The ID of a recorded Windows user (domain\name); no row when not recorded.
SELECT user_id FROM loggedon_users WHERE user_name = @user_name;

-- procedure wc_ins_loggedon_users (@user_name nvarchar, @full_name nvarchar = NULL)
-- Records a Windows user; scalar: its new ID.
INSERT INTO loggedon_users (user_name, full_name) VALUES (@user_name, @full_name);
SELECT last_insert_rowid() AS "user_id::int";

-- procedure wc_sel_application_id (@alias nvarchar)
-- Scalar: the ID of the external application registered under the alias; no row when none is.
SELECT app_id FROM external_application WHERE alias = @alias;

-- procedure wc_ins_application_data (@alias nvarchar, @description nvarchar, @app_path nvarchar = NULL)
-- Registers the external application, or registers it again (new description and path) under the same alias.
INSERT INTO external_application (alias, description, app_path) VALUES (@alias, @description, @app_path)
    ON CONFLICT (alias) DO UPDATE SET description = excluded.description, app_path = excluded.app_path;

-- ===== virtual centers =====
-- procedure wc_sel_database_info
SELECT primary_lookup, vc_interval FROM database_info;

-- procedure wc_sel_virtual_centers
SELECT virtual_machine_host_group_id, computer, port, username, password FROM virtual_machine_host_group WHERE pending_delete = 0;

-- procedure wc_sel_vc_needing_refresh
SELECT virtual_machine_host_group_id, computer, port, username, password FROM virtual_machine_host_group WHERE refresh = 1 AND pending_delete = 0;

-- procedure wc_sel_vc_needing_delete
SELECT virtual_machine_host_group_id, computer, port, username, password FROM virtual_machine_host_group WHERE pending_delete = 1;

-- procedure wc_del_virtual_center (@virtual_center_id int)
UPDATE computer SET vc_id = NULL, host_id = NULL WHERE vc_id = @virtual_center_id;
DELETE FROM virtual_machine_host_group WHERE virtual_machine_host_group_id = @virtual_center_id;

-- procedure wc_set_vm_host_group_refresh (@computer nvarchar, @refresh int)
UPDATE virtual_machine_host_group SET refresh = @refresh WHERE computer = @computer;

-- procedure wc_set_vc_status (@vc nvarchar, @status nvarchar)
UPDATE virtual_machine_host_group SET status = @status WHERE computer = @vc;
SELECT changes() AS "updated::int";

-- procedure wc_set_vc_status_by_vc_id (@vc int, @status nvarchar)
UPDATE virtual_machine_host_group SET status = @status WHERE virtual_machine_host_group_id = @vc;
SELECT changes() AS "updated::int";

-- procedure wc_remove_links_to_vc (@vc_id int)
UPDATE computer SET vc_id = NULL, host_id = NULL WHERE vc_id = @vc_id;

-- procedure wc_set_vms_vc_and_host (@comp_id int, @vc_id int, @host_id int)
UPDATE computer SET vc_id = @vc_id, host_id = @host_id WHERE computer_id = @comp_id;

-- procedure wc_make_hidden (@comp_id int)
UPDATE computer SET hidden = 1 WHERE computer_id = @comp_id;
SELECT changes() AS "updated::int";

-- procedure wc_find_computer_by_mac (@mac nvarchar)
SELECT coalesce((SELECT min(computer_id) FROM nics WHERE upper(mac_addr) = upper(@mac)), 0) AS "computer_id::int";

-- procedure wc_find_computer_by_ip (@ip nvarchar)
SELECT coalesce((SELECT min(id) FROM nic_interface WHERE ip = @ip), 0) AS "computer_id::int";

-- procedure wc_find_computer_by_uuid (@uuid nvarchar)
SELECT coalesce((SELECT min(computer_id) FROM computer WHERE upper(uuid) = upper(@uuid)), 0) AS "computer_id::int";

-- procedure wc_update_vm (@vm_id int, @host_id int, @vc nvarchar)
UPDATE computer SET host_id = @host_id, vc_id = (SELECT virtual_machine_host_group_id FROM virtual_machine_host_group WHERE computer = @vc) WHERE computer_id = @vm_id;
SELECT changes() AS "updated::int";

-- procedure wc_update_vm_host (@host_id int, @vc nvarchar)
UPDATE computer SET host_id = 0, vc_id = (SELECT virtual_machine_host_group_id FROM virtual_machine_host_group WHERE computer = @vc) WHERE computer_id = @host_id;
SELECT changes() AS "updated::int";

-- procedure wc_remove_host (@comp_id int)
-- A host its virtual center no longer has: its virtual machines lose their host, the host goes with its NICs.
UPDATE computer SET host_id = NULL WHERE host_id = @comp_id;
DELETE FROM nics WHERE computer_id = @comp_id;
DELETE FROM inactive_computers WHERE computer_id = @comp_id;
DELETE FROM computer WHERE computer_id = @comp_id;
SELECT changes() AS "updated::int";

-- procedure wc_remove_vm (@comp_id int)
-- A virtual machine its virtual center no longer has: the computer goes with its NICs.
DELETE FROM nics WHERE computer_id = @comp_id;
DELETE FROM inactive_computers WHERE computer_id = @comp_id;
DELETE FROM computer WHERE computer_id = @comp_id;
SELECT changes() AS "updated::int";
