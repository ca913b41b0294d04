using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Branoria.RapidScope.Plugin;

namespace Branoria.RapidScope.Settings
{
  /// <summary>
  /// Loads a plugin assembly by path and returns what its provider loads
  /// </summary>
  public static class PluginLoader
  {
    public static ILsiSettings LoadLsiSettings(string pluginPath)
    {
      return Load<ILsiSettings>(pluginPath);
    }

    public static ILsiForm LoadLsiForm(string pluginPath)
    {
      return Load<ILsiForm>(pluginPath);
    }

    public static IChartForm LoadChartForm(string pluginPath)
    {
      return Load<IChartForm>(pluginPath);
    }

    /// <summary>
    /// A relative path is taken from the exe folder; the first non-abstract provider of T is used.
    /// </summary>
    private static T Load<T>(string pluginPath) where T : IRapidScopePlugin
    {
      var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, pluginPath);
      var providerType = Assembly.LoadFrom(path).GetTypes()
        .FirstOrDefault(type => !type.IsAbstract && typeof(IPluginProvider<T>).IsAssignableFrom(type));
      if (providerType == null)
      {
        throw new TypeLoadException($"No {typeof(T).Name} provider in {path}");
      }
      return ((IPluginProvider<T>)Activator.CreateInstance(providerType)).Load();
    }
  }
}
