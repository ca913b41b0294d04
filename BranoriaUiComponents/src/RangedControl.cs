/*
 * Base user control for range gauges. It holds the value range, colors, tick and label settings,
 * zones, and one Pointer that stores the current value. OnPaint calls the draw hooks in a fixed
 * order: background, body, zones, ticks, then pointer. Subclasses such as CircularGauge override
 * these hooks and GetValueAt. Mouse clicks, drags and wheel turns become a new Value, which the
 * Value setter clamps to Minimum..Maximum before handing it to the pointer. The pointer reports
 * back through the two listener interfaces, which raise PointerValueChanged or repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Branoria.UiComponents
{
    public partial class RangedControl : UserControl, IPointerValueListener, IPointerRedrawListener
    {
        // 有効な場合の背景色
        protected Color _bodyColor = Color.SteelBlue;
        // 有効な場合の目盛り色
        protected Color _tickMarkColor = Color.Gray;
        // 有効な場合の目盛りのフォント色
        protected Color _tickMarkFontColor = Color.Black;
        // 無効な場合の背景色
        protected readonly Color _invalidColor = Color.Gray;
        /// <summary>
        /// Dispose releases whichever font this field holds at that time.
        /// </summary>
        protected Font _tickMarkFont = new Font("Arial", 8);
        protected int _majorTickMarkWidth = 18;
        protected int _minorTickMarkWidth = 14;
        /// <summary>
        /// 11 majors with 3 minors in each gap give 10 * 4 = 40 tick intervals in CircularGauge.
        /// </summary>
        protected int _numOfMajorTickMark = 11;
        protected int _numOfMinorTickMark = 3;
        protected int _scaleLabelDistance = 28;
        /// <summary>
        /// This defaults to 0, so scale labels and values from GetValueAt are whole numbers unless
        /// it is changed.
        /// </summary>
        protected int _scaleLabelDecimalPlaces;
        /// <summary>
        /// This is the value step added per mouse wheel notch in OnMouseWheel.
        /// </summary>
        protected double _minimumChange = 1;
        protected double _minimum = 0;
        protected double _maximum = 100;
        /// <summary>
        /// Created in the constructor and owned by this control. It stores Value, the pointer color
        /// and the pointer visibility.
        /// </summary>
        protected Pointer _pointer;
        protected bool _scaleLabelVisible = true;
        protected ZoneCollection _zones = new ZoneCollection();

        // ポインタドラッグ中かどうか
        protected bool isPointerDragging;
        // Valueの前回値
        protected double prevValue;

        /// <summary>
        /// 120 is the wheel delta of one notch in Windows. OnMouseWheel divides by it to count
        /// notches.
        /// </summary>
        protected readonly int WheelUnit = 120;

        public RangedControl()
        {
            InitializeComponent();

            // ダブルバッファを有効にする
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            // The control registers itself before the settings below are applied, so setting
            // PointerColor already reaches Redraw and Invalidate through the pointer.
            _pointer = new Pointer();
            _pointer.AddListener((IPointerValueListener)this);
            _pointer.AddListener((IPointerRedrawListener)this);

            // 初期設定
            this.BackColor = Color.Transparent;
            // The pointer already starts visible, so this assignment sends no redraw. The color
            // below differs from the pointer's white default, so that assignment does send one.
            this.PointerVisible = true;
            this.PointerColor = Color.OrangeRed;
        }

        #region プロパティ

        /// <summary>
        /// 背景
        /// ダイアルの内側の色
        /// </summary>
        [System.ComponentModel.Category("Custom Control"),
         System.ComponentModel.Description("背景色")]
        public Color BodyColor
        {
            get
            {
                // A disabled control reports _invalidColor from this getter and the other color
                // getters, so it paints gray but keeps the stored enabled color.
                if (Enabled)
                    return _bodyColor;
                else
                    return _invalidColor;
            }

            set
            {
                _bodyColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// ポインタ色
        /// 値を指し示すポインタの色
        /// </summary>
        [System.ComponentModel.Category("Custom Control"),
         System.ComponentModel.Description("ポインタの色")]
        public Color PointerColor
        {
            get
            {
                if (Enabled)
                    return _pointer.Color;
                else
                    return _invalidColor;
            }
            set
            {
                // Pointer.Color also asks for a redraw when the color changes, so Invalidate can
                // run twice. Windows merges the invalidated areas into one paint.
                _pointer.Color = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 目盛り色
        /// 目盛りと、目盛りの下地となる半円の色
        /// </summary>
        [System.ComponentModel.Category("Custom Control"),
         System.ComponentModel.Description("目盛りの色")]
        public Color TickMarkColor
        {
            get
            { 
                if (Enabled)
                    return _tickMarkColor;
                else
                    return _invalidColor;
            }
            set
            {
                _tickMarkColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 目盛り文字の色
        /// 目盛りの下に表示される文字の色
        /// </summary>
        [System.ComponentModel.Category("Custom Control"),
         System.ComponentModel.Description("目盛りの文字色")]
        public Color TickMarkFontColor
        {
            get 
            {
                if (Enabled)
                    return _tickMarkFontColor;
                else
                    return _invalidColor;
            }
            set 
            {
                _tickMarkFontColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 目盛りで表示する文字のフォント
        /// </summary>
        [System.ComponentModel.Category("Custom Control"),
         System.ComponentModel.Description("目盛りのフォント")]
        public Font TickMarkFont
        {
            get 
            {
                return _tickMarkFont;
            }
            set 
            {
                _tickMarkFont = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 主目盛りの幅
        /// </summary>
        [System.ComponentModel.Category("Custom Control"),
         System.ComponentModel.Description("メジャー目盛りの幅")]
        public int MajorTickMarkWidth
        {
            get 
            {
                return _majorTickMarkWidth; 
            }
            set 
            {
                _majorTickMarkWidth = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 副目盛りの幅
        /// </summary>
        [System.ComponentModel.Category("Custom Control"),
         System.ComponentModel.Description("マイナー目盛りの幅")]
        public int MinorTickMarkWidth
        {
            get 
            {
                return _minorTickMarkWidth; 
            }
            set
            {
                _minorTickMarkWidth = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 主目盛りの数量
        /// </summary>
        [System.ComponentModel.Category("Custom Control"),
         System.ComponentModel.Description("メジャー目盛り数")]
        public int NumOfMajorTickMark
        {
            get 
            {
                return _numOfMajorTickMark; 
            }
            set
            {
                _numOfMajorTickMark = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 副目盛りの数量
        /// </summary>
        [System.ComponentModel.Category("Custom Control"),
         System.ComponentModel.Description("マイナー目盛り数")]
        public int NumOfMinorTickMark
        {
            get 
            {
                return _numOfMinorTickMark; 
            }
            set
            {
                _numOfMinorTickMark = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 目盛りが描画される半円の端から数値を表示する文字の左端までの距離
        /// </summary>
        [System.ComponentModel.Category("Custom Control"),
         System.ComponentModel.Description("基準点から目盛りラベルまでの距離")]
        public int ScaleLabelDistance
        {
            get 
            {
                return _scaleLabelDistance; 
            }
            set
            {
                _scaleLabelDistance = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 目盛りに表示される数値の小数点以下桁数
        /// </summary>
        [System.ComponentModel.Category("Custom Control"),
        System.ComponentModel.Description("目盛り表示の小数点以下桁数")]
        public int ScaleLabelDecimalPlaces
        {
            get
            {
                return _scaleLabelDecimalPlaces;
            }
            set
            {
                _scaleLabelDecimalPlaces = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 値増減の最小の幅
        /// マウスホイールで値を変更する時の変更の単位
        /// </summary>
        [System.ComponentModel.Category("Custom Control"),
         System.ComponentModel.Description("値増減の最小の幅。マウスホイールで値を変更する時の変更の単位。")]
        public double MinimumChange
        {
            get 
            {
                return _minimumChange;
            }
            set
            {
                _minimumChange = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 値の範囲の最小値
        /// </summary>
        [System.ComponentModel.Category("Custom Control"),
         System.ComponentModel.Description("目盛り最小値")]
        public double Minimum
        {
            get
            {
                return _minimum;
            }
            set
            {
                _minimum = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 値の範囲の最大値
        /// </summary>
        [System.ComponentModel.Category("Custom Control"),
         System.ComponentModel.Description("目盛り最大値")]
        public double Maximum
        {
            get
            {
                return _maximum;
            }
            set
            {
                _maximum = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 目盛りの値
        /// </summary>
        [System.ComponentModel.Category("Custom Control"),
         System.ComponentModel.Description("目盛り値")]
        public double Value
        {
            get
            {
                // _pointerのGetterを通して_valueを返す
                return _pointer.Value;
            }
            set
            {
                // 値範囲外の値を抑制する
                // 指定した範囲を外れる値を入力した場合、
                // Minimum もしくは Maximum を返します。
                double setValue = value;
                // With a range of 0 to 100, 150 becomes 100 and -5 becomes 0. If Minimum were
                // above Maximum, both checks could apply, and the Maximum check wins because it
                // runs second.
                if (value < this.Minimum)
                {
                    setValue = this.Minimum;
                }
                if (this.Maximum < value)
                {
                    setValue = this.Maximum;
                }
                // Only a real change reaches the pointer. The pointer's setter then calls
                // UpdateValue on this control, which raises PointerValueChanged.
                if (_pointer.Value != setValue)
                {
                    _pointer.Value = setValue;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 目盛りの色域(最小値から最大値までの値域に応じて表示する色の範囲)
        /// </summary>
        [System.ComponentModel.Category("Custom Control"),
         System.ComponentModel.Description("範囲"),
         System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public ZoneCollection Zones
        {
            get
            {
                return _zones;
            }
            set
            {
                // The new collection is read at the next paint. CircularGauge draws its zones in
                // list order.
                _zones = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 目盛りラベルに数値を表示するかどうか
        /// </summary>
        [System.ComponentModel.Category("Custom Control"),
         System.ComponentModel.Description("目盛り値を表示するか")]
        public bool ScaleLabelVisible
        {
            get
            {
                return _scaleLabelVisible;
            }
            set
            {
                _scaleLabelVisible = value;
                Invalidate();
            }
        }

        /// <summary>
        /// ポインタを表示するかどうか
        /// </summary>
        [System.ComponentModel.Category("Custom Control"),
         System.ComponentModel.Description("値を指し示すポインタを表示するか")]
        public bool PointerVisible
        { 
            get 
            {
                return _pointer.Visible;
            }
            set
            {
                // _pointerからsetter経由で値を設定する
                _pointer.Visible = value;
                Invalidate();
            }
        }
        #endregion

        #region 値、描画Method
        /// <summary>
        /// 1辺の辺の長さを取得する
        /// 辺の長さは、横か縦の幅の短い方に合わせている
        /// </summary>
        /// <returns></returns>
        protected float GetShortSideSize()
        {
            // A 300 by 200 client area gives 200.
            return (float)Math.Min(ClientRectangle.Width, ClientRectangle.Height);
        }

        /// <summary>
        /// コントロールの幅と高さを取得する
        /// </summary>
        /// <returns></returns>
        protected virtual RectangleF GetDrawRect()
        {
            // The base rectangle is the full client area. CircularGauge overrides this with its
            // square.
            return new RectangleF(
                0,
                0,
                ClientRectangle.Width,
                ClientRectangle.Height
            );
        }

        // システムのOnPaintメソッドをオーバーライドして描画処理を実装
        protected override void OnPaint(PaintEventArgs e)
        {
            // 画面の幅と高さが10px未満の場合は無効
            if (Width > 10 && Height > 10)
            {
                // Painting happens only when both sides exceed 10 pixels, so a control of 10
                // pixels or less in either direction paints nothing. The hooks run in this order
                // because each one paints over the previous ones, which leaves the pointer on top.
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                // 背景色
                DrawBackground(e.Graphics);
                // 器(目盛りの下の背景)
                DrawBody(e.Graphics);
                // 目盛り
                DrawZones(e.Graphics);
                // 目盛り
                DrawTickMark(e.Graphics);
                // ポインタ
                if (PointerVisible)
                    DrawPointer(e.Graphics);
            }
        }

        /// <summary>
        /// The hook methods are empty here. A subclass fills in the ones it needs, and OnPaint
        /// calls each of them.
        /// </summary>
        protected virtual void DrawBackground(Graphics g)
        {

        }

        protected virtual void DrawBody(Graphics g)
        {

        }

        protected virtual void DrawZones(Graphics g)
        {

        }
        protected virtual void DrawTickMark(Graphics g)
        {

        }

        protected virtual void DrawPointer(Graphics g)
        {
        
        }

        /// <summary>
        /// The base minimum and maximum points are both the origin.
        /// </summary>
        protected virtual PointF GetMinimumPoint()
        {
            return new PointF();
        }

        protected virtual PointF GetMaximumPoint()
        {
            return new PointF();
        }

        /// <summary>
        /// The base returns 0, so a click on a bare RangedControl sets Value to 0, clamped into the
        /// range.
        /// </summary>
        public virtual double GetValueAt(PointF p)
        {
            return 0.0;
        }


        /// <summary>
        /// 座標にポインタがあるかどうか
        /// </summary>
        /// <param name="p"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public virtual bool IsPointerHit(Pointer p, int x, int y)
        {
            // This always returns true here, so any left click anywhere on the control starts a
            // drag.
            return true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // ポインタの座標かどうか判定する
            // 左クリックドラッグがポインタの座標かどうか判定する
            if (IsPointerHit(_pointer, e.X, e.Y) && (e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // 左クリックドラッグ中を有効にする
                isPointerDragging = true;
                // Dragging is flagged even when the click maps to NaN, so a later move away from
                // the center still updates the value.
                PointF p = new PointF(e.X, e.Y);
                double value = GetValueAt(p);
                // 参照
                // NaNとは、Not a Numberで、数値以外の値のことを指します。
                // 除算の結果に不具合がある場合、Doubleのdivide関数がNaNを返す場合があります。例えば「0.0/0.0」の場合です。
                if (!double.IsNaN(value))
                {
                    Value = value;
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // The button is checked too, so a move with the left button no longer held changes
            // nothing, even before MouseUp arrives.
            if (isPointerDragging && (e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                PointF p = new PointF(e.X, e.Y);
                double value = GetValueAt(p);
                // NaN from the center is dropped. A new value exactly the whole range away from
                // the previous drag value is skipped, such as 100 right after 0 on a 0 to 100
                // scale, so the needle cannot jump straight between the two ends. prevValue tracks
                // only values seen while dragging.
                if (double.IsNaN(value)) return;

                // 値の差を限度に収める計算。
                if ((Maximum - Minimum) != Math.Abs(prevValue - value))
                {
                    prevValue = value;
                    Value = value;
                }
                //スライダーを図る時に最大値と最小値の差が入力範囲を超えてしまわないための処理。
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // Only the left button ends a drag.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // 左クリックドラッグ中を無効にする
                isPointerDragging = false;
            }
        }

        #endregion

        #region ポインタ値イベント

        /// <summary>
        /// ポインタの値を指し示すイベントを再送する
        /// </summary>
        public virtual void RenotifyPointerValue()
        {
            // _pointerが指し示している値を計算し、イベントを発行する準備が整ったのでインスタンスを作成
            OnPointerValueChanged(new PointerEventArgs(_pointer));
        }

        /// <summary>
        /// Raised through OnPointerValueChanged after each pointer value change.
        /// RenotifyPointerValue also raises it without any change.
        /// </summary>
        public event PointerEventHandler PointerValueChanged;

        /// <summary>
        /// ポインタが指す値が変更した場合のイベントを定義する
        /// </summary>
        /// <param name="e"></param>
        [Browsable(true)]
        [Description("ポインタが指す値が変更した")]
        protected virtual void OnPointerValueChanged(PointerEventArgs e)
        {
            // With no handlers attached, nothing happens. The sender passed to handlers is this
            // control.
            if (PointerValueChanged != null)
            {
                // PointerValueChangedが登録されていたら自身とeを渡してメソッドを呼ぶ
                PointerValueChanged(this, e);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // 親クラスのメソッドを呼び出す
            base.OnMouseWheel(e);
            // マウスホイール時の挙動
            try
            {
                // e.Delta / WheelUnit is integer division. A delta of 240 gives 2 notches, so with
                // MinimumChange 1 the value rises by 2, while a delta smaller than 120 in size
                // adds 0. The sum goes through the Value setter and is clamped.
                Value += (e.Delta / WheelUnit) * MinimumChange;
            }
            catch (ArgumentOutOfRangeException)
            {
            }
        }

        #endregion

        #region IPointer* メンバ

        /// <summary>
        /// Called by the pointer's Value setter after each change. The args carry the pointer,
        /// whose Value already holds the new value.
        /// </summary>
        void IPointerValueListener.UpdateValue(Pointer p, double value)
        {
            // ポインタから値のメッセージを受け取ったら別のイベントを発行するためのインスタンスを作成
            PointerEventArgs args = new PointerEventArgs(p);

            // インスタンスを作成したので別のイベントを発行する
            OnPointerValueChanged(args);

        }

        /// <summary>
        /// Any redraw request from the pointer, such as a change of color or visibility, repaints
        /// the whole control.
        /// </summary>
        void IPointerRedrawListener.Redraw(Pointer p)
        {
            Invalidate();
        }

        #endregion

        /// <summary>
        /// The tick font is disposed on both paths, whether disposing is true or false, after the
        /// designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            //メモリリーク対策として文字フォントを破棄する
            if (_tickMarkFont != null)
            {
                _tickMarkFont.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
