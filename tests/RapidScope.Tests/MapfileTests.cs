/*
 * Tests of MapfileParser and of the settings singletons that read files: MatisseBasicSettings for
 * map variables and LSI slots, and SensorSettings for the sensor configuration. The map files are
 * test data in four formats, and each row of the parser's table is a string array indexed by
 * MapfileParser.VariableField. Settings are written to and read back from temporary files made by
 * TestEnvironment.
 */
using System.IO;
using System.Linq;
using Branoria.RapidScope.Settings;
using Xunit;

namespace RapidScope.Tests
{
    public class MapfileTests
    {
        /// <summary>
        /// Each expected string joins Name, Addr and Size of every row with ":" and the rows with
        /// "|", in table order; the iar rows keep their sizes in hex, such as "0x4", while the
        /// other formats give decimal.
        /// </summary>
        [Theory]
        [InlineData("arm.map", "counter:0x20000000:4|speed:0x20000004:2")]
        [InlineData("gnu.map", "counter:0x00000100:4|flag:0x00000104:2|total:0x00000108:8|buffer:0x00000200:8")]
        [InlineData("lexide.map", "counter:0x00000100:4|flag:0x00000104:2|buffer:0x00000200:8")]
        [InlineData("iar.map", "counter:0x20000000:0x4|a_long_variable_name_in_two_lines:0x20000008:0x2")]
        public void EachFormatGivesItsDataVariables(string file, string expected)
        {
            var table = MapfileParser.GetVariableTable(TestEnvironment.DataPath(file));

            var rows = table.Select(row => string.Join(":", row[(int)MapfileParser.VariableField.Name], row[(int)MapfileParser.VariableField.Addr], row[(int)MapfileParser.VariableField.Size]));
            Assert.Equal(expected, string.Join("|", rows));
        }

        [Fact]
        public void SymbolsKeepTheirObjectAndAMissingSectionGivesNone()
        {
            var table = MapfileParser.GetVariableTable(TestEnvironment.DataPath("gnu.map"));
            // Rows come in the order counter, flag, total, buffer, so only total comes from
            // util.o.
            Assert.Equal(new[] { "main.o", "main.o", "util.o", "main.o" }, table.Select(row => row[(int)MapfileParser.VariableField.Object]));

            foreach (var file in new[] { "gnu.map", "lexide.map" })
            {
                var path = TestEnvironment.TempFile();
                // Lines containing bss or buffer are dropped; the parser still gives counter and
                // flag as its first two rows.
                File.WriteAllLines(path, File.ReadAllLines(TestEnvironment.DataPath(file)).Where(line => !line.Contains("bss") && !line.Contains("buffer")));
                Assert.Equal(new[] { "counter", "flag" }, MapfileParser.GetVariableTable(path).Take(2).Select(row => row[(int)MapfileParser.VariableField.Name]));
            }
        }

        [Fact]
        public void UnknownFormatGivesNull()
        {
            // For a file of a format it does not know, the parser returns null rather than an
            // empty table.
            Assert.Null(MapfileParser.GetVariableTable(TestEnvironment.DataPath("unknown.map")));
        }

        [Fact]
        public void SettingsPluginLooksUpVariablesOfTheMapFile()
        {
            var settings = MatisseBasicSettings.Instance;
            settings.SetMapFile(TestEnvironment.DataPath("iar.map"));

            Assert.Equal(new[] { "counter", "a_long_variable_name_in_two_lines" }, settings.GetVariableNames());
            Assert.Equal(0x20000008u, settings.GetVariableAddress("a_long_variable_name_in_two_lines"));
            Assert.Equal(4u, settings.GetVariableSize("counter"));
            // A name that is not in the map gives address 0.
            Assert.Equal(0u, settings.GetVariableAddress("nothing"));

            // A missing file empties the path but keeps the table.
            settings.SetMapFile(TestEnvironment.DataPath("missing.map"));
            // For a missing file MapFile becomes "", while the table from iar.map stays in use.
            Assert.Equal("", settings.MapFile);
            Assert.Equal(4u, settings.GetVariableSize("counter"));
        }

        [Fact]
        public void SettingsPluginSlotsSurviveSaveAndRestore()
        {
            var path = TestEnvironment.TempFile();
            // An INI file with one [MatisseBasic] section: two read slots, two write slots and a
            // MapFile line pointing at arm.map.
            File.WriteAllText(path, "[MatisseBasic]\nReadAddress0=counter\nReadSize0=9\nReadAddress1=\nReadSize1=2\nWriteAddress0=0x10\nWriteSize0=4\nWriteAddress1=0x14\nWriteSize1=1\nMapFile=" + TestEnvironment.DataPath("arm.map") + "\n");
            var settings = MatisseBasicSettings.Instance;

            // Restore, save, restore, so the values must survive a file written by SaveSettings
            // too.
            settings.RestoreSettings(path);
            settings.SaveSettings(path);
            settings.RestoreSettings(path);

            Assert.Equal(new[] { "counter", "" }, settings.ReadAddresses);
            // ReadSize0=9 is not kept: after the round trip it reads 1, while 2 stays 2.
            Assert.Equal(new[] { 1, 2 }, settings.ReadSizes);
            Assert.Equal(new[] { "0x10", "0x14" }, settings.WriteAddresses);
            // The MapFile line has loaded arm.map, so speed resolves to its address.
            Assert.Equal(0x20000004u, settings.GetVariableAddress("speed"));
        }

        [Fact]
        public void SensorSettingFileGivesSpiAndI2cValues()
        {
            var sensors = SensorSettings.Instance;

            Assert.True(sensors.RestoreSettings(TestEnvironment.DataPath("sensor.config")));
            // The SPI lookup takes a variable name and returns a tuple whose Item2 holds the
            // value's settings.
            var y = sensors.FindSPISensorAndValueSettings("S:Accel-Y");
            Assert.Equal(0x102u, y.Item2.ValueIndex);
            Assert.Equal(0x2Au, y.Item2.RegisterAddress);
            Assert.Equal(2, y.Item2.TypeSize);
            // The I2C lookup takes a value index; Item1 holds the sensor, with its target address,
            // and Item2 the value.
            var t = sensors.FindI2CSensorAndValueSettings(0x203u);
            Assert.Equal("I:Temp-T", t.Item2.VariableName);
            Assert.Equal(0x48u, t.Item1.TargetAddress);

            var broken = File.ReadAllText(TestEnvironment.DataPath("sensor.config")).Replace("Type=float32", "Type=double");
            // Replacing float32 with double makes the restore from a StreamReader fail.
            Assert.False(sensors.RestoreSettings(new StreamReader(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(broken)))));
            // ErrorMessage names the rejected type in upper case.
            Assert.Contains("Invalid Type: DOUBLE", sensors.ErrorMessage);
            // After the failed restore the earlier SPI sensor is no longer found, so sensors that
            // were loaded before are not kept.
            Assert.Null(sensors.FindSPISensorAndValueSettings("S:Accel-Y"));
        }
    }
}
