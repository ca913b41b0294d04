namespace Branoria.RapidScope.Settings
{
  /// <summary>
  /// Implementations read and write settings by file path. Restore defaults to a full restore.
  /// </summary>
  public interface ISettingFile
  {
    /// <summary>
    /// Save the current settings to a setting file
    /// </summary>
    /// <param name="settingFilePath">The path to the settings file</param>
    void SaveSettings(string settingFilePath);

    /// <summary>
    /// Restore the settings from a setting file
    /// </summary>
    /// <param name="settingFilePath">The path to the settings file</param>
    void RestoreSettings(string settingFilePath, bool fullRestore = true);
  }

}
