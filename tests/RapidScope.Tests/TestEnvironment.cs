using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace RapidScope.Tests
{
    internal static class TestEnvironment
    {
        public static string DataPath(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name);
        }

        /// <summary>
        /// The user settings folder is a temporary one, so tests never touch a real one.
        /// </summary>
        [ModuleInitializer]
        internal static void UseTemporaryConfigFolder()
        {
            // A program of its own (ProgramTests) shares the folder of the tests that start it.
            if (AppDomain.CurrentDomain.IsDefaultAppDomain())
            {
                var folder = Path.Combine(Path.GetTempPath(), "rapidscope-tests-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            }
            // The test host's base folder has no trailing separator, unlike the exe's.
            typeof(Branoria.RapidScope.Settings.SettingClass).GetField("SettingFilePathDefault")
                .SetValue(null, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.default"));
        }

        public static string TempFile()
        {
            var path = Path.GetTempFileName();
            File.Delete(path);
            return path;
        }
    }
}
