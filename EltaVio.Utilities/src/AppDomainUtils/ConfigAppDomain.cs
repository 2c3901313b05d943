/*
 * Stores and reads string settings as named data slots on the current AppDomain, so all code
 * loaded in that domain shares them. SetValue and GetValue wrap AppDomain.SetData and GetData,
 * swallow errors, and fall back to the caller's default when a slot is unset; the other getters
 * and setters are thin wrappers with fixed key strings. InitAppDomain seeds the product and
 * sub-product keys that ApplicationData reads to build its folders, and the mode checks compare
 * those same keys against fixed values.
 */
using System;
using System.Collections.Generic;
using Ac.Products;
using EltaVio.ProgressBar;
using EltaVio.Utilities.WebUtils;

namespace EltaVio.Utilities.AppDomainUtils
{
  public class ConfigAppDomain
  {
    /// <summary>
    /// Reads the LibraryPathFull key, which none of the setters shown here write;
    /// SetComponentLibaryPath writes LibraryPath, which GetComponentLibaryPath reads.
    /// </summary>
    public static string GetComponentLibaryPathToMetricOrImperial()
    {
      return GetValue( "PelreLiaRevitBidExtentionsG37.LibraryPathFull", "" );
    }

    public static void SetComponentLibaryPath( string path )
    {
      try
      {
        SetValue( "PelreLiaRevitBidExtentionsG37.LibraryPath", path );
      }
      catch
      {
      }
    }

    public static string GetComponentLibaryPath()
    {
      return GetValue( "PelreLiaRevitBidExtentionsG37.LibraryPath", "" );
    }

    public static void SetComponentLibaryPathDomain( string path )
    {
      try
      {
        SetValue( "EltaVio.Domain.LibraryPath", path );
      }
      catch
      {
      }
    }

    public static string GetComponentLibaryPathDomain()
    {
      try
      {
        return GetValue( "EltaVio.Domain.LibraryPath", "" );
      }
      catch
      {
      }

      return "";
    }

    public static string GetComponentDataFolderPathDomain()
    {
      try
      {
        return GetValue( "Ac.Domain.DataFolderPath", "" );
      }
      catch
      {
      }

      return "";
    }

    /// <summary>
    /// The key names are public, non-readonly static fields, so changing one at run time redirects
    /// every later get and set that uses it.
    /// </summary>
    public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";
    public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
    public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

    public static void SetValue( string code, string value )
    {
      try
      {
        AppDomain.CurrentDomain.SetData( code, value );
      }
      catch
      {
      }
    }

    /// <summary>
    /// Any non-null stored object is returned through ToString; a missing slot or any exception
    /// yields defaulValue.
    /// </summary>
    public static string GetValue( string code, string defaulValue )
    {
      try
      {
        var result = AppDomain.CurrentDomain.GetData( code );
        if( result != null )
        {
          return result.ToString();
        }

        return defaulValue;
      }
      catch
      {
      }

      return defaulValue;
    }

    /// <summary>
    /// True when either the sub-product key or the CLT sub-product key equals DOCUMENTATION; the
    /// comparison is case-sensitive.
    /// </summary>
    public static bool IsSmartDocumentation()
    {
      if( GetValue("ApplicationData_SubProductG37", "") == "DOCUMENTATION")
        return true;
      if(GetValue("ApplicationData_SubProductG37CLT", "") == "DOCUMENTATION")
        return true;
      return false;
    }

    /// <summary>
    /// Matches CLT or OAK, and only on the sub-product key.
    /// </summary>
    public static bool IsWoodFramingClt()
    {
      if( GetValue("ApplicationData_SubProductG37", "") == "CLT")
        return true;
      if( GetValue("ApplicationData_SubProductG37", "") == "OAK")
        return true;
      return false;
    }

    /// <summary>
    /// ApplicationData.GetFileName uses this check to switch to the static sub-product folder key.
    /// </summary>
    public static bool IsWoodFramingCltOrSmartDocumentation()
    {
      if( IsWoodFramingClt() )
        return true;
      if( IsSmartDocumentation() )
        return true;

      return false;
    }

    /// <summary>
    /// SetValue already swallows its own errors, so this catch mainly covers
    /// Progress.HideCancelButton; if that call throws, the active function is not reset to empty.
    /// </summary>
    public static void InitAppDomain( string LocalizationLanguage, string ApplicationData_ProductG37, string ApplicationData_SubProductG37, string HelpURL )
    {
      try
      {
        SetValue( "PelreLiaRevitBidExtentionsG37.LocalizationLanguage", LocalizationLanguage );
        SetValue( "PelreLiaRevitBidExtentionsG37.HelpURL", HelpURL );
        SetValue( "ApplicationData_ProductG37", ApplicationData_ProductG37 );
        SetValue( "ApplicationData_SubProductG37", ApplicationData_SubProductG37 );
        Progress.HideCancelButton();
        SetValue( "PelreLiaRevitBidExtentionsG37.ActiveFunction", "" );
      }
      catch( Exception )
      {
        // ignored
      }
    }

    /// <summary>
    /// Runs the four-value setup first, then stores the display name.
    /// </summary>
    public static void InitAppDomain( string LocalizationLanguage, string ApplicationData_ProductG37, string ApplicationData_SubProductG37, string HelpURL, string ComponentDisplayName )
    {
      InitAppDomain( LocalizationLanguage, ApplicationData_ProductG37, ApplicationData_SubProductG37, HelpURL );
      SetComponentDisplayName( ComponentDisplayName );
    }

    public static void SetComponentDisplayName( string ComponentDisplayName )
    {
      SetValue( "PelreLiaRevitBidExtentionsG37.ComponentDisplayName", ComponentDisplayName );
    }

    public static void SetComponentName( string componentName )
    {
      SetValue( "PelreLiaRevitBidExtentionsG37.ComponentName", componentName );
    }

    public static string GetComponentDisplayName()
    {
      return GetValue( "PelreLiaRevitBidExtentionsG37.ComponentDisplayName", "" );
    }

    public static void SetActiveFunction( string value )
    {
      SetValue( "PelreLiaRevitBidExtentionsG37.ActiveFunction", value );
    }

    public static string GetActiveFunction()
    {
      return GetValue( "PelreLiaRevitBidExtentionsG37.ActiveFunction", "" );
    }

    public static string GetComponentName()
    {
      // Returns tools4revit when no component name has been stored.
      return GetValue( "PelreLiaRevitBidExtentionsG37.ComponentName", "tools4revit" );
    }

    public static void SetDisplayVersion( string displayVersion )
    {
      SetValue( "PelreLiaRevitBidExtentionsG37.DisplayVersion", displayVersion );
    }

    public static string GetDisplayVersion()
    {
      return GetValue( "PelreLiaRevitBidExtentionsG37.DisplayVersion", "" );
    }

    public static void SetComponentProgramDataForlder( string programDataForlder )
    {
      SetValue( "PelreLiaRevitBidExtentionsG37.ProgramDataForlder", programDataForlder );
    }

    public static string GetComponentProgramDataForlder()
    {
      return GetValue( "PelreLiaRevitBidExtentionsG37.ProgramDataForlder", "" );
    }

    /// <summary>
    /// Getting the help link and launching it
    /// </summary>
    public static void ShowHelp()
    {
      // Any failure in looking up or launching the link is ignored.
      try
      {
        var curHelpUrl = GetHelpUrl();
        if( curHelpUrl != null )
          HttpLinkLauncher.OpenLink( curHelpUrl );
      }
      catch( Exception )
      {
        // ignored
      }
    }

    public static string GetHelpUrl( string defaultValue = "" )
    {
      return GetValue( "PelreLiaRevitBidExtentionsG37.HelpURL", defaultValue );
    }

    public static void SetComponentLibraryUnitType( string unitType )
    {
      try
      {
        SetValue( "Ac.RevitTRME.Extentions.LibraryUnitType", unitType );
      }
      catch
      {
      }
    }

    public static string GetComponentLibraryUnitType()
    {
      try
      {
        return GetValue( "Ac.RevitTRME.Extentions.LibraryUnitType", "" );
      }
      catch
      {
      }

      return "";
    }

    public static string GetHelpAdress( Component component )
    {
      try
      {
        // Parameters is cast to List<Parameter>; if it holds another collection type, the cast
        // throws and the method returns an empty string.
        var appGuid = ( (List<Parameter>)component.Parameters ).Find( x => x.Key == "AppGuid" );
        if( appGuid != null && ! string.IsNullOrWhiteSpace( appGuid.Value ) )
        {
          // The help URL is stored per application under the AppGuid value followed by HelpUrl, so
          // an AppGuid of X gives the key XHelpUrl.
          var help = GetValue( appGuid.Value + "HelpUrl", "" );
          if( ! string.IsNullOrWhiteSpace( help ) )
          {
            return help;
          }
        }
      }
      catch
      {
        // ignored
      }

      // A missing AppGuid, a blank URL and any exception all end here.
      return string.Empty;
    }

    public static void SetDesiredLanguage( string twoLetterIsoLanguage )
    {
      // Blank or whitespace input is stored as en, which matches the GetDesiredLanguage default.
      if( string.IsNullOrWhiteSpace( twoLetterIsoLanguage ) )
      {
        twoLetterIsoLanguage = "en";
      }

      SetValue( DesiredLanguageDomainKey, twoLetterIsoLanguage );
    }

    public static string GetDesiredLanguage( string defaultValue = "en" )
    {
      return GetValue( DesiredLanguageDomainKey, defaultValue );
    }

    public static string GetDockVendorDomainValue( string defaultValue )
    {
      return GetValue( SmartDockVendorDomainKey, defaultValue );
    }

    public static string GetPanelNameBySmartDock()
    {
      // Falls back to a fixed panel name when no vendor panel name has been set.
      return GetValue( SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM" );
    }
  }
}
