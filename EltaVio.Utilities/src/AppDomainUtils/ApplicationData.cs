/*
 * Resolves and prepares paths under the user's roaming application-data folder, plus one helper
 * for the local one, and reads, writes and deletes XML files there through Serializer. Most path
 * builders start from the ApplicationData special folder and append a product folder, often
 * followed by a sub-product folder. Each of these comes from a resource default unless
 * ConfigAppDomain holds a value under the matching key, so ConfigAppDomain.InitAppDomain should
 * run before any paths are requested. Several builders create missing folders level by level, then
 * apply a FileExistsAction to the target: keep it, delete it, delete it or fall back to a numbered
 * name, or pick a numbered name. The serialization helpers rely on GetFileName and GetFullPath for
 * these steps, and the library-path helpers edit the host's library path table through
 * UIControlledApplication.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using EltaVio.Utilities.FileUtils;
using EltaVio.Utilities.SerializationUtils;

namespace EltaVio.Utilities.AppDomainUtils
{
  /// <summary>
  /// Stateless static helpers; the only state they read lives in the AppDomain slots managed by
  /// ConfigAppDomain and in the file system.
  /// </summary>
  public class ApplicationData
  {
    /// <summary>
    /// Chooses what the path builders do when the target file already exists; None returns the
    /// existing path untouched, and the numbered variants append 1, 2, ... before the extension
    /// until a free name is found.
    /// </summary>
    public enum FileExistsAction
    {
      None,
      Delete,
      /// <summary>
      /// The delete is tried first, and a numbered name is chosen only if File.Delete throws, for
      /// example because the file is open elsewhere.
      /// </summary>
      DeleteOrAddIndex,
      AddIndex
    }


    /// <summary>
    /// Shorthand that maps true to Delete and false to None, so numbered names never arise through
    /// it.
    /// </summary>
    public static string GetFileName( string FileName, bool DeleteIfExist )
    {
      return GetFileName( FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None );
    }

    public static string GetFileNameInToolsFolder( string FileName, bool DeleteIfExist )
    {
      return GetFileNameInToolsFolder( FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None );
    }

    /// <summary>
    /// return path to Application_Data folder in Roaming
    /// </summary>
    /// <returns></returns>
    public static string GetApplicationDataAndToolFolder()
    {
      // Returns roaming AppData\product\sub-product without creating anything, so the folder may
      // not exist yet.
      var dataPath = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData );

      var productFolder = Properties.Resources.ApplicationData_ProductG37;
      var subProductFolder = Properties.Resources.ApplicationData_SubProductG37;

      productFolder = ConfigAppDomain.GetValue( "ApplicationData_ProductG37", productFolder );
      subProductFolder = ConfigAppDomain.GetValue( "ApplicationData_SubProductG37", subProductFolder );

      // A value under the _HACK key, when set, overrides the sub-product folder taken from either
      // the resource or the regular key.
      subProductFolder = ConfigAppDomain.GetValue( "ApplicationData_SubProductG37_HACK", subProductFolder );

      var combFolder = Path.Combine( productFolder, subProductFolder );
      return Path.Combine( dataPath, combFolder );
    }

    /// <summary>
    /// Appends folderName to the parameterless GetApplicationDataAndToolFolder result and by
    /// default creates it through InputOutputUtilities.
    /// </summary>
    public static string GetFolderInApplicationDataAndToolFolder( string folderName,
      bool createIfNotExist = true )
    {
      var dataPath = GetApplicationDataAndToolFolder();
      dataPath = Path.Combine( dataPath, folderName );

      if( createIfNotExist && ! InputOutputUtilities.DirectoryExists( dataPath ) )
      {
        InputOutputUtilities.CreateDirectory( dataPath );
      }
      return dataPath;
    }

    /// <summary>
    /// Unlike the parameterless overload, toolName takes the place of the sub-product folder, and
    /// creation is off unless requested.
    /// </summary>
    public static string GetApplicationDataAndToolFolder( string toolName, bool createIfNotExist = false )
    {
      var dataPath = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData );

      var productFolder = Properties.Resources.ApplicationData_ProductG37;

      productFolder = ConfigAppDomain.GetValue( "ApplicationData_ProductG37", productFolder );

      var combFolder = Path.Combine( productFolder, toolName );

      var resultFolder = Path.Combine( dataPath, combFolder );
      if( createIfNotExist && ! InputOutputUtilities.DirectoryExists( resultFolder ) )
      {
        InputOutputUtilities.CreateDirectory( resultFolder );
      }
      return resultFolder;
    }

    /// <summary>
    /// Joins the two names directly under roaming AppData, skipping the product folder lookup and
    /// creating nothing.
    /// </summary>
    public static string GetApplicationDataAndToolFolder( string t4rName, string toolWithVersionName )
    {
      var appData = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData );
      return Path.Combine( appData, t4rName, toolWithVersionName );
    }

    /// <summary>
    /// return path to Application_Data folder in Roaming without SubProductFolder
    /// </summary>
    /// <returns></returns>
    public static string GetApplicationData()
    {
      // Gives the product folder alone, the parent of the folders used by the sub-product-based
      // methods.
      var dataPath = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData );

      var productFolder = Properties.Resources.ApplicationData_ProductG37;

      productFolder = ConfigAppDomain.GetValue( "ApplicationData_ProductG37", productFolder );

      return Path.Combine( dataPath, productFolder );
    }

    /// <summary>
    /// Return path to Application Data Folder
    /// </summary>
    /// <param name="FileName"> Just FileName </param>
    /// <param name="fileExistsAction"> Action if file exists </param>
    /// <returns></returns>
    public static string GetFileName( string FileName, FileExistsAction fileExistsAction )
    {
      // The name is normalised by StringUtils.PrepareFileName first; it may still carry relative
      // subfolders, which become part of the folder created below.
      FileName = StringUtils.PrepareFileName( FileName );

      var dataPath = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData );

      var productFolder = Properties.Resources.ApplicationData_ProductG37;
      var subProductFolder = Properties.Resources.ApplicationData_SubProductG37;

      productFolder = ConfigAppDomain.GetValue( "ApplicationData_ProductG37", productFolder );
      subProductFolder = ConfigAppDomain.GetValue( "ApplicationData_SubProductG37", subProductFolder );

      // In the wood-framing, CLT and documentation modes the sub-product folder comes from the
      // StaticFolder key, whose fallback is the resource default rather than the value read just
      // above; the _HACK key still takes precedence afterwards.
      if( ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation() )
      {
        subProductFolder = ConfigAppDomain.GetValue( "ApplicationData_SubProductG37StaticFolder", Properties.Resources.ApplicationData_SubProductG37 );
      }

      subProductFolder = ConfigAppDomain.GetValue( "ApplicationData_SubProductG37_HACK", subProductFolder );

      var subFolder = Path.Combine( productFolder, subProductFolder );
      var fileWithSubFolders = Path.Combine( subFolder, FileName );

      // Splitting the combined path again moves subfolders from FileName into subFolder, e.g.
      // prod\sub plus reports\a.xml gives fileName a.xml and subFolder prod\sub\reports.
      var fileName = Path.GetFileName( fileWithSubFolders );

      subFolder = Path.GetDirectoryName( fileWithSubFolders );

      var combFolder = Path.Combine( dataPath, subFolder );

      if( ! Directory.Exists( combFolder ) )
      {
        // Each backslash-separated part is created under dataPath in turn, so missing levels at
        // any depth are made; the block is skipped entirely when the final folder already exists.
        var folders = subFolder.Split( '\\' );
        var curFolder = dataPath;
        foreach( var folder in folders )
        {
          curFolder = Path.Combine( curFolder, folder );
          if( ! Directory.Exists( curFolder ) )
          {
            Directory.CreateDirectory( curFolder );
          }
        }
      }

      // The path is joined with a literal backslash; by now the folder exists, but the file may
      // not.
      var fullPath = combFolder + @"\" + fileName;
      if( File.Exists( fullPath ) )
      {
        switch( fileExistsAction )
        {
          // InputOutputUtilities.DeleteFile removes the file, and the returned path is unchanged.
          case FileExistsAction.Delete:
          {
            InputOutputUtilities.DeleteFile( fullPath );
            break;
          }
          case FileExistsAction.DeleteOrAddIndex:
          {
            try
            {
              File.Delete( fullPath );
            }
            catch( Exception )
            {
              // Numbering starts at 1 and rises while the candidate exists: with a.xml locked and
              // a1.xml present, the loop tries a1.xml and then returns a2.xml.
              var index = 1;
              do
              {
                var withIndex = Path.GetFileNameWithoutExtension( FileName ) + index + Path.GetExtension( FileName );
                fullPath = Path.Combine( combFolder, withIndex );
                index++;
              }
              while( File.Exists( fullPath ) );
            }


            break;
          }
          case FileExistsAction.AddIndex:
          {
            // AddIndex never deletes; the original stays in place and a fresh numbered name is
            // returned, built the same way.
            var index = 1;
            do
            {
              var withIndex = Path.GetFileNameWithoutExtension( FileName ) + index + Path.GetExtension( FileName );
              fullPath = Path.Combine( combFolder, withIndex );
              index++;
            }
            while( File.Exists( fullPath ) );

            break;
          }
        }
      }
      // For None, the existing file's path is returned as is.
      return fullPath;
    }

    /// <summary>
    /// Works under the local, non-roaming application-data folder with a caller-given relative
    /// Folder; only Delete is acted on, and any other action returns the path even if the file
    /// exists.
    /// </summary>
    public static string GetFileNameInUserLocal( string Folder, string FileName, FileExistsAction fileExistsAction )
    {
      var dataPath = Environment.GetFolderPath( Environment.SpecialFolder.LocalApplicationData );
      var combFolder = Path.Combine( dataPath, Folder );

      if( ! Directory.Exists( combFolder ) )
      {
        // Each part of Folder is appended to dataPath with a backslash and created if missing.
        var folders = Folder.Split( '\\' );
        var curFolder = dataPath;
        for( var i = 0; i <= folders.Length - 1; i++ )
        {
          curFolder = curFolder + @"\" + folders[i];
          if( ! Directory.Exists( curFolder ) )
          {
            Directory.CreateDirectory( curFolder );
          }
        }
      }

      var fullPath = Path.Combine( combFolder, FileName );
      if( File.Exists( fullPath ) && fileExistsAction == FileExistsAction.Delete )
      {
        InputOutputUtilities.DeleteFile( fullPath );
      }
      return fullPath;
    }


    /// <summary>
    /// Folder is used as given rather than under application data, and FileName may include
    /// relative subfolders.
    /// </summary>
    public static string GetFileNameInFolder( string FileName, string Folder, FileExistsAction fileExistsAction )
    {
      var combFolder = Folder;

      // Subfolders from FileName are created only when Folder itself is missing.
      if( ! Directory.Exists( combFolder ) )
      {
        // The folder is made, then the subfolders FileName holds before its last part, the file.
        Directory.CreateDirectory( Folder );
        var folders = FileName.Split( '\\' );
        var curFolder = Folder;
        for( var i = 0; i < folders.Length - 1; i++ )
        {
          curFolder = curFolder + @"\" + folders[i];
          if( ! Directory.Exists( curFolder ) )
          {
            Directory.CreateDirectory( curFolder );
          }
        }
      }

      var fullPath = combFolder + @"\" + FileName;
      if( File.Exists( fullPath ) )
      {
        switch( fileExistsAction )
        {
          case FileExistsAction.Delete:
          {
            InputOutputUtilities.DeleteFile( fullPath );
            break;
          }
          case FileExistsAction.DeleteOrAddIndex:
          {
            try
            {
              File.Delete( fullPath );
            }
            catch( Exception )
            {
              var index = 1;
              do
              {
                var withIndex = Path.GetFileNameWithoutExtension( FileName ) + index + Path.GetExtension( FileName );
                fullPath = Path.Combine( Folder, withIndex );
                index++;
              }
              while( File.Exists( fullPath ) );
            }


            break;
          }
          case FileExistsAction.AddIndex:
          {
            var index = 1;
            do
            {
              var withIndex = Path.GetFileNameWithoutExtension( FileName ) + index + Path.GetExtension( FileName );
              fullPath = Path.Combine( Folder, withIndex );
              index++;
            }
            while( File.Exists( fullPath ) );

            break;
          }
        }
      }
      return fullPath;
    }

    /// <summary>
    /// Returns just the product folder name, using the same resource-then-AppDomain lookup as the
    /// other methods.
    /// </summary>
    public static string GetToolNameFolderName()
    {
      var productFolder = Properties.Resources.ApplicationData_ProductG37;
      productFolder = ConfigAppDomain.GetValue( "ApplicationData_ProductG37", productFolder );
      return productFolder;
    }

    /// <summary>
    /// Creates each backslash-separated level of FolderName under Folder when the combined folder
    /// is missing, then returns the combined path.
    /// </summary>
    public static string GetFolderNameInFolder( string FolderName, string Folder, FileExistsAction fileExistsAction )
    {
      var combFolder = Path.Combine( Folder, FolderName );

      if( ! Directory.Exists( combFolder ) )
      {
        var folders = FolderName.Split( '\\' );
        var curFolder = Folder;
        for( var i = 0; i <= folders.Length - 1; i++ )
        {
          curFolder = curFolder + @"\" + folders[i];
          if( ! Directory.Exists( curFolder ) )
          {
            Directory.CreateDirectory( curFolder );
          }
        }
      }

      return combFolder;
    }

    /// <summary>
    /// Folder creation and existing-file handling match GetFileName, but the file sits directly in
    /// the product folder with no sub-product level, and the name is not passed through
    /// PrepareFileName.
    /// </summary>
    public static string GetFileNameInToolsFolder( string FileName, FileExistsAction fileExistsAction )
    {
      var dataPath = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData );

      var productFolder = Properties.Resources.ApplicationData_ProductG37;

      productFolder = ConfigAppDomain.GetValue( "ApplicationData_ProductG37", productFolder );


      var combFolder = Path.Combine( dataPath, productFolder );

      if( ! Directory.Exists( combFolder ) )
      {
        // productFolder may itself hold several levels, and each one is created under dataPath.
        var folders = productFolder.Split( '\\' );
        var curFolder = dataPath;
        for( var i = 0; i <= folders.Length - 1; i++ )
        {
          curFolder = curFolder + @"\" + folders[i];
          if( ! Directory.Exists( curFolder ) )
          {
            Directory.CreateDirectory( curFolder );
          }
        }
      }

      var fullPath = combFolder + @"\" + FileName;
      if( File.Exists( fullPath ) )
      {
        switch( fileExistsAction )
        {
          case FileExistsAction.Delete:
          {
            InputOutputUtilities.DeleteFile( fullPath );
            break;
          }
          case FileExistsAction.DeleteOrAddIndex:
          {
            try
            {
              File.Delete( fullPath );
            }
            catch( Exception )
            {
              var index = 1;
              do
              {
                var withIndex = Path.GetFileNameWithoutExtension( FileName ) + index + Path.GetExtension( FileName );
                fullPath = Path.Combine( combFolder, withIndex );
                index++;
              }
              while( File.Exists( fullPath ) );
            }


            break;
          }
          case FileExistsAction.AddIndex:
          {
            var index = 1;
            do
            {
              var withIndex = Path.GetFileNameWithoutExtension( FileName ) + index + Path.GetExtension( FileName );
              fullPath = Path.Combine( combFolder, withIndex );
              index++;
            }
            while( File.Exists( fullPath ) );

            break;
          }
        }
      }
      return fullPath;
    }

    /// <summary>
    /// Serialize Xml file
    /// </summary>
    /// <param name="oSerializationObject"></param>
    /// <param name="sFileName"></param>
    public static void SerializeXml( Object oSerializationObject, string sFileName )
    {
      // GetFileName with true creates the folders if needed and deletes any existing file before
      // Serializer writes the new one.
      var fullPath = GetFileName( sFileName, true );
      Serializer.SerializeXml( oSerializationObject, fullPath );
    }

    /// <summary>
    /// Uses the caller's product and sub-product folders instead of the configured ones; the
    /// folders are created level by level, then GetFullPath with Delete removes any existing file.
    /// </summary>
    public static void SerializeXml( Object oSerializationObject, string sFileName, string productFolder, string subProductFolder )
    {
      var subFolder = Path.Combine( productFolder, subProductFolder );
      var dataPath = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData );
      var combFolder = Path.Combine( dataPath, subFolder );
      if( ! Directory.Exists( combFolder ) )
      {
        var folders = subFolder.Split( '\\' );
        var curFolder = dataPath;
        for( var i = 0; i <= folders.Length - 1; i++ )
        {
          curFolder = curFolder + @"\" + folders[i];
          if( ! Directory.Exists( curFolder ) )
          {
            Directory.CreateDirectory( curFolder );
          }
        }
      }

      var fullPath = GetFullPath( combFolder, sFileName, FileExistsAction.Delete );
      Serializer.SerializeXml( oSerializationObject, fullPath );
    }

    public static void DeleteFile( string sFileName )
    {
      // GetFileName with true creates the folders and already deletes an existing file; DeleteFile
      // then targets the same resolved path.
      var fileName = GetFileName( sFileName, true );
      InputOutputUtilities.DeleteFile( fileName );
    }

    /// <summary>
    /// DeSerialize Xml file
    /// </summary>
    /// <param name="oSerializationClass"></param>
    /// <param name="sFileName"></param>
    /// <returns></returns>
    public static Object DeserializeXml( Type oSerializationClass, string sFileName )
    {
      // GetFileName with false leaves an existing file alone but still creates missing folders; a
      // missing file yields null rather than an exception.
      var fileName = GetFileName( sFileName, false );
      if( File.Exists( fileName ) )
      {
        return Serializer.DeserializeXml( oSerializationClass, fileName, false, false );
      }
      return null;
    }

    public static Object DeserializeXml( Type oSerializationClass, string sFileName, string productFolder,
      string subProductFolder )
    {
      var subFolder = Path.Combine( productFolder, subProductFolder );
      // GetFullPath with None only builds the path and creates no folders.
      var fileName = GetFullPath( Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ), subFolder ), sFileName, FileExistsAction.None );
      if( File.Exists( fileName ) )
      {
        return Serializer.DeserializeXml( oSerializationClass, fileName, false, false );
      }
      return null;
    }

    /// <summary>
    ///   Getting the path to the file for deserialization
    /// </summary>
    /// <param name="sFileName"></param>
    /// <param name="productFolder"></param>
    /// <param name="subProductFolder"></param>
    /// <returns></returns>
    public static string GetFilePath( string sFileName, string productFolder, string subProductFolder )
    {
      // Builds the path under the given product and sub-product folders without creating folders
      // or touching an existing file.
      var subFolder = Path.Combine( productFolder, subProductFolder );
      return GetFullPath( Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ), subFolder ), sFileName, FileExistsAction.None );
    }

    /// <summary>
    /// Joins folder and FileName with a backslash and applies fileExistsAction the same way
    /// GetFileName does, but never creates folders, so the folder must exist before anything is
    /// written there.
    /// </summary>
    public static string GetFullPath( string folder, string FileName, FileExistsAction fileExistsAction )
    {
      var fullPath = folder + @"\" + FileName;
      if( File.Exists( fullPath ) )
      {
        switch( fileExistsAction )
        {
          case FileExistsAction.Delete:
          {
            InputOutputUtilities.DeleteFile( fullPath );
            break;
          }
          case FileExistsAction.DeleteOrAddIndex:
          {
            try
            {
              File.Delete( fullPath );
            }
            catch( Exception )
            {
              var index = 1;
              do
              {
                var withIndex = Path.GetFileNameWithoutExtension( FileName ) + index + Path.GetExtension( FileName );
                fullPath = Path.Combine( folder, withIndex );
                index++;
              }
              while( File.Exists( fullPath ) );
            }


            break;
          }
          case FileExistsAction.AddIndex:
          {
            var index = 1;
            do
            {
              var withIndex = Path.GetFileNameWithoutExtension( FileName ) + index + Path.GetExtension( FileName );
              fullPath = Path.Combine( folder, withIndex );
              index++;
            }
            while( File.Exists( fullPath ) );

            break;
          }
        }
      }
      return fullPath;
    }

    /// <summary>
    /// Check if user has write permissions to Application folder (in which data is saved)
    /// </summary>
    /// <returns></returns>
    public static bool CheckWritePermissionsInApplicationDataFolder()
    {
      var dataPath = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData );
      // Uses the resource folder names directly, without the AppDomain overrides that GetFileName
      // applies.
      var subFolder = Path.Combine( Properties.Resources.ApplicationData_ProductG37,
        Properties.Resources.ApplicationData_SubProductG37 );
      var combFolder = Path.Combine( dataPath, subFolder );
      var fullPath = combFolder + @"\test_Permissions.txt";
      // The test writes and then deletes a small probe file; any exception, not only
      // UnauthorizedAccessException, makes the method return false.
      if( Directory.Exists( combFolder ) )
      {
        try
        {
          using (var fs = new FileStream(fullPath, FileMode.Create))
          using (TextWriter tw = new StreamWriter(fs))
          {
            tw.WriteLine("some text");
          }

          File.Delete( fullPath );
        }
        catch( UnauthorizedAccessException )
        {
          return false;
        }
        catch( Exception )
        {
          return false;
        }
      }
      else
      {
        // When the product folder is missing, the probe runs in the roaming AppData root instead.
        fullPath = dataPath + @"\test_Permissions.txt";
        try
        {
          using (var fs = new FileStream(fullPath, FileMode.Create))
          using (TextWriter tw = new StreamWriter(fs))
          {
            tw.WriteLine("sometext");
          }

          File.Delete( fullPath );
        }
        catch( UnauthorizedAccessException )
        {
          return false;
        }
        catch( Exception )
        {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// A folder that does not exist returns true without any probe.
    /// </summary>
    public static bool CheckWritePermissionsInApplicationDataFolder( string folder )
    {
      var fullPath = folder + @"\test_Permissions.txt";
      if( Directory.Exists( folder ) )
      {
        try
        {
          using (var fs = new FileStream(fullPath, FileMode.Create))
          using (TextWriter tw = new StreamWriter(fs))
          {
            tw.WriteLine("some text");
          }

          File.Delete( fullPath );
        }
        catch( UnauthorizedAccessException )
        {
          return false;
        }
        catch( Exception )
        {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// DeSerialize Xml file. Catch exceptions - fix (for ex. after version update when new fields added to schedules)
    /// </summary>
    /// <param name="oSerializationClass"></param>
    /// <param name="sFileName"></param>
    /// <returns></returns>
    public static Object DeserializeXml( Type oSerializationClass, string sFileName, bool catchExceptions )
    {
      // With catchExceptions false the filter does not match, so errors from path building or
      // deserialization reach the caller; with true they become null.
      try
      {
        var fileName = GetFileName( sFileName, false );
        if( File.Exists( fileName ) )
        {
          return Serializer.DeserializeXml( oSerializationClass, fileName, false, false );
        }
      }
      catch( Exception ) when( catchExceptions )
      {
        return null;
      }
      return null;
    }

    public static Object DeserializeXmlFromPath( Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false )
    {
      // useCanDeserializeToCheck is passed through as the last argument of
      // Serializer.DeserializeXml; a missing file returns null.
      if( File.Exists( fullPath ) )
      {
        return Serializer.DeserializeXml( oSerializationClass, fullPath, false, useCanDeserializeToCheck );
      }

      return null;
    }

    /// <summary>
    /// Resolves the path under the configured folders and creates missing folders, leaving any
    /// existing file in place.
    /// </summary>
    public static string GetFilePath( string sFileName )
    {
      return GetFileName( sFileName, false );
    }

    /// <summary>
    /// Moves a file within the configured folder by copying and then deleting; GetFileName with
    /// true clears any file already at the new name so File.Copy does not meet an existing target.
    /// Every error is swallowed, so a failed copy leaves the old file in place without telling the
    /// caller.
    /// </summary>
    public static void RenameFile( string pathOld, string pathNew )
    {
      try
      {
        var oldFile = GetFileName( pathOld, false );
        var newFile = GetFileName( pathNew, true );
        File.Copy( oldFile, newFile );
        File.Delete( oldFile );
      }
      catch( Exception )
      {
      }
    }

    public static void SerializeXmlWithPath( Object oSerializationObject, string fullPath )
    {
      Serializer.SerializeXml( oSerializationObject, fullPath );
    }

    /// <summary>
    /// Writes to a temporary file first, stamps it with the original creation and last-write times,
    /// copies it over fullPath and deletes it; if any step throws, the object is written straight
    /// to fullPath instead.
    /// </summary>
    public static void SerializeXmlWithPreservedDates( Object oSerializationObject, string fullPath )
    {
      if( File.Exists( fullPath ) )
      {
        try
        {
          var tempFileName = FileNameUtils.GetFileTempName( fullPath );
          var lastWriteTime = FileInfoUtils.GetLastWriteTime( fullPath );
          var creationTime = FileInfoUtils.GetCreationTime( fullPath );

          Serializer.SerializeXml( oSerializationObject, tempFileName );

          FileInfoUtils.SetCreationTime( tempFileName, creationTime );
          FileInfoUtils.SetLastWriteTime( tempFileName, lastWriteTime );

          InputOutputUtilities.CopyFile( tempFileName, fullPath );
          InputOutputUtilities.DeleteFile( tempFileName );
        }
        catch
        {
          Serializer.SerializeXml( oSerializationObject, fullPath );
        }
      }
      else
      {
        Serializer.SerializeXml( oSerializationObject, fullPath );
      }
    }

    /// <summary>
    /// Only combines the paths; nothing is created.
    /// </summary>
    public static string GetFolderPath( string productFolder, string subProductFolder )
    {
      var subFolder = Path.Combine( productFolder, subProductFolder );
      return Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ), subFolder );
    }

    /// <summary>
    /// Every failure is ignored, including a missing directory or a locked file.
    /// </summary>
    public static void DeleteFileByFullPath( string fullPath )
    {
      try
      {
        File.Delete( fullPath );
      }
      catch( Exception )
      {
        // ignored
      }
    }

    /// <summary>
    /// Copies the file into the configured application-data folder, replacing any existing file of
    /// that name; returns the destination path, or an empty string when the copy fails.
    /// </summary>
    public static string CopyFile2IsolatedStorage( string sourceFullFileName, string destinationFileName )
    {
      var destinationPath = GetFileName( destinationFileName, true );
      try
      {
        File.Copy( sourceFullFileName, destinationPath );
        return destinationPath;
      }
      catch
      {
      }

      return string.Empty;
    }

    /// <summary>
    /// Registers libraryPath in the host's library path table under displayName prefixed with "T4B
    /// ", after first removing any plain, "T4B " or "T4R " entry of that name.
    /// </summary>
    public static void SetLibraryPaths( Autodesk.Revit.UI.UIControlledApplication application, string displayName,
      string libraryPath )
    {
      RemoveFromLibraryPath( application, displayName );
      var libraryPaths = application.ControlledApplication.GetLibraryPaths();
      displayName = "T4B " + displayName;
      var found = false;
      // The prefixed key is found here only if the earlier removal did not take effect; its entry
      // is then replaced when the path differs, and the loop stops immediately after the
      // collection changes.
      foreach( var entry in libraryPaths )
      {
        if( entry.Key.Equals( displayName ) )
        {
          if( ! entry.Value.Equals( libraryPath ) )
          {
            libraryPaths.Remove( entry );
            libraryPaths.Add( displayName, libraryPath );
            application.ControlledApplication.SetLibraryPaths( libraryPaths );
          }

          found = true;
          break;
        }
      }

      // In the usual case the entry is added and the table is written back.
      if( ! found )
      {
        libraryPaths.Add( displayName, libraryPath );
        application.ControlledApplication.SetLibraryPaths( libraryPaths );
      }
    }

    public static void RemoveLibraryPath( Autodesk.Revit.UI.UIControlledApplication application, string displayName,
      string libraryPath )
    {
    }

    /// <summary>
    /// Removes the entries for displayName under its plain, "T4B " and "T4R " keys and writes the
    /// table back only if at least one was present; any error is ignored.
    /// </summary>
    public static void RemoveFromLibraryPath( Autodesk.Revit.UI.UIControlledApplication application, string displayName )
    {
      try
      {
        var libraryPaths = application.ControlledApplication.GetLibraryPaths();
        var fullDisplayName = "T4B " + displayName;
        var changed = false;
        if( libraryPaths.ContainsKey( displayName ) )
        {
          libraryPaths.Remove( displayName );
          changed = true;
        }

        if( libraryPaths.ContainsKey( fullDisplayName ) )
        {
          libraryPaths.Remove( fullDisplayName );
          changed = true;
        }

        fullDisplayName = "T4R " + displayName;

        if( libraryPaths.ContainsKey( fullDisplayName ) )
        {
          libraryPaths.Remove( fullDisplayName );
          changed = true;
        }

        if( changed )
        {
          application.ControlledApplication.SetLibraryPaths( libraryPaths );
        }
      }
      catch
      {
        // ignored
      }
    }
  }
}
