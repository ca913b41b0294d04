/*
 * These tests check IniFile reads and writes, ApplicationSettings saving panel visibility, and
 * SettingClass preparing a user settings file. IniFile keeps set values in memory and writes them
 * when disposed. The tests show that an IniFile on which nothing was set leaves its file
 * unchanged. Each typed getter returns the default passed to it when the key is missing or
 * unreadable; with no default, it throws InvalidParameterException. PrepareUserSettingFile copies
 * the default file into place, keeps a file of the same version, and moves an older version aside
 * as a backup.
 */
using System.IO;
using Branoria.RapidScope;
using Branoria.RapidScope.Settings;
using Xunit;

namespace RapidScope.Tests
{
    public class SettingsFileTests
    {
        [Fact]
        public void ValuesWrittenOnDisposeAreReadBack()
        {
            var path = TestEnvironment.TempFile();
            // The values set in this block only reach the file when the using block disposes the
            // IniFile.
            using (var ini = new IniFile(path))
            {
                // Passing null as the default gives null for a missing key instead of throwing.
                Assert.Null(ini.GetValueString("Chart", "Name", null));
                ini.SetValue("Chart", "Count", 3);
                ini.SetValue("Chart", "Ratio", 1.5);
                ini.SetValue("Chart", "Enabled", true);
                ini.SetValue("Chart", "Name", "ch0");
                // An empty string is stored, but GetValueString would refuse it on reading, so it
                // is read back below with the AcceptEmpty variant.
                ini.SetValue("Chart", "Empty", "");
            }
            Assert.True(File.Exists(path));
            using (var ini = new IniFile(path))
            {
                Assert.Equal(3, ini.GetValueInt("Chart", "Count"));
                Assert.Equal(1.5, ini.GetValueDouble("Chart", "Ratio"));
                Assert.True(ini.GetValueBool("Chart", "Enabled"));
                Assert.Equal("ch0", ini.GetValueString("Chart", "Name"));
                Assert.Equal("", ini.GetValueStringAcceptEmpty("Chart", "Empty"));
                // An IniFile can also read from a StreamReader, and GetValueHex parses "1F" as
                // hexadecimal, giving 31.
                Assert.Equal(0x1Fu, new IniFile(new StreamReader(new MemoryStream(System.Text.Encoding.UTF8.GetBytes("[A]\nH=1F\n")))).GetValueHex("A", "H"));
            }
        }

        [Fact]
        public void MissingOrMalformedKeysGiveDefaultsOrInvalidParameterException()
        {
            var path = TestEnvironment.TempFile();
            File.WriteAllText(path, "[S]\nText=xyz\nEmpty=\n");
            using (var ini = new IniFile(path))
            {
                // The default is returned both for a missing key and for text that does not parse.
                Assert.Equal(7, ini.GetValueInt("S", "Missing", 7));
                Assert.Equal(7, ini.GetValueInt("S", "Text", 7));
                Assert.Equal(2.5, ini.GetValueDouble("S", "Text", 2.5));
                Assert.True(ini.GetValueBool("S", "Text", true));
                // For GetValueString an empty value counts as missing, so the default is used.
                Assert.Equal("d", ini.GetValueString("S", "Empty", "d"));
                Assert.Equal(5u, ini.GetValueHex("S", "Text", 5u));

                // Without a default, a missing key and a value that does not parse both throw
                // InvalidParameterException.
                Assert.Throws<InvalidParameterException>(() => ini.GetValueInt("S", "Text"));
                Assert.Throws<InvalidParameterException>(() => ini.GetValueDouble("S", "Missing"));
                Assert.Throws<InvalidParameterException>(() => ini.GetValueBool("S", "Text"));
                Assert.Throws<InvalidParameterException>(() => ini.GetValueHex("S", "Text"));
                Assert.Throws<InvalidParameterException>(() => ini.GetValueString("S", "Empty"));
                // The AcceptEmpty variant still throws when the key is missing altogether.
                Assert.Throws<InvalidParameterException>(() => ini.GetValueStringAcceptEmpty("S", "Missing"));
            }
            // Nothing was set, so nothing is written back.
            Assert.Equal("[S]\nText=xyz\nEmpty=\n", File.ReadAllText(path));
        }

        [Fact]
        public void HiddenPanelsStayHiddenAfterSaveAndRestore()
        {
            var path = TestEnvironment.TempFile();
            File.WriteAllText(path, "[ParameterForm]\nShow=True\n[LogForm]\nShow=True\n");
            var settings = ApplicationSettings.Instance;
            // ApplicationSettings is a singleton, so the flags are saved here and put back in
            // finally for any later test.
            var shown = new[] { settings.ShowParameterForm, settings.ShowLogForm };
            try
            {
                settings.ShowParameterForm = false;
                settings.ShowLogForm = false;
                settings.SaveSettings(path);
                settings.RestoreSettings(path, false);
                // The file said Show=True, so reading false after the save and restore shows that
                // the hidden state was written to the file.
                Assert.Equal(new[] { false, false }, new[] { settings.ShowParameterForm, settings.ShowLogForm });
            }
            finally
            {
                settings.ShowParameterForm = shown[0];
                settings.ShowLogForm = shown[1];
            }
        }

        [Fact]
        public void PrepareUserSettingFileCopiesTheDefaultAndBacksUpAnOlderVersion()
        {
            // The static names are set before SettingFilePathUser is read.
            SettingClass.VendorName = "BRANORIA";
            SettingClass.ApplicationName = "RapidScope";
            SettingClass.TargetProductName = "PrepareTest";
            var user = SettingClass.SettingFilePathUser;
            // The user path does not lie under UserProfile/.config.
            Assert.DoesNotContain(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile) + "/.config", user);

            // There is no user file yet, so the default file is copied in.
            SettingClass.PrepareUserSettingFile(user);
            Assert.Equal(File.ReadAllText(SettingClass.SettingFilePathDefault), File.ReadAllText(user));

            // The same version is kept as it is.
            File.AppendAllText(user, "[Mine]\nKey=1\n");
            SettingClass.PrepareUserSettingFile(user);
            Assert.Contains("[Mine]", File.ReadAllText(user));

            // An older version is moved aside and replaced by the default.
            File.WriteAllText(user, "[MetaInfo]\nVersion=0.9.0\n");
            SettingClass.PrepareUserSettingFile(user);
            // The backup is named after the user path plus ".backup" and the replaced file's
            // version.
            Assert.True(File.Exists(user + ".backup0.9.0"));
            Assert.Equal(File.ReadAllText(SettingClass.SettingFilePathDefault), File.ReadAllText(user));

            // Another path is prepared and backed up in its own place; the user file is left alone.
            var other = Path.Combine(TestEnvironment.TempFile(), "settings.ini");
            SettingClass.PrepareUserSettingFile(other);
            Assert.Equal(File.ReadAllText(SettingClass.SettingFilePathDefault), File.ReadAllText(other));
            File.WriteAllText(other, "[MetaInfo]\nVersion=0.10.0\n");
            File.WriteAllText(user, "[MetaInfo]\nVersion=0.9.0\n");
            // The backup and the replacement both happen at the given path.
            SettingClass.PrepareUserSettingFile(other);
            Assert.True(File.Exists(other + ".backup0.10.0"));
            Assert.Equal(File.ReadAllText(SettingClass.SettingFilePathDefault), File.ReadAllText(other));
            // The user file keeps its 0.9.0 content because only the path passed in is prepared.
            Assert.Equal("[MetaInfo]\nVersion=0.9.0\n", File.ReadAllText(user));
        }
    }
}
