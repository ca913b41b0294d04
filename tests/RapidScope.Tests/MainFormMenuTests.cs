using System.IO;
using System.Windows.Forms;
using Branoria.MtProxy.Common;
using Branoria.RapidScope;
using Branoria.RapidScope.Chart;
using Branoria.RapidScope.Plugin;
using Branoria.RapidScope.Settings;
using Xunit;

namespace RapidScope.Tests
{
    [Collection("App")]
    public class MainFormMenuTests
    {
        private readonly AppFixture _app;

        public MainFormMenuTests(AppFixture app)
        {
            _app = app;
        }

        [Fact]
        public void ExportedSettingsAreImportedBackAndAnInvalidFileIsRefused()
        {
            var path = TestEnvironment.TempFile();
            var map = TestEnvironment.DataPath("arm.map");
            _app.Ui(() =>
            {
                ApplicationSettings.Instance.MapFilename = map;
                ChartSettings.Instance.ShowStatistics = true;
                TriggerSettings.Instance.Level = 7;
                MatisseBasicSettings.Instance.ReadAddresses[0] = "counter";
                MatisseBasicSettings.Instance.SetMapFile(map);
                AppFixture.Call(_app.Form, "SaveSettings", path);

                ApplicationSettings.Instance.MapFilename = "";
                ChartSettings.Instance.ShowStatistics = false;
                TriggerSettings.Instance.Level = 0;
                MatisseBasicSettings.Instance.ReadAddresses[0] = "0x0";
                Assert.True((bool)AppFixture.Call(_app.Form, "RestoreSettings", path, false));
            });
            Assert.Equal(map, ApplicationSettings.Instance.MapFilename);
            Assert.True(ChartSettings.Instance.ShowStatistics);
            Assert.Equal(7, TriggerSettings.Instance.Level);
            Assert.Equal("counter", MatisseBasicSettings.Instance.ReadAddresses[0]);
            Assert.Equal(map, MatisseBasicSettings.Instance.MapFile);

            File.WriteAllText(path, "[MainForm]\nWidth=1\n");
            bool restored = true;
            var messages = _app.Ui(() => restored = (bool)AppFixture.Call(_app.Form, "RestoreSettings", path, false));
            Assert.False(restored);
            Assert.Contains("Invalid Setting File", messages);
            // Put back what the other tests start from.
            _app.Ui(() => AppFixture.Call(typeof(MainForm).Assembly.GetType("Branoria.RapidScope.Program"), "RestoreSettings"));
        }

        [Fact]
        public void ARecoverableErrorReportIsShownAndTheProgramGoesOn()
        {
            var messages = _app.Ui(() => AppFixture.Call(_app.Form, "OnErrorReportReceived", new ErrorReport((uint)ErrorCode.InvalidApiParameter, 3, "Invalid API parameter: 5"), 0.0));
            Assert.Contains("Invalid API parameter: 5", Assert.Single(messages));
            _app.Ui(() => Assert.True(_app.Form.Visible));
        }
    }
}
