/*
 * Trackbar variant that shows one main pointer plus any number of sub-pointers on the same scale,
 * each with its own value and draw order. Pointers added to SubPointers get this control
 * registered as their value and redraw listener, and GetAllPointers merges main and sub-pointers
 * for painting, hit testing and renotification. ZOrder sets both paint order (ascending) and which
 * pointer a click picks (descending), and BringToFront renumbers it when a drag starts. Mouse down
 * picks and moves a pointer, mouse move keeps updating it while dragging, and each move raises the
 * pointer value event and repaints.
 */
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Branoria.UiComponents
{
	/// <summary>
	/// カスタムコントロール
	/// 1つの値を複数のポインタで指し示すトラックバーのクラス
	/// </summary>
	public class MultiPointerTrackbar : Trackbar
	{
		/// <summary>
		/// 値を指すポインタのコレクションプロパティ
		/// </summary>
		[Category("Custom Control")]
		[Description("値を指すサブポインタのコレクション")]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
		public PointerCollection SubPointers
		{
			get
			{
				return _subPointers;
			}
			set
			{
				_subPointers.CollectionChanged -= SubPointers_CollectionChanged;
				_subPointers = value;
				_subPointers.CollectionChanged += SubPointers_CollectionChanged;
				Invalidate();
			}
		}
		
		protected PointerCollection _subPointers;
		protected Pointer draggingPointer;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MultiPointerTrackbar()
		{
			InitializeComponent();

			_subPointers = new PointerCollection();
			_subPointers.CollectionChanged += SubPointers_CollectionChanged;
		}

		private void SubPointers_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			// Remove and Reset notifications carry no NewItems, so only additions are handled
			// here.
			if (e.NewItems == null)
			{
				return;
			}
			for (int i = 0; i < e.NewItems.Count; ++i)
			{
				if (e.NewItems[i] is Pointer)
				{
					((Pointer)e.NewItems[i]).AddListener((IPointerValueListener)this);
					( (Pointer) e.NewItems[i] ).AddListener((IPointerRedrawListener)this);
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Controls of 10 pixels or less in either direction are left unpainted; the calls run
			// back to front, so pointers end up on top.
			if (Width > 10 && Height > 10)
			{
				e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

				// 背景色を描画
				DrawBackground(e.Graphics);
				// 本体を描画
				DrawBody(e.Graphics);
				// ゾーンを描画
				DrawZones(e.Graphics);
				// 目盛りを描画
				DrawTickMark(e.Graphics);
				// ポインタを描画
				DrawPointer(e.Graphics);
			}
		}

		/// <summary>
		/// ポインタの情報からリストを作成する
		/// </summary>
		/// <returns>ポインタリスト</returns>
		protected Pointer[] GetAllPointers()
		{
			// The main pointer always comes first, followed by sub-pointers in collection order; a
			// fresh array is built on each call.
			List<Pointer> pointers = new List<Pointer>();
			pointers.Add(_pointer);
			pointers.AddRange(_subPointers.ToList());
			return pointers.ToArray();
		}

		/// <summary>
		/// ポインタの描画処理
		/// </summary>
		/// <param name="g"グラフィクスオブジェクト></param>
		protected override void DrawPointer(Graphics g)
		{
			// Ascending ZOrder paints the highest value last, on top, matching the descending
			// order OnMouseDown uses for picking.
			foreach (Pointer pointer in GetAllPointers().OrderBy(pointer => pointer.ZOrder))
			{
				if (pointer.Visible)
				{
					DrawPointer(g, pointer);
				}
			}
		}

		/// <summary>
		/// ポインタをヒットしたか判定する
		/// </summary>
		/// <param name="x">マウスカーソルのx座標</param>
		/// <param name="y">マウスカーソルのy座標</param>
		/// <returns>判定結果：True or False</returns>
		public override bool IsPointerHit(Pointer p, int x, int y)
		{
			if (Orientation.Vertical == Orientation)
			{
				return IsPointerHitV(p, y);
			}
			else
			{
				return IsPointerHitH(p, x);
			}
		}

		/// <summary>
		/// (垂直バー)ポインタをヒットしたか判定する
		/// </summary>
		/// <param name="y">マウスカーソルのy座標</param>
		/// <returns>判定結果：True or False</returns>
		protected bool IsPointerHitV(Pointer p, int y)
		{
			PointF pt = GetPointAt(p.Value);
			// Only the coordinate along the bar is tested, against an open interval: a pointer at
			// y 50 with Size 10 hits for 45 < y < 55.
			if ((pt.Y - p.Size * 0.5) < y && y < (pt.Y + p.Size * 0.5))
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// (水平バー)ポインタをヒットしたか判定する
		/// </summary>
		/// <param name="x">マウスカーソルのx座標</param>
		/// <returns>判定結果：True or False</returns>
		protected bool IsPointerHitH(Pointer p, int x)
		{
			PointF pt = GetPointAt(p.Value);
			if ((pt.X - p.Size * 0.5) < x && x < (pt.X + p.Size * 0.5))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// ポインタを最前面に持ってくる
		/// </summary>
		protected void BringToFront(Pointer frontP)
		{
			// Pointers above frontP shift down one and frontP takes the top value: ZOrders 0, 1, 2
			// with the 0 pointer brought forward become 2, 0, 1. If ZOrders start as 0..n-1, they
			// stay a permutation of that range.
			Pointer[] pointers = GetAllPointers();
			int frontPointerZOrder;

			frontPointerZOrder = pointers.Length;

			foreach (var pointer in pointers)
			{
				if (frontP.ZOrder < pointer.ZOrder)
				{
					pointer.ZOrder -= 1;
				}
			}
			frontP.ZOrder = frontPointerZOrder - 1;
		}

		/// <summary>
		/// マウスのボタンを押したときの処理
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// ポインタをヒットしたか
			foreach (var pointer in GetAllPointers().OrderByDescending(pointer => pointer.ZOrder).Where(pointer => pointer.Visible))
			{
				// Candidates are visible pointers from the top ZOrder down, so among overlapping
				// pointers the topmost is taken and the loop stops at the first hit.
				if (IsPointerHit(pointer, e.X, e.Y))
				{
					// Dragging starts even if the click value comes back NaN; in that case the
					// value is left alone and no event is raised.
					isPointerDragging = true;
					draggingPointer = pointer;
					BringToFront(pointer);
					double value = GetValueAt(new PointF(e.X, e.Y));

					if (!double.IsNaN(value))
					{
						pointer.Value = value;

						// PointerValueChangedイベントを発生させる
						PointerEventArgs p = new PointerEventArgs(pointer);
						OnPointerValueChanged(p);

						this.Invalidate();
					}
					break;
				}
			}
		}

		/// <summary>
		/// マウスカーソルが動いたときの処理
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			// ポインタをドラッグ中で、
			// グラフ領域内部で左クリック押下中なら
			if (isPointerDragging && draggingPointer != null)
			{
				double value = GetValueAt(new PointF(e.X, e.Y));
				if (!double.IsNaN(value))
				{
					draggingPointer.Value = value;

					// PointerValueChangedイベントを発生させる
					PointerEventArgs p = new PointerEventArgs(draggingPointer);
					OnPointerValueChanged(p);

					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// バー上のポインタ値を再通知
		/// </summary>
		public override void RenotifyPointerValue()
		{
			// Raises one event per pointer, main pointer first, without changing any value.
			var pointers = GetAllPointers();
			foreach (var pointer in pointers)
			{
				OnPointerValueChanged(new PointerEventArgs(pointer));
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
