/*
 * Connects the chart form's trackbars, zoom buttons and option combo boxes to the shared settings
 * singletons (ChartSettings, ChannelSettings, TriggerSettings), then refreshes the chart and its
 * info labels. Dragging a pointer or typing an offset rescales the value into chart units and
 * writes it to the setting. Zoom clicks clamp a scale index, then remap the trackbar ranges and
 * pointers to the new axis. Trigger, roll mode, average, envelope and cursor choices guard each
 * other: choosing one can switch another Off, and most changes restart averaging or envelope
 * capture so old traces are not mixed with new ones.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;


using Branoria.RapidScope.Plugin;
using Branoria.RapidScope.FpgaCom;


using Branoria.UiComponents;

namespace Branoria.RapidScope.Chart
{
    public partial class BasicChartForm : Form, IChartForm
    {
        /// <summary>
        /// オフセットMultiPointerTrackbarの目盛りを再調整する
        /// </summary>
        private void AdjustOffsetTrackbar()
        {
            // Aligns the offset trackbar's tick area with the chart's Y axis by using the axis's
            // top pixel position as the margin; unlike AdjustTriggerTrackbar, no extra pixel is
            // added.
            offsetMultiPointerTrackbar.TickMarkMargin = (float)ChartSettings.Instance.YAxisMaxPixelPosition;
        }

        /// <summary>
        /// オフセットMultiPointerTrackbarの値が変更されたときに呼ばれる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void offsetMultiPointerTrackbar_PointerValueChanged(object sender, PointerEventArgs e)
        {
            // Only sub-pointers carry channel offsets, and a sub-pointer's position in the
            // SubPointers list is used as the channel index for ChannelSettings.
            if (offsetMultiPointerTrackbar.SubPointers.Contains(e.Pointer))
            {
                int chIndex = offsetMultiPointerTrackbar.SubPointers.IndexOf(e.Pointer);
                ChartSettings chartSettings = ChartSettings.Instance;
                ChannelSetting chanSetting = ChannelSettings.Instance[chIndex];
                double yOffsetValue;
                PointF dragPoint;
                // Normal case: the pointer is not being dragged (Capture is false, so the value
                // was set in code) or lies strictly inside the range, so its on-screen Y pixel is
                // turned back into a chart Y value through ChartSettings.
                if (offsetMultiPointerTrackbar.Capture == false || (offsetMultiPointerTrackbar.Minimum < e.Pointer.Value && e.Pointer.Value < offsetMultiPointerTrackbar.Maximum))
                {//目盛り内の移動
                    dragPoint = offsetMultiPointerTrackbar.GetPointAt(e.Pointer.Value);//移動したポインタの位置を得る
                    yOffsetValue = chartSettings.CnvYPixelPositionToYValue((int)dragPoint.Y);
                }
                else
                {//目盛り外の移動
                    // Pointer pinned at Minimum or Maximum while dragging: the offset keeps moving
                    // by the mouse's pixel motion relative to the previous drag point.
                    dragPoint = offsetMultiPointerTrackbar.PointToClient(System.Windows.Forms.Cursor.Position);
                    // Upward motion gives a positive step, because screen Y grows downward; for
                    // example, a previous Y of 100 and a current Y of 97 give a step of 3.
                    yOffsetValue = _yPreviousDragPoint - dragPoint.Y;//移動した分（ドラッグポイントの変化）を得る
                    if (yOffsetValue == 0 || Math.Abs(yOffsetValue) > 10)
                    {
                        // A zero step or a jump of more than 10 pixels is replaced by a fixed step
                        // of 2, negative at the Minimum end and positive at the Maximum end, so
                        // the offset keeps creeping while the mouse is held past the end.
                        yOffsetValue = (e.Pointer.Value <= offsetMultiPointerTrackbar.Minimum) ? -2 : 2;
                    }
                    // The step is relative, so the channel's current YOffset is added to it to get
                    // the new absolute value.
                    yOffsetValue += chanSetting.YOffset;
                }
                // Stored on every call, inside or outside the range, so the next out-of-range step
                // is measured from the latest mouse position.
                _yPreviousDragPoint = dragPoint.Y;
                // The difference is taken before YOffset1 is overwritten; the trigger level
                // pointer uses it below to move by the same amount.
                double diff = yOffsetValue - chanSetting.YOffset1;
                // Writing and OffsetChanged only happen on a real change, so repeated events at
                // the same value do not trigger redraw work.
                if (chanSetting.YOffset1 != yOffsetValue)
                {
                    chanSetting.YOffset1 = yOffsetValue;
                    chanSetting.YOffsetPointerValue = e.Pointer.Value;
                    OffsetChanged();
                }
                TriggerSettings triggerSettings = TriggerSettings.Instance;
                // When this channel is the trigger target, the trigger level pointer is moved with
                // the offset so the level stays at the same point on the shifted trace.
                if (chIndex == (int)triggerSettings.TargetCh)
                {
                    yAxisMultiPointerTrackbar.Value += diff;
                }
            }
        }

        /// <summary>
        /// テキストボックスがEnterKeyで変更された時に呼ばれる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chYOffsetTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Only the Return key applies the typed value; other keys leave the setting untouched
            // while the user is typing.
            if (e.KeyCode == Keys.Return)
            {
                TextBox textBox = (TextBox)sender;
                // The text box's position in _chYOffsetTextBoxList gives the channel index.
                int chIndex = _chYOffsetTextBoxList.IndexOf(textBox);

                ChartSettings chartSettings = ChartSettings.Instance;
                ChannelSetting chanSetting = ChannelSettings.Instance[chIndex];

                double yOffsetValue;
                // Text that does not parse as a number is ignored, and the pointer and setting
                // keep their old values.
                if (!double.TryParse(_chYOffsetTextBoxList[chIndex].Text, out yOffsetValue))
                {
                    return;
                }
                // The pointer is placed first, from the typed value in grid units, and Invalidate
                // makes the trackbar repaint at the new spot.
                double val = PointToPointerOffset(offsetMultiPointerTrackbar, chIndex, yOffsetValue);
                offsetMultiPointerTrackbar.SubPointers[chIndex].Value = val;
                offsetMultiPointerTrackbar.Invalidate();

                // Converts the typed value from channel units into chart units: value × default
                // grid interval ÷ the channel's value per grid. For example, 1.5 with an interval
                // of 100 and 0.5 per grid gives 300.
                chanSetting.YOffset1 = yOffsetValue * chartSettings.ChartYAxisGridIntervalDefault / chartSettings.GetChartYAxisValuePerGrid(chIndex);
                UpdateChInfo(chIndex);
            }
        }

        /// <summary>
        /// 指定チャンネルのY目盛違いのオフセット値から、オフセットポインターの位置を算出する。
        /// </summary>
        /// <param name="chIndex">チャンネルの添え字</param>
        /// <param name="offset">目盛違いのオフセット値</param>
        /// <returns>オフセットポインター位置</returns>
        private double PointToPointerOffset(RangedControl trackBar, int chIndex, double offset)
        {
            // Maps a grid-unit offset linearly from the channel's chart Y range [ymin, ymax] onto
            // the trackbar's [Minimum, Maximum], then clamps the result.
            ChartSettings chartSettings = ChartSettings.Instance;
            int ymin = chartSettings.GetChartYMin(chIndex);
            int ymax = chartSettings.GetChartYMax(chIndex);

            // Example: Minimum 0, Maximum 1000, offset 2, grid interval 50, ymin −500, ymax 500
            // gives 0 + 1000 × (100 + 500) / 1000 = 600.
            double point = trackBar.Minimum + (trackBar.Maximum - trackBar.Minimum) * ((offset * chartSettings.ChartYAxisGridIntervalDefault) - ymin) / (ymax - ymin);
            // Offsets beyond the visible Y range pin the pointer to the nearer end instead of
            // placing it off the trackbar.
            if (point < trackBar.Minimum)
            {
                point = trackBar.Minimum;
            }
            if (point > trackBar.Maximum)
            {
                point = trackBar.Maximum;
            }

            return point;
        }


        /// <summary>
        /// X軸の表示スケールインデックスを変更する
        /// </summary>
        /// <param name="xScaleIndex">変更する値</param>
        private void ChangeXScaleIndex(int xScaleIndex)
        {
            ChartSettings chartSettings = ChartSettings.Instance;
            // Clamps the requested index into the scale table, so repeated zoom clicks at either
            // end keep the first or last entry.
            if (chartSettings.ChartXAxisScaleTable.Count() <= xScaleIndex)
            {
                ChartSettings.Instance.ChartXScaleIndex = chartSettings.ChartXAxisScaleTable.Count() - 1;
            }
            else if (xScaleIndex < 0)
            {
                ChartSettings.Instance.ChartXScaleIndex = 0;
            }
            else
            {
                ChartSettings.Instance.ChartXScaleIndex = xScaleIndex;
            }
            // Applies the new scale to the chart's X axis range and major grid spacing, which is
            // the default grid interval times the current X scale.
            chart.ChartAreas[0].AxisX.Minimum = chartSettings.GetChartXMin();
            chart.ChartAreas[0].AxisX.Maximum = chartSettings.GetChartXMax();
            chart.ChartAreas[0].AxisX.MajorGrid.Interval = chartSettings.ChartXAxisGridIntervalDefault * chartSettings.GetScaleX();

            // The ratios are computed from the old range before Minimum and Maximum change. For
            // example, a value of 250 in a 0..1000 range keeps ratio 0.25 and becomes 500 in a
            // 0..2000 range.
            double nextValRatio = 1 / (xAxisMultiPointerTrackbar.Maximum - xAxisMultiPointerTrackbar.Minimum);
            double valRatio = xAxisMultiPointerTrackbar.Value * nextValRatio;
            xAxisMultiPointerTrackbar.Minimum = chartSettings.GetChartXMin();
            xAxisMultiPointerTrackbar.Maximum = chartSettings.GetChartXMax();
            xAxisMultiPointerTrackbar.Value = (int)(valRatio * (xAxisMultiPointerTrackbar.Maximum - xAxisMultiPointerTrackbar.Minimum));

            // The cursor sub-pointers get the same proportional remap, using the ratio factor
            // taken from the old range.
            foreach (Pointer pointer in xAxisMultiPointerTrackbar.SubPointers)
            {
                double subValRatio = pointer.Value * nextValRatio;
                pointer.Value = (int)(subValRatio * (xAxisMultiPointerTrackbar.Maximum - xAxisMultiPointerTrackbar.Minimum));
            }

            // Cursor time labels depend on the pointer values just changed, so they are rebuilt
            // here.
            UpdateCursorXInfo();

            // Roll mode is only offered when the chart draw interval is above the roll mode
            // threshold; a scale change can cross that limit in either direction.
            if (IsRollModeReady())
            {
                // Restores the roll mode saved in RollModeValue now that it is allowed again.
                ChartSettings.Instance.RollMode = ChartSettings.Instance.RollModeValue;
                otherOptionRollModeComboBox.Enabled = true;
                otherOptionRollModeLabel.Enabled = true;
                otherOptionRollModeComboBox.SelectedItem = ChartSettings.Instance.RollModeValue.ToString();
                // Roll mode and a trigger channel are exclusive, so an active roll mode switches
                // the trigger channel box to Off.
                if (ChartSettings.Instance.RollMode != RollMode.Off && TriggerSettings.Instance.TargetCh != TargetCh.Off)
                {
                    triggerChannelComboBox.SelectedItem = TargetCh.Off.ToString();
                }
            }
            else
            {
                // The combo box still shows the saved value while the live RollMode is forced Off,
                // so the user's choice comes back when the scale allows roll mode again.
                otherOptionRollModeComboBox.SelectedItem = ChartSettings.Instance.RollModeValue.ToString();
                ChartSettings.Instance.RollMode = RollMode.Off;
                _rollModeChartFilled = false;
                otherOptionRollModeComboBox.Enabled = false;
                otherOptionRollModeLabel.Enabled = false;
            }

            // Data gathered at the old scale is dropped: the average buffer if averaging is on, or
            // else the envelope; the two are not both restarted here.
            if (ChartSettings.Instance.Average != 0)
            {
                ClearAverageBuf();
            }
            else if (ChartSettings.Instance.Envelope != 0)
            {
                ResetEnvelope();
            }

            UpdateChInfo();
        }

        private bool IsRollModeReady()
        {
            // True when the draw interval for the current X scale is above RollModeThreshold.
            return ChartSettings.Instance.RollModeThresholdMs < ChartSettings.Instance.GetChartDrawInterval();
        }

        /// <summary>
        /// Y軸の表示スケールインデックスを変更する
        /// </summary>
        /// <param name="ch">チャンネル</param>
        /// <param name="yScaleIndex">変更する値</param>
        private void ChangeYScaleIndex(int ch, int yScaleIndex)
        {
            ChartSettings chartSettings = ChartSettings.Instance;
            // Clamps the requested index for this one channel into the Y scale table; other
            // channels keep their own index.
            if (chartSettings.ChartYAxisScaleTable.Count() <= yScaleIndex)
            {
                chartSettings.ChartYScaleIndex[ch] = chartSettings.ChartYAxisScaleTable.Count() - 1;
            }
            else if (yScaleIndex < 0)
            {
                chartSettings.ChartYScaleIndex[ch] = 0;
            }
            else
            {
                chartSettings.ChartYScaleIndex[ch] = yScaleIndex;
            }
            // X axis range, grid and trigger position pointer are refreshed the same way as in
            // ChangeXScaleIndex, using the current X scale index.
            chart.ChartAreas[0].AxisX.Minimum = chartSettings.GetChartXMin();
            chart.ChartAreas[0].AxisX.Maximum = chartSettings.GetChartXMax();
            chart.ChartAreas[0].AxisX.MajorGrid.Interval = chartSettings.ChartXAxisGridIntervalDefault * chartSettings.GetScaleX();

            // Keeps the trigger position pointer at the same fraction of its range, computed
            // before Minimum and Maximum are reset.
            double valRatio = xAxisMultiPointerTrackbar.Value / (xAxisMultiPointerTrackbar.Maximum - xAxisMultiPointerTrackbar.Minimum);
            xAxisMultiPointerTrackbar.Minimum = chartSettings.GetChartXMin();
            xAxisMultiPointerTrackbar.Maximum = chartSettings.GetChartXMax();
            xAxisMultiPointerTrackbar.Value = valRatio * (xAxisMultiPointerTrackbar.Maximum - xAxisMultiPointerTrackbar.Minimum);

            // Only the envelope is reset here; the average buffer is left as it is.
            if (ChartSettings.Instance.Envelope != 0)
            {
                ResetEnvelope();
            }

            UpdateChInfo(ch);

            // While drawing is stopped, the chart is redrawn at once so the new scale shows
            // without new data.
            if (!_isChartDrawing)
            {
                RedrawChart();
            }
        }

        /// <summary>
        /// Y軸拡大ボタンが押されたときに呼び出されるコールバックメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void yZoomOutButton_Click(object sender, EventArgs e)
        {
            // The button's position in _chYZoomOutButtonList is the channel index; zooming out
            // moves one step up the scale table, and ChangeYScaleIndex clamps the result.
            int ch = _chYZoomOutButtonList.IndexOf((Button)sender);
            ChangeYScaleIndex(ch, ChartSettings.Instance.ChartYScaleIndex[ch] + 1);
        }

        /// <summary>
        /// Y軸縮小ボタンが押されたときに呼び出されるコールバックメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void yZoomInButton_Click(object sender, EventArgs e)
        {
            // Same lookup as zoom out, but moves one step down the scale table.
            int ch = _chYZoomInButtonList.IndexOf((Button)sender);
            ChangeYScaleIndex(ch, ChartSettings.Instance.ChartYScaleIndex[ch] - 1);
        }

        /// <summary>
        /// X軸拡大ボタンが押されたときに呼び出されるコールバックメソッド
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベントのデータを含むオブジェクト</param>
        private void xZoomOutButton_Click(object sender, EventArgs e)
        {
            ChangeXScaleIndex(ChartSettings.Instance.ChartXScaleIndex + 1);
        }

        /// <summary>
        /// X軸縮小ボタンが押されたときに呼び出されるコールバックメソッド
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベントのデータを含むオブジェクト</param>
        private void xZoomInButton_Click(object sender, EventArgs e)
        {
            ChangeXScaleIndex(ChartSettings.Instance.ChartXScaleIndex - 1);
        }

        /// <summary>
        /// マウスホイールの発生を封じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PreventMouseWheel(object sender, MouseEventArgs e)
        {
            // Marking the wheel event handled stops the control's own wheel handling, so scrolling
            // cannot change its value; other event argument types are left alone.
            HandledMouseEventArgs ee = e as HandledMouseEventArgs;
            if (ee != null)
            {
                ee.Handled = true;
            }
        }

        private void SingleTriggerHit()
        {
            // Called when a single-shot trigger fires: drawing stops, the run button offers a
            // restart, and listeners are told the chart has stopped.
            _isChartDrawing = false;
            runButton.Text = "RESTART";
            ChartStatusChanged?.Invoke("Stopped");
        }

        private void TriggerPositionChanged()
        {
            TriggerSettings triggerSettings = TriggerSettings.Instance;
            // Stores the raw pointer value, its integer position, and the position's share of the
            // trackbar range, so the trigger point can follow later range changes.
            triggerSettings.PositionPointerValue = xAxisMultiPointerTrackbar.Value;
            triggerSettings.Position = GetTriggerPositionValue();
            triggerSettings.PositionRatio = triggerSettings.Position / (xAxisMultiPointerTrackbar.Maximum - xAxisMultiPointerTrackbar.Minimum);
            // Moving the trigger point shifts where captured waveforms line up, so accumulated
            // average or envelope data is dropped.
            if (ChartSettings.Instance.Average != 0)
            {
                ClearAverageBuf();
            }
            else if (ChartSettings.Instance.Envelope != 0)
            {
                ResetEnvelope();
            }
        }

        private void TriggerLevelChanged()
        {
            TriggerSettings triggerSettings = TriggerSettings.Instance;
            // The level is kept as the raw trackbar value in chart units; chart.Invalidate
            // repaints the level line.
            triggerSettings.Level = GetTriggerLevelValue();
            triggerSettings.LevelPointerValue = yAxisMultiPointerTrackbar.Value;
            chart.Invalidate();

            if (TargetCh.Off != triggerSettings.TargetCh)
            {
                ChartSettings chartSettings = ChartSettings.Instance;
                ChannelSetting chanSetting = ChannelSettings.Instance[(int)triggerSettings.TargetCh];
                // Converts the level to the target channel's units: remove the channel offset,
                // divide by the default grid interval, multiply by the value per grid. For
                // example, level 350, offset 100, interval 50 and 0.2 per grid give 1.0.
                double val = (triggerSettings.Level - chanSetting.YOffset) / chartSettings.ChartYAxisGridIntervalDefault * chartSettings.GetChartYAxisValuePerGrid((int)triggerSettings.TargetCh);
                // Right-aligned to width 3 with one decimal place, followed by the channel's unit
                // name.
                triggerLevelLabel.Text = $"Lv {val,3:F1} {chanSetting.UnitName}";
            }
            else
            {
                // With no trigger channel there is no unit to show, so a placeholder is displayed.
                triggerLevelLabel.Text = "Lv ---";
            }

            // A new level changes which samples trigger, so averaged or enveloped data is
            // restarted.
            if (ChartSettings.Instance.Average != 0)
            {
                ClearAverageBuf();
            }
            else if (ChartSettings.Instance.Envelope != 0)
            {
                ResetEnvelope();
            }
        }

        private void DrawTriggerLevelLine(PaintEventArgs e)
        {
            // The level line is drawn only when a trigger channel is selected.
            if (TargetCh.Off != TriggerSettings.Instance.TargetCh)
            {
                // Pixel positions of the axis Maximum and Minimum give the horizontal span, so the
                // line runs across the whole plot area.
                double xmin = chart.ChartAreas[0].AxisX.ValueToPixelPosition(chart.ChartAreas[0].AxisX.Maximum);
                double xmax = chart.ChartAreas[0].AxisX.ValueToPixelPosition(chart.ChartAreas[0].AxisX.Minimum);

                // The line's y comes from the level pointer's pixel position on the Y trackbar.
                float y = GetTriggerLevelPixelPosition();

                using (Pen p = new Pen(Color.Black, 1f))
                {
                    e.Graphics.DrawLine(p, new PointF((float)xmin, y), new PointF((float)xmax, y));
                }
            }
        }

        private void triggerChannelComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            TriggerSettings triggerSettings = TriggerSettings.Instance;
            // The combo item text must match a TargetCh name exactly, or Enum.Parse throws.
            triggerSettings.TargetCh = (TargetCh)Enum.Parse(typeof(TargetCh), triggerChannelComboBox.SelectedItem.ToString());
            if (triggerSettings.TargetCh != TargetCh.Off)
            {
                triggerInfoPanel.Visible = true;
                xAxisMultiPointerTrackbar.PointerVisible = true;
                yAxisMultiPointerTrackbar.PointerVisible = true;
                // The level pointer is labelled with the channel number and takes that channel's
                // color.
                yAxisMultiPointerTrackbar.PointerText = $"{(int)triggerSettings.TargetCh}";
                yAxisMultiPointerTrackbar.PointerColor = ChannelSettings.Instance[(int)triggerSettings.TargetCh].Color;
                // A trigger channel and roll mode are exclusive. The current roll mode is saved in
                // RollModeValue before it is forced Off, so that choosing Off again can restore
                // it.
                if (IsRollModeReady())
                {
                    // The current roll mode is saved in RollModeValue before RollMode is forced
                    // Off, and _rollModeChartFilled is cleared.
                    ChartSettings.Instance.RollModeValue = ChartSettings.Instance.RollMode;
                    ChartSettings.Instance.RollMode = RollMode.Off;
                    otherOptionRollModeComboBox.Enabled = false;
                    otherOptionRollModeLabel.Enabled = false;
                    _rollModeChartFilled = false;
                }
            }
            else
            {
                triggerInfoPanel.Visible = false;
                xAxisMultiPointerTrackbar.PointerVisible = false;
                yAxisMultiPointerTrackbar.PointerVisible = false;
                // Roll mode comes back only if the current X scale still allows it.
                if (IsRollModeReady())
                {
                    otherOptionRollModeComboBox.Enabled = true;
                    otherOptionRollModeLabel.Enabled = true;
                    ChartSettings.Instance.RollMode = ChartSettings.Instance.RollModeValue;
                    otherOptionRollModeComboBox.SelectedItem = ChartSettings.Instance.RollModeValue.ToString();
                }
            }
            // Runs in both branches, so the level label and the average or envelope reset always
            // follow the new channel.
            TriggerLevelChanged();
        }

        private void triggerTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is Positive. Any other index means Negative.
            TriggerSettings.Instance.Type = (triggerTypeComboBox.SelectedIndex == 0) ? TriggerType.Positive : TriggerType.Negative;
        }

        private void triggerModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box index is cast directly to TriggerMode, so the item order must match
            // the enum's values.
            TriggerSettings.Instance.Mode = (TriggerMode)triggerModeComboBox.SelectedIndex;
            if (TriggerMode.Single == TriggerSettings.Instance.Mode)
            {
                // Single mode is reported to listeners at once; SingleTriggerHit reports the stop
                // later.
                ChartStatusChanged?.Invoke("Single");
            }
        }

        private void triggerTimingComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same index-to-enum cast as the mode box, so item order must match TriggerTiming.
            TriggerSettings.Instance.Timing = (TriggerTiming)triggerTimingComboBox.SelectedIndex;
        }

        /// <summary>
        /// トリガー位置ポインターの値を返します。
        /// </summary>
        /// <returns>トリガー位置</returns>
        private int GetTriggerPositionValue()
        {
            // The cast truncates the pointer's fractional value toward zero.
            return (int)xAxisMultiPointerTrackbar.Value;
        }

        /// <summary>
        /// トリガーレベルポインターの値を返します。
        /// </summary>
        /// <returns>トリガーレベル</returns>
        private int GetTriggerLevelValue()
        {
            // The cast truncates the level toward zero, so TriggerSettings.Level is an integer in
            // chart units.
            return (int)yAxisMultiPointerTrackbar.Value;
        }

        /// <summary>
        /// ピクセル位置を計算して返します。
        /// </summary>
        /// <returns>ピクセル位置</returns>
        private int GetTriggerLevelPixelPosition()
        {
            // Y pixel of the level pointer in the trackbar's own coordinates, truncated to int.
            return (int)yAxisMultiPointerTrackbar.GetPointAt(yAxisMultiPointerTrackbar.Value).Y;
        }

        /// <summary>
        /// XAxisMultiPointerTrackbar、YAxisMultiPointertrackBarの目盛りを再調整する
        /// </summary>
        private void AdjustTriggerTrackbar()
        {
            // Both trigger trackbars are aligned one pixel inside the chart axis positions, so
            // their pointers line up with the plot edges.
            xAxisMultiPointerTrackbar.TickMarkMargin = (float)ChartSettings.Instance.XAxisMinPixelPosition + 1;
            yAxisMultiPointerTrackbar.TickMarkMargin = (float)ChartSettings.Instance.YAxisMaxPixelPosition + 1;
        }

        /// <summary>
        /// xAxisMultiPointerTrackbarの値が変更されたときに呼ばれる
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベントのデータを含むオブジェクト</param>
        private void xAxisMultiPointerTrackbar_PointerValueChanged(object sender, PointerEventArgs e)
        {
            // Sub-pointers on the X trackbar are the two time cursors; the main pointer is the
            // trigger position.
            if (xAxisMultiPointerTrackbar.SubPointers.Contains(e.Pointer))
            {
                UpdateCursorXInfo();
            }
            else
            {
                TriggerPositionChanged();
            }
        }

        /// <summary>
        /// YAxisMultiPointertrackBarの値が変更されたときに呼ばれる
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベントのデータを含むオブジェクト</param>
        private void yAxisMultiPointerTrackbar_PointerValueChanged(object sender, PointerEventArgs e)
        {
            // Sub-pointers on the Y trackbar are the two level cursors; the main pointer is the
            // trigger level.
            if (yAxisMultiPointerTrackbar.SubPointers.Contains(e.Pointer))
            {
                UpdateCursorYInfo();
            }
            else
            {
                TriggerLevelChanged();
            }
        }

        #region Average, Envelope

        private void otherOptionAverageComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Average and envelope are exclusive: turning averaging on switches the envelope box
            // to Off.
            if (otherOptionAverageComboBox.SelectedItem.ToString() != "Off")
            {
                EnableAverage();
                otherOptionEnvelopeComboBox.SelectedItem = "Off";
            }
            else
            {
                DisableAverage();
            }
        }

        /// <summary>
        /// アベレージを有効にする
        /// </summary>
        private void EnableAverage()
        {
            // Item text is a sample count such as "16"; "Off" maps to 0, and any other non-numeric
            // text makes int.Parse throw.
            string aveStr = otherOptionAverageComboBox.SelectedItem.ToString();
            ChartSettings chartSettings = ChartSettings.Instance;
            if (aveStr != "Off")
            {
                chartSettings.Average = int.Parse(aveStr);
            }
            else
            {
                chartSettings.Average = 0;
            }

            // The buffer is emptied and its write index reset before a buffer of the new size is
            // set up, so old samples never count toward the new average.
            _chartDataBufIndex = 0;
            ClearAverageBuf();
            InitAverageBuf(chartSettings.Average);
        }

        /// <summary>
        /// アベレージを無効にする
        /// </summary>
        private void DisableAverage()
        {
            ChartSettings chartSettings = ChartSettings.Instance;
            // Averaging stops when the count is 0; the write index is reset so a later start
            // begins fresh.
            chartSettings.Average = 0;
            _chartDataBufIndex = 0;
            ClearAverageBuf();
        }

        private void otherOptionEnvelopeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index is stored as the envelope setting, and index 0 means off.
            ChartSettings.Instance.Envelope = otherOptionEnvelopeComboBox.SelectedIndex;
            CreateChartBaseBitmap();
            if (ChartSettings.Instance.Envelope != 0)
            {
                // Envelope and average are exclusive, so averaging is switched Off when an
                // envelope is chosen.
                otherOptionAverageComboBox.SelectedItem = "Off";
                _envelopeStarted = StartEnvelope();
            }
            else
            {
                DisableEnvelope();
            }
        }

        private void CreateChartBaseBitmap()
        {
            // The base bitmap is shared under _lockChartObject, so disposal and replacement happen
            // inside the lock.
            lock (_lockChartObject)
            {
                if (_chartBaseBitmap != null)
                {
                    _chartBaseBitmap.Dispose();
                    _chartBaseBitmap = null;
                }
                // A zero-sized chart leaves _chartBaseBitmap null, because a Bitmap cannot be
                // created with zero width or height.
                if (chart.Width != 0 && chart.Height != 0)
                {
                    _chartBaseBitmap = new Bitmap(chart.Width, chart.Height);
                    // White is marked as the transparent color of the new bitmap.
                    _chartBaseBitmap.MakeTransparent(Color.White);
                }
            }
        }

        /// <summary>
        /// Envelope測定を開始する
        /// </summary>
        /// <returns>エンベロープ測定成否</returns>
        private bool StartEnvelope()
        {
            // Returns true only when the chart has a size and an envelope length is selected;
            // otherwise _numEnvelope is set to 0.
            CreateChartBaseBitmap();
            if (chart.Width != 0 && chart.Height != 0)
            {
                if (otherOptionEnvelopeComboBox.SelectedIndex != 0)
                {
                    ResetEnvelopeBitmapList();
                    return true;
                }
                else
                {
                    _numEnvelope = 0;
                    return false;
                }
            }
            else
            {
                _numEnvelope = 0;
                return false;
            }
        }

        /// <summary>
        /// エンベロープビッドマップリストを初期化する
        /// </summary>
        private void ResetEnvelopeBitmapList()
        {
            // Existing bitmaps are disposed before the list is cleared, so their GDI resources are
            // freed and not left to finalization.
            foreach (Bitmap bitmap in _envelopeBitmapList)
            {
                if (bitmap != null)
                {
                    bitmap.Dispose();
                }
            }
            _envelopeBitmapList.Clear();
            _envelopeIndex = 0;
            // Any item except the last is a trace count. For example, "8" allocates 8 chart-sized
            // bitmaps, one per stored trace.
            if (otherOptionEnvelopeComboBox.SelectedIndex != otherOptionEnvelopeComboBox.Items.Count - 1)
            {
                _numEnvelope = int.Parse(otherOptionEnvelopeComboBox.SelectedItem.ToString());
                for (int i = 0; i < _numEnvelope; i++)
                {
                    Bitmap bitmap = new Bitmap(chart.Width, chart.Height);
                    bitmap.MakeTransparent(Color.White);
                    _envelopeBitmapList.Add(bitmap);
                }
            }
            else
            {//∞　表示
                // The last item is the unlimited setting, stored as −1 with no per-trace bitmaps
                // allocated.
                _numEnvelope = -1;
            }
        }

        /// <summary>
        /// Envelope測定を終了する
        /// </summary>
        private void DisableEnvelope()
        {
            // Clears the started flag and frees all trace bitmaps; _numEnvelope and the base
            // bitmap are not changed here.
            _envelopeStarted = false;
            foreach (Bitmap bitmap in _envelopeBitmapList)
            {
                if (bitmap != null)
                {
                    bitmap.Dispose();
                }
            }
            _envelopeBitmapList.Clear();
            _envelopeIndex = 0;
        }

        private void ResetEnvelope()
        {
            // Restarts capture with fresh bitmaps at the current chart size; the success result is
            // not stored in _envelopeStarted.
            StartEnvelope();
        }

        #endregion Average, Envelope

        private void cursorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChartSettings chartSettings = ChartSettings.Instance;
            // The combo item text must match a TargetCh name, or Enum.Parse throws.
            chartSettings.CursorCh = (TargetCh)Enum.Parse(typeof(TargetCh), otherOptionCursorComboBox.SelectedItem.ToString());
            if (chartSettings.CursorCh != TargetCh.Off)
            {
                int ch = (int)chartSettings.CursorCh;
                cursorInfoPanel.Visible = true;
                // Both X cursors are shown, and the Y cursors take the cursor channel's color
                // because their values are read in that channel's units.
                foreach (Pointer pointer in xAxisMultiPointerTrackbar.SubPointers)
                {
                    pointer.Visible = true;
                }
                foreach (Pointer pointer in yAxisMultiPointerTrackbar.SubPointers)
                {
                    pointer.Visible = true;
                    pointer.Color = ChannelSettings.Instance[ch].Color;
                }
                // The labels are filled right away, so they are correct before any cursor moves.
                UpdateCursorXInfo();
                UpdateCursorYInfo();
            }
            else
            {
                cursorInfoPanel.Visible = false;
                foreach (Pointer pointer in xAxisMultiPointerTrackbar.SubPointers)
                {
                    pointer.Visible = false;
                }
                foreach (Pointer pointer in yAxisMultiPointerTrackbar.SubPointers)
                {
                    pointer.Visible = false;
                }
            }
        }

        private void DrawCursorLine(PaintEventArgs e)
        {
            // The plot rectangle comes from the pixel positions of both axes' limits; the vertical
            // lines span its height and the horizontal ones its width.
            float xmax = (float)chart.ChartAreas[0].AxisX.ValueToPixelPosition(chart.ChartAreas[0].AxisX.Maximum);
            float xmin = (float)chart.ChartAreas[0].AxisX.ValueToPixelPosition(chart.ChartAreas[0].AxisX.Minimum);

            float ytop = (float)chart.ChartAreas[0].AxisY.ValueToPixelPosition(chart.ChartAreas[0].AxisY.Maximum);
            float ybottom = (float)chart.ChartAreas[0].AxisY.ValueToPixelPosition(chart.ChartAreas[0].AxisY.Minimum);

            // Cursor 0 and cursor 1 are the first two sub-pointers on each trackbar; each trackbar
            // needs at least two.
            float x1 = (float)GetCursorXPixelPosition(0);
            float x2 = (float)GetCursorXPixelPosition(1);
            float y1 = (float)GetCursorYPixelPosition(0);
            float y2 = (float)GetCursorYPixelPosition(1);

            using (Pen p = new Pen(Color.Black, 1f))
            {
                p.DashStyle = DashStyle.Dash;
                e.Graphics.DrawLine(p, new PointF(x1, ybottom), new PointF(x1, ytop));
                e.Graphics.DrawLine(p, new PointF(x2, ybottom), new PointF(x2, ytop));
                e.Graphics.DrawLine(p, new PointF(xmax, y1), new PointF(xmin, y1));
                e.Graphics.DrawLine(p, new PointF(xmax, y2), new PointF(xmin, y2));
            }
        }
        private double GetCursorXPixelPosition(int cursorNum)
        {
            // The X trackbar's point is shifted left by the Y trackbar's width before it is used
            // as a chart x coordinate.
            return xAxisMultiPointerTrackbar.GetPointAt(xAxisMultiPointerTrackbar.SubPointers[cursorNum].Value).X - yAxisMultiPointerTrackbar.Width;
        }

        private double GetCursorYPixelPosition(int cursorNum)
        {
            return yAxisMultiPointerTrackbar.GetPointAt(yAxisMultiPointerTrackbar.SubPointers[cursorNum].Value).Y;
        }

        /// <summary>
        /// X左右のカーソル位置情報を更新する
        /// </summary>
        private void UpdateCursorXInfo()
        {
            ChartSettings chartSettings = ChartSettings.Instance;
            FpgaCom.FpgaSettings fpgaSettings = FpgaCom.FpgaSettings.Instance;
            if (chartSettings.CursorCh != TargetCh.Off)
            {
                // Cursor values are sample positions; multiplying by milliseconds per sample gives
                // times in ms.
                double x1 = cursorX1.Value * fpgaSettings.MsPerNbdData;
                double x2 = cursorX2.Value * fpgaSettings.MsPerNbdData;
                cursorX1Label.Text = $"X1:  {x1:F2} ms";
                cursorX2Label.Text = $"X2:  {x2:F2} ms";
                cursorXDiffLabel.Text = $"ΔX: {x2 - x1:F2} ms";
                // The reciprocal of a gap in ms is in kHz. For example, cursors at 2.00 ms and
                // 2.50 ms give ΔX 0.50 ms and 2.00 kHz.
                cursorFreqLabel.Text = $"1/ΔX: {1 / (x2 - x1):F2} kHz";
                chart.Invalidate();
            }
        }

        /// <summary>
        /// Y上下のカーソル位置情報を更新する
        /// </summary>
        private void UpdateCursorYInfo()
        {
            ChartSettings chartSettings = ChartSettings.Instance;
            if (chartSettings.CursorCh != TargetCh.Off)
            {
                ChannelSetting chanSetting = ChannelSettings.Instance[(int)chartSettings.CursorCh];
                // Uses the same conversion as the trigger level label: remove the channel offset,
                // divide by the default grid interval, multiply by the channel's value per grid.
                double y1 = (cursorY1.Value - chanSetting.YOffset) / chartSettings.ChartYAxisGridIntervalDefault * chartSettings.GetChartYAxisValuePerGrid((int)chartSettings.CursorCh);
                double y2 = (cursorY2.Value - chanSetting.YOffset) / chartSettings.ChartYAxisGridIntervalDefault * chartSettings.GetChartYAxisValuePerGrid((int)chartSettings.CursorCh);
                cursorY1Label.Text = $"Y1:  {y1:F2} {chanSetting.UnitName}";
                cursorY2Label.Text = $"Y2:  {y2:F2} {chanSetting.UnitName}";
                cursorYDiffLabel.Text = $"ΔY: {y2 - y1:F2} {chanSetting.UnitName}";
                chart.Invalidate();
            }
        }
    }
}
