using System.IO;
using Branoria.RapidScope.Settings;
using Xunit;

namespace RapidScope.Tests
{
    public class IniFileTests
    {
        [Fact]
        public void ValuesWrittenOnDisposeAreReadBack()
        {
            var path = Path.GetTempFileName();
            File.Delete(path);
            using (var ini = new IniFile(path))
            {
                ini.SetValue("Chart", "Count", 3);
                ini.SetValue("Chart", "Ratio", 1.5);
                ini.SetValue("Chart", "Enabled", true);
                ini.SetValue("Chart", "Name", "ch0");
            }
            using (var ini = new IniFile(path))
            {
                Assert.Equal(3, ini.GetValueInt("Chart", "Count"));
                Assert.Equal(1.5, ini.GetValueDouble("Chart", "Ratio"));
                Assert.True(ini.GetValueBool("Chart", "Enabled"));
                Assert.Equal("ch0", ini.GetValueString("Chart", "Name"));
            }
        }
    }
}
