using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Branoria.UiComponents
{
	public partial class LoadingForm : Form
	{
		private System.ComponentModel.IContainer components = null;
		private PictureBox loadingPictureBox;
		private Label loadingMessageLabel;

		private void InitializeComponent()
		{
			this.loadingPictureBox = new System.Windows.Forms.PictureBox();
			this.loadingMessageLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.loadingPictureBox)).BeginInit();
			this.SuspendLayout();
			this.loadingPictureBox.Image = global::Branoria.UiComponents.Properties.Resources.loading;
			this.loadingPictureBox.Location = new System.Drawing.Point(0, 0);
			this.loadingPictureBox.Name = "loadingPictureBox";
			this.loadingPictureBox.Size = new System.Drawing.Size(200, 200);
			this.loadingPictureBox.TabIndex = 0;
			this.loadingPictureBox.TabStop = false;
			this.loadingPictureBox.UseWaitCursor = true;
			this.loadingMessageLabel.AutoSize = true;
			this.loadingMessageLabel.BackColor = System.Drawing.SystemColors.Window;
			this.loadingMessageLabel.Font = new System.Drawing.Font("Meiryo UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.loadingMessageLabel.Location = new System.Drawing.Point(67, 161);
			this.loadingMessageLabel.Name = "loadingMessageLabel";
			this.loadingMessageLabel.Size = new System.Drawing.Size(77, 18);
			this.loadingMessageLabel.TabIndex = 1;
			this.loadingMessageLabel.Text = "Loading...";
			this.loadingMessageLabel.UseWaitCursor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(200, 200);
			this.ControlBox = false;
			this.Controls.Add(this.loadingMessageLabel);
			this.Controls.Add(this.loadingPictureBox);
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "LoadingForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Loading";
			this.TopMost = true;
			this.UseWaitCursor = true;
			((System.ComponentModel.ISupportInitialize)(this.loadingPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
