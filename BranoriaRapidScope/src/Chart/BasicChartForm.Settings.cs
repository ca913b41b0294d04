/*
 * Handles the settings side of the chart form: dragging the ChSource column border of the settings
 * table, editing per-channel options (color, source, type, unit, coupling), pushing the
 * ChannelSettings, ChartSettings and TriggerSettings singletons into the controls, saving and
 * restoring those settings, and reading and writing chart data as CSV. A column drag is a
 * three-step sequence: MouseDown freezes the layout and records the start state in the drag
 * fields, MouseMove resizes from that state, and MouseUp stores the widths and resets the fields
 * to -1 and null. Edit handlers write into the singletons first and then call UpdateChInfo, which
 * reads them back to rebuild the channel info labels. ReflectSettingsToUi reloads the source lists
 * before any channel source is reselected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Branoria.RapidScope.FpgaCom;
using Branoria.RapidScope.Plugin;
using Branoria.RapidScope.Settings;
using Branoria.UiComponents;

namespace Branoria.RapidScope.Chart
{
    public partial class BasicChartForm : Form, IChartForm
    {
        /// <summary>
        /// 設定テーブルのChSourceカラムの境界線上にMouseDown座標があるかを判定し、境界のカラム番号を返す
        /// </summary>
        /// <param name="source"></param>
        /// <param name="mouseLocation"></param>
        /// <returns>境界線上にある場合はカラム番号、それ以外は-1</returns>
        private int GetSettingColumnBoundary(Control source, Point mouseLocation)
        {
            // Mouse coordinates arrive relative to whichever child control raised the event, so
            // they go through screen coordinates into the table's client space before being
            // compared with row heights and column widths.
            var mouseScreenposition = settingTableLayoutPanel.PointToClient(source.PointToScreen(mouseLocation));

            var rowHeights = settingTableLayoutPanel.GetRowHeights();
            // Only the header row counts as a drag area: Y must fall inside the first row plus its
            // 1 px border. An empty row array also means no boundary.
            if (rowHeights.Length == 0 || mouseScreenposition.Y < 0 || mouseScreenposition.Y >= rowHeights[0] + 1)
            {
                return -1;
            }

            var columnWidths = settingTableLayoutPanel.GetColumnWidths();

            // boundaryRight accumulates the x position of each column's right edge, counting one
            // border pixel before the first column and one after each column.
            var boundaryRight = 1;  // TableのBorder幅が1のため
            // The loop stops one short of the last column, so a table with fewer than five columns
            // never reaches i == 3 and always yields -1.
            for (var i = 0; i < columnWidths.Length - 1; i++)
            {
                boundaryRight += columnWidths[i] + 1;  // TableのBorder幅が1のため

                // Only the right edge of column index 3 is a hit, within 6 px on either side.
                // Example: widths 50, 60, 70, 80 give edges 52, 113, 184 and 265, so any X from
                // 259 to 271 returns 3.
                if (i == 3 && Math.Abs(mouseScreenposition.X - boundaryRight) <= 6)
                {
                    // ChSource列が4番目
                    return i;
                }
            }

            // なし
            return -1;
        }

        /// <summary>
        /// 設定テーブルのカラムにMouseDown時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingTableColumn_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left-button press starts a column drag.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            var source = (Control)sender;

            // A press away from the ChSource border leaves the drag state untouched, so MouseMove
            // keeps treating the pointer as hovering.
            var index = GetSettingColumnBoundary(source, e.Location);
            if (index < 0)
            {
                return;
            }

            // Layout stays suspended for the whole drag and is resumed only in
            // SettingTableColumn_MouseUp.
            settingTableLayoutPanel.SuspendLayout();
            // Every column is pinned to its current pixel width so that changing one ColumnStyle
            // width later cannot make the panel redistribute space among percent or auto-sized
            // columns.
            var columnWidths = settingTableLayoutPanel.GetColumnWidths();
            for (var i = 0; i < columnWidths.Length; ++i)
            {
                // 各ColumnStyleのSizeTypeをAbsolute固定に変更
                var style = settingTableLayoutPanel.ColumnStyles[i];
                style.SizeType = SizeType.Absolute;
                style.Width = columnWidths[i];
            }

            // Tableの幅を固定
            var panelWidth = columnWidths.Sum() + columnWidths.Length + 1; // TableのBorder幅が1のため
            // The table may grow to fit the pinned columns and their borders, but it is never
            // shrunk here.
            settingTableLayoutPanel.Width = Math.Max(settingTableLayoutPanel.Width, panelWidth);

            // 記録
            _resizingSettingColumn = index;
            // The start X is taken from the screen cursor, not from e.Location, so MouseMove can
            // measure the offset no matter which control reports the move.
            _settingColumnDragStartX = System.Windows.Forms.Cursor.Position.X;
            _settingColumnDragStartWidth = columnWidths[index];
            // The start widths of the column and the table are both kept, so each move is computed
            // from the original state and rounding does not pile up across events.
            _settingTableDragStartWidth = settingTableLayoutPanel.Width;

            // 記憶(MouseMoveが同一のコントロールから流れないため)
            _settingColumnDragSource = source;
            // Capturing the mouse keeps MouseMove and MouseUp coming to this control while the
            // pointer is outside it.
            source.Capture = true;
        }

        /// <summary>
        /// 設定テーブルのカラムにMouseMove時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingTableColumn_MouseMove(object sender, MouseEventArgs e)
        {
            // The same handler covers both dragging (a column index is stored) and hovering (the
            // index is -1).
            var source = (Control)sender;

            // A non-negative column index means a drag started in MouseDown is in progress.
            if (0 <= _resizingSettingColumn)
            {
                // リサイズ
                var width = Math.Max(SettingColumnMinimumWidth, _settingColumnDragStartWidth + (System.Windows.Forms.Cursor.Position.X - _settingColumnDragStartX));
                // oldWidth is the width set by the previous move event, so widthPlusValue is only
                // the change since then and not since the drag began.
                var oldWidth = (int)settingTableLayoutPanel.ColumnStyles[_resizingSettingColumn].Width;
                // Example: the previous move set 130 and this one computes 124, so the combo boxes
                // shrink by 6 and the CSV buttons move 6 px left.
                var widthPlusValue = width - oldWidth;

                // The table width changes by the same amount as the column relative to the drag
                // start, so the other columns keep their widths.
                settingTableLayoutPanel.ColumnStyles[_resizingSettingColumn].Width = width;
                settingTableLayoutPanel.Width = _settingTableDragStartWidth + (width - _settingColumnDragStartWidth);

                // チャンネルのCh Sourceコンボボックスの幅とCsv開くボタンの左端を調整
                foreach (var comboBox in _chSourceComboBoxList)
                {
                    // Combo boxes and buttons are adjusted by the incremental delta because they
                    // are not sized by the column style, and each move adds onto their current
                    // size.
                    comboBox.Width += widthPlusValue;
                    // コンボボックスをリサイズするとテキストがかなり右の方に行ってしまうので、
                    // 文字列を最初から表示させるために選択位置を0にする
                    comboBox.SelectionStart = 0;
                    comboBox.SelectionLength = 0;
                }
                foreach (var button in _chSourceCsvOpenButtonList)
                {
                    // The CSV open buttons sit to the right of the combo boxes, so they move by
                    // the same delta to stay next to them.
                    button.Left += widthPlusValue;
                }
            }
            else
            {
                // マウスカーソルをsplitに変更
                source.Cursor = GetSettingColumnBoundary(source, e.Location) >= 0 ? Cursors.VSplit : Cursors.Default;
            }
        }

        /// <summary>
        /// 設定テーブルのカラムにMouseUp時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingTableColumn_MouseUp(object sender, MouseEventArgs e)
        {
            // A MouseUp with no drag in progress, such as after a press away from the border, does
            // nothing.
            if (_resizingSettingColumn < 0)
            {
                return;
            }

            // 設定保存
            ChartSettings.Instance.SettingTableWidth = settingTableLayoutPanel.Width;
            // Only the column being dragged is saved, and GetSettingColumnBoundary returns only
            // index 3, so this is always the ChSource column width.
            ChartSettings.Instance.ChSourceWidth = (int)settingTableLayoutPanel.ColumnStyles[_resizingSettingColumn].Width;

            // キャプチャ解除
            _resizingSettingColumn = -1;
            // The capture is released on the control stored at MouseDown, because the control
            // raising MouseUp may not be the one that holds the capture.
            _settingColumnDragSource.Capture = false;
            _settingColumnDragSource.Cursor = Cursors.Default;
            _settingColumnDragSource = null;

            // This ends the SuspendLayout made in SettingTableColumn_MouseDown.
            settingTableLayoutPanel.ResumeLayout();
        }

        /// <summary>
        /// 設定テーブルのカラムからMouseLeave時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingTableColumn_MouseLeave(object sender, EventArgs e)
        {
            // During a drag the split cursor is kept even when the pointer leaves the control,
            // since capture is still active.
            if (_resizingSettingColumn < 0)
            {
                ((Control)sender).Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 設定テーブル内のUIを表示するチャンネル数に応じて有効化する
        /// </summary>
        /// <param name="list"></param>
        private void SetEnableChannels(IEnumerable<Control> list)
        {
            // The first NumChannels controls in the sequence are shown and every later one is
            // hidden, so the list order must match channel order.
            for (var i = 0; i < list.Count(); i++)
            {
                var visible = false;
                if (i < ChannelSetting.NumChannels)
                {
                    visible = true;
                }
                list.ElementAt(i).Visible = visible;
            }
        }

        /// <summary>
        /// IChartFormからControlに変換し、プラグインフォーム(Panel)に貼る
        /// </summary>
        /// <returns></returns>
        public Control ToControl()
        {
            // With TopLevel false the form can be added as a child control of another container,
            // and without its border it looks like an embedded panel.
            TopLevel = false;
            Visible = true;
            FormBorderStyle = FormBorderStyle.None;
            return this;
        }

        /// <summary>
        /// 色を選択し取得する
        /// </summary>
        /// <returns></returns>
        private Color SelectColor()
        {
            // The dialog is owned by this form, so it opens modal over it.
            DialogResult ret = colorDialog.ShowDialog(this);
            if (DialogResult.OK == ret)
            {
                return colorDialog.Color;
            }
            // Color.Empty is returned on cancel and acts as the "no choice" value that
            // ChangeChannelColor checks for.
            return Color.Empty;
        }

        /// <summary>
        /// 色ボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void colorSelectLabel_Click(object sender, EventArgs e)
        {
            // The channel is found by the label's position in _chColorLabelList, so that list's
            // order defines the channel index.
            var chIndex = _chColorLabelList.IndexOf((Label)sender);
            ChangeChannelColor(chIndex);

            // All channels are refreshed because the title colors of the info labels are read back
            // from ChannelSettings.
            UpdateChInfo();
        }

        /// <summary>
        ///  与えられたチャンネルのインデックスに対応するラベルの色を変更
        /// </summary>
        /// <param name="chIndex"></param>
        private void ChangeChannelColor(int chIndex)
        {
            var color = SelectColor();
            // A cancelled dialog leaves every color unchanged.
            if (Color.Empty != color)
            {
                // The new color is written to the stored setting, the color label, the chart
                // series and the offset pointer, so all four stay in step.
                ChannelSettings.Instance[chIndex].Color = color;
                _chColorLabelList[chIndex].BackColor = color;
                chart.Series[chIndex].Color = color;
                offsetMultiPointerTrackbar.SubPointers[chIndex].Color = color;

                // トリガチャンネルのときはレベルラインの色も変える
                if (chIndex == (int)TriggerSettings.Instance.TargetCh)
                {
                    // The trigger level pointer is drawn in the trigger channel's color, so it
                    // changes only when the edited channel is the trigger target.
                    yAxisMultiPointerTrackbar.PointerColor = color;
                }
            }
        }

        /// <summary>
        /// 終了する時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ChartClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// チャンネル設定のUI有効化
        /// </summary>
        /// <param name="chIndex"></param>
        /// <param name="sourceMode"></param>
        /// <param name="enabled"></param>
        private void SetChControlUiEnable(int chIndex, SourceMode sourceMode, bool enabled)
        {
            // The offset pointer and the info panel are hidden, while the input controls are only
            // disabled and stay visible. The sourceMode argument is not used here.
            offsetMultiPointerTrackbar.SubPointers[chIndex].Visible = enabled;
            _chInfoPanelList[chIndex].Visible = enabled;
            _chColorLabelList[chIndex].Enabled = enabled;
            _chYZoomOutButtonList[chIndex].Enabled = enabled;
            _chYZoomInButtonList[chIndex].Enabled = enabled;
            _chSourceComboBoxList[chIndex].Enabled = enabled;
            _chSourceCsvOpenButtonList[chIndex].Enabled = enabled;
            _chCouplingComboBoxList[chIndex].Enabled = enabled;
            _chTypeComboBoxList[chIndex].Enabled = enabled;
            _chUnitPanelList[chIndex].Enabled = enabled;
        }

        /// <summary>
        /// チャンネル情報を表示するラベルの更新
        /// </summary>
        private void UpdateChInfo()
        {
            // Refreshes the info of each channel from 0 to NumChannels - 1.
            for (var i = 0; i < ChannelSetting.NumChannels; i++)
            {
                UpdateChInfo(i);
            }
        }

        /// <summary>
        /// チャンネル情報を表示するラベルの更新
        /// </summary>
        private void UpdateChInfo(int chIndex)
        {
            // Every label is rebuilt from the settings singletons, so callers must store their
            // changes before calling this.
            var chartSettings = ChartSettings.Instance;
            var chSetting = ChannelSettings.Instance[chIndex];
            var trigSetting = TriggerSettings.Instance;

            _chTitleLabelList[chIndex].ForeColor = chSetting.Color;
            _chMappingLabelList[chIndex].Text = string.Format("@ {0}", chSetting.Source);
            // The scale value is rounded to two decimals and then shown with one decimal in a
            // 5-character field. Example: 0.456 rounds to 0.46 and shows as "  0.5".
            _chYScaleLabelList[chIndex].Text = string.Format("{0,5:F1}", Math.Round(chartSettings.GetChartYAxisValuePerGrid(chIndex), 2));
            _chYUnitLabelList[chIndex].Text = string.Format("{0}/div", chSetting.UnitName);
            // The offset is stored in pointer units and is turned into grid divisions by dividing
            // by the default grid interval, then into units by multiplying by the value per grid.
            // Example: YOffset 50, interval 25 and 0.5 per grid give 1.0.
            var yOffsetValue = chSetting.YOffset / chartSettings.ChartYAxisGridIntervalDefault * chartSettings.GetChartYAxisValuePerGrid(chIndex);
            _chYOffsetLabelList[chIndex].Text = string.Format("{0,5:F1}", yOffsetValue);
            // YOffset1 goes through the same conversion but is written to the editable offset text
            // box unformatted.
            var yOffsetValue1 = chSetting.YOffset1 / chartSettings.ChartYAxisGridIntervalDefault * chartSettings.GetChartYAxisValuePerGrid(chIndex);
            _chYOffsetTextBoxList[chIndex].Text = yOffsetValue1.ToString();
            _chYOffsetUnitLabelList[chIndex].Text = string.Format("{0} offset", chSetting.UnitName);

            // The channel index is cast to TargetCh, so channel i matches trigger target value i.
            if (trigSetting.TargetCh == (TargetCh)chIndex)
            {
                // The trigger level is converted like the offset and then the channel's offset is
                // subtracted, so the label shows the level relative to the shifted trace.
                var trigVal = TriggerSettings.Instance.Level / chartSettings.ChartYAxisGridIntervalDefault * chartSettings.GetChartYAxisValuePerGrid(chIndex) - yOffsetValue;
                triggerLevelLabel.Text = string.Format("Lv {0,3:F1} {1}", trigVal.ToString(), chSetting.UnitName);
            }

            // Cursor readouts depend on the cursor channel's scale, so they are refreshed only
            // when that channel is the one being updated.
            if ((int)chartSettings.CursorCh == chIndex)
            {
                UpdateCursorXInfo();
                UpdateCursorYInfo();
            }
            // The X scale and sampling rate labels do not depend on the channel, so they are
            // rewritten on every call. The sampling rate is scaled by 0.001 before display.
            scaleXLabel.Text = string.Format("{0,4:F1}", chartSettings.ChartXAxisMsPerGridDefault * chartSettings.GetScaleX());
            samplingRateLabel.Text = string.Format("{0,4:F1}", FpgaSettings.Instance.NbdSamplingRate * 0.001);
        }

        /// <summary>
        /// グラフがリサイズされたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chart_Resize(object sender, EventArgs e)
        {
            // Layout is recomputed only when the outermost container holds focus, so resize events
            // at other times leave the pixel positions and base bitmap as they are.
            if (GetTopParent(this).ContainsFocus)
            {
                UpdateChartPixelPosition();
                AdjustTrackbarSize();
                CreateChartBaseBitmap();
                AdjustChartInfoPanelHeight();
                // An active envelope is built on the old pixel geometry, so it is reset after the
                // chart size changes.
                if (ChartSettings.Instance.Envelope != 0)
                {
                    ResetEnvelope();
                }
            }
        }

        /// <summary>
        /// 引数のControlの最上位の親Controlを取得する。
        /// </summary>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        private Control GetTopParent(Control ctrl)
        {
            // Walks up the Parent chain. A control with no parent returns itself.
            var parent = ctrl;
            while (parent.Parent != null)
            {
                parent = parent.Parent;
            }
            return parent;
        }

        /// <summary>
        /// 終了時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ChartClosing(object sender, FormClosingEventArgs e)
        {
            // 以降のMainLoop終了処理のEventを削除
            _dataCom.SamplingDataReceived = null;
            // All three callbacks are cleared before disposing, so no data or API response reaches
            // the form while it is closing.
            _dataCom.SingleApiResponseReceived = null;
            _dataCom.SpecialApiResponseReceived = null;
            ((IDisposable)_dataCom).Dispose();
            // Messages already queued, such as pending invokes from the communication side, are
            // processed before the form goes away.
            Application.DoEvents();
        }

        /// <summary>
        /// 設定を保存する
        /// </summary>
        /// <param name="settingFilePath"></param>
        public void SaveSettings(string settingFilePath)
        {
            // All three settings objects write to the same file path, in the order channel, chart,
            // trigger.
            ChannelSettings.Instance.SaveSettings(settingFilePath);
            ChartSettings.Instance.SaveSettings(settingFilePath);
            TriggerSettings.Instance.SaveSettings(settingFilePath);
        }

        /// <summary>
        /// 設定を復元する
        /// </summary>
        /// <param name="settingFilePath">設定ファイルのパス</param>
        /// <param name="fullRestore">設定をすべて復元するか。trueのとき除外項目以外も復元する。</param>
        public void RestoreSettings(string settingFilePath, bool fullRestore = true)
        {
            // An exception from any of the three restores stops the sequence and shows one
            // message. Restores that finished before it keep their values.
            try
            {
                var chSetting = ChannelSettings.Instance;
                chSetting.RestoreSettings(settingFilePath, fullRestore);

                var chartSetting = ChartSettings.Instance;
                chartSetting.RestoreSettings(settingFilePath, fullRestore);

                TriggerSettings.Instance.RestoreSettings(settingFilePath, fullRestore);
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid Setting File", "Error", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// 設定の値をUIに反映する
        /// </summary>
        /// <param name="fullReflect">設定をすべてUIに反映するか。trueのとき除外項目以外も反映する。</param>
        public void ReflectSettingsToUi(bool fullReflect)
        {
            // The source lists are rebuilt first so that the selections made later by
            // ReflectChannelSettings can find their items.
            ReloadChSource();

            // Per-channel controls are updated only when fullReflect is false. Scale, trigger and
            // chart options are reflected either way.
            if (!fullReflect)
            {
                // チャンネル設定
                ReflectChannelSettings();
            }

            // ScaleXの設定を反映する
            ReflectScaleSettings();
            // トリガ設定
            ReflectTriggerSettings();

            // UpdateChInfo and AdjustTrackbarSize run last because they read values set by the
            // reflect steps above.
            var chartSettings = ChartSettings.Instance;

            ReflectChartSettings(chartSettings);

            UpdateChInfo();

            AdjustTrackbarSize();
        }

        /// <summary>
        /// Pushes the averaging, envelope, cursor and statistics options from ChartSettings into
        /// their controls.
        /// </summary>
        private void ReflectChartSettings(ChartSettings chartSettings)
        {
            // オーバーサンプリング回数
            if (chartSettings.Average == 0)
            {
                // An Average of 0 maps to the "Off" item. Any other value is selected by its
                // decimal text, so the combo items must use that text.
                otherOptionAverageComboBox.SelectedItem = "Off";
            }
            else
            {
                // If no item matches the text, the selection is left unset.
                otherOptionAverageComboBox.SelectedItem = chartSettings.Average.ToString();
            }

            // エンベロープする回数
            otherOptionEnvelopeComboBox.SelectedIndex = chartSettings.Envelope;

            // カーソルの表示とチャンネル
            otherOptionCursorComboBox.SelectedItem = chartSettings.CursorCh.ToString();
            // The Envelope value is used directly as the item index, so the envelope combo items
            // must be ordered by count starting at 0.
            otherOptionCursorComboBox.SelectedItem = chartSettings.CursorCh.ToString();
            //AdjustTrackbarSizeメソッドで反映されるが、AdjustTrackbarSizeメソッドを使えない場合もあるので上書き初期化。
            cursorX1.Value = xAxisMultiPointerTrackbar.Minimum;
            // Both X cursors and both Y cursors are placed at the ends of their trackbars' ranges.
            cursorX2.Value = xAxisMultiPointerTrackbar.Maximum;
            cursorY1.Value = yAxisMultiPointerTrackbar.Minimum;
            cursorY2.Value = yAxisMultiPointerTrackbar.Maximum;

            // 統計情報の表示
            otherOptionShowStatisticsCheckBox.Checked = chartSettings.ShowStatistics;
        }

        /// <summary>
        /// Pushes TriggerSettings into the trigger trackbars and combo boxes.
        /// </summary>
        private void ReflectTriggerSettings()
        {
            var trigSetting = TriggerSettings.Instance;

            // 無効になっているチャンネルをトリガーに設定していた場合( >= NumChannels)、トリガの対象を無効化する。
            if (ChannelSetting.NumChannels <= (int)TriggerSettings.Instance.TargetCh)
            {
                // A trigger target outside the active channels is stored back as Off before any
                // control reads it.
                TriggerSettings.Instance.TargetCh = TargetCh.Off;
            }

            // トリガオフセット
            xAxisMultiPointerTrackbar.Value = (
                xAxisMultiPointerTrackbar.Maximum
                - xAxisMultiPointerTrackbar.Minimum
            ) * trigSetting.PositionRatio;

            // トリガレベルのトラックバー
            yAxisMultiPointerTrackbar.Value = Math.Min(yAxisMultiPointerTrackbar.Maximum, trigSetting.LevelPointerValue);

            // トリガソース
            triggerChannelComboBox.SelectedItem = trigSetting.TargetCh.ToString();
            // The handler is called directly so its logic runs even when the selected item is
            // unchanged and no SelectedIndexChanged event fires.
            triggerChannelComboBox_SelectedIndexChanged(triggerChannelComboBox, EventArgs.Empty);

            // トリガモード
            triggerModeComboBox.SelectedItem = trigSetting.Mode.ToString();

            // トリガタイプ
            triggerTypeComboBox.SelectedItem = trigSetting.Type.ToString();

            // トリガタイミング
            triggerTimingComboBox.SelectedItem = trigSetting.Timing.ToString();
        }

        /// <summary>
        /// Applies the stored X scale index and then each active channel's Y scale index through
        /// the same methods the UI uses.
        /// </summary>
        private void ReflectScaleSettings()
        {
            var chartSettings = ChartSettings.Instance;

            // X方向のスケールの設定
            ChangeXScaleIndex(chartSettings.ChartXScaleIndex);

            // 各チャンネルのスケールの設定
            for (var i = 0; i < ChannelSetting.NumChannels; i++)
            {
                ChangeYScaleIndex(i, ChartSettings.Instance.ChartYScaleIndex[i]);
            }
        }

        /// <summary>
        /// Copies each active channel's stored settings into its row of controls and into the chart
        /// series and offset pointer.
        /// </summary>
        private void ReflectChannelSettings()
        {
            for (var i = 0; i < ChannelSetting.NumChannels; i++)
            {
                var chSetting = ChannelSettings.Instance[i];

                // チャンネルの表示/非表示の設定
                _chEnableCheckBoxList[i].Checked = chSetting.Enabled;

                // チャンネル色
                chart.Series[i].Color = chSetting.Color;
                // The series, label and offset pointer colors are all set from the same setting so
                // they match.
                _chColorLabelList[i].BackColor = chSetting.Color;

                // オフセットのトラックバー
                offsetMultiPointerTrackbar.SubPointers[i].Value = chSetting.YOffsetPointerValue;
                offsetMultiPointerTrackbar.SubPointers[i].Color = chSetting.Color;

                // ソース
                SetChannelSource(i, chSetting.SourceMode, chSetting.Source);

                // カップリング
                _chCouplingComboBoxList[i].SelectedItem = chSetting.Coupling.ToString();

                // チャンネルが動作するモード
                _chTypeComboBoxList[i].SelectedItem = chSetting.Type.ToString();

                // チャンネル単位
                _chTypeComboBoxList[i].SelectedItem = chSetting.Type.ToString();
                // Unit ratio and unit name are written as text. The KeyUp handlers below parse
                // them back when Enter is pressed.
                _chUnitRatioTextBoxList[i].Text = chSetting.UnitRatio.ToString();
                _chUnitNameTextBoxList[i].Text = chSetting.UnitName;
            }
        }

        /// <summary>
        /// コンボボックスのドロップダウンのサイズがすべての要素が収まるように横に広げる
        /// </summary>
        /// <param name="comboBox"></param>
        private void AdjustComboBoxDropDownWidth(ComboBox comboBox)
        {
            // The drop-down is never narrower than the combo box itself.
            var maxWidth = comboBox.Width;
            foreach (var item in comboBox.Items)
            {
                // Each item is measured with the combo box font so the width fits the text as it
                // is drawn.
                var itemWidth = TextRenderer.MeasureText(comboBox.GetItemText(item), comboBox.Font).Width;
                maxWidth = Math.Max(maxWidth, itemWidth);
            }
            // 30 px is added to the widest text. Example: a 100 px combo box with a 140 px widest
            // item gets a 170 px drop-down.
            comboBox.DropDownWidth = maxWidth + 30;
        }

        private void ReloadChSource()
        {
            // Each active channel gets a fresh item list, a reselected source, and a monitoring
            // request to the data side.
            for (var i = 0; i < ChannelSetting.NumChannels; i++)
            {
                var chSetting = ChannelSettings.Instance[i];

                // The stored source is read before the items are replaced, while it still holds
                // the channel's last choice.
                var oldSelectedItem = chSetting.Source;
                // コンボボックスのitemを入れ替え
                _chSourceComboBoxList[i].Items.Clear();
                // Items.Clear drops the selection, so the channel's source is reselected from its
                // settings.
                _chSourceComboBoxList[i].Items.AddRange(_pluginSettings.GetVariableNames());

                // リストから消えて選択できなくなる場合は選択できる値に修正する
                if (oldSelectedItem != null)
                {
                    // The old source is reselected only if the new variable list still contains
                    // it. Otherwise the combo box has no selected item.
                    var oldVal = oldSelectedItem.ToString();
                    if (_pluginSettings.GetVariableNames().Contains(oldVal))
                    {
                        SetChannelSource(i, SourceMode.FpgaData, oldVal);
                    }
                }

                // The request holds the plugin node, the channel's address, a 0 and the channel
                // flag value, and is sent once per channel.
                var req = new uint[] { Convert.ToUInt32(Node.ChartPlugin), chSetting.Address, 0, (uint)chSetting.ChFlagValue };
                _dataCom.SetMainLoopMonitoringSetting(req);

                AdjustComboBoxDropDownWidth(_chSourceComboBoxList[i]);
            }
            // After all channels are registered, one notification goes to the LSI plugin node with
            // uint.MaxValue passed for both values.
            _dataCom.NotifyValueToOtherNode(Node.ChartPlugin, Node.LsiPlugin, uint.MaxValue, uint.MaxValue);
        }

        /// <summary>
        ///  画面を最新の情報に更新します
        /// </summary>
        private void UpdateUi()
        {
            // Update repaints any invalidated area of the three trackbars right away instead of
            // waiting for the next paint message.
            offsetMultiPointerTrackbar.Update();
            xAxisMultiPointerTrackbar.Update();
            yAxisMultiPointerTrackbar.Update();
        }

        /// <summary>
        /// チャンネルソースコンボボックスのKey入力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chSourceComboBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Typed sources take effect only when Enter is pressed.
            if (e.KeyCode == Keys.Return)
            {
                // The channel is found by the sender's position in _chSourceComboBoxList.
                var chIndex = _chSourceComboBoxList.IndexOf((ComboBox)sender);
                var chSetting = ChannelSettings.Instance[chIndex];
                var value = _chSourceComboBoxList[chIndex].Text;
                var isHex = _hexRegex.IsMatch(value);

                if (isHex)
                {
                    // Hex input is rewritten as "0x" plus the regex's first group, so different
                    // spellings are stored in one form.
                    var match = _hexRegex.Match(value);
                    value = string.Format("0x{0}", match.Groups[1]);

                    SetChannelSource(chIndex, SourceMode.FpgaData, value);
                }
                else if (_pluginSettings.GetVariableNames().Contains(value))
                {
                    // Text matching a known variable name is accepted as it is.
                    SetChannelSource(chIndex, SourceMode.FpgaData, value);
                }
                else
                {
                    // Any other text is rejected and the combo box shows the stored source again.
                    _chSourceComboBoxList[chIndex].Text = chSetting.Source;
                }
                // All channels are refreshed, since the mapping label of the edited channel shows
                // its source.
                UpdateChInfo();
            }
        }

        private void chTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var ch = _chTypeComboBoxList.IndexOf((ComboBox)sender);
            ChannelSetting chSetting = ChannelSettings.Instance[ch];

            // The selected item's text is parsed as a SourceType name, so every item must spell an
            // enum member exactly or Enum.Parse throws.
            var type = (SourceType)Enum.Parse(typeof(SourceType), _chTypeComboBoxList[ch].SelectedItem.ToString());
            chSetting.Type = type;
            // The type decides whether a channel runs free, as the BFLOAT16 and FLOAT32 checks in
            // SaveChartAsCsv show, so the free-run channel set is recomputed.
            UpdateFreeRunCh();
        }

        /// <summary>
        /// UnitRatioTextBox KeyUp時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chUnitRatioTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var ctrl = (TextBox)sender;

                var ch = _chUnitRatioTextBoxList.IndexOf(ctrl);
                var chSetting = ChannelSettings.Instance[ch];

                // The pattern is anchored only at the end, so it picks up the number at the end of
                // the text. Example: "x-2.5" yields -2.5.
                var regex_double = new Regex(@"(-?\d+(\.\d+)?)$");

                var val = _chUnitRatioTextBoxList[ch].Text;
                if (regex_double.IsMatch(val))
                {
                    var dVal = Convert.ToDouble(regex_double.Match(val).Groups[1].ToString());
                    // NaN, infinite and zero ratios are refused. A refused zero leaves both the
                    // setting and the typed text unchanged.
                    if (!Double.IsNaN(dVal)
                        && !Double.IsInfinity(dVal)
                        && 0 != dVal)
                    {
                        chSetting.UnitRatio = dVal;
                        // Focus moves to the form, out of the text box, after a value is accepted.
                        Focus();
                        UpdateChInfo(ch);
                    }
                }
                else
                {
                    // Text with no trailing number is replaced by the stored ratio.
                    ctrl.Text = chSetting.UnitRatio.ToString();
                }
            }
        }

        /// <summary>
        /// UnitNameTextBox KeyUp時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chUnitNameTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var ctrl = (TextBox)sender;

                var ch = _chUnitNameTextBoxList.IndexOf(ctrl);
                var chSetting = ChannelSettings.Instance[ch];

                // Any text is accepted as the unit name, including empty text.
                chSetting.UnitName = _chUnitNameTextBoxList[ch].Text;
                Focus();
                UpdateChInfo(ch);
            }
        }

        /// <summary>
        /// ChSourceコンボボックスのToolTip
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="text"></param>
        private void UpdateChSourceComboBoxToolTip(ComboBox comboBox, string text)
        {
            // Null or empty text clears the tooltip.
            if (string.IsNullOrEmpty(text))
            {
                _chSourceComboBoxToolTip.SetToolTip(comboBox, null);
                return;
            }
            var width = TextRenderer.MeasureText(text, comboBox.Font, Size.Empty, TextFormatFlags.NoPadding).Width;
            // The visible text area is the client width minus the drop-down button, approximated
            // by the scroll bar width, and 6 px of border. Example: a 150 px client and a 17 px
            // scroll bar leave 127 px.
            var comboBoxContentSpace = comboBox.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 6; // TextBoxのBorder幅を引く
            // The tooltip shows the full text only when the text is wider than that area and so
            // would be cut off.
            if (width > comboBoxContentSpace)
            {
                _chSourceComboBoxToolTip.SetToolTip(comboBox, text);
            }
            else
            {
                _chSourceComboBoxToolTip.SetToolTip(comboBox, null);
            }
        }

        private void chSourceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var chIndex = _chSourceComboBoxList.IndexOf((ComboBox)sender);
            // SelectedItem is assumed non-null here, since ToString is called on it directly.
            var target = _chSourceComboBoxList[chIndex].SelectedItem.ToString();

            // Only names from the variable list set the source. The tooltip and info label are
            // refreshed either way.
            if (_pluginSettings.GetVariableNames().Contains(target))
            {
                SetChannelSource(chIndex, SourceMode.FpgaData, target);
            }
            UpdateChSourceComboBoxToolTip(_chSourceComboBoxList[chIndex], target);

            UpdateChInfo(chIndex);
        }

        private void infoPanel_VisibleChanged(object sender, EventArgs e)
        {
            // Showing or hiding any info panel changes the visible span, so the container height
            // is recomputed.
            AdjustChartInfoPanelHeight();
        }

        /// <summary>
        /// 見えている表示チャンネルの数に応じてチャンネル情報の領域の高さを調整する
        /// </summary>
        private void AdjustChartInfoPanelHeight()
        {
            // VisibleChanged can fire before _infoPanelList is assigned, so the method returns
            // early until the list exists.
            if (_infoPanelList == null)
            {
                // _infoPanelListが初期化されていないときは何もしない
                return;
            }
            var visibleInfoPanelList = _infoPanelList.FindAll(panel => panel.Visible);
            // With no visible panels the height is left unchanged.
            if (0 < visibleInfoPanelList.Count)
            {
                var minTop = visibleInfoPanelList.Min(p => p.Top);
                var maxBottom = visibleInfoPanelList.Max(p => p.Bottom);

                // The height covers the span from the highest top to the lowest bottom of the
                // visible panels, plus 6 px. Example: top 3 and bottom 120 give 123.
                chartInfoFlowLayoutPanel.Height = maxBottom - minTop + 6;   // FlowLayout上下 Margin 3px
            }
        }

        private void otherOptionShowStatisticsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is stored first, and the loops below read it back from ChartSettings.
            ChartSettings.Instance.ShowStatistics = otherOptionShowStatisticsCheckBox.Checked;

            foreach (var label in _chMinLabelList)
            {
                label.Visible = ChartSettings.Instance.ShowStatistics;
            }
            foreach (var label in _chMaxLabelList)
            {
                label.Visible = ChartSettings.Instance.ShowStatistics;
            }
            foreach (var label in _chFreqLabelList)
            {
                label.Visible = ChartSettings.Instance.ShowStatistics;
            }

            // Panels grow to the large height to fit the min, max and frequency labels, and shrink
            // back when statistics are hidden.
            var height = ChartSettings.Instance.ShowStatistics ? ChInfoPanelHeightLarge : ChInfoPanelHeightNormal;
            foreach (var infoPanel in _chInfoPanelList)
            {
                infoPanel.Height = height;
            }

            // Panel heights changed, so the container height is recomputed.
            AdjustChartInfoPanelHeight();
        }

        private void chCouplingComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var ctrl = (ComboBox)sender;
            var ch = _chCouplingComboBoxList.IndexOf(ctrl);
            // SelectedIndex is cast straight to Coupling, so the item order must match the enum
            // values.
            ChannelSettings.Instance[ch].Coupling = (Coupling)ctrl.SelectedIndex;
        }

        private Rectangle GetRelativeRectangle(Control control)
        {
            // The control's client area is mapped to screen coordinates and then into its form's
            // client coordinates. FindForm must find a form.
            return control.FindForm().RectangleToClient(
                control.RectangleToScreen(
                    control.ClientRectangle));
        }
        private void chSourceCsvOpenButton_Click(object sender, EventArgs e)
        {
            // The channel is found by the button's position in _chSourceCsvOpenButtonList.
            var chIndex = _chSourceCsvOpenButtonList.IndexOf(sender as Button);

            var csvFilePath = SelectOpenCsvFilePath();
            if (ReadChartDataFromCsvFile(chIndex, csvFilePath))
            {
                // The channel switches to file data, with the path as its source, only after the
                // file was read.
                SetChannelSource(chIndex, SourceMode.FileData, csvFilePath);
            };
        }

        /// <summary>
        /// CSVファイルのデータをグラフに表示する
        /// </summary>
        /// <param name="chIndex"></param>
        /// <param name="csvFilePath"></param>
        private bool ReadChartDataFromCsvFile(int chIndex, string csvFilePath)
        {

            // The CSV is parsed with the current sampling cycle and the "RapidScope" tag.
            var chartObject = new CsvChartDataFile();

            try
            {
                // On success the channel's stored file data is replaced in full. Other channels'
                // file data is untouched.
                if (chartObject.OpenCsvFile(csvFilePath, "RapidScope", (uint)FpgaSettings.Instance.SamplingCycle))
                {
                    // CSVファイルから取得したチャートデータ（LSIデータ）を保存しておく
                    _chartDataFromFile[chIndex].Clear();
                    foreach (var chartPoint in chartObject.GetChartData())
                    {
                        _chartDataFromFile[chIndex].Add(chartPoint);
                    }
                    return true;
                }
                else
                {
                    // A file that cannot be parsed leaves the previous data in place and returns
                    // false, so the caller keeps the old source.
                    MessageBox.Show("Invalid CSV File", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch (IOException)
            {
                // Only IOException is handled here. Any other exception goes to the caller.
                MessageBox.Show("Failed To Open CSV File", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        public void SaveChartAsCsv(int chIndex, string product, string version)
        {
            // The lock keeps chart data from changing while it is written out, and the drawing
            // state is saved first so it can be put back after the save or a cancel.
            lock (_lockChartObject)
            {
                var previousDrawingState = GetDrawingState();

                string csvFilePath = SelectSaveCsvFilePath();
                // SelectSaveCsvFilePath returns string.Empty on cancel, and in that case nothing
                // is written.
                if (csvFilePath != string.Empty)
                {
                    var chartObject = new CsvChartDataFile();
                    string chSource;

                    // 出力する信号のソース名取得
                    if (chIndex < 0)
                    {
                        // すべてのchの信号を出力する場合
                        var sb = new StringBuilder("All channels(");
                        // With a negative chIndex the source name lists every active channel's
                        // combo text, separated by spaces. Example: "All channels(a b c)".
                        for (var i = 0; i < ChannelSetting.NumChannels; i++)
                        {
                            sb.Append(_chSourceComboBoxList[i].Text);
                            if (i < ChannelSetting.NumChannels - 1)
                            {
                                sb.Append(" ");
                            }
                        }
                        sb.Append(")");
                        chSource = sb.ToString();
                    }
                    else
                    {
                        // 単一chの信号を出力する場合
                        chSource = _chSourceComboBoxList[chIndex].Text;
                    }

                    // CSVファイルのヘッダ情報
                    var header = new CsvChartDataHeader(
                        product,
                        version,
                        chSource,
                        (uint)FpgaSettings.Instance.SamplingCycle,
                        FpgaSettings.Instance.ClockCountPerNbdData);

                    // CSVファイルの出力
                    try
                    {
                        // A negative chIndex writes all channels with a per-channel bit mask. Any
                        // other index writes one channel with a single free-run flag.
                        if (chIndex < 0)
                        {
                            // すべてのchの信号を出力する場合
                            uint flag = 0;
                            for (int i = 0; i < ChannelSetting.NumChannels; i++)
                            {
                                var type = ChannelSettings.Instance[i].Type;
                                var freeRunMode = (type == SourceType.BFLOAT16 || type == SourceType.FLOAT32);
                                // Bit i is set when channel i is in a free-run type, BFLOAT16 or
                                // FLOAT32. Example: ch0 and ch2 free-run give flag 0b101.
                                flag |= (freeRunMode ? (uint)(1 << i) : 0);
                            }
                            // The all-channel save takes the whole _drawData and the mask. The
                            // single-channel save below takes only that channel's entry.
                            chartObject.SaveCsvFile(
                                csvFilePath,
                                _drawData,
                                header,
                                flag);
                        }
                        else
                        {
                            var type = ChannelSettings.Instance[chIndex].Type;
                            // BFLOAT16 and FLOAT32 count as free-run, the same test used for the
                            // mask above.
                            var freeRunMode = (type == SourceType.BFLOAT16 || type == SourceType.FLOAT32);
                            // 単一chの信号を出力する場合
                            chartObject.SaveCsvFile(
                                csvFilePath,
                                _drawData[chIndex],
                                header,
                                freeRunMode);
                        }
                    }
                    catch (IOException)
                    {
                        // A failed write shows an error, and the drawing state is still restored
                        // below.
                        MessageBox.Show("Failed To Save CSV File", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // This runs both after a save and after a cancelled dialog, but not if an
                // exception other than IOException escaped.
                SetDrawingState(previousDrawingState);
            }
        }

        private string SelectOpenCsvFilePath()
        {
            // The dialog is disposed when the using block ends, after its FileName has been read.
            using (var openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "Graph Data Files|*.csv";
                openFileDialog.FilterIndex = 0;
                openFileDialog.Title = "Open CSV File";

                if (DialogResult.OK == openFileDialog.ShowDialog())
                {
                    return openFileDialog.FileName;
                }
                else
                {
                    // string.Empty stands for a cancelled dialog.
                    return string.Empty;
                }
            }
        }

        private string SelectSaveCsvFilePath()
        {
            // This works like SelectOpenCsvFilePath but for saving, and also returns string.Empty
            // on cancel.
            using (var saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "Graph Data File|*.csv";
                saveFileDialog.FilterIndex = 0;
                saveFileDialog.Title = "Save CSV File";

                if (DialogResult.OK == saveFileDialog.ShowDialog())
                {
                    return saveFileDialog.FileName;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Called after an offset change so the labels and derived data match the new offset.
        /// </summary>
        private void OffsetChanged()
        {
            UpdateChInfo();

            // Averaging takes precedence: when it is on, its buffer is cleared and the envelope is
            // left alone. The envelope is reset only when averaging is off.
            if (ChartSettings.Instance.Average != 0)
            {
                ClearAverageBuf();
            }
            else if (ChartSettings.Instance.Envelope != 0)
            {
                ResetEnvelope();
            }

            // If a draw is already running, no redraw is started here.
            if (!_isChartDrawing)
            {
                RedrawChart();
            }
        }

        /// <summary>
        /// The offset trackbar is resized first, then the trigger trackbars.
        /// </summary>
        private void AdjustTrackbarSize()
        {
            AdjustOffsetTrackbar();
            AdjustTriggerTrackbar();
        }
    }
}
