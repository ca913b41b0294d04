/// <summary>
/// BasicChartForm.cs
/// チャート描画プラグイン
/// チャートの描画と制御を行う
/// </summary>
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Collections.Concurrent;
using Branoria.RapidScope.Plugin;

namespace Branoria.RapidScope.Chart
{
    /// <summary>
    /// チャート表示プラグイン
    /// </summary>
    public partial class BasicChartForm : Form, IChartForm
    {
        #region Inner Types

        /// <summary>
        /// チャート描画用デリゲート
        /// </summary>
        /// <param name="chartData">描画するデータ</param>
        /// <param name="isRemoveOldData">古いデータの削除フラグ</param>
        /// <param name="receiveTime">受信日時</param>
        /// <param name="receiveTimeDiff">受信間隔</param>
        private delegate void DrawChartDelegate(ChartPoints[] chartData, bool isRemoveOldData, double receiveTime, double receiveTimeDiff);

        #endregion Inner Types
    }
}
