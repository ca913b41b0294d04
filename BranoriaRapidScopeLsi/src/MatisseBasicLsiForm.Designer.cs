namespace Branoria.RapidScope.Lsi
{
    partial class MatisseBasicLsiForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.OpenFileDialog openBinFileDialog;
        private System.Windows.Forms.GroupBox memoryRead1GroupBox;
        private System.Windows.Forms.Label memoryReadDataSize1Label;
        private System.Windows.Forms.ComboBox memoryReadDataSize1ComboBox;
        private System.Windows.Forms.Label memoryReadData1Label;
        private System.Windows.Forms.Label memoryReadAddress1Label;
        private System.Windows.Forms.TextBox memoryReadData1TextBox;
        private System.Windows.Forms.Button memoryRead1Button;
        private System.Windows.Forms.Label memoryReadDataSize2Label;
        private System.Windows.Forms.ComboBox memoryReadDataSize2ComboBox;
        private System.Windows.Forms.Label memoryReadData2Label;
        private System.Windows.Forms.Label memoryReadAddress2Label;
        private System.Windows.Forms.TextBox memoryReadData2TextBox;
        private System.Windows.Forms.Button memoryRead2Button;
        private System.Windows.Forms.GroupBox memoryWrite1GroupBox;
        private System.Windows.Forms.Label memoryWriteDataSize2Label;
        private System.Windows.Forms.ComboBox memoryWriteDataSize2ComboBox;
        private System.Windows.Forms.Label memoryWriteData2Label;
        private System.Windows.Forms.Label memoryWriteAddress2Label;
        private System.Windows.Forms.TextBox memoryWriteData2TextBox;
        private System.Windows.Forms.Button memoryWrite2Button;
        private System.Windows.Forms.Label memoryWriteDataSize1Label;
        private System.Windows.Forms.ComboBox memoryWriteDataSize1ComboBox;
        private System.Windows.Forms.Label memoryWriteData1Label;
        private System.Windows.Forms.Label memoryWriteAddress1Label;
        private System.Windows.Forms.TextBox memoryWriteData1TextBox;
        private System.Windows.Forms.Button memoryWrite1Button;
        private System.Windows.Forms.GroupBox memoryRead2GroupBox;
        private System.Windows.Forms.GroupBox memoryWrite2GroupBox;
        private System.Windows.Forms.ComboBox memoryReadAddress1ComboBox;
        private System.Windows.Forms.ComboBox memoryWriteAddress1ComboBox;
        private System.Windows.Forms.ComboBox memoryReadAddress2ComboBox;
        private System.Windows.Forms.ComboBox memoryWriteAddress2ComboBox;
        private System.Windows.Forms.Button cpuResetButton;
        private System.Windows.Forms.GroupBox cpuControlGroupBox;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.openBinFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.memoryRead1GroupBox = new System.Windows.Forms.GroupBox();
            this.memoryReadAddress1ComboBox = new System.Windows.Forms.ComboBox();
            this.memoryReadDataSize1Label = new System.Windows.Forms.Label();
            this.memoryReadDataSize1ComboBox = new System.Windows.Forms.ComboBox();
            this.memoryReadData1Label = new System.Windows.Forms.Label();
            this.memoryReadAddress1Label = new System.Windows.Forms.Label();
            this.memoryReadData1TextBox = new System.Windows.Forms.TextBox();
            this.memoryRead1Button = new System.Windows.Forms.Button();
            this.memoryReadDataSize2Label = new System.Windows.Forms.Label();
            this.memoryReadDataSize2ComboBox = new System.Windows.Forms.ComboBox();
            this.memoryReadData2Label = new System.Windows.Forms.Label();
            this.memoryReadAddress2Label = new System.Windows.Forms.Label();
            this.memoryReadData2TextBox = new System.Windows.Forms.TextBox();
            this.memoryRead2Button = new System.Windows.Forms.Button();
            this.memoryWrite1GroupBox = new System.Windows.Forms.GroupBox();
            this.memoryWriteAddress1ComboBox = new System.Windows.Forms.ComboBox();
            this.memoryWriteDataSize1Label = new System.Windows.Forms.Label();
            this.memoryWriteDataSize1ComboBox = new System.Windows.Forms.ComboBox();
            this.memoryWriteData1Label = new System.Windows.Forms.Label();
            this.memoryWriteAddress1Label = new System.Windows.Forms.Label();
            this.memoryWriteData1TextBox = new System.Windows.Forms.TextBox();
            this.memoryWrite1Button = new System.Windows.Forms.Button();
            this.memoryWriteDataSize2Label = new System.Windows.Forms.Label();
            this.memoryWriteDataSize2ComboBox = new System.Windows.Forms.ComboBox();
            this.memoryWriteData2Label = new System.Windows.Forms.Label();
            this.memoryWriteAddress2Label = new System.Windows.Forms.Label();
            this.memoryWriteData2TextBox = new System.Windows.Forms.TextBox();
            this.memoryWrite2Button = new System.Windows.Forms.Button();
            this.memoryRead2GroupBox = new System.Windows.Forms.GroupBox();
            this.memoryReadAddress2ComboBox = new System.Windows.Forms.ComboBox();
            this.memoryWrite2GroupBox = new System.Windows.Forms.GroupBox();
            this.memoryWriteAddress2ComboBox = new System.Windows.Forms.ComboBox();
            this.cpuResetButton = new System.Windows.Forms.Button();
            this.cpuControlGroupBox = new System.Windows.Forms.GroupBox();
            this.memoryRead1GroupBox.SuspendLayout();
            this.memoryWrite1GroupBox.SuspendLayout();
            this.memoryRead2GroupBox.SuspendLayout();
            this.memoryWrite2GroupBox.SuspendLayout();
            this.cpuControlGroupBox.SuspendLayout();
            this.SuspendLayout();
            //
            // openBinFileDialog
            //
            this.openBinFileDialog.DefaultExt = "*.bin";
            this.openBinFileDialog.Filter = "Matisseプログラム|*.bin";
            //
            // memoryRead1GroupBox
            //
            this.memoryRead1GroupBox.Controls.Add(this.memoryReadAddress1ComboBox);
            this.memoryRead1GroupBox.Controls.Add(this.memoryReadDataSize1Label);
            this.memoryRead1GroupBox.Controls.Add(this.memoryReadDataSize1ComboBox);
            this.memoryRead1GroupBox.Controls.Add(this.memoryReadData1Label);
            this.memoryRead1GroupBox.Controls.Add(this.memoryReadAddress1Label);
            this.memoryRead1GroupBox.Controls.Add(this.memoryReadData1TextBox);
            this.memoryRead1GroupBox.Controls.Add(this.memoryRead1Button);
            this.memoryRead1GroupBox.Location = new System.Drawing.Point(9, 11);
            this.memoryRead1GroupBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.memoryRead1GroupBox.Name = "memoryRead1GroupBox";
            this.memoryRead1GroupBox.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.memoryRead1GroupBox.Size = new System.Drawing.Size(184, 122);
            this.memoryRead1GroupBox.TabIndex = 1;
            this.memoryRead1GroupBox.TabStop = false;
            this.memoryRead1GroupBox.Text = "Memory Read1";
            //
            // memoryReadAddress1ComboBox
            //
            this.memoryReadAddress1ComboBox.FormattingEnabled = true;
            this.memoryReadAddress1ComboBox.Location = new System.Drawing.Point(8, 42);
            this.memoryReadAddress1ComboBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.memoryReadAddress1ComboBox.Name = "memoryReadAddress1ComboBox";
            this.memoryReadAddress1ComboBox.Size = new System.Drawing.Size(115, 23);
            this.memoryReadAddress1ComboBox.TabIndex = 33;
            this.memoryReadAddress1ComboBox.Text = "0x0000";
            this.memoryReadAddress1ComboBox.SelectedIndexChanged += new System.EventHandler(this.MemoryAddressComboBox_SelectedIndexChanged);
            //
            // memoryReadDataSize1Label
            //
            this.memoryReadDataSize1Label.AutoSize = true;
            this.memoryReadDataSize1Label.Location = new System.Drawing.Point(135, 25);
            this.memoryReadDataSize1Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.memoryReadDataSize1Label.Name = "memoryReadDataSize1Label";
            this.memoryReadDataSize1Label.Size = new System.Drawing.Size(34, 15);
            this.memoryReadDataSize1Label.TabIndex = 0;
            this.memoryReadDataSize1Label.Text = "Size";
            //
            // memoryReadDataSize1ComboBox
            //
            this.memoryReadDataSize1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.memoryReadDataSize1ComboBox.FormattingEnabled = true;
            this.memoryReadDataSize1ComboBox.Items.AddRange(new object[] { "1", "2", "4" });
            this.memoryReadDataSize1ComboBox.Location = new System.Drawing.Point(133, 42);
            this.memoryReadDataSize1ComboBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.memoryReadDataSize1ComboBox.Name = "memoryReadDataSize1ComboBox";
            this.memoryReadDataSize1ComboBox.Size = new System.Drawing.Size(46, 23);
            this.memoryReadDataSize1ComboBox.TabIndex = 3;
            //
            // memoryReadData1Label
            //
            this.memoryReadData1Label.AutoSize = true;
            this.memoryReadData1Label.Location = new System.Drawing.Point(8, 71);
            this.memoryReadData1Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.memoryReadData1Label.Name = "memoryReadData1Label";
            this.memoryReadData1Label.Size = new System.Drawing.Size(36, 15);
            this.memoryReadData1Label.TabIndex = 0;
            this.memoryReadData1Label.Text = "Data";
            //
            // memoryReadAddress1Label
            //
            this.memoryReadAddress1Label.AutoSize = true;
            this.memoryReadAddress1Label.Location = new System.Drawing.Point(8, 25);
            this.memoryReadAddress1Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.memoryReadAddress1Label.Name = "memoryReadAddress1Label";
            this.memoryReadAddress1Label.Size = new System.Drawing.Size(57, 15);
            this.memoryReadAddress1Label.TabIndex = 0;
            this.memoryReadAddress1Label.Text = "Address";
            //
            // memoryReadData1TextBox
            //
            this.memoryReadData1TextBox.Location = new System.Drawing.Point(8, 87);
            this.memoryReadData1TextBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.memoryReadData1TextBox.Name = "memoryReadData1TextBox";
            this.memoryReadData1TextBox.Size = new System.Drawing.Size(115, 22);
            this.memoryReadData1TextBox.TabIndex = 4;
            this.memoryReadData1TextBox.Text = "0x0000";
            //
            // memoryRead1Button
            //
            this.memoryRead1Button.Location = new System.Drawing.Point(130, 83);
            this.memoryRead1Button.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.memoryRead1Button.Name = "memoryRead1Button";
            this.memoryRead1Button.Size = new System.Drawing.Size(50, 28);
            this.memoryRead1Button.TabIndex = 5;
            this.memoryRead1Button.Text = "R";
            this.memoryRead1Button.UseVisualStyleBackColor = true;
            this.memoryRead1Button.Click += new System.EventHandler(this.MemoryReadButton_Click);
            //
            // memoryReadDataSize2Label
            //
            this.memoryReadDataSize2Label.AutoSize = true;
            this.memoryReadDataSize2Label.Location = new System.Drawing.Point(135, 25);
            this.memoryReadDataSize2Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.memoryReadDataSize2Label.Name = "memoryReadDataSize2Label";
            this.memoryReadDataSize2Label.Size = new System.Drawing.Size(34, 15);
            this.memoryReadDataSize2Label.TabIndex = 0;
            this.memoryReadDataSize2Label.Text = "Size";
            //
            // memoryReadDataSize2ComboBox
            //
            this.memoryReadDataSize2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.memoryReadDataSize2ComboBox.FormattingEnabled = true;
            this.memoryReadDataSize2ComboBox.Items.AddRange(new object[] { "1", "2", "4" });
            this.memoryReadDataSize2ComboBox.Location = new System.Drawing.Point(133, 42);
            this.memoryReadDataSize2ComboBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.memoryReadDataSize2ComboBox.Name = "memoryReadDataSize2ComboBox";
            this.memoryReadDataSize2ComboBox.Size = new System.Drawing.Size(46, 23);
            this.memoryReadDataSize2ComboBox.TabIndex = 7;
            //
            // memoryReadData2Label
            //
            this.memoryReadData2Label.AutoSize = true;
            this.memoryReadData2Label.Location = new System.Drawing.Point(8, 71);
            this.memoryReadData2Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.memoryReadData2Label.Name = "memoryReadData2Label";
            this.memoryReadData2Label.Size = new System.Drawing.Size(36, 15);
            this.memoryReadData2Label.TabIndex = 0;
            this.memoryReadData2Label.Text = "Data";
            //
            // memoryReadAddress2Label
            //
            this.memoryReadAddress2Label.AutoSize = true;
            this.memoryReadAddress2Label.Location = new System.Drawing.Point(8, 25);
            this.memoryReadAddress2Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.memoryReadAddress2Label.Name = "memoryReadAddress2Label";
            this.memoryReadAddress2Label.Size = new System.Drawing.Size(57, 15);
            this.memoryReadAddress2Label.TabIndex = 0;
            this.memoryReadAddress2Label.Text = "Address";
            //
            // memoryReadData2TextBox
            //
            this.memoryReadData2TextBox.Location = new System.Drawing.Point(8, 87);
            this.memoryReadData2TextBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.memoryReadData2TextBox.Name = "memoryReadData2TextBox";
            this.memoryReadData2TextBox.Size = new System.Drawing.Size(115, 22);
            this.memoryReadData2TextBox.TabIndex = 8;
            this.memoryReadData2TextBox.Text = "0x00";
            //
            // memoryRead2Button
            //
            this.memoryRead2Button.Location = new System.Drawing.Point(130, 83);
            this.memoryRead2Button.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.memoryRead2Button.Name = "memoryRead2Button";
            this.memoryRead2Button.Size = new System.Drawing.Size(50, 28);
            this.memoryRead2Button.TabIndex = 9;
            this.memoryRead2Button.Text = "R";
            this.memoryRead2Button.UseVisualStyleBackColor = true;
            this.memoryRead2Button.Click += new System.EventHandler(this.MemoryReadButton_Click);
            //
            // memoryWrite1GroupBox
            //
            this.memoryWrite1GroupBox.Controls.Add(this.memoryWriteAddress1ComboBox);
            this.memoryWrite1GroupBox.Controls.Add(this.memoryWriteDataSize1Label);
            this.memoryWrite1GroupBox.Controls.Add(this.memoryWriteDataSize1ComboBox);
            this.memoryWrite1GroupBox.Controls.Add(this.memoryWriteData1Label);
            this.memoryWrite1GroupBox.Controls.Add(this.memoryWriteAddress1Label);
            this.memoryWrite1GroupBox.Controls.Add(this.memoryWriteData1TextBox);
            this.memoryWrite1GroupBox.Controls.Add(this.memoryWrite1Button);
            this.memoryWrite1GroupBox.Location = new System.Drawing.Point(9, 277);
            this.memoryWrite1GroupBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.memoryWrite1GroupBox.Name = "memoryWrite1GroupBox";
            this.memoryWrite1GroupBox.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.memoryWrite1GroupBox.Size = new System.Drawing.Size(184, 122);
            this.memoryWrite1GroupBox.TabIndex = 10;
            this.memoryWrite1GroupBox.TabStop = false;
            this.memoryWrite1GroupBox.Text = "Memory Write1";
            //
            // memoryWriteAddress1ComboBox
            //
            this.memoryWriteAddress1ComboBox.FormattingEnabled = true;
            this.memoryWriteAddress1ComboBox.Location = new System.Drawing.Point(8, 42);
            this.memoryWriteAddress1ComboBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.memoryWriteAddress1ComboBox.Name = "memoryWriteAddress1ComboBox";
            this.memoryWriteAddress1ComboBox.Size = new System.Drawing.Size(115, 23);
            this.memoryWriteAddress1ComboBox.TabIndex = 34;
            this.memoryWriteAddress1ComboBox.Text = "0x0000";
            this.memoryWriteAddress1ComboBox.SelectedIndexChanged += new System.EventHandler(this.MemoryAddressComboBox_SelectedIndexChanged);
            //
            // memoryWriteDataSize1Label
            //
            this.memoryWriteDataSize1Label.AutoSize = true;
            this.memoryWriteDataSize1Label.Location = new System.Drawing.Point(135, 25);
            this.memoryWriteDataSize1Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.memoryWriteDataSize1Label.Name = "memoryWriteDataSize1Label";
            this.memoryWriteDataSize1Label.Size = new System.Drawing.Size(34, 15);
            this.memoryWriteDataSize1Label.TabIndex = 0;
            this.memoryWriteDataSize1Label.Text = "Size";
            //
            // memoryWriteDataSize1ComboBox
            //
            this.memoryWriteDataSize1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.memoryWriteDataSize1ComboBox.FormattingEnabled = true;
            this.memoryWriteDataSize1ComboBox.Items.AddRange(new object[] { "1", "2", "4" });
            this.memoryWriteDataSize1ComboBox.Location = new System.Drawing.Point(133, 42);
            this.memoryWriteDataSize1ComboBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.memoryWriteDataSize1ComboBox.Name = "memoryWriteDataSize1ComboBox";
            this.memoryWriteDataSize1ComboBox.Size = new System.Drawing.Size(46, 23);
            this.memoryWriteDataSize1ComboBox.TabIndex = 12;
            //
            // memoryWriteData1Label
            //
            this.memoryWriteData1Label.AutoSize = true;
            this.memoryWriteData1Label.Location = new System.Drawing.Point(8, 75);
            this.memoryWriteData1Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.memoryWriteData1Label.Name = "memoryWriteData1Label";
            this.memoryWriteData1Label.Size = new System.Drawing.Size(36, 15);
            this.memoryWriteData1Label.TabIndex = 0;
            this.memoryWriteData1Label.Text = "Data";
            //
            // memoryWriteAddress1Label
            //
            this.memoryWriteAddress1Label.AutoSize = true;
            this.memoryWriteAddress1Label.Location = new System.Drawing.Point(8, 25);
            this.memoryWriteAddress1Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.memoryWriteAddress1Label.Name = "memoryWriteAddress1Label";
            this.memoryWriteAddress1Label.Size = new System.Drawing.Size(57, 15);
            this.memoryWriteAddress1Label.TabIndex = 0;
            this.memoryWriteAddress1Label.Text = "Address";
            //
            // memoryWriteData1TextBox
            //
            this.memoryWriteData1TextBox.Location = new System.Drawing.Point(8, 92);
            this.memoryWriteData1TextBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.memoryWriteData1TextBox.Name = "memoryWriteData1TextBox";
            this.memoryWriteData1TextBox.Size = new System.Drawing.Size(115, 22);
            this.memoryWriteData1TextBox.TabIndex = 13;
            this.memoryWriteData1TextBox.Text = "0x00";
            //
            // memoryWrite1Button
            //
            this.memoryWrite1Button.Location = new System.Drawing.Point(130, 87);
            this.memoryWrite1Button.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.memoryWrite1Button.Name = "memoryWrite1Button";
            this.memoryWrite1Button.Size = new System.Drawing.Size(50, 28);
            this.memoryWrite1Button.TabIndex = 14;
            this.memoryWrite1Button.Text = "W";
            this.memoryWrite1Button.UseVisualStyleBackColor = true;
            this.memoryWrite1Button.Click += new System.EventHandler(this.MemoryWriteButton_Click);
            //
            // memoryWriteDataSize2Label
            //
            this.memoryWriteDataSize2Label.AutoSize = true;
            this.memoryWriteDataSize2Label.Location = new System.Drawing.Point(135, 25);
            this.memoryWriteDataSize2Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.memoryWriteDataSize2Label.Name = "memoryWriteDataSize2Label";
            this.memoryWriteDataSize2Label.Size = new System.Drawing.Size(34, 15);
            this.memoryWriteDataSize2Label.TabIndex = 0;
            this.memoryWriteDataSize2Label.Text = "Size";
            //
            // memoryWriteDataSize2ComboBox
            //
            this.memoryWriteDataSize2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.memoryWriteDataSize2ComboBox.FormattingEnabled = true;
            this.memoryWriteDataSize2ComboBox.Items.AddRange(new object[] { "1", "2", "4" });
            this.memoryWriteDataSize2ComboBox.Location = new System.Drawing.Point(133, 42);
            this.memoryWriteDataSize2ComboBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.memoryWriteDataSize2ComboBox.Name = "memoryWriteDataSize2ComboBox";
            this.memoryWriteDataSize2ComboBox.Size = new System.Drawing.Size(46, 23);
            this.memoryWriteDataSize2ComboBox.TabIndex = 16;
            //
            // memoryWriteData2Label
            //
            this.memoryWriteData2Label.AutoSize = true;
            this.memoryWriteData2Label.Location = new System.Drawing.Point(8, 71);
            this.memoryWriteData2Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.memoryWriteData2Label.Name = "memoryWriteData2Label";
            this.memoryWriteData2Label.Size = new System.Drawing.Size(36, 15);
            this.memoryWriteData2Label.TabIndex = 0;
            this.memoryWriteData2Label.Text = "Data";
            //
            // memoryWriteAddress2Label
            //
            this.memoryWriteAddress2Label.AutoSize = true;
            this.memoryWriteAddress2Label.Location = new System.Drawing.Point(8, 25);
            this.memoryWriteAddress2Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.memoryWriteAddress2Label.Name = "memoryWriteAddress2Label";
            this.memoryWriteAddress2Label.Size = new System.Drawing.Size(57, 15);
            this.memoryWriteAddress2Label.TabIndex = 0;
            this.memoryWriteAddress2Label.Text = "Address";
            //
            // memoryWriteData2TextBox
            //
            this.memoryWriteData2TextBox.Location = new System.Drawing.Point(8, 87);
            this.memoryWriteData2TextBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.memoryWriteData2TextBox.Name = "memoryWriteData2TextBox";
            this.memoryWriteData2TextBox.Size = new System.Drawing.Size(115, 22);
            this.memoryWriteData2TextBox.TabIndex = 17;
            this.memoryWriteData2TextBox.Text = "0x00";
            //
            // memoryWrite2Button
            //
            this.memoryWrite2Button.Location = new System.Drawing.Point(130, 87);
            this.memoryWrite2Button.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.memoryWrite2Button.Name = "memoryWrite2Button";
            this.memoryWrite2Button.Size = new System.Drawing.Size(50, 28);
            this.memoryWrite2Button.TabIndex = 18;
            this.memoryWrite2Button.Text = "W";
            this.memoryWrite2Button.UseVisualStyleBackColor = true;
            this.memoryWrite2Button.Click += new System.EventHandler(this.MemoryWriteButton_Click);
            //
            // memoryRead2GroupBox
            //
            this.memoryRead2GroupBox.Controls.Add(this.memoryReadAddress2ComboBox);
            this.memoryRead2GroupBox.Controls.Add(this.memoryReadDataSize2Label);
            this.memoryRead2GroupBox.Controls.Add(this.memoryReadData2TextBox);
            this.memoryRead2GroupBox.Controls.Add(this.memoryRead2Button);
            this.memoryRead2GroupBox.Controls.Add(this.memoryReadDataSize2ComboBox);
            this.memoryRead2GroupBox.Controls.Add(this.memoryReadAddress2Label);
            this.memoryRead2GroupBox.Controls.Add(this.memoryReadData2Label);
            this.memoryRead2GroupBox.Location = new System.Drawing.Point(9, 146);
            this.memoryRead2GroupBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.memoryRead2GroupBox.Name = "memoryRead2GroupBox";
            this.memoryRead2GroupBox.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.memoryRead2GroupBox.Size = new System.Drawing.Size(184, 122);
            this.memoryRead2GroupBox.TabIndex = 11;
            this.memoryRead2GroupBox.TabStop = false;
            this.memoryRead2GroupBox.Text = "Memory Read2";
            //
            // memoryReadAddress2ComboBox
            //
            this.memoryReadAddress2ComboBox.FormattingEnabled = true;
            this.memoryReadAddress2ComboBox.Location = new System.Drawing.Point(8, 42);
            this.memoryReadAddress2ComboBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.memoryReadAddress2ComboBox.Name = "memoryReadAddress2ComboBox";
            this.memoryReadAddress2ComboBox.Size = new System.Drawing.Size(115, 23);
            this.memoryReadAddress2ComboBox.TabIndex = 34;
            this.memoryReadAddress2ComboBox.Text = "0x0000";
            this.memoryReadAddress2ComboBox.SelectedIndexChanged += new System.EventHandler(this.MemoryAddressComboBox_SelectedIndexChanged);
            //
            // memoryWrite2GroupBox
            //
            this.memoryWrite2GroupBox.Controls.Add(this.memoryWriteAddress2ComboBox);
            this.memoryWrite2GroupBox.Controls.Add(this.memoryWriteAddress2Label);
            this.memoryWrite2GroupBox.Controls.Add(this.memoryWriteDataSize2Label);
            this.memoryWrite2GroupBox.Controls.Add(this.memoryWriteData2Label);
            this.memoryWrite2GroupBox.Controls.Add(this.memoryWrite2Button);
            this.memoryWrite2GroupBox.Controls.Add(this.memoryWriteDataSize2ComboBox);
            this.memoryWrite2GroupBox.Controls.Add(this.memoryWriteData2TextBox);
            this.memoryWrite2GroupBox.Location = new System.Drawing.Point(9, 407);
            this.memoryWrite2GroupBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.memoryWrite2GroupBox.Name = "memoryWrite2GroupBox";
            this.memoryWrite2GroupBox.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.memoryWrite2GroupBox.Size = new System.Drawing.Size(184, 122);
            this.memoryWrite2GroupBox.TabIndex = 15;
            this.memoryWrite2GroupBox.TabStop = false;
            this.memoryWrite2GroupBox.Text = "Memory Write2";
            //
            // memoryWriteAddress2ComboBox
            //
            this.memoryWriteAddress2ComboBox.FormattingEnabled = true;
            this.memoryWriteAddress2ComboBox.Location = new System.Drawing.Point(8, 42);
            this.memoryWriteAddress2ComboBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.memoryWriteAddress2ComboBox.Name = "memoryWriteAddress2ComboBox";
            this.memoryWriteAddress2ComboBox.Size = new System.Drawing.Size(115, 23);
            this.memoryWriteAddress2ComboBox.TabIndex = 34;
            this.memoryWriteAddress2ComboBox.Text = "0x0000";
            this.memoryWriteAddress2ComboBox.SelectedIndexChanged += new System.EventHandler(this.MemoryAddressComboBox_SelectedIndexChanged);
            //
            // cpuResetButton
            //
            this.cpuResetButton.Location = new System.Drawing.Point(32, 21);
            this.cpuResetButton.Name = "cpuResetButton";
            this.cpuResetButton.Size = new System.Drawing.Size(117, 28);
            this.cpuResetButton.TabIndex = 16;
            this.cpuResetButton.Text = "Reset";
            this.cpuResetButton.UseVisualStyleBackColor = true;
            this.cpuResetButton.Click += new System.EventHandler(this.cpuResetButton_Click);
            //
            // cpuControlGroupBox
            //
            this.cpuControlGroupBox.Controls.Add(this.cpuResetButton);
            this.cpuControlGroupBox.Location = new System.Drawing.Point(9, 544);
            this.cpuControlGroupBox.Name = "cpuControlGroupBox";
            this.cpuControlGroupBox.Size = new System.Drawing.Size(184, 56);
            this.cpuControlGroupBox.TabIndex = 35;
            this.cpuControlGroupBox.TabStop = false;
            this.cpuControlGroupBox.Text = "CPU Control";
            //
            // MatisseBasicLsiForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(204, 752);
            this.ControlBox = false;
            this.Controls.Add(this.cpuControlGroupBox);
            this.Controls.Add(this.memoryWrite2GroupBox);
            this.Controls.Add(this.memoryRead2GroupBox);
            this.Controls.Add(this.memoryWrite1GroupBox);
            this.Controls.Add(this.memoryRead1GroupBox);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "MatisseBasicLsiForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MatisseDebugForm_FormClosing);
            this.Load += new System.EventHandler(this.MatisseDebugForm_Load);
            this.memoryRead1GroupBox.ResumeLayout(false);
            this.memoryRead1GroupBox.PerformLayout();
            this.memoryWrite1GroupBox.ResumeLayout(false);
            this.memoryWrite1GroupBox.PerformLayout();
            this.memoryRead2GroupBox.ResumeLayout(false);
            this.memoryRead2GroupBox.PerformLayout();
            this.memoryWrite2GroupBox.ResumeLayout(false);
            this.memoryWrite2GroupBox.PerformLayout();
            this.cpuControlGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
