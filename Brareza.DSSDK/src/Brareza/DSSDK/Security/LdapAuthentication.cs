/*
 * Checks Windows credentials and answers user and group questions against a directory, through
 * either the LDAP provider (with optional global catalog lookups) or the WinNT provider. A
 * constructor settles the mode in isLDAP and fills path and dnsdomain. The lookup methods then
 * read isLDAP to pick a provider and, for most queries, build their bind strings from those two
 * fields, so an instance is tied to the domain it was built for. Group data comes back as
 * comma-joined "name:domain" strings or as Hashtables keyed the same way. The two recursive group
 * walks collect into instance tables that outlive a single call, and most failures are caught,
 * logged and left in errorMessage for the ErrorMessage property.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;
using System.Text;
using Brareza.DSSDK.Tools;

namespace Brareza.DSSDK.Security
{
    /// <summary>
    /// One instance serves one domain: the mode and search root are fixed at construction, while
    /// the parent and child group tables keep growing across calls on the same instance.
    /// </summary>
    internal class LdapAuthentication
    {
        /// <summary>
        /// Registry key under which CheckUseGC reads the LookUpGCForMembership value.
        /// </summary>
        const String m_ecRegRoot = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Brareza\\eXpress\\console";

        private String path = "";
        /// <summary>
        /// Holds the DNS name in LDAP mode and the NetBIOS name in WinNT mode; the parameterless
        /// constructor leaves it empty, so bind strings built from it then carry no host.
        /// </summary>
        private String dnsdomain = "";
        /// <summary>
        /// Starts true, and only the constructor that takes a name can switch the instance to the
        /// WinNT provider.
        /// </summary>
        bool isLDAP = true;

        /// <summary>
        /// Used only when an LDAP bind fails in IsAuthenticated; every other error goes through
        /// dmlog1.
        /// </summary>
        Log dmLog = new Log();
        DMLog dmlog1 = DMLog.Instance;
        /// <summary>
        /// Keys and values are both "Group:domain"; GetParentGroup adds to it and treats it as a
        /// visited set, and only GetGroups(String) clears it.
        /// </summary>
        Hashtable htParentGroupDomain = new Hashtable();
        /// <summary>
        /// Same shape as the parent table, filled by GetChildGroup; nothing in this class clears
        /// it, so later walks add to earlier results.
        /// </summary>
        Hashtable htChildGroupDomain = new Hashtable();

        /// <summary>
        /// Message of the most recent caught exception; a later success does not reset it.
        /// </summary>
        protected String errorMessage = "";

        /// <summary>
        /// Binds to RootDSE on whatever server the machine locates by default and takes the forest
        /// root naming context as the search root; dnsdomain stays empty.
        /// </summary>
        public LdapAuthentication()
        {

            DirectoryEntry entry = null;
            if (isLDAP)
            {
                //Connect to root.
                entry = new DirectoryEntry("LDAP://RootDSE");
                try
                {
                    //Get the active directory domain
                    path = "LDAP://" + entry.Properties["rootDomainNamingContext"].Value;

                }
                catch (Exception ex)
                {
                    // On failure the error is recorded rather than thrown, and the empty path
                    // later makes IsAuthenticated bind to the given domain name instead of this
                    // root.
                    errorMessage = ex.Message;
                    dmlog1.LogEvent(DMLogLevel.Error, "DataManager", "LdapAuthentication::LdapAuthentication: " + ex.Message);
                    path = "";
                }
            }

        }


        /// <summary>
        /// Takes a server or domain name; DomainAPIs decides whether it is reached over LDAP or
        /// WinNT and supplies the DNS or NetBIOS form used in every later bind string.
        /// </summary>
        public LdapAuthentication(String path)
        {
            if (path.Trim().Equals(""))
                return;

            DomainAPIs dapi = new DomainAPIs();
            isLDAP = dapi.IsLDAP(path);

            DirectoryEntry entry = null;
            if (isLDAP)
            {
                // The DNS name becomes the host part of the search root, so searches go to that
                // domain rather than to the machine's default.
                dnsdomain = dapi.DnsDomainName(path);
                //Connect to root.
                entry = new DirectoryEntry("LDAP://" + path + "/RootDSE");

                try
                {
                    //Get the active directory domain
                    this.path = "LDAP://" + dnsdomain + "/" + entry.Properties["defaultNamingContext"].Value;

                }
                catch (Exception ex)
                {
                    // The exception is raised before this.path is assigned, so the field keeps its
                    // empty initial value.
                    errorMessage = ex.Message;
                    dmlog1.LogEvent(DMLogLevel.Error, "DataManager", "LdapAuthentication::LdapAuthentication: " + ex.Message);
                    path = "";
                }
            }
            else
            {
                // WinNT mode needs only the NetBIOS domain; no RootDSE is read and nothing here
                // can fail over to an error message.
                dnsdomain = dapi.NetbiosDomainName(path);
                this.path = "WinNT://" + dnsdomain;
            }
        }


        // Authenticate the logged in user in the domain
        // Call this function whenever login is attempted using Brareza Login Wizard
        public bool IsAuthenticated(String domain, String username, String password)
        {
            String pass = domain + "\\" + username;
            String adGuid;

            bool adResult = false;
            if (isLDAP)
            {
                try
                {
                    // A name with no dot is taken as a short domain name and bound through the
                    // instance's root when one exists; a dotted name is bound directly as a DNS
                    // name.
                    if (domain.IndexOf('.') == -1)
                    {
                        DirectoryEntry entry;
                        // Without a stored root the bind goes to the domain by name; with one,
                        // ServerBind is added because the root names a specific server.
                        if (path.Length == 0)
                        {
                            entry = new DirectoryEntry("LDAP://" + domain, pass, password);
                            entry.AuthenticationType = AuthenticationTypes.Secure;
                        }
                        else
                        {
                            entry = new DirectoryEntry(path, pass, password);
                            entry.AuthenticationType = AuthenticationTypes.Secure | AuthenticationTypes.ServerBind;
                        }
                        // Reading NativeGuid forces the actual bind, so wrong credentials surface
                        // here as an exception caught below rather than as a return value.
                        adGuid = entry.NativeGuid;

                        if (adGuid.Length == 0)
                            adResult = false;
                        else
                            adResult = true;
                    }
                    else
                    {
                        adGuid = new DirectoryEntry("LDAP://" + domain, pass, password) { AuthenticationType = AuthenticationTypes.Secure }.NativeGuid;
                        if (adGuid.Length == 0)
                            adResult = false;
                        else
                            adResult = true;
                    }
                }
                catch (Exception ex)
                {
                    dmLog.LogEvent(ex.Message + "DirectoryEntry( LDAP://" + domain + "," + pass + ", password", LogSource.DMLoginWizard);
                    errorMessage = ex.Message;
                    adResult = false;
                }
            }
            else
            {
                // WinNT mode binds to the domain container with the same account; creating the
                // entry does not contact the server.
                DirectoryEntry entry = new DirectoryEntry("WinNT://" + domain, pass, password);

                entry.AuthenticationType = AuthenticationTypes.Secure;

                try
                {
                    // As in the LDAP branch, the bind happens on this read and a refusal lands in
                    // the catch.
                    adGuid = entry.NativeGuid;
                    if (adGuid.Length == 0)
                        adResult = false;
                    else
                        adResult = true;
                }
                catch (Exception ex)
                {
                    errorMessage = ex.Message;
                    dmlog1.LogEvent(DMLogLevel.Error, "DataManager", "LdapAuthentication::IsAuthenticated: " + ex.Message);
                    adResult = false;
                }
            }
            return adResult;
        }

        /// <summary>
        /// Decides whether GetGroups(String) runs a second pass through the global catalog.
        /// </summary>
        bool CheckUseGC()
        {
            Brareza.DSSDK.Tools.Registry reg = new Registry();
            // Convert.ToInt32 turns a null value into 0, so a missing registry value gives false
            // without reaching the catch.
            object objLookUpGCForMembership = reg.GetRegistryValue(m_ecRegRoot, "LookUpGCForMembership");

            try
            {
                int iLookUpGCForMembership = Convert.ToInt32(objLookUpGCForMembership);

                // Any positive number enables the lookup: "1" gives true, while "0" or a negative
                // number gives false; a non-numeric string throws and ends in the catch.
                if (iLookUpGCForMembership > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                dmlog1.LogEvent(DMLogLevel.Error, "DataManager", "LdapAuthentication::CheckUseGC: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns a comma-separated list of the user's groups; in LDAP mode each item reads
        /// "group:dns.domain", in WinNT mode "group:container" as parsed from the member path.
        /// </summary>
        public String GetGroups(String userName)
        {
            if (userName.Trim().Equals(""))
                return "";

            StringBuilder groups = new StringBuilder();

            // Resets the parent table so that a GetParentGroup walk that follows starts empty;
            // this method does not read that table itself.
            htParentGroupDomain.Clear();
            if (isLDAP)
            {
                bool useGC = false;
                // The first pass queries the domain's own LDAP server, whose tokenGroups hold the
                // groups that domain computes for the user.
                Hashtable htGroups1 = GetGroups(userName, dnsdomain, useGC);

                foreach (DictionaryEntry de in htGroups1)
                {
                    groups.Append(de.Key.ToString());
                    groups.Append(",");
                }

                // The optional second pass asks the global catalog and appends only keys the first
                // pass lacked, so with two results {"A:x","B:x"} and {"B:x","C:y"} the output is
                // "A:x,B:x,C:y" in table order.
                if (CheckUseGC())
                {
                    useGC = true;
                    Hashtable htGroups2 = GetGroups(userName, dnsdomain, useGC);
                    foreach (DictionaryEntry de in htGroups2)
                    {
                        if (!htGroups1.Contains(de.Key.ToString()))
                        {
                            groups.Append(de.Key.ToString());
                            groups.Append(",");
                        }
                    }
                }

                // Trimming the trailing comma leaves an empty string when no group was found, for
                // example when the inner lookups failed and returned empty tables.
                return groups.ToString().TrimEnd(new char[] { ',' });
            }
            else
            {
                // WinNT mode binds to the user object and asks ADSI for its Groups collection;
                // this branch has no catch, so failures reach the caller.
                DirectoryEntry oEntry = new DirectoryEntry("WinNT://" + dnsdomain + "/" + userName + ",user");

                Object obj = oEntry.Invoke("Groups", new Object[0]);
                if (obj != null)
                {
                    System.Collections.IEnumerable enumerable = (System.Collections.IEnumerable)obj;
                    foreach (object ob in enumerable)
                    {
                        DirectoryEntry de = new DirectoryEntry(ob);
                        String path = de.Path;
                        path = path.Replace("WinNT://", "");
                        int i = path.LastIndexOf("/");
                        String subpath = path.Substring(0, i);
                        path = path.Replace(subpath + "/", "");
                        groups.Append(path + ":" + subpath);
                        groups.Append(",");
                    }

                    return groups.ToString().TrimEnd(new char[] { ',' });
                }
                else
                    return "";
            }
        }
        /// <summary>
        /// Turns a binary value into the escaped form an LDAP filter needs to match octets: bytes
        /// {0x01, 0x05} become "\01\05", two upper-case hex digits per byte.
        /// </summary>
        String BuildFilterOctetString(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
                sb.AppendFormat("\\{0}", bytes[i].ToString("X2"));
            return sb.ToString();
        }
        /// <summary>
        /// Escapes the filter metacharacters backslash, star, both parentheses and NUL as backslash
        /// plus two hex digits, so "a*(b)" becomes "a\2a\28b\29"; null and empty input is returned
        /// as is.
        /// </summary>
        static String EscapeLdapFilterValue(String value)
        {
            if (String.IsNullOrEmpty(value))
                return value;

            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\5c"); break;
                    case '*': sb.Append("\\2a"); break;
                    case '(': sb.Append("\\28"); break;
                    case ')': sb.Append("\\29"); break;
                    case '\0': sb.Append("\\00"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Returns the index of the first comma in a distinguished name that is not escaped by a
        /// backslash, or -1 when there is none.
        /// </summary>
        private static int IndexOfUnescapedComma(String dn)
        {
            // Starting at index 1 matches the IndexOf(",", 1) calls elsewhere; it gives -1 when
            // the DN has no unescaped comma.
            for (int i = 1; i < dn.Length; i++)
            {
                // A backslash makes the loop skip the next character, so in "CN=Doe\, Ann,OU=x"
                // the comma at index 7 is passed over and 12 is returned.
                if (dn[i] == '\\')
                    i++;
                else if (dn[i] == ',')
                    return i;
            }
            return -1;
        }
        /// <summary>
        /// Removes the backslashes that escape characters in a distinguished name value.
        /// </summary>
        private static String UnescapeDnValue(String value)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                // Each backslash is dropped and the character after it kept verbatim, so "Doe\,
                // Ann" becomes "Doe, Ann"; a lone backslash at the very end is kept.
                if (value[i] == '\\' && i + 1 < value.Length)
                    i++;
                sb.Append(value[i]);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Finds the user in one domain, over LDAP or through the global catalog, and returns every
        /// group in its tokenGroups as "group:dns.domain" keys, each mapped to itself.
        /// </summary>
        Hashtable GetGroups(String userName, String domain, bool useGC)
        {
            Hashtable htGroups = new Hashtable();

            // A blank user or domain returns an empty table without touching the directory.
            if (userName.Trim().Equals("") || domain.Trim().Equals(""))
                return htGroups;

            DomainAPIs dapi = new DomainAPIs();
            String strdnsdomain = "";
            String strDomain = "";
            try
            {
                strdnsdomain = dapi.DnsDomainName(domain);
                // The GC scheme sends the search to a global catalog server, the LDAP scheme to a
                // domain controller of that domain.
                strDomain = (useGC) ? "GC://" + strdnsdomain : "LDAP://" + strdnsdomain;
                DirectoryEntry de = new DirectoryEntry(strDomain);
                DirectorySearcher deSearch = new DirectorySearcher(de);
                // The account name is escaped so characters like star or parentheses match
                // literally instead of altering the filter.
                deSearch.Filter = "(&(sAMAccountType=805306368)(SAMAccountName=" + EscapeLdapFilterValue(userName) + "))";
                SearchResult result = deSearch.FindOne();
                DirectoryEntry entry = result.GetDirectoryEntry();
                // tokenGroups is a constructed attribute that must be requested explicitly; it
                // lists the SIDs of every group the account belongs to, nested ones included.
                entry.RefreshCache(new string[] { "tokenGroups" });
                int grpCount = entry.Properties["tokenGroups"].Count;

                StringBuilder sb = new StringBuilder();
                // All SIDs go into one OR filter, so two groups give
                // "(|(objectSid=\01...)(objectSid=\01...))" and one search returns every group.
                sb.Append("(|");
                foreach (byte[] sidBytes in entry.Properties["tokenGroups"])
                    sb.AppendFormat("(objectSid={0})", BuildFilterOctetString(sidBytes));
                sb.Append(")");

                String rGroupName, rDomainName;
                // The using block disposes the root entry once this second search is done.
                using (de)
                {
                    DirectorySearcher ds = new DirectorySearcher(de, sb.ToString());
                    using (SearchResultCollection r = ds.FindAll())
                    {
                        foreach (SearchResult res in r)
                        {
                            rGroupName = res.Properties["samAccountName"][0].ToString();
                            rDomainName = res.Properties["distinguishedname"][0].ToString();
                            // Everything up to the first ",DC=" is cut and the rest rejoined with
                            // dots: "CN=Admins,CN=Builtin,DC=corp,DC=local" yields "corp.local"
                            // and the key "Admins:corp.local".
                            rDomainName = rDomainName.Substring(rDomainName.IndexOf(",DC=") + 4);
                            rDomainName = rDomainName.Replace(",DC=", ".");
                            // The Contains check keeps Add from throwing when two results produce
                            // the same key.
                            if (!htGroups.Contains(rGroupName + ":" + rDomainName))
                                htGroups.Add(rGroupName + ":" + rDomainName, rGroupName + ":" + rDomainName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the method still returns whatever keys were added before the
                // exception.
                errorMessage = ex.Message;
                dmlog1.LogEvent(DMLogLevel.Error, "DataManager", "LdapAuthentication::GetGroups: " + ex.Message);
            }
            return htGroups;
        }

        // Returns a list of the group's members to the caller
        public String GetADGroupUsers(String groupName)
        {

            try
            {
                // A blank name returns an empty string before any directory access.
                if (groupName.Trim().Equals(""))
                    return "";

                StringBuilder users = new StringBuilder();

                if (isLDAP)
                {
                    // The search starts at the root chosen by the constructor and loads only the
                    // member attribute.
                    DirectoryEntry entry = new DirectoryEntry(path);
                    SearchResult result;


                    DirectorySearcher mySearcher = new DirectorySearcher(entry)
                    {
                        Filter = String.Format("(cn={0})", EscapeLdapFilterValue(groupName)),
                        PropertiesToLoad = { "member" }
                    };

                    result = mySearcher.FindOne();

                    // When no group matches, the empty builder produces an empty string.
                    if (result != null)
                    {
                        int count = 0;
                        string nameOfGroupUser;
                        string DC;
                        string GroupDomainName;


                        if (result.Properties["member"] != null)
                            count = result.Properties["member"].Count;

                        DC = "";
                        DomainAPIs dapi = new DomainAPIs();

                        for (int i = 0; i < count; i++)
                        {
                            // A member value is a DN such as "CN=Ann,OU=Staff,DC=corp,DC=local";
                            // escaped commas inside the name are handled by IndexOfUnescapedComma.
                            nameOfGroupUser = (string)result.Properties["member"][i];

                            int n, mm;
                            n = nameOfGroupUser.IndexOf("=", 1);
                            mm = IndexOfUnescapedComma(nameOfGroupUser);
                            // A member DN without "=" or without a DC part makes the whole method
                            // return null, discarding names already collected.
                            if (-1 == n)
                                return null;

                            // Takes the text between the first '=' and the first unescaped ',', which is the
                            // value of the leading component ("Ann" in the example above).
                            String grSamAccountName = UnescapeDnValue(nameOfGroupUser.Substring(n + 1, mm - n - 1));
                            n = nameOfGroupUser.IndexOf("DC=", 1);

                            if (-1 == n)
                                return null;

                            String temp = nameOfGroupUser;
                            DC = "";
                            n = -1;
                            mm = -1;
                            // Each pass moves temp to the next "DC=" and takes its value: for
                            // "...,DC=corp,DC=local" the first pass adds "corp." and the second
                            // "local", giving "corp.local"; searching from index 1 skips the "DC="
                            // temp already starts with.
                            while ((n = temp.IndexOf("DC=", 1)) >= 1)
                            {
                                if (-1 == n)
                                    return null;

                                temp = temp.Substring(n);
                                n = temp.IndexOf("=", 1);
                                mm = temp.IndexOf(",", 1);

                                if (mm != -1)
                                {
                                    DC += temp.Substring(n + 1, mm - n - 1);
                                    DC += ".";
                                }
                                else
                                {
                                    DC += temp.Substring(n + 1);
                                }
                            }//while n

                            // The member's own domain, not the group's, is used to reach the
                            // server that holds the member object.
                            GroupDomainName = dapi.DnsDomainName(DC);
                            dapi.NetbiosDomainName(DC);

                            DirectoryEntry entry1 = new DirectoryEntry("LDAP://" + GroupDomainName + "/RootDSE");

                            //Get the active directory domain
                            String path1 = "LDAP://" + GroupDomainName + "/" + entry1.Properties["defaultNamingContext"].Value;
                            // NativeGuid forces the bind to that domain's RootDSE, and an empty
                            // GUID aborts the whole result with null.
                            String adGuid = entry1.NativeGuid;

                            if (adGuid.Length == 0)
                                return null;

                            // The member is searched by its cn in its own domain and replaced by
                            // its SAMAccountName; if no entry matches, the read below throws and
                            // the catch returns an empty string.
                            DirectoryEntry entry2 = new DirectoryEntry(path1);
                            DirectorySearcher ds = new DirectorySearcher(entry2);
                            ds.Filter = "(cn=" + EscapeLdapFilterValue(grSamAccountName) + ")";
                            ds.PropertiesToLoad.Add("SAMAccountName");
                            SearchResult sr = ds.FindOne();
                            grSamAccountName = (String)sr.Properties["SAMAccountName"][0];

                            users.Append(grSamAccountName + ":" + DC);

                            // The comma goes only between entries, so no trimming is needed
                            // afterwards.
                            if (i != count - 1)
                                users.Append(",");

                        }//for i

                    }//if result
                }
                else//isLDAP
                {
                    // WinNT mode lists members through ADSI and builds "name:container" items
                    // exactly as GetGroups(String) does for groups.
                    DirectoryEntry oEntry = new DirectoryEntry("WinNT://" + dnsdomain + "/" + groupName + ",group");
                    Object obj = oEntry.Invoke("Members", new Object[0]);
                    System.Collections.IEnumerable enumerable = (System.Collections.IEnumerable)obj;
                    foreach (object ob in enumerable)
                    {
                        DirectoryEntry de = new DirectoryEntry(ob);
                        String path = de.Path;
                        path = path.Replace("WinNT://", "");
                        int i = path.LastIndexOf("/");
                        String subpath = path.Substring(0, i);
                        path = path.Replace(subpath + "/", "");
                        users.Append(path + ":" + subpath);
                        users.Append(",");
                    }
                    // Drops the trailing comma; with no members the builder is empty, Remove
                    // throws, and the catch below returns an empty string after logging.
                    users.Remove(users.Length - 1, 1);
                }

                return users.ToString();
            }
            catch (Exception ex)
            {
                // Unlike the other handlers this one logs but leaves errorMessage unchanged.
                dmlog1.LogEvent(DMLogLevel.Error, "DataManager", "LdapAuthentication::GetADGroupUsers" + ex.Message);
            }
            return "";
        }

        //Checks the Local/Domain if user exists
        //Call this in DM Login Function BEFORE calling IsAuthenticated
        public bool IsValidLDAPUser(String username)
        {
            try
            {
                String adGuid;

                DirectoryEntry entry = null;

                if (isLDAP)
                {
                    // Binding to the domain's RootDSE first confirms the server answers; an empty
                    // GUID rejects the user before any search.
                    DirectoryEntry entry1 = new DirectoryEntry("LDAP://" + dnsdomain + "/RootDSE");

                    adGuid = entry1.NativeGuid;

                    if (adGuid.Length == 0)
                        return false;


                    // The account is looked up by SAMAccountName under the constructor's root; a
                    // missing account surfaces through the catch below as false.
                    DirectoryEntry entry2 = new DirectoryEntry(path);

                    DirectorySearcher mySearcher = new DirectorySearcher(entry2)
                    {
                        Filter = "(SAMAccountName=" + EscapeLdapFilterValue(username) + ")"
                    };

                    SearchResult result = mySearcher.FindOne();

                    if (result.Properties["logoncount"] != null)//If user profile is there then only
                    {
                        if (result != null)
                            return true;
                        else
                            return false;
                    }//if
                    else
                        return false;
                }
                else
                {
                    // In WinNT mode the user object is bound by name, and reading its properties
                    // fails for an unknown account, which the catch turns into false.
                    entry = new DirectoryEntry("WinNT://" + dnsdomain + "/" + username + ",user");

                    if (entry.Properties["objectSid"] != null)//If user profile is there then only
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                dmlog1.LogEvent(DMLogLevel.Error, "DataManager", "LdapAuthentication::IsValidLDAPUser: " + ex.Message);
            }
            // Reached only after an exception, so a failed lookup always reports the user as not
            // found.
            return false;
        }


        //Checks the Local/Domain if Group exists
        //Call this in DM Login Function after calling IsValidLDAPUser if UserType is selected as Group
        public bool IsValidLDAPGroup(String groupname)
        {
            try
            {
                String adGuid;
                DirectoryEntry entry = null;
                if (isLDAP)
                {
                    // Same reachability check as IsValidLDAPUser before the group search.
                    DirectoryEntry entry1 = new DirectoryEntry("LDAP://" + dnsdomain + "/RootDSE");
                    adGuid = entry1.NativeGuid;
                    if (adGuid.Length == 0)
                        return false;

                    DirectoryEntry entry2 = new DirectoryEntry(path);
                    DirectorySearcher mySearcher = new DirectorySearcher(entry2)
                    {
                        Filter = "(cn=" + EscapeLdapFilterValue(groupname) + ")"
                    };
                    SearchResult result = mySearcher.FindOne();
                    // A match counts as a group only when it carries no logoncount values, which
                    // separates it from entries that record logons.
                    if (result != null && result.Properties["logoncount"].Count == 0)//If group profile is there then only
                    {
                        if (result != null)
                            return true;
                        else
                            return false;
                    }//if
                    else
                        return false;
                }
                else
                {
                    // WinNT mode binds the group object by name; an unknown group throws and the
                    // catch returns false.
                    entry = new DirectoryEntry("WinNT://" + dnsdomain + "/" + groupname + ",group");
                    if (entry.Properties["objectSid"] != null)//If group profile is there then only
                        return true;
                    else
                        return false;
                }

            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                dmlog1.LogEvent(DMLogLevel.Error, "DataManager", "LdapAuthentication::ISValidLDAPGroup: " + ex.Message);
                return false;
            }
        }


        /* **********************************************************************
       ****************PROPERTIES ***********************************************
        ************************************************************************/

        public String ErrorMessage
        {
            // Reflects the last error from any method on this instance, not necessarily the latest
            // call.
            get { return errorMessage; }
        }

        public String GetFullUserName(string loggedOnUserName, string loggedOnUserDomain)
        {
            try
            {

                if (isLDAP)
                {
                    // The searcher is rooted at the constructor's path string and matches on the
                    // escaped account name.
                    DirectorySearcher deSearch = new DirectorySearcher(path);
                    if (deSearch != null)
                    {
                        deSearch.Filter = "(samaccountname=" + EscapeLdapFilterValue(loggedOnUserName) + ")";
                        SearchResult results = deSearch.FindOne();

                        if (results != null)
                        {
                            string fullName = (string)results.Properties["displayname"][0];
                            return fullName;
                        }
                    }
                    return loggedOnUserDomain + "\\" + loggedOnUserName;
                }
                else
                {
                    // In WinNT mode the user object's FullName property supplies the name, and the
                    // loggedOnUserDomain argument is not used.
                    DirectoryEntry entry = new DirectoryEntry("WinNT://" + dnsdomain + "/" + loggedOnUserName + ",user");

                    if (entry.Properties["FullName"] != null)
                        return entry.Properties["FullName"].Value.ToString();
                    else
                        return "";
                }
            }//try
            catch (Exception)
            {
                return loggedOnUserDomain + "\\" + loggedOnUserName;
            }

        }//fun

        /// <summary>
        /// Returns a table with the keys "displayname" and "userprincipalname"; an unmatched LDAP
        /// account or an early failure leaves it empty or partly filled.
        /// </summary>
        public Hashtable GetUserDetails(String userName, string userDomain)
        {
            Hashtable htuserProps = new Hashtable();
            try
            {
                if (isLDAP)
                {
                    DirectorySearcher deSearch = new DirectorySearcher(path);
                    if (deSearch != null)
                    {
                        deSearch.Filter = "(samaccountname=" + EscapeLdapFilterValue(userName) + ")";
                        SearchResult results = deSearch.FindOne();

                        if (results != null)
                        {
                            // When displayname is empty the account name stands in, so a matched
                            // account always gets a display value.
                            if (results.Properties["displayname"].Count > 0)
                                htuserProps.Add("displayname", (string)results.Properties["displayname"][0]);
                            else
                                htuserProps.Add("displayname", (string)results.Properties["samaccountname"][0]);

                            if (results.Properties["userprincipalname"] != null)
                                htuserProps.Add("userprincipalname", (string)results.Properties["userprincipalname"][0]);
                            else
                                htuserProps.Add("userprincipalname", "");
                        }
                    }
                }
                else
                {
                    // WinNT mode has no principal name, so that key is always stored as an empty
                    // string.
                    DirectoryEntry entry = new DirectoryEntry("WinNT://" + dnsdomain + "/" + userName + ",user");

                    if (entry.Properties["FullName"] != null)
                        htuserProps.Add("displayname", entry.Properties["FullName"].Value.ToString());
                    else
                        htuserProps.Add("displayname", "");

                    htuserProps.Add("userprincipalname", "");
                }
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                dmlog1.LogEvent(DMLogLevel.Error, "DataManager", "LdapAuthentication::GetUserGUID: " + ex.Message);
            }
            return htuserProps;
        }

        /// <summary>
        /// Walks up the nesting chain from ChildGroup through memberof, adding every ancestor as
        /// "Group:domain" to htParentGroupDomain and recursing into each new one; outside LDAP mode
        /// it returns the table untouched.
        /// </summary>
        public Hashtable GetParentGroup(String ChildGroup, String ChildDomain, bool useGC)
        {
            try
            {
                if (isLDAP)
                {
                    DomainAPIs dapi = new DomainAPIs();
                    // These locals shadow the dnsdomain and path fields, so the walk follows the
                    // domain given for each group rather than the constructor's domain.
                    String dnsdomain = dapi.DnsDomainName(ChildDomain);
                    String path;

                    if (useGC)
                    {
                        // The global catalog root covers the whole forest, so parent groups in
                        // other domains can be found.
                        DirectoryEntry entry11 = new DirectoryEntry("GC://RootDSE");
                        path = "GC://" + entry11.Properties["defaultNamingContext"].Value;
                    }
                    else
                    {
                        DirectoryEntry entry1 = new DirectoryEntry("LDAP://" + dnsdomain + "/RootDSE");
                        path = "LDAP://" + dnsdomain + "/" + entry1.Properties["defaultNamingContext"].Value;
                    }

                    DirectoryEntry entry2 = new DirectoryEntry(path);

                    DirectorySearcher mySearcher = new DirectorySearcher(entry2)
                    {
                        Filter = String.Format("(cn={0})", EscapeLdapFilterValue(ChildGroup)),
                    };

                    SearchResult result = mySearcher.FindOne();
                    mySearcher.PropertiesToLoad.Add("memberof");
                    if (result.Properties["memberof"] != null)
                    {
                        int count = result.Properties["memberof"].Count;
                        string nameOfGroup, DC = "", GroupName = "";
                        for (int i = 0; i < count; i++)
                        {
                            // A memberof value such as "CN=Admins,OU=Groups,DC=corp,DC=local"
                            // gives GroupName "Admins" from the text between the first "=" and
                            // first comma, and DC "corp.local" from the loop below.
                            nameOfGroup = (string)result.Properties["memberof"][i];

                            int n, mm;
                            n = nameOfGroup.IndexOf("=", 1);
                            mm = nameOfGroup.IndexOf(",", 1);
                            if (-1 != n)
                            {
                                GroupName = nameOfGroup.Substring(n + 1, mm - n - 1);
                                n = nameOfGroup.IndexOf("DC=", 1);
                                if (-1 != n)
                                {
                                    String temp = nameOfGroup;
                                    DC = "";
                                    n = -1;
                                    mm = -1;
                                    while ((n = temp.IndexOf("DC=", 1)) >= 1)
                                    {
                                        if (-1 != n)
                                        {


                                            temp = temp.Substring(n);
                                            n = temp.IndexOf("=", 1);
                                            mm = temp.IndexOf(",", 1);

                                            if (mm != -1)
                                            {
                                                DC += temp.Substring(n + 1, mm - n - 1);
                                                DC += ".";
                                            }
                                            else
                                            {
                                                DC += temp.Substring(n + 1);
                                            }
                                        }
                                    }//while
                                    // The visited check stops the recursion on groups already
                                    // seen, including cycles; the recursive call's return value is
                                    // ignored because results land in the shared table.
                                    if (!htParentGroupDomain.Contains(GroupName + ":" + DC))
                                    {
                                        htParentGroupDomain.Add(GroupName + ":" + DC, GroupName + ":" + DC);
                                        GetParentGroup(GroupName, DC, useGC);
                                    }
                                }//if
                            }//if 
                        }//for
                    }//if result 
                }//if
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                dmlog1.LogEvent(DMLogLevel.Error, "DataManager", "LdapAuthentication::GetParentGroup: " + ex.Message);
            }
            // The returned table also holds entries from earlier walks on this instance unless
            // GetGroups(String) cleared it in between.
            return htParentGroupDomain;
        }




        /// <summary>
        /// Walks down from ParentGroup through member, adding every member DN, user or group, as
        /// "Name:domain" and recursing into each new one.
        /// </summary>
        public Hashtable GetChildGroup(String ParentGroup, String ParentDomain)
        {
            try
            {
                if (isLDAP)
                {
                    DomainAPIs dapi = new DomainAPIs();
                    String dnsdomain = dapi.DnsDomainName(ParentDomain);
                    DirectoryEntry entry1 = new DirectoryEntry("LDAP://" + dnsdomain + "/RootDSE");
                    String path = "LDAP://" + dnsdomain + "/" + entry1.Properties["defaultNamingContext"].Value;

                    DirectoryEntry entry2 = new DirectoryEntry(path);

                    DirectorySearcher mySearcher = new DirectorySearcher(entry2)
                    {
                        Filter = String.Format("(cn={0})", EscapeLdapFilterValue(ParentGroup)),
                    };

                    SearchResult result = mySearcher.FindOne();
                    mySearcher.PropertiesToLoad.Add("member");
                    if (result.Properties["member"] != null)
                    {
                        int count = result.Properties["member"].Count;
                        string nameOfGroup, DC = "", GroupName = "";
                        for (int i = 0; i < count; i++)
                        {
                            nameOfGroup = (string)result.Properties["member"][i];

                            int n, mm;
                            n = nameOfGroup.IndexOf("=", 1);
                            mm = nameOfGroup.IndexOf(",", 1);
                            // A member DN without "=" or a DC part ends the whole walk at that
                            // point and returns the table as it stands.
                            if (-1 == n)
                                return htChildGroupDomain;

                            GroupName = nameOfGroup.Substring(n + 1, mm - n - 1);
                            n = nameOfGroup.IndexOf("DC=", 1);
                            if (-1 == n)
                                return htChildGroupDomain;

                            String temp = nameOfGroup;
                            DC = "";
                            n = -1;
                            mm = -1;
                            while ((n = temp.IndexOf("DC=", 1)) >= 1)
                            {
                                if (-1 == n)
                                    return htChildGroupDomain;

                                temp = temp.Substring(n);
                                n = temp.IndexOf("=", 1);
                                mm = temp.IndexOf(",", 1);

                                if (mm != -1)
                                {
                                    DC += temp.Substring(n + 1, mm - n - 1);
                                    DC += ".";
                                }
                                else
                                {
                                    DC += temp.Substring(n + 1);
                                }
                            }//while
                            // As in GetParentGroup, the table doubles as a visited set, so each
                            // name is expanded once per instance, even across separate calls.
                            if (!htChildGroupDomain.Contains(GroupName + ":" + DC))
                            {
                                htChildGroupDomain.Add(GroupName + ":" + DC, GroupName + ":" + DC);
                                GetChildGroup(GroupName, DC);
                            }
                        }//for
                    }//if result 
                }//if
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                dmlog1.LogEvent(DMLogLevel.Error, "DataManager", "LdapAuthentication::GetChildGroup: " + ex.Message);
            }
            return htChildGroupDomain;
        }


        // Returns a list of the group's members to the caller
        public String GetADGroupUsers(String groupName, String groupDomain)
        {
            // Works like GetADGroupUsers(String) but reaches the group through groupDomain instead
            // of the constructor's root.
            try
            {
                if (groupName.Trim().Equals(""))
                    return "";

                StringBuilder users = new StringBuilder();
                DomainAPIs dapi = new DomainAPIs();

                if (isLDAP)
                {
                    // The group's domain is resolved to a DNS name and its defaultNamingContext
                    // read to form the search root.
                    String dnsdomain = dapi.DnsDomainName(groupDomain);
                    DirectoryEntry entry1 = new DirectoryEntry("LDAP://" + dnsdomain + "/RootDSE");
                    String path;
                    path = "LDAP://" + dnsdomain + "/" + entry1.Properties["defaultNamingContext"].Value;


                    DirectoryEntry entry2 = new DirectoryEntry(path);

                    SearchResult result = new DirectorySearcher(entry2)
                    {
                        Filter = String.Format("(cn={0})", EscapeLdapFilterValue(groupName)),
                        PropertiesToLoad = { "member" }
                    }.FindOne();

                    if (result != null)
                    {
                        int count = 0;
                        // DC starts as groupDomain but is rebuilt from each member's DN, so each
                        // item carries the member's own domain.
                        string nameOfGroupUser, DC = groupDomain, GroupDomainName;

                        if (result.Properties["member"] != null)
                            count = result.Properties["member"].Count;

                        for (int i = 0; i < count; i++)
                        {
                            nameOfGroupUser = (string)result.Properties["member"][i];

                            int n, mm;
                            n = nameOfGroupUser.IndexOf("=", 1);
                            mm = IndexOfUnescapedComma(nameOfGroupUser);
                            if (-1 == n)
                                return null;

                            String grSamAccountName = UnescapeDnValue(nameOfGroupUser.Substring(n + 1, mm - n - 1));
                            n = nameOfGroupUser.IndexOf("DC=", 1);

                            if (-1 == n)
                                return null;

                            String temp = nameOfGroupUser;
                            DC = "";
                            n = -1;
                            mm = -1;
                            while ((n = temp.IndexOf("DC=", 1)) >= 1)
                            {
                                if (-1 == n)
                                    return null;

                                temp = temp.Substring(n);
                                n = temp.IndexOf("=", 1);
                                mm = temp.IndexOf(",", 1);

                                if (mm != -1)
                                {
                                    DC += temp.Substring(n + 1, mm - n - 1);
                                    DC += ".";
                                }
                                else
                                {
                                    DC += temp.Substring(n + 1);
                                }
                            }//while n

                            GroupDomainName = dapi.DnsDomainName(DC);
                            dapi.NetbiosDomainName(DC);

                            DirectoryEntry entry = new DirectoryEntry("LDAP://" + GroupDomainName + "/RootDSE");

                            //Get the active directory domain
                            String path1 = "LDAP://" + GroupDomainName + "/" + entry.Properties["defaultNamingContext"].Value;
                            String adGuid = entry.NativeGuid;

                            if (adGuid.Length == 0)
                                return null;

                            DirectoryEntry entry3 = new DirectoryEntry(path1);
                            DirectorySearcher ds = new DirectorySearcher(entry3);
                            ds.Filter = "(cn=" + EscapeLdapFilterValue(grSamAccountName) + ")";
                            ds.PropertiesToLoad.Add("SAMAccountName");
                            SearchResult sr = ds.FindOne();
                            grSamAccountName = (String)sr.Properties["SAMAccountName"][0];

                            users.Append(grSamAccountName + ":" + DC);

                            if (i != count - 1)
                                users.Append(",");

                        }//for i

                    }//if result
                }//if
                else//if !isLDAP
                {
                    // In WinNT mode the NetBIOS form of groupDomain names the container that holds
                    // the group.
                    String netbiosdomain = dapi.NetbiosDomainName(groupDomain);
                    DirectoryEntry oEntry = new DirectoryEntry("WinNT://" + netbiosdomain + "/" + groupName + ",group");
                    Object obj = oEntry.Invoke("Members", new Object[0]);
                    System.Collections.IEnumerable enumerable = (System.Collections.IEnumerable)obj;
                    foreach (object ob in enumerable)
                    {
                        DirectoryEntry de = new DirectoryEntry(ob);
                        String path = de.Path;
                        path = path.Replace("WinNT://", "");
                        int i = path.LastIndexOf("/");
                        String subpath = path.Substring(0, i);
                        path = path.Replace(subpath + "/", "");
                        users.Append(path + ":" + subpath);
                        users.Append(",");
                    }
                    // As in the single-argument overload, an empty member list makes Remove throw
                    // and the method returns an empty string.
                    users.Remove(users.Length - 1, 1);
                }//else

                return users.ToString();
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                dmlog1.LogEvent(DMLogLevel.Error, "DataManager", "LdapAuthentication::GetADGroupUsers: " + ex.Message);
            }
            return "";
        }

    }//class
}
