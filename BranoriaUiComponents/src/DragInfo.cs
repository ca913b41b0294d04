using System;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;

namespace Branoria.UiComponents
{
    /// <summary>
    /// グラフの要素ドラッグに関する情報
    /// </summary>
    public class DragInfo
    {
        /// <summary>
        /// Index -1 means no data point is targeted.
        /// </summary>
        public static readonly int InvalidIndex = -1;
        public static readonly Point InvalidPoint = new Point(int.MinValue, int.MinValue);
        /// <summary>
        /// ドラッグ対象のSeries
        /// </summary>
        public Series TargetSeries;
        /// <summary>
        /// マウスドラッグ状態
        /// </summary>
        public DragState State;
        /// <summary>
        /// ドラッグ対象の要素のインデックス
        /// </summary>
        public int Index;
        /// <summary>
        /// ドラッグ中
        /// </summary>
        public bool Started;
        /// <summary>
        /// ドラッグ開始点
        /// </summary>
        public Point StartPoint;
        /// <summary>
        /// ドラッグ終了点
        /// </summary>
        public Point EndPoint;

        public DragInfo()
        {
            this.Reset();
        }

        /// <summary>
        /// リセット
        /// </summary>
        public void Reset()
        {
            this.TargetSeries = null;
            this.State = DragState.NoDragging;
            this.Index = DragInfo.InvalidIndex;
            this.Started = false;
        }
    }
}
