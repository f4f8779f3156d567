/*
 * Registers the web services as an IIS virtual directory through the installer framework. Install
 * stores the chosen directory name in the saved state. Commit reads it back, replaces any
 * directory of that name under the site root, and sets its path and options. Uninstall removes it
 * again. The saved state is the only link between these phases.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.DirectoryServices;

namespace Brareza.QUAMELIO.DS.Web
{
	[RunInstaller(true)]
	public class WebInstaller : Installer
	{
		/// <summary>
		/// Default virtual directory name, used when no VDirName installer parameter is given or
		/// none was saved.
		/// </summary>
		public const string VDirName = "Brareza.QUAMELIO.DS";

		public WebInstaller()
		{
		}

		public override void Install(IDictionary stateSaver)
		{
			base.Install(stateSaver);

			// Saving the name lets Commit and Uninstall act on the same directory the install
			// chose.
			if (this.Context.Parameters.ContainsKey("VDirName"))
				stateSaver["VDirName"] = this.Context.Parameters["VDirName"];
			else
				stateSaver["VDirName"] = VDirName;
		}

		public override void Commit(IDictionary savedState)
		{
			base.Commit(savedState);

			String path = this.Context.Parameters["BaseDir"];
			// Without BaseDir, the content path is the parent of the folder holding this assembly,
			// so a DLL in C:\Site\bin gives C:\Site.
			if (path == null)
				// get the dll path, parent of bindir is the project root
				path = Directory.GetParent(Path.GetDirectoryName(typeof (WebInstaller).Assembly.Location)).FullName;

			string virtualDirName = (string) savedState["VDirName"];
			DirectoryEntry rootEntry = new DirectoryEntry("IIS://localhost/W3SVC/1/ROOT");

			DirectoryEntry entry;
			// Any existing directory of the same name is removed first so that Add does not
			// collide with it; a missing one is ignored.
			try
			{
				entry = rootEntry.Children.Find(virtualDirName, "IIsWebVirtualDir");
				rootEntry.Children.Remove(entry);
				entry.Dispose();
			}
			catch (DirectoryNotFoundException)
			{
				entry = null;
			}

			entry = rootEntry.Children.Add(virtualDirName, "IIsWebVirtualDir");
			entry.CommitChanges();
			rootEntry.CommitChanges();
			
			int intFlags;

			intFlags = (int) (entry.Properties["AuthFlags"].Value);
			// Clears only the lowest bit and keeps the others, so 5 becomes 4.
			intFlags = intFlags & (~1);
			
			entry.Properties["AuthFlags"].Value = intFlags;

			entry.Properties["KeyType"].Value = "IIsWebVirtualDir";
			entry.Properties["AppFriendlyName"][0] = "RemoteBuild";

			entry.Properties["Path"].Value = path;

			entry.Properties["AccessScript"][0] = true;

			entry.Properties["EnableDirBrowsing"][0] = false;

			entry.Properties["DefaultDoc"][0] = "Default.aspx";

			// The property changes are stored by this commit, before the application is created.
			entry.CommitChanges();

			entry.Invoke("AppCreate2", 2);
		}

		public override void Uninstall(IDictionary savedState)
		{
			base.Uninstall(savedState);

			string virtualDirName;
			// Falls back to the default name when no saved name is available.
			if ((savedState == null) || !savedState.Contains("VDirName"))
				virtualDirName = VDirName;
			else
				virtualDirName = (string) savedState["VDirName"];

			DirectoryEntry rootEntry = new DirectoryEntry("IIS://localhost/W3SVC/1/ROOT");
			try
			{
				DirectoryEntry entry = rootEntry.Children.Find(virtualDirName, "IIsWebVirtualDir");
				rootEntry.Children.Remove(entry);
				entry.Dispose();
			}
			catch (DirectoryNotFoundException)
			{
			}
		}
	}
}
