using System.ComponentModel;
using System.Drawing;

namespace Branoria.UiComponents
{
    /// <summary>
    /// Values use the gauge's own units. No order is enforced; the arc sweeps from StartValue by
    /// EndValue minus StartValue.
    /// </summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    // コントロールではなく、コンポーネントとして定義
    // ツールボックスに表示しない
    public class Zone : Component
    {
        /// <summary>
        /// 色
        /// </summary>
        public Color Color { get; set; }
        /// <summary>
        /// 値の範囲の初項
        /// </summary>
        public double StartValue { get; set; }
        /// <summary>
        /// 値の範囲の末項
        /// </summary>
        public double EndValue { get; set; }
    }
}
