/*
 * Drives the chart control of the shared window through its private fields and handlers, against
 * the simulated target. Each test changes the chart inside _app.Ui. Tests that need data sleep in
 * real time while the target's clock produces samples, then check buffers, labels or settings. The
 * window and the ChartSettings, ChannelSettings and FpgaSettings singletons are shared by every
 * test in the collection. For that reason most tests undo their changes in finally blocks: they
 * switch channels off, set options back to Off and leave the chart running.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Branoria.RapidScope;
using Branoria.RapidScope.Chart;
using Branoria.RapidScope.FpgaCom;
using Xunit;

namespace RapidScope.Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test, but every instance gets the same AppFixture and
    /// window.
    /// </summary>
    [Collection("App")]
    public class ChartFormTests
    {
        private readonly AppFixture _app;
        private readonly Control _chart;

        public ChartFormTests(AppFixture app)
        {
            _app = app;
            _chart = app.Chart;
        }

        [Fact]
        public void SamplesOfTheStandInReachTheBufferOfTheirChannel()
        {
            _app.Ui(() =>
            {
                AppFixture.Call(_chart, "SetChannelSource", 2, SourceMode.FpgaData, "0x20000000");
                ((ComboBox)AppFixture.Field<List<ComboBox>>(_chart, "_chTypeComboBoxList")[2]).SelectedItem = "UINT32";
                AppFixture.Call(_chart, "SetGraphEnable", 2, true);
                AppFixture.Call(_chart, "SetChannelSource", 3, SourceMode.FpgaData, "0x20000004");
                AppFixture.Call(_chart, "SetGraphEnable", 3, true);
                // Restarting clears the buffers, so they hold only samples taken with this channel
                // set-up.
                Restart();
            });
            try
            {
                Thread.Sleep(1500);
                _app.Ui(() =>
                {
                    var buffers = AppFixture.Field<ChartPoints[]>(_chart, "_receivedChartData");
                    var counters = buffers[2].ToList().Where(p => p.RawData.HasValue).ToList();
                    // In 1.5 s the counter channel must have received more than 100 records.
                    Assert.True(100 < counters.Count);
                    // The firmware increments the counter on every step, so the last value exceeds
                    // the first.
                    Assert.True(counters.Last().TypedData > counters.First().TypedData);
                    // The two channels take one record each in turn, at the rate that the chart sent.
                    var rate = (uint)(FpgaSettings.Instance.ClockCountPerNbdData * 1.01);
                    // Only the points that carry a value are compared here. With two channels in
                    // turn, each one gets a record every second slot, so the difference is 2 ×
                    // rate.
                    Assert.Equal(2 * rate, counters[1].TimeCount - counters[0].TimeCount);
                    // Channel 4 was never enabled, so none of its points carries a value.
                    Assert.DoesNotContain(buffers[4].ToList(), p => p.RawData.HasValue);
                    var times = buffers[3].ToList().Select(p => p.TimeCount).ToList();
                    // All of channel 3's points are taken here, those without a value included, so
                    // their times step by one rate each.
                    Assert.All(times.Skip(1).Zip(times, (next, time) => next - time), diff => Assert.Equal(rate, diff));

                    // Averaging over 4 frames starts here and is checked after another second.
                    AppFixture.Field<ComboBox>(_chart, "otherOptionAverageComboBox").SelectedItem = "4";
                });
                Thread.Sleep(1000);
                // The counter rises, so its mean over the last frames lies below the newest frame.
                _app.Ui(() =>
                {
                    var drawn = AppFixture.Field<IList<ChartPoint>[]>(_chart, "_drawData")[2];
                    var averaged = AppFixture.Field<IList<ChartPoint>[]>(_chart, "_averageDrawData")[2];
                    // A value of at least 1 and at most one below the newest drawn value shows
                    // that older, lower frames were mixed in.
                    Assert.All(Enumerable.Range(0, drawn.Count).Where(i => drawn[i].RawData.HasValue), i => Assert.InRange(averaged[i].TypedData, 1, drawn[i].TypedData - 1));
                });
            }
            finally
            {
                _app.Ui(() =>
                {
                    // Averaging off and channels 2 and 3 disabled, so later tests start from a
                    // quiet chart.
                    AppFixture.Field<ComboBox>(_chart, "otherOptionAverageComboBox").SelectedItem = "Off";
                    AppFixture.Call(_chart, "SetGraphEnable", 2, false);
                    AppFixture.Call(_chart, "SetGraphEnable", 3, false);
                });
            }
        }

        private T Field<T>(string name)
        {
            return AppFixture.Field<T>(_chart, name);
        }

        private void Enable(int ch, string address, string type)
        {
            // Selects FPGA data at the given address as the channel's source, sets its type by the
            // combo box text, then shows the graph.
            AppFixture.Call(_chart, "SetChannelSource", ch, SourceMode.FpgaData, address);
            Field<List<ComboBox>>("_chTypeComboBoxList")[ch].SelectedItem = type;
            AppFixture.Call(_chart, "SetGraphEnable", ch, true);
        }

        // PAUSE, RESTART: the buffers start afresh, as on the screen.
        private void Restart()
        {
            // The first click pauses and the second runs again. This only restarts if the chart
            // was running; a paused chart would end up paused.
            Field<Button>("runButton").PerformClick();
            Field<Button>("runButton").PerformClick();
        }

        private string Status()
        {
            // The text of the form's status label, such as Running or Stopped.
            return AppFixture.Field<ToolStripLabel>(_app.Form, "statusToolStripLabel").Text;
        }

        [Fact]
        public void StatisticsAndCouplingFollowTheValuesOfEachType()
        {
            _app.Ui(() =>
            {
                Enable(1, "0x2000000C", "FLOAT32");
                Enable(2, "0x20000006", "UINT16");
                // Both channels switch to DC coupling, so the triangle is drawn about its centre.
                Field<List<ComboBox>>("_chCouplingComboBoxList")[1].SelectedIndex = (int)Coupling.DC;
                Field<List<ComboBox>>("_chCouplingComboBoxList")[2].SelectedIndex = (int)Coupling.DC;
                Field<CheckBox>("otherOptionShowStatisticsCheckBox").Checked = true;
                Restart();
            });
            try
            {
                Thread.Sleep(2500);
                // sine_float swings between -0.40 and 0.40 (amplitude 40 / 100) about 0;
                // DC coupling draws the triangle (0 to 40) about its centre.
                _app.Ui(() =>
                {
                    // A frame's extremes lie near the sine's (a frame may miss its peak sample).
                    System.Func<string, double> value = list => double.Parse(Field<List<Label>>(list)[1].Text.Split(' ')[1], System.Globalization.CultureInfo.InvariantCulture);
                    // With the reset amplitude of 40 the sine peaks at ±0.40. The range allows a
                    // frame to fall up to 0.10 short of the peak.
                    Assert.InRange(value("_chMinLabelList"), -0.40, -0.30);
                    Assert.InRange(value("_chMaxLabelList"), 0.30, 0.40);
                    Assert.True(Field<List<Label>>("_chMaxLabelList")[1].Visible);
                    // The float sine is already centred on 0, so it needs no second offset.
                    Assert.Equal(0, ChannelSettings.Instance[1].YOffset2);
                    // The triangle's values are all 0 or more, so centring it gives a negative
                    // second offset.
                    Assert.True(ChannelSettings.Instance[2].YOffset2 < 0);
                    // Back to AC; after 1.5 s the second offset of channel 2 must be 0 again.
                    Field<List<ComboBox>>("_chCouplingComboBoxList")[2].SelectedIndex = (int)Coupling.AC;
                });
                Thread.Sleep(1500);
                _app.Ui(() => Assert.Equal(0, ChannelSettings.Instance[2].YOffset2));
            }
            finally
            {
                _app.Ui(() =>
                {
                    // Channel 2 was already put back to AC inside the test, so only channel 1 is
                    // reset here.
                    Field<List<ComboBox>>("_chCouplingComboBoxList")[1].SelectedIndex = (int)Coupling.AC;
                    Field<CheckBox>("otherOptionShowStatisticsCheckBox").Checked = false;
                    AppFixture.Call(_chart, "SetGraphEnable", 1, false);
                    AppFixture.Call(_chart, "SetGraphEnable", 2, false);
                });
            }
        }

        [Fact]
        public void PauseAndRestartSwitchTheStatus()
        {
            // Each step gets its own Ui call, so the click's effects are pumped before the labels
            // are read. The expected order assumes the chart was running.
            _app.Ui(() => Field<Button>("runButton").PerformClick());
            _app.Ui(() => Assert.Equal(new[] { "Stopped", "RESTART" }, new[] { Status(), Field<Button>("runButton").Text }));
            _app.Ui(() => Field<Button>("runButton").PerformClick());
            _app.Ui(() => Assert.Equal(new[] { "Running", "PAUSE" }, new[] { Status(), Field<Button>("runButton").Text }));
        }

        [Fact]
        public void AChannelTypeConvertsTheRawValue()
        {
            _app.Ui(() =>
            {
                // 0xFFE8 read as INT16 is 0xFFE8 − 0x10000 = −24.
                Assert.Equal(-24L, AppFixture.Call(_chart, "SourceDataToOriginalType", 0xFFE8u, SourceType.INT16));
                // BFLOAT16 comes back as the bits of a 32-bit float. 0x3FC0 widens to 0x3FC00000,
                // which has exponent 0 and mantissa .5, so it is 1.5.
                var bits = (long)AppFixture.Call(_chart, "SourceDataToOriginalType", 0x3FC0u, SourceType.BFLOAT16);
                Assert.Equal(1.5f, System.BitConverter.ToSingle(System.BitConverter.GetBytes((uint)bits), 0));
            });
        }

        [Fact]
        public void ZoomOffsetAndUnitRatioChangeTheScaleOfTheChannel()
        {
            var settings = ChartSettings.Instance;
            _app.Ui(() =>
            {
                var yIndex = settings.ChartYScaleIndex[1];
                AppFixture.Call(_chart, "yZoomInButton_Click", Field<List<Button>>("_chYZoomInButtonList")[1], System.EventArgs.Empty);
                // Zooming in moves the channel's Y scale one entry down the table.
                Assert.Equal(settings.ChartYAxisScaleTable[yIndex - 1], settings.GetScaleY(1));
                AppFixture.Call(_chart, "yZoomOutButton_Click", Field<List<Button>>("_chYZoomOutButtonList")[1], System.EventArgs.Empty);
                Assert.Equal(yIndex, settings.ChartYScaleIndex[1]);

                var xIndex = settings.ChartXScaleIndex;
                var xLen = settings.GetChartXLen();
                AppFixture.Call(_chart, "xZoomOutButton_Click", null, System.EventArgs.Empty);
                // Zooming out moves X one entry up the table, and the chart length grows by the
                // ratio of the two entries (checked to 6 decimals).
                Assert.Equal(xLen * settings.ChartXAxisScaleTable[xIndex + 1] / settings.ChartXAxisScaleTable[xIndex], settings.GetChartXLen(), 6);
                AppFixture.Call(_chart, "xZoomInButton_Click", null, System.EventArgs.Empty);
                Assert.Equal(xIndex, settings.ChartXScaleIndex);

                // Offset tab: the offset is typed in units of the channel's Y scale.
                var offset = Field<List<TextBox>>("_chYOffsetTextBoxList")[1];
                offset.Text = "2";
                // KeyUp with Return takes the typed text.
                AppFixture.Call(_chart, "chYOffsetTextBox_KeyUp", offset, new KeyEventArgs(Keys.Return));
                // An offset of 2 grids is stored as 2 × the default grid interval ÷ the channel's
                // value per grid.
                Assert.Equal(2 * settings.ChartYAxisGridIntervalDefault / settings.GetChartYAxisValuePerGrid(1), ChannelSettings.Instance[1].YOffset1);
                offset.Text = "0";
                AppFixture.Call(_chart, "chYOffsetTextBox_KeyUp", offset, new KeyEventArgs(Keys.Return));

                // The unit ratio is the number at the end of the text; other text is put back.
                var ratio = Field<List<TextBox>>("_chUnitRatioTextBoxList")[1];
                // "x 2.5" is taken as 2.5. "abc" holds no number, so it is refused and the box
                // shows the kept 2.5 again.
                foreach (var text in new[] { "x 2.5", "abc" })
                {
                    ratio.Text = text;
                    AppFixture.Call(_chart, "chUnitRatioTextBox_KeyUp", ratio, new KeyEventArgs(Keys.Return));
                }
                Assert.Equal(2.5, ChannelSettings.Instance[1].UnitRatio);
                Assert.Equal("2.5", ratio.Text);
                // The ratio goes back to 1 for later tests.
                ratio.Text = "1";
                AppFixture.Call(_chart, "chUnitRatioTextBox_KeyUp", ratio, new KeyEventArgs(Keys.Return));
            });
        }

        [Fact]
        public void ASingleTriggerStopsAfterOneHitAndCursorsReadTheirPositions()
        {
            _app.Ui(() =>
            {
                Enable(0, "0x20000004", "INT16");
                Field<ComboBox>("triggerChannelComboBox").SelectedItem = "Ch0";
                // A single trigger on the sine of channel 0 should stop the chart after its first
                // hit.
                Field<ComboBox>("triggerModeComboBox").SelectedIndex = (int)TriggerMode.Single;
            });
            try
            {
                // Polls every 100 ms for up to 5 s until the chart stops drawing.
                for (var i = 0; i < 50 && AppFixture.Field<bool>(_chart, "_isChartDrawing"); i++)
                {
                    Thread.Sleep(100);
                }
                _app.Ui(() => Assert.Equal(new[] { "Stopped", "RESTART" }, new[] { Status(), Field<Button>("runButton").Text }));

                // Cursors on Ch0: the X cursors read in ms, the Y cursors in the channel's units.
                _app.Ui(() =>
                {
                    Field<ComboBox>("otherOptionCursorComboBox").SelectedItem = "Ch0";
                    Field<Branoria.UiComponents.Pointer>("cursorX1").Value = 0;
                    Field<Branoria.UiComponents.Pointer>("cursorX2").Value = 10;
                    Field<Branoria.UiComponents.Pointer>("cursorY1").Value = -50;
                    Field<Branoria.UiComponents.Pointer>("cursorY2").Value = 100;
                    var ms = FpgaSettings.Instance.MsPerNbdData;
                    // Y cursor positions are converted to channel units with this factor, after
                    // the channel's offset is taken away.
                    var perGrid = ChartSettings.Instance.GetChartYAxisValuePerGrid(0) / ChartSettings.Instance.ChartYAxisGridIntervalDefault;
                    var yOffset = ChannelSettings.Instance[0].YOffset;
                    Assert.True(Field<Panel>("cursorInfoPanel").Visible);
                    // X cursors count samples. For example, with 0.1 ms per sample, X2 = 10 reads
                    // 1.00 ms and 1/ΔX reads 1.00 kHz.
                    Assert.Equal(new[] { "X1:  0.00 ms", $"X2:  {10 * ms:F2} ms", $"ΔX: {10 * ms:F2} ms", $"1/ΔX: {1 / (10 * ms):F2} kHz" },
                        new[] { "cursorX1Label", "cursorX2Label", "cursorXDiffLabel", "cursorFreqLabel" }.Select(name => Field<Label>(name).Text));
                    var unit = ChannelSettings.Instance[0].UnitName;
                    // The offset cancels in ΔY, which is therefore 150 × the factor.
                    Assert.Equal(new[] { $"Y1:  {(-50 - yOffset) * perGrid:F2} {unit}", $"Y2:  {(100 - yOffset) * perGrid:F2} {unit}", $"ΔY: {150 * perGrid:F2} {unit}" },
                        new[] { "cursorY1Label", "cursorY2Label", "cursorYDiffLabel" }.Select(name => Field<Label>(name).Text));
                });
            }
            finally
            {
                _app.Ui(() =>
                {
                    Field<ComboBox>("otherOptionCursorComboBox").SelectedItem = "Off";
                    Field<ComboBox>("triggerModeComboBox").SelectedIndex = (int)TriggerMode.Auto;
                    Field<ComboBox>("triggerChannelComboBox").SelectedItem = "Off";
                    AppFixture.Call(_chart, "SetGraphEnable", 0, false);
                    // If the trigger stopped the chart, it is set running again so later tests see
                    // a running chart.
                    if (!AppFixture.Field<bool>(_chart, "_isChartDrawing"))
                    {
                        Field<Button>("runButton").PerformClick();
                    }
                });
            }
        }

        [Fact]
        public void EnvelopeAndRollModeChangeWhatIsDrawn()
        {
            _app.Ui(() =>
            {
                Field<ComboBox>("triggerChannelComboBox").SelectedItem = "Off";
                Enable(3, "0x20000004", "INT16");
                // Index 1 of the envelope combo box turns the envelope on.
                Field<ComboBox>("otherOptionEnvelopeComboBox").SelectedIndex = 1;
                Restart();
            });
            try
            {
                // Each frame drawn is kept as a bitmap of the envelope.
                Thread.Sleep(1000);
                _app.Ui(() => Assert.Contains(Field<List<System.Drawing.Bitmap>>("_envelopeBitmapList"), bitmap => bitmap != null));
                _app.Ui(() =>
                {
                    Field<ComboBox>("otherOptionEnvelopeComboBox").SelectedIndex = 0;
                    // Turning the envelope off drops every kept bitmap.
                    Assert.Empty(Field<List<System.Drawing.Bitmap>>("_envelopeBitmapList"));
                    // Without roll mode, a channel draws at most one chart width of points.
                    Assert.True(Field<List<ChartPoint>[]>("_drawData")[3].Count <= ChartSettings.Instance.GetChartXLen());
                    Field<ComboBox>("otherOptionRollModeComboBox").SelectedIndex = (int)RollMode.Auto;
                });
                // Roll mode draws all that came since it started, not one chart width.
                Thread.Sleep(1500);
                // After 1.5 s in roll mode, the drawn data must exceed two chart widths.
                _app.Ui(() => Assert.True(Field<List<ChartPoint>[]>("_drawData")[3].Count > 2 * ChartSettings.Instance.GetChartXLen()));
            }
            finally
            {
                _app.Ui(() =>
                {
                    Field<ComboBox>("otherOptionRollModeComboBox").SelectedIndex = (int)RollMode.Off;
                    AppFixture.Call(_chart, "SetGraphEnable", 3, false);
                });
            }
        }

        [Fact]
        public void CsvOfTheChartIsReadBackIntoAChannel()
        {
            var path = TestEnvironment.TempFile();
            // Two points, at time 0 and time 100, with values 5 and −3.
            var points = new List<ChartPoint> { new ChartPoint(0, 5) { TypedData = 5 }, new ChartPoint(100, -3) { TypedData = -3 } };
            new CsvChartDataFile().SaveCsvFile(path, points, new CsvChartDataHeader("RapidScope", "1.0.0.0", "0x20000004", FpgaSettings.Instance.SamplingCycle, 100));
            bool read = false;
            // Reads the file into channel 1. It must return true and show no box.
            var messages = _app.Ui(() => read = (bool)AppFixture.Call(_chart, "ReadChartDataFromCsvFile", 1, path));
            Assert.True(read);
            Assert.Empty(messages);
            _app.Ui(() => Assert.Equal(new int?[] { 5, -3 }, AppFixture.Field<List<ChartPoint>[]>(_chart, "_chartDataFromFile")[1].Select(p => (int?)p.TypedData)));

            // A float channel's file, as SaveChartAsCsv writes it, loads the same floats back.
            var floats = new[] { -0.3236068f, 0.4f };
            // A float channel keeps each float's bit pattern in TypedData, so the bits of each
            // float are stored as an integer.
            points = floats.Select((value, i) => new ChartPoint((uint)i * 100, 1) { TypedData = System.BitConverter.ToUInt32(System.BitConverter.GetBytes(value), 0) }).ToList();
            new CsvChartDataFile().SaveCsvFile(path, points, new CsvChartDataHeader("RapidScope", "1.0.0.0", "sine_float", FpgaSettings.Instance.SamplingCycle, 100), true);
            _app.Ui(() => read = (bool)AppFixture.Call(_chart, "ReadChartDataFromCsvFile", 1, path));
            Assert.True(read);
            // The floats are compared exactly, so their bits must come back unchanged.
            _app.Ui(() => Assert.Equal(floats, AppFixture.Field<List<ChartPoint>[]>(_chart, "_chartDataFromFile")[1].Select(p => System.BitConverter.ToSingle(System.BitConverter.GetBytes((uint)p.TypedData), 0))));

            // A file whose header differs from what the chart writes is refused. The chart's box
            // is answered by the fixture, and its text is returned.
            File.WriteAllText(path, "Other,1.0,x,99999,1\n0,1\n");
            messages = _app.Ui(() => read = (bool)AppFixture.Call(_chart, "ReadChartDataFromCsvFile", 1, path));
            Assert.False(read);
            Assert.Equal(new[] { "Invalid CSV File" }, messages);
        }

        [Fact]
        public void BFloat16KeepsTheSignOfItsSpecialValues()
        {
            _app.Ui(() =>
            {
                System.Func<byte[], float> convert = bytes => (float)AppFixture.Call(_chart, "ConvertBfloat16ToFloat32", new object[] { bytes });
                // The expected values hold when bytes[1] is the high byte: 0xBF80 widens to
                // 0xBF800000, which is −1.
                Assert.Equal(-1f, convert(new byte[] { 0x80, 0xBF }));
                // 0xFF80 widens to 0xFF800000, which is negative infinity, so the sign is kept.
                Assert.Equal(float.NegativeInfinity, convert(new byte[] { 0x80, 0xFF }));
                Assert.Equal(-(float)System.Math.PI, convert(new byte[] { 0x49, 0xC0 }));
            });
        }

        [Fact]
        public void SettingsLeftOutOrMistypedKeepTheChartWorking()
        {
            var path = TestEnvironment.TempFile();
            // A copy of the default settings file with every "Cursor=" line left out.
            File.WriteAllLines(path, File.ReadAllLines(Branoria.RapidScope.Settings.SettingClass.SettingFilePathDefault).Where(line => !line.StartsWith("Cursor=")));
            _app.Ui(() =>
            {
                // An offset that is not a number is not taken.
                var offsetBox = Field<List<TextBox>>("_chYOffsetTextBoxList")[1];
                var offset = ChannelSettings.Instance[1].YOffset1;
                offsetBox.Text = "abc";
                // "abc" is refused, so the offset of channel 1 stays as it was.
                AppFixture.Call(_chart, "chYOffsetTextBox_KeyUp", offsetBox, new KeyEventArgs(Keys.Return));
                Assert.Equal(offset, ChannelSettings.Instance[1].YOffset1);

                // A file without a cursor entry keeps the cursor channel.
                ChartSettings.Instance.CursorCh = TargetCh.Ch1;
                // Restoring a file that has no cursor entry must keep the cursor channel set just
                // before, Ch1.
                ChartSettings.Instance.RestoreSettings(path);
                Assert.Equal(TargetCh.Ch1, ChartSettings.Instance.CursorCh);
                ChartSettings.Instance.CursorCh = TargetCh.Off;
            });
        }

        [Fact]
        public void DrawnDataFollowsTheRollModeAndTheAverage()
        {
            _app.Ui(() =>
            {
                var settings = ChartSettings.Instance;
                // Roll mode keeps the slide size plus the roll interval counted in samples. For
                // example, a 1000 ms interval at 0.1 ms per sample adds 10000 points.
                var kept = settings.ChartSlideSize + (int)(settings.RollModeIntervalMs / FpgaSettings.Instance.MsPerNbdData);
                // Each buffer is filled 100 points past what roll mode keeps, so shifting must
                // drop exactly those 100.
                var buffers = Enumerable.Range(0, ChannelSetting.NumChannels).Select(ch => new ChartPoints(kept + 100)).ToArray();
                foreach (var buffer in buffers)
                {
                    for (var i = 0; i < kept + 100; i++)
                    {
                        buffer.Add((uint)i, i, i);
                    }
                }
                settings.RollMode = RollMode.Auto;
                try
                {
                    AppFixture.Call(_chart, "ShiftChartData", buffers, settings);
                }
                finally
                {
                    settings.RollMode = RollMode.Off;
                    // Restart so the live buffers start afresh after roll mode was switched off by
                    // hand.
                    Restart();
                }
                Assert.All(buffers, buffer => Assert.Equal(kept, buffer.Count));

                // A frame longer than the ones before it is averaged where they end, too.
                try
                {
                    AppFixture.Call(_chart, "SetGraphEnable", 2, true);
                    Field<ComboBox>("otherOptionAverageComboBox").SelectedItem = "4";
                    System.Func<int, IList<ChartPoint>[]> frame = length => Enumerable.Range(0, ChannelSetting.NumChannels)
                        .Select(ch => (IList<ChartPoint>)Enumerable.Range(1, length).Select(i => new ChartPoint((uint)i, i * 10) { TypedData = i * 10 }).ToList()).ToArray();
                    AppFixture.Call(_chart, "CalcAverage", new object[] { frame(3) });
                    // A 3-point frame comes first, then a 5-point frame. Points 1 to 3 average
                    // equal values, and points 4 and 5 have no earlier frame, so they keep their
                    // own values: 10, 20, 30, 40, 50.
                    var averaged = (IList<ChartPoint>[])AppFixture.Call(_chart, "CalcAverage", new object[] { frame(5) });
                    Assert.Equal(new[] { 10, 20, 30, 40, 50 }, averaged[2].Select(p => (int)p.TypedData));

                    // Outside roll mode, data shorter than the chart ends at its right edge.
                    using (var bitmap = new System.Drawing.Bitmap(_chart.Width, _chart.Height))
                    {
                        // A 2-point frame is painted. Every column showing channel 2's colour must
                        // lie in the right half, so the line ends at the right edge.
                        AppFixture.Call(_chart, "PaintChartLines", bitmap, frame(2));
                        var color = ChannelSettings.Instance[2].Color.ToArgb();
                        var drawn = Enumerable.Range(0, bitmap.Width).Where(x => Enumerable.Range(0, bitmap.Height).Any(y => bitmap.GetPixel(x, y).ToArgb() == color)).ToList();
                        Assert.NotEmpty(drawn);
                        Assert.True(drawn.First() > bitmap.Width / 2);
                    }
                }
                finally
                {
                    // Averaging off and channel 2 disabled for later tests.
                    Field<ComboBox>("otherOptionAverageComboBox").SelectedItem = "Off";
                    AppFixture.Call(_chart, "SetGraphEnable", 2, false);
                }
            });
        }
    }
}
