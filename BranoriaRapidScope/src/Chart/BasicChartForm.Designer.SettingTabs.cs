/*
 * Builds the lower half of the chart window and finishes the form's layout. Above sits the chart
 * panel; below it sit a tabbed settings area and a run button column, split by a horizontal
 * splitter. It also prepares a multi-pointer trackbar and two hidden cursor markers.
 * InitializeSettingTabsAndLayout gives each control its position, size, font and fixed list items,
 * and nests controls into their parents with Controls.Add. It attaches this form's handlers to the
 * text boxes, combo boxes, check box, buttons, panel and splitter. It then ends batch
 * initialization on the chart and split container and resumes layout on each container, inner ones
 * before outer ones and the form last.
 */
using Branoria.UiComponents;
using Branoria.RapidScope.Chart.Properties;
using Branoria.RapidScope.Plugin;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Branoria.RapidScope.Chart
{
    /// <summary>
    /// Class to build Basic Chart Realization Form
    /// </summary>
    public partial class BasicChartForm :
        Form,
        IChartForm
    {
        /// <summary>
        /// Dereferences every control field without a null check, so all of them must already be
        /// constructed when this runs. Property values are assigned first and the ResumeLayout and
        /// EndInit calls come only at the end. This is the closing half of the
        /// SuspendLayout/BeginInit pattern: while layout is suspended, the many Location, Size and
        /// Dock assignments below do not each set off a layout pass.
        /// </summary>
        private void InitializeSettingTabsAndLayout()
        {
            // 
            // xAxisMultiPointerTrackbar
            // 
            this.xAxisMultiPointerTrackbar.TabIndex = 13;
            // The tick marks, their font and color, and the margin are all set on the trackbar
            // itself. The two pointers configured below carry their own color, size and font, so
            // changing these tick settings does not restyle the pointers.
            this.xAxisMultiPointerTrackbar.TickMarkColor = Color.Gray;
            this.xAxisMultiPointerTrackbar.TickMarkFont = new Font("Arial", 8f);
            this.xAxisMultiPointerTrackbar.TickMarkFontColor = Color.Black;
            this.xAxisMultiPointerTrackbar.TickMarkMargin = 10F;
            this.xAxisMultiPointerTrackbar.Value = 0D;
            // Value is set to 0 on the line above, before this handler is attached. That initial
            // assignment therefore cannot reach xAxisMultiPointerTrackbar_PointerValueChanged,
            // even if the component raises that event for it. Only pointer changes made after this
            // line run the handler.
            this.xAxisMultiPointerTrackbar.PointerValueChanged += new Branoria.UiComponents.PointerEventHandler(xAxisMultiPointerTrackbar_PointerValueChanged);
            // 
            // cursorX1
            // 
            this.cursorX1.Color = Color.Black;
            // cursorX1 and cursorX2 share the same color, distance, size, triangle style, text
            // color, font and ZOrder. They differ only in Text ("1" or "2") and starting Value (10
            // or 15). When changing their look, edit both blocks so the pair stays alike.
            this.cursorX1.Distance = -15;
            this.cursorX1.Size = 20;
            this.cursorX1.Style = Branoria.UiComponents.PointerStyle.Triangle;
            this.cursorX1.Text = "1";
            this.cursorX1.TextColor = Color.White;
            this.cursorX1.TextFont = new Font("Arial", 8f);
            this.cursorX1.Value = 10D;
            // The pointer starts hidden, so its starting Value of 10 has no visible effect until
            // Visible is set to true.
            this.cursorX1.Visible = false;
            this.cursorX1.ZOrder = 0;
            // 
            // cursorX2
            // 
            this.cursorX2.Color = Color.Black;
            this.cursorX2.Distance = -15;
            this.cursorX2.Size = 20;
            this.cursorX2.Style = Branoria.UiComponents.PointerStyle.Triangle;
            this.cursorX2.Text = "2";
            this.cursorX2.TextColor = Color.White;
            this.cursorX2.TextFont = new Font("Arial", 8f);
            // Starting at 15, the second pointer lies 5 units past the first one at 10, so the two
            // do not begin on the same value when they are made visible.
            this.cursorX2.Value = 15D;
            this.cursorX2.Visible = false;
            this.cursorX2.ZOrder = 0;
            // 
            // chartSettingPanel
            // 
            this.chartSettingPanel.Controls.Add(this.parameterTabControl);
            // With Fill docking, the Location and Size below are only starting values. Once
            // docked, the panel is resized to the space left in its parent. For example, at the
            // 1497 px client width it gets 1497 − 160 = 1337 px beside the 160 px Right-docked run
            // button panel.
            this.chartSettingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartSettingPanel.Location = new System.Drawing.Point(0, 0);
            this.chartSettingPanel.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chartSettingPanel.Name = "chartSettingPanel";
            this.chartSettingPanel.Size = new System.Drawing.Size(1497, 487);
            this.chartSettingPanel.TabIndex = 37;
            // chartSettingPanel_Paint runs on every repaint of this panel. That includes repaints
            // caused by resizing the window or moving the splitter, so work done there repeats
            // often.
            this.chartSettingPanel.Paint += new PaintEventHandler(chartSettingPanel_Paint);
            // 
            // parameterTabControl
            // 
            this.parameterTabControl.Controls.Add(this.channelSettingTabPage);
            this.parameterTabControl.Controls.Add(this.offsetSettingTabPage);
            this.parameterTabControl.Controls.Add(this.triggerSettingTabPage);
            this.parameterTabControl.Controls.Add(this.otherSettingTabPage);
            this.parameterTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.parameterTabControl.Location = new System.Drawing.Point(0, 0);
            this.parameterTabControl.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.parameterTabControl.Name = "parameterTabControl";
            // SelectedIndex 0 picks the first page added, channelSettingTabPage, so the channel
            // settings are the ones showing when the form opens.
            this.parameterTabControl.SelectedIndex = 0;
            // The page area is the control's size minus the tab strip and border. Here that is 943
            // − 8 = 935 wide and 487 − 32 = 455 high, which matches each page's 935 × 455 Size and
            // its (4, 28) Location.
            this.parameterTabControl.Size = new System.Drawing.Size(943, 487);
            this.parameterTabControl.TabIndex = 37;
            // 
            // offsetSettingTabPage
            // 
            this.offsetSettingTabPage.AutoScroll = true;
            // Boxes and labels are added from the last row up, ending with the title label. No two
            // controls on this page overlap, so this order affects only z-order and not what is
            // visible.
            this.offsetSettingTabPage.Controls.Add(this.chYOffsetTextBox8);
            this.offsetSettingTabPage.Controls.Add(this.chYOffsetTitleLabel8);
            this.offsetSettingTabPage.Controls.Add(this.chYOffsetTextBox7);
            this.offsetSettingTabPage.Controls.Add(this.chYOffsetTitleLabel7);
            this.offsetSettingTabPage.Controls.Add(this.chYOffsetTextBox6);
            this.offsetSettingTabPage.Controls.Add(this.chYOffsetTitleLabel6);
            this.offsetSettingTabPage.Controls.Add(this.chYOffsetTextBox5);
            this.offsetSettingTabPage.Controls.Add(this.chYOffsetTitleLabel5);
            this.offsetSettingTabPage.Controls.Add(this.chYOffsetTextBox4);
            this.offsetSettingTabPage.Controls.Add(this.chYOffsetTitleLabel4);
            this.offsetSettingTabPage.Controls.Add(this.chYOffsetTextBox3);
            this.offsetSettingTabPage.Controls.Add(this.chYOffsetTitleLabel3);
            this.offsetSettingTabPage.Controls.Add(this.chYOffsetTextBox2);
            this.offsetSettingTabPage.Controls.Add(this.chYOffsetTitleLabel2);
            this.offsetSettingTabPage.Controls.Add(this.chYOffsetTextBox1);
            this.offsetSettingTabPage.Controls.Add(this.chYOffsetTitleLabel1);
            this.offsetSettingTabPage.Controls.Add(this.yOffsetTitleLabel);
            this.offsetSettingTabPage.Location = new System.Drawing.Point(4, 28);
            this.offsetSettingTabPage.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.offsetSettingTabPage.Name = "offsetSettingTabPage";
            this.offsetSettingTabPage.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.offsetSettingTabPage.Size = new System.Drawing.Size(935, 455);
            this.offsetSettingTabPage.TabIndex = 3;
            this.offsetSettingTabPage.Text = "Offset";
            this.offsetSettingTabPage.UseVisualStyleBackColor = true;
            // 
            // chYOffsetTextBox8
            // 
            this.chYOffsetTextBox8.Location = new System.Drawing.Point(108, 368);
            this.chYOffsetTextBox8.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chYOffsetTextBox8.Name = "chYOffsetTextBox8";
            this.chYOffsetTextBox8.Size = new System.Drawing.Size(164, 25);
            this.chYOffsetTextBox8.TabIndex = 21;
            // All eight offset boxes share chYOffsetTextBox_KeyUp. Inside that handler, the sender
            // argument is the only way to tell which box raised KeyUp.
            this.chYOffsetTextBox8.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chYOffsetTextBox_KeyUp);
            // 
            // chYOffsetTitleLabel8
            // 
            this.chYOffsetTitleLabel8.AutoSize = true;
            this.chYOffsetTitleLabel8.Location = new System.Drawing.Point(32, 373);
            this.chYOffsetTitleLabel8.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYOffsetTitleLabel8.Name = "chYOffsetTitleLabel8";
            this.chYOffsetTitleLabel8.Size = new System.Drawing.Size(38, 18);
            this.chYOffsetTitleLabel8.TabIndex = 20;
            // Field numbers run one ahead of the channel names shown: chYOffsetTitleLabel8 reads
            // "Ch7" and chYOffsetTitleLabel1 reads "Ch0". So field n is labelled channel n − 1,
            // and relating a box to a channel number needs that shift.
            this.chYOffsetTitleLabel8.Text = "Ch7";
            // 
            // chYOffsetTextBox7
            // 
            this.chYOffsetTextBox7.Location = new System.Drawing.Point(108, 322);
            this.chYOffsetTextBox7.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chYOffsetTextBox7.Name = "chYOffsetTextBox7";
            this.chYOffsetTextBox7.Size = new System.Drawing.Size(164, 25);
            this.chYOffsetTextBox7.TabIndex = 21;
            this.chYOffsetTextBox7.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chYOffsetTextBox_KeyUp);
            // 
            // chYOffsetTitleLabel7
            // 
            this.chYOffsetTitleLabel7.AutoSize = true;
            this.chYOffsetTitleLabel7.Location = new System.Drawing.Point(32, 327);
            this.chYOffsetTitleLabel7.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYOffsetTitleLabel7.Name = "chYOffsetTitleLabel7";
            this.chYOffsetTitleLabel7.Size = new System.Drawing.Size(38, 18);
            this.chYOffsetTitleLabel7.TabIndex = 20;
            this.chYOffsetTitleLabel7.Text = "Ch6";
            // 
            // chYOffsetTextBox6
            // 
            this.chYOffsetTextBox6.Location = new System.Drawing.Point(108, 276);
            this.chYOffsetTextBox6.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chYOffsetTextBox6.Name = "chYOffsetTextBox6";
            this.chYOffsetTextBox6.Size = new System.Drawing.Size(164, 25);
            this.chYOffsetTextBox6.TabIndex = 21;
            this.chYOffsetTextBox6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chYOffsetTextBox_KeyUp);
            // 
            // chYOffsetTitleLabel6
            // 
            this.chYOffsetTitleLabel6.AutoSize = true;
            this.chYOffsetTitleLabel6.Location = new System.Drawing.Point(32, 281);
            this.chYOffsetTitleLabel6.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYOffsetTitleLabel6.Name = "chYOffsetTitleLabel6";
            this.chYOffsetTitleLabel6.Size = new System.Drawing.Size(38, 18);
            this.chYOffsetTitleLabel6.TabIndex = 20;
            this.chYOffsetTitleLabel6.Text = "Ch5";
            // 
            // chYOffsetTextBox5
            // 
            this.chYOffsetTextBox5.Location = new System.Drawing.Point(108, 230);
            this.chYOffsetTextBox5.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chYOffsetTextBox5.Name = "chYOffsetTextBox5";
            this.chYOffsetTextBox5.Size = new System.Drawing.Size(164, 25);
            this.chYOffsetTextBox5.TabIndex = 21;
            this.chYOffsetTextBox5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chYOffsetTextBox_KeyUp);
            // 
            // chYOffsetTitleLabel5
            // 
            this.chYOffsetTitleLabel5.AutoSize = true;
            this.chYOffsetTitleLabel5.Location = new System.Drawing.Point(32, 235);
            this.chYOffsetTitleLabel5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYOffsetTitleLabel5.Name = "chYOffsetTitleLabel5";
            this.chYOffsetTitleLabel5.Size = new System.Drawing.Size(38, 18);
            this.chYOffsetTitleLabel5.TabIndex = 20;
            this.chYOffsetTitleLabel5.Text = "Ch4";
            // 
            // chYOffsetTextBox4
            // 
            this.chYOffsetTextBox4.Location = new System.Drawing.Point(108, 184);
            this.chYOffsetTextBox4.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chYOffsetTextBox4.Name = "chYOffsetTextBox4";
            this.chYOffsetTextBox4.Size = new System.Drawing.Size(164, 25);
            this.chYOffsetTextBox4.TabIndex = 21;
            this.chYOffsetTextBox4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chYOffsetTextBox_KeyUp);
            // 
            // chYOffsetTitleLabel4
            // 
            this.chYOffsetTitleLabel4.AutoSize = true;
            this.chYOffsetTitleLabel4.Location = new System.Drawing.Point(32, 189);
            this.chYOffsetTitleLabel4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYOffsetTitleLabel4.Name = "chYOffsetTitleLabel4";
            this.chYOffsetTitleLabel4.Size = new System.Drawing.Size(38, 18);
            this.chYOffsetTitleLabel4.TabIndex = 20;
            this.chYOffsetTitleLabel4.Text = "Ch3";
            // 
            // chYOffsetTextBox3
            // 
            this.chYOffsetTextBox3.Location = new System.Drawing.Point(108, 138);
            this.chYOffsetTextBox3.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chYOffsetTextBox3.Name = "chYOffsetTextBox3";
            this.chYOffsetTextBox3.Size = new System.Drawing.Size(164, 25);
            this.chYOffsetTextBox3.TabIndex = 19;
            this.chYOffsetTextBox3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chYOffsetTextBox_KeyUp);
            // 
            // chYOffsetTitleLabel3
            // 
            this.chYOffsetTitleLabel3.AutoSize = true;
            this.chYOffsetTitleLabel3.Location = new System.Drawing.Point(32, 143);
            this.chYOffsetTitleLabel3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYOffsetTitleLabel3.Name = "chYOffsetTitleLabel3";
            this.chYOffsetTitleLabel3.Size = new System.Drawing.Size(38, 18);
            this.chYOffsetTitleLabel3.TabIndex = 18;
            this.chYOffsetTitleLabel3.Text = "Ch2";
            // 
            // chYOffsetTextBox2
            // 
            this.chYOffsetTextBox2.Location = new System.Drawing.Point(108, 92);
            this.chYOffsetTextBox2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chYOffsetTextBox2.Name = "chYOffsetTextBox2";
            this.chYOffsetTextBox2.Size = new System.Drawing.Size(164, 25);
            this.chYOffsetTextBox2.TabIndex = 17;
            this.chYOffsetTextBox2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chYOffsetTextBox_KeyUp);
            // 
            // chYOffsetTitleLabel2
            // 
            this.chYOffsetTitleLabel2.AutoSize = true;
            this.chYOffsetTitleLabel2.Location = new System.Drawing.Point(32, 97);
            this.chYOffsetTitleLabel2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYOffsetTitleLabel2.Name = "chYOffsetTitleLabel2";
            this.chYOffsetTitleLabel2.Size = new System.Drawing.Size(38, 18);
            this.chYOffsetTitleLabel2.TabIndex = 16;
            this.chYOffsetTitleLabel2.Text = "Ch1";
            // 
            // chYOffsetTextBox1
            // 
            this.chYOffsetTextBox1.Location = new System.Drawing.Point(108, 46);
            this.chYOffsetTextBox1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chYOffsetTextBox1.Name = "chYOffsetTextBox1";
            this.chYOffsetTextBox1.Size = new System.Drawing.Size(164, 25);
            this.chYOffsetTextBox1.TabIndex = 15;
            this.chYOffsetTextBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chYOffsetTextBox_KeyUp);
            // 
            // chYOffsetTitleLabel1
            // 
            this.chYOffsetTitleLabel1.AutoSize = true;
            this.chYOffsetTitleLabel1.Location = new System.Drawing.Point(32, 51);
            this.chYOffsetTitleLabel1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYOffsetTitleLabel1.Name = "chYOffsetTitleLabel1";
            this.chYOffsetTitleLabel1.Size = new System.Drawing.Size(38, 18);
            this.chYOffsetTitleLabel1.TabIndex = 14;
            // The first row, field 1, is labelled "Ch0", so the visible channel numbering starts
            // at zero.
            this.chYOffsetTitleLabel1.Text = "Ch0";
            // 
            // yOffsetTitleLabel
            // 
            this.yOffsetTitleLabel.AutoSize = true;
            // Each settings page uses this 10 pt bold MS UI Gothic font for its heading. The final
            // argument 128 is the GDI character-set number passed along with the font. The zoom
            // buttons use the same font, and the run button uses it at 9 pt.
            this.yOffsetTitleLabel.Font = new Font("MS UI Gothic", 10f, FontStyle.Bold, GraphicsUnit.Point, 128);
            // The heading sits at (25, 12), the same spot as the headings on the trigger and other
            // pages, so it stays in place when switching tabs.
            this.yOffsetTitleLabel.Location = new System.Drawing.Point(25, 12);
            this.yOffsetTitleLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.yOffsetTitleLabel.Name = "yOffsetTitleLabel";
            this.yOffsetTitleLabel.Size = new System.Drawing.Size(67, 20);
            this.yOffsetTitleLabel.TabIndex = 13;
            this.yOffsetTitleLabel.Text = "Offset";
            // 
            // triggerSettingTabPage
            // 
            this.triggerSettingTabPage.AutoScroll = true;
            // Add order only sets z-order here as well. From top to bottom the rows read channel
            // (y 48), mode (96), type (144) and timing (192), a 48 px step, with every box at x
            // 122 and 114 px wide.
            this.triggerSettingTabPage.Controls.Add(this.triggerTimingComboBox);
            this.triggerSettingTabPage.Controls.Add(this.triggerTimingLabel);
            this.triggerSettingTabPage.Controls.Add(this.triggerLabel);
            this.triggerSettingTabPage.Controls.Add(this.triggerTypeComboBox);
            this.triggerSettingTabPage.Controls.Add(this.triggerOptionTitleLabel);
            this.triggerSettingTabPage.Controls.Add(this.triggerTypeLabel);
            this.triggerSettingTabPage.Controls.Add(this.triggerChannelComboBox);
            this.triggerSettingTabPage.Controls.Add(this.triggerModeLabel);
            this.triggerSettingTabPage.Controls.Add(this.triggerModeComboBox);
            this.triggerSettingTabPage.Location = new System.Drawing.Point(4, 28);
            this.triggerSettingTabPage.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.triggerSettingTabPage.Name = "triggerSettingTabPage";
            this.triggerSettingTabPage.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.triggerSettingTabPage.Size = new System.Drawing.Size(935, 455);
            this.triggerSettingTabPage.TabIndex = 1;
            this.triggerSettingTabPage.Text = "Trigger";
            this.triggerSettingTabPage.UseVisualStyleBackColor = true;
            // 
            // triggerTimingComboBox
            // 
            this.triggerTimingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.triggerTimingComboBox.FormattingEnabled = true;
            this.triggerTimingComboBox.Location = new System.Drawing.Point(122, 192);
            this.triggerTimingComboBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.triggerTimingComboBox.Name = "triggerTimingComboBox";
            this.triggerTimingComboBox.Size = new System.Drawing.Size(114, 26);
            this.triggerTimingComboBox.TabIndex = 37;
            // Each trigger combo box has its own SelectedIndexChanged handler. It runs for every
            // later SelectedIndex change, whether the user picks an entry or code sets the index,
            // so setting an index while filling the lists also runs it.
            this.triggerTimingComboBox.SelectedIndexChanged += new System.EventHandler(this.triggerTimingComboBox_SelectedIndexChanged);
            // 
            // triggerTimingLabel
            // 
            this.triggerTimingLabel.AutoSize = true;
            this.triggerTimingLabel.Location = new System.Drawing.Point(25, 192);
            this.triggerTimingLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.triggerTimingLabel.Name = "triggerTimingLabel";
            this.triggerTimingLabel.Size = new System.Drawing.Size(57, 18);
            this.triggerTimingLabel.TabIndex = 36;
            this.triggerTimingLabel.Text = "Timing";
            // 
            // triggerLabel
            // 
            this.triggerLabel.AutoSize = true;
            // This label names the triggerChannelComboBox row. Its text is "Trigger" rather than
            // "Channel", so search by the field name and not by the on-screen text.
            this.triggerLabel.Location = new System.Drawing.Point(25, 56);
            this.triggerLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.triggerLabel.Name = "triggerLabel";
            this.triggerLabel.Size = new System.Drawing.Size(60, 18);
            this.triggerLabel.TabIndex = 35;
            this.triggerLabel.Text = "Trigger";
            // 
            // triggerTypeComboBox
            // 
            this.triggerTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.triggerTypeComboBox.FormattingEnabled = true;
            this.triggerTypeComboBox.Location = new System.Drawing.Point(122, 144);
            this.triggerTypeComboBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.triggerTypeComboBox.Name = "triggerTypeComboBox";
            this.triggerTypeComboBox.Size = new System.Drawing.Size(114, 26);
            this.triggerTypeComboBox.TabIndex = 31;
            this.triggerTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.triggerTypeComboBox_SelectedIndexChanged);
            // 
            // triggerOptionTitleLabel
            // 
            this.triggerOptionTitleLabel.AutoSize = true;
            this.triggerOptionTitleLabel.Font = new Font("MS UI Gothic", 10f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.triggerOptionTitleLabel.Location = new System.Drawing.Point(25, 12);
            this.triggerOptionTitleLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.triggerOptionTitleLabel.Name = "triggerOptionTitleLabel";
            this.triggerOptionTitleLabel.Size = new System.Drawing.Size(142, 20);
            this.triggerOptionTitleLabel.TabIndex = 0;
            this.triggerOptionTitleLabel.Text = "Trigger Option";
            // 
            // triggerTypeLabel
            // 
            this.triggerTypeLabel.AutoSize = true;
            this.triggerTypeLabel.Location = new System.Drawing.Point(25, 148);
            this.triggerTypeLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.triggerTypeLabel.Name = "triggerTypeLabel";
            this.triggerTypeLabel.Size = new System.Drawing.Size(46, 18);
            this.triggerTypeLabel.TabIndex = 30;
            this.triggerTypeLabel.Text = "Type";
            // 
            // triggerChannelComboBox
            // 
            this.triggerChannelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.triggerChannelComboBox.FormattingEnabled = true;
            this.triggerChannelComboBox.Location = new System.Drawing.Point(122, 48);
            this.triggerChannelComboBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.triggerChannelComboBox.Name = "triggerChannelComboBox";
            this.triggerChannelComboBox.Size = new System.Drawing.Size(114, 26);
            // In keyboard order the channel box (TabIndex 1) comes first, then mode (3), type (31)
            // and timing (37). That matches their top-to-bottom placement.
            this.triggerChannelComboBox.TabIndex = 1;
            this.triggerChannelComboBox.SelectedIndexChanged += new System.EventHandler(this.triggerChannelComboBox_SelectedIndexChanged);
            // 
            // triggerModeLabel
            // 
            this.triggerModeLabel.AutoSize = true;
            this.triggerModeLabel.Location = new System.Drawing.Point(25, 104);
            this.triggerModeLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.triggerModeLabel.Name = "triggerModeLabel";
            this.triggerModeLabel.Size = new System.Drawing.Size(48, 18);
            this.triggerModeLabel.TabIndex = 2;
            this.triggerModeLabel.Text = "Mode";
            // 
            // triggerModeComboBox
            // 
            this.triggerModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.triggerModeComboBox.FormattingEnabled = true;
            this.triggerModeComboBox.Location = new System.Drawing.Point(122, 96);
            this.triggerModeComboBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.triggerModeComboBox.Name = "triggerModeComboBox";
            this.triggerModeComboBox.Size = new System.Drawing.Size(114, 26);
            this.triggerModeComboBox.TabIndex = 3;
            this.triggerModeComboBox.SelectedIndexChanged += new System.EventHandler(this.triggerModeComboBox_SelectedIndexChanged);
            // 
            // otherSettingTabPage
            // 
            this.otherSettingTabPage.AutoScroll = true;
            // Rows on this page read timebase zoom buttons (y 42), average (88), envelope (135),
            // cursor (182) and roll mode (229). Labels sit at x 28 and boxes at x 190. The
            // show-statistics check box stands in a second column level with the zoom row.
            this.otherSettingTabPage.Controls.Add(this.otherOptionRollModeComboBox);
            this.otherSettingTabPage.Controls.Add(this.otherOptionRollModeLabel);
            this.otherSettingTabPage.Controls.Add(this.otherOptionShowStatisticsCheckBox);
            this.otherSettingTabPage.Controls.Add(this.otherOptionCursorComboBox);
            this.otherSettingTabPage.Controls.Add(this.otherOptionCursorLabel);
            this.otherSettingTabPage.Controls.Add(this.otherOptionTimeBaseZoomLabel);
            this.otherSettingTabPage.Controls.Add(this.otherOptionLabel);
            this.otherSettingTabPage.Controls.Add(this.otherOptionAverageComboBox);
            this.otherSettingTabPage.Controls.Add(this.otherOptionEnvelopeComboBox);
            this.otherSettingTabPage.Controls.Add(this.otherOptionEnvelopeLabel);
            this.otherSettingTabPage.Controls.Add(this.otherOptionAverageLabel);
            this.otherSettingTabPage.Controls.Add(this.xZoomOutButton);
            this.otherSettingTabPage.Controls.Add(this.xZoomInButton);
            this.otherSettingTabPage.Location = new System.Drawing.Point(4, 28);
            this.otherSettingTabPage.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.otherSettingTabPage.Name = "otherSettingTabPage";
            this.otherSettingTabPage.Size = new System.Drawing.Size(935, 455);
            this.otherSettingTabPage.TabIndex = 2;
            this.otherSettingTabPage.Text = "Other";
            this.otherSettingTabPage.UseVisualStyleBackColor = true;
            // 
            // otherOptionRollModeComboBox
            // 
            this.otherOptionRollModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.otherOptionRollModeComboBox.FormattingEnabled = true;
            this.otherOptionRollModeComboBox.Location = new System.Drawing.Point(190, 229);
            this.otherOptionRollModeComboBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.otherOptionRollModeComboBox.Name = "otherOptionRollModeComboBox";
            this.otherOptionRollModeComboBox.Size = new System.Drawing.Size(95, 26);
            this.otherOptionRollModeComboBox.TabIndex = 12;
            // 
            // otherOptionRollModeLabel
            // 
            this.otherOptionRollModeLabel.AutoSize = true;
            this.otherOptionRollModeLabel.Location = new System.Drawing.Point(28, 236);
            this.otherOptionRollModeLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.otherOptionRollModeLabel.Name = "otherOptionRollModeLabel";
            this.otherOptionRollModeLabel.Size = new System.Drawing.Size(81, 18);
            this.otherOptionRollModeLabel.TabIndex = 11;
            this.otherOptionRollModeLabel.Text = "Roll Mode";
            // 
            // otherOptionShowStatisticsCheckBox
            // 
            this.otherOptionShowStatisticsCheckBox.AutoSize = true;
            // x 385 puts the check box right of the combo column, which ends at 190 + 95 = 285,
            // leaving a 100 px gap.
            this.otherOptionShowStatisticsCheckBox.Location = new System.Drawing.Point(385, 51);
            this.otherOptionShowStatisticsCheckBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.otherOptionShowStatisticsCheckBox.Name = "otherOptionShowStatisticsCheckBox";
            this.otherOptionShowStatisticsCheckBox.Size = new System.Drawing.Size(151, 22);
            this.otherOptionShowStatisticsCheckBox.TabIndex = 10;
            this.otherOptionShowStatisticsCheckBox.Text = "Show Statistics";
            this.otherOptionShowStatisticsCheckBox.UseVisualStyleBackColor = true;
            // CheckedChanged runs for every change of Checked, including changes made from code
            // after this line, not only user clicks.
            this.otherOptionShowStatisticsCheckBox.CheckedChanged += new System.EventHandler(this.otherOptionShowStatisticsCheckBox_CheckedChanged);
            // 
            // otherOptionCursorComboBox
            // 
            this.otherOptionCursorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.otherOptionCursorComboBox.FormattingEnabled = true;
            this.otherOptionCursorComboBox.Location = new System.Drawing.Point(190, 182);
            this.otherOptionCursorComboBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.otherOptionCursorComboBox.Name = "otherOptionCursorComboBox";
            this.otherOptionCursorComboBox.Size = new System.Drawing.Size(95, 26);
            this.otherOptionCursorComboBox.TabIndex = 9;
            // The handler attached here is named cursorComboBox_SelectedIndexChanged, which
            // differs from the field name otherOptionCursorComboBox. Search by the handler name
            // when tracing what a cursor selection does.
            this.otherOptionCursorComboBox.SelectedIndexChanged += new System.EventHandler(this.cursorComboBox_SelectedIndexChanged);
            // 
            // otherOptionCursorLabel
            // 
            this.otherOptionCursorLabel.AutoSize = true;
            this.otherOptionCursorLabel.Location = new System.Drawing.Point(28, 189);
            this.otherOptionCursorLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.otherOptionCursorLabel.Name = "otherOptionCursorLabel";
            this.otherOptionCursorLabel.Size = new System.Drawing.Size(58, 18);
            this.otherOptionCursorLabel.TabIndex = 8;
            this.otherOptionCursorLabel.Text = "Cursor";
            // 
            // otherOptionTimeBaseZoomLabel
            // 
            this.otherOptionTimeBaseZoomLabel.AutoSize = true;
            this.otherOptionTimeBaseZoomLabel.Location = new System.Drawing.Point(28, 52);
            this.otherOptionTimeBaseZoomLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.otherOptionTimeBaseZoomLabel.Name = "otherOptionTimeBaseZoomLabel";
            this.otherOptionTimeBaseZoomLabel.Size = new System.Drawing.Size(126, 18);
            this.otherOptionTimeBaseZoomLabel.TabIndex = 7;
            this.otherOptionTimeBaseZoomLabel.Text = "Timebase Zoom";
            // 
            // otherOptionLabel
            // 
            this.otherOptionLabel.AutoSize = true;
            this.otherOptionLabel.Font = new Font("MS UI Gothic", 10f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.otherOptionLabel.Location = new System.Drawing.Point(25, 12);
            this.otherOptionLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.otherOptionLabel.Name = "otherOptionLabel";
            this.otherOptionLabel.Size = new System.Drawing.Size(130, 20);
            this.otherOptionLabel.TabIndex = 0;
            this.otherOptionLabel.Text = "Other Option";
            // 
            // otherOptionAverageComboBox
            // 
            this.otherOptionAverageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.otherOptionAverageComboBox.FormattingEnabled = true;
            // Index 0 is "Off". For index i from 1 to 4, the text is 2^(i+1): index 1 gives "4",
            // index 2 gives "8" and index 4 gives "32". Code that reads SelectedIndex or parses
            // the selected text has to treat index 0 on its own, because "Off" is not a number.
            this.otherOptionAverageComboBox.Items.AddRange(new object[] {
            "Off",
            "4",
            "8",
            "16",
            "32"});
            this.otherOptionAverageComboBox.Location = new System.Drawing.Point(190, 88);
            this.otherOptionAverageComboBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.otherOptionAverageComboBox.Name = "otherOptionAverageComboBox";
            this.otherOptionAverageComboBox.Size = new System.Drawing.Size(95, 26);
            this.otherOptionAverageComboBox.TabIndex = 3;
            // The items are added before this handler is attached and no SelectedIndex is set. The
            // box therefore starts blank (SelectedIndex −1), and the handler has not run by the
            // end of this method.
            this.otherOptionAverageComboBox.SelectedIndexChanged += new System.EventHandler(this.otherOptionAverageComboBox_SelectedIndexChanged);
            // 
            // otherOptionEnvelopeComboBox
            // 
            this.otherOptionEnvelopeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.otherOptionEnvelopeComboBox.FormattingEnabled = true;
            // Index 0 is "Off", indexes 1 to 5 give 2^i (index 2 gives "4", index 5 gives "32"),
            // and index 6 is "∞". The steps differ from the average list, which starts at 4, so
            // the same index means different counts in the two boxes. A parse of the selected text
            // has to handle both "Off" and "∞".
            this.otherOptionEnvelopeComboBox.Items.AddRange(new object[] {
            "Off",
            "2",
            "4",
            "8",
            "16",
            "32",
            "∞"});
            this.otherOptionEnvelopeComboBox.Location = new System.Drawing.Point(190, 135);
            this.otherOptionEnvelopeComboBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.otherOptionEnvelopeComboBox.Name = "otherOptionEnvelopeComboBox";
            this.otherOptionEnvelopeComboBox.Size = new System.Drawing.Size(95, 26);
            this.otherOptionEnvelopeComboBox.TabIndex = 4;
            this.otherOptionEnvelopeComboBox.SelectedIndexChanged += new System.EventHandler(this.otherOptionEnvelopeComboBox_SelectedIndexChanged);
            // 
            // otherOptionEnvelopeLabel
            // 
            this.otherOptionEnvelopeLabel.AutoSize = true;
            this.otherOptionEnvelopeLabel.Location = new System.Drawing.Point(28, 142);
            this.otherOptionEnvelopeLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.otherOptionEnvelopeLabel.Name = "otherOptionEnvelopeLabel";
            this.otherOptionEnvelopeLabel.Size = new System.Drawing.Size(76, 18);
            this.otherOptionEnvelopeLabel.TabIndex = 2;
            this.otherOptionEnvelopeLabel.Text = "Envelope";
            // 
            // otherOptionAverageLabel
            // 
            this.otherOptionAverageLabel.AutoSize = true;
            this.otherOptionAverageLabel.Location = new System.Drawing.Point(28, 96);
            this.otherOptionAverageLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.otherOptionAverageLabel.Name = "otherOptionAverageLabel";
            this.otherOptionAverageLabel.Size = new System.Drawing.Size(69, 18);
            this.otherOptionAverageLabel.TabIndex = 1;
            this.otherOptionAverageLabel.Text = "Average";
            // 
            // xZoomOutButton
            // 
            this.xZoomOutButton.Font = new Font("MS UI Gothic", 10f, FontStyle.Bold, GraphicsUnit.Point, 128);
            // The zoom buttons show images from the project Resources, x_zoom_out here and
            // x_zoom_in below. Neither gets a Text in this method, so the image is what the user
            // sees.
            this.xZoomOutButton.Image = Resources.x_zoom_out;
            // Zoom-out sits on the left at x 190 and zoom-in at x 240. Each is 40 px wide, which
            // leaves a 10 px gap, and the pair lines up with the combo column starting at x 190.
            this.xZoomOutButton.Location = new System.Drawing.Point(190, 42);
            this.xZoomOutButton.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.xZoomOutButton.Name = "xZoomOutButton";
            this.xZoomOutButton.Size = new System.Drawing.Size(40, 36);
            // TabIndex 6 here and 5 on zoom-in mean the keyboard reaches the right-hand zoom-in
            // button before this left-hand one. The full order on this page is average 3, envelope
            // 4, zoom-in 5, zoom-out 6, cursor 9, statistics 10, roll mode 12.
            this.xZoomOutButton.TabIndex = 6;
            this.xZoomOutButton.UseVisualStyleBackColor = true;
            this.xZoomOutButton.Click += new System.EventHandler(this.xZoomOutButton_Click);
            // 
            // xZoomInButton
            // 
            this.xZoomInButton.Font = new Font("MS UI Gothic", 10f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.xZoomInButton.Image = Resources.x_zoom_in;
            this.xZoomInButton.Location = new System.Drawing.Point(240, 42);
            this.xZoomInButton.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.xZoomInButton.Name = "xZoomInButton";
            this.xZoomInButton.Size = new System.Drawing.Size(40, 36);
            this.xZoomInButton.TabIndex = 5;
            this.xZoomInButton.UseVisualStyleBackColor = true;
            this.xZoomInButton.Click += new System.EventHandler(this.xZoomInButton_Click);
            // 
            // runButtonPanel
            // 
            this.runButtonPanel.Controls.Add(this.runButton);
            // Docked Right at 160 px wide, the panel keeps that fixed width at the right edge. Its
            // Location x of 1337 equals 1497 − 160 at the design width.
            this.runButtonPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.runButtonPanel.Location = new System.Drawing.Point(1337, 0);
            this.runButtonPanel.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.runButtonPanel.Name = "runButtonPanel";
            this.runButtonPanel.Size = new System.Drawing.Size(160, 487);
            this.runButtonPanel.TabIndex = 36;
            // 
            // runButton
            // 
            this.runButton.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
            // At (10, 93) and 125 × 88, the button spans x 10 to 135 inside the 160 px panel,
            // leaving 25 px on its right. It does not move when the panel's height changes.
            this.runButton.Location = new System.Drawing.Point(10, 93);
            this.runButton.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.runButton.Name = "runButton";
            this.runButton.Size = new System.Drawing.Size(125, 88);
            this.runButton.TabIndex = 13;
            // The caption starts as "PAUSE" when the form opens. runButton_Click, attached below,
            // is the only handler this method wires to the button.
            this.runButton.Text = "PAUSE";
            this.runButton.UseVisualStyleBackColor = true;
            this.runButton.Click += new System.EventHandler(this.runButton_Click);
            // 
            // chartSplitContainer
            // 
            this.chartSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.chartSplitContainer.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chartSplitContainer.Name = "chartSplitContainer";
            this.chartSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // chartSplitContainer.Panel1
            // 
            this.chartSplitContainer.Panel1.Controls.Add(this.chartPanel);
            // 
            // chartSplitContainer.Panel2
            // 
            this.chartSplitContainer.Panel2.Controls.Add(this.chartSettingPanel);
            // chartSettingPanel (Fill) is added before runButtonPanel (Right). WinForms docks
            // children from the back of the z-order forward, so the later-added Right panel claims
            // its 160 px first and the Fill panel takes the rest. Swapping these two Add calls
            // would let the Fill panel spread under the run button area.
            this.chartSplitContainer.Panel2.Controls.Add(this.runButtonPanel);
            this.chartSplitContainer.Size = new System.Drawing.Size(1497, 1147);
            // At the design height of 1147, a splitter at 637 plus its 10 px width leaves 1147 −
            // 637 − 10 = 500 px for Panel2. That is a little more than the 487 px the settings
            // panels were sized at; their docking stretches them to fit.
            this.chartSplitContainer.SplitterDistance = 637;
            this.chartSplitContainer.SplitterWidth = 10;
            this.chartSplitContainer.TabIndex = 4;
            // chartSplitContainer_SplitterMoved runs after the user finishes moving the splitter,
            // by which time both panels have their new sizes.
            this.chartSplitContainer.SplitterMoved += new SplitterEventHandler(chartSplitContainer_SplitterMoved);
            // 
            // BasicChartForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            // The client area is given the same 1497 × 1147 size as the split container, which
            // fills it.
            this.ClientSize = new System.Drawing.Size(1497, 1147);
            this.Controls.Add(this.chartSplitContainer);
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Name = "BasicChartForm";
            // With a Manual start position, the form opens at its Location value instead of being
            // centered or placed by the system.
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            // ResumeLayout(false) lifts layout suspension without running a layout pass right
            // away. The calls go from inner containers outward, so each container is already
            // resumed by the time its parent lays out.
            this.channelSettingTabPage.ResumeLayout(false);
            this.settingTableLayoutPanel.ResumeLayout(false);
            // PerformLayout right after ResumeLayout(false) forces, for this container only, the
            // layout pass that the false argument skipped.
            this.settingTableLayoutPanel.PerformLayout();
            // The per-channel groups are resumed in channel order 1 to 8: Y scale panels, then
            // source panels, then unit panels. Only the unit panels get an extra PerformLayout.
            this.yScalePanel1.ResumeLayout(false);
            this.yScalePanel2.ResumeLayout(false);
            this.yScalePanel3.ResumeLayout(false);
            this.yScalePanel4.ResumeLayout(false);
            this.yScalePanel5.ResumeLayout(false);
            this.yScalePanel6.ResumeLayout(false);
            this.yScalePanel7.ResumeLayout(false);
            this.yScalePanel8.ResumeLayout(false);
            this.chSourcePanel1.ResumeLayout(false);
            this.chSourcePanel2.ResumeLayout(false);
            this.chSourcePanel3.ResumeLayout(false);
            this.chSourcePanel4.ResumeLayout(false);
            this.chSourcePanel5.ResumeLayout(false);
            this.chSourcePanel6.ResumeLayout(false);
            this.chSourcePanel7.ResumeLayout(false);
            this.chSourcePanel8.ResumeLayout(false);
            this.chUnitPanel1.ResumeLayout(false);
            this.chUnitPanel1.PerformLayout();
            this.chUnitPanel2.ResumeLayout(false);
            this.chUnitPanel2.PerformLayout();
            this.chUnitPanel3.ResumeLayout(false);
            this.chUnitPanel3.PerformLayout();
            this.chUnitPanel4.ResumeLayout(false);
            this.chUnitPanel4.PerformLayout();
            this.chUnitPanel5.ResumeLayout(false);
            this.chUnitPanel5.PerformLayout();
            this.chUnitPanel6.ResumeLayout(false);
            this.chUnitPanel6.PerformLayout();
            this.chUnitPanel7.ResumeLayout(false);
            this.chUnitPanel7.PerformLayout();
            this.chUnitPanel8.ResumeLayout(false);
            this.chUnitPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
            // The info panels follow the same pattern: channel info panels 1 to 8, then the time,
            // trigger and cursor info panels. Each of those is resumed and then laid out at once.
            this.chartInfoFlowLayoutPanel.ResumeLayout(false);
            this.chInfoPanel1.ResumeLayout(false);
            this.chInfoPanel1.PerformLayout();
            this.chInfoPanel2.ResumeLayout(false);
            this.chInfoPanel2.PerformLayout();
            this.chInfoPanel3.ResumeLayout(false);
            this.chInfoPanel3.PerformLayout();
            this.chInfoPanel4.ResumeLayout(false);
            this.chInfoPanel4.PerformLayout();
            this.chInfoPanel5.ResumeLayout(false);
            this.chInfoPanel5.PerformLayout();
            this.chInfoPanel6.ResumeLayout(false);
            this.chInfoPanel6.PerformLayout();
            this.chInfoPanel7.ResumeLayout(false);
            this.chInfoPanel7.PerformLayout();
            this.chInfoPanel8.ResumeLayout(false);
            this.chInfoPanel8.PerformLayout();
            this.timeInfoPanel.ResumeLayout(false);
            this.timeInfoPanel.PerformLayout();
            this.triggerInfoPanel.ResumeLayout(false);
            this.triggerInfoPanel.PerformLayout();
            this.cursorInfoPanel.ResumeLayout(false);
            this.cursorInfoPanel.PerformLayout();
            this.chartPanel.ResumeLayout(false);
            // The settings tree set up in this method is resumed from the outside in: settings
            // panel, tab control, then each page. Each page is followed by PerformLayout, since
            // the pages hold AutoSize labels and, on the other page, an AutoSize check box.
            this.chartSettingPanel.ResumeLayout(false);
            this.parameterTabControl.ResumeLayout(false);
            this.offsetSettingTabPage.ResumeLayout(false);
            this.offsetSettingTabPage.PerformLayout();
            this.triggerSettingTabPage.ResumeLayout(false);
            this.triggerSettingTabPage.PerformLayout();
            this.otherSettingTabPage.ResumeLayout(false);
            this.otherSettingTabPage.PerformLayout();
            this.runButtonPanel.ResumeLayout(false);
            this.chartSplitContainer.Panel1.ResumeLayout(false);
            this.chartSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartSplitContainer)).EndInit();
            this.chartSplitContainer.ResumeLayout(false);
            // The form is resumed last, after every child container, and without forcing a layout.
            // Its first layout therefore runs over a control tree in which each child is already
            // configured and resumed.
            this.ResumeLayout(false);
        }
    }
}
