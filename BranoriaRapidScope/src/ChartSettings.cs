/*
 * Holds the chart's axis geometry, zoom tables and display options as a singleton, and converts
 * between data values and pixel positions. The constructor derives the X axis length in data
 * points from FpgaSettings, so FpgaSettings must be usable when ChartSettings is first touched;
 * RefleshParameters repeats that step later. RestoreSettings fills the X and Y scale tables and
 * the per-channel scale indexes that the Get methods read, so it must run before those methods.
 * Zoom works by multiplying the default axis bounds by the scale selected through ChartXScaleIndex
 * or a channel's ChartYScaleIndex entry.
 */
using System;
using System.Linq;

using Branoria.RapidScope.FpgaCom;
using Branoria.RapidScope.Settings;

namespace Branoria.RapidScope
{
    public class ChartSettings : SettingClass
    {
        #region Singleton

        private static ChartSettings _singleInstance = new ChartSettings();

        public static ChartSettings Instance
        {
            get
            {
                return ChartSettings._singleInstance;
            }
        }

        #endregion

        #region Variables

        /// <summary>
        /// Visible time span in milliseconds at X scale 1; the X axis length and grid spacing are
        /// derived from it.
        /// </summary>
        public readonly int ChartDrawRangeMs = 10;
        public readonly double ChartDrawIntervalDefault = 5;
        public readonly double ChartAnalyzeIntervalDefault = 1000;
        /// <summary>
        /// The Y axis spans -250 to 250 at scale 1, so ChartYAxisLenDefault is 500 and a grid
        /// interval of 50 gives ten divisions.
        /// </summary>
        public readonly int ChartYAxisMinDefault = -250;
        public readonly int ChartYAxisMaxDefault = 250;
        public readonly int ChartYAxisLenDefault;
        public readonly double ChartXAxisMinDefault = 0;
        public double ChartXAxisMaxDefault;
        public double ChartXAxisLenDefault;
        public readonly int ChartBorderWidthDefault = 2;

        public readonly double ChartYAxisGridIntervalDefault = 50;
        public readonly double ChartXAxisMsPerGridDefault;

        public double[] ChartXAxisScaleTable;
        public double[] ChartYAxisScaleTable;
        public double[] ChartYAxisInvScaleTable;

        public double ChartXAxisGridIntervalDefault;
        protected readonly double ChartYAxisValuePerGridDefault = 1;
        public int ChartMaxDataSize;
        public int ChartXAxisScaleIndexDefault;

        public int[] ChartYAxisScaleIndexDefault;
        public int ChartXScaleIndex;
        /// <summary>
        /// Holds one index into ChartYAxisScaleTable per channel and is sized to NumChannels at
        /// restore. The channel argument of GetScaleY and related methods must therefore be below
        /// that count.
        /// </summary>
        public int[] ChartYScaleIndex;
        public double XAxisMinPixelPosition;
        public double XAxisMaxPixelPosition;
        public double YAxisMinPixelPosition;
        public double YAxisMaxPixelPosition;

        public int Average;
        public int Envelope;
        public bool Realtime;
        public TargetCh CursorCh;
        public bool ShowStatistics;
        public RollMode RollMode;

        public int MaxPoints { get; set; }
        public int ChartSplitterDistance { get; set; }
        public int SettingTableWidth { get; set; }
        public int ChSourceWidth { get; set; }

        #endregion

        #region RollModeParams

        public readonly int RollModeIntervalMs = 500;
        public readonly int RollModeThresholdMs = 1000;
        public RollMode RollModeValue;

        #endregion

        #region Constructor

        private ChartSettings()
        {
            this.ChartYAxisLenDefault = this.ChartYAxisMaxDefault - this.ChartYAxisMinDefault;

            var fpgaSettings = FpgaSettings.Instance;
            // Number of data points covering ChartDrawRangeMs; for example, if MsPerNbdData were
            // 0.01, the axis would run from 0 to 1000.
            this.ChartXAxisMaxDefault = this.ChartDrawRangeMs / fpgaSettings.MsPerNbdData;
            this.ChartXAxisLenDefault = this.ChartXAxisMaxDefault - this.ChartXAxisMinDefault;

            // Ten grid divisions reduced by 0.1%, so a 1000-point axis gets a grid interval of
            // 99.9.
            this.ChartXAxisGridIntervalDefault = this.ChartXAxisMaxDefault / 10.0 * 0.999;
            this.ChartYAxisGridIntervalDefault = 50;

            this.ChartXAxisMsPerGridDefault = this.ChartDrawRangeMs / 10.0;
            this.ChartYAxisValuePerGridDefault = 1;

        }

        #endregion

        #region Methods

        public double GetScaleX()
        {
            return this.ChartXAxisScaleTable[this.ChartXScaleIndex];
        }
        public double GetChartXMin()
        {
            return this.ChartXAxisMinDefault * this.GetScaleX();
        }
        public double GetChartXMax()
        {
            return this.ChartXAxisMaxDefault * this.GetScaleX();
        }
        public double GetChartXLen()
        {
            return this.GetChartXMax() - this.GetChartXMin();
        }
        /// <summary>
        /// Time counts for the visible span: FpgaClock ticks per second times 10 ms times the X
        /// scale. For example, a clock of 100000000 at scale 2.0 gives 2000000.
        /// </summary>
        public uint GetChartXLenTimeCount()
        {
            return (uint)((double)FpgaSettings.Instance.FpgaClock * this.ChartDrawRangeMs / 1000.0 * this.GetScaleX());
        }

        /// <summary>
        /// The redraw interval grows with zoom: 5 at scale 1 and 10 at scale 2.0, truncated to an
        /// int.
        /// </summary>
        public int GetChartDrawInterval()
        {
            return (int)(this.ChartDrawIntervalDefault * this.GetScaleX());
        }

        public int GetChartAnalyzeInterval()
        {
            return (int)(ChartAnalyzeIntervalDefault);
        }

        /// <summary>
        /// Throws if ch is not below the NumChannels used at the last restore, since
        /// ChartYScaleIndex has that length.
        /// </summary>
        public double GetScaleY(int ch)
        {
            return this.ChartYAxisScaleTable[this.ChartYScaleIndex[ch]];
        }

        /// <summary>
        /// Reads the reciprocal table built alongside ChartYAxisScaleTable, so index 12 of the
        /// default tables gives 0.1 for scale 10.
        /// </summary>
        public double GetInvScaleY(int ch)
        {
            return ChartYAxisInvScaleTable[ChartYScaleIndex[ch]];
        }
        /// <summary>
        /// The Y bounds scale with the channel zoom; at scale 10 the axis runs from -2500 to 2500.
        /// </summary>
        public int GetChartYMin(int ch)
        {
            return (int)(this.ChartYAxisMinDefault * this.GetScaleY(ch));
        }
        public int GetChartYMax(int ch)
        {
            return (int)(this.ChartYAxisMaxDefault * this.GetScaleY(ch));
        }
        public int GetChartYLen(int ch)
        {
            return this.GetChartYMax(ch) - this.GetChartYMin(ch);
        }
        public double GetChartYAxisValuePerGrid(int ch)
        {
            return this.ChartYAxisValuePerGridDefault * this.GetScaleY(ch);
        }

        /// <summary>
        /// Maps a pixel to a fraction of the plotted width, then to a value over the current X
        /// length. For example, with pixels 50..1050, a 2000-point span and XMin 0, pixel 300 gives
        /// 0.25 * 2000 = 500.
        /// </summary>
        public int CnvXPixelPositionToXValue(int xPixelPosition)
        {
            var pos = (xPixelPosition - this.XAxisMinPixelPosition) / (this.XAxisMaxPixelPosition - this.XAxisMinPixelPosition);
            var xValue = (int)Math.Round(this.GetChartXLen() * pos - this.GetChartXMin());
            return xValue;
        }
        /// <summary>
        /// Reverses the above when XMin is 0: value 500 of a 2000 span is 25% across, so it maps to
        /// pixel 50 + 1000 * 0.25 = 300.
        /// </summary>
        public int CnvXValueToXPixelPosition(int xValue)
        {
            var xValuePer = xValue / (double)this.GetChartXLen();
            var xPixelPosition = (int)Math.Round(this.XAxisMinPixelPosition + (this.XAxisMaxPixelPosition - this.XAxisMinPixelPosition) * xValuePer);
            return xPixelPosition;
        }
        /// <summary>
        /// Uses the unscaled -250..250 axis, not the channel zoom. YAxisMinPixelPosition is the
        /// pixel of -250 and YAxisMaxPixelPosition the pixel of 250. With 520 and 20, pixel 270 is
        /// halfway and gives 0. The result is rounded to a whole number but returned as a double.
        /// </summary>
        public double CnvYPixelPositionToYValue(double yPixelPostion)
        {
            var pos = (this.YAxisMinPixelPosition - yPixelPostion) / (this.YAxisMinPixelPosition - this.YAxisMaxPixelPosition);
            var yValue = (int)Math.Round(this.ChartYAxisLenDefault * pos + this.ChartYAxisMinDefault);
            return yValue;
        }
        /// <summary>
        /// Measures from the top: value 0 lies (250 - 0) / 500 = 0.5 of the way from the max pixel,
        /// so with pixels 20 and 520 it lands on 270.
        /// </summary>
        public int CnvYValueToYPixelPosition(int yValue)
        {
            var yValuePer = (this.ChartYAxisMaxDefault - yValue) / (double)this.ChartYAxisLenDefault;
            var yPixelPosition = (int)Math.Round(this.YAxisMaxPixelPosition + (this.YAxisMinPixelPosition - this.YAxisMaxPixelPosition) * yValuePer);
            return yPixelPosition;
        }

        /// <summary>
        /// Asks for three visible widths of data, so a 2000-point span gives 6000 points.
        /// ChartDesirableTimeCount applies the same multiple to time counts.
        /// </summary>
        public int ChartDesirableDataSize
        {
            get { return (int)this.GetChartXLen() * 3; }
        }

        public uint ChartDesirableTimeCount
        {
            get { return this.GetChartXLenTimeCount() * 3; }
        }
        
        public int ChartSlideSize
        {
            get { return (int)this.GetChartXLen(); }
        }
        
        /// <summary>
        /// Recomputes the X axis from the current FpgaSettings as the constructor does, but keeps
        /// the grid interval at no less than 0.01 so a tiny axis cannot yield zero spacing.
        /// </summary>
        public void RefleshParameters()
        {
            var fpgaSettings = FpgaSettings.Instance;
            this.ChartXAxisMaxDefault = this.ChartDrawRangeMs / fpgaSettings.MsPerNbdData;
            this.ChartXAxisLenDefault = this.ChartXAxisMaxDefault - this.ChartXAxisMinDefault;

            this.ChartXAxisGridIntervalDefault = Math.Max(0.01, this.ChartXAxisMaxDefault / 10.0 * 0.999);
        }

        /// <summary>
        /// The scale tables are written as comma-separated text that RestoreSettings splits again,
        /// and Y scale indexes are saved only for active channels. Average, Envelope, Realtime and
        /// RollMode are written as the fixed values 0, 0, true and Off, not from the current
        /// fields.
        /// </summary>
        public override void SaveSettings(string settingFilePath)
        {
            using (var ini = new IniFile(settingFilePath))
            {
                var sectionName = "Chart";

                var xScaleTable = string.Join(", ", this.ChartXAxisScaleTable.Select(scale => scale.ToString()).ToArray());
                ini.SetValue(sectionName, "XScaleTable", xScaleTable);
                var yScaleTable = string.Join(", ", this.ChartYAxisScaleTable.Select(scale => scale.ToString()).ToArray());
                ini.SetValue(sectionName, "YScaleTable", yScaleTable);
                ini.SetValue(sectionName, "MaxPoints", this.MaxPoints);
                ini.SetValue(sectionName, "XScaleIndex", this.ChartXScaleIndex);

                foreach (var chIndex in ChannelSetting.ChannelIndexList)
                {
                    if ((int)chIndex < ChannelSetting.NumChannels)
                    {
                        ini.SetValue(sectionName, string.Format("{0}.YScaleIndex", Enum.GetName(typeof(ChIndex), chIndex)), this.ChartYScaleIndex[(int)chIndex]);
                    }
                }
                
                ini.SetValue(sectionName, "XMinPosition", this.XAxisMinPixelPosition);
                ini.SetValue(sectionName, "XMaxPosition", this.XAxisMaxPixelPosition);
                ini.SetValue(sectionName, "YMinPosition", this.YAxisMinPixelPosition);
                ini.SetValue(sectionName, "YMaxPosition", this.YAxisMaxPixelPosition);

                ini.SetValue(sectionName, "SplitterDistance", this.ChartSplitterDistance);
                ini.SetValue(sectionName, "SettingTableWidth", this.SettingTableWidth);
                ini.SetValue(sectionName, "ChSourceWidth", this.ChSourceWidth);
                ini.SetValue(sectionName, "Average", 0);
                ini.SetValue(sectionName, "Envelope", 0);
                ini.SetValue(sectionName, "Realtime", true);
                ini.SetValue(sectionName, "Cursor", this.CursorCh.ToString());
                ini.SetValue(sectionName, "Statistics", this.ShowStatistics);
                ini.SetValue(sectionName, "RollMode", RollMode.Off.ToString());
            }
        }

        public override void RestoreSettings(string settingFilePath, bool fullRestore = true)
        {
            using (var ini = new IniFile(settingFilePath))
            {
                var sectionName = "Chart";

                var xScaleTable = ini.GetValueString(sectionName, "XScaleTable", "0.02, 0.05, 0.1, 0.2, 0.5, 0.8, 1.0, 2.0, 5.0, 10.0, 20.0, 50, 100, 200, 500");
                this.ChartXAxisScaleTable = xScaleTable.Split(',')
                    .Select(scaleStr => Convert.ToDouble(scaleStr))
                    .Where(scale => 0.0 < scale)
                    .ToArray();
                var yScaleTable = ini.GetValueString(sectionName, "YScaleTable", "0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1.0, 2.0, 5.0, 10.0, 20.0, 50.0, 100.0, 200.0, 500.0, 1e3, 2e3, 5e3, 1e4, 2e4, 5e4, 1e5");
                this.ChartYAxisScaleTable = yScaleTable.Split(',')
                    .Select(scaleStr => Convert.ToDouble(scaleStr))
                    .Where(scale => 0.0 < scale)
                    .ToArray();
                this.ChartYAxisInvScaleTable = this.ChartYAxisScaleTable.Select(x => 1 / x).ToArray();

                // Largest data buffer: the unscaled X length times the last table entry times 5. A
                // 1000-point axis with the default last entry of 500 gives 2500000. An empty table
                // makes this index throw.
                this.ChartMaxDataSize = (int)((this.ChartXAxisMaxDefault - this.ChartXAxisMinDefault) * this.ChartXAxisScaleTable[this.ChartXAxisScaleTable.Count() - 1] * 5);
                // The middle entries are the defaults: 15 X scales give index 7 (scale 2.0), and
                // 25 Y scales give index 12 (scale 10.0).
                this.ChartXAxisScaleIndexDefault = this.ChartXAxisScaleTable.Count() / 2;
                this.ChartYAxisScaleIndexDefault = Enumerable.Repeat(this.ChartYAxisScaleTable.Count() / 2, ChannelSetting.NumChannels).ToArray();
                this.ChartXScaleIndex = this.ChartXAxisScaleIndexDefault;
                // ChartYScaleIndex and ChartYAxisScaleIndexDefault are the same array, so the
                // per-channel writes below also change the default array.
                this.ChartYScaleIndex = this.ChartYAxisScaleIndexDefault;

                this.MaxPoints = ini.GetValueInt(sectionName, "MaxPoints");
                var xScaleIndex = ini.GetValueInt(sectionName, "XScaleIndex");
                // A stored index is kept only when it is below the table length, so when the table
                // in the file has shrunk the value falls back to the middle index.
                if (xScaleIndex < this.ChartXAxisScaleTable.Count())
                {
                    this.ChartXScaleIndex = xScaleIndex;
                }

                foreach (var chIndex in ChannelSetting.ChannelIndexList)
                {
                    if ((int)chIndex < ChannelSetting.NumChannels)
                    {
                        var yScaleIndex = ini.GetValueInt(sectionName, string.Format("{0}.YScaleIndex", Enum.GetName(typeof(ChIndex), chIndex)), this.ChartYAxisScaleIndexDefault[(int)chIndex]);
                        if (yScaleIndex < this.ChartYAxisScaleTable.Count())
                        {
                            this.ChartYScaleIndex[(int)chIndex] = yScaleIndex;
                        }
                    }
                }

                this.XAxisMinPixelPosition = ini.GetValueDouble(sectionName, "XMinPosition", 0);
                this.XAxisMaxPixelPosition = ini.GetValueDouble(sectionName, "XMaxPosition", 0);
                this.YAxisMinPixelPosition = ini.GetValueDouble(sectionName, "YMinPosition", 0);
                this.YAxisMaxPixelPosition = ini.GetValueDouble(sectionName, "YMaxPosition", 0);

                // The layout widths are read only on a full restore; otherwise their current
                // values stay.
                if (fullRestore)
                {
                    this.ChartSplitterDistance = ini.GetValueInt(sectionName, "SplitterDistance", 0);
                    this.SettingTableWidth = ini.GetValueInt(sectionName, "SettingTableWidth", 0);
                    this.ChSourceWidth = ini.GetValueInt(sectionName, "ChSourceWidth", 0);
                }
                // Average, Envelope, Realtime and RollMode are reset to fixed values rather than
                // read, which matches what SaveSettings writes.
                this.Average = 0;
                this.Envelope = 0;
                this.Realtime = true;
                // A missing Cursor entry keeps the current cursor channel; an unknown value makes
                // Enum.Parse throw.
                this.CursorCh = (TargetCh)Enum.Parse(typeof(TargetCh), ini.GetValueString(sectionName, "Cursor", this.CursorCh.ToString()));
                this.ShowStatistics = ini.GetValueBool(sectionName, "Statistics");
                this.RollMode = RollMode.Off;
            }
        }

        #endregion
    }
}
