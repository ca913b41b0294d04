/*
 * Picks which slice of the received per-channel sample buffers to show, copies it into a draw
 * buffer, optionally averages it over recent frames, updates the min/max/frequency labels and
 * repaints the chart. DrawChart drives the pipeline: GetDrawRangeData calls DetermineDrawRange,
 * which hit-tests the trigger and calls GetChartDrawRange. It then calls UpdateChartStatistics
 * (AnalyzeChart, GetWaveLength, GetPeakToPeak), SetDrawData, CalcAverage with its interpolation
 * helpers, and ShiftChartData. chart.Invalidate then leads to chart_Paint, which draws _drawData
 * or _averageDrawData under the same _lockChartObject lock that DrawChart holds while filling
 * them. _triggerHit is set by DetermineDrawRange, read by GetDrawRangeData and cleared by
 * SetChartUiState. The run button, channel checkboxes and source setter push the receive
 * configuration to _dataCom through UpdateFreeRunCh.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Branoria.RapidScope.FpgaCom;
using Branoria.RapidScope.Plugin;
using Node = Branoria.RapidScope.Plugin.Node;

namespace Branoria.RapidScope.Chart {
  public partial class BasicChartForm : Form, IChartForm, IRapidScopeForm, IRapidScopePlugin, ILsiFormHandler, ILsiSettingsHandler, IDataCommunicationHandler {
    /// <summary>
    /// Sets an inclusive window [startIndex, endIndex]. It uses the shortest channel's count so
    /// every channel holds those indices, and 0/0 means nothing to draw, which GetDrawRangeData
    /// checks for.
    /// </summary>
    private void GetChartDrawRange(IList<ChartPoint>[] chartData, ref int startIndex, ref int endIndex, int offset = 0, bool isTriggerHit = false) {
      var minDataSize = chartData.Min(cp => cp.Count);
      if (isTriggerHit && TargetCh.Off != TriggerSettings.Instance.TargetCh) {
        //トリガーヒットしたが、まだすべてのch分のデータが受信できていない場合
        if (minDataSize < ChartSettings.Instance.ChartDesirableDataSize) {
          startIndex = 0;
          endIndex = 0;
          return;
        }

        // The window is one X length wide and ends one X length before the newest sample, shifted
        // by offset. Example: minDataSize 3000, X length 1000, offset 50 gives start
        // 3000-2000+50=1050 and end 3000-1000-1+50=2049, which is 1000 points.
        startIndex = minDataSize - (int)(ChartSettings.Instance.GetChartXLen() * 2) + offset;
        endIndex = minDataSize - (int)(ChartSettings.Instance.GetChartXLen()) - 1 + offset;
      } else if (ChartSettings.Instance.RollMode != RollMode.Off) {
        if (minDataSize < 1) {
          startIndex = 0;
          endIndex = 0;
          return;
        }
        //全部表示にする
        startIndex = 0;
        endIndex = chartData.Min(cps => cps.Count) - 1;
      } else {
        // Without a trigger hit or roll mode, drawing waits for a full screen of points and takes
        // the oldest X length of them. ShiftChartData later drops the head.
        if (minDataSize < ChartSettings.Instance.GetChartXLen()) {
          startIndex = 0;
          endIndex = 0;
          return;
        }
        startIndex = 0;
        endIndex = (int)ChartSettings.Instance.GetChartXLen() - 1;
      }
    }

    /// <summary>
    /// Returns the per-channel point lists to draw, or null when nothing should change.
    /// DetermineDrawRange must run first because it updates _triggerHit, which the Normal-mode
    /// check below reads.
    /// </summary>
    private IList<ChartPoint>[] GetDrawRangeData(ChartPoints[] chartData, List<ChartPoint>[] chartPointsFromFile) {
      var chartDrawStartIndex = 0;
      var chartDrawEndIndex = 0;
      DetermineDrawRange(chartData, ref chartDrawStartIndex, ref chartDrawEndIndex);

      var triggerSettings = TriggerSettings.Instance;
      // On a null return DrawChart leaves _drawData untouched, so the last drawn frame keeps being
      // painted.
      if (!_triggerHit && triggerSettings.Mode == TriggerMode.Normal) {
        //ノーマルトリガモード＆トリガヒットしていない場合は、既存データを描画しない
        return null;
      }

      if (chartDrawStartIndex == 0 && chartDrawEndIndex == 0) {
        return null;
      }

      // FPGA channels get the inclusive slice, so the count is end-start+1. File channels get
      // their whole loaded list regardless of the window.
      IList<ChartPoint>[] lineData = new List<ChartPoint>[ChannelSetting.NumChannels];
      for (int i = 0; i < ChannelSetting.NumChannels; i++) {
        var targetChData = ChannelSettings.Instance[i];
        if (targetChData.SourceMode == SourceMode.FpgaData) {
          lineData[i] = chartData[i].GetRange(chartDrawStartIndex, chartDrawEndIndex - chartDrawStartIndex + 1);
        } else {
          lineData[i] = chartPointsFromFile[i];
        }
      }

      return lineData;
    }

    /// <summary>
    /// With a trigger channel set, this hit-tests that channel's buffer over the search window,
    /// using its offset, Y scale and unit ratio. It turns the hit position into an offset for
    /// GetChartDrawRange. Without a trigger channel, _triggerHit is cleared.
    /// </summary>
    private void DetermineDrawRange(ChartPoints[] chartData, ref int chartDrawStartIndex, ref int chartDrawEndIndex) {
      var chartSettings = ChartSettings.Instance;
      var triggerSettings = TriggerSettings.Instance;

      if (triggerSettings.TargetCh != TargetCh.Off) {
        //トリガーあり
        var trigCh = (int)triggerSettings.TargetCh;
        var chData = ChannelSettings.Instance[trigCh];
        var chartPointList = chartData[trigCh];
        var sourceType = ChannelSettings.Instance[trigCh].Type;

        var chartXLen = (int)ChartSettings.Instance.GetChartXLen();

        var searchStartPosition = _triggerFunc.GetTriggerSearchStartPosition(chartPointList, chartXLen);
        var searchEndPosition = _triggerFunc.GetTriggerSearchEndPosition(chartPointList, chartXLen);

        var chEnabledCnt = ChannelSettings.Instance.ToList().Count(setting => setting.Enabled);

        var chYOffset = chData.YOffset;
        var chYScale = chartSettings.GetScaleY(trigCh);
        var chUnitRatio = chData.UnitRatio;
        var chInterval = chartSettings.ChartYAxisGridIntervalDefault;

        _triggerHit = _triggerFunc.HitTest(chartPointList, 
                                           sourceType, 
                                           chEnabledCnt, 
                                           triggerSettings.Level, 
                                           searchStartPosition, 
                                           searchEndPosition, 
                                           chYOffset, 
                                           chYScale, 
                                           chUnitRatio, 
                                           chInterval, 
                                           out var triggerPositionH);

        if (_triggerHit) {
          //トリガヒットで、トリガ位置が所定の位置にくるようにデータを取得
          var chartDataOffset = triggerPositionH - searchStartPosition - triggerSettings.Position;
          GetChartDrawRange(chartData, ref chartDrawStartIndex, ref chartDrawEndIndex, chartDataOffset, true);

          // The range has already been computed above, so the triggering frame is still returned
          // and drawn.
          if (triggerSettings.Mode == TriggerMode.Single) {
            //単発トリガモードは、トリガしたらStop
            SingleTriggerHit();
          }
        } else {
          //トリガーヒットしていない場合は、通常通りChを描画
          GetChartDrawRange(chartData, ref chartDrawStartIndex, ref chartDrawEndIndex);
        }
      } else {
        //トリガーなし
        GetChartDrawRange(chartData, ref chartDrawStartIndex, ref chartDrawEndIndex);
        _triggerHit = false;
      }
    }

    /// <summary>
    /// Draws at most once per draw interval while roll mode is off and data is being shifted.
    /// Timing uses milliseconds of the time of day.
    /// </summary>
    private void DrawChart(ChartPoints[] chartPoints, bool shouldShiftChartData, double receivedTime, double receivedTimeDiff) {
      var millisecOfTime = DateTime.Now.TimeOfDay.TotalMilliseconds;
      var drawInterval = millisecOfTime - _drawChartTime;
      if (ChartSettings.Instance.RollMode == RollMode.Off && shouldShiftChartData &&
          drawInterval < ChartSettings.Instance.GetChartDrawInterval()) {
        //描画が追いついてきていない場合は描画をスキップ
        return;
      }

      // The timestamp is taken before the range check, so a frame that turns out empty still
      // counts toward the throttle.
      _drawChartTime = millisecOfTime;

      var chartSettings = ChartSettings.Instance;
      var fpgaSettings = FpgaSettings.Instance;
      // chart_Paint takes the same lock, so it never paints a half-copied _drawData or
      // _averageDrawData.
      lock (_lockChartObject) {
        //チャートに表示すべきチャートのデータ点を_drawDataにコピーする
        IList<ChartPoint>[] drawRange = GetDrawRangeData(chartPoints, _chartDataFromFile);

        // At least one channel needs two points to form a line.
        if (drawRange == null || drawRange.Select(r => r.Count).Max() < 2) {
          //描画範囲がない場合は描画しない
          return;
        }

        //統計情報の更新
        if (chartSettings.GetChartAnalyzeInterval() < millisecOfTime - _chartStatisticsUpdatedTime) {
          _chartStatisticsUpdatedTime = millisecOfTime;
          UpdateChartStatistics(chartSettings, fpgaSettings, drawRange);
        }

        // This must precede averaging, because CalcAverage reads _drawData.
        SetDrawData(drawRange, _drawData);

        //平均化
        if (chartSettings.Average != 0) {
          _averageDrawData = CalcAverage(_drawData);
        }

        //描画範囲外のデータを削除
        if (shouldShiftChartData) {
          // Trimming runs after the visible points were copied into _drawData, so it doesn't
          // affect this frame.
          ShiftChartData(chartPoints, chartSettings);
        }

        chart.Invalidate();
      }
    }

    /// <summary>
    /// Acts per channel once a channel holds ChartSlideSize points. Auto roll keeps the newest
    /// ChartSlideSize plus threshold points: with RollModeIntervalMs 100 and MsPerNbdData 0.1 the
    /// threshold is 1000, so 6000 points with a slide size of 4000 lose their oldest 1000. Single
    /// roll stops drawing. Any other mode drops ChartSlideSize points from the head.
    /// </summary>
    private void ShiftChartData(ChartPoints[] chartPoints, ChartSettings chartSettings) {
      for (int i = 0; i < ChannelSetting.NumChannels; i++) {
        if (chartSettings.Realtime) {
          UpdateUi();
        }

        if (chartPoints[i].Count >= chartSettings.ChartSlideSize) {
          if (chartSettings.RollMode == RollMode.Auto) {
            _rollModeChartFilled = true;
            int roolModeThreshold = (int)(chartSettings.RollModeIntervalMs / FpgaSettings.Instance.MsPerNbdData);
            if (0 < chartPoints[i].Count - chartSettings.ChartSlideSize - roolModeThreshold) {
              chartPoints[i].RemoveHead(chartPoints[i].Count - chartSettings.ChartSlideSize - roolModeThreshold);
            }
          } else if (chartSettings.RollMode == RollMode.Single) {
            // Stopping switches the button to RESTART and raises "Stopped". It can run once for
            // each channel that reached the size.
            SetDrawingState(false);
          } else if (chartSettings.ChartSlideSize < chartPoints[i].Count) {
            chartPoints[i].RemoveHead(chartSettings.ChartSlideSize);
          }
        }
      }
    }

    /// <summary>
    /// Reapplies the stored X scale index, then resends the receive configuration.
    /// </summary>
    private void RefleshXScale() {
      var xIndex = ChartSettings.Instance.ChartXScaleIndex;
      ChangeXScaleIndex(xIndex);
      UpdateFreeRunCh();
    }

    /// <summary>
    /// Estimates the clock counts between samples from the first 20 points and needs more than 20
    /// of them. Only increasing TimeCount pairs count. The sorted diffs lose a quarter at each end,
    /// e.g. 19 diffs lose 4 low and 4 high, and the middle 11 are averaged. Shorter buffers fall
    /// back to the configured clock count.
    /// </summary>
    private uint CalcDataCycle(IList<ChartPoint> chartPoints) {
      if (20 < chartPoints.Count()) {
        List<long> diffList = new List<long>();
        for (int dataCnt = 0; dataCnt < 19; dataCnt++) {
          if (chartPoints[dataCnt].TimeCount < chartPoints[dataCnt + 1].TimeCount) {
            var diff = Math.Abs((long)(chartPoints[dataCnt + 1].TimeCount - chartPoints[dataCnt].TimeCount));
            diffList.Add(diff);
          }
        }

        diffList.Sort();

        var removeCount = diffList.Count / 4;
        return (uint)diffList.Take(diffList.Count - removeCount).Skip(removeCount).Average();
      }

      return FpgaSettings.Instance.ClockCountPerNbdData;
    }

    /// <summary>
    /// AnalyzeChart gives three ints per channel: min, max and wave length. The labels divide by
    /// ChartYAxisGridIntervalDefault to undo the scaling applied in AnalyzeChart.
    /// </summary>
    private void UpdateChartStatistics(ChartSettings chartSettings, FpgaSettings fpgaSettings, IList<ChartPoint>[] drawRange) {
      var minMaxLen = AnalyzeChart(drawRange);

      for (int chIndex = 0; chIndex < ChannelSetting.NumChannels; chIndex++) {
        //波形のチャンネルごとの情報の表記情報を更新
        var chData = ChannelSettings.Instance[chIndex];
        var min = minMaxLen[chIndex * 3 + 0];
        var max = minMaxLen[chIndex * 3 + 1];

        if (chartSettings.ShowStatistics) {
          var len = minMaxLen[chIndex * 3 + 2];
          _chMinLabelList[chIndex].Text =
            $"Min: {min / chartSettings.ChartYAxisGridIntervalDefault:F2} {chData.UnitName}";
          _chMaxLabelList[chIndex].Text =
            $"Max: {max / chartSettings.ChartYAxisGridIntervalDefault:F2} {chData.UnitName}";

          //周波数の表記
          if (len != 0) {
            // Wave length in samples times ms per sample gives the period in ms, and its inverse
            // is kHz. Example: len 50 and MsPerNbdData 0.01 give 0.5 ms, shown as 2.00 kHz.
            _chFreqLabelList[chIndex].Text = $"Freq: {1d / (len * fpgaSettings.MsPerNbdData):F2} kHz";
          } else {
            _chFreqLabelList[chIndex].Text = $"Freq: ???";
          }
        }

        //DC or ACの判定
        if (chData.Coupling == Coupling.DC) {
          // DC
          var center = min + max >> 1;
          // The sum is halved by the shift, since >> binds looser than +. Example: min 100 and max
          // 300 give center 200, so YOffset2 is -200 times the inverse Y scale, which centers a DC
          // trace. Channels with no statistics have min and max 0, which gives 0.
          chData.YOffset2 = (int)(-center * chartSettings.GetInvScaleY(chIndex));
        } else {
          // AC
          chData.YOffset2 = 0;
        }
      }
    }

    /// <summary>
    /// チャートの統計情報の分析
    /// </summary>
    private int[] AnalyzeChart(IList<ChartPoint>[] chartPoints) {
      // Channels that are disabled or have fewer than two non-null points keep all three slots at
      // 0.
      int[] res = new int[chartPoints.Count() * 3];
      //val[0] = min
      //val[1] = max
      //val[2] = wavelen

      for (var ch = 0; ch < chartPoints.Count(); ch++) {
        var chData = ChannelSettings.Instance[ch];
        var settings = ChartSettings.Instance;
        if (chData.Enabled) {
          // Points with null RawData are skipped; ReduceChartData marks thinned points this way.
          var chartPoint = chartPoints[ch].Where(data => data.RawData != null);
          if (2 <= chartPoint.Count()) {
            double min = int.MaxValue;
            double max = int.MinValue;
            
            foreach (var chart in chartPoint) {
              // A float type's TypedData holds its bit pattern, as ChartPointToPosition converts it.
              double chValue = chData.Type == SourceType.BFLOAT16 || chData.Type == SourceType.FLOAT32
                ? BitConverter.ToSingle(BitConverter.GetBytes((uint)chart.TypedData), 0) : chart.TypedData;
              if (chValue < min) {
                min = chValue;
              }

              if (max < chValue) {
                // TypedData may exceed the int range, so max is clamped.
                if (chValue > int.MaxValue) {
                  max = int.MaxValue;
                } else {
                  max = chValue;
                }
              }
            }

            // Values are scaled into the grid-interval units used by the labels and truncated. A
            // negative UnitRatio inverts the order, hence the swap below.
            max = (int)(max * chData.UnitRatio * settings.ChartYAxisGridIntervalDefault);
            min = (int)(min * chData.UnitRatio * settings.ChartYAxisGridIntervalDefault);

            if (max < min) {
              var tmp = min;
              min = max;
              max = tmp;
            }

            // minmax
            res[ch * 3 + 0] = (int)min;
            res[ch * 3 + 1] = (int)max;

            //波長(周波数を計算するため)
            if (min != max) {
              var sourceType = ChannelSettings.Instance[ch].Type;
              res[ch * 3 + 2] = GetWaveLength(chartPoints, sourceType, ch, (int)min, (int)max);
            } else {
              res[ch * 3 + 2] = 0;
            }
          }
        }
      }

      return res;
    }

    /// <summary>
    /// Measures the crossing distance at 16, 33, 50, 66 and 84 percent of the min-max span and
    /// returns the median, index 2 of 5. A level where the search fails and returns 0 is then
    /// outvoted. Example: min 0 and max 1000 test levels 160, 330, 500, 660 and 840.
    /// </summary>
    private int GetWaveLength(IList<ChartPoint>[] chartPoints, SourceType sourceType, int chIndex, int min, int max) {
      List<int> wavelen = new List<int>() {
        GetPeakToPeak(chartPoints[chIndex], sourceType, chIndex, (int)((max - min) * 0.16 + min)),
        GetPeakToPeak(chartPoints[chIndex], sourceType, chIndex, (int)((max - min) * 0.33 + min)),
        GetPeakToPeak(chartPoints[chIndex], sourceType, chIndex, (int)((max - min) * 0.50 + min)),
        GetPeakToPeak(chartPoints[chIndex], sourceType, chIndex, (int)((max - min) * 0.66 + min)),
        GetPeakToPeak(chartPoints[chIndex], sourceType, chIndex, (int)((max - min) * 0.84 + min))
      };

      wavelen.Sort();
      return wavelen[wavelen.Count >> 1];
    }

    /// <summary>
    /// Finds the first crossing of peakLevel from index 0 within one X length, then the next
    /// crossing after it, and returns their distance. If either search fails the result is 0.
    /// </summary>
    private int GetPeakToPeak(IList<ChartPoint> chartPoints, SourceType sourceType, int chIndex, int peakLevel) {
      var x1 = 0;
      var x2 = 0;
      var len = 0;
      var chartSettings = ChartSettings.Instance;
      var chEnabledCnt = ChannelSettings.Instance.ToList().Count(setting => setting.Enabled);
      var length = (int)(chartSettings.GetChartXLen());

      var chYScale = ChannelSettings.Instance[chIndex].UnitRatio;
      var chInterval = ChartSettings.Instance.ChartYAxisGridIntervalDefault;
      if (_triggerFunc.GetIntersection(chartPoints, sourceType, chEnabledCnt, peakLevel, 0, length, chYScale, chInterval, out x1) &&
          _triggerFunc.GetIntersection(chartPoints, sourceType, chEnabledCnt, peakLevel, x1 + 1, length, chYScale, chInterval, out x2)) {
        len = x2 - x1;
      }

      return len;
    }

    /// <summary>
    /// Thins a channel by nulling RawData instead of removing points, so indices and TimeCounts
    /// stay in place. Index 0 is never touched. Example: 2500 points with a limit of 1000 give
    /// interval 3, so cnt runs 0, 1, 2 (nulled) and 3 (kept, then reset), keeping one point in
    /// four.
    /// </summary>
    private void ReduceChartData(IList<ChartPoint>[] chartData, int maxPointsPerCh) {
      for (int ch = 0; ch < ChannelSetting.NumChannels; ch++) {
        var count = chartData[ch].Where(d => d.RawData != null).Count();
        if (maxPointsPerCh < count) {
          int interval = (int)((count / maxPointsPerCh) + 1);
          int cnt = 0;
          for (int i = 1; i < chartData[ch].Count; i++) {
            ChartPoint point = chartData[ch][i];
            if (point.RawData != null) {
              if (cnt++ == interval) {
                cnt = 0;
              } else {
                point.RawData = null;
                // The modified point is stored back into the list so the list holds the change.
                chartData[ch][i] = point;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// In roll mode, if the buffer starts at the same TimeCount as the new data, only the indices
    /// past the current buffer length are appended. Channel 0 decides this for all channels. If the
    /// new data is not longer, nothing is added.
    /// </summary>
    private void SetDrawData(IList<ChartPoint>[] drawData, IList<ChartPoint>[] drawBuffer) {
      if (ChartSettings.Instance.RollMode != RollMode.Off && 0 < drawBuffer[0].Count) {
        //前回の描画と同じ先頭データの場合は、増えた分だけ追加
        if (drawBuffer[0].ElementAt(0).TimeCount == drawData[0].ElementAt(0).TimeCount) {
          var currentDrawBufferCnt = drawBuffer[0].Count;
          var newDrawBufferCnt = drawData[0].Count;

          for (int i = 0; i < ChannelSetting.NumChannels; i++) {
            for (int j = currentDrawBufferCnt; j < newDrawBufferCnt; j++) {
              drawBuffer[i].Add(drawData[i].ElementAt(j));
            }
          }
        } else {
          //連続したデータじゃない場合は、受信データをすべて表示
          for (int i = 0; i < ChannelSetting.NumChannels; i++) {
            drawBuffer[i].Clear();
            foreach (var d in drawData[i]) {
              drawBuffer[i].Add(d);
            }
          }
        }

        var firstData = drawData[0].ElementAt(0);
        // Collects garbage when both low bits of the first TimeCount are set, about one head
        // timestamp in four.
        if ((firstData.TimeCount & 3) == 3) {
          GC.Collect();
        }
      } else {
        //通常はチャート描画用のバッファをクリアして、新しいデータを描画用のバッファに入れる
        for (int i = 0; i < ChannelSetting.NumChannels; i++) {
          // Outside roll mode the buffer's contents are replaced wholesale with this frame's
          // points.
          drawBuffer[i].Clear();
          foreach (var d in drawData[i]) {
            drawBuffer[i].Add(d);
          }
        }
      }
    }

    /// <summary>
    /// Keeps a ring of Average dictionaries per channel. The current slot receives this frame's
    /// non-null values keyed by index and is interpolated out to the longest channel's length. Each
    /// index is then averaged over the filled slots. Disabled channels return empty lists. Example:
    /// with Average 4, frames fill slots 0 to 3, then slot 0 is overwritten.
    /// </summary>
    private IList<ChartPoint>[] CalcAverage(IList<ChartPoint>[] drawData) {
      var returnValue = new IList<ChartPoint>[ChannelSetting.NumChannels];
      var drawDataCount = drawData.Max(d => d.Count);

      for (var chCount = 0; chCount < ChannelSetting.NumChannels; chCount++) {
        returnValue[chCount] = new List<ChartPoint>();

        if (!ChannelSettings.Instance[chCount].Enabled) {
          continue;
        }

        _averageBuf[chCount][_chartDataBufIndex].Clear();

        var dataCnt = drawData[chCount].Count();
        for (uint i = 0; i < dataCnt; i++) {
          var data = drawData[chCount][(int)i];
          if (data.RawData != null) {
            _averageBuf[chCount][_chartDataBufIndex].Add(i, (int)data.TypedData);
          }
        }

        Interporation(_averageBuf[chCount][_chartDataBufIndex], drawDataCount);

        // Slots fill in order 0, 1, 2 and so on, so the non-empty ones are the first
        // averagedDataCount slots.
        var averagedDataCount = _averageBuf[chCount].Count(data => data.Count() != 0);
        for (uint i = 0; i < drawData[chCount].Count; i++) {
          int avg = 0;
          // Slots filled while the frame was shorter lack the later keys and are left out there.
          var averagedSlots = 0;
          for (int bufCount = 0; bufCount < averagedDataCount; bufCount++) {
            if (_averageBuf[chCount][bufCount].TryGetValue(i, out var value)) {
              avg += value;
              averagedSlots++;
            }
          }

          // Integer division truncates: 10, 11 and 12 over three slots give 11.
          avg = avg / averagedSlots;
          // Each averaged point takes the TimeCount of the current frame.
          returnValue[chCount].Add(new ChartPoint(drawData[chCount][(int)i].TimeCount, avg) { TypedData = avg });
        }
      }

      _chartDataBufIndex++;
      // The slot index advances once per call, after all channels are done.
      _chartDataBufIndex %= ChartSettings.Instance.Average;

      return returnValue;
    }

    /// <summary>
    /// 補間処理
    /// </summary>
    /// <param name="data">抜けているデータがNULLの配列</param>
    private void Interporation(Dictionary<uint, int> data, int interporationSize) {
      // Body runs first, so the key after the first present one is already filled when Head reads
      // its slope. Foot then extends past the last key.
      InterporationBody(data, interporationSize);
      InterporationHead(data, interporationSize);
      InterporationFoot(data, interporationSize);
    }

    private void InterporationHead(Dictionary<uint, int> data, int interporationSize) {
      // Extrapolates the missing leading keys backwards from the first present key and the slope
      // to the next one. Nothing is missing when key 0 is present.
      if (data.ContainsKey(0)) {
        return;
      }
      for (int headIndex = 1; headIndex < interporationSize; headIndex++) {
        if (data.ContainsKey((uint)headIndex)) {
          // Example: first present key 2 with value 30 and key 3 with value 34 give diff 4, so key
          // 1 becomes 26 and key 0 becomes 22.
          var diff = data[(uint)(headIndex + 1)] - data[(uint)headIndex];
          for (int i = headIndex - 1; 0 <= i; i--) {
            data[(uint)i] = data[(uint)headIndex] - (diff * (headIndex - i));
          }

          return;
        }
      }
    }

    /// <summary>
    /// For each present key, this finds the next present key up to interporationSize and fills the
    /// gap linearly with a truncated step. Example: key 0 = 10 and key 3 = 18 give step 8/3 = 2,
    /// filling key 1 = 12 and key 2 = 14.
    /// </summary>
    private void InterporationBody(Dictionary<uint, int> data, int interporationSize) {
      for (uint cur = 0; cur < interporationSize; cur++) {
        if (data.ContainsKey(cur)) {
          for (uint i = 1; cur + i <= interporationSize; i++) {
            if (data.ContainsKey(cur + i)) {
              var diff = (data[cur + i] - data[cur]) / i;
              for (uint j = 1; j < i; j++) {
                data[cur + j] = (int)(data[cur] + (diff * j));
              }

              break;
            }
          }
        }
      }
    }

    /// <summary>
    /// From the highest present key, this extends with the slope of the last two keys up to
    /// interporationSize-1. Example: keys 7 = 20 and 8 = 23 with size 10 set key 9 to 26.
    /// </summary>
    private void InterporationFoot(Dictionary<uint, int> data, int interporationSize) {
      for (int footIndex = interporationSize - 1; 0 < footIndex; footIndex--) {
        if (data.ContainsKey((uint)footIndex)) {
          var diff = data[(uint)footIndex] - data[(uint)(footIndex - 1)];
          for (int i = footIndex + 1; i < interporationSize; i++) {
            data[(uint)i] = data[(uint)footIndex] + (diff * (i - footIndex));
          }

          return;
        }
      }
    }

    private void ClearChart() {
      foreach (var series in chart.Series) {
        series.Points.Clear();
      }
    }

    /// <summary>
    /// Clearing _rollModeChartFilled lets Auto roll start unfilled after the toggle.
    /// </summary>
    private void runButton_Click(object sender, EventArgs e) {
      _rollModeChartFilled = false;
      SetDrawingState(!_isChartDrawing);
    }

    /// <summary>
    /// UI state is set first; it clears _triggerHit and, on start, empties the receive buffers. The
    /// envelope is reset only when starting.
    /// </summary>
    private void SetDrawingState(bool drawingState) {
      SetChartUiState(drawingState);

      if (drawingState && _envelopeStarted) {
        ResetEnvelope();
      }

      _isChartDrawing = drawingState;

      if (ChartStatusChanged != null) {
        if (_isChartDrawing) {
          ChartStatusChanged("Running");
        } else {
          ChartStatusChanged("Stopped");
        }
      }
    }

    private bool GetDrawingState() {
      return _isChartDrawing;
    }

    private void SetChartUiState(bool runningState) {
      _triggerHit = false;
      if (runningState == true) {
        // Starting again discards the received points, so the chart begins from empty buffers.
        runButton.Text = "PAUSE";

        foreach (var p in _receivedChartData) {
          p.Clear();
        }
      } else {
        runButton.Text = "RESTART";
      }
    }

    private void chEnableCheckBox_CheckedChanged(object sender, EventArgs e) {
      var checkBox = (CheckBox)sender;
      // The checkbox's position in _chEnableCheckBoxList is the channel index.
      var chIndex = _chEnableCheckBoxList.IndexOf(checkBox);
      SetGraphEnable(chIndex, checkBox.Checked);

      //描画中でない場合、チャート表示更新のため再描画
      if (!_isChartDrawing) {
        // When drawing is stopped, nothing else repaints, so a redraw shows the change at once.
        RedrawChart();
      }

      //全チャネルでfalseのとき、チャートをクリア
      if (ChannelSettings.Instance.ToList().All(cs => cs.Enabled == false)) {
        ClearChart();
      }
    }

    private void SetGraphEnable(int chIndex, bool enabled) {
      var ch = ChannelSettings.Instance[chIndex];

      // The change is applied to the settings, then to the channel UI, then resent to the
      // receiver.
      ch.Enabled = enabled;
      //チャネルのUIの設定
      SetChControlUiEnable(chIndex, ch.SourceMode, enabled);
      UpdateFreeRunCh();
    }

    private void UpdateFreeRunCh() {
      List<uint> settingParams = new List<uint>();
      List<uint> addresses = new List<uint>();
      List<uint> sizes = new List<uint>();

      // The message layout is two Node.ChartPlugin header words, then one address per channel, then one
      // size per channel, then the rate. Disabled or file channels send 0 for both.
      settingParams.Add(Convert.ToUInt32(Node.ChartPlugin));
      settingParams.Add(Convert.ToUInt32(Node.ChartPlugin));

      //description ch0_address, ch1_address, ch2_address, ch3_address,...
      foreach (var chData in ChannelSettings.Instance.ToList()) {
        if (chData.Enabled && chData.SourceMode == SourceMode.FpgaData) {
          addresses.Add(chData.Address);
          // The size word comes from _sourceTypeSizeTable for the channel's data type.
          sizes.Add(_sourceTypeSizeTable[chData.Type]);
        } else {
          addresses.Add(0);
          sizes.Add(0);
        }
      }

      //データ合体
      settingParams.AddRange(addresses);
      settingParams.AddRange(sizes);
      // The rate word is the clock count per sample plus 1 percent, truncated: 1000 gives 1010.
      settingParams.Add((uint)(FpgaSettings.Instance.ClockCountPerNbdData * 1.01)); //データレート + 余裕分

      _dataCom.SetMainLoopReceivingState(settingParams.ToArray());
    }

    /// <summary>
    /// Three paths. An FPGA source that isn't hex is reset to 0x00000000 unless it is one of the
    /// combo items, then the monitoring setting is sent. Any hex text sends the same four-word
    /// setting whatever sourceMode is. Other text is read as a CSV file and reverts to FPGA data at
    /// 0x00000000 on failure. The UI and receive configuration are refreshed afterwards.
    /// </summary>
    private void SetChannelSource(int chIndex, SourceMode sourceMode, string source) {
      var chData = ChannelSettings.Instance[chIndex];
      chData.SourceMode = sourceMode;
      chData.Source = source;
      _chSourceComboBoxList[chIndex].Text = source;

      if (sourceMode == SourceMode.FpgaData && !_hexRegex.IsMatch(_chSourceComboBoxList[chIndex].Text)) {
        //選択肢にないソースの場合は初期値に戻す
        if (!_chSourceComboBoxList[chIndex].Items.Contains(_chSourceComboBoxList[chIndex].Text)) {
          chData.Source = "0x00000000";
          _chSourceComboBoxList[chIndex].Text = "0x00000000";
        }
        uint[] settingParams = {
          Convert.ToUInt32(Node.ChartPlugin),//Enable or Disable
          chData.Address,                //address (uint32)
          0,                             //Type (uint32)
          (uint)chData.ChFlagValue       //Flagをconvert (uint32)
        };

        _dataCom.SetMainLoopMonitoringSetting(settingParams);
      } else if (_hexRegex.IsMatch(_chSourceComboBoxList[chIndex].Text)) {
        //ソースのコンボボックスに16進数が入力されていた場合
        uint[] settingParams = {
          Convert.ToUInt32(Node.ChartPlugin),//Enable or Disable
          chData.Address,                //address (uint32)
          0,                             //Type (uint32)
          (uint)chData.ChFlagValue       //Flagをconvert (uint32)
        };

        _dataCom.SetMainLoopMonitoringSetting(settingParams);
      } else {
        //ファイル読み込み
        if (!ReadChartDataFromCsvFile(chIndex, chData.Source)) {
          //読み込みに失敗した場合はFPGAデータに戻す
          chData.SourceMode = SourceMode.FpgaData;
          chData.Source = "0x00000000";
          _chSourceComboBoxList[chIndex].Text = "0x00000000";
        }
      }

      SetChControlUiEnable(chIndex, chData.SourceMode, chData.Enabled);
      UpdateFreeRunCh();
    }

    /// <summary>
    /// The first paint only initializes the chart. Later paints draw the trigger level line and the
    /// cursor, then the data: averaged data if Average is set, otherwise the envelope while it
    /// runs, otherwise raw data.
    /// </summary>
    private void chart_Paint(object sender, PaintEventArgs e) {
      lock (_lockChartObject) {
        if (firstChartPaint) {
          firstChartPaint = false;
          InitializeChart();
        } else {
          //トリガーモードでレベルが設定されている場合は、レベルラインを表示
          DrawTriggerLevelLine(e);

          //カーソルを描画
          if ((int)ChartSettings.Instance.CursorCh != -1) {
            DrawCursorLine(e);
          }

          if (ChartSettings.Instance.Average != 0) {
            PaintChartImage(e, _averageDrawData);
          } else if (_envelopeStarted) {
            PaintEnvelopeImage(e, _drawData);
          } else {
            PaintChartImage(e, _drawData);
          }
        }
      }
    }

    private void PaintChartImage(PaintEventArgs e, IList<ChartPoint>[] drawData) {
      if (_chartBaseBitmap == null) return;
      // Lines are drawn on a clone, so _chartBaseBitmap stays unchanged for the next paint; the
      // clone is disposed after being drawn.
      using (Bitmap baseBitmap = _chartBaseBitmap.Clone() as Bitmap) {
        PaintChartLines(baseBitmap, drawData);
        e.Graphics.DrawImage(baseBitmap, 0, 0);
      }
    }
  }
}
