/*
 * Tests of the main form's File, Tool and Help menus, its status label and its handling of error
 * reports, run against the running program held by the shared AppFixture. Each UI step runs inside
 * _app.Ui, which returns the texts of the message boxes shown during that step. Private fields and
 * methods of the forms are reached through AppFixture.Field and AppFixture.Call. The form and the
 * settings singletons are shared with the other tests, so a test that changes the settings or the
 * map file saves or sets them back before it ends.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Branoria.MtProxy.Common;
using Branoria.RapidScope;
using Branoria.RapidScope.Chart;
using Branoria.RapidScope.Plugin;
using Branoria.RapidScope.Settings;
using Xunit;

namespace RapidScope.Tests
{
    /// <summary>
    /// xunit runs the test classes of the "App" collection one at a time, never in parallel with
    /// each other, and this class gets the AppFixture through its constructor.
    /// </summary>
    [Collection("App")]
    public class MainFormMenuTests
    {
        private readonly AppFixture _app;

        public MainFormMenuTests(AppFixture app)
        {
            _app = app;
        }

        // File > Mapfile, then a source picked from each channel's list, as on the screen.
        private void ChooseMapFileAndSources(string map, string source1, string source2)
        {
            var chart = _app.Chart;
            ((IChartForm)chart).SetMapFile(map);
            // Recorded in ApplicationSettings as well, so that later exports and the MapFilename
            // assertions see the chosen map.
            ApplicationSettings.Instance.MapFilename = map;
            // Index 1 and 2 are channels 1 and 2, whose Source values the import test checks in
            // ChannelSettings; the names must be in the lists built from the map, such as speed
            // and counter for arm.map or flag and buffer for gnu.map.
            var sources = AppFixture.Field<System.Collections.Generic.List<ComboBox>>(chart, "_chSourceComboBoxList");
            sources[1].SelectedItem = source1;
            sources[2].SelectedItem = source2;
        }

        [Fact]
        public void ExportedSettingsAreImportedBackAndAnInvalidFileIsRefused()
        {
            // One file for the export, one for the export made after the import, and one for the
            // state before the test.
            var path = TestEnvironment.TempFile();
            var again = TestEnvironment.TempFile();
            var before = TestEnvironment.TempFile();
            var map = TestEnvironment.DataPath("arm.map");
            _app.Ui(() =>
            {
                // Saved first, so that the shared settings can be restored at the end for the
                // tests that follow.
                AppFixture.Call(_app.Form, "SaveSettings", before);
                ChooseMapFileAndSources(map, "speed", "counter");
                ChartSettings.Instance.ShowStatistics = true;
                MatisseBasicSettings.Instance.ReadAddresses[0] = "counter";
                AppFixture.Call(_app.Form, "SaveSettings", path);

                // Every exported value is overwritten with a different one, so the assertions
                // below can only pass if the import brings the exported values back.
                ChooseMapFileAndSources(TestEnvironment.DataPath("gnu.map"), "flag", "buffer");
                ChartSettings.Instance.ShowStatistics = false;
                MatisseBasicSettings.Instance.ReadAddresses[0] = "0x0";
                // File > Import
                Assert.True((bool)AppFixture.Call(_app.Form, "RestoreSettings", path, false));
                // RestoreSettings changes the settings objects; ReflectSettingsToUi then pushes
                // them into the controls before the second export.
                AppFixture.Call(_app.Form, "ReflectSettingsToUi", false);
                AppFixture.Call(_app.Form, "SaveSettings", again);
            });
            Assert.Equal(map, ApplicationSettings.Instance.MapFilename);
            Assert.True(ChartSettings.Instance.ShowStatistics);
            Assert.Equal("counter", MatisseBasicSettings.Instance.ReadAddresses[0]);
            // The settings plugin's MapFile follows the imported map path as well.
            Assert.Equal(map, MatisseBasicSettings.Instance.MapFile);
            Assert.Equal(new[] { "speed", "counter" }, new[] { ChannelSettings.Instance[1].Source, ChannelSettings.Instance[2].Source });
            // Only lines starting with CH or Map are compared, so the channel and map settings
            // must come back exactly while the other lines may differ.
            System.Func<string, string[]> sources = file => File.ReadAllLines(file).Where(line => line.StartsWith("CH") || line.StartsWith("Map")).ToArray();
            Assert.Equal(sources(path), sources(again));

            // A file with only a [MainForm] section is refused: RestoreSettings returns false and
            // one box reads "Invalid Setting File".
            File.WriteAllText(path, "[MainForm]\nWidth=1\n");
            // Starts as true, so the assertion below can only pass if the call really returned
            // false.
            bool restored = true;
            var messages = _app.Ui(() => restored = (bool)AppFixture.Call(_app.Form, "RestoreSettings", path, false));
            Assert.False(restored);
            Assert.Contains("Invalid Setting File", messages);
            // Put back what the other tests start from.
            _app.Ui(() =>
            {
                AppFixture.Call(_app.Form, "RestoreSettings", before, false);
                AppFixture.Call(_app.Form, "ReflectSettingsToUi", false);
            });
        }

        [Fact]
        public void AMapFileOfAnUnknownFormatGivesNoVariableNames()
        {
            var chart = _app.Chart;
            // For unknown.map no message box is shown, and the settings plugin gives an empty list
            // of names.
            var messages = _app.Ui(() => ((IChartForm)chart).SetMapFile(TestEnvironment.DataPath("unknown.map")));
            Assert.Empty(messages);
            Assert.Empty(MatisseBasicSettings.Instance.GetVariableNames());
            // arm.map is loaded again so the shared chart form is left with a map of a known
            // format.
            _app.Ui(() => ((IChartForm)chart).SetMapFile(TestEnvironment.DataPath("arm.map")));
        }

        [Fact]
        public void ToolAndHelpMenusAndTheStatusLabelOpenWhatTheyName()
        {
            // Tool > Open Setting Folder starts EXPLORER.EXE, here one that notes its argument.
            var bin = Path.GetDirectoryName(TestEnvironment.TempFile());
            // The script writes its first argument into this file, which the test then reads back.
            var noted = TestEnvironment.TempFile();
            Directory.CreateDirectory(bin = Path.Combine(bin, Path.GetRandomFileName()));
            // A shell script named EXPLORER.EXE, made executable with chmod, so a process start of
            // that name finds it through PATH.
            File.WriteAllText(Path.Combine(bin, "EXPLORER.EXE"), "#!/bin/sh\necho \"$1\" > " + noted + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "EXPLORER.EXE")).WaitForExit();
            var path = System.Environment.GetEnvironmentVariable("PATH");
            // Prepended with the Unix ":" separator, so this folder is searched before the system
            // folders.
            System.Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                _app.Ui(() => AppFixture.Field<ToolStripMenuItem>(_app.Form, "openSettingFolderToolStripMenuItem").PerformClick());
                // Waits at most 50 × 100 ms, about 5 s, for the script to run.
                for (var i = 0; i < 50 && !File.Exists(noted); i++)
                {
                    System.Threading.Thread.Sleep(100);
                }
                // The folder that is opened is the directory of the user settings file.
                Assert.Equal(Path.GetDirectoryName(SettingClass.SettingFilePathUser), File.ReadAllText(noted).Trim());
            }
            finally
            {
                // PATH is restored in finally even when an assertion above fails.
                System.Environment.SetEnvironmentVariable("PATH", path);
            }

            // Help > About
            _app.Ui(() =>
            {
                // Made directly rather than through the menu, and disposed by the using block.
                using (var about = new AboutBox())
                {
                    Assert.Equal("About RapidScope", about.Text);
                    // The labels of the box's first control, read in the order of its control
                    // collection.
                    var lines = about.Controls[0].Controls.OfType<Label>().Select(label => label.Text);
                    Assert.Equal(new[] { "RapidScope", "Version 1.0.0.0", "BRANORIA", "Copyright © BRANORIA", "Oscilloscope for the microcontroller debug board" }, lines);
                }
            });

            // The 31st click on the status label opens the log form.
            _app.Ui(() =>
            {
                var status = AppFixture.Field<ToolStripLabel>(_app.Form, "statusToolStripLabel");
                for (var i = 0; i < 30; i++)
                {
                    status.PerformClick();
                }
                // After 30 clicks the log form has not been created yet.
                Assert.Null(AppFixture.Field<Form>(_app.Form, "_logForm"));
                status.PerformClick();
                Assert.True(AppFixture.Field<Form>(_app.Form, "_logForm").Visible);
                AppFixture.Call(_app.Form, "EnableSubForms", false, false);
            });
        }

        [Fact]
        public void ARecoverableErrorReportIsShownAndTheProgramGoesOn()
        {
            // OnErrorReportReceived is called directly with an InvalidApiParameter report at time
            // 0.0.
            var messages = _app.Ui(() => AppFixture.Call(_app.Form, "OnErrorReportReceived", new ErrorReport((uint)ErrorCode.InvalidApiParameter, 3, "Invalid API parameter: 5"), 0.0));
            // Exactly one box is shown, and it carries the report's message.
            Assert.Contains("Invalid API parameter: 5", Assert.Single(messages));
            // The form is still visible after the report, so this error code does not end the
            // program.
            _app.Ui(() => Assert.True(_app.Form.Visible));
        }
    }
}
