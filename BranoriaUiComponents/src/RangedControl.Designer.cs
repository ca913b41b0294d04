using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Branoria.UiComponents
{
    partial class RangedControl
    {
        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion

        #region ダイアログのコントロール
        // コンポーネント デザイナー使用してコントロールを構築しました
        private IContainer components = null;
        #endregion
    }
}
