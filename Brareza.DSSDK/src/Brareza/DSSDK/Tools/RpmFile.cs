/*
 * Lists the .rpm files in a folder under an install path read from the registry, returning one
 * table keyed by file name with each file's creation date as a short date string.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Resources;

namespace Brareza.DSSDK.Tools {
	public class RpmFile {

		private ResourceManager resources = new ResourceManager("Brareza.DSSDK.DataManager", Assembly.GetExecutingAssembly());

		public RpmFile() {
		}

		public DataSet GetRpmFiles() {
			DataSet dataSet = new DataSet("Deployment Agent (for Linux)");
			DataTable table = dataSet.Tables.Add("RPM File");
			table.Columns.Add("filename", System.Type.GetType("System.String"));
			table.Columns["filename"].Unique = true;
			table.Columns.Add("date", System.Type.GetType("System.String"));
			DataColumn[] parentCols = { table.Columns["filename"] };
			table.PrimaryKey = parentCols;

			Registry registry = new Registry();

			string key = resources.GetString("DeploymentServerPathKey");
			string value = resources.GetString("DeploymentServerPathValue");
			string rpmPath = (string)registry.GetRegistryValue(key, value);

			// The folder name is appended with no separator added, so the resource strings must
			// supply it.
			rpmPath = rpmPath + resources.GetString("WebConsoleFolder");

			DirectoryInfo rpmFolder = new DirectoryInfo(rpmPath);
			FileInfo[] rpmFiles = rpmFolder.GetFiles("*.rpm");
			foreach(FileInfo rpmFile in rpmFiles) {
				// ToShortDateString follows the current culture, so the date text differs between
				// locales.
				object[] row = new object[] {rpmFile.Name, rpmFile.CreationTime.ToShortDateString()};
				table.Rows.Add(row);
			}
			return dataSet;
		}
	}
}
