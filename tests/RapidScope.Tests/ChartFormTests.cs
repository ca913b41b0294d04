using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Branoria.MtProxy.Stub;
using Branoria.RapidScope;
using Branoria.RapidScope.Chart;
using Branoria.RapidScope.FpgaCom;
using Xunit;

namespace RapidScope.Tests
{
    [Collection("App")]
    public class ChartFormTests
    {
        private readonly AppFixture _app;
        private readonly Control _chart;

        public ChartFormTests(AppFixture app)
        {
            _app = app;
            _chart = AppFixture.Field<SplitContainer>(app.Form, "splitContainer").Panel2.Controls[0];
        }

        [Fact]
        public void SamplesOfTheStandInReachTheBufferOfTheirChannel()
        {
            _app.Ui(() =>
            {
                AppFixture.Call(_chart, "SetChannelSource", 2, SourceMode.FpgaData, "0x20000000");
                ((ComboBox)AppFixture.Field<List<ComboBox>>(_chart, "_chTypeComboBoxList")[2]).SelectedItem = "UINT32";
                AppFixture.Call(_chart, "SetGraphEnable", 2, true);
            });
            try
            {
                Thread.Sleep(1500);
                _app.Ui(() =>
                {
                    var buffers = AppFixture.Field<ChartPoints[]>(_chart, "_receivedChartData");
                    var counters = buffers[2].ToList().Where(p => p.RawData.HasValue).ToList();
                    Assert.True(100 < counters.Count);
                    Assert.True(counters.Last().TypedData > counters.First().TypedData);
                    Assert.Equal(SimulatedTarget.ClocksPerSample, counters[1].TimeCount - counters[0].TimeCount);
                    Assert.DoesNotContain(buffers[3].ToList(), p => p.RawData.HasValue);

                    // Averaged points keep the values that the chart draws.
                    AppFixture.Field<ComboBox>(_chart, "otherOptionAverageComboBox").SelectedItem = "4";
                });
                Thread.Sleep(1000);
                _app.Ui(() => Assert.Contains(AppFixture.Field<IList<ChartPoint>[]>(_chart, "_averageDrawData")[2], p => p.TypedData > 0));
            }
            finally
            {
                _app.Ui(() =>
                {
                    AppFixture.Field<ComboBox>(_chart, "otherOptionAverageComboBox").SelectedItem = "Off";
                    AppFixture.Call(_chart, "SetGraphEnable", 2, false);
                });
            }
        }

        [Fact]
        public void CsvOfTheChartIsReadBackIntoAChannel()
        {
            var path = TestEnvironment.TempFile();
            var points = new List<ChartPoint> { new ChartPoint(0, 5) { TypedData = 5 }, new ChartPoint(100, -3) { TypedData = -3 } };
            new CsvChartDataFile().SaveCsvFile(path, points, new CsvChartDataHeader("RapidScope", "1.0.0.0", "0x20000004", FpgaSettings.Instance.SamplingCycle, 100));
            bool read = false;
            var messages = _app.Ui(() => read = (bool)AppFixture.Call(_chart, "ReadChartDataFromCsvFile", 1, path));
            Assert.True(read);
            Assert.Empty(messages);
            _app.Ui(() => Assert.Equal(new int?[] { 5, -3 }, AppFixture.Field<List<ChartPoint>[]>(_chart, "_chartDataFromFile")[1].Select(p => (int?)p.TypedData)));

            File.WriteAllText(path, "Other,1.0,x,99999,1\n0,1\n");
            messages = _app.Ui(() => read = (bool)AppFixture.Call(_chart, "ReadChartDataFromCsvFile", 1, path));
            Assert.False(read);
            Assert.Equal(new[] { "Invalid CSV File" }, messages);
        }
    }
}
