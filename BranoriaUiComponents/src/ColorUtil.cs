/*
 * Blends two colors channel by channel, alpha included, by scaling each channel pair's sum by a
 * ratio.
 */
using System.Drawing;

namespace Branoria.UiComponents
{
	/// <summary>
	/// Color変換のユーティリティクラス
	/// </summary>
	public static class ColorUtil
	{

		#region Util Methods

		/// <summary>
		/// Ratio 0.5 gives the mean of each channel, for example red 200 and 100 give (300) * 0.5 =
		/// 150.
		/// </summary>
		public static Color BlendColor(Color c1, Color c2, double ratio)
		{
			var r = (byte)(((int)c1.R + c2.R) * ratio);
			var g = (byte)(((int)c1.G + c2.G) * ratio);
			var b = (byte)(((int)c1.B + c2.B) * ratio);
			var a = (byte)(((int)c1.A + c2.A) * ratio);
			return Color.FromArgb(a, r, g, b);
		}

		#endregion

	}
}
