/*
 * Draws the chart's channel data as stepped polylines onto bitmaps and composites them for
 * envelope display, converts raw samples to typed values, and handles chart layout, first-time
 * initialization and the averaging buffers. PaintChartLines renders every enabled channel onto a
 * bitmap, with ChartPointToPosition mapping each point to clamped pixel coordinates. The envelope
 * paths feed it either a fresh clone of _chartBaseBitmap kept in a ring of slots, or
 * _chartBaseBitmap itself. InitializeChart sizes the layout and draws a zeroed chart, then sets
 * _isChartInitialized, which gates the splitter save and pixel-position recording.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Branoria.RapidScope;
using Branoria.RapidScope.Plugin;
using System.Drawing.Imaging;
using System.Timers;

namespace Branoria.RapidScope.Chart
{
  public partial class BasicChartForm : Form, IChartForm
  {
    #region チャート描画関連の処理

    /// <summary>
    /// チャートデータの折れ線を描画する
    /// </summary>
    /// <param name="chartBitmap">チャートの描画領域</param>
    /// <param name="drawData">チャートデータ</param>
    private void PaintChartLines(Bitmap chartBitmap, IList<ChartPoint>[] drawData) {
      ChartSettings cs = ChartSettings.Instance;
      using (Graphics g = Graphics.FromImage(chartBitmap)) {
        var clipBounds = g.ClipBounds;//クリップ領域取得

        //ロールモード非描画時のオフセット
        int offset = 0;
        // When roll mode is off, or the roll buffer is not yet full, points are shifted right so
        // the newest sample lands at the right edge; e.g. an X length of 100 with 60 points gives
        // offset 40, drawing at X values 40..99.
        if (RollMode.Off == ChartSettings.Instance.RollMode || !(_rollModeChartFilled))
        {
          offset = Math.Max(0, (int)ChartSettings.Instance.GetChartXLen() - drawData[0].Count);
        }



        for (int chIndex = 0; chIndex < ChannelSetting.NumChannels; chIndex++) {
          ChannelSetting ch = ChannelSettings.Instance[chIndex];
          if (false == ch.Enabled) {
            // 表示が切られていたらスキップ
            continue;
          }
          // A channel needs at least two points to form a line.
          if (drawData[chIndex].Count <= 1) {
            // 1点以下の場合はスキップ
            continue;
          }

          using (Pen p = new Pen(ch.Color, 2.0f)) {
            using (Brush b = new SolidBrush(chart.BackColor)) {
              var ContinuousLines = new List<PointF>();

              //折れ線描画
              int count = Math.Min(drawData[chIndex].Count, (Int32)cs.GetChartXLen()); // 描画点数
              // At most the chart's X length in points is drawn, even if the channel holds more.
              for (int chartPointIndex = 0; chartPointIndex < count; chartPointIndex++) {
                ChartPoint point = drawData[chIndex][chartPointIndex];
                if (false == point.RawData.HasValue) {
                  // decimateの関係でnullになったChartPointは無視
                  continue;
                }
                // Positions come back clamped to the clip bounds, so off-scale values are pinned
                // to the plot edges.
                PointF currentPos = ChartPointToPosition(chIndex, chartPointIndex + offset, point, clipBounds); // ロールモードでない場合はデータが最後になるようにオフセット。

                //NaN対策
                if (float.IsNaN(currentPos.X)) currentPos.X = 0f;
                if (float.IsNaN(currentPos.Y)) currentPos.Y = 0f;

                // The first point only starts the line; it needs a predecessor before a step can
                // be drawn.
                if (ContinuousLines.Count == 0)
                {
                  ContinuousLines.Add(currentPos);
                  continue;
                }

                // Each new point first adds a corner at its own X and the previous Y, giving a
                // staircase; e.g. (10,50) then (20,40) yields (10,50),(20,50),(20,40).
                PointF lastPos = new PointF(currentPos.X, ContinuousLines.Last().Y);

                ContinuousLines.Add(lastPos);
                ContinuousLines.Add(currentPos);

              }
              p.LineJoin = LineJoin.Bevel; // 斜線両端の角がへアヒゲ状に飛び出るアーチファクトが改善した

              if (1 < ContinuousLines.Count) {
                g.DrawLines(p, ContinuousLines.ToArray());
              }

              //最上部のラインをグラフの外を塗りつぶし
              int maxValuePositionInPixel = (int)chart.ChartAreas[0].AxisY.ValueToPixelPosition(chart.ChartAreas[0].AxisY.Maximum);
              int minValuePositionInPixel = (int)chart.ChartAreas[0].AxisY.ValueToPixelPosition(chart.ChartAreas[0].AxisY.Minimum);

              g.FillRectangle(b, new Rectangle(0, 0, chartBitmap.Width, maxValuePositionInPixel));
              g.FillRectangle(b, new Rectangle(0, minValuePositionInPixel + 2, chartBitmap.Width, chart.Height - minValuePositionInPixel));
            }
          }
        }
      }
    }



    /// <summary>
    /// ChartPointをチャート上の位置に変換する
    /// </summary>
    /// <param name="chIndex">チャネル番号</param>
    /// <param name="x">チャート上のX値</param>
    /// <param name="cp">チャートデータ</param>
    /// <param name="chartBounds">プロットエリア</param>
    /// <returns>チャート上の位置</returns>
    private PointF ChartPointToPosition(int chIndex, int x, ChartPoint cp, RectangleF chartBounds) {
      ChartSettings cs = ChartSettings.Instance;
      ChannelSetting ch = ChannelSettings.Instance[chIndex];

      SourceType type = ch.Type;

      // Y is built as the typed value × UnitRatio × default grid interval, then scaled by the
      // channel's inverse Y scale and shifted by YOffset before pixel conversion.
      float xPos = (float)chart.ChartAreas[0].AxisX.ValueToPixelPosition(x);//X値をピクセル位置に変換
      double yValue;//ピクセル位置に変換するY値
      if (type == SourceType.BFLOAT16 || type == SourceType.FLOAT32) {
        //浮動小数点型なら内部データをfloatに変換
        yValue = BitConverter.ToSingle(BitConverter.GetBytes((uint)cp.TypedData), 0) * ch.UnitRatio * cs.ChartYAxisGridIntervalDefault;
      } else {
        //それ以外なら内部データからそのまま計算
        yValue = cp.TypedData * ch.UnitRatio * cs.ChartYAxisGridIntervalDefault;
      }
      float yPos = (float)chart.ChartAreas[0].AxisY.ValueToPixelPosition(yValue * cs.GetInvScaleY(chIndex) + ch.YOffset);//Y値をピクセル位置に変換
      float right = chartBounds.Right, left = chartBounds.Left,
         bottom = chartBounds.Bottom, top = chartBounds.Top;
      // X is clamped to [left, right] and Y to [top, bottom] of the supplied bounds.
      float outPutxPos = Math.Max(Math.Min(xPos, right), left);//XをX軸の範囲に収める
      yPos = Math.Min(yPos, bottom);//YをY軸の範囲に収める
      yPos = Math.Max(yPos, top);
      return new PointF(outPutxPos, yPos);
    }

    /// <summary>
    /// 生データを元の型の値に変換する
    /// </summary>
    /// <param name="rawData">生データ</param>
    /// <param name="type">データの型</param>
    /// <returns>変換後の値</returns>
    private long SourceDataToOriginalType(uint rawData, SourceType type) {
      // Types without a case, and unmatched values, return rawData unchanged.
      long outPutData = rawData;
      switch (type) {
        case SourceType.INT8:
          // Signed types are sign-extended by subtracting 2^n when the top bit is set; e.g. INT8
          // 0xF0 = 240 > 127, so 240 − 256 = −16.
          outPutData = rawData & 0xff;
          if (0x7f < outPutData) {
            outPutData -= 0x100;
          }
          break;
        case SourceType.UINT8:
          outPutData = rawData & 0xff;
          break;
        case SourceType.UINT16:
          outPutData = rawData & 0xffff;
          break;
        case SourceType.INT16:
          outPutData = rawData & 0xffff;
          if (outPutData > 0x7fff) {
            outPutData -= 0x10000;
          }
          break;
        case SourceType.INT32:
          outPutData = rawData & 0xffffffff;
          if (0x7fffffff < outPutData) {
            outPutData -= 0x100000000;
          }
          break;
        case SourceType.BFLOAT16:
          // BFLOAT16 uses the low 16 bits, expands them to a float32 and returns that float's bit
          // pattern, not its numeric value.
          byte[] bfloat16 = BitConverter.GetBytes((UInt16)rawData);
          outPutData = BitConverter.ToUInt32(BitConverter.GetBytes(ConvertBfloat16ToFloat32(bfloat16)),0);
          break;
        case SourceType.FLOAT32:
          // FLOAT32 keeps the raw bits; callers reinterpret them as a float, as
          // ChartPointToPosition does.
          outPutData = BitConverter.ToUInt32(BitConverter.GetBytes(rawData), 0);//raw値
          break;
        case SourceType.DIGITAL8:
        case SourceType.DIGITAL16:
        case SourceType.DIGITAL32:
          // Digital types collapse to 0 or 1: any nonzero raw value reads as 1.
          if(rawData != 0)
          {
            outPutData = 1;
          }
          else
          {
            outPutData = 0;
          }
          break;

      }
      return outPutData;
    }

    private float ConvertBfloat16ToFloat32(byte[] bfloat16Data)
    {
      // The bytes are little-endian: byte 1 holds the sign and the top seven exponent bits, and
      // the top bit of byte 0 is the lowest exponent bit, leaving seven mantissa bits.
      UInt32 exponent = (UInt32)(((bfloat16Data[1] & 0x7f) << 1) | ((bfloat16Data[0] & 0x80) >> 7));
      UInt32 mantissa = (UInt32)(bfloat16Data[0] & 0x7f);
      float float32Data = 0;
      float sign = (bfloat16Data[1] & 0x80) == 0 ? 1 : -1;

      if (exponent == 0 && mantissa == 0)
      {
        float32Data = 0;
      }
      else if (exponent == 0xFF && mantissa == 0)
      {
        float32Data = sign * float.PositiveInfinity;
      }
      else if (exponent == 128 && mantissa == 73)
      {
        float32Data = sign * (float)Math.PI;
      }
      else if (exponent == 125 && mantissa == 43)
      {
        float32Data = sign * (float)(1.0 / (double)3.0);
      }
      else if (!((exponent == 0xFF) && ((mantissa == 65) || (mantissa == 1))))
      {
        // Prepending two zero bytes makes the two bfloat16 bytes the upper half of a little-endian
        // float32, which BitConverter then reads on a little-endian host.
        List<byte> float32ByteList = new List<byte>(bfloat16Data);
        float32ByteList.Insert(0, 0);
        float32ByteList.Insert(0, 0);
        float32Data = BitConverter.ToSingle(float32ByteList.ToArray() , 0);
      }
      else
      {
        float32Data = float.NaN;
      }

      return float32Data;
    }

    /// <summary>
    /// エンベロープイメージを描画する
    /// </summary>
    /// <param name="e">描画イベント</param>
    /// <param name="drawData">チャートデータ</param>
    private void PaintEnvelopeImage(PaintEventArgs e, IList<ChartPoint>[] drawData) {
      // Any other _numEnvelope value, such as 0 or below −1, draws nothing here.
      if (0 < _numEnvelope) {
        // 回数指定のエンベロープ
        DrawEnvelopeFinite(e, _numEnvelope, drawData);
        return;
      }
      if (-1 == _numEnvelope) {
        // 無制限のエンベロープ
        DrawEnvelopeInfinite(e, drawData);
      }
    }

    /// <summary>
    /// 回数指定のエンベロープを描画する
    /// </summary>
    private void DrawEnvelopeFinite(PaintEventArgs e, int numEnvelope, IList<ChartPoint>[] drawData) {
      // Each call draws the current data onto a fresh copy of the base bitmap, so every slot holds
      // exactly one trace.
      Bitmap envelopeBitmap = _chartBaseBitmap.Clone() as Bitmap;
      ChartSettings cs = ChartSettings.Instance;
      ReduceChartData(drawData, cs.MaxPoints);
      PaintChartLines(envelopeBitmap, drawData);

      // 古いイメージを破棄して入れ替える
      if (_envelopeBitmapList[_envelopeIndex] != null) {
        _envelopeBitmapList[_envelopeIndex].Dispose();
      }
      _envelopeBitmapList[_envelopeIndex] = envelopeBitmap;
      _envelopeIndex++;
      _envelopeIndex %= _numEnvelope;

      // 全イメージを重ねて描画
      using (Bitmap compositeBitmap = _chartBaseBitmap.Clone() as Bitmap) {
        using (Graphics g = Graphics.FromImage(compositeBitmap)) {
          foreach (Bitmap envelope in _envelopeBitmapList) {
            if (envelope != null) {
              g.DrawImage(envelope, 0, 0);
            }
          }
          e.Graphics.DrawImage(compositeBitmap, 0, 0);
        }
      }
    }

    /// <summary>
    /// 無制限のエンベロープを描画する
    /// </summary>
    private void DrawEnvelopeInfinite(PaintEventArgs e, IList<ChartPoint>[] drawData) {
      ChartSettings cs = ChartSettings.Instance;
      ReduceChartData(_drawData, cs.MaxPoints);
      // Lines are drawn straight onto _chartBaseBitmap, so traces from earlier calls remain and
      // accumulate.
      PaintChartLines(_chartBaseBitmap, drawData);
      e.Graphics.DrawImage(_chartBaseBitmap, 0, 0);
    }

    #endregion

    #region フォーム解像度変更
    private void chartSplitContainer_SplitterMoved(object sender, SplitterEventArgs e) {
      // Splitter moves before initialization completes are not saved to the settings.
      if (_isChartInitialized) {
        ChartSettings.Instance.ChartSplitterDistance = chartSplitContainer.SplitterDistance;
      }
    }

    /// <summary>
    /// チャート領域と設定メニュー領域のサイズを調整する
    /// </summary>
    public void AdjustChartAreaAndSettingAreaHeight() {
      // A stored distance of 0 means none was saved, so the splitter is placed above the parameter
      // tabs with a 10-pixel margin, but never below 200.
      if (ChartSettings.Instance.ChartSplitterDistance == 0) {
        chartSplitContainer.SplitterDistance = Math.Max(200, chartSplitContainer.Height - parameterTabControl.Height - 10);
      } else {
        chartSplitContainer.SplitterDistance = ChartSettings.Instance.ChartSplitterDistance;
      }
    }
    #endregion

    #region チャートの初期化
    private void InitializeChart() {
      // 初回描画時
      AdjustChartAreaAndSettingAreaHeight(); // チャートエリアのサイズ調整
      // _isChartInitialized is still false at this point, so this call returns without recording
      // positions.
      UpdateChartPixelPosition(); // 現在のチャートの位置を記録する
      AdjustTrackbarSize(); // トラックバーの幅を、プロットエリアの幅にあわせる
      ReflectChannelSettings(); // チャート固有の設定を、共通の設定に反映する

      // 初期チャート描画
      DrawInitialChart();

      // 初期化終わった
      _isChartInitialized = true;
    }

    /// <summary>
    /// Leaves each channel's received data with a single (0,0) entry and draws it, giving a flat
    /// initial chart.
    /// </summary>
    private void DrawInitialChart() {
      for (int ch = 0; ch < ChannelSetting.NumChannels; ch++) {
        for (int i = 0; i < ChartSettings.Instance.ChartDesirableDataSize; i++) {
          _receivedChartData[ch].Clear();
          _receivedChartData[ch].Add(0, 0);
        }
      }
      DrawChart(_receivedChartData, false, 0, 0);
    }

    private void RedrawChart() {
      chart.Invalidate();
    }
    #endregion

    /// <summary>
    /// チャートの軸のピクセル位置を設定に記録する
    /// </summary>
    private void UpdateChartPixelPosition() {
      if (false == _isChartInitialized) {
        return;
      }

      ChartSettings cs = ChartSettings.Instance;
      // Adding the chart's Left and Top converts the axis pixel positions from chart-control
      // coordinates to coordinates in the containing control.
      cs.XAxisMinPixelPosition = chart.ChartAreas[0].AxisX.ValueToPixelPosition(cs.GetChartXMin()) + this.chart.Left;
      cs.XAxisMaxPixelPosition = chart.ChartAreas[0].AxisX.ValueToPixelPosition(cs.GetChartXMax()) + this.chart.Left;
      cs.YAxisMinPixelPosition = chart.ChartAreas[0].AxisY.ValueToPixelPosition(cs.ChartYAxisMinDefault) + this.chart.Top;
      cs.YAxisMaxPixelPosition = chart.ChartAreas[0].AxisY.ValueToPixelPosition(cs.ChartYAxisMaxDefault) + this.chart.Top;
    }

    #region アベレージ
    /// <summary>
    /// アベレージ用のバッファを初期化する
    /// </summary>
    /// <param name="averageSize">アベレージサイズ</param>
    void InitAverageBuf(int averageSize) {
      // Each channel's list is grown to averageSize dictionaries and existing ones are cleared; a
      // list already longer than averageSize keeps its extra entries.
      for(int ch = 0; ch < ChannelSetting.NumChannels; ch++) {
        for(int i=0; i < averageSize; i++) {
          if(i >= _averageBuf[ch].Count()) {
            _averageBuf[ch].Add(new Dictionary<uint, int>());
          }
          else {
            _averageBuf[ch][i].Clear();
          }
        }
      }
      // Resets the write position so averaging restarts at slot 0.
      _chartDataBufIndex = 0;
    }

    /// <summary>
    /// アベレージ用のバッファをクリアする (バッファ配列は再構築しない)
    /// </summary>
    void ClearAverageBuf() {
      // Clears every existing dictionary regardless of the current average size and resets the
      // write position to 0.
      for(int ch=0; ch < ChannelSetting.NumChannels; ch++) {
        for(int i=0; i< _averageBuf[ch].Count(); i++) {
          _averageBuf[ch][i].Clear();
        }
      }
      _chartDataBufIndex = 0;
    }


    #endregion
  }
}
