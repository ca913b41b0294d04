/*
 * These tests cover four pieces of chart data handling. They save and reopen CSV files with
 * CsvChartDataFile, find edges with Trigger.HitTest, use the fixed-capacity ChartPointRingBuffer,
 * and restore TriggerSettings and FpgaSettings from an INI-style file. Points builds the small
 * series that the trigger and copy checks run on. TriggerSettings.Instance and
 * FpgaSettings.Instance are shared singletons, so a value one test sets is still in place for the
 * next. For that reason the trigger test sets Type and Timing before each HitTest it depends on.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Branoria.RapidScope.Chart;
using Branoria.RapidScope.FpgaCom;
using Xunit;

namespace RapidScope.Tests
{
    public class ChartTests
    {
        /// <summary>
        /// Each value becomes a point whose time count is its index, with the value passed as both
        /// data arguments. For example, Points(5, 6) gives time 0 with 5 and time 1 with 6.
        /// </summary>
        private static ChartPoints Points(params int[] values)
        {
            var points = new ChartPoints(values.Length);
            for (var i = 0; i < values.Length; i++)
            {
                points.Add((uint)i, values[i], values[i]);
            }
            return points;
        }

        [Fact]
        public void CsvSaveThenOpenFillsTheGapsOfTheFile()
        {
            var path = TestEnvironment.TempFile();
            // The point at 110 carries no TypedData, and the expected lines show that only points
            // with data become rows.
            var points = new List<ChartPoint> { new ChartPoint(100, 1) { TypedData = -5 }, new ChartPoint(110), new ChartPoint(140, 2) { TypedData = 7 } };
            new CsvChartDataFile().SaveCsvFile(path, points, new CsvChartDataHeader("RapidScope", "1.0", "Ch0", 24, 10));
            // The header row holds the five header fields in order, and each data row is a time
            // count followed by its TypedData.
            Assert.Equal(new[] { "RapidScope,1.0,Ch0,24,10", "100,-5", "140,7" }, File.ReadAllLines(path));

            var file = new CsvChartDataFile();
            Assert.True(file.OpenCsvFile(path, "RapidScope", 24));
            // On open, the gaps between stored times are filled in steps of 10, so 100 to 140
            // yields five points.
            Assert.Equal(new uint[] { 100, 110, 120, 130, 140 }, file.GetChartData().Select(p => p.TimeCount));
            // Filled points have a null RawData, while stored rows keep their values.
            Assert.Equal(new int?[] { -5, null, null, null, 7 }, file.GetChartData().Select(p => p.RawData));

            // Either the product or the cycle must match; a file of another kind is refused.
            Assert.True(file.OpenCsvFile(path, "Other", 24));
            // Neither the product nor the cycle matches, so the open is refused.
            Assert.False(file.OpenCsvFile(path, "Other", 25));
            // A missing file makes OpenCsvFile return false instead of throwing.
            Assert.False(file.OpenCsvFile(path + ".missing", "RapidScope", 24));
        }

        [Fact]
        public void CsvOfAllChannelsWritesFloatsWhereFlagged()
        {
            var path = TestEnvironment.TempFile();
            // TypedData holds the bit pattern of 1.5f, so only a column flagged as float shows it
            // as 1.5.
            var asFloat = new ChartPoint(1, 1) { TypedData = System.BitConverter.ToUInt32(System.BitConverter.GetBytes(1.5f), 0) };
            var asInt = new ChartPoint(1, 1) { TypedData = 3 };
            // Bit 1 of the mask 0b10 flags the second series, so its value prints as 1.5, while
            // the first series prints 3 as an integer.
            new CsvChartDataFile().SaveCsvFile(path, new IList<ChartPoint>[] { new[] { asInt, new ChartPoint(2) }, new[] { asFloat } }, new CsvChartDataHeader("P", "V", "All", 1, 1), 0b10);
            Assert.Equal(new[] { "P,V,All,1,1", "1,3,1,1.5,", "2,," }, File.ReadAllLines(path));

            // Rows past a shorter series keep its columns empty before a longer one.
            new CsvChartDataFile().SaveCsvFile(path, new IList<ChartPoint>[] { new[] { asInt }, new[] { asInt, new ChartPoint(2, 4) { TypedData = 4 } } }, new CsvChartDataHeader("P", "V", "All", 1, 1), 0);
            // The first series has no second point, so row two begins with its two empty columns
            // and then gives 2,4.
            Assert.Equal(new[] { "P,V,All,1,1", "1,3,1,3,", ",,2,4," }, File.ReadAllLines(path));
        }

        [Fact]
        public void TriggerFindsRisingAndFallingEdges()
        {
            var trigger = new Trigger();
            var settings = TriggerSettings.Instance;
            settings.Timing = TriggerTiming.First;
            // Index by index the samples are 0,0,10,20,10,0,10,20, and the level 15 lies between
            // 10 and 20.
            var data = Points(0, 0, 10, 20, 10, 0, 10, 20);

            settings.Type = TriggerType.Positive;
            Assert.True(trigger.HitTest(data, SourceType.INT16, 1, 15, 0, data.Count, 0, 1, 1, 1, out var hit));
            // The rise from 10 at index 2 to 20 at index 3 reports index 3, the sample past the
            // level.
            Assert.Equal(3, hit);

            settings.Type = TriggerType.Negative;
            Assert.True(trigger.HitTest(data, SourceType.INT16, 1, 15, 0, data.Count, 0, 1, 1, 1, out hit));
            // The fall from 20 at index 3 to 10 at index 4 reports index 4.
            Assert.Equal(4, hit);

            // The second rising crossing, and a level that is never crossed.
            settings.Type = TriggerType.Positive;
            settings.Timing = TriggerTiming.Second;
            Assert.True(trigger.HitTest(data, SourceType.INT16, 1, 15, 0, data.Count, 0, 1, 1, 1, out hit));
            // The first rising crossing is skipped, and the one from index 6 to 7 is reported as
            // 7.
            Assert.Equal(7, hit);
            settings.Timing = TriggerTiming.First;
            // No sample reaches 50, so the result is false and hit is set to TriggerNotHit.
            Assert.False(trigger.HitTest(data, SourceType.INT16, 1, 50, 0, data.Count, 0, 1, 1, 1, out hit));
            Assert.Equal(Trigger.TriggerNotHit, hit);
            // The two range arguments that were 0 and data.Count are both 4 here, and no crossing
            // is found.
            Assert.False(trigger.HitTest(data, SourceType.INT16, 1, 15, 4, 4, 0, 1, 1, 1, out hit));
        }

        [Fact]
        public void RingBufferWrapsAround()
        {
            var ring = new ChartPointRingBuffer(3);
            ring.AddLast(1, 10);
            ring.AddLast(2, 20);
            ring.AddLast(3, 30);
            // With capacity 3 full, a fourth AddLast throws instead of overwriting the oldest
            // point.
            Assert.Throws<System.ArgumentOutOfRangeException>(() => ring.AddLast(4, 40));

            ring.RemoveFirst();
            // RemoveFirst freed a slot, so this add wraps around while ToList still returns the
            // points in logical order.
            ring.AddLast(4, 40);
            Assert.Equal(new uint[] { 2, 3, 4 }, ring.ToList().Select(p => p.TimeCount));
            ring.RemoveLast();
            // RemoveLast drops time 4, and AddFirst puts time 1 back in front, giving raw values
            // 10, 20, 30.
            ring.AddFirst(1, 10);
            Assert.Equal(new int?[] { 10, 20, 30 }, ring.ToList().Select(p => p.RawData));
            // GetRange counts from the logical start, not from the storage slot.
            Assert.Equal(new uint[] { 2, 3 }, ring.GetRange(1, 2).Select(p => p.TimeCount));
            Assert.Empty(new ChartPointRingBuffer(2).ToList());

            // A copy into an array starts at the index given.
            var array = new ChartPoint[3];
            Points(5, 6).CopyTo(array, 1);
            // Slot 0 of the array is left untouched.
            Assert.Equal(new int?[] { null, 5, 6 }, array.Select(p => p.RawData));
        }

        [Fact]
        public void TriggerAndFpgaSettingsRestoreFromAFile()
        {
            var path = TestEnvironment.TempFile();
            // Timing=Bad cannot be read as a timing, and TargetChannel=Ch3 is a name the restore
            // accepts.
            File.WriteAllText(path, "[Trigger]\nTargetChannel=Ch3\nMode=Single\nType=Negative\nTiming=Bad\nPosition=5\nPositionPointerValue=1.5\nLevel=-20\nLevelPointerValue=2\n"
                + "[Fpga]\nClockSpeed=48000000\nWaitTimeMs=10\nSamplingCycle=7\nNumPacketReceive=9\n[DebugInterface]\nClockSpeed=1000000\n");

            // Setting Off first makes the restore to Ch3 a real change, so PropertyChanged is
            // raised for TargetCh.
            TriggerSettings.Instance.TargetCh = TargetCh.Off;
            var changed = new List<string>();
            TriggerSettings.Instance.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            TriggerSettings.Instance.RestoreSettings(path);
            Assert.Equal(TargetCh.Ch3, TriggerSettings.Instance.TargetCh);
            Assert.Contains("TargetCh", changed);
            Assert.Equal(TriggerMode.Single, TriggerSettings.Instance.Mode);
            Assert.Equal(TriggerType.Negative, TriggerSettings.Instance.Type);
            // Even with the unreadable Timing entry, the restore completes and Timing reads First.
            Assert.Equal(TriggerTiming.First, TriggerSettings.Instance.Timing);
            Assert.Equal(-20, TriggerSettings.Instance.Level);

            var fpga = FpgaSettings.Instance;
            fpga.RestoreSettings(path);
            // The restored value is 4, not the 9 written in the file.
            Assert.Equal(4, fpga.NumPacketReceive);
            // A debug clock overrides the stored sampling cycle: 25 MHz / 1 MHz - 1.
            Assert.Equal(24, fpga.SamplingCycle);

            File.WriteAllText(path, "[Trigger]\nTargetChannel=Ch9\n");
            // An unknown channel name throws ArgumentException, unlike the bad Timing value, which
            // did not stop the restore.
            Assert.Throws<System.ArgumentException>(() => TriggerSettings.Instance.RestoreSettings(path));
        }
    }
}
