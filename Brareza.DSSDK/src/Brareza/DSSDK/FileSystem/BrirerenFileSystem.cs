/*
 * Wraps DirectoryInfo and FileInfo in RemotedObject subclasses so directory listings and file text
 * can be handed out through the SDK's remoting base. Both constructors are internal, so instances
 * come only from inside the assembly. GetDirectories and GetFiles wrap each child by its full
 * path, creating a fresh System.IO object per entry. Directory properties report DirectoryInfo's
 * cached state until Refresh. FullName may turn a drive path into UNC form depending on a registry
 * setting, and a file's reader is held between OpenText and CloseText.
 */
using System;
using System.Collections;
using System.IO;
using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Security;
using Brareza.DSSDK.Tools;

namespace Brareza.DSSDK.FileSystem {
//  ===================================================================

public class BrirerenDirectoryInfo : RemotedObject {
    private DirectoryInfo dirInfo = null;

    internal BrirerenDirectoryInfo( string path ) {
        dirInfo = new DirectoryInfo( path );
    }

    #region Properties
    public FileAttributes Attributes {
      get {
        return dirInfo.Attributes;
      }
    }

    public DateTime CreationTime {
      get {
        return dirInfo.CreationTime;
      }
    }

    public DateTime CreationTimeUtc {
      get {
        return dirInfo.CreationTimeUtc;
      }
    }

    public bool Exists {
      get {
        return dirInfo.Exists;
      }
    }

    public string Extension {
      get {
        return dirInfo.Extension;
      }
    }

    /// <summary>
    /// Reads DataStorePath on every call; if that setting contains a colon, this directory's full
    /// name is converted with ShareCollection.PathToUnc, otherwise the local full name is returned
    /// unchanged. The choice depends on the registry value, not on this directory's own path.
    /// </summary>
    public string FullName {
      get {
        Registry registry = new Registry();
        string path = registry.GetRegistryValue( @"HKEY_LOCAL_MACHINE\SOFTWARE\Brareza\Brareza eXpress", "DataStorePath" ).ToString( );
        if(path.IndexOf( ":" ) > -1) {
            return ShareCollection.PathToUnc( dirInfo.FullName );
        }
        else
        {
            return dirInfo.FullName;
        }
      }
    }

    public DateTime LastAccessTime {
      get {
        return dirInfo.LastAccessTime;
      }
    }

    public DateTime LastAccessTimeUtc {
      get {
        return dirInfo.LastAccessTimeUtc;
      }
    }

    public DateTime LastWriteTime {
      get {
        return dirInfo.LastWriteTime;
      }
    }

    public DateTime LastWriteTimeUtc {
      get {
        return dirInfo.LastWriteTimeUtc;
      }
    }

    public string Name {
      get {
        return dirInfo.Name;
      }
    }

    public BrirerenDirectoryInfo Parent {
      get {
        // DirectoryInfo.Parent is null for a root directory, so reading Parent there throws
        // NullReferenceException; each read builds a new wrapper.
        return new BrirerenDirectoryInfo( dirInfo.Parent.FullName );
      }
    }

    public BrirerenDirectoryInfo Root {
      get {
        return new BrirerenDirectoryInfo( dirInfo.Root.FullName );
      }
    }
    #endregion

    public BrirerenDirectoryInfo[] GetDirectories() {
      // Throws DirectoryNotFoundException when the directory does not exist.
      DirectoryInfo[] subDirs = dirInfo.GetDirectories();

      ArrayList brirerenSubDirs = new ArrayList();
      foreach( DirectoryInfo subDir in subDirs ) {
          brirerenSubDirs.Add( new BrirerenDirectoryInfo( subDir.FullName ) );
      }

      // returns an array of right data type
      BrirerenDirectoryInfo[] brirerenSubDirs2 = new BrirerenDirectoryInfo[brirerenSubDirs.Count];
      // ArrayList.ToArray yields object[]; Array.Copy casts each element into the typed array
      // sized to the list count.
      Array.Copy( brirerenSubDirs.ToArray( ), brirerenSubDirs2, brirerenSubDirs2.Length );
      return brirerenSubDirs2;
    }

    public BrirerenFileInfo[] GetFiles() {
      FileInfo[] fInfos = dirInfo.GetFiles( );

      ArrayList brirerenFiles = new ArrayList();
      foreach( FileInfo fInfo in fInfos ) {
        brirerenFiles.Add( new BrirerenFileInfo( fInfo.FullName ) );
      }

      BrirerenFileInfo[] brirerenFInfos = new BrirerenFileInfo[brirerenFiles.Count];
      Array.Copy( brirerenFiles.ToArray( ), brirerenFInfos, brirerenFInfos.Length );
      return brirerenFInfos;
    }

    public BrirerenFileInfo[] GetFiles(string searchPattern) {
      // The pattern follows the file system's wildcard rules, e.g. "*.txt" for text files only.
      FileInfo[] fInfos = dirInfo.GetFiles(searchPattern);

      ArrayList brirerenFiles = new ArrayList();
      foreach( FileInfo fInfo in fInfos ) {
        brirerenFiles.Add( new BrirerenFileInfo( fInfo.FullName ) );
      }

      BrirerenFileInfo[] brirerenFInfos = new BrirerenFileInfo[brirerenFiles.Count];
      Array.Copy( brirerenFiles.ToArray( ), brirerenFInfos, brirerenFInfos.Length );
      return brirerenFInfos;
    }


    /// <summary>
    /// Reloads the attributes and times that the properties above otherwise report from
    /// DirectoryInfo's cached state.
    /// </summary>
    public void Refresh() {
      dirInfo.Refresh( );
    }
}
//  ===================================================================

public class BrirerenFileInfo : RemotedObject {
  private FileInfo fileInfo = null;
  /// <summary>
  /// Holds the reader last returned by OpenText so CloseText and the finalizer can close it.
  /// </summary>
  private StreamReader reader = null;

  internal BrirerenFileInfo(string path) {
    fileInfo = new FileInfo( path );
  }

  /// <summary>
  /// Must follow OpenText: with no open reader the field is null and Close throws
  /// NullReferenceException; clearing it afterwards stops the finalizer closing it again.
  /// </summary>
  public void CloseText() {
    reader.Close();
    reader = null;
  }

  #region Properties

  public string Extension {
    get {
      return fileInfo.Extension;
    }
  }

  public string FullName {
    get {
      return fileInfo.FullName;
    }
  }

  public string Name {
    get {
      return fileInfo.Name;
    }
  }

  public long Length {
    get {
      return fileInfo.Length;
    }
  }

  public DateTime LastWriteTimeUtc {
    get {
      return fileInfo.LastWriteTimeUtc;
    }
  }

  public DateTime LastWriteTime {
    get {
      return fileInfo.LastWriteTime;
    }
  }

  public StreamReader OpenText() {
    // Each call replaces the stored reader, so only the latest one is closed by CloseText or the
    // finalizer.
    reader = fileInfo.OpenText();
    return reader;
  }

  ~BrirerenFileInfo()
  {
    // Closes a reader that was never passed to CloseText when the object is finalized.
    if( reader != null ) reader.Close( );
  }

  #endregion Properties
}
//  ===================================================================

} // namespace
