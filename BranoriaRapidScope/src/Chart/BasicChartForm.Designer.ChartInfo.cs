using System;
#if !(NET5_0_OR_GREATER)
#endif
using System.Drawing;

using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using Branoria.UiComponents;
using System.Net.Sockets;
using Branoria.RapidScope.Plugin;
using System.Runtime.Versioning;

namespace Branoria.RapidScope.Chart
{
    public partial class BasicChartForm : Form, IChartForm, IRapidScopeForm, IRapidScopePlugin, ILsiFormHandler, ILsiSettingsHandler, IDataCommunicationHandler
    {
        private void InitializeChartInfoAndTrackbars()
        {
            this.chYScaleLabel2.Text = "1.0";

            this.chInfoPanel3.BackColor = System.Drawing.SystemColors.Window;
            this.chInfoPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chInfoPanel3.Controls.Add(this.chFreqLabel3);
            this.chInfoPanel3.Controls.Add(this.chMaxLabel3);
            this.chInfoPanel3.Controls.Add(this.chMinLabel3);
            this.chInfoPanel3.Controls.Add(this.chMappingLabel3);
            this.chInfoPanel3.Controls.Add(this.chTitleLabel3);
            this.chInfoPanel3.Controls.Add(this.chYOffsetUnitLabel3);
            this.chInfoPanel3.Controls.Add(this.chYUnitLabel3);
            this.chInfoPanel3.Controls.Add(this.chYOffsetLabel3);
            this.chInfoPanel3.Controls.Add(this.chYScaleLabel3);
            this.chInfoPanel3.Location = new System.Drawing.Point(389, 4);
            this.chInfoPanel3.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chInfoPanel3.Name = "chInfoPanel3";
            this.chInfoPanel3.Size = new System.Drawing.Size(182, 88);
            this.chInfoPanel3.TabIndex = 8;
            this.chInfoPanel3.VisibleChanged += new System.EventHandler(this.infoPanel_VisibleChanged);

            // 
            // chFreqLabel3
            // 
            this.chFreqLabel3.AutoSize = true;
            this.chFreqLabel3.Location = new System.Drawing.Point(8, 132);
            this.chFreqLabel3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chFreqLabel3.Name = "chFreqLabel3";
            this.chFreqLabel3.Size = new System.Drawing.Size(0, 18);
            this.chFreqLabel3.TabIndex = 18;
            this.chFreqLabel3.Visible = false;
            // 
            // chMaxLabel3
            // 
            this.chMaxLabel3.AutoSize = true;
            this.chMaxLabel3.Location = new System.Drawing.Point(8, 108);
            this.chMaxLabel3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chMaxLabel3.Name = "chMaxLabel3";
            this.chMaxLabel3.Size = new System.Drawing.Size(0, 18);
            this.chMaxLabel3.TabIndex = 17;
            this.chMaxLabel3.Visible = false;
            // 
            // chMinLabel3
            // 
            this.chMinLabel3.AutoSize = true;
            this.chMinLabel3.Location = new System.Drawing.Point(8, 84);
            this.chMinLabel3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chMinLabel3.Name = "chMinLabel3";
            this.chMinLabel3.Size = new System.Drawing.Size(0, 18);
            this.chMinLabel3.TabIndex = 16;
            this.chMinLabel3.Visible = false;
            // 
            // chMappingLabel3
            // 
            this.chMappingLabel3.AutoSize = true;
            this.chMappingLabel3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chMappingLabel3.Location = new System.Drawing.Point(52, 6);
            this.chMappingLabel3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chMappingLabel3.Name = "chMappingLabel3";
            this.chMappingLabel3.Size = new System.Drawing.Size(114, 18);
            this.chMappingLabel3.TabIndex = 14;
            this.chMappingLabel3.Text = "@ 0x00000000";
            // 
            // chTitleLabel3
            // 
            this.chTitleLabel3.AutoSize = true;
            this.chTitleLabel3.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chTitleLabel3.Location = new System.Drawing.Point(0, 3);
            this.chTitleLabel3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chTitleLabel3.Name = "chTitleLabel3";
            this.chTitleLabel3.Size = new System.Drawing.Size(45, 20);
            this.chTitleLabel3.TabIndex = 13;
            this.chTitleLabel3.Text = "Ch2";
            // 
            // chYOffsetUnitLabel3
            // 
            this.chYOffsetUnitLabel3.AutoSize = true;
            this.chYOffsetUnitLabel3.Location = new System.Drawing.Point(73, 57);
            this.chYOffsetUnitLabel3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYOffsetUnitLabel3.Name = "chYOffsetUnitLabel3";
            this.chYOffsetUnitLabel3.Size = new System.Drawing.Size(66, 18);
            this.chYOffsetUnitLabel3.TabIndex = 10;
            this.chYOffsetUnitLabel3.Text = "V offset";
            // 
            // chYUnitLabel3
            // 
            this.chYUnitLabel3.AutoSize = true;
            this.chYUnitLabel3.Location = new System.Drawing.Point(73, 33);
            this.chYUnitLabel3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYUnitLabel3.Name = "chYUnitLabel3";
            this.chYUnitLabel3.Size = new System.Drawing.Size(50, 18);
            this.chYUnitLabel3.TabIndex = 9;
            this.chYUnitLabel3.Text = "V/div";
            // 
            // chYOffsetLabel3
            // 
            this.chYOffsetLabel3.AutoSize = true;
            this.chYOffsetLabel3.Location = new System.Drawing.Point(8, 57);
            this.chYOffsetLabel3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYOffsetLabel3.Name = "chYOffsetLabel3";
            this.chYOffsetLabel3.Size = new System.Drawing.Size(30, 18);
            this.chYOffsetLabel3.TabIndex = 2;
            this.chYOffsetLabel3.Text = "1.0";
            // 
            // chYScaleLabel3
            // 
            this.chYScaleLabel3.AutoSize = true;
            this.chYScaleLabel3.Location = new System.Drawing.Point(8, 33);
            this.chYScaleLabel3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYScaleLabel3.Name = "chYScaleLabel3";
            this.chYScaleLabel3.Size = new System.Drawing.Size(30, 18);
            this.chYScaleLabel3.TabIndex = 1;
            this.chYScaleLabel3.Text = "1.0";

            // 
            // chInfoPanel4
            // 
            this.chInfoPanel4.BackColor = System.Drawing.SystemColors.Window;
            this.chInfoPanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chInfoPanel4.Controls.Add(this.chFreqLabel4);
            this.chInfoPanel4.Controls.Add(this.chMaxLabel4);
            this.chInfoPanel4.Controls.Add(this.chMinLabel4);
            this.chInfoPanel4.Controls.Add(this.chMappingLabel4);
            this.chInfoPanel4.Controls.Add(this.chTitleLabel4);
            this.chInfoPanel4.Controls.Add(this.chYOffsetUnitLabel4);
            this.chInfoPanel4.Controls.Add(this.chYUnitLabel4);
            this.chInfoPanel4.Controls.Add(this.chYOffsetLabel4);
            this.chInfoPanel4.Controls.Add(this.chYScaleLabel4);
            this.chInfoPanel4.Location = new System.Drawing.Point(581, 4);
            this.chInfoPanel4.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chInfoPanel4.Name = "chInfoPanel4";
            this.chInfoPanel4.Size = new System.Drawing.Size(182, 88);
            this.chInfoPanel4.TabIndex = 9;
            this.chInfoPanel4.VisibleChanged += new System.EventHandler(this.infoPanel_VisibleChanged);
            // 
            // chFreqLabel4
            // 
            this.chFreqLabel4.AutoSize = true;
            this.chFreqLabel4.Location = new System.Drawing.Point(8, 132);
            this.chFreqLabel4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chFreqLabel4.Name = "chFreqLabel4";
            this.chFreqLabel4.Size = new System.Drawing.Size(0, 18);
            this.chFreqLabel4.TabIndex = 20;
            this.chFreqLabel4.Visible = false;
            // 
            // chMaxLabel4
            // 
            this.chMaxLabel4.AutoSize = true;
            this.chMaxLabel4.Location = new System.Drawing.Point(8, 108);
            this.chMaxLabel4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chMaxLabel4.Name = "chMaxLabel4";
            this.chMaxLabel4.Size = new System.Drawing.Size(0, 18);
            this.chMaxLabel4.TabIndex = 19;
            this.chMaxLabel4.Visible = false;
            // 
            // chMinLabel4
            // 
            this.chMinLabel4.AutoSize = true;
            this.chMinLabel4.Location = new System.Drawing.Point(8, 84);
            this.chMinLabel4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chMinLabel4.Name = "chMinLabel4";
            this.chMinLabel4.Size = new System.Drawing.Size(0, 18);
            this.chMinLabel4.TabIndex = 18;
            this.chMinLabel4.Visible = false;
            // 
            // chMappingLabel4
            // 
            this.chMappingLabel4.AutoSize = true;
            this.chMappingLabel4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chMappingLabel4.Location = new System.Drawing.Point(52, 6);
            this.chMappingLabel4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chMappingLabel4.Name = "chMappingLabel4";
            this.chMappingLabel4.Size = new System.Drawing.Size(114, 18);
            this.chMappingLabel4.TabIndex = 17;
            this.chMappingLabel4.Text = "@ 0x00000000";
            // 
            // chTitleLabel4
            // 
            this.chTitleLabel4.AutoSize = true;
            this.chTitleLabel4.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chTitleLabel4.Location = new System.Drawing.Point(0, 3);
            this.chTitleLabel4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chTitleLabel4.Name = "chTitleLabel4";
            this.chTitleLabel4.Size = new System.Drawing.Size(45, 20);
            this.chTitleLabel4.TabIndex = 16;
            this.chTitleLabel4.Text = "Ch3";
            // 
            // chYOffsetUnitLabel4
            // 
            this.chYOffsetUnitLabel4.AutoSize = true;
            this.chYOffsetUnitLabel4.Location = new System.Drawing.Point(73, 57);
            this.chYOffsetUnitLabel4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYOffsetUnitLabel4.Name = "chYOffsetUnitLabel4";
            this.chYOffsetUnitLabel4.Size = new System.Drawing.Size(66, 18);
            this.chYOffsetUnitLabel4.TabIndex = 10;
            this.chYOffsetUnitLabel4.Text = "V offset";
            // 
            // chYUnitLabel4
            // 
            this.chYUnitLabel4.AutoSize = true;
            this.chYUnitLabel4.Location = new System.Drawing.Point(73, 33);
            this.chYUnitLabel4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYUnitLabel4.Name = "chYUnitLabel4";
            this.chYUnitLabel4.Size = new System.Drawing.Size(50, 18);
            this.chYUnitLabel4.TabIndex = 9;
            this.chYUnitLabel4.Text = "V/div";
            // 
            // chYOffsetLabel4
            // 
            this.chYOffsetLabel4.AutoSize = true;
            this.chYOffsetLabel4.Location = new System.Drawing.Point(8, 57);
            this.chYOffsetLabel4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYOffsetLabel4.Name = "chYOffsetLabel4";
            this.chYOffsetLabel4.Size = new System.Drawing.Size(30, 18);
            this.chYOffsetLabel4.TabIndex = 2;
            this.chYOffsetLabel4.Text = "1.0";
            // 
            // chYScaleLabel4
            // 
            this.chYScaleLabel4.AutoSize = true;
            this.chYScaleLabel4.Location = new System.Drawing.Point(8, 33);
            this.chYScaleLabel4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYScaleLabel4.Name = "chYScaleLabel4";
            this.chYScaleLabel4.Size = new System.Drawing.Size(30, 18);
            this.chYScaleLabel4.TabIndex = 1;
            this.chYScaleLabel4.Text = "1.0";

            // 
            // chInfoPanel5
            // 
            this.chInfoPanel5.BackColor = System.Drawing.SystemColors.Window;
            this.chInfoPanel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chInfoPanel5.Controls.Add(this.chFreqLabel5);
            this.chInfoPanel5.Controls.Add(this.chMaxLabel5);
            this.chInfoPanel5.Controls.Add(this.chMinLabel5);
            this.chInfoPanel5.Controls.Add(this.chMappingLabel5);
            this.chInfoPanel5.Controls.Add(this.chTitleLabel5);
            this.chInfoPanel5.Controls.Add(this.chYOffsetUnitLabel5);
            this.chInfoPanel5.Controls.Add(this.chYUnitLabel5);
            this.chInfoPanel5.Controls.Add(this.chYOffsetLabel5);
            this.chInfoPanel5.Controls.Add(this.chYScaleLabel5);
            this.chInfoPanel5.Location = new System.Drawing.Point(773, 4);
            this.chInfoPanel5.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chInfoPanel5.Name = "chInfoPanel5";
            this.chInfoPanel5.Size = new System.Drawing.Size(182, 88);
            this.chInfoPanel5.TabIndex = 9;
            this.chInfoPanel5.VisibleChanged += new System.EventHandler(this.infoPanel_VisibleChanged);
            // 
            // chFreqLabel5
            // 
            this.chFreqLabel5.AutoSize = true;
            this.chFreqLabel5.Location = new System.Drawing.Point(8, 132);
            this.chFreqLabel5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chFreqLabel5.Name = "chFreqLabel5";
            this.chFreqLabel5.Size = new System.Drawing.Size(0, 18);
            this.chFreqLabel5.TabIndex = 20;
            this.chFreqLabel5.Visible = false;
            // 
            // chMaxLabel5
            // 
            this.chMaxLabel5.AutoSize = true;
            this.chMaxLabel5.Location = new System.Drawing.Point(8, 108);
            this.chMaxLabel5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chMaxLabel5.Name = "chMaxLabel5";
            this.chMaxLabel5.Size = new System.Drawing.Size(0, 18);
            this.chMaxLabel5.TabIndex = 19;
            this.chMaxLabel5.Visible = false;
            // 
            // chMinLabel5
            // 
            this.chMinLabel5.AutoSize = true;
            this.chMinLabel5.Location = new System.Drawing.Point(8, 84);
            this.chMinLabel5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chMinLabel5.Name = "chMinLabel5";
            this.chMinLabel5.Size = new System.Drawing.Size(0, 18);
            this.chMinLabel5.TabIndex = 18;
            this.chMinLabel5.Visible = false;
            // 
            // chMappingLabel5
            // 
            this.chMappingLabel5.AutoSize = true;
            this.chMappingLabel5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chMappingLabel5.Location = new System.Drawing.Point(52, 6);
            this.chMappingLabel5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chMappingLabel5.Name = "chMappingLabel5";
            this.chMappingLabel5.Size = new System.Drawing.Size(114, 18);
            this.chMappingLabel5.TabIndex = 17;
            this.chMappingLabel5.Text = "@ 0x00000000";
            // 
            // chTitleLabel5
            // 
            this.chTitleLabel5.AutoSize = true;
            this.chTitleLabel5.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chTitleLabel5.Location = new System.Drawing.Point(0, 3);
            this.chTitleLabel5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chTitleLabel5.Name = "chTitleLabel5";
            this.chTitleLabel5.Size = new System.Drawing.Size(45, 20);
            this.chTitleLabel5.TabIndex = 16;
            this.chTitleLabel5.Text = "Ch4";
            // 
            // chYOffsetUnitLabel5
            // 
            this.chYOffsetUnitLabel5.AutoSize = true;
            this.chYOffsetUnitLabel5.Location = new System.Drawing.Point(73, 57);
            this.chYOffsetUnitLabel5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYOffsetUnitLabel5.Name = "chYOffsetUnitLabel5";
            this.chYOffsetUnitLabel5.Size = new System.Drawing.Size(66, 18);
            this.chYOffsetUnitLabel5.TabIndex = 10;
            this.chYOffsetUnitLabel5.Text = "V offset";
            // 
            // chYUnitLabel5
            // 
            this.chYUnitLabel5.AutoSize = true;
            this.chYUnitLabel5.Location = new System.Drawing.Point(73, 33);
            this.chYUnitLabel5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYUnitLabel5.Name = "chYUnitLabel5";
            this.chYUnitLabel5.Size = new System.Drawing.Size(50, 18);
            this.chYUnitLabel5.TabIndex = 9;
            this.chYUnitLabel5.Text = "V/div";
            // 
            // chYOffsetLabel5
            // 
            this.chYOffsetLabel5.AutoSize = true;
            this.chYOffsetLabel5.Location = new System.Drawing.Point(8, 57);
            this.chYOffsetLabel5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYOffsetLabel5.Name = "chYOffsetLabel5";
            this.chYOffsetLabel5.Size = new System.Drawing.Size(30, 18);
            this.chYOffsetLabel5.TabIndex = 2;
            this.chYOffsetLabel5.Text = "1.0";
            // 
            // chYScaleLabel5
            // 
            this.chYScaleLabel5.AutoSize = true;
            this.chYScaleLabel5.Location = new System.Drawing.Point(8, 33);
            this.chYScaleLabel5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYScaleLabel5.Name = "chYScaleLabel5";
            this.chYScaleLabel5.Size = new System.Drawing.Size(30, 18);
            this.chYScaleLabel5.TabIndex = 1;
            this.chYScaleLabel5.Text = "1.0";

            // 
            // chInfoPanel6
            // 
            this.chInfoPanel6.BackColor = System.Drawing.SystemColors.Window;
            this.chInfoPanel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chInfoPanel6.Controls.Add(this.chFreqLabel6);
            this.chInfoPanel6.Controls.Add(this.chMaxLabel6);
            this.chInfoPanel6.Controls.Add(this.chMinLabel6);
            this.chInfoPanel6.Controls.Add(this.chMappingLabel6);
            this.chInfoPanel6.Controls.Add(this.chTitleLabel6);
            this.chInfoPanel6.Controls.Add(this.chYOffsetUnitLabel6);
            this.chInfoPanel6.Controls.Add(this.chYUnitLabel6);
            this.chInfoPanel6.Controls.Add(this.chYOffsetLabel6);
            this.chInfoPanel6.Controls.Add(this.chYScaleLabel6);
            this.chInfoPanel6.Location = new System.Drawing.Point(965, 4);
            this.chInfoPanel6.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chInfoPanel6.Name = "chInfoPanel6";
            this.chInfoPanel6.Size = new System.Drawing.Size(182, 88);
            this.chInfoPanel6.TabIndex = 9;
            this.chInfoPanel6.VisibleChanged += new System.EventHandler(this.infoPanel_VisibleChanged);
            // 
            // chFreqLabel6
            // 
            this.chFreqLabel6.AutoSize = true;
            this.chFreqLabel6.Location = new System.Drawing.Point(8, 132);
            this.chFreqLabel6.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chFreqLabel6.Name = "chFreqLabel6";
            this.chFreqLabel6.Size = new System.Drawing.Size(0, 18);
            this.chFreqLabel6.TabIndex = 20;
            this.chFreqLabel6.Visible = false;
            // 
            // chMaxLabel6
            // 
            this.chMaxLabel6.AutoSize = true;
            this.chMaxLabel6.Location = new System.Drawing.Point(8, 108);
            this.chMaxLabel6.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chMaxLabel6.Name = "chMaxLabel6";
            this.chMaxLabel6.Size = new System.Drawing.Size(0, 18);
            this.chMaxLabel6.TabIndex = 19;
            this.chMaxLabel6.Visible = false;
            // 
            // chMinLabel6
            // 
            this.chMinLabel6.AutoSize = true;
            this.chMinLabel6.Location = new System.Drawing.Point(8, 84);
            this.chMinLabel6.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chMinLabel6.Name = "chMinLabel6";
            this.chMinLabel6.Size = new System.Drawing.Size(0, 18);
            this.chMinLabel6.TabIndex = 18;
            this.chMinLabel6.Visible = false;
            // 
            // chMappingLabel6
            // 
            this.chMappingLabel6.AutoSize = true;
            this.chMappingLabel6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chMappingLabel6.Location = new System.Drawing.Point(52, 6);
            this.chMappingLabel6.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chMappingLabel6.Name = "chMappingLabel6";
            this.chMappingLabel6.Size = new System.Drawing.Size(114, 18);
            this.chMappingLabel6.TabIndex = 17;
            this.chMappingLabel6.Text = "@ 0x00000000";
            // 
            // chTitleLabel6
            // 
            this.chTitleLabel6.AutoSize = true;
            this.chTitleLabel6.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chTitleLabel6.Location = new System.Drawing.Point(0, 3);
            this.chTitleLabel6.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chTitleLabel6.Name = "chTitleLabel6";
            this.chTitleLabel6.Size = new System.Drawing.Size(45, 20);
            this.chTitleLabel6.TabIndex = 16;
            this.chTitleLabel6.Text = "Ch5";
            // 
            // chYOffsetUnitLabel6
            // 
            this.chYOffsetUnitLabel6.AutoSize = true;
            this.chYOffsetUnitLabel6.Location = new System.Drawing.Point(73, 57);
            this.chYOffsetUnitLabel6.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYOffsetUnitLabel6.Name = "chYOffsetUnitLabel6";
            this.chYOffsetUnitLabel6.Size = new System.Drawing.Size(66, 18);
            this.chYOffsetUnitLabel6.TabIndex = 10;
            this.chYOffsetUnitLabel6.Text = "V offset";
            // 
            // chYUnitLabel6
            // 
            this.chYUnitLabel6.AutoSize = true;
            this.chYUnitLabel6.Location = new System.Drawing.Point(73, 33);
            this.chYUnitLabel6.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYUnitLabel6.Name = "chYUnitLabel6";
            this.chYUnitLabel6.Size = new System.Drawing.Size(50, 18);
            this.chYUnitLabel6.TabIndex = 9;
            this.chYUnitLabel6.Text = "V/div";
            // 
            // chYOffsetLabel6
            // 
            this.chYOffsetLabel6.AutoSize = true;
            this.chYOffsetLabel6.Location = new System.Drawing.Point(8, 57);
            this.chYOffsetLabel6.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYOffsetLabel6.Name = "chYOffsetLabel6";
            this.chYOffsetLabel6.Size = new System.Drawing.Size(30, 18);
            this.chYOffsetLabel6.TabIndex = 2;
            this.chYOffsetLabel6.Text = "1.0";
            // 
            // chYScaleLabel6
            // 
            this.chYScaleLabel6.AutoSize = true;
            this.chYScaleLabel6.Location = new System.Drawing.Point(8, 33);
            this.chYScaleLabel6.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYScaleLabel6.Name = "chYScaleLabel6";
            this.chYScaleLabel6.Size = new System.Drawing.Size(30, 18);
            this.chYScaleLabel6.TabIndex = 1;
            this.chYScaleLabel6.Text = "1.0";

            // 
            // chInfoPanel7
            // 
            this.chInfoPanel7.BackColor = System.Drawing.SystemColors.Window;
            this.chInfoPanel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chInfoPanel7.Controls.Add(this.chFreqLabel7);
            this.chInfoPanel7.Controls.Add(this.chMaxLabel7);
            this.chInfoPanel7.Controls.Add(this.chMinLabel7);
            this.chInfoPanel7.Controls.Add(this.chMappingLabel7);
            this.chInfoPanel7.Controls.Add(this.chTitleLabel7);
            this.chInfoPanel7.Controls.Add(this.chYOffsetUnitLabel7);
            this.chInfoPanel7.Controls.Add(this.chYUnitLabel7);
            this.chInfoPanel7.Controls.Add(this.chYOffsetLabel7);
            this.chInfoPanel7.Controls.Add(this.chYScaleLabel7);
            this.chInfoPanel7.Location = new System.Drawing.Point(1157, 4);
            this.chInfoPanel7.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chInfoPanel7.Name = "chInfoPanel7";
            this.chInfoPanel7.Size = new System.Drawing.Size(182, 88);
            this.chInfoPanel7.TabIndex = 9;
            this.chInfoPanel7.VisibleChanged += new System.EventHandler(this.infoPanel_VisibleChanged);
            // 
            // chFreqLabel7
            // 
            this.chFreqLabel7.AutoSize = true;
            this.chFreqLabel7.Location = new System.Drawing.Point(8, 132);
            this.chFreqLabel7.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chFreqLabel7.Name = "chFreqLabel7";
            this.chFreqLabel7.Size = new System.Drawing.Size(0, 18);
            this.chFreqLabel7.TabIndex = 20;
            this.chFreqLabel7.Visible = false;
            // 
            // chMaxLabel7
            // 
            this.chMaxLabel7.AutoSize = true;
            this.chMaxLabel7.Location = new System.Drawing.Point(8, 108);
            this.chMaxLabel7.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chMaxLabel7.Name = "chMaxLabel7";
            this.chMaxLabel7.Size = new System.Drawing.Size(0, 18);
            this.chMaxLabel7.TabIndex = 19;
            this.chMaxLabel7.Visible = false;
            // 
            // chMinLabel7
            // 
            this.chMinLabel7.AutoSize = true;
            this.chMinLabel7.Location = new System.Drawing.Point(8, 84);
            this.chMinLabel7.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chMinLabel7.Name = "chMinLabel7";
            this.chMinLabel7.Size = new System.Drawing.Size(0, 18);
            this.chMinLabel7.TabIndex = 18;
            this.chMinLabel7.Visible = false;
            // 
            // chMappingLabel7
            // 
            this.chMappingLabel7.AutoSize = true;
            this.chMappingLabel7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chMappingLabel7.Location = new System.Drawing.Point(52, 6);
            this.chMappingLabel7.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chMappingLabel7.Name = "chMappingLabel7";
            this.chMappingLabel7.Size = new System.Drawing.Size(114, 18);
            this.chMappingLabel7.TabIndex = 17;
            this.chMappingLabel7.Text = "@ 0x00000000";
            // 
            // chTitleLabel7
            // 
            this.chTitleLabel7.AutoSize = true;
            this.chTitleLabel7.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chTitleLabel7.Location = new System.Drawing.Point(0, 3);
            this.chTitleLabel7.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chTitleLabel7.Name = "chTitleLabel7";
            this.chTitleLabel7.Size = new System.Drawing.Size(45, 20);
            this.chTitleLabel7.TabIndex = 16;
            this.chTitleLabel7.Text = "Ch6";
            // 
            // chYOffsetUnitLabel7
            // 
            this.chYOffsetUnitLabel7.AutoSize = true;
            this.chYOffsetUnitLabel7.Location = new System.Drawing.Point(73, 57);
            this.chYOffsetUnitLabel7.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYOffsetUnitLabel7.Name = "chYOffsetUnitLabel7";
            this.chYOffsetUnitLabel7.Size = new System.Drawing.Size(66, 18);
            this.chYOffsetUnitLabel7.TabIndex = 10;
            this.chYOffsetUnitLabel7.Text = "V offset";
            // 
            // chYUnitLabel7
            // 
            this.chYUnitLabel7.AutoSize = true;
            this.chYUnitLabel7.Location = new System.Drawing.Point(73, 33);
            this.chYUnitLabel7.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYUnitLabel7.Name = "chYUnitLabel7";
            this.chYUnitLabel7.Size = new System.Drawing.Size(50, 18);
            this.chYUnitLabel7.TabIndex = 9;
            this.chYUnitLabel7.Text = "V/div";
            // 
            // chYOffsetLabel7
            // 
            this.chYOffsetLabel7.AutoSize = true;
            this.chYOffsetLabel7.Location = new System.Drawing.Point(8, 57);
            this.chYOffsetLabel7.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYOffsetLabel7.Name = "chYOffsetLabel7";
            this.chYOffsetLabel7.Size = new System.Drawing.Size(30, 18);
            this.chYOffsetLabel7.TabIndex = 2;
            this.chYOffsetLabel7.Text = "1.0";
            // 
            // chYScaleLabel7
            // 
            this.chYScaleLabel7.AutoSize = true;
            this.chYScaleLabel7.Location = new System.Drawing.Point(8, 33);
            this.chYScaleLabel7.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYScaleLabel7.Name = "chYScaleLabel7";
            this.chYScaleLabel7.Size = new System.Drawing.Size(30, 18);
            this.chYScaleLabel7.TabIndex = 1;
            this.chYScaleLabel7.Text = "1.0";

            // 
            // chInfoPanel8
            // 
            this.chInfoPanel8.BackColor = System.Drawing.SystemColors.Window;
            this.chInfoPanel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chInfoPanel8.Controls.Add(this.chFreqLabel8);
            this.chInfoPanel8.Controls.Add(this.chMaxLabel8);
            this.chInfoPanel8.Controls.Add(this.chMinLabel8);
            this.chInfoPanel8.Controls.Add(this.chMappingLabel8);
            this.chInfoPanel8.Controls.Add(this.chTitleLabel8);
            this.chInfoPanel8.Controls.Add(this.chYOffsetUnitLabel8);
            this.chInfoPanel8.Controls.Add(this.chYUnitLabel8);
            this.chInfoPanel8.Controls.Add(this.chYOffsetLabel8);
            this.chInfoPanel8.Controls.Add(this.chYScaleLabel8);
            this.chInfoPanel8.Location = new System.Drawing.Point(5, 100);
            this.chInfoPanel8.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chInfoPanel8.Name = "chInfoPanel8";
            this.chInfoPanel8.Size = new System.Drawing.Size(182, 88);
            this.chInfoPanel8.TabIndex = 9;
            this.chInfoPanel8.VisibleChanged += new System.EventHandler(this.infoPanel_VisibleChanged);
            // 
            // chFreqLabel8
            // 
            this.chFreqLabel8.AutoSize = true;
            this.chFreqLabel8.Location = new System.Drawing.Point(8, 132);
            this.chFreqLabel8.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chFreqLabel8.Name = "chFreqLabel8";
            this.chFreqLabel8.Size = new System.Drawing.Size(0, 18);
            this.chFreqLabel8.TabIndex = 20;
            this.chFreqLabel8.Visible = false;
            // 
            // chMaxLabel8
            // 
            this.chMaxLabel8.AutoSize = true;
            this.chMaxLabel8.Location = new System.Drawing.Point(8, 108);
            this.chMaxLabel8.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chMaxLabel8.Name = "chMaxLabel8";
            this.chMaxLabel8.Size = new System.Drawing.Size(0, 18);
            this.chMaxLabel8.TabIndex = 19;
            this.chMaxLabel8.Visible = false;
            // 
            // chMinLabel8
            // 
            this.chMinLabel8.AutoSize = true;
            this.chMinLabel8.Location = new System.Drawing.Point(8, 84);
            this.chMinLabel8.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chMinLabel8.Name = "chMinLabel8";
            this.chMinLabel8.Size = new System.Drawing.Size(0, 18);
            this.chMinLabel8.TabIndex = 18;
            this.chMinLabel8.Visible = false;
            // 
            // chMappingLabel8
            // 
            this.chMappingLabel8.AutoSize = true;
            this.chMappingLabel8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chMappingLabel8.Location = new System.Drawing.Point(52, 6);
            this.chMappingLabel8.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chMappingLabel8.Name = "chMappingLabel8";
            this.chMappingLabel8.Size = new System.Drawing.Size(114, 18);
            this.chMappingLabel8.TabIndex = 17;
            this.chMappingLabel8.Text = "@ 0x00000000";
            // 
            // chTitleLabel8
            // 
            this.chTitleLabel8.AutoSize = true;
            this.chTitleLabel8.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chTitleLabel8.Location = new System.Drawing.Point(0, 3);
            this.chTitleLabel8.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chTitleLabel8.Name = "chTitleLabel8";
            this.chTitleLabel8.Size = new System.Drawing.Size(45, 20);
            this.chTitleLabel8.TabIndex = 16;
            this.chTitleLabel8.Text = "Ch7";
            // 
            // chYOffsetUnitLabel8
            // 
            this.chYOffsetUnitLabel8.AutoSize = true;
            this.chYOffsetUnitLabel8.Location = new System.Drawing.Point(73, 57);
            this.chYOffsetUnitLabel8.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYOffsetUnitLabel8.Name = "chYOffsetUnitLabel8";
            this.chYOffsetUnitLabel8.Size = new System.Drawing.Size(66, 18);
            this.chYOffsetUnitLabel8.TabIndex = 10;
            this.chYOffsetUnitLabel8.Text = "V offset";
            // 
            // chYUnitLabel8
            // 
            this.chYUnitLabel8.AutoSize = true;
            this.chYUnitLabel8.Location = new System.Drawing.Point(73, 33);
            this.chYUnitLabel8.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYUnitLabel8.Name = "chYUnitLabel8";
            this.chYUnitLabel8.Size = new System.Drawing.Size(50, 18);
            this.chYUnitLabel8.TabIndex = 9;
            this.chYUnitLabel8.Text = "V/div";
            // 
            // chYOffsetLabel8
            // 
            this.chYOffsetLabel8.AutoSize = true;
            this.chYOffsetLabel8.Location = new System.Drawing.Point(8, 57);
            this.chYOffsetLabel8.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYOffsetLabel8.Name = "chYOffsetLabel8";
            this.chYOffsetLabel8.Size = new System.Drawing.Size(30, 18);
            this.chYOffsetLabel8.TabIndex = 2;
            this.chYOffsetLabel8.Text = "1.0";
            // 
            // chYScaleLabel8
            // 
            this.chYScaleLabel8.AutoSize = true;
            this.chYScaleLabel8.Location = new System.Drawing.Point(8, 33);
            this.chYScaleLabel8.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chYScaleLabel8.Name = "chYScaleLabel8";
            this.chYScaleLabel8.Size = new System.Drawing.Size(30, 18);
            this.chYScaleLabel8.TabIndex = 1;
            this.chYScaleLabel8.Text = "1.0";

            // 
            // timeInfoPanel
            // 
            this.timeInfoPanel.BackColor = System.Drawing.SystemColors.Window;
            this.timeInfoPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.timeInfoPanel.Controls.Add(this.samplingRateUnitLabel);
            this.timeInfoPanel.Controls.Add(this.timebaseInfoTitleLabel);
            this.timeInfoPanel.Controls.Add(this.xScaleUnitLabel);
            this.timeInfoPanel.Controls.Add(this.samplingRateLabel);
            this.timeInfoPanel.Controls.Add(this.scaleXLabel);
            this.timeInfoPanel.Location = new System.Drawing.Point(197, 100);
            this.timeInfoPanel.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.timeInfoPanel.Name = "timeInfoPanel";
            this.timeInfoPanel.Size = new System.Drawing.Size(149, 88);
            this.timeInfoPanel.TabIndex = 10;
            this.timeInfoPanel.VisibleChanged += new System.EventHandler(this.infoPanel_VisibleChanged);
            // 
            // samplingRateUnitLabel
            // 
            this.samplingRateUnitLabel.AutoSize = true;
            this.samplingRateUnitLabel.Location = new System.Drawing.Point(57, 57);
            this.samplingRateUnitLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.samplingRateUnitLabel.Name = "samplingRateUnitLabel";
            this.samplingRateUnitLabel.Size = new System.Drawing.Size(44, 18);
            this.samplingRateUnitLabel.TabIndex = 9;
            this.samplingRateUnitLabel.Text = "kS/s";
            // 
            // timebaseInfoTitleLabel
            // 
            this.timebaseInfoTitleLabel.AutoSize = true;
            this.timebaseInfoTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.timebaseInfoTitleLabel.Location = new System.Drawing.Point(0, 3);
            this.timebaseInfoTitleLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.timebaseInfoTitleLabel.Name = "timebaseInfoTitleLabel";
            this.timebaseInfoTitleLabel.Size = new System.Drawing.Size(97, 20);
            this.timebaseInfoTitleLabel.TabIndex = 0;
            this.timebaseInfoTitleLabel.Text = "Timebase";
            // 
            // xScaleUnitLabel
            // 
            this.xScaleUnitLabel.AutoSize = true;
            this.xScaleUnitLabel.Location = new System.Drawing.Point(57, 32);
            this.xScaleUnitLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.xScaleUnitLabel.Name = "xScaleUnitLabel";
            this.xScaleUnitLabel.Size = new System.Drawing.Size(60, 18);
            this.xScaleUnitLabel.TabIndex = 8;
            this.xScaleUnitLabel.Text = "ms/div";
            // 
            // samplingRateLabel
            // 
            this.samplingRateLabel.AutoSize = true;
            this.samplingRateLabel.Location = new System.Drawing.Point(8, 57);
            this.samplingRateLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.samplingRateLabel.Name = "samplingRateLabel";
            this.samplingRateLabel.Size = new System.Drawing.Size(30, 18);
            this.samplingRateLabel.TabIndex = 2;
            this.samplingRateLabel.Text = "4.8";
            // 
            // scaleXLabel
            // 
            this.scaleXLabel.AutoSize = true;
            this.scaleXLabel.Location = new System.Drawing.Point(8, 33);
            this.scaleXLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.scaleXLabel.Name = "scaleXLabel";
            this.scaleXLabel.Size = new System.Drawing.Size(30, 18);
            this.scaleXLabel.TabIndex = 1;
            this.scaleXLabel.Text = "1.0";

            // 
            // triggerInfoPanel
            // 
            this.triggerInfoPanel.BackColor = System.Drawing.SystemColors.Window;
            this.triggerInfoPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.triggerInfoPanel.Controls.Add(this.triggerInfoLabel);
            this.triggerInfoPanel.Controls.Add(this.triggerLevelLabel);
            this.triggerInfoPanel.Location = new System.Drawing.Point(356, 100);
            this.triggerInfoPanel.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.triggerInfoPanel.Name = "triggerInfoPanel";
            this.triggerInfoPanel.Size = new System.Drawing.Size(127, 88);
            this.triggerInfoPanel.TabIndex = 11;
            this.triggerInfoPanel.VisibleChanged += new System.EventHandler(this.infoPanel_VisibleChanged);
            // 
            // triggerInfoLabel
            // 
            this.triggerInfoLabel.AutoSize = true;
            this.triggerInfoLabel.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.triggerInfoLabel.Location = new System.Drawing.Point(0, 3);
            this.triggerInfoLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.triggerInfoLabel.Name = "triggerInfoLabel";
            this.triggerInfoLabel.Size = new System.Drawing.Size(74, 20);
            this.triggerInfoLabel.TabIndex = 0;
            this.triggerInfoLabel.Text = "Trigger";
            // 
            // triggerLevelLabel
            // 
            this.triggerLevelLabel.AutoSize = true;
            this.triggerLevelLabel.Location = new System.Drawing.Point(8, 33);
            this.triggerLevelLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.triggerLevelLabel.Name = "triggerLevelLabel";
            this.triggerLevelLabel.Size = new System.Drawing.Size(57, 18);
            this.triggerLevelLabel.TabIndex = 32;
            this.triggerLevelLabel.Text = "Lv 0 V";

            // 
            // cursorInfoPanel
            // 
            this.cursorInfoPanel.BackColor = System.Drawing.SystemColors.Window;
            this.cursorInfoPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cursorInfoPanel.Controls.Add(this.cursorFreqLabel);
            this.cursorInfoPanel.Controls.Add(this.cursorY1Label);
            this.cursorInfoPanel.Controls.Add(this.cursorYDiffLabel);
            this.cursorInfoPanel.Controls.Add(this.cursorXDiffLabel);
            this.cursorInfoPanel.Controls.Add(this.cursorY2Label);
            this.cursorInfoPanel.Controls.Add(this.cursorX2Label);
            this.cursorInfoPanel.Controls.Add(this.cursorInfoLabel);
            this.cursorInfoPanel.Controls.Add(this.cursorX1Label);
            this.cursorInfoPanel.Location = new System.Drawing.Point(493, 100);
            this.cursorInfoPanel.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.cursorInfoPanel.Name = "cursorInfoPanel";
            this.cursorInfoPanel.Size = new System.Drawing.Size(260, 130);
            this.cursorInfoPanel.TabIndex = 35;
            this.cursorInfoPanel.VisibleChanged += new System.EventHandler(this.infoPanel_VisibleChanged);
            // 
            // cursorFreqLabel
            // 
            this.cursorFreqLabel.AutoSize = true;
            this.cursorFreqLabel.Location = new System.Drawing.Point(3, 104);
            this.cursorFreqLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.cursorFreqLabel.Name = "cursorFreqLabel";
            this.cursorFreqLabel.Size = new System.Drawing.Size(55, 18);
            this.cursorFreqLabel.TabIndex = 42;
            this.cursorFreqLabel.Text = "1/ΔX";
            // 
            // cursorY1Label
            // 
            this.cursorY1Label.AutoSize = true;
            this.cursorY1Label.Location = new System.Drawing.Point(140, 32);
            this.cursorY1Label.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.cursorY1Label.Name = "cursorY1Label";
            this.cursorY1Label.Size = new System.Drawing.Size(28, 18);
            this.cursorY1Label.TabIndex = 41;
            this.cursorY1Label.Text = "Y1";
            // 
            // cursorYDiffLabel
            // 
            this.cursorYDiffLabel.AutoSize = true;
            this.cursorYDiffLabel.Location = new System.Drawing.Point(137, 80);
            this.cursorYDiffLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.cursorYDiffLabel.Name = "cursorYDiffLabel";
            this.cursorYDiffLabel.Size = new System.Drawing.Size(37, 18);
            this.cursorYDiffLabel.TabIndex = 40;
            this.cursorYDiffLabel.Text = "ΔY";
            // 
            // cursorXDiffLabel
            // 
            this.cursorXDiffLabel.AutoSize = true;
            this.cursorXDiffLabel.Location = new System.Drawing.Point(3, 80);
            this.cursorXDiffLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.cursorXDiffLabel.Name = "cursorXDiffLabel";
            this.cursorXDiffLabel.Size = new System.Drawing.Size(37, 18);
            this.cursorXDiffLabel.TabIndex = 38;
            this.cursorXDiffLabel.Text = "ΔX";
            // 
            // cursorY2Label
            // 
            this.cursorY2Label.AutoSize = true;
            this.cursorY2Label.Location = new System.Drawing.Point(140, 56);
            this.cursorY2Label.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.cursorY2Label.Name = "cursorY2Label";
            this.cursorY2Label.Size = new System.Drawing.Size(28, 18);
            this.cursorY2Label.TabIndex = 37;
            this.cursorY2Label.Text = "Y2";
            // 
            // cursorX2Label
            // 
            this.cursorX2Label.AutoSize = true;
            this.cursorX2Label.Location = new System.Drawing.Point(8, 56);
            this.cursorX2Label.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.cursorX2Label.Name = "cursorX2Label";
            this.cursorX2Label.Size = new System.Drawing.Size(28, 18);
            this.cursorX2Label.TabIndex = 35;
            this.cursorX2Label.Text = "X2";
            // 
            // cursorInfoLabel
            // 
            this.cursorInfoLabel.AutoSize = true;
            this.cursorInfoLabel.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cursorInfoLabel.Location = new System.Drawing.Point(0, 3);
            this.cursorInfoLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.cursorInfoLabel.Name = "cursorInfoLabel";
            this.cursorInfoLabel.Size = new System.Drawing.Size(71, 20);
            this.cursorInfoLabel.TabIndex = 0;
            this.cursorInfoLabel.Text = "Cursor";
            // 
            // cursorX1Label
            // 
            this.cursorX1Label.AutoSize = true;
            this.cursorX1Label.Location = new System.Drawing.Point(8, 32);
            this.cursorX1Label.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.cursorX1Label.Name = "cursorX1Label";
            this.cursorX1Label.Size = new System.Drawing.Size(28, 18);
            this.cursorX1Label.TabIndex = 32;
            this.cursorX1Label.Text = "X1";

            // 
            // chartPanel
            // 
            this.chartPanel.BackColor = System.Drawing.Color.White;
            this.chartPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chartPanel.Controls.Add(this.chart);
            this.chartPanel.Controls.Add(this.yAxisMultiPointerTrackbar);
            this.chartPanel.Controls.Add(this.offsetMultiPointerTrackbar);
            this.chartPanel.Controls.Add(this.xAxisMultiPointerTrackbar);
            this.chartPanel.Controls.Add(this.chartInfoFlowLayoutPanel);
            this.chartPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartPanel.Location = new System.Drawing.Point(0, 0);
            this.chartPanel.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chartPanel.Name = "chartPanel";
            this.chartPanel.Size = new System.Drawing.Size(1497, 637);
            this.chartPanel.TabIndex = 3;
            // 
            // yAxisMultiPointerTrackbar
            // 
            this.yAxisMultiPointerTrackbar.BackColor = Color.Transparent;
            this.yAxisMultiPointerTrackbar.BodyColor = Color.Transparent;
            this.yAxisMultiPointerTrackbar.Dock = System.Windows.Forms.DockStyle.Right;
            this.yAxisMultiPointerTrackbar.DrawTickMarkBar = false;
            this.yAxisMultiPointerTrackbar.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.yAxisMultiPointerTrackbar.Location = new System.Drawing.Point(1445, 0);
            this.yAxisMultiPointerTrackbar.MajorTickMarkThickness = 2F;
            this.yAxisMultiPointerTrackbar.MajorTickMarkWidth = 5;
            this.yAxisMultiPointerTrackbar.Margin = new System.Windows.Forms.Padding(7, 4, 7, 4);
            this.yAxisMultiPointerTrackbar.Maximum = 100D;
            this.yAxisMultiPointerTrackbar.Minimum = 0D;
            this.yAxisMultiPointerTrackbar.MinimumChange = 1D;
            this.yAxisMultiPointerTrackbar.MinorTickMarkWidth = 3;
            this.yAxisMultiPointerTrackbar.Name = "yAxisMultiPointerTrackbar";
            this.yAxisMultiPointerTrackbar.NumOfMajorTickMark = 0;
            this.yAxisMultiPointerTrackbar.NumOfMinorTickMark = 0;
            this.yAxisMultiPointerTrackbar.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.yAxisMultiPointerTrackbar.PointerColor = System.Drawing.Color.DarkCyan;
            this.yAxisMultiPointerTrackbar.PointerDirection = UiComponents.PointerDirection.BottomRight;
            this.yAxisMultiPointerTrackbar.PointerDistance = -15;
            this.yAxisMultiPointerTrackbar.PointerSize = 20;
            this.yAxisMultiPointerTrackbar.PointerStyle = UiComponents.PointerStyle.Pentagon;
            this.yAxisMultiPointerTrackbar.PointerText = null;
            this.yAxisMultiPointerTrackbar.PointerTextColor = System.Drawing.Color.White;
            this.yAxisMultiPointerTrackbar.PointerTextFont = new System.Drawing.Font("Arial", 8F);
            this.yAxisMultiPointerTrackbar.PointerVisible = true;
            this.yAxisMultiPointerTrackbar.ScaleLabelDecimalPlaces = 0;
            this.yAxisMultiPointerTrackbar.ScaleLabelDistance = 15;
            this.yAxisMultiPointerTrackbar.ScaleLabelVisible = true;
            this.yAxisMultiPointerTrackbar.Size = new System.Drawing.Size(50, 450);
            this.yAxisMultiPointerTrackbar.SubPointers.Add(this.cursorY1);
            this.yAxisMultiPointerTrackbar.SubPointers.Add(this.cursorY2);
            this.yAxisMultiPointerTrackbar.TabIndex = 14;
            this.yAxisMultiPointerTrackbar.TickMarkColor = System.Drawing.Color.Gray;
            this.yAxisMultiPointerTrackbar.TickMarkFont = new System.Drawing.Font("Arial", 8F);
            this.yAxisMultiPointerTrackbar.TickMarkFontColor = System.Drawing.Color.Black;
            this.yAxisMultiPointerTrackbar.TickMarkMargin = 10F;
            this.yAxisMultiPointerTrackbar.Value = 0D;
            this.yAxisMultiPointerTrackbar.PointerValueChanged += new UiComponents.PointerEventHandler(this.yAxisMultiPointerTrackbar_PointerValueChanged);
            this.yAxisMultiPointerTrackbar.Load += new System.EventHandler(this.yAxisMultiPointerTrackbar_Load);

            // 
            // cursorY1
            // 
            this.cursorY1.Color = Color.Black;
            this.cursorY1.Distance = -15;
            this.cursorY1.Size = 20;
            this.cursorY1.Style = UiComponents.PointerStyle.Pentagon;
            this.cursorY1.Text = "1";
            this.cursorY1.TextColor = System.Drawing.Color.White;
            this.cursorY1.TextFont = new System.Drawing.Font("Arial", 8F);
            this.cursorY1.Value = 0D;
            this.cursorY1.Visible = false;
            this.cursorY1.ZOrder = 0;

            // 
            // cursorY2
            // 
            this.cursorY2.Color = Color.Black;
            this.cursorY2.Distance = -15;
            this.cursorY2.Size = 20;
            this.cursorY2.Style = UiComponents.PointerStyle.Pentagon;
            this.cursorY2.Text = "2";
            this.cursorY2.TextColor = System.Drawing.Color.White;
            this.cursorY2.TextFont = new System.Drawing.Font("Arial", 8F);
            this.cursorY2.Value = 0D;
            this.cursorY2.Visible = false;
            this.cursorY2.ZOrder = 0;

            // 
            // offsetMultiPointerTrackbar
            // 
            this.offsetMultiPointerTrackbar.BackColor = Color.Transparent;
            this.offsetMultiPointerTrackbar.BodyColor = Color.Transparent;
            this.offsetMultiPointerTrackbar.Dock = System.Windows.Forms.DockStyle.Left;
            this.offsetMultiPointerTrackbar.DrawTickMarkBar = false;
            this.offsetMultiPointerTrackbar.Location = new System.Drawing.Point(0, 0);
            this.offsetMultiPointerTrackbar.MajorTickMarkThickness = 2F;
            this.offsetMultiPointerTrackbar.MajorTickMarkWidth = 5;
            this.offsetMultiPointerTrackbar.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.offsetMultiPointerTrackbar.Maximum = 100D;
            this.offsetMultiPointerTrackbar.Minimum = 0D;
            this.offsetMultiPointerTrackbar.MinimumChange = 1D;
            this.offsetMultiPointerTrackbar.MinorTickMarkWidth = 3;
            this.offsetMultiPointerTrackbar.Name = "offsetMultiPointerTrackbar";
            this.offsetMultiPointerTrackbar.NumOfMajorTickMark = 0;
            this.offsetMultiPointerTrackbar.NumOfMinorTickMark = 0;
            this.offsetMultiPointerTrackbar.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.offsetMultiPointerTrackbar.PointerColor = System.Drawing.Color.OrangeRed;
            this.offsetMultiPointerTrackbar.PointerDirection = UiComponents.PointerDirection.TopLeft;
            this.offsetMultiPointerTrackbar.PointerDistance = 5;
            this.offsetMultiPointerTrackbar.PointerSize = 10;
            this.offsetMultiPointerTrackbar.PointerStyle = UiComponents.PointerStyle.Triangle;
            this.offsetMultiPointerTrackbar.PointerText = null;
            this.offsetMultiPointerTrackbar.PointerTextColor = System.Drawing.Color.Black;
            this.offsetMultiPointerTrackbar.PointerTextFont = new System.Drawing.Font("Arial", 8F);
            this.offsetMultiPointerTrackbar.PointerVisible = false;
            this.offsetMultiPointerTrackbar.ScaleLabelDecimalPlaces = 0;
            this.offsetMultiPointerTrackbar.ScaleLabelDistance = 15;
            this.offsetMultiPointerTrackbar.ScaleLabelVisible = false;
            this.offsetMultiPointerTrackbar.Size = new System.Drawing.Size(50, 450);
            this.offsetMultiPointerTrackbar.SubPointers.Add(this.pointer1);
            this.offsetMultiPointerTrackbar.SubPointers.Add(this.pointer2);
            this.offsetMultiPointerTrackbar.SubPointers.Add(this.pointer3);
            this.offsetMultiPointerTrackbar.SubPointers.Add(this.pointer4);
            this.offsetMultiPointerTrackbar.SubPointers.Add(this.pointer5);
            this.offsetMultiPointerTrackbar.SubPointers.Add(this.pointer6);
            this.offsetMultiPointerTrackbar.SubPointers.Add(this.pointer7);
            this.offsetMultiPointerTrackbar.SubPointers.Add(this.pointer8);
            this.offsetMultiPointerTrackbar.TabIndex = 12;
            this.offsetMultiPointerTrackbar.TickMarkColor = System.Drawing.Color.Gray;
            this.offsetMultiPointerTrackbar.TickMarkFont = new System.Drawing.Font("Arial", 8F);
            this.offsetMultiPointerTrackbar.TickMarkFontColor = System.Drawing.Color.Black;
            this.offsetMultiPointerTrackbar.TickMarkMargin = 10F;
            this.offsetMultiPointerTrackbar.Value = 0D;
            this.offsetMultiPointerTrackbar.PointerValueChanged += new UiComponents.PointerEventHandler(this.offsetMultiPointerTrackbar_PointerValueChanged);

            // 
            // pointer1
            // 
            this.pointer1.Color = System.Drawing.Color.Red;
            this.pointer1.Distance = -15;
            this.pointer1.Size = 20;
            this.pointer1.Style = UiComponents.PointerStyle.Triangle;
            this.pointer1.Text = "0";
            this.pointer1.TextColor = System.Drawing.Color.White;
            this.pointer1.TextFont = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.pointer1.Value = 0D;
            this.pointer1.Visible = true;
            this.pointer1.ZOrder = 0;

            // 
            // pointer2
            // 
            this.pointer2.Color = System.Drawing.Color.Green;
            this.pointer2.Distance = -15;
            this.pointer2.Size = 20;
            this.pointer2.Style = UiComponents.PointerStyle.Triangle;
            this.pointer2.Text = "1";
            this.pointer2.TextColor = System.Drawing.Color.White;
            this.pointer2.TextFont = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.pointer2.Value = 0D;
            this.pointer2.Visible = true;
            this.pointer2.ZOrder = 0;

            // 
            // pointer3
            // 
            this.pointer3.Color = System.Drawing.Color.Blue;
            this.pointer3.Distance = -15;
            this.pointer3.Size = 20;
            this.pointer3.Style = UiComponents.PointerStyle.Triangle;
            this.pointer3.Text = "2";
            this.pointer3.TextColor = System.Drawing.Color.White;
            this.pointer3.TextFont = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.pointer3.Value = 0D;
            this.pointer3.Visible = true;
            this.pointer3.ZOrder = 0;

            // 
            // pointer4
            // 
            this.pointer4.Color = System.Drawing.Color.FromArgb(255, 128, 0);
            this.pointer4.Distance = -15;
            this.pointer4.Size = 20;
            this.pointer4.Style = UiComponents.PointerStyle.Triangle;
            this.pointer4.Text = "3";
            this.pointer4.TextColor = System.Drawing.Color.White;
            this.pointer4.TextFont = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.pointer4.Value = 0D;
            this.pointer4.Visible = true;
            this.pointer4.ZOrder = 0;

            // 
            // pointer5
            // 
            this.pointer5.Color = System.Drawing.Color.FromArgb(255, 128, 0);
            this.pointer5.Distance = -15;
            this.pointer5.Size = 20;
            this.pointer5.Style = UiComponents.PointerStyle.Triangle;
            this.pointer5.Text = "4";
            this.pointer5.TextColor = System.Drawing.Color.White;
            this.pointer5.TextFont = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.pointer5.Value = 0D;
            this.pointer5.Visible = true;
            this.pointer5.ZOrder = 0;

            // 
            // pointer6
            // 
            this.pointer6.Color = System.Drawing.Color.FromArgb(255, 128, 0);
            this.pointer6.Distance = -15;
            this.pointer6.Size = 20;
            this.pointer6.Style = UiComponents.PointerStyle.Triangle;
            this.pointer6.Text = "5";
            this.pointer6.TextColor = System.Drawing.Color.White;
            this.pointer6.TextFont = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.pointer6.Value = 0D;
            this.pointer6.Visible = true;
            this.pointer6.ZOrder = 0;

            // 
            // pointer7
            // 
            this.pointer7.Color = System.Drawing.Color.FromArgb(255, 128, 0);
            this.pointer7.Distance = -15;
            this.pointer7.Size = 20;
            this.pointer7.Style = UiComponents.PointerStyle.Triangle;
            this.pointer7.Text = "6";
            this.pointer7.TextColor = System.Drawing.Color.White;
            this.pointer7.TextFont = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.pointer7.Value = 0D;
            this.pointer7.Visible = true;
            this.pointer7.ZOrder = 0;

            // 
            // pointer8
            // 
            this.pointer8.Color = System.Drawing.Color.FromArgb(255, 128, 0);
            this.pointer8.Distance = -15;
            this.pointer8.Size = 20;
            this.pointer8.Style = UiComponents.PointerStyle.Triangle;
            this.pointer8.Text = "7";
            this.pointer8.TextColor = System.Drawing.Color.White;
            this.pointer8.TextFont = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.pointer8.Value = 0D;
            this.pointer8.Visible = true;
            this.pointer8.ZOrder = 0;

            // 
            // xAxisMultiPointerTrackbar
            // 
            this.xAxisMultiPointerTrackbar.BackColor = Color.Transparent;
            this.xAxisMultiPointerTrackbar.BodyColor = Color.Transparent;
            this.xAxisMultiPointerTrackbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.xAxisMultiPointerTrackbar.DrawTickMarkBar = false;
            this.xAxisMultiPointerTrackbar.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.xAxisMultiPointerTrackbar.Location = new System.Drawing.Point(0, 450);
            this.xAxisMultiPointerTrackbar.MajorTickMarkThickness = 2F;
            this.xAxisMultiPointerTrackbar.MajorTickMarkWidth = 5;
            this.xAxisMultiPointerTrackbar.Margin = new System.Windows.Forms.Padding(7, 4, 7, 4);
            this.xAxisMultiPointerTrackbar.Maximum = 100D;
            this.xAxisMultiPointerTrackbar.Minimum = 0D;
            this.xAxisMultiPointerTrackbar.MinimumChange = 1D;
            this.xAxisMultiPointerTrackbar.MinorTickMarkWidth = 3;
            this.xAxisMultiPointerTrackbar.Name = "xAxisMultiPointerTrackbar";
            this.xAxisMultiPointerTrackbar.NumOfMajorTickMark = 0;
            this.xAxisMultiPointerTrackbar.NumOfMinorTickMark = 0;
            this.xAxisMultiPointerTrackbar.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.xAxisMultiPointerTrackbar.PointerColor = System.Drawing.Color.DarkCyan;
            this.xAxisMultiPointerTrackbar.PointerDirection = UiComponents.PointerDirection.BottomRight;
            this.xAxisMultiPointerTrackbar.PointerDistance = -15;
            this.xAxisMultiPointerTrackbar.PointerSize = 20;
            this.xAxisMultiPointerTrackbar.PointerStyle = UiComponents.PointerStyle.Pentagon;
            this.xAxisMultiPointerTrackbar.PointerText = null;
            this.xAxisMultiPointerTrackbar.PointerTextColor = System.Drawing.Color.Black;
            this.xAxisMultiPointerTrackbar.PointerTextFont = new System.Drawing.Font("Arial", 8F);
            this.xAxisMultiPointerTrackbar.PointerVisible = true;
            this.xAxisMultiPointerTrackbar.ScaleLabelDecimalPlaces = 0;
            this.xAxisMultiPointerTrackbar.ScaleLabelDistance = 15;
            this.xAxisMultiPointerTrackbar.ScaleLabelVisible = true;
            this.xAxisMultiPointerTrackbar.Size = new System.Drawing.Size(1495, 45);
            this.xAxisMultiPointerTrackbar.SubPointers.Add(this.cursorX1);
            this.xAxisMultiPointerTrackbar.SubPointers.Add(this.cursorX2);
        }
    }
}
