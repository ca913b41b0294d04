/*
 * Borderless topmost wait form centred over a parent or over the widest open form, and driven from
 * other threads. A constructor computes the position, Initialize stores it and creates the handle
 * on the constructing thread, ShowAsync posts Show or ShowDialog there via BeginInvoke, CloseAsync
 * and HideAsync block on Invoke, and OnShown applies the stored position.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Branoria.UiComponents
{
	public partial class LoadingForm : Form
	{
		private readonly Form _parent;
		private int _top;
		private int _left;

		public LoadingForm()
		{
			// Requires at least one open form; the widest one wins, and ties keep the lower index.
			var forms = Application.OpenForms;
			var main = forms[0];
			for (var i = 1; i < forms.Count; ++i)
			{
				if (main.Width < forms[i].Width)
				{
					main = forms[i];
				}
			}

			var top = main.Top + ( main.Height >> 1 ) - ( Height >> 1 );
			var left = main.Left + ( main.Width >> 1 ) - ( Width >> 1 );

			Initialize(top, left);
		}

		public LoadingForm(Form parent)
		{
			_parent = parent;
			var top = _parent.Top + ( _parent.Height >> 1 ) - ( Height >> 1 );
			var left = _parent.Left + ( _parent.Width >> 1 ) - ( Width >> 1 );

			Initialize(top, left);
		}

		private void Initialize(int top, int left)
		{
			InitializeComponent();
			_top = top;
			_left = left;
			// 隠しウィンドウを作成
			// ※これをしないと呼び出し先でInvokeやBeginInvokeを呼び出すとインスタンスが内部で生成される
			this.CreateHandle();
		}

		public void ShowAsync(bool modal)
		{
			// Returns at once; a pool task queues the show onto the handle's thread, where
			// ShowDialog runs its own modal loop.
			Task.Factory.StartNew(() =>
			{
				this.BeginInvoke(new MethodInvoker(() =>
				{
					if (modal)
					{
						this.ShowDialog();
					}
					else
					{
						this.Show();
					}
				}));
			});
		}

		public void CloseAsync()
		{
			if (!this.IsDisposed)
			{
				this.Invoke(new MethodInvoker(() =>
				{
					this.Close();
				}));
			}
		}

		public void HideAsync()
		{
			if (!this.IsDisposed)
			{
				this.Invoke(new MethodInvoker(() => 
					this.Hide()
				));
			}
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			this.Left = _left;
			this.Top = _top;
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
