using System.Drawing;

namespace Branoria.UiComponents
{
  public delegate void PointerEventHandler(object sender, PointerEventArgs e);


  public enum DragState
  {
    NoDragging,
    Vertical, Horizontal, Background,Point,
  }
  /// <summary>
  /// Trackbar draws any style other than Triangle or Pentagon as an arrow.
  /// </summary>
  public enum PointerStyle
  {
    /// <summary>
    /// 三角のポインタ
    /// </summary>
    Triangle = 0,
    /// <summary>
    /// 五角形のポインタ
    /// </summary>
    Pentagon = 1,
    /// <summary>
    /// 矢印のポインタ
    /// </summary>
    Arrow = 2,

  }
}
