using System;
using System.Linq.Expressions;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Globalization;

namespace Branoria.RapidScope.Settings
{
  /// <summary>
  /// Exception thrown when setting file is not compatible of current version
  /// </summary>
  public class SettingFileIncompatibleException : Exception
  {
    public SettingFileIncompatibleException(string message) : base(message) { }
  }


  /// <summary>
  /// The base class for setting classes
  /// </summary>
  public abstract class SettingClass : ISettingFile, INotifyPropertyChanged
  {
    public static string VendorName { get; set; }
    public static string ApplicationName { get; set; }
    public static string TargetProductName { get; set; }

    public static readonly string SettingFilePathDefault;
    /// <summary>
    /// The path is rebuilt on every read. TargetProductName has no default, so it must be set
    /// first, because Path.Combine rejects null parts.
    /// </summary>
    public static string SettingFilePathUser
    {
      get
      {
        var dirConfig = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        if (String.IsNullOrEmpty(dirConfig))
        {
          // On Linux .NET Core, we need to resolve this
          dirConfig = "/root/.config";
        }
        return Path.Combine(dirConfig, VendorName, ApplicationName, TargetProductName, "settings.config");
      }
    }

    static SettingClass()
    {
      // This relies on BaseDirectory ending with a directory separator, since the file name is
      // appended directly.
      SettingFilePathDefault = AppDomain.CurrentDomain.BaseDirectory + "settings.default";
      VendorName = "BRANORIA";
      ApplicationName = "RapidScope";
    }

    /// <summary>
    /// Every derived settings object refuses to construct under a locale whose decimal or group
    /// separator differs, because setting files are parsed with '.' and ','.
    /// </summary>
    public SettingClass()
    {
      if (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator != "." ||
          CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator != ",")
      {
        throw new ApplicationException("Unsupported locale settings.\n\nThis application only work on systems with the decimal separator is '.' and the thousand separator is ','.\n\nPlease change the number seprarator settings.");
      }
    }

    /// <summary>
    /// Prepare the user setting file for use.
    /// If the setting file is not found at the path:
    ///   copy the default setting file to the path.
    /// If the version of the setting file is old:
    ///   move the old setting file as backalup and create the new default file.
    ///   
    /// This is to make sure that the application can work properly with the current verion.
    /// </summary>
    /// <param name="settingFilePath">The path to the user setting file</param>
    public static void PrepareUserSettingFile(string settingFilePath)
    {
      // File.Copy does not create folders, so the target directory has to exist before copying.
      if (!File.Exists(settingFilePath))
      {
        // Copy the default setting file
        Directory.CreateDirectory(Path.GetDirectoryName(settingFilePath));
        File.Copy(SettingFilePathDefault, settingFilePath);
      }
      else if (IsUpdateOfUserSettingFileNeeded(settingFilePath))
      {
        // No need to update the user setting file unless the user explicitly upgrade the
        // as the user setting file may contain the setting user customized.
        // But if the version of the user setting file is smaller, back up user setting file
        // and copy the default file.
        var backupFilePath = $"{settingFilePath}.backup{GetSettingVersion(settingFilePath)}";
        File.Move(settingFilePath, backupFilePath);
        File.Copy(SettingFilePathDefault, settingFilePath);
      }
    }

    /// <summary>
    /// Get the version of the setting file
    /// </summary>
    /// <param name="settingFilePath">The path to the setting file</param>
    public static string GetSettingVersion(string settingFilePath)
    {
      using (var iniFile = new IniFile(settingFilePath))
      {
        // Both the user and default files must have a Version key under MetaInfo.
        return iniFile.GetValueString("MetaInfo", "Version");
      }
    }

    /// <summary>
    /// Check if the version of setting file is older than the default setting file
    /// </summary>
    /// <param name="settingFilePath">optional. The path to the setting file; the user setting file when omitted</param>
    public static bool IsUpdateOfUserSettingFileNeeded(string settingFilePath = null)
    {
      var userSettingFileVersion = GetSettingVersion(settingFilePath ?? SettingFilePathUser);
      var defaultSettingFileVersion = GetSettingVersion(SettingFilePathDefault);

      // Versions compare part by part as numbers, so "1.9" sorts before "1.10".
      return new Version(userSettingFileVersion).CompareTo(new Version(defaultSettingFileVersion)) < 0;
    }

    //--------------------------------------------------
    // PropertyChanged
    public event PropertyChangedEventHandler PropertyChanged;
    protected void NotifyPropertyChanged(string info)
    {
      // The event is null when nothing is subscribed.
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(info));
      }
    }

    /// <summary>
    /// The lambda body must be a member access. For example, () =&gt; Foo returns "Foo", and any
    /// other body throws InvalidCastException.
    /// </summary>
    public static string GetName<T>( Expression<Func<T>> e)
    {
      return ((MemberExpression)e.Body).Member.Name;
    }

    //--------------------------------------------------------
    // Abstract functions
    public abstract void SaveSettings(string settingFilePath);
    /// <summary>
    /// The default here matches the interface, so calls through either type restore fully unless
    /// told otherwise.
    /// </summary>
    public abstract void RestoreSettings(string settingFilePath, bool fullRestore = true);
  }
}
