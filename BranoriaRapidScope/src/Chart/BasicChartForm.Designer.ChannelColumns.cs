namespace Branoria.RapidScope.Chart {
  using System;
  using System.Drawing;
  using System.Windows.Forms;

  public partial class BasicChartForm {
    /// <summary>
    /// Lays out the per-channel rows (y zoom, source, type, coupling, unit), the chart with its
    /// eight series, and the info strip. Every field it touches must already be constructed, since
    /// properties are set on them directly.
    /// </summary>
    private void InitializeChannelColumnsAndChart() {
      // The chart area and series are locals. Once added below, they are reachable only through
      // chart.ChartAreas and chart.Series.
      System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
      System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
      System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
      System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
      System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
      System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
      System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
      System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
      System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
      //
      // chYZoomOutButton7
      //
      chYZoomOutButton7.Dock = System.Windows.Forms.DockStyle.Left;
      // The last Font argument is the GDI character set used with MS UI Gothic. Every font in this
      // method passes the same 128, so change them together.
      chYZoomOutButton7.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)128);
      chYZoomOutButton7.Image = Properties.Resources.y_zoom_out;
      chYZoomOutButton7.Location = new System.Drawing.Point(0, 0);
      chYZoomOutButton7.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
      chYZoomOutButton7.Name = "chYZoomOutButton7";
      chYZoomOutButton7.Size = new System.Drawing.Size(40, 39);
      chYZoomOutButton7.TabIndex = 8;
      chYZoomOutButton7.UseVisualStyleBackColor = true;
      // One handler serves every channel's zoom-out button. Which channel was clicked is known
      // only through sender.
      chYZoomOutButton7.Click += new System.EventHandler(yZoomOutButton_Click);
      //
      // yScalePanel8
      //
      yScalePanel8.Controls.Add(chYZoomInButton8);
      yScalePanel8.Controls.Add(chYZoomOutButton8);
      yScalePanel8.Dock = DockStyle.Right;
      // Row 8 starts at y 364 and is 78 high, twice the 39 of rows 1 to 7. Its zoom, source and
      // unit controls are sized to match, so resize them together.
      yScalePanel8.Location = new Point(202, 364);
      yScalePanel8.Margin = new Padding(5, 4, 5, 4);
      yScalePanel8.Name = "yScalePanel8";
      yScalePanel8.Size = new Size(92, 78);
      yScalePanel8.TabIndex = 24;
      //
      // chYZoomInButton8
      //
      chYZoomInButton8.Dock = DockStyle.Left;
      chYZoomInButton8.Font = new Font("MS UI Gothic", 8F, FontStyle.Bold, GraphicsUnit.Point, (Byte) 128);
      chYZoomInButton8.Image = Properties.Resources.y_zoom_in;
      chYZoomInButton8.Location = new Point(40, 0);
      chYZoomInButton8.Margin = new Padding(5, 4, 5, 4);
      chYZoomInButton8.Name = "chYZoomInButton8";
      chYZoomInButton8.Size = new Size(40, 78);
      chYZoomInButton8.TabIndex = 9;
      chYZoomInButton8.UseVisualStyleBackColor = true;
      // Zoom-in is shared the same way across channels, with sender telling them apart.
      chYZoomInButton8.Click += new EventHandler(yZoomInButton_Click);
      //
      // chYZoomOutButton8
      //
      chYZoomOutButton8.Dock = DockStyle.Left;
      chYZoomOutButton8.Font = new Font("MS UI Gothic", 8F, FontStyle.Bold, GraphicsUnit.Point, (Byte) 128);
      chYZoomOutButton8.Image = Properties.Resources.y_zoom_out;
      chYZoomOutButton8.Location = new Point(0, 0);
      chYZoomOutButton8.Margin = new Padding(5, 4, 5, 4);
      chYZoomOutButton8.Name = "chYZoomOutButton8";
      chYZoomOutButton8.Size = new Size(40, 78);
      chYZoomOutButton8.TabIndex = 8;
      chYZoomOutButton8.UseVisualStyleBackColor = true;
      chYZoomOutButton8.Click += new EventHandler(yZoomOutButton_Click);
      //
      // chSourceLabel
      //
      chSourceLabel.AutoSize = true;
      // Header labels sit at y 1, above the channel rows. The rows step by 48 px (28, 76, 124 …
      // 364, with 28 + 48 × 7 = 364). Header x positions match their columns: Source 305, Type
      // 539, CPL 690, Unit 765.
      chSourceLabel.Font = new Font("MS UI Gothic", 10F, FontStyle.Bold, GraphicsUnit.Point, (Byte) 128);
      chSourceLabel.Location = new Point(305, 1);
      chSourceLabel.Margin = new Padding(5, 0, 5, 0);
      chSourceLabel.Name = "chSourceLabel";
      chSourceLabel.Size = new Size(74, 20);
      chSourceLabel.TabIndex = 20;
      chSourceLabel.Text = "Source";
      chSourceLabel.TextAlign = ContentAlignment.MiddleCenter;
      //
      // chSourcePanel1
      //
      chSourcePanel1.Controls.Add(this.chSourceCsvOpenButton1);
      chSourcePanel1.Controls.Add(this.chSourceComboBox1);
      // Dock Fill makes the panel take its whole cell, so its width follows the Source column
      // rather than the 223 set here.
      chSourcePanel1.Dock = DockStyle.Fill;
      chSourcePanel1.Location = new Point(305, 28);
      chSourcePanel1.Margin = new Padding(5, 4, 5, 4);
      chSourcePanel1.Name = "chSourcePanel1";
      chSourcePanel1.Size = new Size(223, 39);
      chSourcePanel1.TabIndex = 15;
      //
      // chSourceCsvOpenButton1
      //
      this.chSourceCsvOpenButton1.Location = new System.Drawing.Point(180, 2);
      this.chSourceCsvOpenButton1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
      this.chSourceCsvOpenButton1.Name = "chSourceCsvOpenButton1";
      this.chSourceCsvOpenButton1.Size = new System.Drawing.Size(38, 34);
      this.chSourceCsvOpenButton1.TabIndex = 33;
      this.chSourceCsvOpenButton1.Text = "...";
      this.chSourceCsvOpenButton1.UseVisualStyleBackColor = true;
      // All eight "..." buttons share this handler and are told apart only by sender.
      this.chSourceCsvOpenButton1.Click += new System.EventHandler(this.chSourceCsvOpenButton_Click);
      //
      // chSourceComboBox1
      //
      chSourceComboBox1.FormattingEnabled = true;
      chSourceComboBox1.Location = new Point(5, 4);
      chSourceComboBox1.Margin = new Padding(5, 4, 5, 4);
      chSourceComboBox1.Name = "chSourceComboBox1";
      chSourceComboBox1.Size = new Size(169, 26);
      chSourceComboBox1.TabIndex = 32;
      // The source combo keeps the default DropDown style, so text can be typed as well as picked.
      // KeyUp sees typed text, which does not raise SelectedIndexChanged.
      chSourceComboBox1.SelectedIndexChanged += new EventHandler(chSourceComboBox_SelectedIndexChanged);
      chSourceComboBox1.KeyUp += new KeyEventHandler(chSourceComboBox_KeyUp);
      //
      // chSourcePanel2
      //
      chSourcePanel2.Controls.Add(this.chSourceCsvOpenButton2);
      chSourcePanel2.Controls.Add(this.chSourceComboBox2);
      chSourcePanel2.Dock = DockStyle.Fill;
      chSourcePanel2.Location = new Point(305, 76);
      chSourcePanel2.Margin = new Padding(5, 4, 5, 4);
      chSourcePanel2.Name = "chSourcePanel2";
      chSourcePanel2.Size = new Size(223, 39);
      chSourcePanel2.TabIndex = 16;
      //
      // chSourceCsvOpenButton2
      //
      this.chSourceCsvOpenButton2.Location = new System.Drawing.Point(180, 2);
      this.chSourceCsvOpenButton2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
      this.chSourceCsvOpenButton2.Name = "chSourceCsvOpenButton2";
      this.chSourceCsvOpenButton2.Size = new System.Drawing.Size(38, 34);
      this.chSourceCsvOpenButton2.TabIndex = 33;
      this.chSourceCsvOpenButton2.Text = "...";
      this.chSourceCsvOpenButton2.UseVisualStyleBackColor = true;
      this.chSourceCsvOpenButton2.Click += new System.EventHandler(this.chSourceCsvOpenButton_Click);
      //
      // chSourceComboBox2
      //
      chSourceComboBox2.FormattingEnabled = true;
      chSourceComboBox2.Location = new Point(5, 6);
      chSourceComboBox2.Margin = new Padding(5, 4, 5, 4);
      chSourceComboBox2.Name = "chSourceComboBox2";
      chSourceComboBox2.Size = new Size(169, 26);
      chSourceComboBox2.TabIndex = 33;
      chSourceComboBox2.SelectedIndexChanged += new EventHandler(chSourceComboBox_SelectedIndexChanged);
      chSourceComboBox2.KeyUp += new KeyEventHandler(chSourceComboBox_KeyUp);
      //
      // chSourcePanel3
      //
      chSourcePanel3.Controls.Add(this.chSourceCsvOpenButton3);
      chSourcePanel3.Controls.Add(this.chSourceComboBox3);
      chSourcePanel3.Dock = DockStyle.Fill;
      chSourcePanel3.Location = new Point(305, 124);
      chSourcePanel3.Margin = new Padding(5, 4, 5, 4);
      chSourcePanel3.Name = "chSourcePanel3";
      chSourcePanel3.Size = new Size(223, 39);
      chSourcePanel3.TabIndex = 17;
      //
      // chSourceCsvOpenButton3
      //
      this.chSourceCsvOpenButton3.Location = new System.Drawing.Point(180, 2);
      this.chSourceCsvOpenButton3.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
      this.chSourceCsvOpenButton3.Name = "chSourceCsvOpenButton3";
      this.chSourceCsvOpenButton3.Size = new System.Drawing.Size(38, 34);
      this.chSourceCsvOpenButton3.TabIndex = 33;
      this.chSourceCsvOpenButton3.Text = "...";
      this.chSourceCsvOpenButton3.UseVisualStyleBackColor = true;
      this.chSourceCsvOpenButton3.Click += new System.EventHandler(this.chSourceCsvOpenButton_Click);
      //
      // chSourceComboBox3
      //
      chSourceComboBox3.FormattingEnabled = true;
      chSourceComboBox3.Location = new Point(5, 6);
      chSourceComboBox3.Margin = new Padding(5, 4, 5, 4);
      chSourceComboBox3.Name = "chSourceComboBox3";
      chSourceComboBox3.Size = new Size(169, 26);
      chSourceComboBox3.TabIndex = 34;
      chSourceComboBox3.SelectedIndexChanged += new EventHandler(chSourceComboBox_SelectedIndexChanged);
      chSourceComboBox3.KeyUp += new KeyEventHandler(chSourceComboBox_KeyUp);
      //
      // chSourcePanel4
      //
      chSourcePanel4.Controls.Add(this.chSourceCsvOpenButton4);
      chSourcePanel4.Controls.Add(this.chSourceComboBox4);
      chSourcePanel4.Dock = DockStyle.Fill;
      chSourcePanel4.Location = new Point(305, 172);
      chSourcePanel4.Margin = new Padding(5, 4, 5, 4);
      chSourcePanel4.Name = "chSourcePanel4";
      chSourcePanel4.Size = new Size(223, 39);
      chSourcePanel4.TabIndex = 34;
      //
      // chSourceCsvOpenButton4
      //
      this.chSourceCsvOpenButton4.Location = new System.Drawing.Point(180, 2);
      this.chSourceCsvOpenButton4.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
      this.chSourceCsvOpenButton4.Name = "chSourceCsvOpenButton4";
      this.chSourceCsvOpenButton4.Size = new System.Drawing.Size(38, 34);
      this.chSourceCsvOpenButton4.TabIndex = 33;
      this.chSourceCsvOpenButton4.Text = "...";
      this.chSourceCsvOpenButton4.UseVisualStyleBackColor = true;
      this.chSourceCsvOpenButton4.Click += new System.EventHandler(this.chSourceCsvOpenButton_Click);
      //
      // chSourceComboBox4
      //
      chSourceComboBox4.FormattingEnabled = true;
      chSourceComboBox4.Location = new Point(5, 6);
      chSourceComboBox4.Margin = new Padding(5, 4, 5, 4);
      chSourceComboBox4.Name = "chSourceComboBox4";
      chSourceComboBox4.Size = new Size(169, 26);
      chSourceComboBox4.TabIndex = 35;
      chSourceComboBox4.SelectedIndexChanged += new EventHandler(chSourceComboBox_SelectedIndexChanged);
      chSourceComboBox4.KeyUp += new KeyEventHandler(chSourceComboBox_KeyUp);
      //
      // chSourcePanel5
      //
      chSourcePanel5.Controls.Add(this.chSourceCsvOpenButton5);
      chSourcePanel5.Controls.Add(this.chSourceComboBox5);
      chSourcePanel5.Dock = DockStyle.Fill;
      chSourcePanel5.Location = new Point(305, 220);
      chSourcePanel5.Margin = new Padding(5, 4, 5, 4);
      chSourcePanel5.Name = "chSourcePanel5";
      chSourcePanel5.Size = new Size(223, 39);
      chSourcePanel5.TabIndex = 34;
      //
      // chSourceCsvOpenButton5
      //
      this.chSourceCsvOpenButton5.Location = new System.Drawing.Point(180, 2);
      this.chSourceCsvOpenButton5.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
      this.chSourceCsvOpenButton5.Name = "chSourceCsvOpenButton5";
      this.chSourceCsvOpenButton5.Size = new System.Drawing.Size(38, 34);
      this.chSourceCsvOpenButton5.TabIndex = 33;
      this.chSourceCsvOpenButton5.Text = "...";
      this.chSourceCsvOpenButton5.UseVisualStyleBackColor = true;
      this.chSourceCsvOpenButton5.Click += new System.EventHandler(this.chSourceCsvOpenButton_Click);
      //
      // chSourceComboBox5
      //
      chSourceComboBox5.FormattingEnabled = true;
      chSourceComboBox5.Location = new Point(5, 6);
      chSourceComboBox5.Margin = new Padding(5, 4, 5, 4);
      chSourceComboBox5.Name = "chSourceComboBox5";
      chSourceComboBox5.Size = new Size(169, 26);
      chSourceComboBox5.TabIndex = 35;
      chSourceComboBox5.SelectedIndexChanged += new EventHandler(chSourceComboBox_SelectedIndexChanged);
      chSourceComboBox5.KeyUp += new KeyEventHandler(chSourceComboBox_KeyUp);
      //
      // chSourcePanel6
      //
      chSourcePanel6.Controls.Add(this.chSourceCsvOpenButton6);
      chSourcePanel6.Controls.Add(this.chSourceComboBox6);
      chSourcePanel6.Dock = DockStyle.Fill;
      chSourcePanel6.Location = new Point(305, 268);
      chSourcePanel6.Margin = new Padding(5, 4, 5, 4);
      chSourcePanel6.Name = "chSourcePanel6";
      chSourcePanel6.Size = new Size(223, 39);
      chSourcePanel6.TabIndex = 34;
      //
      // chSourceCsvOpenButton6
      //
      this.chSourceCsvOpenButton6.Location = new System.Drawing.Point(180, 2);
      this.chSourceCsvOpenButton6.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
      this.chSourceCsvOpenButton6.Name = "chSourceCsvOpenButton6";
      this.chSourceCsvOpenButton6.Size = new System.Drawing.Size(38, 34);
      this.chSourceCsvOpenButton6.TabIndex = 33;
      this.chSourceCsvOpenButton6.Text = "...";
      this.chSourceCsvOpenButton6.UseVisualStyleBackColor = true;
      this.chSourceCsvOpenButton6.Click += new System.EventHandler(this.chSourceCsvOpenButton_Click);
      //
      // chSourceComboBox6
      //
      chSourceComboBox6.FormattingEnabled = true;
      chSourceComboBox6.Location = new Point(5, 6);
      chSourceComboBox6.Margin = new Padding(5, 4, 5, 4);
      chSourceComboBox6.Name = "chSourceComboBox6";
      chSourceComboBox6.Size = new Size(169, 26);
      chSourceComboBox6.TabIndex = 35;
      chSourceComboBox6.SelectedIndexChanged += new EventHandler(chSourceComboBox_SelectedIndexChanged);
      chSourceComboBox6.KeyUp += new KeyEventHandler(chSourceComboBox_KeyUp);
      //
      // chSourcePanel7
      //
      chSourcePanel7.Controls.Add(this.chSourceCsvOpenButton7);
      chSourcePanel7.Controls.Add(this.chSourceComboBox7);
      chSourcePanel7.Dock = DockStyle.Fill;
      chSourcePanel7.Location = new Point(305, 316);
      chSourcePanel7.Margin = new Padding(5, 4, 5, 4);
      chSourcePanel7.Name = "chSourcePanel7";
      chSourcePanel7.Size = new Size(223, 39);
      chSourcePanel7.TabIndex = 34;
      //
      // chSourceCsvOpenButton7
      //
      this.chSourceCsvOpenButton7.Location = new System.Drawing.Point(180, 2);
      this.chSourceCsvOpenButton7.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
      this.chSourceCsvOpenButton7.Name = "chSourceCsvOpenButton7";
      this.chSourceCsvOpenButton7.Size = new System.Drawing.Size(38, 34);
      this.chSourceCsvOpenButton7.TabIndex = 33;
      this.chSourceCsvOpenButton7.Text = "...";
      this.chSourceCsvOpenButton7.UseVisualStyleBackColor = true;
      this.chSourceCsvOpenButton7.Click += new System.EventHandler(this.chSourceCsvOpenButton_Click);
      //
      // chSourceComboBox7
      //
      chSourceComboBox7.FormattingEnabled = true;
      chSourceComboBox7.Location = new Point(5, 6);
      chSourceComboBox7.Margin = new Padding(5, 4, 5, 4);
      chSourceComboBox7.Name = "chSourceComboBox7";
      chSourceComboBox7.Size = new Size(169, 26);
      chSourceComboBox7.TabIndex = 35;
      chSourceComboBox7.SelectedIndexChanged += new EventHandler(chSourceComboBox_SelectedIndexChanged);
      chSourceComboBox7.KeyUp += new KeyEventHandler(chSourceComboBox_KeyUp);
      //
      // chSourcePanel8
      //
      chSourcePanel8.Controls.Add(this.chSourceCsvOpenButton8);
      chSourcePanel8.Controls.Add(this.chSourceComboBox8);
      chSourcePanel8.Dock = DockStyle.Fill;
      chSourcePanel8.Location = new Point(305, 364);
      chSourcePanel8.Margin = new Padding(5, 4, 5, 4);
      chSourcePanel8.Name = "chSourcePanel8";
      chSourcePanel8.Size = new Size(223, 78);
      chSourcePanel8.TabIndex = 34;
      //
      // chSourceCsvOpenButton8
      //
      this.chSourceCsvOpenButton8.Location = new System.Drawing.Point(180, 2);
      this.chSourceCsvOpenButton8.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
      this.chSourceCsvOpenButton8.Name = "chSourceCsvOpenButton8";
      this.chSourceCsvOpenButton8.Size = new System.Drawing.Size(38, 34);
      this.chSourceCsvOpenButton8.TabIndex = 33;
      this.chSourceCsvOpenButton8.Text = "...";
      this.chSourceCsvOpenButton8.UseVisualStyleBackColor = true;
      this.chSourceCsvOpenButton8.Click += new System.EventHandler(this.chSourceCsvOpenButton_Click);
      //
      // chSourceComboBox8
      //
      chSourceComboBox8.FormattingEnabled = true;
      chSourceComboBox8.Location = new Point(5, 6);
      chSourceComboBox8.Margin = new Padding(5, 4, 5, 4);
      chSourceComboBox8.Name = "chSourceComboBox8";
      chSourceComboBox8.Size = new Size(169, 26);
      chSourceComboBox8.TabIndex = 35;
      chSourceComboBox8.SelectedIndexChanged += new EventHandler(chSourceComboBox_SelectedIndexChanged);
      chSourceComboBox8.KeyUp += new KeyEventHandler(chSourceComboBox_KeyUp);
      //
      // chTypeLabel
      //
      chTypeLabel.AutoSize = true;
      chTypeLabel.Font = new Font("MS UI Gothic", 10F, FontStyle.Bold, GraphicsUnit.Point, (Byte) 128);
      chTypeLabel.Location = new Point(539, 1);
      chTypeLabel.Margin = new Padding(5, 0, 5, 0);
      chTypeLabel.Name = "chTypeLabel";
      chTypeLabel.Size = new Size(55, 20);
      chTypeLabel.TabIndex = 25;
      chTypeLabel.Text = "Type";
      chTypeLabel.TextAlign = ContentAlignment.MiddleCenter;
      //
      // chTypeComboBox1
      //
      chTypeComboBox1.Anchor = AnchorStyles.Left;
      // DropDownList allows only listed items, unlike the source combos. Every change here arrives
      // through SelectedIndexChanged.
      chTypeComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
      chTypeComboBox1.FormattingEnabled = true;
      // Anchored Left only, the box is centred vertically in its cell. Row 1 starts at y 28 and is
      // 39 high, so 28 + (39 − 26) / 2 = 34.
      chTypeComboBox1.Location = new Point(539, 34);
      chTypeComboBox1.Margin = new Padding(5, 4, 5, 4);
      chTypeComboBox1.Name = "chTypeComboBox1";
      chTypeComboBox1.Size = new Size(130, 26);
      chTypeComboBox1.TabIndex = 28;
      chTypeComboBox1.SelectedIndexChanged += new EventHandler(chTypeComboBox_SelectedIndexChanged);
      //
      // chTypeComboBox2
      //
      chTypeComboBox2.Anchor = AnchorStyles.Left;
      chTypeComboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
      chTypeComboBox2.FormattingEnabled = true;
      chTypeComboBox2.Location = new Point(539, 82);
      chTypeComboBox2.Margin = new Padding(5, 4, 5, 4);
      chTypeComboBox2.Name = "chTypeComboBox2";
      chTypeComboBox2.Size = new Size(130, 26);
      chTypeComboBox2.TabIndex = 29;
      chTypeComboBox2.SelectedIndexChanged += new EventHandler(chTypeComboBox_SelectedIndexChanged);
      //
      // chTypeComboBox3
      //
      chTypeComboBox3.Anchor = AnchorStyles.Left;
      chTypeComboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
      chTypeComboBox3.FormattingEnabled = true;
      chTypeComboBox3.Location = new Point(539, 130);
      chTypeComboBox3.Margin = new Padding(5, 4, 5, 4);
      chTypeComboBox3.Name = "chTypeComboBox3";
      chTypeComboBox3.Size = new Size(130, 26);
      chTypeComboBox3.TabIndex = 30;
      chTypeComboBox3.SelectedIndexChanged += new EventHandler(chTypeComboBox_SelectedIndexChanged);
      //
      // chTypeComboBox4
      //
      chTypeComboBox4.Anchor = AnchorStyles.Left;
      chTypeComboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
      chTypeComboBox4.FormattingEnabled = true;
      chTypeComboBox4.Location = new Point(539, 178);
      chTypeComboBox4.Margin = new Padding(5, 4, 5, 4);
      chTypeComboBox4.Name = "chTypeComboBox4";
      chTypeComboBox4.Size = new Size(130, 26);
      chTypeComboBox4.TabIndex = 31;
      chTypeComboBox4.SelectedIndexChanged += new EventHandler(chTypeComboBox_SelectedIndexChanged);
      //
      // chTypeComboBox5
      //
      chTypeComboBox5.Anchor = AnchorStyles.Left;
      chTypeComboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
      chTypeComboBox5.FormattingEnabled = true;
      chTypeComboBox5.Location = new Point(539, 226);
      chTypeComboBox5.Margin = new Padding(5, 4, 5, 4);
      chTypeComboBox5.Name = "chTypeComboBox5";
      chTypeComboBox5.Size = new Size(130, 26);
      chTypeComboBox5.TabIndex = 31;
      chTypeComboBox5.SelectedIndexChanged += new EventHandler(chTypeComboBox_SelectedIndexChanged);
      //
      // chTypeComboBox6
      //
      chTypeComboBox6.Anchor = AnchorStyles.Left;
      chTypeComboBox6.DropDownStyle = ComboBoxStyle.DropDownList;
      chTypeComboBox6.FormattingEnabled = true;
      chTypeComboBox6.Location = new Point(539, 274);
      chTypeComboBox6.Margin = new Padding(5, 4, 5, 4);
      chTypeComboBox6.Name = "chTypeComboBox6";
      chTypeComboBox6.Size = new Size(130, 26);
      chTypeComboBox6.TabIndex = 31;
      chTypeComboBox6.SelectedIndexChanged += new EventHandler(chTypeComboBox_SelectedIndexChanged);
      //
      // chTypeComboBox7
      //
      chTypeComboBox7.Anchor = AnchorStyles.Left;
      chTypeComboBox7.DropDownStyle = ComboBoxStyle.DropDownList;
      chTypeComboBox7.FormattingEnabled = true;
      chTypeComboBox7.Location = new Point(539, 322);
      chTypeComboBox7.Margin = new Padding(5, 4, 5, 4);
      chTypeComboBox7.Name = "chTypeComboBox7";
      chTypeComboBox7.Size = new Size(130, 26);
      chTypeComboBox7.TabIndex = 31;
      chTypeComboBox7.SelectedIndexChanged += new EventHandler(chTypeComboBox_SelectedIndexChanged);
      //
      // chTypeComboBox8
      //
      chTypeComboBox8.Anchor = AnchorStyles.Left;
      chTypeComboBox8.DropDownStyle = ComboBoxStyle.DropDownList;
      chTypeComboBox8.FormattingEnabled = true;
      // Row 8 is 78 high instead of 39, so the centred box lands at 364 + (78 − 26) / 2 = 390.
      // That breaks the 48 px step the other rows follow.
      chTypeComboBox8.Location = new Point(539, 390);
      chTypeComboBox8.Margin = new Padding(5, 4, 5, 4);
      chTypeComboBox8.Name = "chTypeComboBox8";
      chTypeComboBox8.Size = new Size(130, 26);
      chTypeComboBox8.TabIndex = 31;
      chTypeComboBox8.SelectedIndexChanged += new EventHandler(chTypeComboBox_SelectedIndexChanged);
      //
      // chCouplingLabel
      //
      chCouplingLabel.AutoSize = true;
      chCouplingLabel.Font = new Font("MS UI Gothic", 10F, FontStyle.Bold, GraphicsUnit.Point, (Byte) 128);
      chCouplingLabel.Location = new Point(690, 1);
      chCouplingLabel.Margin = new Padding(5, 0, 5, 0);
      chCouplingLabel.Name = "chCouplingLabel";
      chCouplingLabel.Size = new Size(48, 20);
      chCouplingLabel.TabIndex = 26;
      chCouplingLabel.Text = "CPL";
      chCouplingLabel.TextAlign = ContentAlignment.MiddleCenter;
      //
      // chCouplingComboBox1
      //
      chCouplingComboBox1.Anchor = AnchorStyles.Left;
      chCouplingComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
      chCouplingComboBox1.FormattingEnabled = true;
      chCouplingComboBox1.Location = new Point(690, 34);
      chCouplingComboBox1.Margin = new Padding(5, 4, 5, 4);
      chCouplingComboBox1.Name = "chCouplingComboBox1";
      chCouplingComboBox1.Size = new Size(64, 26);
      chCouplingComboBox1.TabIndex = 29;
      chCouplingComboBox1.SelectedIndexChanged += new EventHandler(chCouplingComboBox_SelectedIndexChanged);
      //
      // chCouplingComboBox2
      //
      chCouplingComboBox2.Anchor = AnchorStyles.Left;
      chCouplingComboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
      chCouplingComboBox2.FormattingEnabled = true;
      chCouplingComboBox2.Location = new Point(690, 82);
      chCouplingComboBox2.Margin = new Padding(5, 4, 5, 4);
      chCouplingComboBox2.Name = "chCouplingComboBox2";
      chCouplingComboBox2.Size = new Size(64, 26);
      chCouplingComboBox2.TabIndex = 29;
      chCouplingComboBox2.SelectedIndexChanged += new EventHandler(chCouplingComboBox_SelectedIndexChanged);
      //
      // chCouplingComboBox3
      //
      chCouplingComboBox3.Anchor = AnchorStyles.Left;
      chCouplingComboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
      chCouplingComboBox3.FormattingEnabled = true;
      chCouplingComboBox3.Location = new Point(690, 130);
      chCouplingComboBox3.Margin = new Padding(5, 4, 5, 4);
      chCouplingComboBox3.Name = "chCouplingComboBox3";
      chCouplingComboBox3.Size = new Size(64, 26);
      chCouplingComboBox3.TabIndex = 45;
      chCouplingComboBox3.SelectedIndexChanged += new EventHandler(chCouplingComboBox_SelectedIndexChanged);
      //
      // chCouplingComboBox4
      //
      chCouplingComboBox4.Anchor = AnchorStyles.Left;
      chCouplingComboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
      chCouplingComboBox4.FormattingEnabled = true;
      chCouplingComboBox4.Location = new Point(690, 178);
      chCouplingComboBox4.Margin = new Padding(5, 4, 5, 4);
      chCouplingComboBox4.Name = "chCouplingComboBox4";
      chCouplingComboBox4.Size = new Size(64, 26);
      chCouplingComboBox4.TabIndex = 46;
      chCouplingComboBox4.SelectedIndexChanged += new EventHandler(chCouplingComboBox_SelectedIndexChanged);
      //
      // chCouplingComboBox5
      //
      chCouplingComboBox5.Anchor = AnchorStyles.Left;
      chCouplingComboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
      chCouplingComboBox5.FormattingEnabled = true;
      chCouplingComboBox5.Location = new Point(690, 226);
      chCouplingComboBox5.Margin = new Padding(5, 4, 5, 4);
      chCouplingComboBox5.Name = "chCouplingComboBox5";
      chCouplingComboBox5.Size = new Size(64, 26);
      chCouplingComboBox5.TabIndex = 46;
      chCouplingComboBox5.SelectedIndexChanged += new EventHandler(chCouplingComboBox_SelectedIndexChanged);
      //
      // chCouplingComboBox6
      //
      chCouplingComboBox6.Anchor = AnchorStyles.Left;
      chCouplingComboBox6.DropDownStyle = ComboBoxStyle.DropDownList;
      chCouplingComboBox6.FormattingEnabled = true;
      chCouplingComboBox6.Location = new Point(690, 274);
      chCouplingComboBox6.Margin = new Padding(5, 4, 5, 4);
      chCouplingComboBox6.Name = "chCouplingComboBox6";
      chCouplingComboBox6.Size = new Size(64, 26);
      chCouplingComboBox6.TabIndex = 46;
      chCouplingComboBox6.SelectedIndexChanged += new EventHandler(chCouplingComboBox_SelectedIndexChanged);
      //
      // chCouplingComboBox7
      //
      chCouplingComboBox7.Anchor = AnchorStyles.Left;
      chCouplingComboBox7.DropDownStyle = ComboBoxStyle.DropDownList;
      chCouplingComboBox7.FormattingEnabled = true;
      chCouplingComboBox7.Location = new Point(690, 322);
      chCouplingComboBox7.Margin = new Padding(5, 4, 5, 4);
      chCouplingComboBox7.Name = "chCouplingComboBox7";
      chCouplingComboBox7.Size = new Size(64, 26);
      chCouplingComboBox7.TabIndex = 46;
      chCouplingComboBox7.SelectedIndexChanged += new EventHandler(chCouplingComboBox_SelectedIndexChanged);
      //
      // chCouplingComboBox8
      //
      chCouplingComboBox8.Anchor = AnchorStyles.Left;
      chCouplingComboBox8.DropDownStyle = ComboBoxStyle.DropDownList;
      chCouplingComboBox8.FormattingEnabled = true;
      chCouplingComboBox8.Location = new Point(690, 390);
      chCouplingComboBox8.Margin = new Padding(5, 4, 5, 4);
      chCouplingComboBox8.Name = "chCouplingComboBox8";
      chCouplingComboBox8.Size = new Size(64, 26);
      chCouplingComboBox8.TabIndex = 46;
      chCouplingComboBox8.SelectedIndexChanged += new EventHandler(chCouplingComboBox_SelectedIndexChanged);
      //
      // unitLabel
      //
      unitLabel.AutoSize = true;
      unitLabel.Font = new Font("MS UI Gothic", 10F, FontStyle.Bold, GraphicsUnit.Point, (Byte) 128);
      unitLabel.Location = new Point(765, 1);
      unitLabel.Margin = new Padding(5, 0, 5, 0);
      unitLabel.Name = "unitLabel";
      unitLabel.Size = new Size(47, 20);
      unitLabel.TabIndex = 27;
      unitLabel.Text = "Unit";
      unitLabel.TextAlign = ContentAlignment.MiddleCenter;
      //
      // chUnitPanel1
      //
      chUnitPanel1.Controls.Add(this.chUnitNameTextBox1);
      chUnitPanel1.Controls.Add(this.chUnitRatioTextBox1);
      // Dock Left keeps the panel at its 157 px width and stretches only its height to the cell.
      chUnitPanel1.Dock = DockStyle.Left;
      chUnitPanel1.Location = new Point(765, 28);
      chUnitPanel1.Margin = new Padding(5, 4, 5, 4);
      chUnitPanel1.Name = "chUnitPanel1";
      chUnitPanel1.Size = new Size(157, 39);
      chUnitPanel1.TabIndex = 1;
      //
      // chUnitNameTextBox1
      //
      this.chUnitNameTextBox1.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
      this.chUnitNameTextBox1.Location = new Point(93, 6);
      this.chUnitNameTextBox1.Margin = new Padding(5, 4, 5, 4);
      this.chUnitNameTextBox1.Name = "chUnitNameTextBox1";
      this.chUnitNameTextBox1.Size = new Size(47, 25);
      this.chUnitNameTextBox1.TabIndex = 41;
      this.chUnitNameTextBox1.KeyUp += new KeyEventHandler(this.chUnitNameTextBox_KeyUp);
      //
      // chUnitRatioTextBox1
      //
      this.chUnitRatioTextBox1.Location = new Point(5, 6);
      this.chUnitRatioTextBox1.Margin = new Padding(5, 4, 5, 4);
      this.chUnitRatioTextBox1.Name = "chUnitRatioTextBox1";
      this.chUnitRatioTextBox1.Size = new Size(81, 25);
      this.chUnitRatioTextBox1.TabIndex = 40;
      this.chUnitRatioTextBox1.KeyUp += new KeyEventHandler(this.chUnitRatioTextBox_KeyUp);
      //
      // chUnitPanel2
      //
      chUnitPanel2.Controls.Add(this.chUnitNameTextBox2);
      chUnitPanel2.Controls.Add(this.chUnitRatioTextBox2);
      chUnitPanel2.Dock = DockStyle.Left;
      chUnitPanel2.Location = new Point(765, 76);
      chUnitPanel2.Margin = new Padding(5, 4, 5, 4);
      chUnitPanel2.Name = "chUnitPanel2";
      chUnitPanel2.Size = new Size(157, 39);
      chUnitPanel2.TabIndex = 14;
      //
      // chUnitNameTextBox2
      //
      this.chUnitNameTextBox2.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
      this.chUnitNameTextBox2.Location = new Point(93, 6);
      this.chUnitNameTextBox2.Margin = new Padding(5, 4, 5, 4);
      this.chUnitNameTextBox2.Name = "chUnitNameTextBox2";
      this.chUnitNameTextBox2.Size = new Size(47, 25);
      this.chUnitNameTextBox2.TabIndex = 42;
      this.chUnitNameTextBox2.KeyUp += new KeyEventHandler(this.chUnitNameTextBox_KeyUp);
      //
      // chUnitRatioTextBox2
      //
      this.chUnitRatioTextBox2.Location = new Point(5, 6);
      this.chUnitRatioTextBox2.Margin = new Padding(5, 4, 5, 4);
      this.chUnitRatioTextBox2.Name = "chUnitRatioTextBox2";
      this.chUnitRatioTextBox2.Size = new Size(81, 25);
      this.chUnitRatioTextBox2.TabIndex = 41;
      this.chUnitRatioTextBox2.KeyUp += new KeyEventHandler(this.chUnitRatioTextBox_KeyUp);
      //
      // chUnitPanel3
      //
      chUnitPanel3.Controls.Add(this.chUnitNameTextBox3);
      chUnitPanel3.Controls.Add(this.chUnitRatioTextBox3);
      chUnitPanel3.Dock = DockStyle.Left;
      chUnitPanel3.Location = new Point(765, 124);
      chUnitPanel3.Margin = new Padding(5, 4, 5, 4);
      chUnitPanel3.Name = "chUnitPanel3";
      chUnitPanel3.Size = new Size(157, 39);
      chUnitPanel3.TabIndex = 14;
      //
      // chUnitNameTextBox3
      //
      this.chUnitNameTextBox3.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
      this.chUnitNameTextBox3.Location = new Point(93, 6);
      this.chUnitNameTextBox3.Margin = new Padding(5, 4, 5, 4);
      this.chUnitNameTextBox3.Name = "chUnitNameTextBox3";
      this.chUnitNameTextBox3.Size = new Size(47, 25);
      this.chUnitNameTextBox3.TabIndex = 43;
      this.chUnitNameTextBox3.KeyUp += new KeyEventHandler(this.chUnitNameTextBox_KeyUp);
      //
      // chUnitRatioTextBox3
      //
      this.chUnitRatioTextBox3.Location = new Point(5, 6);
      this.chUnitRatioTextBox3.Margin = new Padding(5, 4, 5, 4);
      this.chUnitRatioTextBox3.Name = "chUnitRatioTextBox3";
      this.chUnitRatioTextBox3.Size = new Size(81, 25);
      this.chUnitRatioTextBox3.TabIndex = 42;
      this.chUnitRatioTextBox3.KeyUp += new KeyEventHandler(this.chUnitRatioTextBox_KeyUp);
      //
      // chUnitPanel4
      //
      chUnitPanel4.Controls.Add(this.chUnitNameTextBox4);
      chUnitPanel4.Controls.Add(this.chUnitRatioTextBox4);
      chUnitPanel4.Dock = DockStyle.Left;
      chUnitPanel4.Location = new Point(765, 172);
      chUnitPanel4.Margin = new Padding(5, 4, 5, 4);
      chUnitPanel4.Name = "chUnitPanel4";
      chUnitPanel4.Size = new Size(157, 39);
      chUnitPanel4.TabIndex = 44;
      //
      // chUnitNameTextBox4
      //
      this.chUnitNameTextBox4.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
      this.chUnitNameTextBox4.Location = new Point(93, 6);
      this.chUnitNameTextBox4.Margin = new Padding(5, 4, 5, 4);
      this.chUnitNameTextBox4.Name = "chUnitNameTextBox4";
      this.chUnitNameTextBox4.Size = new Size(47, 25);
      this.chUnitNameTextBox4.TabIndex = 43;
      this.chUnitNameTextBox4.KeyUp += new KeyEventHandler(this.chUnitNameTextBox_KeyUp);
      //
      // chUnitRatioTextBox4
      //
      this.chUnitRatioTextBox4.Location = new Point(5, 6);
      this.chUnitRatioTextBox4.Margin = new Padding(5, 4, 5, 4);
      this.chUnitRatioTextBox4.Name = "chUnitRatioTextBox4";
      this.chUnitRatioTextBox4.Size = new Size(81, 25);
      this.chUnitRatioTextBox4.TabIndex = 43;
      this.chUnitRatioTextBox4.KeyUp += new KeyEventHandler(this.chUnitRatioTextBox_KeyUp);
      //
      // chUnitPanel5
      //
      chUnitPanel5.Controls.Add(this.chUnitNameTextBox5);
      chUnitPanel5.Controls.Add(this.chUnitRatioTextBox5);
      chUnitPanel5.Dock = DockStyle.Left;
      chUnitPanel5.Location = new Point(765, 220);
      chUnitPanel5.Margin = new Padding(5, 4, 5, 4);
      chUnitPanel5.Name = "chUnitPanel5";
      chUnitPanel5.Size = new Size(157, 39);
      chUnitPanel5.TabIndex = 44;
      //
      // chUnitNameTextBox5
      //
      this.chUnitNameTextBox5.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
      this.chUnitNameTextBox5.Location = new Point(93, 6);
      this.chUnitNameTextBox5.Margin = new Padding(5, 4, 5, 4);
      this.chUnitNameTextBox5.Name = "chUnitNameTextBox5";
      this.chUnitNameTextBox5.Size = new Size(47, 25);
      this.chUnitNameTextBox5.TabIndex = 43;
      this.chUnitNameTextBox5.KeyUp += new KeyEventHandler(this.chUnitNameTextBox_KeyUp);
      //
      // chUnitRatioTextBox5
      //
      this.chUnitRatioTextBox5.Location = new Point(5, 6);
      this.chUnitRatioTextBox5.Margin = new Padding(5, 4, 5, 4);
      this.chUnitRatioTextBox5.Name = "chUnitRatioTextBox5";
      this.chUnitRatioTextBox5.Size = new Size(81, 25);
      this.chUnitRatioTextBox5.TabIndex = 43;
      this.chUnitRatioTextBox5.KeyUp += new KeyEventHandler(this.chUnitRatioTextBox_KeyUp);
      //
      // chUnitPanel6
      //
      chUnitPanel6.Controls.Add(this.chUnitNameTextBox6);
      chUnitPanel6.Controls.Add(this.chUnitRatioTextBox6);
      chUnitPanel6.Dock = DockStyle.Left;
      chUnitPanel6.Location = new Point(765, 268);
      chUnitPanel6.Margin = new Padding(5, 4, 5, 4);
      chUnitPanel6.Name = "chUnitPanel6";
      chUnitPanel6.Size = new Size(157, 39);
      chUnitPanel6.TabIndex = 44;
      //
      // chUnitNameTextBox6
      //
      this.chUnitNameTextBox6.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
      this.chUnitNameTextBox6.Location = new Point(93, 6);
      this.chUnitNameTextBox6.Margin = new Padding(5, 4, 5, 4);
      this.chUnitNameTextBox6.Name = "chUnitNameTextBox6";
      this.chUnitNameTextBox6.Size = new Size(47, 25);
      this.chUnitNameTextBox6.TabIndex = 43;
      this.chUnitNameTextBox6.KeyUp += new KeyEventHandler(this.chUnitNameTextBox_KeyUp);
      //
      // chUnitRatioTextBox6
      //
      this.chUnitRatioTextBox6.Location = new Point(5, 6);
      this.chUnitRatioTextBox6.Margin = new Padding(5, 4, 5, 4);
      this.chUnitRatioTextBox6.Name = "chUnitRatioTextBox6";
      this.chUnitRatioTextBox6.Size = new Size(81, 25);
      this.chUnitRatioTextBox6.TabIndex = 43;
      this.chUnitRatioTextBox6.KeyUp += new KeyEventHandler(this.chUnitRatioTextBox_KeyUp);
      //
      // chUnitPanel7
      //
      chUnitPanel7.Controls.Add(this.chUnitNameTextBox7);
      chUnitPanel7.Controls.Add(this.chUnitRatioTextBox7);
      chUnitPanel7.Dock = DockStyle.Left;
      chUnitPanel7.Location = new Point(765, 316);
      chUnitPanel7.Margin = new Padding(5, 4, 5, 4);
      chUnitPanel7.Name = "chUnitPanel7";
      chUnitPanel7.Size = new Size(157, 39);
      chUnitPanel7.TabIndex = 44;
      //
      // chUnitNameTextBox7
      //
      this.chUnitNameTextBox7.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
      this.chUnitNameTextBox7.Location = new Point(93, 6);
      this.chUnitNameTextBox7.Margin = new Padding(5, 4, 5, 4);
      this.chUnitNameTextBox7.Name = "chUnitNameTextBox7";
      this.chUnitNameTextBox7.Size = new Size(47, 25);
      this.chUnitNameTextBox7.TabIndex = 43;
      this.chUnitNameTextBox7.KeyUp += new KeyEventHandler(this.chUnitNameTextBox_KeyUp);
      //
      // chUnitRatioTextBox7
      //
      this.chUnitRatioTextBox7.Location = new Point(5, 6);
      this.chUnitRatioTextBox7.Margin = new Padding(5, 4, 5, 4);
      this.chUnitRatioTextBox7.Name = "chUnitRatioTextBox7";
      this.chUnitRatioTextBox7.Size = new Size(81, 25);
      this.chUnitRatioTextBox7.TabIndex = 43;
      this.chUnitRatioTextBox7.KeyUp += new KeyEventHandler(this.chUnitRatioTextBox_KeyUp);
      //
      // chUnitPanel8
      //
      chUnitPanel8.Controls.Add(this.chUnitNameTextBox8);
      chUnitPanel8.Controls.Add(this.chUnitRatioTextBox8);
      chUnitPanel8.Dock = DockStyle.Left;
      chUnitPanel8.Location = new Point(765, 364);
      chUnitPanel8.Margin = new Padding(5, 4, 5, 4);
      chUnitPanel8.Name = "chUnitPanel8";
      chUnitPanel8.Size = new Size(157, 78);
      chUnitPanel8.TabIndex = 44;
      //
      // chUnitNameTextBox8
      //
      this.chUnitNameTextBox8.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
      this.chUnitNameTextBox8.Location = new Point(93, 6);
      this.chUnitNameTextBox8.Margin = new Padding(5, 4, 5, 4);
      this.chUnitNameTextBox8.Name = "chUnitNameTextBox8";
      this.chUnitNameTextBox8.Size = new Size(47, 25);
      this.chUnitNameTextBox8.TabIndex = 43;
      this.chUnitNameTextBox8.KeyUp += new KeyEventHandler(this.chUnitNameTextBox_KeyUp);
      //
      // chUnitRatioTextBox8
      //
      this.chUnitRatioTextBox8.Location = new Point(5, 6);
      this.chUnitRatioTextBox8.Margin = new Padding(5, 4, 5, 4);
      this.chUnitRatioTextBox8.Name = "chUnitRatioTextBox8";
      this.chUnitRatioTextBox8.Size = new Size(81, 25);
      this.chUnitRatioTextBox8.TabIndex = 43;
      this.chUnitRatioTextBox8.KeyUp += new KeyEventHandler(this.chUnitRatioTextBox_KeyUp);
      //
      // chart
      //
      chartArea1.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
      // With the margin off, the trace starts right at the left edge, with no padding before X 0.
      chartArea1.AxisX.IsMarginVisible = false;
      chartArea1.AxisX.IsStartedFromZero = false;
      chartArea1.AxisX.LabelStyle.Enabled = false;
      // X runs from 0 to 386 with a grid line every 38.6, giving 386 / 38.6 = 10 divisions. Change
      // Maximum and Interval together to keep ten.
      chartArea1.AxisX.MajorGrid.Interval = 38.6D;
      chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.DarkGray;
      chartArea1.AxisX.MajorTickMark.Enabled = false;
      chartArea1.AxisX.MajorTickMark.Interval = 250D;
      // A fixed Minimum and Maximum stop the chart from rescaling to the data. The grid keeps its
      // division size whatever the sample values are.
      chartArea1.AxisX.Maximum = 386D;
      chartArea1.AxisX.Minimum = 0D;
      chartArea1.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
      chartArea1.AxisY.LabelStyle.Enabled = false;
      // Y spans −1500 to 1500 with a grid line every 300, so 3000 / 300 = 10 divisions. With axis
      // labels off, the grid carries no numbers of its own; the info panels hold the V/div and
      // offset text.
      chartArea1.AxisY.MajorGrid.Interval = 300D;
      chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.DarkGray;
      chartArea1.AxisY.MajorTickMark.Enabled = false;
      chartArea1.AxisY.Maximum = 1500D;
      chartArea1.AxisY.Minimum = -1500D;
      chartArea1.BackColor = System.Drawing.Color.White;
      chartArea1.BorderColor = System.Drawing.Color.White;
      chartArea1.Name = "ChartArea1";
      chart.ChartAreas.Add(chartArea1);
      // With Dock Fill the layout overrides Location and Size. The (50, 0) and 1395 × 450 set here
      // hold only until the first layout pass.
      this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
      this.chart.Location = new Point(50, 0);
      this.chart.Margin = new Padding(0);
      this.chart.Name = "chart";
      // BorderWidth is the line thickness in pixels. FastLine draws plain lines without per-point
      // styling, which keeps redraws cheap for many samples.
      series1.BorderWidth = 5;
      // Every series names "ChartArea1", which must match the chartArea1.Name set above. Renaming
      // only one side leaves the series pointing at an area that does not exist.
      series1.ChartArea = "ChartArea1";
      series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
      series1.Legend = "Legend1";
      // Series names count from 0 ("Ch #0" to "Ch #7") while control names count from 1. So
      // series1 is "Ch #0", just as chTitleLabel1 reads "Ch0".
      series1.Name = "Ch #0";
      series2.BorderWidth = 5;
      series2.ChartArea = "ChartArea1";
      series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
      series2.Legend = "Legend1";
      series2.Name = "Ch #1";
      series3.BorderWidth = 5;
      series3.ChartArea = "ChartArea1";
      series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
      series3.Legend = "Legend1";
      series3.Name = "Ch #2";
      series4.BorderWidth = 5;
      series4.ChartArea = "ChartArea1";
      series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
      series4.Legend = "Legend1";
      series4.Name = "Ch #3";
      series5.BorderWidth = 5;
      series5.ChartArea = "ChartArea1";
      series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
      series5.Legend = "Legend1";
      series5.Name = "Ch #4";
      series6.BorderWidth = 5;
      series6.ChartArea = "ChartArea1";
      series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
      series6.Legend = "Legend1";
      series6.Name = "Ch #5";
      series7.BorderWidth = 5;
      series7.ChartArea = "ChartArea1";
      series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
      series7.Legend = "Legend1";
      series7.Name = "Ch #6";
      series8.BorderWidth = 5;
      series8.ChartArea = "ChartArea1";
      series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
      series8.Legend = "Legend1";
      series8.Name = "Ch #7";
      // Adding in this order puts "Ch #0" at index 0 through "Ch #7" at index 7, so Series[i] is
      // the series named "Ch #i".
      this.chart.Series.Add(series1);
      this.chart.Series.Add(series2);
      this.chart.Series.Add(series3);
      this.chart.Series.Add(series4);
      this.chart.Series.Add(series5);
      this.chart.Series.Add(series6);
      this.chart.Series.Add(series7);
      this.chart.Series.Add(series8);
      this.chart.Size = new System.Drawing.Size(1395, 450);
      this.chart.TabIndex = 0;
      this.chart.Text = " ";
      this.chart.Paint += new System.Windows.Forms.PaintEventHandler(this.chart_Paint);
      this.chart.Resize += new System.EventHandler(this.chart_Resize);
      //
      // chartInfoFlowLayoutPanel
      //
      chartInfoFlowLayoutPanel.Controls.Add(this.chInfoPanel1);
      chartInfoFlowLayoutPanel.Controls.Add(this.chInfoPanel2);
      chartInfoFlowLayoutPanel.Controls.Add(this.chInfoPanel3);
      chartInfoFlowLayoutPanel.Controls.Add(this.chInfoPanel4);
      chartInfoFlowLayoutPanel.Controls.Add(this.chInfoPanel5);
      chartInfoFlowLayoutPanel.Controls.Add(this.chInfoPanel6);
      chartInfoFlowLayoutPanel.Controls.Add(this.chInfoPanel7);
      chartInfoFlowLayoutPanel.Controls.Add(this.chInfoPanel8);
      chartInfoFlowLayoutPanel.Controls.Add(this.timeInfoPanel);
      chartInfoFlowLayoutPanel.Controls.Add(this.triggerInfoPanel);
      chartInfoFlowLayoutPanel.Controls.Add(this.cursorInfoPanel);
      chartInfoFlowLayoutPanel.Dock = DockStyle.Bottom;
      chartInfoFlowLayoutPanel.Location = new Point(0, 495);
      chartInfoFlowLayoutPanel.Margin = new Padding(5, 4, 5, 4);
      chartInfoFlowLayoutPanel.Name = "chartInfoFlowLayoutPanel";
      chartInfoFlowLayoutPanel.Size = new Size(1495, 140);
      chartInfoFlowLayoutPanel.TabIndex = 0;
      //
      // chInfoPanel1
      //
      chInfoPanel1.BackColor = SystemColors.Window;
      chInfoPanel1.BorderStyle = BorderStyle.FixedSingle;
      chInfoPanel1.Controls.Add(chFreqLabel1);
      chInfoPanel1.Controls.Add(chMaxLabel1);
      chInfoPanel1.Controls.Add(chMinLabel1);
      chInfoPanel1.Controls.Add(chMappingLabel1);
      chInfoPanel1.Controls.Add(chTitleLabel1);
      chInfoPanel1.Controls.Add(chYOffsetUnitLabel1);
      chInfoPanel1.Controls.Add(chYUnitLabel1);
      chInfoPanel1.Controls.Add(chYOffsetLabel1);
      chInfoPanel1.Controls.Add(chYScaleLabel1);
      // Panels flow with 5 px margins on each side. Panel 2 therefore sits at 5 + 182 + 5 + 5 =
      // 197.
      chInfoPanel1.Location = new Point(5, 4);
      chInfoPanel1.Margin = new Padding(5, 4, 5, 4);
      chInfoPanel1.Name = "chInfoPanel1";
      chInfoPanel1.Size = new Size(182, 88);
      chInfoPanel1.TabIndex = 6;
      chInfoPanel1.Tag = "";
      // All channel info panels share this handler, which gets the panel only through sender.
      chInfoPanel1.VisibleChanged += new EventHandler(infoPanel_VisibleChanged);
      //
      // chFreqLabel1
      //
      chFreqLabel1.AutoSize = true;
      // Frequency, max and min start hidden at y 132, 108 and 84, each 18 high. They reach down to
      // y 150, below the panel's 88 px height, so they lie outside the visible panel unless it
      // grows.
      chFreqLabel1.Location = new Point(8, 132);
      chFreqLabel1.Margin = new Padding(5, 0, 5, 0);
      chFreqLabel1.Name = "chFreqLabel1";
      // Size (0, 18) is what AutoSize gives an empty label; it widens once text is set.
      chFreqLabel1.Size = new Size(0, 18);
      chFreqLabel1.TabIndex = 15;
      chFreqLabel1.Visible = false;
      //
      // chMaxLabel1
      //
      chMaxLabel1.AutoSize = true;
      chMaxLabel1.Location = new Point(8, 108);
      chMaxLabel1.Margin = new Padding(5, 0, 5, 0);
      chMaxLabel1.Name = "chMaxLabel1";
      chMaxLabel1.Size = new Size(0, 18);
      chMaxLabel1.TabIndex = 14;
      chMaxLabel1.Visible = false;
      //
      // chMinLabel1
      //
      chMinLabel1.AutoSize = true;
      chMinLabel1.Location = new Point(8, 84);
      chMinLabel1.Margin = new Padding(5, 0, 5, 0);
      chMinLabel1.Name = "chMinLabel1";
      chMinLabel1.Size = new Size(0, 18);
      chMinLabel1.TabIndex = 13;
      chMinLabel1.Visible = false;
      //
      // chMappingLabel1
      //
      chMappingLabel1.AutoSize = true;
      chMappingLabel1.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, (Byte) 128);
      chMappingLabel1.Location = new Point(52, 6);
      chMappingLabel1.Margin = new Padding(5, 0, 5, 0);
      chMappingLabel1.Name = "chMappingLabel1";
      chMappingLabel1.Size = new Size(114, 18);
      chMappingLabel1.TabIndex = 12;
      chMappingLabel1.Text = "@ 0x00000000";
      //
      // chTitleLabel1
      //
      chTitleLabel1.AutoSize = true;
      chTitleLabel1.Font = new Font("MS UI Gothic", 10F, FontStyle.Bold, GraphicsUnit.Point, (Byte) 128);
      chTitleLabel1.Location = new Point(0, 3);
      chTitleLabel1.Margin = new Padding(5, 0, 5, 0);
      chTitleLabel1.Name = "chTitleLabel1";
      chTitleLabel1.Size = new Size(45, 20);
      chTitleLabel1.TabIndex = 11;
      // The title is 45 px wide from x 0, so the mapping label at x 52 starts just past it.
      chTitleLabel1.Text = "Ch0";
      //
      // chYOffsetUnitLabel1
      //
      chYOffsetUnitLabel1.AutoSize = true;
      chYOffsetUnitLabel1.Location = new Point(75, 57);
      chYOffsetUnitLabel1.Margin = new Padding(5, 0, 5, 0);
      chYOffsetUnitLabel1.Name = "chYOffsetUnitLabel1";
      chYOffsetUnitLabel1.Size = new Size(66, 18);
      chYOffsetUnitLabel1.TabIndex = 8;
      chYOffsetUnitLabel1.Text = "V offset";
      //
      // chYUnitLabel1
      //
      chYUnitLabel1.AutoSize = true;
      chYUnitLabel1.Location = new Point(75, 33);
      chYUnitLabel1.Margin = new Padding(5, 0, 5, 0);
      chYUnitLabel1.Name = "chYUnitLabel1";
      chYUnitLabel1.Size = new Size(50, 18);
      chYUnitLabel1.TabIndex = 8;
      chYUnitLabel1.Text = "V/div";
      //
      // chYOffsetLabel1
      //
      chYOffsetLabel1.AutoSize = true;
      chYOffsetLabel1.Location = new Point(8, 57);
      chYOffsetLabel1.Margin = new Padding(5, 0, 5, 0);
      chYOffsetLabel1.Name = "chYOffsetLabel1";
      chYOffsetLabel1.Size = new Size(30, 18);
      chYOffsetLabel1.TabIndex = 2;
      chYOffsetLabel1.Text = "1.0";
      //
      // chYScaleLabel1
      //
      chYScaleLabel1.AutoSize = true;
      chYScaleLabel1.Location = new Point(8, 33);
      chYScaleLabel1.Margin = new Padding(5, 0, 5, 0);
      chYScaleLabel1.Name = "chYScaleLabel1";
      chYScaleLabel1.Size = new Size(30, 18);
      chYScaleLabel1.TabIndex = 1;
      chYScaleLabel1.Text = "1.0";
      //
      // chInfoPanel2
      //
      chInfoPanel2.BackColor = SystemColors.Window;
      chInfoPanel2.BorderStyle = BorderStyle.FixedSingle;
      chInfoPanel2.Controls.Add(chFreqLabel2);
      chInfoPanel2.Controls.Add(chMaxLabel2);
      chInfoPanel2.Controls.Add(chMinLabel2);
      chInfoPanel2.Controls.Add(chMappingLabel2);
      chInfoPanel2.Controls.Add(chTitleLabel2);
      chInfoPanel2.Controls.Add(chYOffsetUnitLabel2);
      chInfoPanel2.Controls.Add(chYUnitLabel2);
      chInfoPanel2.Controls.Add(chYOffsetLabel2);
      chInfoPanel2.Controls.Add(chYScaleLabel2);
      chInfoPanel2.Location = new Point(197, 4);
      chInfoPanel2.Margin = new Padding(5, 4, 5, 4);
      chInfoPanel2.Name = "chInfoPanel2";
      chInfoPanel2.Size = new Size(182, 88);
      chInfoPanel2.TabIndex = 7;
      chInfoPanel2.VisibleChanged += new EventHandler(infoPanel_VisibleChanged);
      //
      // chFreqLabel2
      //
      chFreqLabel2.AutoSize = true;
      chFreqLabel2.Location = new Point(8, 132);
      chFreqLabel2.Margin = new Padding(5, 0, 5, 0);
      chFreqLabel2.Name = "chFreqLabel2";
      chFreqLabel2.Size = new Size(0, 18);
      chFreqLabel2.TabIndex = 18;
      chFreqLabel2.Visible = false;
      //
      // chMaxLabel2
      //
      chMaxLabel2.AutoSize = true;
      chMaxLabel2.Location = new Point(8, 108);
      chMaxLabel2.Margin = new Padding(5, 0, 5, 0);
      chMaxLabel2.Name = "chMaxLabel2";
      chMaxLabel2.Size = new Size(0, 18);
      chMaxLabel2.TabIndex = 17;
      chMaxLabel2.Visible = false;
      //
      // chMinLabel2
      //
      chMinLabel2.AutoSize = true;
      chMinLabel2.Location = new Point(8, 84);
      chMinLabel2.Margin = new Padding(5, 0, 5, 0);
      chMinLabel2.Name = "chMinLabel2";
      chMinLabel2.Size = new Size(0, 18);
      chMinLabel2.TabIndex = 16;
      chMinLabel2.Visible = false;
      //
      // chMappingLabel2
      //
      chMappingLabel2.AutoSize = true;
      chMappingLabel2.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, (Byte) 128);
      chMappingLabel2.Location = new Point(52, 6);
      chMappingLabel2.Margin = new Padding(5, 0, 5, 0);
      chMappingLabel2.Name = "chMappingLabel2";
      chMappingLabel2.Size = new Size(114, 18);
      chMappingLabel2.TabIndex = 13;
      chMappingLabel2.Text = "@ 0x00000000";
      //
      // chTitleLabel2
      //
      chTitleLabel2.AutoSize = true;
      chTitleLabel2.Font = new Font("MS UI Gothic", 10F, FontStyle.Bold, GraphicsUnit.Point, (Byte) 128);
      chTitleLabel2.Location = new Point(0, 3);
      chTitleLabel2.Margin = new Padding(5, 0, 5, 0);
      chTitleLabel2.Name = "chTitleLabel2";
      chTitleLabel2.Size = new Size(45, 20);
      chTitleLabel2.TabIndex = 12;
      chTitleLabel2.Text = "Ch1";
      //
      // chYOffsetUnitLabel2
      //
      chYOffsetUnitLabel2.AutoSize = true;
      chYOffsetUnitLabel2.Location = new Point(73, 57);
      chYOffsetUnitLabel2.Margin = new Padding(5, 0, 5, 0);
      chYOffsetUnitLabel2.Name = "chYOffsetUnitLabel2";
      chYOffsetUnitLabel2.Size = new Size(66, 18);
      chYOffsetUnitLabel2.TabIndex = 10;
      chYOffsetUnitLabel2.Text = "V offset";
      //
      // chYUnitLabel2
      //
      chYUnitLabel2.AutoSize = true;
      chYUnitLabel2.Location = new Point(73, 33);
      chYUnitLabel2.Margin = new Padding(5, 0, 5, 0);
      chYUnitLabel2.Name = "chYUnitLabel2";
      chYUnitLabel2.Size = new Size(50, 18);
      chYUnitLabel2.TabIndex = 9;
      chYUnitLabel2.Text = "V/div";
      //
      // chYOffsetLabel2
      //
      chYOffsetLabel2.AutoSize = true;
      chYOffsetLabel2.Location = new Point(8, 57);
      chYOffsetLabel2.Margin = new Padding(5, 0, 5, 0);
      chYOffsetLabel2.Name = "chYOffsetLabel2";
      chYOffsetLabel2.Size = new Size(30, 18);
      chYOffsetLabel2.TabIndex = 2;
      chYOffsetLabel2.Text = "1.0";
      //
      // chYScaleLabel2
      //
      chYScaleLabel2.AutoSize = true;
      chYScaleLabel2.Location = new Point(8, 33);
      chYScaleLabel2.Margin = new Padding(5, 0, 5, 0);
      chYScaleLabel2.Name = "chYScaleLabel2";
      chYScaleLabel2.Size = new Size(30, 18);
      chYScaleLabel2.TabIndex = 1;
    }
  }
}
