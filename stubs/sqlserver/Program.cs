// Stand-in for the deployment database server (SQL Server): listens on 127.0.0.1 and speaks TDS to the code's
// System.Data.SqlClient, with an in-memory SQLite database behind it.
//   SqlServerStandIn serve --port 1433 --user U --password P --schema schema.sql --procedures procedures.sql
//   SqlServerStandIn registry --server 127.0.0.1 --database eXpress --user U --password P
// "registry" writes the settings ExpressDatabase.Initialize reads into Mono's file registry (HKLM), the password
// encrypted the way Security/AESPassword.cs decrypts it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace SqlServerStandIn
{
    static class Program
    {
        public static string User, Password;
        public static readonly string ServerName = Environment.MachineName;

        static int Main(string[] args)
        {
            var o = new Dictionary<string, string>();
            for (int i = 1; i + 1 < args.Length; i += 2) o[args[i].TrimStart('-')] = args[i + 1];
            Func<string, string, string> opt = (k, d) => o.TryGetValue(k, out var v) ? v : d;
            string mode = args.Length > 0 ? args[0] : "serve";
            if (mode == "registry")
            {
                WriteRegistry(opt("server", "127.0.0.1"), opt("database", "eXpress"), opt("user", "express"), opt("password", ""));
                return 0;
            }
            if (mode != "serve") { Console.Error.WriteLine("usage: serve|registry [--option value]..."); return 2; }
            User = opt("user", "express");
            Password = opt("password", "");
            var engine = new Engine(opt("schema", Beside("schema.sql")), opt("procedures", Beside("procedures.sql")));
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(opt("port", "1433")));
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(() => new TdsSession(client, engine).Run()) { IsBackground = true }.Start();
            }
        }

        // A file of this folder (the one holding sqlserver.csproj), found from the build output upwards.
        static string Beside(string name)
        {
            for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, "sqlserver.csproj"))) return Path.Combine(d.FullName, name);
            return name;
        }

        static void WriteRegistry(string server, string database, string user, string password)
        {
            SetValues(@"SOFTWARE\ODBC\ODBC.INI\Brareza eXpress Database", new[] { ("Server", "string", server), ("Database", "string", database) });
            SetValues(@"SOFTWARE\Brareza\Brareza eXpress\Options",
                new[] { ("UseSql", "int", "1"), ("SqlUsername", "string", user), ("SqlPassword", "string", Encrypt(password)) });
        }

        // Mono keeps HKEY_LOCAL_MACHINE in $MONO_REGISTRY_PATH/LocalMachine or /etc/mono/registry/LocalMachine,
        // one folder per key (lower case) with a values.xml; other values already there are kept.
        static void SetValues(string subkey, (string name, string type, string value)[] values)
        {
            string root = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") ?? "/etc/mono/registry";
            string dir = Path.Combine(new[] { root, "LocalMachine" }.Concat(subkey.ToLowerInvariant().Split('\\')).ToArray());
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "values.xml");
            var doc = File.Exists(file) ? XDocument.Load(file) : new XDocument(new XElement("values"));
            foreach (var v in values)
            {
                doc.Root.Elements("value").Where(e => (string)e.Attribute("name") == v.name).Remove();
                doc.Root.Add(new XElement("value", new XAttribute("name", v.name), new XAttribute("type", v.type), v.value));
            }
            using (var w = System.Xml.XmlWriter.Create(file, new System.Xml.XmlWriterSettings { OmitXmlDeclaration = true, Indent = true, Encoding = new UTF8Encoding(false) }))
                doc.Save(w);
        }

        // The encoding AESPassword.Decrypt reads: AES-CBC, all-zero 256-bit key and IV, ASCII text, upper-case hex.
        static string Encrypt(string plain)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = new byte[32];
                aes.IV = new byte[16];
                aes.Mode = CipherMode.CBC;
                byte[] data = Encoding.ASCII.GetBytes(plain);
                return Convert.ToHexString(aes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
