/*
 * Draws a round dial gauge from the settings of its base CircularGauge: a shaded plate, coloured
 * zone arcs, tapered major ticks with numeric labels, thin minor ticks, a triangular pointer and a
 * shaded centre body. Each part is placed by shrinking the rectangle from GetDrawRect, or a radius
 * from GetGaugeSize, by fixed pixel margins plus the wider of the two tick widths. Values map
 * linearly from Minimum..Maximum onto StartAngle..EndAngle. OnPaint fixes the layering, and each
 * property setter calls Invalidate so a change repaints at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Branoria.UiComponents
{
    public class DialCircularGauge : CircularGauge
    {
        #region Property

        /// <summary>
        /// Sets how far the pointer triangle reaches along the radius, in pixels. When the pointer
        /// is outside the body, DrawBody also shrinks the body by this amount.
        /// </summary>
        protected int _pointerSize = 10;
        [Category("Custom Control"),
            Description("値を指すポインタの大きさ")]
        public int PointerSize
        {
            get { return _pointerSize; }
            set { _pointerSize = value; this.Invalidate(); }
        }

        /// <summary>
        /// When true, DrawPlate insets the plate by 28 pixels plus the tick width on each side;
        /// when false, the plate fills the whole draw rectangle.
        /// </summary>
        protected bool _smallPlate = true;
        [Category("Custom Control"),
            Description("文字盤を小さく表示するか")]
        public bool SmallPlate
        {
            get { return _smallPlate; }
            set { _smallPlate = value; this.Invalidate(); }
        }

        /// <summary>
        /// Changes both the pointer's tip radius in DrawPointer and the body's margin in DrawBody,
        /// as well as the order OnPaint draws them in.
        /// </summary>
        protected bool _pointerInside = false;
        [Category("Custom Control"),
            Description("値を指すポインタをダイヤルの内側に表示するか")]
        public bool PointerInside
        {
            get { return _pointerInside; }
            set { _pointerInside = value; this.Invalidate(); }
        }

        #endregion

        public DialCircularGauge()
        {
            InitializeComponent();
            // These styles are set before BackColor becomes Transparent, because a control without
            // SupportsTransparentBackColor rejects a transparent back colour. ResizeRedraw is
            // needed because every size here comes from the control's size.
            SetStyle(ControlStyles.ResizeRedraw |
                    ControlStyles.SupportsTransparentBackColor |
                    ControlStyles.AllPaintingInWmPaint |
                    ControlStyles.DoubleBuffer, true);
            this.BackColor = Color.Transparent;
            // Places the scale labels 5 pixels inside the tick radius used by DrawTickMark.
            this._scaleLabelDistance = 5;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawBackground(e.Graphics);
            DrawPlate(e.Graphics);
            DrawZones(e.Graphics);
            DrawTickMark(e.Graphics);
            // Later draws paint over earlier ones. Inside, the pointer lands on top of the body;
            // outside, the body is drawn last and covers any part of the pointer it overlaps.
            if (PointerInside)
            {
                DrawBody(e.Graphics);
                if (PointerVisible)
                {
                    DrawPointer(e.Graphics);
                }
            }
            else
            {
                if (PointerVisible)
                {
                    DrawPointer(e.Graphics);
                }
                DrawBody(e.Graphics);
            }
        }

        protected virtual void DrawPlate(Graphics g)
        {
            RectangleF rect = GetDrawRect();
            int tickMarkWidth = Math.Max(this.MajorTickMarkWidth, this.MinorTickMarkWidth);
            if (this.SmallPlate)
            {
                // Example: tick widths of 3 and 1 give tickMarkWidth 3, so dif is 31 and the plate
                // loses 31 pixels on each side.
                float dif = 28 + tickMarkWidth;
                rect.Inflate(-dif, -dif);
            }
            using (var topLightBrush =
                new LinearGradientBrush(
                    rect,
                    Color.White,
                    this.BodyColor,
                    135.0f))
            {
                // With these arguments the gradient peaks in the middle of its run at 40% of the
                // end colour, which gives the lit rim.
                topLightBrush.SetBlendTriangularShape(0.5f, 0.4f);
                g.FillEllipse(topLightBrush, rect);
            }

            // Shrinking by 2 pixels and filling again with the colours swapped leaves a 2-pixel
            // ring of the first gradient around a face shaded the other way.
            rect.Inflate(-2f, -2f);
            using (var bottomLightBrush =
                new LinearGradientBrush(
                    rect,
                    this.BodyColor,
                    Color.White,
                    135.0f))
            {
                bottomLightBrush.SetBlendTriangularShape(0.5f, 0.4f);
                g.FillEllipse(bottomLightBrush, rect);
            }
        }

        protected override void DrawBody(Graphics g)
        {
            RectangleF rect = GetDrawRect();
            int tickMarkWidth = Math.Max(this.MajorTickMarkWidth, this.MinorTickMarkWidth);
            float dif;
            if (this.PointerInside)
            {
                dif = 35 + tickMarkWidth;
            }
            else
            {
                // With the pointer outside, the body shrinks by PointerSize as well, leaving room
                // between the body and the dial.
                dif = 35 + tickMarkWidth + this.PointerSize;
            }
            rect.Inflate(-dif, -dif);
            using (var topLightBrush =
                new LinearGradientBrush(
                    rect,
                    Color.White,
                    this.BodyColor,
                    135.0f))
            {
                topLightBrush.SetBlendTriangularShape(0.5f, 0.4f);
                g.FillEllipse(topLightBrush, rect);
            }

            rect.Inflate(-2f, -2f);
            using (var bottomLightBrush =
                new LinearGradientBrush(
                    rect,
                    this.BodyColor,
                    Color.White,
                    135.0f))
            {
                bottomLightBrush.SetBlendTriangularShape(0.5f, 0.4f);
                g.FillEllipse(bottomLightBrush, rect);
            }
        }

        protected override void DrawZones(Graphics g)
        {
            RectangleF rect = GetDrawRect();
            int tickMarkWidth = Math.Max(this.MajorTickMarkWidth, this.MinorTickMarkWidth);
            // tickMarkWidth / 2 is integer division, so a width of 3 adds 1 pixel to the margin.
            float dif = 25 + tickMarkWidth / 2;
            rect.Inflate(-dif, -dif);
            // Degrees per unit of value. Example: StartAngle 135, EndAngle 405, Minimum 0, Maximum
            // 90 give 3 per unit, so a zone from 30 to 60 starts at 225 and sweeps 90.
            double angleMag = (this.EndAngle - this.StartAngle) / (this.Maximum - this.Minimum);
            foreach (Zone zone in Zones)
            {
                using (GraphicsPath path = new GraphicsPath())
                {
                    // Each zone arc is drawn one pixel wider than the widest tick.
                    using (Pen colorPen = new Pen(zone.Color, (float)(tickMarkWidth + 1)))
                    {
                        float startAngle = (float)(angleMag * (zone.StartValue - this.Minimum) + this.StartAngle);
                        float sweepAngle = (float)(angleMag * (zone.EndValue - zone.StartValue));
                        path.AddArc(rect, startAngle, sweepAngle);
                        g.DrawPath(colorPen, path);
                    }
                }
            }
        }

        protected override void DrawTickMark(Graphics g)
        {
            PointF center = GetGaugeCenter();
            // Ticks start 15 pixels inside this radius, and labels start ScaleLabelDistance inside
            // it.
            float gaugeRadius = GetGaugeSize() / 2 - 10;
            float spaceForTickMark = 15;
            // Counts the intervals between all tick positions. Example: 5 major ticks and 4 minor
            // ticks per gap give 4 × 5 = 20 intervals and 21 positions. The major ticks fall at
            // num 0, 5, 10, 15 and 20.
            int numOfTick = ((this.NumOfMajorTickMark - 1) * (this.NumOfMinorTickMark + 1));
            using (Pen minorTickPen = new Pen(this.TickMarkColor))
            {
                using (Pen majorBorderPen = new Pen(this.TickMarkColor))
                {
                    using (SolidBrush majorBrush = new SolidBrush(ColorUtil.BlendColor(this.TickMarkColor, Color.White, 0.5)))
                    {
                        using (SolidBrush tickMarkBrush = new SolidBrush(this.TickMarkFontColor))
                        {
                            // num is the running tick position across both loops; the major and
                            // minor ticks both use it to derive their angle.
                            int num = 0;
                            for (int i = 0; i < this.NumOfMajorTickMark; i++)
                            {
                                double angle = (this.EndAngle - this.StartAngle) / numOfTick * num + this.StartAngle;
                                using (GraphicsPath MajorPath = new GraphicsPath())
                                {
                                    // Makes a four-point outline whose outer edge spans angle ±1
                                    // and whose inner edge, MajorTickMarkWidth further in, spans
                                    // angle ±0.5, so each major tick tapers toward the centre.
                                    PointF p1 = new PointF(
                                        (float)(center.X + (gaugeRadius - spaceForTickMark) * Math.Cos(CoordinateUtil.CalcRadian(angle + 1))),
                                        (float)(center.Y + (gaugeRadius - spaceForTickMark) * Math.Sin(CoordinateUtil.CalcRadian(angle + 1)))
                                        );
                                    PointF p2 = new PointF(
                                        (float)(center.X + (gaugeRadius - spaceForTickMark - this.MajorTickMarkWidth) * Math.Cos(CoordinateUtil.CalcRadian(angle + 0.5))),
                                        (float)(center.Y + (gaugeRadius - spaceForTickMark - this.MajorTickMarkWidth) * Math.Sin(CoordinateUtil.CalcRadian(angle + 0.5)))
                                        );
                                    PointF p3 = new PointF(
                                        (float)(center.X + (gaugeRadius - spaceForTickMark - this.MajorTickMarkWidth) * Math.Cos(CoordinateUtil.CalcRadian(angle - 0.5))),
                                        (float)(center.Y + (gaugeRadius - spaceForTickMark - this.MajorTickMarkWidth) * Math.Sin(CoordinateUtil.CalcRadian(angle - 0.5)))
                                        );
                                    PointF p4 = new PointF(
                                        (float)(center.X + (gaugeRadius - spaceForTickMark) * Math.Cos(CoordinateUtil.CalcRadian(angle - 1))),
                                        (float)(center.Y + (gaugeRadius - spaceForTickMark) * Math.Sin(CoordinateUtil.CalcRadian(angle - 1)))
                                        );
                                    MajorPath.AddLine(p1, p2);
                                    MajorPath.AddLine(p2, p3);
                                    MajorPath.AddLine(p3, p4);
                                    MajorPath.CloseFigure();
                                    g.FillPath(majorBrush, MajorPath);
                                    g.DrawPath(majorBorderPen, MajorPath);
                                }

                                if (this.ScaleLabelVisible)
                                {
                                    float x = (float)(center.X + (gaugeRadius - this.ScaleLabelDistance) * Math.Cos(CoordinateUtil.CalcRadian(angle)));
                                    float y = (float)(center.Y + (gaugeRadius - this.ScaleLabelDistance) * Math.Sin(CoordinateUtil.CalcRadian(angle)));
                                    // Builds a format such as {0:F2} from ScaleLabelDecimalPlaces.
                                    // The value grows in equal steps from Minimum, so in the
                                    // 20-interval example with range 0..100, num 5 is labelled 25.
                                    string label = string.Format("{0:F" + this.ScaleLabelDecimalPlaces.ToString() + "}", (this.Maximum - this.Minimum) / numOfTick * num + this.Minimum);
                                    SizeF size = g.MeasureString(label, this.TickMarkFont);
                                    g.DrawString(label, this.TickMarkFont, tickMarkBrush, x - ((float)(size.Width * 0.5)), y - ((float)(size.Height * 0.5)));
                                }

                                num++;
                                // Minor ticks fill only the gaps between major ticks, so none
                                // follow the last major tick.
                                if (i < (this.NumOfMajorTickMark - 1))
                                {
                                    for (int j = 0; j < this.NumOfMinorTickMark; j++)
                                    {
                                        angle = (this.EndAngle - this.StartAngle) / numOfTick * num + this.StartAngle;
                                        PointF p5 = new PointF(
                                            (float)(center.X + (gaugeRadius - spaceForTickMark) * Math.Cos(CoordinateUtil.CalcRadian(angle))),
                                            (float)(center.Y + (gaugeRadius - spaceForTickMark) * Math.Sin(CoordinateUtil.CalcRadian(angle)))
                                            );
                                        PointF p6 = new PointF(
                                            (float)(center.X + (gaugeRadius - spaceForTickMark - this.MinorTickMarkWidth) * Math.Cos(CoordinateUtil.CalcRadian(angle))),
                                            (float)(center.Y + (gaugeRadius - spaceForTickMark - this.MinorTickMarkWidth) * Math.Sin(CoordinateUtil.CalcRadian(angle)))
                                            );
                                        g.DrawLine(minorTickPen, p5, p6);
                                        num++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        protected override void DrawPointer(Graphics g)
        {
            PointF center = GetGaugeCenter();
            float gaugeSize = GetGaugeSize();
            int tickMarkWidth = Math.Max(this.MajorTickMarkWidth, this.MinorTickMarkWidth);
            float gaugeRadius;
            if (PointerInside)
            {
                // The pointer tip sits at this radius, 5 pixels further in when the pointer is
                // inside the body.
                gaugeRadius = gaugeSize / 2 - 40 - tickMarkWidth;
            }
            else
            {
                gaugeRadius = gaugeSize / 2 - 35 - tickMarkWidth;
            }

            // Uses the same linear mapping as DrawZones, so a value of 30 in that example points
            // at 225.
            double angle = ((this.EndAngle - this.StartAngle) / (this.Maximum - this.Minimum) * (this.Value - this.Minimum)) + this.StartAngle;
            double radian = CoordinateUtil.CalcRadian(angle);
            int pointerAngle = 0x4b;
            double leftRadian = CoordinateUtil.CalcRadian((angle - 180.0) - (pointerAngle / 2));
            // Swapping Sin and Cos for p3 makes its direction angle + 180 + pointerAngle / 2, the
            // mirror of leftRadian. The two base corners therefore sit symmetrically on either
            // side of the line back toward the centre. pointerAngle / 2 is integer division.
            double rightRadian = CoordinateUtil.CalcRadian((270.0 - angle) - (pointerAngle / 2));
            // Dividing by the cosine of the half-angle makes the side length such that the
            // triangle's height along the radius equals PointerSize.
            double pointerLength = this.PointerSize / Math.Cos(CoordinateUtil.CalcRadian(pointerAngle / 2));
            using (GraphicsPath path = new GraphicsPath())
            {
                PointF p1 = new PointF((float)(center.X + (gaugeRadius * Math.Cos(radian))), (float)(center.Y + (gaugeRadius * Math.Sin(radian))));
                PointF p2 = new PointF((float)(p1.X + (Math.Cos(leftRadian) * pointerLength)), (float)(p1.Y + (Math.Sin(leftRadian) * pointerLength)));
                PointF p3 = new PointF((float)(p1.X + (Math.Sin(rightRadian) * pointerLength)), (float)(p1.Y + (Math.Cos(rightRadian) * pointerLength)));
                path.AddLine(p1, p2);
                path.AddLine(p2, p3);
                path.CloseFigure();
                using (SolidBrush brush = new SolidBrush(this.PointerColor))
                {
                    using (Pen pen = new Pen(this.PointerColor))
                    {
                        g.FillPath(brush, path);
                        g.DrawPath(pen, path);
                    }
                }
            }
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and disposed only when disposing is
            // true, which is the managed path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

        #endregion
    }
}
