/*
 * Draws a straight scale control with a gradient body, colored zones, major and minor tick marks
 * with value labels, and a shaped pointer, laid out vertically or horizontally. Each drawing
 * override and each point-mapping method branches on Orientation to a V or an H helper. All of
 * them share one mapping: the minimum sits TickMarkMargin in from the bottom (vertical) or left
 * (horizontal) edge, the maximum the same distance from the opposite edge, both on the control's
 * center line. GetPointAt turns a value into a point on that line, and GetValueAt turns a point
 * back into a clamped, rounded-up value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Branoria.UiComponents
{
	public class Trackbar : RangedControl
	{
		/// <summary>
		/// Selects which of the V or H helpers run, both for drawing and for mapping values to
		/// points.
		/// </summary>
		protected Orientation _orientation = Orientation.Vertical;
		/// <summary>
		/// With TopLeft the scale labels go left of (or above) the tick marks and the pointer goes
		/// on the opposite side; BottomRight swaps the two sides.
		/// </summary>
		protected PointerDirection _pointerDirection = PointerDirection.BottomRight;
		/// <summary>
		/// The margin applies at both ends, so the usable scale length is the control's height (or
		/// width) minus twice this value.
		/// </summary>
		protected float _tickMarkMargin = 10;       //クライアント領域の端から目盛の端までの距離
		protected float _majorTickMarkThickness = 2;
		protected bool _drawTickMarkBar;
		protected string _pointerText;
		protected Font _pointerTextFont = new Font("Arial", 8);
		protected Color _pointerTextColor = Color.Black;

		/// <summary>
		/// Created in InitializeComponent and disposed in Dispose.
		/// </summary>
		private IContainer components;


		[Category("Custom Control")]
		[Description("トラックバーの向き")]
		public Orientation Orientation
		{
			get { return _orientation; }
			// Each appearance setter stores the value and calls Invalidate, so the change shows on
			// the next paint.
			set
			{
				_orientation = value;
				Invalidate();
			}
		}

		[Category("Custom Control")]
		[Description("ポインタをトラックバーのどこに表示するか")]
		public PointerDirection PointerDirection
		{
			get { return _pointerDirection; }
			set
			{
				_pointerDirection = value;
				Invalidate();
			}
		}

		[Category("Custom Control")]
		[Description("値を指すポインタの大きさ")]
		public int PointerSize
		{
			get { return _pointer.Size; }
			set
			{
				// Size and distance live on the pointer object itself, which is what DrawPointerV
				// and DrawPointerH read.
				_pointer.Size = value;
				Invalidate();
			}
		}

		[Category("Custom Control")]
		[Description("値を指すポインタと目盛りとの距離")]
		public int PointerDistance
		{
			get { return _pointer.Distance; }
			set
			{
				_pointer.Distance = value;
				Invalidate();
			}
		}

		[Category("Custom Control")]
		[Description("クライアント領域の端から目盛の端までの距離")]
		public float TickMarkMargin
		{
			get { return _tickMarkMargin; }
			set
			{
				_tickMarkMargin = value;
				Invalidate();
			}
		}

		[Category("Custom Control")]
		[Description("メジャー目盛りの幅")]
		public float MajorTickMarkThickness
		{
			get { return _majorTickMarkThickness; }
			set
			{
				_majorTickMarkThickness = value;
				Invalidate();
			}
		}

		[Category("Custom Control")]
		[Description("目盛り線を棒状に描画するか")]
		public bool DrawTickMarkBar
		{
			get { return _drawTickMarkBar; }
			set
			{
				_drawTickMarkBar = value;
				Invalidate();
			}
		}

		[Category("Custom Control")]
		[Description("ポインタテキスト文字列のフォント")]
		public Font PointerTextFont
		{
			get { return _pointerTextFont; }
			set
			{
				// The value is kept both in the field and on the pointer, because drawing reads
				// the pointer's copy.
				_pointerTextFont = value;
				this._pointer.TextFont = value;
				Invalidate();
			}
		}
		[Category("Custom Control")]
		[Description("ポインタテキスト文字列のフォントの色")]
		public Color PointerTextColor
		{
			get { return _pointerTextColor; }
			set
			{
				_pointerTextColor = value;
				this._pointer.TextColor = value;
				Invalidate();
			}
		}

		[Category("Custom Control")]
		[Description("値を指し示すポインタのテキスト文字列")]
		public string PointerText
		{
			get { return _pointerText; }
			set
			{
				_pointerText = value;
				this._pointer.Text = value;
				Invalidate();
			}
		}
		[Category("Custom Control")]
		[Description("ポインタの形")]
		public PointerStyle PointerStyle
		{
			get { return _pointer.Style; }
			set
			{
				// Repaints only when the style actually changes.
				if (_pointer.Style != value)
				{
					_pointer.Style = value;
					Invalidate();
				}
			}
		}

		public Trackbar()
		{
			InitializeComponent();

			// ResizeRedraw matters because every coordinate is derived from Width and Height.
			// SupportsTransparentBackColor must be set before BackColor becomes Transparent below,
			// because WinForms rejects a transparent back color without this style.
			SetStyle(ControlStyles.ResizeRedraw |
				ControlStyles.SupportsTransparentBackColor |
			  ControlStyles.AllPaintingInWmPaint |
			  ControlStyles.DoubleBuffer, true);
			Minimum = -100;
			Maximum = 100;
			BackColor = Color.Transparent;

			MajorTickMarkWidth = 5;
			MinorTickMarkWidth = 3;
			Orientation = Orientation.Vertical;
			_scaleLabelDistance = 15;

			this.PointerSize = 10;
			this.PointerDistance = 5;
			// This overrides the BottomRight initializer on the field, so new instances start with
			// TopLeft.
			this.PointerDirection = PointerDirection.TopLeft;

		}
		/// <summary>
		/// Fills the draw rectangle with a diagonal gradient, then a rectangle inset by 2 pixels
		/// with the colors reversed, which gives the body a beveled edge. The triangular blend puts
		/// the peak of each gradient at its middle.
		/// </summary>
		protected override void DrawBody(Graphics g)
		{
			var r = GetDrawRect();
			using (var b1 = new LinearGradientBrush(r, Color.White, BodyColor, 135))
			{
				b1.SetBlendTriangularShape(0.5f, 0.4f);
				g.FillRectangle(b1, r);
			}
			r.Inflate(-2, -2);
			using (var b2 = new LinearGradientBrush(r, BodyColor, Color.White, 135f))
			{
				b2.SetBlendTriangularShape(0.5f, 0.4f);
				g.FillRectangle(b2, r);
			}
		}

		protected override void DrawZones(Graphics g)
		{
			foreach (var z in this.Zones)
			{
				var c = z.Color;
				// A disabled control mixes each zone color halfway with _invalidColor.
				if (!Enabled) c = ColorUtil.BlendColor(c, _invalidColor, 0.5);

				using (var b = new SolidBrush(c))
				{
					g.FillRectangle(b, GetZoneRect(z));
				}
			}
		}

		/// <summary>
		/// Returns a band 2 pixels wider than the major ticks, centered on the axis and spanning
		/// StartValue to EndValue. EndValue is expected to lie above StartValue. For example, with
		/// range -100 to 100, Height 200 and margin 10, a zone from 0 to 50 maps to y 100 and y 55,
		/// giving a rectangle from y 55 with height 45.
		/// </summary>
		protected RectangleF GetZoneRect(Zone zone)
		{
			var p0 = GetPointAt(zone.StartValue);
			var p1 = GetPointAt(zone.EndValue);
			RectangleF rect;
			if (Orientation.Vertical == Orientation)
			{
				rect = new RectangleF(p1.X, p1.Y, MajorTickMarkWidth + 2, p0.Y - p1.Y);
				rect.Offset(rect.Width * -0.5f, 0);
			}
			else
			{
				rect = new RectangleF(p0.X, p0.Y, p1.X - p0.X, MajorTickMarkWidth + 2);
				rect.Offset(0f, rect.Height * -0.5f);
			}
			return rect;
		}

		protected override void DrawTickMark(Graphics g)
		{
			if (Orientation.Vertical == Orientation)
			{
				DrawTickMarkV(g);
			}
			else
			{
				DrawTickMarkH(g);
			}

		}

		protected virtual void DrawTickMarkV(Graphics g)
		{
			// d is the total number of tick intervals. With 5 majors and 4 minors between each
			// pair, d = 4 * 5 = 20, and i then runs from 0 to 20 across all ticks.
			var d = (NumOfMajorTickMark - 1) * (NumOfMinorTickMark + 1);
			// Horizontal center of the control; the tick marks are centered on this x.
			var yC = Width * 0.5f;
			var yL0 = yC - MajorTickMarkWidth * 0.5f;
			var yL1 = yC + MajorTickMarkWidth * 0.5f;
			var yS0 = yC - MinorTickMarkWidth * 0.5f;
			var yS1 = yC + MinorTickMarkWidth * 0.5f;
			using (var p = new Pen(TickMarkColor))
			{
				using (var pMajor = new Pen(TickMarkColor))
				{
					using (var b = new SolidBrush(ColorUtil.BlendColor(TickMarkColor, Color.White, 0.5)))
					{
						using (var b2 = new SolidBrush(TickMarkFontColor))
						{
							var i = 0;
							for (var j = 0; j < NumOfMajorTickMark; j++)
							{
								// Steps upward from the bottom margin. With Height 200 and margin
								// 10, each interval is 180 / 20 = 9 pixels.
								var y = Height - TickMarkMargin - ((Height - TickMarkMargin * 2) / d) * i;

								var r = new RectangleF(yL0, y, MajorTickMarkWidth, MajorTickMarkThickness);
								r.Offset(0, MajorTickMarkThickness * -0.5f);
								// A major tick is filled with the tick color lightened halfway
								// toward white, then outlined in the plain tick color.
								g.FillRectangle(b, r);
								g.DrawRectangle(pMajor, r.X, r.Y, r.Width, r.Height);

								if (ScaleLabelVisible)
								{
									// The label value grows by (Maximum - Minimum) / d per tick.
									// With range -100 to 100 and d 20, the majors at i = 0, 5, 10,
									// 15 and 20 read -100, -50, 0, 50 and 100.
									// ScaleLabelDecimalPlaces builds a fixed-point format such as
									// F2.
									var sVal = string.Format("{0:F" + ScaleLabelDecimalPlaces.ToString() + "}", (Maximum - Minimum) / d * i + Minimum);
									var sizVal = g.MeasureString(sVal, TickMarkFont);
									var x = 0f;
									var y2 = y;
									if (PointerDirection.TopLeft == PointerDirection)
									{
										x = yL0 - ScaleLabelDistance;
									}
									else
									{
										x = yL1 + ScaleLabelDistance;
									}
									// Centers the label text on a point ScaleLabelDistance away
									// from the tick's edge.
									g.DrawString(sVal, TickMarkFont, b2, x - sizVal.Width * 0.5f, y2 - sizVal.Height * 0.5f);
								}

								i++;
								// Minor ticks are drawn only between majors, so none follow the
								// last major tick.
								if (j < NumOfMajorTickMark - 1)
								{
									//Minor Tick Mark
									for (var k = 0; k < NumOfMinorTickMark; k++)
									{
										y = Height - TickMarkMargin - (Height - TickMarkMargin * 2) / d * i;
										var st = new PointF(yS0, y);
										var en = new PointF(yS1, y);
										g.DrawLine(p, st, en);
										i++;
									}
								}

							}

							// Outlines one bar from the maximum point down to the minimum point,
							// centered on the axis and as wide as the major ticks.
							if (_drawTickMarkBar)
							{
								var pMin = GetMinimumPoint();
								var pMax = GetMaximumPoint();
								var rBar = new RectangleF(pMax.X, pMax.Y, MajorTickMarkWidth, pMin.Y - pMax.Y);
								rBar.Offset(MajorTickMarkWidth * -0.5f, 0);
								g.DrawRectangle(pMajor, rBar.X, rBar.Y, rBar.Width, rBar.Height);
							}
						}
					}
				}
			}
		}

		protected virtual void DrawTickMarkH(Graphics g)
		{
			var d = (NumOfMajorTickMark - 1) * (NumOfMinorTickMark + 1);
			var yC = Height * 0.5f;
			var yL0 = yC - MajorTickMarkWidth * 0.5f;
			var yL1 = yC + MajorTickMarkWidth * 0.5f;
			var yS0 = yC - MinorTickMarkWidth * 0.5f;
			var yS1 = yC + MinorTickMarkWidth * 0.5f;
			using (var p = new Pen(TickMarkColor))
			{
				using (var pMajor = new Pen(TickMarkColor))
				{
					using (var b = new SolidBrush(ColorUtil.BlendColor(TickMarkColor, Color.White, 0.5)))
					{
						using (var b2 = new SolidBrush(TickMarkFontColor))
						{
							var i = 0;
							for (var j = 0; j < NumOfMajorTickMark; j++)
							{
								// The horizontal layout steps rightward from the left margin,
								// mirroring DrawTickMarkV.
								var x = TickMarkMargin + ((Width - TickMarkMargin * 2) / d) * i;

								var r = new RectangleF(x, yL0, MajorTickMarkThickness, MajorTickMarkWidth);
								r.Offset(MajorTickMarkThickness * -0.5f, 0);
								g.FillRectangle(b, r);
								g.DrawRectangle(pMajor, r.X, r.Y, r.Width, r.Height);

								if (ScaleLabelVisible)
								{
									var sVal = string.Format("{0:F" + ScaleLabelDecimalPlaces.ToString() + "}", (Maximum - Minimum) / d * i + Minimum);
									var sizVal = g.MeasureString(sVal, TickMarkFont);
									var x2 = x;
									var y = 0f;
									if (PointerDirection.TopLeft == PointerDirection)
									{
										y = yL0 - ScaleLabelDistance;
									}
									else
									{
										y = yL1 + ScaleLabelDistance;
									}
									g.DrawString(sVal, TickMarkFont, b2, x2 - sizVal.Width * 0.5f, y - sizVal.Height * 0.5f);
								}

								i++;
								if (j < NumOfMajorTickMark - 1)
								{
									//Minor Tick Mark
									for (var k = 0; k < NumOfMinorTickMark; k++)
									{
										x = TickMarkMargin + ((Width - TickMarkMargin * 2) / d) * i;
										var st = new PointF(x, yS0);
										var en = new PointF(x, yS1);
										g.DrawLine(p, st, en);
										i++;
									}
								}

							}

							if (_drawTickMarkBar)
							{
								var pMin = GetMinimumPoint();
								var pMax = GetMaximumPoint();
								// Runs from the minimum point at the left to the maximum point at
								// the right.
								var rBar = new RectangleF(pMin.X, pMin.Y, pMax.X - pMin.X, MajorTickMarkWidth);
								rBar.Offset(0, MajorTickMarkWidth * -0.5f);
								g.DrawRectangle(pMajor, rBar.X, rBar.Y, rBar.Width, rBar.Height);
							}
						}
					}
				}
			}
		}


		protected override void DrawPointer(Graphics g)
		{
			// Draws the control's single pointer; the overload that takes a Pointer lets
			// subclasses draw other pointers the same way.
			DrawPointer(g, _pointer);
		}

		protected void DrawPointer(Graphics g, Pointer p)
		{
			if (Orientation.Vertical == Orientation)
			{
				DrawPointerV(g, p);
			}
			else
			{
				DrawPointerH(g, p);
			}
		}

		protected virtual void DrawPointerV(Graphics g, Pointer p)
		{
			// For values inside the range this equals GetPointAtV's y, so the pointer tip lines up
			// with the matching tick.
			var y = (float)(Height - TickMarkMargin - ((Height - TickMarkMargin * 2) / (Maximum - Minimum)) * (p.Value - Minimum));

			var xC = Width * 0.5f;
			var margin = MajorTickMarkWidth * 0.5f;
			var xC0 = xC - margin;
			var xC1 = xC + margin;

			var xT = 0f;
			var xT2 = 0f;
			var xT1 = 0f;
			// xT is the tip nearest the axis, xT1 the far end at Size away, and xT2 the shoulder
			// one third of the way. w2 is the half-height, using integer shifting, so Size 10 or
			// 11 both give 5.
			float w2 = p.Size >> 1;

			if (PointerDirection.TopLeft == PointerDirection)
			{
				xT = xC1 + p.Distance;
				xT2 = xT + p.Size * 0.33f;
				xT1 = xT + p.Size;
			}
			else
			{
				xT = xC0 - p.Distance;
				xT2 = xT - p.Size * 0.33f;
				xT1 = xT - p.Size;
			}

			using (var gp = new GraphicsPath())
			{
				using (var b = new SolidBrush(p.Color))
				{
					// The outline uses the pointer color blended halfway with black.
					using (var pen = new Pen(ColorUtil.BlendColor(p.Color, Color.Black, 0.5)))
					{
						// Triangle: the tip plus a base edge at xT1. Pentagon: the tip, shoulders
						// at xT2, then a rectangle out to xT1. Otherwise an arrow: a head as wide
						// as the pointer, then a shaft of half-width Size >> 2 (2 for Size 10).
						if (PointerStyle.Triangle == p.Style)
						{
							var p1 = new PointF(xT, y);
							var p2 = new PointF(xT1, y + w2);
							var p3 = new PointF(xT1, y - w2);
							gp.AddLine(p1, p2);
							gp.AddLine(p2, p3);
						}
						else if (PointerStyle.Pentagon == p.Style)
						{
							var p1 = new PointF(xT, y);
							var p2 = new PointF(xT2, y + w2);
							var p3 = new PointF(xT1, y + w2);
							var p4 = new PointF(xT1, y - w2);
							var p5 = new PointF(xT2, y - w2);
							gp.AddLine(p1, p2);
							gp.AddLine(p2, p3);
							gp.AddLine(p3, p4);
							gp.AddLine(p4, p5);
						}
						else
						{
							var w1 = p.Size >> 2;       //軸の太さ
							var p1 = new PointF(xT, y);
							var p2 = new PointF(xT2, y + w2);
							var p3 = new PointF(xT2, y + w1);
							var p4 = new PointF(xT1, y + w1);
							var p5 = new PointF(xT1, y - w1);
							var p6 = new PointF(xT2, y - w1);
							var p7 = new PointF(xT2, y - w2);
							gp.AddLine(p1, p2);
							gp.AddLine(p2, p3);
							gp.AddLine(p3, p4);
							gp.AddLine(p4, p5);
							gp.AddLine(p5, p6);
							gp.AddLine(p6, p7);
						}

						// CloseFigure joins the last point back to the tip, so each shape is
						// listed without repeating its first point.
						gp.CloseFigure();
						g.FillPath(b, gp);
						g.DrawPath(pen, gp);
					}
				}
			}

			if (!string.IsNullOrEmpty(p.Text))
			{
				var size = g.MeasureString(p.Text, p.TextFont);
				float x = 0;
				float y2 = 0;
				if (PointerStyle.Triangle == p.Style)
				{
					// Centers the text two thirds of the way from the tip toward the base, where a
					// triangle is widest. The other shapes use 0.6, and any other style leaves the
					// text at 0, 0.
					x = xT1 * 0.66f + xT * 0.33f - size.Width * 0.5f;
					y2 = GetPointAt(p.Value).Y - size.Height * 0.5f;
				}
				else if (PointerStyle.Pentagon == p.Style
					|| PointerStyle.Arrow == p.Style)
				{
					x = xT1 * 0.6f + xT * 0.4f - size.Width * 0.5f;
					y2 = GetPointAt(p.Value).Y - size.Height * 0.5f;
				}
				using (var b = new SolidBrush(p.TextColor))
				{
					g.DrawString(p.Text, p.TextFont, b, x, y2);
				}
			}
		}

		protected virtual void DrawPointerH(Graphics g, Pointer p)
		{
			// Same mapping as GetPointAtH, measured rightward from the left margin.
			var x = (float)(TickMarkMargin + ((Width - TickMarkMargin * 2) / (Maximum - Minimum)) * (p.Value - Minimum));

			var yC = Height * 0.5f;
			var margin = MajorTickMarkWidth * 0.5f;
			var yC0 = yC - margin;
			var yC1 = yC + margin;

			var yT = 0f;
			var yT2 = 0f;
			var yT1 = 0f;
			float w2 = p.Size >> 1;

			// Vertically, TopLeft puts the pointer below the axis pointing up; BottomRight puts it
			// above the axis pointing down.
			if (PointerDirection.TopLeft == PointerDirection)
			{
				yT = yC1 + p.Distance;
				yT2 = yT + p.Size * 0.33f;
				yT1 = yT + p.Size;
			}
			else
			{
				yT = yC0 - p.Distance;
				yT2 = yT - p.Size * 0.33f;
				yT1 = yT - p.Size;
			}
			using (var gp = new GraphicsPath())
			{
				using (var b = new SolidBrush(p.Color))
				{
					using (var pen = new Pen(ColorUtil.BlendColor(p.Color, Color.Black, 0.5)))
					{
						if (PointerStyle.Triangle == p.Style)
						{
							var p1 = new PointF(x, yT);
							var p2 = new PointF(x + w2, yT1);
							var p3 = new PointF(x - w2, yT1);
							gp.AddLine(p1, p2);
							gp.AddLine(p2, p3);
						}
						else if (PointerStyle.Pentagon == p.Style)
						{
							var p1 = new PointF(x, yT);
							var p2 = new PointF(x + w2, yT2);
							var p3 = new PointF(x + w2, yT1);
							var p4 = new PointF(x - w2, yT1);
							var p5 = new PointF(x - w2, yT2);
							gp.AddLine(p1, p2);
							gp.AddLine(p2, p3);
							gp.AddLine(p3, p4);
							gp.AddLine(p4, p5);
						}
						else
						{
							var w1 = p.Size >> 2;
							var p1 = new PointF(x, yT);
							var p2 = new PointF(x + w2, yT2);
							var p3 = new PointF(x + w1, yT2);
							var p4 = new PointF(x + w1, yT1);
							var p5 = new PointF(x - w1, yT1);
							var p6 = new PointF(x - w1, yT2);
							var p7 = new PointF(x - w2, yT2);
							gp.AddLine(p1, p2);
							gp.AddLine(p2, p3);
							gp.AddLine(p3, p4);
							gp.AddLine(p4, p5);
							gp.AddLine(p5, p6);
							gp.AddLine(p6, p7);
						}
						gp.CloseFigure();
						g.FillPath(b, gp);
						g.DrawPath(pen, gp);
					}
				}
			}

			if (!string.IsNullOrEmpty(p.Text))
			{
				var size = g.MeasureString(p.Text, p.TextFont);
				float x2 = 0;
				float y = 0;
				if (PointerStyle.Triangle == p.Style)
				{
					x2 = GetPointAt(p.Value).X - size.Width * 0.5f;
					y = yT1 * 0.66f + yT * 0.33f - size.Height * 0.5f;
				}
				else if (PointerStyle.Pentagon == p.Style
					|| PointerStyle.Arrow == p.Style)
				{
					x2 = GetPointAt(p.Value).X - size.Width * 0.5f;
					// Unlike the vertical layout, pentagon and arrow text is centered halfway
					// along the pointer.
					y = yT1 * 0.5f + yT * 0.5f - size.Height * 0.5f;
				}
				using (var b = new SolidBrush(p.TextColor))
				{
					g.DrawString(p.Text, p.TextFont, b, x2, y);
				}
			}
		}

		public PointF GetPointAt(double value)
		{
			if (Orientation == Orientation.Vertical)
			{
				return GetPointAtV(value);
			}
			else
			{
				return GetPointAtH(value);

			}
		}
		/// <summary>
		/// ratio is the value's fraction of the range. For example, value 50 in -100..100 gives
		/// 0.75; with minimum y 190 and maximum y 10, y = 190 - 180 * 0.75 = 55.
		/// </summary>
		protected PointF GetPointAtV(double value)
		{
			var p1 = GetMaximumPoint();
			var p0 = GetMinimumPoint();
			var yDiv = p0.Y - p1.Y;
			var ratio = Math.Abs((Minimum - value) / (Maximum - Minimum));
			var x = Width * 0.5f;
			var y = (float)(p0.Y - yDiv * ratio);
			return new PointF(x, y);
		}
		protected PointF GetPointAtH(double value)
		{
			var p1 = GetMaximumPoint();
			var p0 = GetMinimumPoint();
			var xDiv = p1.X - p0.X;
			var ratio = Math.Abs((Minimum - value) / (Maximum - Minimum));
			var x = (float)(p0.X + xDiv * ratio);
			var y = Height * 0.5f;
			return new PointF(x, y);
		}


		protected override PointF GetMinimumPoint()
		{
			if (Orientation == Orientation.Vertical)
			{
				return GetMinimumPointV();
			}
			else
			{
				return GetMinimumPointH();
			}
		}
		/// <summary>
		/// The vertical minimum sits at the bottom, so larger values have smaller y.
		/// </summary>
		protected PointF GetMinimumPointV()
		{
			return new PointF(Width * 0.5f, Height - TickMarkMargin);
		}
		protected PointF GetMinimumPointH()
		{
			return new PointF(TickMarkMargin, Height * 0.5f);
		}

		protected override PointF GetMaximumPoint()
		{
			if (Orientation == Orientation.Vertical)
			{
				return GetMaximumPointV();
			}
			else
			{
				return GetMaximumPointH();
			}
		}
		protected PointF GetMaximumPointV()
		{
			return new PointF(Width * 0.5f, TickMarkMargin);
		}
		protected PointF GetMaximumPointH()
		{
			return new PointF(Width - TickMarkMargin, Height * 0.5f);
		}

		/// <summary>
		/// Inverts GetPointAt along the axis only, ignoring the other coordinate. The result is
		/// clamped to the range, then rounded up. For example, with Height 200 and margin 10, y 101
		/// gives (190 - 101) / 180 ≈ 0.494, so -100 + 98.9 = -1.1, which rounds up to -1.
		/// </summary>
		public override double GetValueAt(PointF p)
		{
			var p1 = GetMaximumPoint();
			var p0 = GetMinimumPoint();
			double calcRatio;
			if (Orientation == Orientation.Vertical)
			{
				calcRatio = (p0.Y - p.Y) / (p0.Y - p1.Y);
			}
			else
			{
				calcRatio = (p.X - p0.X) / (p1.X - p0.X);
			}

			var ret = Minimum + (Maximum - Minimum) * calcRatio;
			if (ret < Minimum)
			{
				ret = Minimum;
			}
			else if (ret > Maximum)
			{
				ret = Maximum;
			}
			return Math.Ceiling(ret);
		}

		/// <summary>
		/// Disposes the designer container before the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the container that Dispose releases and scales the layout by font.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			this.AutoScaleMode = AutoScaleMode.Font;
		}
	}


	/// <summary>
	/// Controls both which side the scale labels use and, on the opposite side, where the pointer
	/// is drawn.
	/// </summary>
	public enum PointerDirection
	{
		TopLeft, BottomRight
	}
}
