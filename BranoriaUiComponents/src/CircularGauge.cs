/*
 * Draws a round dial gauge inside the paint sequence of RangedControl and turns mouse positions
 * back into values. The dial is a square as wide as the control's shorter side, placed at the top
 * left. StartAngle and EndAngle set the arc the scale covers, in degrees measured as GDI+ arcs
 * measure them. Zones, ticks and pointer all turn a value into an angle with one linear rule,
 * angle = StartAngle + (value - Minimum) * (EndAngle - StartAngle) / (Maximum - Minimum), so they
 * line up with each other. GetValueAt runs that rule backwards from a point, taking
 * GetMinimumPoint as the zero mark.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Branoria.UiComponents
{
    public partial class CircularGauge : RangedControl
    {
        public CircularGauge()
        {
        }

        /// <summary>
        /// With the defaults -225 and 45 the scale sweeps 270 degrees. Setting either angle
        /// repaints the control.
        /// </summary>
        private float _startAngle = -225;
        /// <summary>
        ///  目盛り開始角度
        /// </summary>
        [System.ComponentModel.Category("Custom Control"),
         System.ComponentModel.Description("目盛り開始角度")]
        public float StartAngle
        {
            get
            {
                return _startAngle;
            }
            set
            {
                _startAngle = value;
                Invalidate();
            }
        }

        private float _endAngle = 45;
        /// <summary>
        /// 目盛り終了角度
        /// </summary>
        [System.ComponentModel.Category("Custom Control"),
         System.ComponentModel.Description("目盛り終了角度")]
        public float EndAngle
        {
            get
            {
                return _endAngle;
            }
            set
            {
                _endAngle = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The gauge diameter is the shorter client side. A 300 by 200 control gets a 200 pixel
        /// gauge, and the extra width stays empty.
        /// </summary>
        protected float GetGaugeSize()
        {
            return GetShortSideSize();
        }

        /// <summary>
        /// One pixel is taken off the width and the height, so shapes drawn in this rectangle end
        /// just short of the gauge size. A 200 pixel gauge gives 0, 0, 199, 199.
        /// </summary>
        protected override RectangleF GetDrawRect()
        {
            float gaugeSize = GetGaugeSize();
            return new RectangleF(
                0,
                0,
                gaugeSize - 1,
                gaugeSize - 1
            );
        }

        /// <summary>
        /// This is the center of the full gauge square, not of the one pixel smaller draw
        /// rectangle. A 200 pixel gauge gives 100, 100.
        /// </summary>
        protected PointF GetGaugeCenter()
        {
            float gaugeSize = GetGaugeSize();
            return new PointF(
                gaugeSize / 2,
                gaugeSize / 2
            );
        }

        /// <summary>
        /// コントロールの背景色を描画する
        /// </summary>
        /// <param name="g"></param>
        protected override void DrawBackground(Graphics g)
        {
            // 可変背景色
            using (var brush = new System.Drawing.SolidBrush(this.BackColor))
            {
                // The whole client area is filled, not just the gauge square, so on a control that
                // is not square the unused side gets the background color too.
                g.FillRectangle(brush, ClientRectangle);
            }
        }
        /// <summary>
        /// ダイアルの本体を描画する
        /// </summary>
        /// <param name="g"></param>
        protected override void DrawBody(Graphics g)
        {
            // Four nested ellipses are filled in turn, each inset from the one before, so only a
            // rim of each stays visible: 1 pixel, then 6, then 3, then the inner disk.
            RectangleF rect = GetDrawRect();

            using (var brush = new LinearGradientBrush(rect, BodyColor, Color.Black, 45))
            {
                g.FillEllipse(brush, rect);
            }

            // A negative Inflate shrinks the rectangle on every side. Here it becomes 2 pixels
            // narrower and stays centered.
            rect.Inflate(-1, -1);

            using (var brush = new LinearGradientBrush(rect, Color.White, BodyColor, 45))
            {
                g.FillEllipse(brush, rect);
            }

            rect.Inflate(-6, -6);

            using (var brush = new LinearGradientBrush(rect, Color.Black, Color.White, 45))
            {
                g.FillEllipse(brush, rect);
            }

            rect.Inflate(-3, -3);

            using (var brush = new LinearGradientBrush(rect, BodyColor, Color.White, 45))
            {
                g.FillEllipse(brush, rect);
            }
        }
        /// <summary>
        /// 目盛り領域を描画する
        /// </summary>
        /// <param name="g"></param>
        protected override void DrawZones(Graphics g)
        {
            // The zone arcs lie 22 pixels inside the gauge edge and are drawn with a 9 pixel pen
            // centered on that line.
            RectangleF rect = GetDrawRect();
            rect.Inflate(-22, -22);
            // This is degrees per unit of value. With the defaults it is 270 / 100 = 2.7.
            double angle = (EndAngle - StartAngle) / (Maximum - Minimum);
            foreach (Zone zone in Zones)
            {
                using (var path = new GraphicsPath())
                {
                    using (var pen = new Pen(zone.Color, 9))
                    {
                        // On the default scale, a zone from 60 to 80 starts at 2.7 * 60 - 225 =
                        // -63 degrees and sweeps 2.7 * 20 = 54 degrees. A zone whose EndValue is
                        // below its StartValue gets a negative sweep, which AddArc draws in the
                        // opposite direction.
                        float start = (float)(angle * (zone.StartValue - Minimum) + _startAngle);
                        float sweep = (float)(angle * (zone.EndValue - zone.StartValue));
                        path.AddArc(
                            rect,
                            start,
                            sweep
                        );
                        g.DrawPath(pen, path);
                    }
                }
            }
        }
        /// <summary>
        /// 目盛りを描画する
        /// </summary>
        /// <param name="g"></param>
        protected override void DrawTickMark(Graphics g)
        {
            // Ticks and labels use a radius 16 pixels inside the gauge edge, which is 84 for a 200
            // pixel gauge.
            PointF gaugeCenter = GetGaugeCenter();
            float gaugeSize = GetGaugeSize() / 2 - 16;
            // num counts the equal intervals between all ticks, since each gap between majors
            // holds NumOfMinorTickMark minors. The defaults 11 and 3 give 10 * 4 = 40 intervals of
            // 270 / 40 = 6.75 degrees.
            int num = (NumOfMajorTickMark - 1) * (NumOfMinorTickMark + 1);

            // 補色(ペンの色)
            using (var pen = new Pen(ColorUtil.BlendColor(TickMarkColor, Color.White, 0.25)))
            {
                // ペンの色
                using (var penForMajor = new Pen(TickMarkColor))
                {
                    // 補色(ブラシの色)
                    using (var brushForMajor = new SolidBrush(ColorUtil.BlendColor(TickMarkColor, Color.White, 0.50)))
                    {
                        using (var brushForMajorText = new SolidBrush(TickMarkFontColor))
                        {
                            // 目盛有線の総数
                            int n = 0;

                            // n is the index of the current tick among all ticks, major and minor,
                            // and grows by one per drawn tick. With the defaults the majors
                            // therefore fall on n = 0, 4, 8 ... 40.
                            for (int i = 0; i < NumOfMajorTickMark; i++)
                            {
                                double degree = (EndAngle - StartAngle) / num * n + StartAngle;

                                // A major tick is a closed four-point shape that runs 18 pixels
                                // inward from the tick radius. It spans one degree either side at
                                // the outer end and half a degree at the inner end, so it narrows
                                // toward the center.
                                using (var path = new GraphicsPath())
                                {
                                    // 主目盛り描画
                                    PointF p1 = new PointF(
                                        (float)(gaugeCenter.X + (gaugeSize * Math.Cos(CoordinateUtil.CalcRadian(degree + 1)))),
                                        (float)(gaugeCenter.Y + (gaugeSize * Math.Sin(CoordinateUtil.CalcRadian(degree + 1))))
                                    );
                                    PointF p2 = new PointF(
                                        (float)(gaugeCenter.X + (gaugeSize - 18) * Math.Cos(CoordinateUtil.CalcRadian(degree + 0.5))),
                                        (float)(gaugeCenter.Y + (gaugeSize - 18) * Math.Sin(CoordinateUtil.CalcRadian(degree + 0.5)))
                                    );
                                    PointF p3 = new PointF(
                                        (float)(gaugeCenter.X + (gaugeSize - 18) * Math.Cos(CoordinateUtil.CalcRadian(degree - 0.5))),
                                        (float)(gaugeCenter.Y + (gaugeSize - 18) * Math.Sin(CoordinateUtil.CalcRadian(degree - 0.5)))
                                    );
                                    PointF p4 = new PointF(
                                        (float)(gaugeCenter.X + (gaugeSize * Math.Cos(CoordinateUtil.CalcRadian(degree - 1)))),
                                        (float)(gaugeCenter.Y + (gaugeSize * Math.Sin(CoordinateUtil.CalcRadian(degree - 1))))
                                    );
                                    path.AddLine(p1, p2);
                                    path.AddLine(p2, p3);
                                    path.AddLine(p3, p4);
                                    path.CloseFigure();

                                    // The shape is filled with the lighter blended brush first,
                                    // then outlined in the plain tick color so its edge stays
                                    // visible.
                                    g.FillPath(brushForMajor, path);
                                    g.DrawPath(penForMajor, path);
                                }

                                // 目盛り描画
                                if (ScaleLabelVisible)
                                {
                                    // The label is centered on a point ScaleLabelDistance pixels
                                    // inside the tick radius, 84 - 28 = 56 for a 200 pixel gauge,
                                    // by subtracting half of its measured size.
                                    float pointX = (float)(gaugeCenter.X + (gaugeSize - ScaleLabelDistance) * Math.Cos(CoordinateUtil.CalcRadian(degree)));
                                    float pointY = (float)(gaugeCenter.Y + (gaugeSize - ScaleLabelDistance) * Math.Sin(CoordinateUtil.CalcRadian(degree)));
                                    // The format becomes for example {0:F1} for one decimal place.
                                    // The label value follows the same n, so the defaults label 0,
                                    // 10 ... 100 at n = 0, 4 ... 40.
                                    var valueString = string.Format("{0:F" + ScaleLabelDecimalPlaces.ToString() + "}", (Minimum + (Maximum - Minimum) / num * n));
                                    var size = g.MeasureString(valueString, TickMarkFont);
                                    g.DrawString(valueString, TickMarkFont, brushForMajorText, pointX - (float)(size.Width * 0.5), pointY - (float)(size.Height * 0.5));
                                }
                                // n moves past the major tick before the minors are drawn, so the
                                // first minor sits one interval after it.
                                n += 1;

                                // 副目盛り描画
                                if (i < NumOfMajorTickMark - 1)
                                {
                                    // No minors follow the last major. That keeps the final major
                                    // at n = num, exactly on EndAngle.
                                    for (int j = 0; j < NumOfMinorTickMark; j++)
                                    {
                                        degree = (EndAngle - StartAngle) / num * n + StartAngle;
                                        PointF p1 = new PointF(
                                            (float)(gaugeCenter.X + (gaugeSize * Math.Cos(CoordinateUtil.CalcRadian(degree)))),
                                            (float)(gaugeCenter.Y + (gaugeSize * Math.Sin(CoordinateUtil.CalcRadian(degree))))
                                        );
                                        PointF p2 = new PointF(
                                            (float)(gaugeCenter.X + (gaugeSize - 14) * Math.Cos(CoordinateUtil.CalcRadian(degree))),
                                            (float)(gaugeCenter.Y + (gaugeSize - 14) * Math.Sin(CoordinateUtil.CalcRadian(degree)))
                                        );
                                        g.DrawLine(pen, p1, p2);
                                        n += 1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 値を指し示すポインタを描画する
        /// </summary>
        /// <param name="g"></param>
        protected override void DrawPointer(Graphics g)
        {
            // The needle tip reaches the same radius as the outer end of the ticks.
            PointF gaugeCenter = GetGaugeCenter();
            float gaugeSize = GetGaugeSize() / 2 - 16;

            // Value is mapped with the shared rule. On the defaults, Value 0 gives -225 degrees
            // and Value 50 gives -90.
            double degree = (EndAngle - StartAngle) / (Maximum - Minimum) * (Value - Minimum) + StartAngle;

            // 描画の色の設定
            Color colorForPointer = PointerColor;
            // The outline color is the pointer color blended toward black. It shades one half of
            // the needle.
            Color colorForOutline = ColorUtil.BlendColor(PointerColor, Color.Black, 0.1);
            using (var path1 = new GraphicsPath())
            {
                using (var path2 = new GraphicsPath())
                {
                    // メーター半円描画
                    PointF point;
                    point = new PointF(
                        (float)(gaugeCenter.X + gaugeSize * Math.Cos(CoordinateUtil.CalcRadian(degree))),
                        (float)(gaugeCenter.Y + gaugeSize * Math.Sin(CoordinateUtil.CalcRadian(degree)))
                    );
                    PointF point1, point2;
                    // point1 and point2 lie 3 pixels from the center at right angles to the
                    // needle, one on each side, so the needle is 6 pixels wide at its base.
                    point1 = new PointF(
                        (float)(gaugeCenter.X + 3.0 * Math.Cos(CoordinateUtil.CalcRadian(degree - 90))),
                        (float)(gaugeCenter.Y + 3.0 * Math.Sin(CoordinateUtil.CalcRadian(degree - 90)))
                    );
                    point2 = new PointF(
                        (float)(gaugeCenter.X + 3.0 * Math.Cos(CoordinateUtil.CalcRadian(degree + 90))),
                        (float)(gaugeCenter.Y + 3.0 * Math.Sin(CoordinateUtil.CalcRadian(degree + 90)))
                    );

                    // The needle is split into two triangles, each running from the center to the
                    // tip to one side point, so each half can take its own color.
                    path1.AddLine(gaugeCenter, point);
                    path1.AddLine(point, point1);
                    path1.CloseFigure();

                    path2.AddLine(gaugeCenter, point);
                    path2.AddLine(point, point2);
                    path2.CloseFigure();

                    using (var brushForOutline = new SolidBrush(colorForOutline))
                    {
                        using (var brush = new SolidBrush(colorForPointer))
                        {
                            using (var penForOutline = new Pen(colorForOutline))
                            {
                                using (var pen = new Pen(colorForPointer))
                                {
                                    // The half on point2's side is painted in the pointer color
                                    // and the other half in the darker outline color, which gives
                                    // a two-tone needle.
                                    g.FillPath(brush, path2);
                                    g.DrawPath(pen, path2);
                                    g.FillPath(brushForOutline, path1);
                                    g.DrawPath(penForOutline, path1);
                                }
                            }
                        }
                    }
                }
            }

            // A 16 pixel hub centered on the gauge center is painted after the needle, so it
            // covers the needle's base.
            RectangleF rectA = new RectangleF(
                gaugeCenter.X - 8,
                gaugeCenter.Y - 8,
                16,
                16
            );
            using (var brush = new LinearGradientBrush(rectA, colorForPointer, ColorUtil.BlendColor(colorForPointer, Color.Black, 0.5), 45))
            {
                g.FillEllipse(brush, rectA);
            }
        }
        /// <summary>
        /// degree度の値のポインタのX,Y座標を計算して返す
        /// </summary>
        /// <param name="degree"></param>
        /// <returns></returns>
        protected virtual PointF GetRotatedValue(double degree)
        {
            // Unlike the tick and pointer radius, this uses the full half size, so the point lies
            // on the gauge's outer circle. GetValueAt projects onto that same circle.
            float centerX = GetGaugeSize() / 2;
            PointF point = new PointF(centerX, centerX);
            point.X += (float)Math.Cos(CoordinateUtil.CalcRadian(degree)) * centerX; ;
            point.Y += (float)Math.Sin(CoordinateUtil.CalcRadian(degree)) * centerX;
            return point;
        }
        /// <summary>
        /// 最小値の目盛りの位置を取得する
        /// </summary>
        /// <returns></returns>
        protected override PointF GetMinimumPoint()
        {
            // The minimum point is the zero mark that GetValueAt measures angles from.
            return GetRotatedValue(StartAngle);
        }
        /// <summary>
        /// 最大値の目盛りの位置を取得する
        /// </summary>
        /// <returns></returns>
        protected override PointF GetMaximumPoint()
        {
            return GetRotatedValue(EndAngle);
        }
        /// <summary>
        /// 座標から値を取得する
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public override double GetValueAt(PointF p)
        {
            // A point exactly on the center has no direction, so NaN is returned, and the mouse
            // handlers skip NaN.
            PointF center = GetGaugeCenter();
            if (center.X == p.X && center.Y == p.Y)
            {
                return double.NaN;
            }
            // The point is projected onto the gauge's outer circle, the circle GetMinimumPoint
            // lies on, so the angle to it can be measured from the minimum point.
            PointF intersection = CoordinateUtil.GetIntersectionWithCircle(
                p,
                GetGaugeCenter(),
                GetGaugeSize() / 2
            );
            double gap = CoordinateUtil.GetCentralAngle(
                GetMinimumPoint(),
                intersection,
                GetGaugeCenter(),
                GetGaugeSize() / 2d
            );

            // When the scale runs with EndAngle below StartAngle, the measured angle is taken from
            // the other side of the circle.
            if (EndAngle < StartAngle)
            {
                gap = 360 - gap;
            }

            double gaugeSweep = Math.Abs(EndAngle - StartAngle);
            // Points in the dead zone past the end of the scale snap to the nearer end. With a 270
            // degree sweep, gaps from 270 to 315 become the maximum and gaps beyond 315 become the
            // minimum.
            if (gaugeSweep < gap)
            {
                if (180 + gaugeSweep / 2 < gap)
                {
                    gap = 0;
                }
                else
                {
                    gap = gaugeSweep;
                }
            }
            
            // v is the fraction of the sweep, from 0 to 1. For example, a gap of 135 out of 270 on
            // a 0 to 100 scale gives v = 0.5 and a result of 50.
            double v = gap / gaugeSweep;
            double result = (Maximum - Minimum) * v + Minimum;
            // The result is rounded to the nearest value with ScaleLabelDecimalPlaces decimals. A
            // gap of 100 on a 0 to 100 scale gives 37.04, returned as 37 with no decimals.
            return Math.Round(result, ScaleLabelDecimalPlaces);
        }
    }
}
