#pragma warning disable CA1416 // This call site is reachable on all platforms. 'DataVisualization.Charting.Chart' is unsupported on: 'ios', 'maccatalyst', 'tvos'

using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using Branoria.RapidScope.FpgaCom;
using Branoria.RapidScope.Plugin;

namespace Branoria.RapidScope.Chart
{
    /// <summary>
    ///     Controller form of waveform Chart
    /// </summary>
    public partial class BasicChartForm : Form, IChartForm
    {
        #region control events

        /// <summary>
        ///     event process of selecting the roll mode
        /// </summary>
        private void otherOptionRollModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box items must be in the same order as the RollMode values, since the
            // selected index is cast directly.
            ChartSettings.Instance.RollMode = (RollMode)otherOptionRollModeComboBox.SelectedIndex;
            ChartSettings.Instance.RollModeValue = ChartSettings.Instance.RollMode;
            // Cleared on every mode change so the rolling display is treated as not yet filled
            // under the new mode.
            _rollModeChartFilled = false;
            if (ChartSettings.Instance.RollMode != RollMode.Off &&
                TriggerSettings.Instance.TargetCh != TargetCh.Off)
            {
                // Rolling turns off channel triggering. Setting the combo box rather than the
                // setting keeps the drop-down showing Off.
                triggerChannelComboBox.SelectedItem = TargetCh.Off.ToString();
            }
        }

        /// <summary>
        ///     イベント処理
        /// </summary>
        private void chartSettingPanel_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        ///     Load時の処理
        /// </summary>
        private void yAxisMultiPointerTrackbar_Load(object sender, EventArgs e)
        {
        }
        #endregion control events

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the form holds no designer components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base form always releases its own
            // resources.
            base.Dispose(disposing);
        }
    }
}
