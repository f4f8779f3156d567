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

-- Computer groups: ids 1..1000000 (Group.IdRanges); parent_id -1 = at the top, under All Computers.
-- All Computers (-1) has no row (Group.Load answers it itself); New Computers (-7) sits under it.
CREATE TABLE computer_group (
    group_id INTEGER PRIMARY KEY AUTOINCREMENT,
    parent_id int NOT NULL DEFAULT -1,
    name nvarchar(64) NOT NULL,
    icon int NOT NULL DEFAULT 0
);
CREATE UNIQUE INDEX computer_group_name ON computer_group (parent_id, name COLLATE NOCASE);
INSERT INTO computer_group (group_id, parent_id, name, icon) VALUES (-7, -1, 'New Computers', 0);

-- Computers: ids 5000001..6000000 (Computer.IdRanges); group_id NULL = in no group (New Computers).
CREATE TABLE computer (
    computer_id INTEGER PRIMARY KEY AUTOINCREMENT,
    group_id int,
    name nvarchar(64) NOT NULL,
    computer_name nvarchar(64),
    ip_hostname nvarchar(128),
    logged_on_user nvarchar(128),
    os nvarchar(128),
    os_image_version nvarchar(64),
    bw_installed bit,
    aclient_ver nvarchar(32),
    bootwork_ver nvarchar(32),
    pktshim_ver nvarchar(32),
    expire datetime,
    limited_license int,
    last_inventory datetime,
    last_wol_attempt datetime,
    win_dir nvarchar(260),
    manuf nvarchar(64),
    prod_name nvarchar(64),
    model_num nvarchar(64),
    serial_num nvarchar(64),
    asset_tag nvarchar(64),
    uuid nvarchar(64),
    wol_support bit,
    pxe_support bit,
    bios_version nvarchar(64),
    bios_release_date nvarchar(32),
    domain_member int,
    domain_name nvarchar(128),
    msnet_dns_domain nvarchar(128),
    msnet_domain_ou nvarchar(256),
    nw_pref_tree nvarchar(64),
    nw_pref_server nvarchar(64),
    nw_user_name nvarchar(64),
    nw_nds_context nvarchar(256),
    nw_login_to_tree int,
    nw_run_scripts int,
    lic_os_user nvarchar(64),
    lic_os_org nvarchar(64),
    lic_os_key nvarchar(64),
    node_type int,
    icon int,
    status nvarchar(256),
    hidden int
);
INSERT INTO sqlite_sequence (name, seq) VALUES ('computer', 5000000);

-- Computers that are not connected (a new computer has never connected).
CREATE TABLE inactive_computers (computer_id int PRIMARY KEY, disconnect_time datetime);

-- Network cards (nic_id 0, 1, ...) and their IP interfaces (nic_interface.id is the computer id).
CREATE TABLE nics (
    computer_id int NOT NULL,
    nic_id int NOT NULL,
    mac_addr nvarchar(12),
    nic_desc nvarchar(256),
    ip_use_dhcp int DEFAULT 1,
    ip_domain nvarchar(128),
    ip_dns nvarchar(256),
    ip_wins nvarchar(256),
    dns_use_dhcp smallint,
    wins_use_dhcp smallint,
    netbios int,
    nic_pci_bus int,
    nic_pci_device int,
    nic_pci_function int,
    nic_device_id int,
    nic_vendor_id int,
    nic_location nvarchar(64),
    PRIMARY KEY (computer_id, nic_id)
);
CREATE TABLE nic_interface (
    id int NOT NULL,
    nic_id int NOT NULL,
    interface_id int NOT NULL,
    name nvarchar(128),
    ip nvarchar(15),
    mask nvarchar(15),
    gateway nvarchar(15),
    broadcast nvarchar(15),
    state int,
    PRIMARY KEY (id, nic_id, interface_id)
);
CREATE TABLE location (
    computer_id int PRIMARY KEY,
    site nvarchar(64), dept nvarchar(64), mailstop nvarchar(64), contact nvarchar(64), email nvarchar(128), phone nvarchar(32)
);

-- The last inventory a computer's agent reported.
CREATE TABLE hardware (
    computer_id int PRIMARY KEY,
    proc_desc nvarchar(128), proc_speed int, proc_count int, ram_total int, ram_free int, res_horz int, res_vert int, res_bitspp int
);
CREATE TABLE logical_drive (
    computer_id int NOT NULL,
    letter nvarchar(4), size int, free int, serial_num nvarchar(32), file_system nvarchar(32), vol_label nvarchar(64)
);
CREATE TABLE application (
    computer_id int NOT NULL,
    name nvarchar(256), description nvarchar(256), publisher nvarchar(128), version nvarchar(64), product_id nvarchar(64), sys_comp bit
);
CREATE TABLE service (
    computer_id int NOT NULL,
    name nvarchar(128), display_name nvarchar(256), description nvarchar(512), image_path nvarchar(512), start_type int
);
CREATE TABLE device (
    computer_id int NOT NULL,
    name nvarchar(256), description nvarchar(256), class nvarchar(64), manuf nvarchar(128), driver nvarchar(256)
);

-- ===== folders and jobs =====
-- Job folders. Ids 1000001..2000000 (Folder.IdRanges); 1000001..1000008 are kept for the system folders,
-- so new folders start at 1000009. A folder at the top (under All Jobs) has parent_id -10.
CREATE TABLE event_folder (
    folder_id INTEGER PRIMARY KEY AUTOINCREMENT,
    parent_id int NOT NULL DEFAULT -10,
    name nvarchar(256) NOT NULL
);
INSERT INTO sqlite_sequence (name, seq) VALUES ('event_folder', 1000008);

-- Jobs. Ids 2000001..3000000 (Job.IdRanges); 2000001 is the initial deployment job's id
-- (Job.IdRanges.InitialDeploymentId), so new jobs start at 2000002. folder_id as given (-10 = All Jobs).
CREATE TABLE event (
    event_id INTEGER PRIMARY KEY AUTOINCREMENT,
    folder_id int,
    name nvarchar(256) NOT NULL,
    description nvarchar(1024),
    initial_deployment smallint NOT NULL DEFAULT 0,
    master_guid uniqueidentifier,
    master_event_id int,
    master_server nvarchar(256),
    version int NOT NULL DEFAULT 1,
    auto_delete smallint NOT NULL DEFAULT 0,
    visible smallint NOT NULL DEFAULT 1
);
INSERT INTO sqlite_sequence (name, seq) VALUES ('event', 2000001);

-- A job's conditions: cond_seq 0 is its default condition (name NULL), made with the job.
CREATE TABLE event_condition (
    event_id int NOT NULL,
    cond_seq int NOT NULL,
    name nvarchar(256),
    PRIMARY KEY (event_id, cond_seq)
);

-- Condition items (item_seq from 0 within a condition); item_order is the evaluation order.
CREATE TABLE event_cond_item (
    event_id int NOT NULL,
    cond_seq int NOT NULL,
    item_seq int NOT NULL,
    item_order int NOT NULL,
    field_type int NOT NULL,
    oper_type int NOT NULL,
    key_value nvarchar(1024),
    drive nvarchar(8),
    conjunct smallint NOT NULL DEFAULT -1,
    token nvarchar(256),
    PRIMARY KEY (event_id, cond_seq, item_seq)
);

-- A condition's tasks (task_seq from 1 within a condition), their kind (Job.TaskType), the handler of the
-- codes with no row of their own (default_handler) and their order.
CREATE TABLE event_task (
    event_id int NOT NULL,
    cond_seq int NOT NULL,
    task_seq int NOT NULL,
    task_order int NOT NULL,
    task_type smallint NOT NULL,
    default_handler int NOT NULL DEFAULT 0,
    PRIMARY KEY (event_id, cond_seq, task_seq)
);

-- A task's return codes: handler (0 stop, 1 continue, or a job id), result (0 failure, 1 success), status (message).
CREATE TABLE task_return_code (
    event_id int NOT NULL,
    cond_seq int NOT NULL,
    task_seq int NOT NULL,
    code int NOT NULL,
    handler int NOT NULL,
    result int,
    status nvarchar(512)
);

-- The settings of each kind of task, keyed like event_task.
CREATE TABLE task_script (
    event_id int NOT NULL, cond_seq int NOT NULL, task_seq int NOT NULL,
    script_file nvarchar(512), script nvarchar, description nvarchar(512), os_reqd smallint, location smallint,
    window smallint, username nvarchar(128), password nvarchar(256), addl_cmdline nvarchar(512),
    bootoption_id int, execution_mode smallint, boot_image_cpu_arch int
);
CREATE TABLE task_power_control (
    event_id int NOT NULL, cond_seq int NOT NULL, task_seq int NOT NULL,
    reboot_method smallint, force smallint
);
CREATE TABLE task_copy (
    event_id int NOT NULL, cond_seq int NOT NULL, task_seq int NOT NULL,
    local_file nvarchar(512), remote_file nvarchar(512), recurse_dir smallint, aclient_to_download smallint,
    download_directory smallint, username nvarchar(128), password nvarchar(256)
);
CREATE TABLE task_registry (
    event_id int NOT NULL, cond_seq int NOT NULL, task_seq int NOT NULL,
    upload smallint, directory nvarchar(512), local_dir nvarchar(512), include_user smallint,
    bootoption_id int, boot_image_cpu_arch int
);
CREATE TABLE task_install (
    event_id int NOT NULL, cond_seq int NOT NULL, task_seq int NOT NULL,
    install_file nvarchar(512), username nvarchar(128), password nvarchar(256), addl_cmd_line nvarchar(512),
    all_users smallint, pkg_type smallint, quiet_mode smallint, pkg_password nvarchar(256),
    aclient_to_download smallint, download_directory smallint, recurse_dir smallint, cmdline_params nvarchar(1024),
    pkg_title nvarchar(256), pkg_desc nvarchar(1024), pkg_ver float, pkg_creation int,
    exec_username nvarchar(128), exec_password nvarchar(256), svs_action smallint, svs_action_force smallint,
    svs_layer_guid nvarchar(64), svs_layer_name nvarchar(256)
);
-- Image tasks: upload 1 = create an image, 0 = deploy (restore) one (ImageTaskType).
CREATE TABLE task_image (
    event_id int NOT NULL, cond_seq int NOT NULL, task_seq int NOT NULL,
    image_file nvarchar(512), image_desc nvarchar(512), upload smallint, compression smallint,
    addl_cmdline nvarchar(512), media_size int, remove_bw smallint, remove_cpq smallint, src_comp_id int,
    local_store smallint, image_basefile nvarchar(512), prepare_image smallint, sysprepped smallint,
    standard_answerfile smallint, answerfilepath nvarchar(512), addl_cmdline_sysprep nvarchar(512),
    imaging_tool_id int, bootoption_id int, boot_image_cpu_arch int, mass_storage_filepath nvarchar(512),
    mass_storage_option int, mass_storage_driverpath nvarchar(512), post_config smallint
);
-- PC Transplant capture tasks: last_value/last_accessed/last_scale hold the capture condition (0 = none).
CREATE TABLE task_pct (
    event_id int NOT NULL, cond_seq int NOT NULL, task_seq int NOT NULL,
    template_file nvarchar(512), folder nvarchar(512), addl_cmd_line nvarchar(512), username nvarchar(128),
    password nvarchar(256), pkg_password nvarchar(256), domain_users tinyint, local_users tinyint,
    custom_users nvarchar(1024), custom_groups nvarchar(1024), last_value smallint, last_accessed smallint, last_scale smallint
);
-- Configure tasks: each has its own configuration set (config_set_id 3000001.., AxConfiguration.IdRanges)
-- holding the settings the computer gets, with its network adapters, their interfaces, DNS suffixes and
-- static routes. nic_id and interface_id count from 0 within the set and the adapter.
CREATE TABLE task_config (
    config_set_id INTEGER PRIMARY KEY AUTOINCREMENT,
    event_id int NOT NULL, cond_seq int NOT NULL, task_seq int NOT NULL, reconfig smallint,
    name nvarchar(256), lic_os_user nvarchar(128), lic_os_org nvarchar(128), lic_os_key nvarchar(64),
    cname_method smallint, cname_fixed nvarchar(64), cname_numbers smallint, cname_addl smallint, cname_append smallint,
    cname_addl_padlength int, msnet_is_domain_member smallint, msnet_domain_name nvarchar(256), msnet_dc_name nvarchar(256),
    nw_pref_server nvarchar(128), nw_pref_tree nvarchar(128), nw_context nvarchar(256), nw_user_name nvarchar(128),
    nw_login_to_tree smallint, nw_run_scripts smallint, ua_username nvarchar(128), ua_fullname nvarchar(256),
    ua_groups nvarchar(1024), ua_password nvarchar(256), ua_must_change smallint, ua_cannot_change smallint,
    ua_pw_never_expires smallint, use_existing_data smallint, msnet_domain_username nvarchar(128),
    msnet_domain_password nvarchar(256), msnet_dns_domain nvarchar(256), msnet_domain_ou nvarchar(512),
    reboot_after_config smallint
);
INSERT INTO sqlite_sequence (name, seq) VALUES ('task_config', 3000000);
CREATE TABLE task_config_nic (
    config_set_id int NOT NULL, nic_id int NOT NULL, ip_method smallint, ip_domain nvarchar(256), ip_dns nvarchar(512),
    ip_wins nvarchar(512), netbios smallint, dns_use_dhcp smallint, wins_use_dhcp smallint
);
CREATE TABLE task_config_interface (
    config_set_id int NOT NULL, nic_id int NOT NULL, interface_id int NOT NULL, name nvarchar(128), ip nvarchar(64),
    mask nvarchar(64), gateway nvarchar(64), broadcast nvarchar(64), state int
);
CREATE TABLE task_config_dns_suffix (config_set_id int NOT NULL, dns_suffix nvarchar(256), "order" smallint);
CREATE TABLE task_config_route (
    config_set_id int NOT NULL, destination nvarchar(64), netmask nvarchar(64), gateway nvarchar(64),
    interface nvarchar(128), metric smallint, flag nvarchar(16), ref int, use int
);
CREATE TABLE task_image_partition (
    event_id int NOT NULL, cond_seq int NOT NULL, task_seq int NOT NULL,
    partition int NOT NULL, use_percent smallint, size int
);

-- PXE/boot options a task may boot into (bootoption_id 0 none, 1 default automation have no row).
CREATE TABLE boot_option (
    bootoption_id INTEGER PRIMARY KEY AUTOINCREMENT,
    pxe_description nvarchar(256) NOT NULL,
    bootoption_type int NOT NULL DEFAULT 0,
    cpus_supported int NOT NULL DEFAULT 0
);
INSERT INTO sqlite_sequence (name, seq) VALUES ('boot_option', 1);


-- ===== schedules, engines and external applications =====
-- The deployment engines (Messaging/EngineMessenger.cs sends its requests to each row) and the message managers
-- (ConsoleMessenger/EngineMessenger broadcasts): both point at the engine stand-in, stubs/engine (port 8123).
CREATE TABLE engines (engine_id int NOT NULL, address nvarchar(64) NOT NULL, port int NOT NULL);
INSERT INTO engines (engine_id, address, port) VALUES (1, '127.0.0.1', 8123);
CREATE TABLE mmsettings (mm_id int NOT NULL, address nvarchar(64) NOT NULL, port int NOT NULL);
INSERT INTO mmsettings (mm_id, address, port) VALUES (1, '127.0.0.1', 8123);

-- External applications that may schedule jobs (Schedule.RegisterExternalApp / ScheduleJob).
CREATE TABLE external_application (
    app_id INTEGER PRIMARY KEY AUTOINCREMENT,
    alias nvarchar(64) NOT NULL UNIQUE COLLATE NOCASE,
    description nvarchar(256),
    app_path nvarchar(260)
);

-- Windows users on whose behalf schedules were made (wc_sel/ins_loggedon_users).
CREATE TABLE loggedon_users (
    user_id INTEGER PRIMARY KEY AUTOINCREMENT,
    user_name nvarchar(128) NOT NULL COLLATE NOCASE,
    full_name nvarchar(256)
);

-- A job (event_id) scheduled on a computer; IDs from Schedule.IdRanges.MinScheduleId (100000001).
-- Several jobs scheduled together on one computer run one after another: each later one has dep_schedule_id
-- set to the schedule it waits for. user_id: the console user (users) who scheduled it (-1 none).
CREATE TABLE event_schedule (
    schedule_id INTEGER PRIMARY KEY AUTOINCREMENT,
    computer_id int NOT NULL,
    event_id int NOT NULL,
    cond_seq int,
    next_task_seq int,
    start_time datetime,
    end_time datetime,
    recur_value int NOT NULL DEFAULT 0,
    recur_type int NOT NULL DEFAULT 2,
    status_code int NOT NULL DEFAULT 0,
    status nvarchar(256),
    broker_time datetime,
    defer_mins int NOT NULL DEFAULT 0,
    dep_schedule_id int NOT NULL DEFAULT 0,
    user_id int NOT NULL DEFAULT -1,
    windows_user_id int NOT NULL DEFAULT 0,
    redeploy_history_id int NOT NULL DEFAULT 0,
    initial_deployment smallint NOT NULL DEFAULT 0,
    calling_event int NOT NULL DEFAULT 0,
    rip_replace_event smallint NOT NULL DEFAULT 0,
    exit_code int NOT NULL DEFAULT 0,
    exit_module int NOT NULL DEFAULT 0
);
INSERT INTO sqlite_sequence (name, seq) VALUES ('event_schedule', 100000000);

-- Who made a schedule: the Windows user and, when an external application scheduled it, that application.
CREATE TABLE schedule_info (
    schedule_id int PRIMARY KEY,
    user_id int NOT NULL DEFAULT 0,
    app_id int
);

-- Status messages the engine logs for a running schedule.
CREATE TABLE schedule_status_log (
    log_id INTEGER PRIMARY KEY AUTOINCREMENT,
    schedule_id int NOT NULL,
    history_id int NOT NULL DEFAULT 0,
    level int NOT NULL DEFAULT 1,
    status_code int NOT NULL DEFAULT 0,
    status nvarchar(512),
    module int NOT NULL DEFAULT 1,
    complete_time datetime
);

-- ===== virtual centers =====
-- The registered virtual centers (VCMonitor): the stand-in of stubs/vcenter on this machine, whose inventory
-- holds the user 'administrator' / 'vcpass' (the password as AESPassword.Encrypt gives it).
CREATE TABLE virtual_machine_host_group (
    virtual_machine_host_group_id INTEGER PRIMARY KEY AUTOINCREMENT,
    computer nvarchar(128) NOT NULL, port int NOT NULL, username nvarchar(64), password nvarchar(256),
    status nvarchar(256), refresh int NOT NULL DEFAULT 0, pending_delete int NOT NULL DEFAULT 0);
INSERT INTO virtual_machine_host_group (computer, port, username, password)
    VALUES ('127.0.0.1', 8443, 'administrator', '7FDDB9ABE1267DD1D53F9383601EA202');
-- A computer that a virtual center reports: its virtual center and, for a virtual machine, its host (0 for a host).
ALTER TABLE computer ADD COLUMN vc_id int;
ALTER TABLE computer ADD COLUMN host_id int;
-- primary_lookup 3 (DatabaseHelper.PRIMARY_LOOKUP.LOOKUP_MAC): virtual machines by MAC before UUID;
-- vc_interval: minutes between two refreshes of every virtual center.
CREATE TABLE database_info (primary_lookup int, vc_interval int);
INSERT INTO database_info VALUES (3, 1);
