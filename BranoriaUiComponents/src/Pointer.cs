/*
 * Holds a gauge's pointer value and appearance and tells registered listeners when they change.
 * Value changes go to IPointerValueListener objects through NotifyValue. Changes to Color,
 * Visible, text and Style go to IPointerRedrawListener objects through RequestRedraw. Those
 * setters compare first, except TextFont, so assigning the current value sends nothing.
 * RangedControl registers itself as both kinds of listener on the pointer it owns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Branoria.UiComponents
{
    [DesignTimeVisible(false), ToolboxItem(false)]
    // コントロールではなく、コンポーネントとして定義
    // ツールボックスに表示しない
    public class Pointer : Component
    {
        // 値が更新されたら通知してほしいリスナーのリスト
        protected List<IPointerValueListener> _valueListener = new List<IPointerValueListener>();
        // 外観が更新されたら再描画を要求してほしいリスナーのリスト
        protected List<IPointerRedrawListener> _redrawListener = new List<IPointerRedrawListener>();

        // Backing stores
        protected Color _color = Color.White;
        protected bool _visible = true;
        /// <summary>
        /// The style starts as the enum's default member.
        /// </summary>
        protected PointerStyle _pointerStyle;
        protected double _value;
        protected Font _textFont = new Font("Arial", 8);
        protected Color _textColor = Color.Black;
        protected string _text;

        #region Constructors

        public Pointer()
        {
        }

        #endregion

        #region Listener

        /// <summary>
        /// Each listener is added only once. A second add of the same instance is ignored, so it is
        /// notified once per change.
        /// </summary>
        public void AddListener(IPointerValueListener l)
        {
            if (!_valueListener.Contains(l)) _valueListener.Add(l);
        }

        public void AddListener(IPointerRedrawListener l)
        {
            if (!_redrawListener.Contains(l)) _redrawListener.Add(l);
        }

        /// <summary>
        /// Removing a listener that was never added does nothing.
        /// </summary>
        public void DelListener(IPointerValueListener l)
        {
            if (_valueListener.Contains(l)) _valueListener.Remove(l);
        }

        public void DelListener(IPointerRedrawListener l)
        {
            if (_redrawListener.Contains(l)) _redrawListener.Remove(l);
        }

        /// <summary>
        /// Listeners are called in the order they were added. A listener that adds or removes
        /// listeners during this call changes the list while foreach walks it, and List&lt;T&gt;
        /// rejects that with InvalidOperationException.
        /// </summary>
        public void NotifyValue(double value)
        {
            foreach (IPointerValueListener listener in _valueListener)
            {
                listener.UpdateValue(this, value);
            }
        }

        /// <summary>
        /// Each registered redraw listener is called once, in the order it was added.
        /// </summary>
        public void RequestRedraw()
        {
            foreach (IPointerRedrawListener listener in _redrawListener)
            {
                listener.Redraw(this);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// ポインタの色
        /// </summary>
        public Color Color
        {
            get
            {
                return _color;
            }
            set
            {
                if (_color != value)
                {
                    _color = value;
                    RequestRedraw();
                }
            }
        }

        /// <summary>
        /// ポインタの大きさ
        /// </summary>
        public int Size { get; set; }
        /// <summary>
        /// 尻尾の長さ
        /// </summary>
        public int Distance { get; set; }

        public double Value
        {
            get
            {
                return _value;
            }
            set
            {
                // This is an exact comparison. NaN never equals itself, so assigning NaN notifies
                // every time.
                if (_value != value)
                {
                    _value = value;
                    NotifyValue(_value);
                }
            }
        }

        public bool Visible
        {
            get
            {
                return _visible;
            }
            set
            {
                if (_visible != value)
                {
                    _visible = value;
                    RequestRedraw();
                }
            }
        }

        /// <summary>
        /// Size, Distance and ZOrder are plain auto-properties. Unlike the other properties,
        /// setting them triggers no redraw.
        /// </summary>
        public int ZOrder { get; set; }

        #endregion

        #region ValueText

        public Font TextFont
        {
            get
            {
                return _textFont;
            }
            // There is no equality check here, so every assignment requests a redraw, even one
            // that passes the same font.
            set
            {
                _textFont = value;
                RequestRedraw();
            }
        }

        public Color TextColor
        {
            get
            {
                return _textColor;
            }
            set
            {
                if (_textColor != value)
                {
                    _textColor = value;
                    RequestRedraw();
                }
            }
        }

        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                // String != compares contents, so assigning an equal but separate string sends no
                // redraw.
                if (_text != value)
                {
                    _text = value;
                    RequestRedraw();
                }
            }
        }

        #endregion

        public PointerStyle Style
        {
            get
            {
                return _pointerStyle;
            }
            set
            {
                if (_pointerStyle != value)
                {
                    _pointerStyle = value;
                    RequestRedraw();
                }
            }
        }
    }
}
