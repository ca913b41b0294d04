/*
 * Declares the callbacks through which a Pointer can ask for a repaint and report a new value.
 */
using System.Windows.Forms;

namespace Branoria.UiComponents
{
	/// <summary>
	/// ポインタを再描画させるためのリスナーインタフェース
	/// </summary>
	public interface IPointerRedrawListener
	{

		void Redraw(Pointer p);

	}

	/// <summary>
	/// ポインタの値変更リスナーインタフェース
	/// </summary>
	public interface IPointerValueListener
	{

		void UpdateValue(Pointer p, double value);

	}
}
