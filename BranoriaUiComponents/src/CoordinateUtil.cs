using System;
using System.Drawing;

namespace Branoria.UiComponents
{
	/// <summary>
	/// 座標計算のユーティリティクラス
	/// </summary>
	public static class CoordinateUtil
	{

		/// <summary>
		/// 線分aoと原点oを中心とする半径radiusの円の交点を求める。
		/// </summary>
		/// <param name="a">通過点</param>
		/// <param name="o">中心の座標</param>
		/// <param name="radius">円の半径</param>
		public static PointF GetIntersectionWithCircle(PointF a, PointF o, double radius)
		{
			// Scales the vector from o toward a to length radius. For example, o (0,0), a (6,8)
			// and radius 5 give (3,4).
			var dist = Math.Sqrt(Math.Pow(a.X - o.X, 2) + Math.Pow(a.Y - o.Y, 2));
			var coe = radius / dist;
			var x = (float)(coe * (a.X - o.X));
			var y = (float)(coe * (a.Y - o.Y));

			return new PointF(x + o.X, y + o.Y);
		}

		/// <summary>
		/// 直線ABに対し、点cがどっち側にあるか測る。
		/// </summary>
		/// <param name="a">直線ｐ１</param>
		/// <param name="b">直線p2</param>
		/// <param name="c">点</param>
		public static int WhitchSide(PointF a, PointF b, PointF c)
		{
			// Twice the signed area of triangle abc. Its sign gives the side of c relative to ab,
			// and 0 means collinear.
			var ret = c.X * (a.Y - b.Y) + a.X * (b.Y - c.Y) + b.X * (c.Y - a.Y);
			if (0 < ret) { return 1; }
			else if (ret < 0) { return -1; }
			return 0;
		}


		/// <summary>
		/// p1とP2の点と原点oを結ぶ線分の内角を求める
		/// </summary>
		/// <param name="o">中心の座標</param>
		/// <param name="radius">円の半径</param>
		public static double GetCentralAngle(PointF p1, PointF p2, PointF o, double radius)
		{
			// The dot product is divided by radius squared, so both points are taken to lie on the
			// circle. Acos yields 0 to 180 degrees.
			var ret = CalcDegree(Math.Acos(((p1.X - o.X) * (p2.X - o.X) + (p1.Y - o.Y) * (p2.Y - o.Y)) / Math.Pow(radius, 2)));
			// Points on the negative side take the reflex angle, giving a 0 to 360 degree range.
			if (CoordinateUtil.WhitchSide(o, p1, p2) < 0) ret = 360 - ret;
			return ret;
		}

		/// <summary>
		/// 角度を弧度に変換
		/// </summary>
		public static double CalcRadian(double degree)
		{
			return degree * Math.PI / 180;
		}

		/// <summary>
		/// 弧度を角度に変換
		/// </summary>
		public static double CalcDegree(double radian)
		{
			return radian * 180 / Math.PI;
		}

		/// <summary>
		/// ２点間の距離を求める
		/// </summary>
		public static double GetDistance(PointF a, PointF b)
		{
			return Math.Pow(Math.Pow(a.X - b.X, 2) + Math.Pow(a.Y - b.Y, 2), 0.5);
		}
	}
}
