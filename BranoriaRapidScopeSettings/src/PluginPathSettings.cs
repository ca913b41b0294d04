namespace Branoria.RapidScope.Settings
{
  /// <summary>
  /// Paths of the three plugin files, relative to the exe folder
  /// </summary>
  public class PluginPathSettings : SettingClass
  {
    /// <summary>
    /// Created once, when the class is first used; the private constructor allows no other
    /// instance.
    /// </summary>
    private static readonly PluginPathSettings _singleInstance = new PluginPathSettings();

    public static PluginPathSettings Instance { get { return _singleInstance; } }

    public string SettingsPlugin { get; set; }
    public string LsiPlugin { get; set; }
    public string ChartPlugin { get; set; }

    private PluginPathSettings()
    {
    }

    public override void SaveSettings(string settingFilePath)
    {
      using (var ini = new IniFile(settingFilePath))
      {
        // Save and Restore must use the same section and key names, or the values will not
        // round-trip.
        ini.SetValue("Plugin", "SettingsPlugin", SettingsPlugin);
        ini.SetValue("Plugin", "LsiPlugin", LsiPlugin);
        ini.SetValue("Plugin", "ChartPlugin", ChartPlugin);
      }
    }

    public override void RestoreSettings(string settingFilePath, bool fullRestore = true)
    {
      using (var ini = new IniFile(settingFilePath))
      {
        SettingsPlugin = ini.GetValueString("Plugin", "SettingsPlugin");
        LsiPlugin = ini.GetValueString("Plugin", "LsiPlugin");
        ChartPlugin = ini.GetValueString("Plugin", "ChartPlugin");
      }
    }
  }
}
