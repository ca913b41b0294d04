/*
 * Circular gauge drawn as a bevelled dial with coloured zone arcs, major and minor tick marks with
 * optional value labels, and a two-tone needle. Zones, ticks and needle share one mapping from
 * value to angle between StartAngle and EndAngle. Each shrinks the gauge radius by RimWidth, plus
 * a further 15 pixels when ScaleLabelInside is false so labels fit outside the scale. Changing
 * either property repaints.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Branoria.UiComponents
{
	/// <summary>
	/// カスタムコントロール
	/// 針のあるゲージだる長クラス
	/// </summary>
	[DefaultEvent("ValueChanged")]
	public class NeedleCircularGauge : CircularGauge
	{
		#region フィールド

		/// <summary>
		/// 縁の幅
		/// </summary>
		protected int _rimWidth = 6;
		protected bool _scaleLabelInside = true;
		private System.ComponentModel.IContainer components = null;

		#endregion

		/// <summary>
		/// 縁の幅
		/// </summary>
		[Category("Custom Control")]
		[Description("縁の幅")]
		public int RimWidth
		{
			get
			{
				return this._rimWidth;
			}
			set
			{
				_rimWidth = value;
				this.Invalidate();
			}
		}

		[Category("Custom Control")]
		[Description("目盛り値をスケールの内側に表示させるか")]
		public bool ScaleLabelInside
		{
			get
			{
				return _scaleLabelInside;
			}
			set
			{
				_scaleLabelInside = value;
				Invalidate();
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public NeedleCircularGauge()
		{
			InitializeComponent();
			// SupportsTransparentBackColor must be on before BackColor is set to Transparent,
			// which WinForms rejects otherwise; DoubleBuffer with AllPaintingInWmPaint avoids
			// flicker, and ResizeRedraw repaints on every resize.
			this.SetStyle(
				ControlStyles.ResizeRedraw
				| ControlStyles.SupportsTransparentBackColor
				| ControlStyles.AllPaintingInWmPaint
				| ControlStyles.DoubleBuffer
				, true
			);

			this.BackColor = System.Drawing.Color.Transparent;
		}

		/// <summary>
		/// 本体を描画する
		/// </summary>
		/// <param name="g">描画先</param>
		protected override void DrawBody(Graphics g)
		{
			// 描画範囲
			RectangleF rect = GetDrawRect();
			// 本体の境界となる黒い円を描画
			using (LinearGradientBrush lgb = new LinearGradientBrush(rect, this.BodyColor, Color.Black, 45.0F))
			{
				g.FillEllipse(lgb, rect);
			}

			// 目盛り部分とフレーム部分の境界となる段差部分を描画
			rect.Inflate(-1.0F, -1.0F);
			// Inflate with negative amounts shrinks each side, so a 200-pixel rect becomes 198
			// here, 186 after the rim with RimWidth 6, and 180 for the face; each layer leaves a
			// ring of the one below visible.
			using (LinearGradientBrush lgb = new LinearGradientBrush(rect, Color.White, this.BodyColor, 45.0F))
			{
				g.FillEllipse(lgb, rect);
			}

			// ゲージの盤面用の長方形を用意
			rect.Inflate(-_rimWidth, -_rimWidth);
			// 盤面部分を黒で塗りつぶす
			using (LinearGradientBrush lgb = new LinearGradientBrush(rect, Color.Black, Color.White, 45.0F))
			{
				g.FillEllipse(lgb, rect);
			}

			// 盤面部分をグラデーションで塗りつぶす
			rect.Inflate(-3, -3);
			using (LinearGradientBrush lgb = new LinearGradientBrush(rect, this.BodyColor, Color.White, 135.0F))
			{
				// The ending colour, White, reaches 40% strength at the middle of the gradient and
				// fades back toward both ends, giving a highlight band across the face.
				lgb.SetBlendTriangularShape(0.5F, 0.4F);
				g.FillEllipse(lgb, rect);
			}
		}

		/// <summary>
		/// ゾーンを描画する
		/// </summary>
		/// <param name="g">描画先</param>
		protected override void DrawZones(Graphics g)
		{
			// 描画範囲を求める
			RectangleF rect = GetDrawRect();			// ガジェットの描画範囲
			float inflateSize;
			if (_scaleLabelInside)
			{
				// The zone band sits 16 pixels inside the rim when labels are inside, and 15 more
				// when they are outside, the same margin that DrawTickMark and DrawPointer take.
				inflateSize = 16 + _rimWidth;
			}
			else
			{
				inflateSize = 31 + _rimWidth;
			}

			rect.Inflate(-inflateSize, -inflateSize);

			// 傾き(角度/値)
			double slope = ((EndAngle - StartAngle) / (Maximum - Minimum));

			foreach (var zone in this.Zones)
			{
				using (GraphicsPath gp = new GraphicsPath())
				using (Pen pen = new Pen(zone.Color, 9.0F))
				{
					// slope is degrees per unit of value; with StartAngle 135, EndAngle 405 and
					// range 0 to 100 it is 2.7, so a zone from 60 to 80 starts at 297° and sweeps
					// 54°, drawn as a 9-pixel stroke centred on the arc.
					float startAngle = (float)(slope * (zone.StartValue - Minimum) + StartAngle);
					float sweepAngle = (float)(slope * (zone.EndValue - zone.StartValue));
					gp.AddArc(rect, startAngle, sweepAngle);
					g.DrawPath(pen, gp);
				}
			}
		}

		/// <summary>
		/// 目盛りの処理
		/// </summary>
		/// <param name="g">描画するグラフィックス</param>
		protected override void DrawTickMark(Graphics g)
		{
			// ガジェットの中心位置を求め
			PointF center = GetGaugeCenter();
			// ガジェットのサイズを求める
			float size = GetGaugeSize() / 2.0F - 10.0F - _rimWidth;

			float scaleLabelMargin;
			if (_scaleLabelInside)
			{
				scaleLabelMargin = 0;
			}
			else
			{
				scaleLabelMargin = 15;
			}

			// 目盛り値
			int tickMarkNum = (NumOfMajorTickMark - 1) * (NumOfMinorTickMark + 1);

			// 補助点線
			using (Pen auxPen = new Pen(ColorUtil.BlendColor(TickMarkColor, Color.White, 0.25)))
			using (Pen tickPen = new Pen(this.TickMarkColor))
			using (SolidBrush tickBrush = new SolidBrush(ColorUtil.BlendColor(TickMarkColor, Color.White, 0.5)))
			using (SolidBrush fontBrush = new SolidBrush(this.TickMarkFontColor))
			{
				// tickMarkNum counts the intervals between all ticks: 11 major ticks with 4 minor
				// per gap give 10 × 5 = 50. num walks every tick, so major and minor ticks share
				// one angle and value scale.
				int num = 0;
				for (int majorIdx = 0; majorIdx < NumOfMajorTickMark; majorIdx++)
				{
					// 値に対応する角度[°]を求める
					double a_deg = (EndAngle - StartAngle) / tickMarkNum * num + StartAngle;

					using (GraphicsPath gp = new GraphicsPath())
					{
						// Each major tick is a four-point outline, ±1° wide at the outer radius
						// and ±0.5° at the inner, so it narrows toward the centre over
						// MajorTickMarkWidth pixels.
						PointF p1 = new PointF((float)(center.X + ((size - scaleLabelMargin) * Math.Cos(CoordinateUtil.CalcRadian(a_deg + 1.0)))), (float)(center.Y + ((size - scaleLabelMargin) * Math.Sin(CoordinateUtil.CalcRadian(a_deg + 1.0)))));
						PointF p2 = new PointF((float)(center.X + ((size - scaleLabelMargin - MajorTickMarkWidth) * Math.Cos(CoordinateUtil.CalcRadian(a_deg + 0.5)))), (float)(center.Y + ((size - scaleLabelMargin - MajorTickMarkWidth) * Math.Sin(CoordinateUtil.CalcRadian(a_deg + 0.5)))));
						PointF p3 = new PointF((float)(center.X + ((size - scaleLabelMargin - MajorTickMarkWidth) * Math.Cos(CoordinateUtil.CalcRadian(a_deg - 0.5)))), (float)(center.Y + ((size - scaleLabelMargin - MajorTickMarkWidth) * Math.Sin(CoordinateUtil.CalcRadian(a_deg - 0.5)))));
						PointF p4 = new PointF((float)(center.X + ((size - scaleLabelMargin) * Math.Cos(CoordinateUtil.CalcRadian(a_deg - 1.0)))), (float)(center.Y + ((size - scaleLabelMargin) * Math.Sin(CoordinateUtil.CalcRadian(a_deg - 1.0)))));

						gp.AddLine(p1, p2);
						gp.AddLine(p2, p3);
						gp.AddLine(p3, p4);
						gp.CloseFigure();

						g.FillPath(tickBrush, gp);
						g.DrawPath(tickPen, gp);
					}

					// 値
					if (ScaleLabelVisible)
					{
						// The label is centred on a point ScaleLabelDistance inside the tick
						// radius by subtracting half its measured size; ScaleLabelDecimalPlaces 1
						// makes the format F1, so 12.345 prints as 12.3.
						float x = (float)(center.X + ((size - _scaleLabelDistance) * Math.Cos(CoordinateUtil.CalcRadian(a_deg))));
						float y = (float)(center.Y + ((size - ScaleLabelDistance) * Math.Sin(CoordinateUtil.CalcRadian(a_deg))));
						string str = string.Format("{0:F" + this.ScaleLabelDecimalPlaces.ToString() + "}", ((Maximum - Minimum) / tickMarkNum * num + Minimum));
						SizeF strSize = g.MeasureString(str, this.TickMarkFont);
						g.DrawString(str, this.TickMarkFont, fontBrush, x - (float)(strSize.Width * 0.5), y - (float)(strSize.Height * 0.5));
					}
					num++;

					// 最後の目盛り線は着けない
					if (majorIdx < NumOfMajorTickMark - 1)
					{
						// 補助目盛り線
						for (int minorIdx = 0; minorIdx < NumOfMinorTickMark; minorIdx++)
						{
							// Minor ticks are single lines at the exact angle, MinorTickMarkWidth
							// long, drawn in a lighter pen than the major ticks.
							a_deg = (EndAngle - StartAngle) / tickMarkNum * num + StartAngle;
							PointF p1 = new PointF((float)(center.X + ((size - scaleLabelMargin) * Math.Cos(CoordinateUtil.CalcRadian(a_deg)))), (float)(center.Y + ((size - scaleLabelMargin) * Math.Sin(CoordinateUtil.CalcRadian(a_deg)))));
							PointF p2 = new PointF((float)(center.X + ((size - scaleLabelMargin - MinorTickMarkWidth) * Math.Cos(CoordinateUtil.CalcRadian(a_deg)))), (float)(center.Y + ((size - scaleLabelMargin - MinorTickMarkWidth) * Math.Sin(CoordinateUtil.CalcRadian(a_deg)))));
							g.DrawLine(auxPen, p1, p2);
							num++;
						}
					}
				}

			}
		}

		/// <summary>
		/// ポインタの描画処理
		/// </summary>
		/// <param name="g"グラフィクスオブジェクト></param>
		protected override void DrawPointer(Graphics g)
		{
			PointF center = GetGaugeCenter();

			// Needle length equals the outer radius of the ticks, so the tip reaches the scale's
			// outer edge in both label modes.
			float ptSize = GetGaugeSize() / 2.0F - 10.0F - _rimWidth;
			if (!_scaleLabelInside)
			{
				ptSize -= 15.0F;
			}
			// With StartAngle 135, EndAngle 405 and range 0 to 100, a Value of 50 maps to 270°,
			// which points straight up because screen y grows downward.
			double a_deg = (EndAngle - StartAngle) / (Maximum - Minimum) * (Value - Minimum) + StartAngle;

			using (GraphicsPath gp = new GraphicsPath())
			using (GraphicsPath gp2 = new GraphicsPath())
			{
				PointF p1 = new PointF((float)(center.X + ptSize * Math.Cos(CoordinateUtil.CalcRadian(a_deg))), (float)(center.Y + ptSize * Math.Sin(CoordinateUtil.CalcRadian(a_deg))));
				// p2 and p3 sit 3 pixels either side of the centre, perpendicular to the needle,
				// splitting it into two triangles.
				PointF p2 = new PointF((float)(center.X + 3 * Math.Cos(CoordinateUtil.CalcRadian(a_deg - 90))), (float)(center.Y + 3 * Math.Sin(CoordinateUtil.CalcRadian(a_deg - 90))));
				PointF p3 = new PointF((float)(center.X + 3 * Math.Cos(CoordinateUtil.CalcRadian(a_deg + 90))), (float)(center.Y + 3 * Math.Sin(CoordinateUtil.CalcRadian(a_deg + 90))));

				gp.AddLine(center, p1);
				gp.AddLine(p1, p2);
				gp.CloseFigure();

				gp2.AddLine(center, p1);
				gp2.AddLine(p1, p3);
				gp2.CloseFigure();

				using (SolidBrush sbsd = new SolidBrush(ColorUtil.BlendColor(PointerColor, Color.Black, 0.1)))
				using (SolidBrush sb = new SolidBrush(PointerColor))
				using (Pen pesd = new Pen(ColorUtil.BlendColor(PointerColor, Color.Black, 0.1)))
				using (Pen pe = new Pen(PointerColor))
				{
					// The p3 half is filled in PointerColor and the p2 half in a version blended
					// toward black, giving a two-tone ridge.
					g.FillPath(sb, gp2);
					g.DrawPath(pe, gp2);

					g.FillPath(sbsd, gp);
					g.DrawPath(pesd, gp);
				}
			}

			// A 16-pixel hub drawn last covers the needle's base at the centre.
			RectangleF rect = new RectangleF(center.X - 8.0F, center.Y - 8.0F, 16.0F, 16.0F);
			using (LinearGradientBrush lgb = new LinearGradientBrush(rect, this.PointerColor, ColorUtil.BlendColor(PointerColor, Color.Black, 0.5), 45))
			{
				g.FillEllipse(lgb, rect);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
	}
}
