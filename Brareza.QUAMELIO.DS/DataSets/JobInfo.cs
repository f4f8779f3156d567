/*
 * Defines a job as twenty tables: the job, its conditions and their items, its tasks, tables for
 * script, reboot, copy-file, registry, configuration, image, install and capture tasks, network
 * and configuration-set settings, and return codes with handler and status numbers. Each table
 * object is made by a readonly field initializer, and the constructor then passes all of them to
 * Build in declaration order. Most row classes wrap DataRow with read-only getters that unbox a
 * named cell, each paired with an IsXNull check. Several tables share column names such as job_id,
 * condition_sequence, nic_id and interface_name, which lets rows of one table be matched to rows
 * of another.
 */
using System.Data;

namespace Brareza.QUAMELIO.DS.DataSets
{
    /// <summary>Typed DataSet whose tables and columns are those of JobInfo.xsd.</summary>
    public class JobInfo : TypedDataSet
    {
        /// <summary>
        /// readonly stops the field from being reassigned after construction, but it does not
        /// freeze the table: rows are still added through AddJob_TableRow. The same holds for each
        /// table field below.
        /// </summary>
        public readonly Job_TableDataTable Job_Table = new Job_TableDataTable();
        /// <summary>
        /// Condition rows expose job_id, which matches Job_Table's column. They also expose
        /// condition_sequence, which matches the column of that name in Condition_Item_Table and
        /// Task_Table, so items and tasks can be matched to a condition by equal condition_sequence
        /// values.
        /// </summary>
        public readonly Condition_TableDataTable Condition_Table = new Condition_TableDataTable();
        public readonly Condition_Item_TableDataTable Condition_Item_Table = new Condition_Item_TableDataTable();
        /// <summary>
        /// Task_Table rows carry condition_sequence, task_sequence and task_type, but none of the
        /// task-kind tables declared after it exposes any of these three through a getter.
        /// </summary>
        public readonly Task_TableDataTable Task_Table = new Task_TableDataTable();
        public readonly Script_Task_TableDataTable Script_Task_Table = new Script_Task_TableDataTable();
        public readonly Reboot_Task_TableDataTable Reboot_Task_Table = new Reboot_Task_TableDataTable();
        public readonly Copy_File_Task_TableDataTable Copy_File_Task_Table = new Copy_File_Task_TableDataTable();
        public readonly Registry_Task_TableDataTable Registry_Task_Table = new Registry_Task_TableDataTable();
        public readonly Configuration_Task_TableDataTable Configuration_Task_Table = new Configuration_Task_TableDataTable();
        public readonly Configuration_Set_TableDataTable Configuration_Set_Table = new Configuration_Set_TableDataTable();
        /// <summary>
        /// Nic_Config_Table and Nic_Interface_Table both expose nic_id, and it is the only getter
        /// name the two row classes share.
        /// </summary>
        public readonly Nic_Config_TableDataTable Nic_Config_Table = new Nic_Config_TableDataTable();
        public readonly Nic_Interface_TableDataTable Nic_Interface_Table = new Nic_Interface_TableDataTable();
        /// <summary>
        /// Configuration_Choice_Table's row class declares no getters, and neither does
        /// Image_Partitions_Table's, so the columns of both tables are read by name only.
        /// </summary>
        public readonly Configuration_Choice_TableDataTable Configuration_Choice_Table = new Configuration_Choice_TableDataTable();
        public readonly DNS_Suffix_TableDataTable DNS_Suffix_Table = new DNS_Suffix_TableDataTable();
        public readonly Configuration_Static_Route_TableDataTable Configuration_Static_Route_Table = new Configuration_Static_Route_TableDataTable();
        /// <summary>
        /// Image_Task_Table and Image_Partitions_Table are separate tables, and
        /// Image_Partitions_TableRow exposes no getter that names an image task.
        /// </summary>
        public readonly Image_Task_TableDataTable Image_Task_Table = new Image_Task_TableDataTable();
        public readonly Image_Partitions_TableDataTable Image_Partitions_Table = new Image_Partitions_TableDataTable();
        /// <summary>
        /// Install_Task_Table and Copy_File_Task_Table both expose download_directory and
        /// recurse_directory as bools, but they read windows_agent_to_download with different
        /// types.
        /// </summary>
        public readonly Install_Task_TableDataTable Install_Task_Table = new Install_Task_TableDataTable();
        public readonly Capture_PCT_Task_TableDataTable Capture_PCT_Task_Table = new Capture_PCT_Task_TableDataTable();
        /// <summary>
        /// Return-code rows hold code as a string and handler and status as ints.
        /// </summary>
        public readonly Task_Return_Codes_TableDataTable Task_Return_Codes_Table = new Task_Return_Codes_TableDataTable();

        /// <summary>
        /// Field initializers have already run, so every argument passed to Build is a non-null
        /// table. A new table needs both a field above and an argument in this call; a field left
        /// out of the call is still created but never reaches Build.
        /// </summary>
        public JobInfo()
        {
            // The arguments follow the field declaration order, with Job_Table first and
            // Task_Return_Codes_Table last, twenty in all.
            Build(Job_Table, Condition_Table, Condition_Item_Table, Task_Table, Script_Task_Table, Reboot_Task_Table, Copy_File_Task_Table, Registry_Task_Table, Configuration_Task_Table, Configuration_Set_Table, Nic_Config_Table, Nic_Interface_Table, Configuration_Choice_Table, DNS_Suffix_Table, Configuration_Static_Route_Table, Image_Task_Table, Image_Partitions_Table, Install_Task_Table, Capture_PCT_Task_Table, Task_Return_Codes_Table);
        }

        /// <summary>
        /// The string given to the base constructor is the table's name. The type argument ties the
        /// table to Job_TableRow, and every table class in this set is paired this way with the row
        /// class declared right after it.
        /// </summary>
        public class Job_TableDataTable : TypedTable<Job_TableRow>
        {
            public Job_TableDataTable() : base("Job_Table") { }
            /// <summary>
            /// Performs no checks of its own and passes the row straight to Rows.Add. The row's
            /// properties have only getters, so cell values must be set through the row's string
            /// indexer before this call.
            /// </summary>
            public void AddJob_TableRow(Job_TableRow row) { Rows.Add(row); }
        }

        /// <summary>
        /// Each getter unboxes this[name] to its declared type, and each IsXNull calls
        /// DataRow.IsNull on the same name. DBNull.Value cannot be cast to int, bool or string, so
        /// a getter on a DBNull cell throws InvalidCastException; test IsXNull first. If the name
        /// is missing from the table's columns, both the getter and the check throw
        /// ArgumentException.
        /// </summary>
        public class Job_TableRow : DataRow
        {
            /// <summary>
            /// DataRowBuilder has no public constructor, so rows of this class are created by
            /// System.Data on behalf of a table rather than with new. Marking the constructor
            /// internal also keeps it out of reach of other assemblies.
            /// </summary>
            internal Job_TableRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Unboxing needs an exact type match, so the cell must hold a boxed Int32. A folder_id
            /// stored as Int64, even 5L, throws InvalidCastException.
            /// </summary>
            public int folder_id { get { return (int)this["folder_id"]; } }
            public bool Isfolder_idNull() { return IsNull("folder_id"); }
            /// <summary>
            /// Condition_TableRow also exposes job_id, and nothing here checks that the two values
            /// agree.
            /// </summary>
            public int job_id { get { return (int)this["job_id"]; } }
            public bool Isjob_idNull() { return IsNull("job_id"); }
            public string name { get { return (string)this["name"]; } }
            public bool IsnameNull() { return IsNull("name"); }
            public string description { get { return (string)this["description"]; } }
            public bool IsdescriptionNull() { return IsNull("description"); }
            /// <summary>
            /// A DBNull cell throws rather than reading as false, so a missing initial_deployment
            /// must be tested with Isinitial_deploymentNull.
            /// </summary>
            public bool initial_deployment { get { return (bool)this["initial_deployment"]; } }
            public bool Isinitial_deploymentNull() { return IsNull("initial_deployment"); }
            /// <summary>
            /// master_guid is returned as a plain string and is not parsed to a Guid.
            /// </summary>
            public string master_guid { get { return (string)this["master_guid"]; } }
            public bool Ismaster_guidNull() { return IsNull("master_guid"); }
            public string master_server { get { return (string)this["master_server"]; } }
            public bool Ismaster_serverNull() { return IsNull("master_server"); }
            /// <summary>
            /// version is an Int32 column, so the same strict unboxing rule as folder_id applies.
            /// </summary>
            public int version { get { return (int)this["version"]; } }
            public bool IsversionNull() { return IsNull("version"); }
        }

        public class Condition_TableDataTable : TypedTable<Condition_TableRow>
        {
            public Condition_TableDataTable() : base("Condition_Table") { }
            public void AddCondition_TableRow(Condition_TableRow row) { Rows.Add(row); }
        }

        /// <summary>
        /// Carries job_id and condition_sequence side by side, and nothing in this class enforces
        /// that a condition_sequence is unique or ordered.
        /// </summary>
        public class Condition_TableRow : DataRow
        {
            internal Condition_TableRow(DataRowBuilder builder) : base(builder) { }
            public string name { get { return (string)this["name"]; } }
            public bool IsnameNull() { return IsNull("name"); }
            public int job_id { get { return (int)this["job_id"]; } }
            public bool Isjob_idNull() { return IsNull("job_id"); }
            public int condition_sequence { get { return (int)this["condition_sequence"]; } }
            public bool Iscondition_sequenceNull() { return IsNull("condition_sequence"); }
        }

        public class Condition_Item_TableDataTable : TypedTable<Condition_Item_TableRow>
        {
            public Condition_Item_TableDataTable() : base("Condition_Item_Table") { }
            public void AddCondition_Item_TableRow(Condition_Item_TableRow row) { Rows.Add(row); }
        }

        /// <summary>
        /// Exposes condition_sequence and item_sequence as its two int columns, both unboxed
        /// strictly to Int32, and the rest of its columns as strings.
        /// </summary>
        public class Condition_Item_TableRow : DataRow
        {
            internal Condition_Item_TableRow(DataRowBuilder builder) : base(builder) { }
            public string field_type { get { return (string)this["field_type"]; } }
            public bool Isfield_typeNull() { return IsNull("field_type"); }
            public int condition_sequence { get { return (int)this["condition_sequence"]; } }
            public bool Iscondition_sequenceNull() { return IsNull("condition_sequence"); }
            public int item_sequence { get { return (int)this["item_sequence"]; } }
            public bool Isitem_sequenceNull() { return IsNull("item_sequence"); }
            public string operation_type { get { return (string)this["operation_type"]; } }
            public bool Isoperation_typeNull() { return IsNull("operation_type"); }
            /// <summary>
            /// conjunct, operation_type and field_type are free strings, and no allowed set of
            /// values is checked when they are read.
            /// </summary>
            public string conjunct { get { return (string)this["conjunct"]; } }
            public bool IsconjunctNull() { return IsNull("conjunct"); }
            public string key_value { get { return (string)this["key_value"]; } }
            public bool Iskey_valueNull() { return IsNull("key_value"); }
            public string drive { get { return (string)this["drive"]; } }
            public bool IsdriveNull() { return IsNull("drive"); }
            public string token { get { return (string)this["token"]; } }
            public bool IstokenNull() { return IsNull("token"); }
        }

        public class Task_TableDataTable : TypedTable<Task_TableRow>
        {
            public Task_TableDataTable() : base("Task_Table") { }
            public void AddTask_TableRow(Task_TableRow row) { Rows.Add(row); }
        }

        /// <summary>
        /// task_type is read as a string. A DBNull value throws on read, so check Istask_typeNull
        /// first.
        /// </summary>
        public class Task_TableRow : DataRow
        {
            internal Task_TableRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Uses the same name and Int32 type as the condition_sequence in Condition_TableRow
            /// and Condition_Item_TableRow.
            /// </summary>
            public int condition_sequence { get { return (int)this["condition_sequence"]; } }
            public bool Iscondition_sequenceNull() { return IsNull("condition_sequence"); }
            public int task_sequence { get { return (int)this["task_sequence"]; } }
            public bool Istask_sequenceNull() { return IsNull("task_sequence"); }
            public string task_type { get { return (string)this["task_type"]; } }
            public bool Istask_typeNull() { return IsNull("task_type"); }
        }

        public class Script_Task_TableDataTable : TypedTable<Script_Task_TableRow>
        {
            public Script_Task_TableDataTable() : base("Script_Task_Table") { }
            public void AddScript_Task_TableRow(Script_Task_TableRow row) { Rows.Add(row); }
        }

        /// <summary>
        /// Every column is a string except execution_mode_is_production. username and password are
        /// returned as the strings stored in the row, with nothing done to them in the getters.
        /// </summary>
        public class Script_Task_TableRow : DataRow
        {
            internal Script_Task_TableRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// script_file and script are separate string columns, and nothing here requires either
            /// one to be set, so both Isscript_fileNull and IsscriptNull may need checking.
            /// </summary>
            public string script_file { get { return (string)this["script_file"]; } }
            public bool Isscript_fileNull() { return IsNull("script_file"); }
            public string script { get { return (string)this["script"]; } }
            public bool IsscriptNull() { return IsNull("script"); }
            public string description { get { return (string)this["description"]; } }
            public bool IsdescriptionNull() { return IsNull("description"); }
            public string os_required { get { return (string)this["os_required"]; } }
            public bool Isos_requiredNull() { return IsNull("os_required"); }
            public string location { get { return (string)this["location"]; } }
            public bool IslocationNull() { return IsNull("location"); }
            public string window { get { return (string)this["window"]; } }
            public bool IswindowNull() { return IsNull("window"); }
            public string username { get { return (string)this["username"]; } }
            public bool IsusernameNull() { return IsNull("username"); }
            public string password { get { return (string)this["password"]; } }
            public bool IspasswordNull() { return IsNull("password"); }
            public string additional_command_line { get { return (string)this["additional_command_line"]; } }
            public bool Isadditional_command_lineNull() { return IsNull("additional_command_line"); }
            /// <summary>
            /// pxe_preboot_option and boot_image_cpu_architecture also appear as strings in
            /// Registry_Task_TableRow and Image_Task_TableRow.
            /// </summary>
            public string pxe_preboot_option { get { return (string)this["pxe_preboot_option"]; } }
            public bool Ispxe_preboot_optionNull() { return IsNull("pxe_preboot_option"); }
            public string boot_image_cpu_architecture { get { return (string)this["boot_image_cpu_architecture"]; } }
            public bool Isboot_image_cpu_architectureNull() { return IsNull("boot_image_cpu_architecture"); }
            /// <summary>
            /// This is the row's only non-string getter. A bool cell holding DBNull throws, so a
            /// missing mode must be checked with Isexecution_mode_is_productionNull.
            /// </summary>
            public bool execution_mode_is_production { get { return (bool)this["execution_mode_is_production"]; } }
            public bool Isexecution_mode_is_productionNull() { return IsNull("execution_mode_is_production"); }
        }

        public class Reboot_Task_TableDataTable : TypedTable<Reboot_Task_TableRow>
        {
            public Reboot_Task_TableDataTable() : base("Reboot_Task_Table") { }
            public void AddReboot_Task_TableRow(Reboot_Task_TableRow row) { Rows.Add(row); }
        }

        /// <summary>
        /// Has two columns: reboot_method as a string and force as a bool.
        /// </summary>
        public class Reboot_Task_TableRow : DataRow
        {
            internal Reboot_Task_TableRow(DataRowBuilder builder) : base(builder) { }
            public string reboot_method { get { return (string)this["reboot_method"]; } }
            public bool Isreboot_methodNull() { return IsNull("reboot_method"); }
            /// <summary>
            /// A DBNull force throws instead of reading as false.
            /// </summary>
            public bool force { get { return (bool)this["force"]; } }
            public bool IsforceNull() { return IsNull("force"); }
        }

        public class Copy_File_Task_TableDataTable : TypedTable<Copy_File_Task_TableRow>
        {
            public Copy_File_Task_TableDataTable() : base("Copy_File_Task_Table") { }
            public void AddCopy_File_Task_TableRow(Copy_File_Task_TableRow row) { Rows.Add(row); }
        }

        /// <summary>
        /// download_directory and recurse_directory are two bool flags read separately, and nothing
        /// here requires download_directory to be true when recurse_directory is.
        /// </summary>
        public class Copy_File_Task_TableRow : DataRow
        {
            internal Copy_File_Task_TableRow(DataRowBuilder builder) : base(builder) { }
            public bool download_directory { get { return (bool)this["download_directory"]; } }
            public bool Isdownload_directoryNull() { return IsNull("download_directory"); }
            public bool recurse_directory { get { return (bool)this["recurse_directory"]; } }
            public bool Isrecurse_directoryNull() { return IsNull("recurse_directory"); }
            public string local_file { get { return (string)this["local_file"]; } }
            public bool Islocal_fileNull() { return IsNull("local_file"); }
            public string remote_file { get { return (string)this["remote_file"]; } }
            public bool Isremote_fileNull() { return IsNull("remote_file"); }
            /// <summary>
            /// Read as a bool here, while Install_Task_TableRow reads a column of the same name as
            /// a string; each cast must match the column type in its own table.
            /// </summary>
            public bool windows_agent_to_download { get { return (bool)this["windows_agent_to_download"]; } }
            public bool Iswindows_agent_to_downloadNull() { return IsNull("windows_agent_to_download"); }
            public string username { get { return (string)this["username"]; } }
            public bool IsusernameNull() { return IsNull("username"); }
            public string password { get { return (string)this["password"]; } }
            public bool IspasswordNull() { return IsNull("password"); }
        }

        public class Registry_Task_TableDataTable : TypedTable<Registry_Task_TableRow>
        {
            public Registry_Task_TableDataTable() : base("Registry_Task_Table") { }
            public void AddRegistry_Task_TableRow(Registry_Task_TableRow row) { Rows.Add(row); }
        }

        /// <summary>
        /// is_backup and include_user are bools and the rest are strings; a DBNull in either bool
        /// throws on read.
        /// </summary>
        public class Registry_Task_TableRow : DataRow
        {
            internal Registry_Task_TableRow(DataRowBuilder builder) : base(builder) { }
            public bool is_backup { get { return (bool)this["is_backup"]; } }
            public bool Isis_backupNull() { return IsNull("is_backup"); }
            public string directory { get { return (string)this["directory"]; } }
            public bool IsdirectoryNull() { return IsNull("directory"); }
            public string local_directory { get { return (string)this["local_directory"]; } }
            public bool Islocal_directoryNull() { return IsNull("local_directory"); }
            public bool include_user { get { return (bool)this["include_user"]; } }
            public bool Isinclude_userNull() { return IsNull("include_user"); }
            public string pxe_preboot_option { get { return (string)this["pxe_preboot_option"]; } }
            public bool Ispxe_preboot_optionNull() { return IsNull("pxe_preboot_option"); }
            public string boot_image_cpu_architecture { get { return (string)this["boot_image_cpu_architecture"]; } }
            public bool Isboot_image_cpu_architectureNull() { return IsNull("boot_image_cpu_architecture"); }
        }

        public class Configuration_Task_TableDataTable : TypedTable<Configuration_Task_TableRow>
        {
            public Configuration_Task_TableDataTable() : base("Configuration_Task_Table") { }
            public void AddConfiguration_Task_TableRow(Configuration_Task_TableRow row) { Rows.Add(row); }
        }

        public class Configuration_Task_TableRow : DataRow
        {
            internal Configuration_Task_TableRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// The cell must hold a boxed Int32. Configuration_Set_TableRow exposes no getter named
            /// configuration_set_id, so matching the two tables goes through the indexer.
            /// </summary>
            public int configuration_set_id { get { return (int)this["configuration_set_id"]; } }
            public bool Isconfiguration_set_idNull() { return IsNull("configuration_set_id"); }
        }

        public class Configuration_Set_TableDataTable : TypedTable<Configuration_Set_TableRow>
        {
            public Configuration_Set_TableDataTable() : base("Configuration_Set_Table") { }
            public void AddConfiguration_Set_TableRow(Configuration_Set_TableRow row) { Rows.Add(row); }
        }

        /// <summary>
        /// The widest row in this set. Strings hold names, domain, tree, context, license and user
        /// attribute data. Bools hold the membership, login, script, must-change, never-expires,
        /// cannot-change, existing-data and reboot flags, and every bool getter throws on DBNull
        /// rather than returning false.
        /// </summary>
        public class Configuration_Set_TableRow : DataRow
        {
            internal Configuration_Set_TableRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// msnet_is_domain_member is a bool, while msnet_domain_name, msnet_domain_username and
            /// msnet_domain_password are strings; nothing here makes the strings depend on the
            /// flag.
            /// </summary>
            public bool msnet_is_domain_member { get { return (bool)this["msnet_is_domain_member"]; } }
            public bool Ismsnet_is_domain_memberNull() { return IsNull("msnet_is_domain_member"); }
            public string msnet_domain_name { get { return (string)this["msnet_domain_name"]; } }
            public bool Ismsnet_domain_nameNull() { return IsNull("msnet_domain_name"); }
            public string computer_name_fixed { get { return (string)this["computer_name_fixed"]; } }
            public bool Iscomputer_name_fixedNull() { return IsNull("computer_name_fixed"); }
            public string computer_name_additional { get { return (string)this["computer_name_additional"]; } }
            public bool Iscomputer_name_additionalNull() { return IsNull("computer_name_additional"); }
            /// <summary>
            /// computer_name_append is a bool stored apart from computer_name_fixed and
            /// computer_name_additional, and nothing in this class combines the three into a name.
            /// </summary>
            public bool computer_name_append { get { return (bool)this["computer_name_append"]; } }
            public bool Iscomputer_name_appendNull() { return IsNull("computer_name_append"); }
            public string netware_preferred_server { get { return (string)this["netware_preferred_server"]; } }
            public bool Isnetware_preferred_serverNull() { return IsNull("netware_preferred_server"); }
            public string netware_preferred_tree { get { return (string)this["netware_preferred_tree"]; } }
            public bool Isnetware_preferred_treeNull() { return IsNull("netware_preferred_tree"); }
            public string netware_context { get { return (string)this["netware_context"]; } }
            public bool Isnetware_contextNull() { return IsNull("netware_context"); }
            public string netware_user_name { get { return (string)this["netware_user_name"]; } }
            public bool Isnetware_user_nameNull() { return IsNull("netware_user_name"); }
            /// <summary>
            /// netware_login_to_tree and netware_run_scripts are independent bools, each needing
            /// its own IsXNull check before it is read.
            /// </summary>
            public bool netware_login_to_tree { get { return (bool)this["netware_login_to_tree"]; } }
            public bool Isnetware_login_to_treeNull() { return IsNull("netware_login_to_tree"); }
            public bool netware_run_scripts { get { return (bool)this["netware_run_scripts"]; } }
            public bool Isnetware_run_scriptsNull() { return IsNull("netware_run_scripts"); }
            public string license_os_user { get { return (string)this["license_os_user"]; } }
            public bool Islicense_os_userNull() { return IsNull("license_os_user"); }
            public string license_os_organization { get { return (string)this["license_os_organization"]; } }
            public bool Islicense_os_organizationNull() { return IsNull("license_os_organization"); }
            public string license_os_key { get { return (string)this["license_os_key"]; } }
            public bool Islicense_os_keyNull() { return IsNull("license_os_key"); }
            public string user_attribute_username { get { return (string)this["user_attribute_username"]; } }
            public bool Isuser_attribute_usernameNull() { return IsNull("user_attribute_username"); }
            public string user_attribute_fullname { get { return (string)this["user_attribute_fullname"]; } }
            public bool Isuser_attribute_fullnameNull() { return IsNull("user_attribute_fullname"); }
            public string user_attribute_groups { get { return (string)this["user_attribute_groups"]; } }
            public bool Isuser_attribute_groupsNull() { return IsNull("user_attribute_groups"); }
            public string user_attribute_password { get { return (string)this["user_attribute_password"]; } }
            public bool Isuser_attribute_passwordNull() { return IsNull("user_attribute_password"); }
            public bool user_attribute_must_change { get { return (bool)this["user_attribute_must_change"]; } }
            public bool Isuser_attribute_must_changeNull() { return IsNull("user_attribute_must_change"); }
            public bool user_attribute_password_never_expires { get { return (bool)this["user_attribute_password_never_expires"]; } }
            public bool Isuser_attribute_password_never_expiresNull() { return IsNull("user_attribute_password_never_expires"); }
            public bool user_attribute_cannot_change { get { return (bool)this["user_attribute_cannot_change"]; } }
            public bool Isuser_attribute_cannot_changeNull() { return IsNull("user_attribute_cannot_change"); }
            public string msnet_domain_username { get { return (string)this["msnet_domain_username"]; } }
            public bool Ismsnet_domain_usernameNull() { return IsNull("msnet_domain_username"); }
            /// <summary>
            /// The password strings in this row are returned exactly as stored, with no
            /// transformation in the getter.
            /// </summary>
            public string msnet_domain_password { get { return (string)this["msnet_domain_password"]; } }
            public bool Ismsnet_domain_passwordNull() { return IsNull("msnet_domain_password"); }
            public bool use_existing_data { get { return (bool)this["use_existing_data"]; } }
            public bool Isuse_existing_dataNull() { return IsNull("use_existing_data"); }
            public bool reboot_after_configuration { get { return (bool)this["reboot_after_configuration"]; } }
            public bool Isreboot_after_configurationNull() { return IsNull("reboot_after_configuration"); }
        }

        public class Nic_Config_TableDataTable : TypedTable<Nic_Config_TableRow>
        {
            public Nic_Config_TableDataTable() : base("Nic_Config_Table") { }
            public void AddNic_Config_TableRow(Nic_Config_TableRow row) { Rows.Add(row); }
        }

        /// <summary>
        /// dns_use_dhcp and wins_use_dhcp are shorts rather than bools, while ip_method_static is a
        /// bool.
        /// </summary>
        public class Nic_Config_TableRow : DataRow
        {
            internal Nic_Config_TableRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// nic_id unboxes to Int32, the same type as nic_id in Nic_Interface_TableRow.
            /// </summary>
            public int nic_id { get { return (int)this["nic_id"]; } }
            public bool Isnic_idNull() { return IsNull("nic_id"); }
            public bool ip_method_static { get { return (bool)this["ip_method_static"]; } }
            public bool Isip_method_staticNull() { return IsNull("ip_method_static"); }
            public string ip_domain { get { return (string)this["ip_domain"]; } }
            public bool Isip_domainNull() { return IsNull("ip_domain"); }
            public string netbios { get { return (string)this["netbios"]; } }
            public bool IsnetbiosNull() { return IsNull("netbios"); }
            /// <summary>
            /// Unboxes to short, so the cell must hold a boxed Int16. A value of 1 stored as Int32
            /// throws InvalidCastException, and so does a DBNull cell.
            /// </summary>
            public short dns_use_dhcp { get { return (short)this["dns_use_dhcp"]; } }
            public bool Isdns_use_dhcpNull() { return IsNull("dns_use_dhcp"); }
            public short wins_use_dhcp { get { return (short)this["wins_use_dhcp"]; } }
            public bool Iswins_use_dhcpNull() { return IsNull("wins_use_dhcp"); }
            public string ip_dns { get { return (string)this["ip_dns"]; } }
            public bool Isip_dnsNull() { return IsNull("ip_dns"); }
            public string ip_wins { get { return (string)this["ip_wins"]; } }
            public bool Isip_winsNull() { return IsNull("ip_wins"); }
        }

        public class Nic_Interface_TableDataTable : TypedTable<Nic_Interface_TableRow>
        {
            public Nic_Interface_TableDataTable() : base("Nic_Interface_Table") { }
            public void AddNic_Interface_TableRow(Nic_Interface_TableRow row) { Rows.Add(row); }
        }

        /// <summary>
        /// Carries nic_id alongside its own interface_id. Addresses, mask and gateway are strings,
        /// and state_up is a bool.
        /// </summary>
        public class Nic_Interface_TableRow : DataRow
        {
            internal Nic_Interface_TableRow(DataRowBuilder builder) : base(builder) { }
            public int nic_id { get { return (int)this["nic_id"]; } }
            public bool Isnic_idNull() { return IsNull("nic_id"); }
            public string ip_address { get { return (string)this["ip_address"]; } }
            public bool Isip_addressNull() { return IsNull("ip_address"); }
            public string broadcast_address { get { return (string)this["broadcast_address"]; } }
            public bool Isbroadcast_addressNull() { return IsNull("broadcast_address"); }
            public int interface_id { get { return (int)this["interface_id"]; } }
            public bool Isinterface_idNull() { return IsNull("interface_id"); }
            /// <summary>
            /// interface_name also appears as a string in Configuration_Static_Route_TableRow.
            /// </summary>
            public string interface_name { get { return (string)this["interface_name"]; } }
            public bool Isinterface_nameNull() { return IsNull("interface_name"); }
            public string subnet_mask { get { return (string)this["subnet_mask"]; } }
            public bool Issubnet_maskNull() { return IsNull("subnet_mask"); }
            /// <summary>
            /// state_up throws on DBNull instead of reading as false.
            /// </summary>
            public bool state_up { get { return (bool)this["state_up"]; } }
            public bool Isstate_upNull() { return IsNull("state_up"); }
            public string default_gateway { get { return (string)this["default_gateway"]; } }
            public bool Isdefault_gatewayNull() { return IsNull("default_gateway"); }
        }

        public class Configuration_Choice_TableDataTable : TypedTable<Configuration_Choice_TableRow>
        {
            public Configuration_Choice_TableDataTable() : base("Configuration_Choice_Table") { }
            public void AddConfiguration_Choice_TableRow(Configuration_Choice_TableRow row) { Rows.Add(row); }
        }

        /// <summary>
        /// Declares no typed getters, so values in this table are read through the DataRow indexer
        /// as row[columnName], with IsNull for the DBNull check.
        /// </summary>
        public class Configuration_Choice_TableRow : DataRow
        {
            internal Configuration_Choice_TableRow(DataRowBuilder builder) : base(builder) { }
        }

        public class DNS_Suffix_TableDataTable : TypedTable<DNS_Suffix_TableRow>
        {
            public DNS_Suffix_TableDataTable() : base("DNS_Suffix_Table") { }
            public void AddDNS_Suffix_TableRow(DNS_Suffix_TableRow row) { Rows.Add(row); }
        }

        public class DNS_Suffix_TableRow : DataRow
        {
            internal DNS_Suffix_TableRow(DataRowBuilder builder) : base(builder) { }
            public string dns_suffix { get { return (string)this["dns_suffix"]; } }
            public bool Isdns_suffixNull() { return IsNull("dns_suffix"); }
            /// <summary>
            /// order is read as a short, and rows are not sorted by it here; a caller that needs
            /// the suffixes in order must sort on this value.
            /// </summary>
            public short order { get { return (short)this["order"]; } }
            public bool IsorderNull() { return IsNull("order"); }
        }

        public class Configuration_Static_Route_TableDataTable : TypedTable<Configuration_Static_Route_TableRow>
        {
            public Configuration_Static_Route_TableDataTable() : base("Configuration_Static_Route_Table") { }
            public void AddConfiguration_Static_Route_TableRow(Configuration_Static_Route_TableRow row) { Rows.Add(row); }
        }

        /// <summary>
        /// Route parts such as destination, netmask and gateway are strings; metric, a short, is
        /// the only number.
        /// </summary>
        public class Configuration_Static_Route_TableRow : DataRow
        {
            internal Configuration_Static_Route_TableRow(DataRowBuilder builder) : base(builder) { }
            public string destination { get { return (string)this["destination"]; } }
            public bool IsdestinationNull() { return IsNull("destination"); }
            public string netmask { get { return (string)this["netmask"]; } }
            public bool IsnetmaskNull() { return IsNull("netmask"); }
            public string gateway { get { return (string)this["gateway"]; } }
            public bool IsgatewayNull() { return IsNull("gateway"); }
            public string interface_name { get { return (string)this["interface_name"]; } }
            public bool Isinterface_nameNull() { return IsNull("interface_name"); }
            /// <summary>
            /// metric unboxes to Int16, so a metric cell holding an Int32 such as 10 throws
            /// InvalidCastException.
            /// </summary>
            public short metric { get { return (short)this["metric"]; } }
            public bool IsmetricNull() { return IsNull("metric"); }
            public string flag { get { return (string)this["flag"]; } }
            public bool IsflagNull() { return IsNull("flag"); }
        }

        public class Image_Task_TableDataTable : TypedTable<Image_Task_TableRow>
        {
            public Image_Task_TableDataTable() : base("Image_Task_Table") { }
            public void AddImage_Task_TableRow(Image_Task_TableRow row) { Rows.Add(row); }
        }

        /// <summary>
        /// Mostly strings and bools, plus two ints, source_computer_id and media_size. Each bool
        /// getter throws on DBNull rather than reading false.
        /// </summary>
        public class Image_Task_TableRow : DataRow
        {
            internal Image_Task_TableRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// upload is a bool, so a DBNull cell throws instead of reading as false.
            /// </summary>
            public bool upload { get { return (bool)this["upload"]; } }
            public bool IsuploadNull() { return IsNull("upload"); }
            public string pxe_preboot_option { get { return (string)this["pxe_preboot_option"]; } }
            public bool Ispxe_preboot_optionNull() { return IsNull("pxe_preboot_option"); }
            public string boot_image_cpu_architecture { get { return (string)this["boot_image_cpu_architecture"]; } }
            public bool Isboot_image_cpu_architectureNull() { return IsNull("boot_image_cpu_architecture"); }
            public string image_file { get { return (string)this["image_file"]; } }
            public bool Isimage_fileNull() { return IsNull("image_file"); }
            public bool local_store { get { return (bool)this["local_store"]; } }
            public bool Islocal_storeNull() { return IsNull("local_store"); }
            public string additional_command_line { get { return (string)this["additional_command_line"]; } }
            public bool Isadditional_command_lineNull() { return IsNull("additional_command_line"); }
            public bool standard_answer_file { get { return (bool)this["standard_answer_file"]; } }
            public bool Isstandard_answer_fileNull() { return IsNull("standard_answer_file"); }
            public bool display_mode_text { get { return (bool)this["display_mode_text"]; } }
            public bool Isdisplay_mode_textNull() { return IsNull("display_mode_text"); }
            public string mass_storage_file_path { get { return (string)this["mass_storage_file_path"]; } }
            public bool Ismass_storage_file_pathNull() { return IsNull("mass_storage_file_path"); }
            /// <summary>
            /// use_sysprep is a bool independent of answer_file_path and
            /// additional_command_line_sysprep, and nothing here links them.
            /// </summary>
            public bool use_sysprep { get { return (bool)this["use_sysprep"]; } }
            public bool Isuse_sysprepNull() { return IsNull("use_sysprep"); }
            public string answer_file_path { get { return (string)this["answer_file_path"]; } }
            public bool Isanswer_file_pathNull() { return IsNull("answer_file_path"); }
            /// <summary>
            /// remove_automation_partition and remove_oem_partition are strings, not bools, so
            /// their values are whatever text the row holds.
            /// </summary>
            public string remove_automation_partition { get { return (string)this["remove_automation_partition"]; } }
            public bool Isremove_automation_partitionNull() { return IsNull("remove_automation_partition"); }
            public string remove_oem_partition { get { return (string)this["remove_oem_partition"]; } }
            public bool Isremove_oem_partitionNull() { return IsNull("remove_oem_partition"); }
            public int source_computer_id { get { return (int)this["source_computer_id"]; } }
            public bool Issource_computer_idNull() { return IsNull("source_computer_id"); }
            public bool post_configure { get { return (bool)this["post_configure"]; } }
            public bool Ispost_configureNull() { return IsNull("post_configure"); }
            public string image_description { get { return (string)this["image_description"]; } }
            public bool Isimage_descriptionNull() { return IsNull("image_description"); }
            public string compression { get { return (string)this["compression"]; } }
            public bool IscompressionNull() { return IsNull("compression"); }
            /// <summary>
            /// media_size is an Int32 cell, and the getter applies no unit or scaling.
            /// </summary>
            public int media_size { get { return (int)this["media_size"]; } }
            public bool Ismedia_sizeNull() { return IsNull("media_size"); }
            public bool boot_to_windows { get { return (bool)this["boot_to_windows"]; } }
            public bool Isboot_to_windowsNull() { return IsNull("boot_to_windows"); }
            public string additional_command_line_sysprep { get { return (string)this["additional_command_line_sysprep"]; } }
            public bool Isadditional_command_line_sysprepNull() { return IsNull("additional_command_line_sysprep"); }
        }

        public class Image_Partitions_TableDataTable : TypedTable<Image_Partitions_TableRow>
        {
            public Image_Partitions_TableDataTable() : base("Image_Partitions_Table") { }
            public void AddImage_Partitions_TableRow(Image_Partitions_TableRow row) { Rows.Add(row); }
        }

        public class Image_Partitions_TableRow : DataRow
        {
            /// <summary>
            /// Declares no typed getters, like Configuration_Choice_TableRow, so its columns are
            /// reached only through the indexer.
            /// </summary>
            internal Image_Partitions_TableRow(DataRowBuilder builder) : base(builder) { }
        }

        public class Install_Task_TableDataTable : TypedTable<Install_Task_TableRow>
        {
            public Install_Task_TableDataTable() : base("Install_Task_Table") { }
            public void AddInstall_Task_TableRow(Install_Task_TableRow row) { Rows.Add(row); }
        }

        /// <summary>
        /// Holds two credential pairs, username/password and execute_username/execute_password,
        /// plus package_password, all returned as stored strings.
        /// </summary>
        public class Install_Task_TableRow : DataRow
        {
            internal Install_Task_TableRow(DataRowBuilder builder) : base(builder) { }
            public string install_file { get { return (string)this["install_file"]; } }
            public bool Isinstall_fileNull() { return IsNull("install_file"); }
            public string username { get { return (string)this["username"]; } }
            public bool IsusernameNull() { return IsNull("username"); }
            public string password { get { return (string)this["password"]; } }
            public bool IspasswordNull() { return IsNull("password"); }
            public string additional_command_line { get { return (string)this["additional_command_line"]; } }
            public bool Isadditional_command_lineNull() { return IsNull("additional_command_line"); }
            /// <summary>
            /// all_users is a bool, so a DBNull cell throws on read.
            /// </summary>
            public bool all_users { get { return (bool)this["all_users"]; } }
            public bool Isall_usersNull() { return IsNull("all_users"); }
            public string package_type { get { return (string)this["package_type"]; } }
            public bool Ispackage_typeNull() { return IsNull("package_type"); }
            public bool quiet_mode { get { return (bool)this["quiet_mode"]; } }
            public bool Isquiet_modeNull() { return IsNull("quiet_mode"); }
            public string package_password { get { return (string)this["package_password"]; } }
            public bool Ispackage_passwordNull() { return IsNull("package_password"); }
            /// <summary>
            /// Read as a string, unlike the bool column of the same name in
            /// Copy_File_Task_TableRow; casting this one to bool would throw.
            /// </summary>
            public string windows_agent_to_download { get { return (string)this["windows_agent_to_download"]; } }
            public bool Iswindows_agent_to_downloadNull() { return IsNull("windows_agent_to_download"); }
            public bool download_directory { get { return (bool)this["download_directory"]; } }
            public bool Isdownload_directoryNull() { return IsNull("download_directory"); }
            public bool recurse_directory { get { return (bool)this["recurse_directory"]; } }
            public bool Isrecurse_directoryNull() { return IsNull("recurse_directory"); }
            public string execute_username { get { return (string)this["execute_username"]; } }
            public bool Isexecute_usernameNull() { return IsNull("execute_username"); }
            public string execute_password { get { return (string)this["execute_password"]; } }
            public bool Isexecute_passwordNull() { return IsNull("execute_password"); }
            /// <summary>
            /// svs_action is a string, and svs_action_force is a separate bool read by its own
            /// getter.
            /// </summary>
            public string svs_action { get { return (string)this["svs_action"]; } }
            public bool Issvs_actionNull() { return IsNull("svs_action"); }
            public bool svs_action_force { get { return (bool)this["svs_action_force"]; } }
            public bool Issvs_action_forceNull() { return IsNull("svs_action_force"); }
        }

        public class Capture_PCT_Task_TableDataTable : TypedTable<Capture_PCT_Task_TableRow>
        {
            public Capture_PCT_Task_TableDataTable() : base("Capture_PCT_Task_Table") { }
            public void AddCapture_PCT_Task_TableRow(Capture_PCT_Task_TableRow row) { Rows.Add(row); }
        }

        /// <summary>
        /// Mixes string settings, two bools for domain_users and local_users, and one short, value,
        /// paired with the string column scale.
        /// </summary>
        public class Capture_PCT_Task_TableRow : DataRow
        {
            internal Capture_PCT_Task_TableRow(DataRowBuilder builder) : base(builder) { }
            public string template_file { get { return (string)this["template_file"]; } }
            public bool Istemplate_fileNull() { return IsNull("template_file"); }
            public string folder { get { return (string)this["folder"]; } }
            public bool IsfolderNull() { return IsNull("folder"); }
            public string additional_command_line { get { return (string)this["additional_command_line"]; } }
            public bool Isadditional_command_lineNull() { return IsNull("additional_command_line"); }
            public string username { get { return (string)this["username"]; } }
            public bool IsusernameNull() { return IsNull("username"); }
            public string password { get { return (string)this["password"]; } }
            public bool IspasswordNull() { return IsNull("password"); }
            public string package_password { get { return (string)this["package_password"]; } }
            public bool Ispackage_passwordNull() { return IsNull("package_password"); }
            /// <summary>
            /// domain_users and local_users are separate bools, each needing its own null check
            /// before it is read.
            /// </summary>
            public bool domain_users { get { return (bool)this["domain_users"]; } }
            public bool Isdomain_usersNull() { return IsNull("domain_users"); }
            public bool local_users { get { return (bool)this["local_users"]; } }
            public bool Islocal_usersNull() { return IsNull("local_users"); }
            public string custom_users { get { return (string)this["custom_users"]; } }
            public bool Iscustom_usersNull() { return IsNull("custom_users"); }
            public string custom_groups { get { return (string)this["custom_groups"]; } }
            public bool Iscustom_groupsNull() { return IsNull("custom_groups"); }
            /// <summary>
            /// value unboxes to Int16, so the cell must hold a boxed short. scale is a separate
            /// string column.
            /// </summary>
            public short value { get { return (short)this["value"]; } }
            public bool IsvalueNull() { return IsNull("value"); }
            public string scale { get { return (string)this["scale"]; } }
            public bool IsscaleNull() { return IsNull("scale"); }
            /// <summary>
            /// is_last_accessed is read as a string, not a bool, so its content is whatever text
            /// the row stores.
            /// </summary>
            public string is_last_accessed { get { return (string)this["is_last_accessed"]; } }
            public bool Isis_last_accessedNull() { return IsNull("is_last_accessed"); }
        }

        public class Task_Return_Codes_TableDataTable : TypedTable<Task_Return_Codes_TableRow>
        {
            public Task_Return_Codes_TableDataTable() : base("Task_Return_Codes_Table") { }
            public void AddTask_Return_Codes_TableRow(Task_Return_Codes_TableRow row) { Rows.Add(row); }
        }

        /// <summary>
        /// Each row pairs a string code with an int handler, an int status and a string
        /// user_message.
        /// </summary>
        public class Task_Return_Codes_TableRow : DataRow
        {
            internal Task_Return_Codes_TableRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// code is a string, so a numeric return code is matched as text: a code of 0 must be
            /// compared with "0".
            /// </summary>
            public string code { get { return (string)this["code"]; } }
            public bool IscodeNull() { return IsNull("code"); }
            /// <summary>
            /// handler and status both unbox strictly to Int32, and DBNull in either throws, so
            /// check IshandlerNull and IsstatusNull first.
            /// </summary>
            public int handler { get { return (int)this["handler"]; } }
            public bool IshandlerNull() { return IsNull("handler"); }
            public int status { get { return (int)this["status"]; } }
            public bool IsstatusNull() { return IsNull("status"); }
            public string user_message { get { return (string)this["user_message"]; } }
            public bool Isuser_messageNull() { return IsNull("user_message"); }
        }
    }
}
