namespace Branoria.RapidScope.Chart
{
    partial class BasicChartForm
    {
        private void InitializeComponent()
        {
            this.channelLabel = new System.Windows.Forms.Label();
            this.channelSettingTabPage = new System.Windows.Forms.TabPage();
            this.settingTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.chEnableCheckBox1 = new System.Windows.Forms.CheckBox();
            this.chEnableCheckBox2 = new System.Windows.Forms.CheckBox();
            this.chEnableCheckBox3 = new System.Windows.Forms.CheckBox();
            this.chEnableCheckBox4 = new System.Windows.Forms.CheckBox();
            this.chEnableCheckBox5 = new System.Windows.Forms.CheckBox();
            this.chEnableCheckBox6 = new System.Windows.Forms.CheckBox();
            this.chEnableCheckBox7 = new System.Windows.Forms.CheckBox();
            this.chEnableCheckBox8 = new System.Windows.Forms.CheckBox();
            this.chColorLabel = new System.Windows.Forms.Label();
            this.chColorLabel1 = new System.Windows.Forms.Label();
            this.chColorLabel2 = new System.Windows.Forms.Label();
            this.chColorLabel3 = new System.Windows.Forms.Label();
            this.chColorLabel4 = new System.Windows.Forms.Label();
            this.chColorLabel5 = new System.Windows.Forms.Label();
            this.chColorLabel6 = new System.Windows.Forms.Label();
            this.chColorLabel7 = new System.Windows.Forms.Label();
            this.chColorLabel8 = new System.Windows.Forms.Label();
            this.chZoomLabel = new System.Windows.Forms.Label();
            this.yScalePanel1 = new System.Windows.Forms.Panel();
            this.chYZoomInButton1 = new System.Windows.Forms.Button();
            this.chYZoomOutButton1 = new System.Windows.Forms.Button();
            this.yScalePanel2 = new System.Windows.Forms.Panel();
            this.chYZoomInButton2 = new System.Windows.Forms.Button();
            this.chYZoomOutButton2 = new System.Windows.Forms.Button();
            this.yScalePanel3 = new System.Windows.Forms.Panel();
            this.chYZoomInButton3 = new System.Windows.Forms.Button();
            this.chYZoomOutButton3 = new System.Windows.Forms.Button();
            this.yScalePanel4 = new System.Windows.Forms.Panel();
            this.chYZoomInButton4 = new System.Windows.Forms.Button();
            this.chYZoomOutButton4 = new System.Windows.Forms.Button();
            this.yScalePanel5 = new System.Windows.Forms.Panel();
            this.chYZoomInButton5 = new System.Windows.Forms.Button();
            this.chYZoomOutButton5 = new System.Windows.Forms.Button();
            this.yScalePanel6 = new System.Windows.Forms.Panel();
            this.chYZoomInButton6 = new System.Windows.Forms.Button();
            this.chYZoomOutButton6 = new System.Windows.Forms.Button();
            this.yScalePanel7 = new System.Windows.Forms.Panel();
            this.chYZoomInButton7 = new System.Windows.Forms.Button();
            this.chYZoomOutButton7 = new System.Windows.Forms.Button();
            this.yScalePanel8 = new System.Windows.Forms.Panel();
            this.chYZoomInButton8 = new System.Windows.Forms.Button();
            this.chYZoomOutButton8 = new System.Windows.Forms.Button();
            this.chSourceLabel = new System.Windows.Forms.Label();
            this.chSourcePanel1 = new System.Windows.Forms.Panel();
            this.chSourceCsvOpenButton1 = new System.Windows.Forms.Button();
            this.chSourceComboBox1 = new System.Windows.Forms.ComboBox();
            this.chSourcePanel2 = new System.Windows.Forms.Panel();
            this.chSourceCsvOpenButton2 = new System.Windows.Forms.Button();
            this.chSourceComboBox2 = new System.Windows.Forms.ComboBox();
            this.chSourcePanel3 = new System.Windows.Forms.Panel();
            this.chSourceCsvOpenButton3 = new System.Windows.Forms.Button();
            this.chSourceComboBox3 = new System.Windows.Forms.ComboBox();
            this.chSourcePanel4 = new System.Windows.Forms.Panel();
            this.chSourceCsvOpenButton4 = new System.Windows.Forms.Button();
            this.chSourceComboBox4 = new System.Windows.Forms.ComboBox();
            this.chSourcePanel5 = new System.Windows.Forms.Panel();
            this.chSourceCsvOpenButton5 = new System.Windows.Forms.Button();
            this.chSourceComboBox5 = new System.Windows.Forms.ComboBox();
            this.chSourcePanel6 = new System.Windows.Forms.Panel();
            this.chSourceCsvOpenButton6 = new System.Windows.Forms.Button();
            this.chSourceComboBox6 = new System.Windows.Forms.ComboBox();
            this.chSourcePanel7 = new System.Windows.Forms.Panel();
            this.chSourceCsvOpenButton7 = new System.Windows.Forms.Button();
            this.chSourceComboBox7 = new System.Windows.Forms.ComboBox();
            this.chSourcePanel8 = new System.Windows.Forms.Panel();
            this.chSourceCsvOpenButton8 = new System.Windows.Forms.Button();
            this.chSourceComboBox8 = new System.Windows.Forms.ComboBox();
            this.chTypeLabel = new System.Windows.Forms.Label();
            this.chTypeComboBox1 = new System.Windows.Forms.ComboBox();
            this.chTypeComboBox2 = new System.Windows.Forms.ComboBox();
            this.chTypeComboBox3 = new System.Windows.Forms.ComboBox();
            this.chTypeComboBox4 = new System.Windows.Forms.ComboBox();
            this.chTypeComboBox5 = new System.Windows.Forms.ComboBox();
            this.chTypeComboBox6 = new System.Windows.Forms.ComboBox();
            this.chTypeComboBox7 = new System.Windows.Forms.ComboBox();
            this.chTypeComboBox8 = new System.Windows.Forms.ComboBox();
            this.chCouplingLabel = new System.Windows.Forms.Label();
            this.chCouplingComboBox1 = new System.Windows.Forms.ComboBox();
            this.chCouplingComboBox2 = new System.Windows.Forms.ComboBox();
            this.chCouplingComboBox3 = new System.Windows.Forms.ComboBox();
            this.chCouplingComboBox4 = new System.Windows.Forms.ComboBox();
            this.chCouplingComboBox5 = new System.Windows.Forms.ComboBox();
            this.chCouplingComboBox6 = new System.Windows.Forms.ComboBox();
            this.chCouplingComboBox7 = new System.Windows.Forms.ComboBox();
            this.chCouplingComboBox8 = new System.Windows.Forms.ComboBox();
            this.unitLabel = new System.Windows.Forms.Label();
            this.chUnitPanel1 = new System.Windows.Forms.Panel();
            this.chUnitNameTextBox1 = new System.Windows.Forms.TextBox();
            this.chUnitRatioTextBox1 = new System.Windows.Forms.TextBox();
            this.chUnitPanel2 = new System.Windows.Forms.Panel();
            this.chUnitNameTextBox2 = new System.Windows.Forms.TextBox();
            this.chUnitRatioTextBox2 = new System.Windows.Forms.TextBox();
            this.chUnitPanel3 = new System.Windows.Forms.Panel();
            this.chUnitNameTextBox3 = new System.Windows.Forms.TextBox();
            this.chUnitRatioTextBox3 = new System.Windows.Forms.TextBox();
            this.chUnitPanel4 = new System.Windows.Forms.Panel();
            this.chUnitNameTextBox4 = new System.Windows.Forms.TextBox();
            this.chUnitRatioTextBox4 = new System.Windows.Forms.TextBox();
            this.chUnitPanel5 = new System.Windows.Forms.Panel();
            this.chUnitNameTextBox5 = new System.Windows.Forms.TextBox();
            this.chUnitRatioTextBox5 = new System.Windows.Forms.TextBox();
            this.chUnitPanel6 = new System.Windows.Forms.Panel();
            this.chUnitNameTextBox6 = new System.Windows.Forms.TextBox();
            this.chUnitRatioTextBox6 = new System.Windows.Forms.TextBox();
            this.chUnitPanel7 = new System.Windows.Forms.Panel();
            this.chUnitNameTextBox7 = new System.Windows.Forms.TextBox();
            this.chUnitRatioTextBox7 = new System.Windows.Forms.TextBox();
            this.chUnitPanel8 = new System.Windows.Forms.Panel();
            this.chUnitNameTextBox8 = new System.Windows.Forms.TextBox();
            this.chUnitRatioTextBox8 = new System.Windows.Forms.TextBox();
            this.chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chartInfoFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.chInfoPanel1 = new System.Windows.Forms.Panel();
            this.chFreqLabel1 = new System.Windows.Forms.Label();
            this.chMaxLabel1 = new System.Windows.Forms.Label();
            this.chMinLabel1 = new System.Windows.Forms.Label();
            this.chMappingLabel1 = new System.Windows.Forms.Label();
            this.chTitleLabel1 = new System.Windows.Forms.Label();
            this.chYOffsetUnitLabel1 = new System.Windows.Forms.Label();
            this.chYUnitLabel1 = new System.Windows.Forms.Label();
            this.chYOffsetLabel1 = new System.Windows.Forms.Label();
            this.chYScaleLabel1 = new System.Windows.Forms.Label();
            this.chInfoPanel2 = new System.Windows.Forms.Panel();
            this.chFreqLabel2 = new System.Windows.Forms.Label();
            this.chMaxLabel2 = new System.Windows.Forms.Label();
            this.chMinLabel2 = new System.Windows.Forms.Label();
            this.chMappingLabel2 = new System.Windows.Forms.Label();
            this.chTitleLabel2 = new System.Windows.Forms.Label();
            this.chYOffsetUnitLabel2 = new System.Windows.Forms.Label();
            this.chYUnitLabel2 = new System.Windows.Forms.Label();
            this.chYOffsetLabel2 = new System.Windows.Forms.Label();
            this.chYScaleLabel2 = new System.Windows.Forms.Label();
            this.chInfoPanel3 = new System.Windows.Forms.Panel();
            this.chFreqLabel3 = new System.Windows.Forms.Label();
            this.chMaxLabel3 = new System.Windows.Forms.Label();
            this.chMinLabel3 = new System.Windows.Forms.Label();
            this.chMappingLabel3 = new System.Windows.Forms.Label();
            this.chTitleLabel3 = new System.Windows.Forms.Label();
            this.chYOffsetUnitLabel3 = new System.Windows.Forms.Label();
            this.chYUnitLabel3 = new System.Windows.Forms.Label();
            this.chYOffsetLabel3 = new System.Windows.Forms.Label();
            this.chYScaleLabel3 = new System.Windows.Forms.Label();
            this.chInfoPanel4 = new System.Windows.Forms.Panel();
            this.chFreqLabel4 = new System.Windows.Forms.Label();
            this.chMaxLabel4 = new System.Windows.Forms.Label();
            this.chMinLabel4 = new System.Windows.Forms.Label();
            this.chMappingLabel4 = new System.Windows.Forms.Label();
            this.chTitleLabel4 = new System.Windows.Forms.Label();
            this.chYOffsetUnitLabel4 = new System.Windows.Forms.Label();
            this.chYUnitLabel4 = new System.Windows.Forms.Label();
            this.chYOffsetLabel4 = new System.Windows.Forms.Label();
            this.chYScaleLabel4 = new System.Windows.Forms.Label();
            this.chInfoPanel5 = new System.Windows.Forms.Panel();
            this.chFreqLabel5 = new System.Windows.Forms.Label();
            this.chMaxLabel5 = new System.Windows.Forms.Label();
            this.chMinLabel5 = new System.Windows.Forms.Label();
            this.chMappingLabel5 = new System.Windows.Forms.Label();
            this.chTitleLabel5 = new System.Windows.Forms.Label();
            this.chYOffsetUnitLabel5 = new System.Windows.Forms.Label();
            this.chYUnitLabel5 = new System.Windows.Forms.Label();
            this.chYOffsetLabel5 = new System.Windows.Forms.Label();
            this.chYScaleLabel5 = new System.Windows.Forms.Label();
            this.chInfoPanel6 = new System.Windows.Forms.Panel();
            this.chFreqLabel6 = new System.Windows.Forms.Label();
            this.chMaxLabel6 = new System.Windows.Forms.Label();
            this.chMinLabel6 = new System.Windows.Forms.Label();
            this.chMappingLabel6 = new System.Windows.Forms.Label();
            this.chTitleLabel6 = new System.Windows.Forms.Label();
            this.chYOffsetUnitLabel6 = new System.Windows.Forms.Label();
            this.chYUnitLabel6 = new System.Windows.Forms.Label();
            this.chYOffsetLabel6 = new System.Windows.Forms.Label();
            this.chYScaleLabel6 = new System.Windows.Forms.Label();
            this.chInfoPanel7 = new System.Windows.Forms.Panel();
            this.chFreqLabel7 = new System.Windows.Forms.Label();
            this.chMaxLabel7 = new System.Windows.Forms.Label();
            this.chMinLabel7 = new System.Windows.Forms.Label();
            this.chMappingLabel7 = new System.Windows.Forms.Label();
            this.chTitleLabel7 = new System.Windows.Forms.Label();
            this.chYOffsetUnitLabel7 = new System.Windows.Forms.Label();
            this.chYUnitLabel7 = new System.Windows.Forms.Label();
            this.chYOffsetLabel7 = new System.Windows.Forms.Label();
            this.chYScaleLabel7 = new System.Windows.Forms.Label();
            this.chInfoPanel8 = new System.Windows.Forms.Panel();
            this.chFreqLabel8 = new System.Windows.Forms.Label();
            this.chMaxLabel8 = new System.Windows.Forms.Label();
            this.chMinLabel8 = new System.Windows.Forms.Label();
            this.chMappingLabel8 = new System.Windows.Forms.Label();
            this.chTitleLabel8 = new System.Windows.Forms.Label();
            this.chYOffsetUnitLabel8 = new System.Windows.Forms.Label();
            this.chYUnitLabel8 = new System.Windows.Forms.Label();
            this.chYOffsetLabel8 = new System.Windows.Forms.Label();
            this.chYScaleLabel8 = new System.Windows.Forms.Label();
            this.timeInfoPanel = new System.Windows.Forms.Panel();
            this.samplingRateUnitLabel = new System.Windows.Forms.Label();
            this.timebaseInfoTitleLabel = new System.Windows.Forms.Label();
            this.xScaleUnitLabel = new System.Windows.Forms.Label();
            this.samplingRateLabel = new System.Windows.Forms.Label();
            this.scaleXLabel = new System.Windows.Forms.Label();
            this.triggerInfoPanel = new System.Windows.Forms.Panel();
            this.triggerInfoLabel = new System.Windows.Forms.Label();
            this.triggerLevelLabel = new System.Windows.Forms.Label();
            this.cursorInfoPanel = new System.Windows.Forms.Panel();
            this.cursorFreqLabel = new System.Windows.Forms.Label();
            this.cursorY1Label = new System.Windows.Forms.Label();
            this.cursorYDiffLabel = new System.Windows.Forms.Label();
            this.cursorXDiffLabel = new System.Windows.Forms.Label();
            this.cursorY2Label = new System.Windows.Forms.Label();
            this.cursorX2Label = new System.Windows.Forms.Label();
            this.cursorInfoLabel = new System.Windows.Forms.Label();
            this.cursorX1Label = new System.Windows.Forms.Label();
            this.chartPanel = new System.Windows.Forms.Panel();
            this.yAxisMultiPointerTrackbar = new Branoria.UiComponents.MultiPointerTrackbar();
            this.cursorY1 = new Branoria.UiComponents.Pointer();
            this.cursorY2 = new Branoria.UiComponents.Pointer();
            this.offsetMultiPointerTrackbar = new Branoria.UiComponents.MultiPointerTrackbar();
            this.pointer1 = new Branoria.UiComponents.Pointer();
            this.pointer2 = new Branoria.UiComponents.Pointer();
            this.pointer3 = new Branoria.UiComponents.Pointer();
            this.pointer4 = new Branoria.UiComponents.Pointer();
            this.pointer5 = new Branoria.UiComponents.Pointer();
            this.pointer6 = new Branoria.UiComponents.Pointer();
            this.pointer7 = new Branoria.UiComponents.Pointer();
            this.pointer8 = new Branoria.UiComponents.Pointer();
            this.xAxisMultiPointerTrackbar = new Branoria.UiComponents.MultiPointerTrackbar();
            this.cursorX1 = new Branoria.UiComponents.Pointer();
            this.cursorX2 = new Branoria.UiComponents.Pointer();
            this.chartSettingPanel = new System.Windows.Forms.Panel();
            this.parameterTabControl = new System.Windows.Forms.TabControl();
            this.offsetSettingTabPage = new System.Windows.Forms.TabPage();
            this.chYOffsetTextBox8 = new System.Windows.Forms.TextBox();
            this.chYOffsetTitleLabel8 = new System.Windows.Forms.Label();
            this.chYOffsetTextBox7 = new System.Windows.Forms.TextBox();
            this.chYOffsetTitleLabel7 = new System.Windows.Forms.Label();
            this.chYOffsetTextBox6 = new System.Windows.Forms.TextBox();
            this.chYOffsetTitleLabel6 = new System.Windows.Forms.Label();
            this.chYOffsetTextBox5 = new System.Windows.Forms.TextBox();
            this.chYOffsetTitleLabel5 = new System.Windows.Forms.Label();
            this.chYOffsetTextBox4 = new System.Windows.Forms.TextBox();
            this.chYOffsetTitleLabel4 = new System.Windows.Forms.Label();
            this.chYOffsetTextBox3 = new System.Windows.Forms.TextBox();
            this.chYOffsetTitleLabel3 = new System.Windows.Forms.Label();
            this.chYOffsetTextBox2 = new System.Windows.Forms.TextBox();
            this.chYOffsetTitleLabel2 = new System.Windows.Forms.Label();
            this.chYOffsetTextBox1 = new System.Windows.Forms.TextBox();
            this.chYOffsetTitleLabel1 = new System.Windows.Forms.Label();
            this.yOffsetTitleLabel = new System.Windows.Forms.Label();
            this.triggerSettingTabPage = new System.Windows.Forms.TabPage();
            this.triggerTimingComboBox = new System.Windows.Forms.ComboBox();
            this.triggerTimingLabel = new System.Windows.Forms.Label();
            this.triggerLabel = new System.Windows.Forms.Label();
            this.triggerTypeComboBox = new System.Windows.Forms.ComboBox();
            this.triggerOptionTitleLabel = new System.Windows.Forms.Label();
            this.triggerTypeLabel = new System.Windows.Forms.Label();
            this.triggerChannelComboBox = new System.Windows.Forms.ComboBox();
            this.triggerModeLabel = new System.Windows.Forms.Label();
            this.triggerModeComboBox = new System.Windows.Forms.ComboBox();
            this.otherSettingTabPage = new System.Windows.Forms.TabPage();
            this.otherOptionRollModeComboBox = new System.Windows.Forms.ComboBox();
            this.otherOptionRollModeLabel = new System.Windows.Forms.Label();
            this.otherOptionShowStatisticsCheckBox = new System.Windows.Forms.CheckBox();
            this.otherOptionCursorComboBox = new System.Windows.Forms.ComboBox();
            this.otherOptionCursorLabel = new System.Windows.Forms.Label();
            this.otherOptionTimeBaseZoomLabel = new System.Windows.Forms.Label();
            this.otherOptionLabel = new System.Windows.Forms.Label();
            this.otherOptionAverageComboBox = new System.Windows.Forms.ComboBox();
            this.otherOptionEnvelopeComboBox = new System.Windows.Forms.ComboBox();
            this.otherOptionEnvelopeLabel = new System.Windows.Forms.Label();
            this.otherOptionAverageLabel = new System.Windows.Forms.Label();
            this.xZoomOutButton = new System.Windows.Forms.Button();
            this.xZoomInButton = new System.Windows.Forms.Button();
            this.runButtonPanel = new System.Windows.Forms.Panel();
            this.runButton = new System.Windows.Forms.Button();
            this.chartSplitContainer = new System.Windows.Forms.SplitContainer();
            this.colorDialog = new System.Windows.Forms.ColorDialog();

            this.channelSettingTabPage.SuspendLayout();
            this.settingTableLayoutPanel.SuspendLayout();
            this.yScalePanel1.SuspendLayout();
            this.yScalePanel2.SuspendLayout();
            this.yScalePanel3.SuspendLayout();
            this.yScalePanel4.SuspendLayout();
            this.yScalePanel5.SuspendLayout();
            this.yScalePanel6.SuspendLayout();
            this.yScalePanel7.SuspendLayout();
            this.yScalePanel8.SuspendLayout();
            this.chSourcePanel1.SuspendLayout();
            this.chSourcePanel2.SuspendLayout();
            this.chSourcePanel3.SuspendLayout();
            this.chSourcePanel4.SuspendLayout();
            this.chSourcePanel5.SuspendLayout();
            this.chSourcePanel6.SuspendLayout();
            this.chSourcePanel7.SuspendLayout();
            this.chSourcePanel8.SuspendLayout();
            this.chUnitPanel1.SuspendLayout();
            this.chUnitPanel2.SuspendLayout();
            this.chUnitPanel3.SuspendLayout();
            this.chUnitPanel4.SuspendLayout();
            this.chUnitPanel5.SuspendLayout();
            this.chUnitPanel6.SuspendLayout();
            this.chUnitPanel7.SuspendLayout();
            this.chUnitPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
            this.chartInfoFlowLayoutPanel.SuspendLayout();
            this.chInfoPanel1.SuspendLayout();
            this.chInfoPanel2.SuspendLayout();
            this.chInfoPanel3.SuspendLayout();
            this.chInfoPanel4.SuspendLayout();
            this.chInfoPanel5.SuspendLayout();
            this.chInfoPanel6.SuspendLayout();
            this.chInfoPanel7.SuspendLayout();
            this.chInfoPanel8.SuspendLayout();
            this.timeInfoPanel.SuspendLayout();
            this.triggerInfoPanel.SuspendLayout();
            this.cursorInfoPanel.SuspendLayout();
            this.chartPanel.SuspendLayout();
            this.chartSettingPanel.SuspendLayout();
            this.parameterTabControl.SuspendLayout();
            this.offsetSettingTabPage.SuspendLayout();
            this.triggerSettingTabPage.SuspendLayout();
            this.otherSettingTabPage.SuspendLayout();
            this.runButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartSplitContainer)).BeginInit();
            this.chartSplitContainer.Panel1.SuspendLayout();
            this.chartSplitContainer.Panel2.SuspendLayout();
            this.chartSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // channelLabel
            // 
            this.channelLabel.AutoSize = true;
            this.channelLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.channelLabel.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.channelLabel.Location = new System.Drawing.Point(6, 1);
            this.channelLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.channelLabel.Name = "channelLabel";
            this.channelLabel.Size = new System.Drawing.Size(73, 22);
            this.channelLabel.TabIndex = 16;
            this.channelLabel.Text = "Ch";
            this.channelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // channelSettingTabPage
            // 
            this.channelSettingTabPage.AutoScroll = true;
            this.channelSettingTabPage.Controls.Add(this.settingTableLayoutPanel);
            this.channelSettingTabPage.Location = new System.Drawing.Point(4, 28);
            this.channelSettingTabPage.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.channelSettingTabPage.Name = "channelSettingTabPage";
            this.channelSettingTabPage.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.channelSettingTabPage.Size = new System.Drawing.Size(935, 455);
            this.channelSettingTabPage.TabIndex = 0;
            this.channelSettingTabPage.Text = "Channel";
            this.channelSettingTabPage.UseVisualStyleBackColor = true;
            // 
            // settingTableLayoutPanel
            // 
            this.settingTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.settingTableLayoutPanel.ColumnCount = 7;
            this.settingTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.settingTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.settingTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.settingTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 233F));
            this.settingTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.settingTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.settingTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 195F));
            this.settingTableLayoutPanel.Controls.Add(this.channelLabel, 0, 0);
            this.settingTableLayoutPanel.Controls.Add(this.chEnableCheckBox1, 0, 1);
            this.settingTableLayoutPanel.Controls.Add(this.chEnableCheckBox2, 0, 2);
            this.settingTableLayoutPanel.Controls.Add(this.chEnableCheckBox3, 0, 3);
            this.settingTableLayoutPanel.Controls.Add(this.chEnableCheckBox4, 0, 4);
            this.settingTableLayoutPanel.Controls.Add(this.chEnableCheckBox5, 0, 5);
            this.settingTableLayoutPanel.Controls.Add(this.chEnableCheckBox6, 0, 6);
            this.settingTableLayoutPanel.Controls.Add(this.chEnableCheckBox7, 0, 7);
            this.settingTableLayoutPanel.Controls.Add(this.chEnableCheckBox8, 0, 8);
            this.settingTableLayoutPanel.Controls.Add(this.chColorLabel, 1, 0);
            this.settingTableLayoutPanel.Controls.Add(this.chColorLabel1, 1, 1);
            this.settingTableLayoutPanel.Controls.Add(this.chColorLabel2, 1, 2);
            this.settingTableLayoutPanel.Controls.Add(this.chColorLabel3, 1, 3);
            this.settingTableLayoutPanel.Controls.Add(this.chColorLabel4, 1, 4);
            this.settingTableLayoutPanel.Controls.Add(this.chColorLabel5, 1, 5);
            this.settingTableLayoutPanel.Controls.Add(this.chColorLabel6, 1, 6);
            this.settingTableLayoutPanel.Controls.Add(this.chColorLabel7, 1, 7);
            this.settingTableLayoutPanel.Controls.Add(this.chColorLabel8, 1, 8);
            this.settingTableLayoutPanel.Controls.Add(this.chZoomLabel, 2, 0);
            this.settingTableLayoutPanel.Controls.Add(this.yScalePanel1, 2, 1);
            this.settingTableLayoutPanel.Controls.Add(this.yScalePanel2, 2, 2);
            this.settingTableLayoutPanel.Controls.Add(this.yScalePanel3, 2, 3);
            this.settingTableLayoutPanel.Controls.Add(this.yScalePanel4, 2, 4);
            this.settingTableLayoutPanel.Controls.Add(this.yScalePanel5, 2, 5);
            this.settingTableLayoutPanel.Controls.Add(this.yScalePanel6, 2, 6);
            this.settingTableLayoutPanel.Controls.Add(this.yScalePanel7, 2, 7);
            this.settingTableLayoutPanel.Controls.Add(this.yScalePanel8, 2, 8);
            this.settingTableLayoutPanel.Controls.Add(this.chSourceLabel, 3, 0);
            this.settingTableLayoutPanel.Controls.Add(this.chSourcePanel1, 3, 1);
            this.settingTableLayoutPanel.Controls.Add(this.chSourcePanel2, 3, 2);
            this.settingTableLayoutPanel.Controls.Add(this.chSourcePanel3, 3, 3);
            this.settingTableLayoutPanel.Controls.Add(this.chSourcePanel4, 3, 4);
            this.settingTableLayoutPanel.Controls.Add(this.chSourcePanel5, 3, 5);
            this.settingTableLayoutPanel.Controls.Add(this.chSourcePanel6, 3, 6);
            this.settingTableLayoutPanel.Controls.Add(this.chSourcePanel7, 3, 7);
            this.settingTableLayoutPanel.Controls.Add(this.chSourcePanel8, 3, 8);
            this.settingTableLayoutPanel.Controls.Add(this.chTypeLabel, 4, 0);
            this.settingTableLayoutPanel.Controls.Add(this.chTypeComboBox1, 4, 1);
            this.settingTableLayoutPanel.Controls.Add(this.chTypeComboBox2, 4, 2);
            this.settingTableLayoutPanel.Controls.Add(this.chTypeComboBox3, 4, 3);
            this.settingTableLayoutPanel.Controls.Add(this.chTypeComboBox4, 4, 4);
            this.settingTableLayoutPanel.Controls.Add(this.chTypeComboBox5, 4, 5);
            this.settingTableLayoutPanel.Controls.Add(this.chTypeComboBox6, 4, 6);
            this.settingTableLayoutPanel.Controls.Add(this.chTypeComboBox7, 4, 7);
            this.settingTableLayoutPanel.Controls.Add(this.chTypeComboBox8, 4, 8);
            this.settingTableLayoutPanel.Controls.Add(this.chCouplingLabel, 5, 0);
            this.settingTableLayoutPanel.Controls.Add(this.chCouplingComboBox1, 5, 1);
            this.settingTableLayoutPanel.Controls.Add(this.chCouplingComboBox2, 5, 2);
            this.settingTableLayoutPanel.Controls.Add(this.chCouplingComboBox3, 5, 3);
            this.settingTableLayoutPanel.Controls.Add(this.chCouplingComboBox4, 5, 4);
            this.settingTableLayoutPanel.Controls.Add(this.chCouplingComboBox5, 5, 5);
            this.settingTableLayoutPanel.Controls.Add(this.chCouplingComboBox6, 5, 6);
            this.settingTableLayoutPanel.Controls.Add(this.chCouplingComboBox7, 5, 7);
            this.settingTableLayoutPanel.Controls.Add(this.chCouplingComboBox8, 5, 8);
            this.settingTableLayoutPanel.Controls.Add(this.unitLabel, 6, 0);
            this.settingTableLayoutPanel.Controls.Add(this.chUnitPanel1, 6, 1);
            this.settingTableLayoutPanel.Controls.Add(this.chUnitPanel2, 6, 2);
            this.settingTableLayoutPanel.Controls.Add(this.chUnitPanel3, 6, 3);
            this.settingTableLayoutPanel.Controls.Add(this.chUnitPanel4, 6, 4);
            this.settingTableLayoutPanel.Controls.Add(this.chUnitPanel5, 6, 5);
            this.settingTableLayoutPanel.Controls.Add(this.chUnitPanel6, 6, 6);
            this.settingTableLayoutPanel.Controls.Add(this.chUnitPanel7, 6, 7);
            this.settingTableLayoutPanel.Controls.Add(this.chUnitPanel8, 6, 8);
            this.settingTableLayoutPanel.Location = new System.Drawing.Point(5, 4);
            this.settingTableLayoutPanel.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.settingTableLayoutPanel.Name = "settingTableLayoutPanel";
            this.settingTableLayoutPanel.RowCount = 9;
            this.settingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.settingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.settingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.settingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.settingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.settingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.settingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.settingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.settingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.settingTableLayoutPanel.Size = new System.Drawing.Size(918, 447);
            this.settingTableLayoutPanel.TabIndex = 0;
            // 
            // chEnableCheckBox1
            // 
            this.chEnableCheckBox1.AutoSize = true;
            this.chEnableCheckBox1.Checked = true;
            this.chEnableCheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chEnableCheckBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.chEnableCheckBox1.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chEnableCheckBox1.Location = new System.Drawing.Point(6, 28);
            this.chEnableCheckBox1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chEnableCheckBox1.Name = "chEnableCheckBox1";
            this.chEnableCheckBox1.Size = new System.Drawing.Size(73, 39);
            this.chEnableCheckBox1.TabIndex = 10;
            this.chEnableCheckBox1.Tag = "";
            this.chEnableCheckBox1.Text = "Ch0";
            this.chEnableCheckBox1.UseVisualStyleBackColor = true;
            this.chEnableCheckBox1.CheckedChanged += new System.EventHandler(this.chEnableCheckBox_CheckedChanged);
            // 
            // chEnableCheckBox2
            // 
            this.chEnableCheckBox2.AutoSize = true;
            this.chEnableCheckBox2.Checked = true;
            this.chEnableCheckBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chEnableCheckBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.chEnableCheckBox2.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chEnableCheckBox2.Location = new System.Drawing.Point(6, 76);
            this.chEnableCheckBox2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chEnableCheckBox2.Name = "chEnableCheckBox2";
            this.chEnableCheckBox2.Size = new System.Drawing.Size(73, 39);
            this.chEnableCheckBox2.TabIndex = 11;
            this.chEnableCheckBox2.Tag = "";
            this.chEnableCheckBox2.Text = "Ch1";
            this.chEnableCheckBox2.UseVisualStyleBackColor = true;
            this.chEnableCheckBox2.CheckedChanged += new System.EventHandler(this.chEnableCheckBox_CheckedChanged);
            // 
            // chEnableCheckBox3
            // 
            this.chEnableCheckBox3.AutoSize = true;
            this.chEnableCheckBox3.Checked = true;
            this.chEnableCheckBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chEnableCheckBox3.Dock = System.Windows.Forms.DockStyle.Left;
            this.chEnableCheckBox3.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chEnableCheckBox3.Location = new System.Drawing.Point(6, 124);
            this.chEnableCheckBox3.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chEnableCheckBox3.Name = "chEnableCheckBox3";
            this.chEnableCheckBox3.Size = new System.Drawing.Size(73, 39);
            this.chEnableCheckBox3.TabIndex = 12;
            this.chEnableCheckBox3.Tag = "";
            this.chEnableCheckBox3.Text = "Ch2";
            this.chEnableCheckBox3.UseVisualStyleBackColor = true;
            this.chEnableCheckBox3.CheckedChanged += new System.EventHandler(this.chEnableCheckBox_CheckedChanged);
            // 
            // chEnableCheckBox4
            // 
            this.chEnableCheckBox4.AutoSize = true;
            this.chEnableCheckBox4.Checked = true;
            this.chEnableCheckBox4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chEnableCheckBox4.Dock = System.Windows.Forms.DockStyle.Left;
            this.chEnableCheckBox4.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chEnableCheckBox4.Location = new System.Drawing.Point(6, 172);
            this.chEnableCheckBox4.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chEnableCheckBox4.Name = "chEnableCheckBox4";
            this.chEnableCheckBox4.Size = new System.Drawing.Size(73, 39);
            this.chEnableCheckBox4.TabIndex = 12;
            this.chEnableCheckBox4.Tag = "";
            this.chEnableCheckBox4.Text = "Ch3";
            this.chEnableCheckBox4.UseVisualStyleBackColor = true;
            this.chEnableCheckBox4.CheckedChanged += new System.EventHandler(this.chEnableCheckBox_CheckedChanged);
            // 
            // chEnableCheckBox5
            // 
            this.chEnableCheckBox5.AutoSize = true;
            this.chEnableCheckBox5.Checked = true;
            this.chEnableCheckBox5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chEnableCheckBox5.Dock = System.Windows.Forms.DockStyle.Left;
            this.chEnableCheckBox5.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chEnableCheckBox5.Location = new System.Drawing.Point(6, 220);
            this.chEnableCheckBox5.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chEnableCheckBox5.Name = "chEnableCheckBox5";
            this.chEnableCheckBox5.Size = new System.Drawing.Size(73, 39);
            this.chEnableCheckBox5.TabIndex = 15;
            this.chEnableCheckBox5.Text = "Ch4";
            this.chEnableCheckBox5.UseVisualStyleBackColor = true;
            this.chEnableCheckBox5.CheckedChanged += new System.EventHandler(this.chEnableCheckBox_CheckedChanged);
            // 
            // chEnableCheckBox6
            // 
            this.chEnableCheckBox6.AutoSize = true;
            this.chEnableCheckBox6.Checked = true;
            this.chEnableCheckBox6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chEnableCheckBox6.Dock = System.Windows.Forms.DockStyle.Left;
            this.chEnableCheckBox6.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chEnableCheckBox6.Location = new System.Drawing.Point(6, 268);
            this.chEnableCheckBox6.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chEnableCheckBox6.Name = "chEnableCheckBox6";
            this.chEnableCheckBox6.Size = new System.Drawing.Size(73, 39);
            this.chEnableCheckBox6.TabIndex = 15;
            this.chEnableCheckBox6.Text = "Ch5";
            this.chEnableCheckBox6.UseVisualStyleBackColor = true;
            this.chEnableCheckBox6.CheckedChanged += new System.EventHandler(this.chEnableCheckBox_CheckedChanged);
            // 
            // chEnableCheckBox7
            // 
            this.chEnableCheckBox7.AutoSize = true;
            this.chEnableCheckBox7.Checked = true;
            this.chEnableCheckBox7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chEnableCheckBox7.Dock = System.Windows.Forms.DockStyle.Left;
            this.chEnableCheckBox7.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chEnableCheckBox7.Location = new System.Drawing.Point(6, 316);
            this.chEnableCheckBox7.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chEnableCheckBox7.Name = "chEnableCheckBox7";
            this.chEnableCheckBox7.Size = new System.Drawing.Size(73, 39);
            this.chEnableCheckBox7.TabIndex = 15;
            this.chEnableCheckBox7.Text = "Ch6";
            this.chEnableCheckBox7.UseVisualStyleBackColor = true;
            this.chEnableCheckBox7.CheckedChanged += new System.EventHandler(this.chEnableCheckBox_CheckedChanged);
            // 
            // chEnableCheckBox8
            // 
            this.chEnableCheckBox8.AutoSize = true;
            this.chEnableCheckBox8.Checked = true;
            this.chEnableCheckBox8.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chEnableCheckBox8.Dock = System.Windows.Forms.DockStyle.Left;
            this.chEnableCheckBox8.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chEnableCheckBox8.Location = new System.Drawing.Point(6, 364);
            this.chEnableCheckBox8.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chEnableCheckBox8.Name = "chEnableCheckBox8";
            this.chEnableCheckBox8.Size = new System.Drawing.Size(73, 78);
            this.chEnableCheckBox8.TabIndex = 15;
            this.chEnableCheckBox8.Text = "Ch7";
            this.chEnableCheckBox8.UseVisualStyleBackColor = true;
            this.chEnableCheckBox8.CheckedChanged += new System.EventHandler(this.chEnableCheckBox_CheckedChanged);
            // 
            // chColorLabel
            // 
            this.chColorLabel.AutoSize = true;
            this.chColorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chColorLabel.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chColorLabel.Location = new System.Drawing.Point(90, 1);
            this.chColorLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chColorLabel.Name = "chColorLabel";
            this.chColorLabel.Size = new System.Drawing.Size(95, 22);
            this.chColorLabel.TabIndex = 17;
            this.chColorLabel.Text = "Color";
            this.chColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chColorLabel1
            // 
            this.chColorLabel1.BackColor = System.Drawing.Color.Red;
            this.chColorLabel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chColorLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chColorLabel1.Location = new System.Drawing.Point(98, 28);
            this.chColorLabel1.Margin = new System.Windows.Forms.Padding(13, 4, 13, 4);
            this.chColorLabel1.Name = "chColorLabel1";
            this.chColorLabel1.Size = new System.Drawing.Size(79, 39);
            this.chColorLabel1.TabIndex = 7;
            this.chColorLabel1.Text = "        ";
            this.chColorLabel1.Click += new System.EventHandler(this.colorSelectLabel_Click);
            // 
            // chColorLabel2
            // 
            this.chColorLabel2.BackColor = System.Drawing.Color.Green;
            this.chColorLabel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chColorLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chColorLabel2.Location = new System.Drawing.Point(98, 76);
            this.chColorLabel2.Margin = new System.Windows.Forms.Padding(13, 4, 13, 4);
            this.chColorLabel2.Name = "chColorLabel2";
            this.chColorLabel2.Size = new System.Drawing.Size(79, 39);
            this.chColorLabel2.TabIndex = 8;
            this.chColorLabel2.Text = "        ";
            this.chColorLabel2.Click += new System.EventHandler(this.colorSelectLabel_Click);
            // 
            // chColorLabel3
            // 
            this.chColorLabel3.BackColor = System.Drawing.Color.Blue;
            this.chColorLabel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chColorLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chColorLabel3.Location = new System.Drawing.Point(98, 124);
            this.chColorLabel3.Margin = new System.Windows.Forms.Padding(13, 4, 13, 4);
            this.chColorLabel3.Name = "chColorLabel3";
            this.chColorLabel3.Size = new System.Drawing.Size(79, 39);
            this.chColorLabel3.TabIndex = 9;
            this.chColorLabel3.Text = "        ";
            this.chColorLabel3.Click += new System.EventHandler(this.colorSelectLabel_Click);
            // 
            // chColorLabel4
            // 
            this.chColorLabel4.BackColor = System.Drawing.Color.DarkOrange;
            this.chColorLabel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chColorLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chColorLabel4.Location = new System.Drawing.Point(98, 172);
            this.chColorLabel4.Margin = new System.Windows.Forms.Padding(13, 4, 13, 4);
            this.chColorLabel4.Name = "chColorLabel4";
            this.chColorLabel4.Size = new System.Drawing.Size(79, 39);
            this.chColorLabel4.TabIndex = 14;
            this.chColorLabel4.Text = "        ";
            this.chColorLabel4.Click += new System.EventHandler(this.colorSelectLabel_Click);
            // 
            // chColorLabel5
            // 
            this.chColorLabel5.BackColor = System.Drawing.Color.DarkOrange;
            this.chColorLabel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chColorLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chColorLabel5.Location = new System.Drawing.Point(98, 220);
            this.chColorLabel5.Margin = new System.Windows.Forms.Padding(13, 4, 13, 4);
            this.chColorLabel5.Name = "chColorLabel5";
            this.chColorLabel5.Size = new System.Drawing.Size(79, 39);
            this.chColorLabel5.TabIndex = 14;
            this.chColorLabel5.Text = "        ";
            this.chColorLabel5.Click += new System.EventHandler(this.colorSelectLabel_Click);
            // 
            // chColorLabel6
            // 
            this.chColorLabel6.BackColor = System.Drawing.Color.DarkOrange;
            this.chColorLabel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chColorLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chColorLabel6.Location = new System.Drawing.Point(98, 268);
            this.chColorLabel6.Margin = new System.Windows.Forms.Padding(13, 4, 13, 4);
            this.chColorLabel6.Name = "chColorLabel6";
            this.chColorLabel6.Size = new System.Drawing.Size(79, 39);
            this.chColorLabel6.TabIndex = 14;
            this.chColorLabel6.Text = "        ";
            this.chColorLabel6.Click += new System.EventHandler(this.colorSelectLabel_Click);
            // 
            // chColorLabel7
            // 
            this.chColorLabel7.BackColor = System.Drawing.Color.DarkOrange;
            this.chColorLabel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chColorLabel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chColorLabel7.Location = new System.Drawing.Point(98, 316);
            this.chColorLabel7.Margin = new System.Windows.Forms.Padding(13, 4, 13, 4);
            this.chColorLabel7.Name = "chColorLabel7";
            this.chColorLabel7.Size = new System.Drawing.Size(79, 39);
            this.chColorLabel7.TabIndex = 14;
            this.chColorLabel7.Text = "        ";
            this.chColorLabel7.Click += new System.EventHandler(this.colorSelectLabel_Click);
            // 
            // chColorLabel8
            // 
            this.chColorLabel8.BackColor = System.Drawing.Color.DarkOrange;
            this.chColorLabel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chColorLabel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chColorLabel8.Location = new System.Drawing.Point(98, 364);
            this.chColorLabel8.Margin = new System.Windows.Forms.Padding(13, 4, 13, 4);
            this.chColorLabel8.Name = "chColorLabel8";
            this.chColorLabel8.Size = new System.Drawing.Size(79, 78);
            this.chColorLabel8.TabIndex = 14;
            this.chColorLabel8.Text = "        ";
            this.chColorLabel8.Click += new System.EventHandler(this.colorSelectLabel_Click);
            // 
            // chZoomLabel
            // 
            this.chZoomLabel.AutoSize = true;
            this.chZoomLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chZoomLabel.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chZoomLabel.Location = new System.Drawing.Point(196, 1);
            this.chZoomLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.chZoomLabel.Name = "chZoomLabel";
            this.chZoomLabel.Size = new System.Drawing.Size(98, 22);
            this.chZoomLabel.TabIndex = 19;
            this.chZoomLabel.Text = "Zoom";
            this.chZoomLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // yScalePanel1
            // 
            this.yScalePanel1.Controls.Add(this.chYZoomInButton1);
            this.yScalePanel1.Controls.Add(this.chYZoomOutButton1);
            this.yScalePanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.yScalePanel1.Location = new System.Drawing.Point(202, 28);
            this.yScalePanel1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.yScalePanel1.Name = "yScalePanel1";
            this.yScalePanel1.Size = new System.Drawing.Size(92, 39);
            this.yScalePanel1.TabIndex = 21;
            // 
            // chYZoomInButton1
            // 
            this.chYZoomInButton1.Dock = System.Windows.Forms.DockStyle.Left;
            this.chYZoomInButton1.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chYZoomInButton1.Image = global::Branoria.RapidScope.Chart.Properties.Resources.y_zoom_in;
            this.chYZoomInButton1.Location = new System.Drawing.Point(40, 0);
            this.chYZoomInButton1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chYZoomInButton1.Name = "chYZoomInButton1";
            this.chYZoomInButton1.Size = new System.Drawing.Size(40, 39);
            this.chYZoomInButton1.TabIndex = 9;
            this.chYZoomInButton1.UseVisualStyleBackColor = true;
            this.chYZoomInButton1.Click += new System.EventHandler(this.yZoomInButton_Click);
            // 
            // chYZoomOutButton1
            // 
            this.chYZoomOutButton1.Dock = System.Windows.Forms.DockStyle.Left;
            this.chYZoomOutButton1.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chYZoomOutButton1.Image = global::Branoria.RapidScope.Chart.Properties.Resources.y_zoom_out;
            this.chYZoomOutButton1.Location = new System.Drawing.Point(0, 0);
            this.chYZoomOutButton1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chYZoomOutButton1.Name = "chYZoomOutButton1";
            this.chYZoomOutButton1.Size = new System.Drawing.Size(40, 39);
            this.chYZoomOutButton1.TabIndex = 8;
            this.chYZoomOutButton1.UseVisualStyleBackColor = true;
            this.chYZoomOutButton1.Click += new System.EventHandler(this.yZoomOutButton_Click);
            // 
            // yScalePanel2
            // 
            this.yScalePanel2.Controls.Add(this.chYZoomInButton2);
            this.yScalePanel2.Controls.Add(this.chYZoomOutButton2);
            this.yScalePanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.yScalePanel2.Location = new System.Drawing.Point(202, 76);
            this.yScalePanel2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.yScalePanel2.Name = "yScalePanel2";
            this.yScalePanel2.Size = new System.Drawing.Size(92, 39);
            this.yScalePanel2.TabIndex = 22;
            // 
            // chYZoomInButton2
            // 
            this.chYZoomInButton2.Dock = System.Windows.Forms.DockStyle.Left;
            this.chYZoomInButton2.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chYZoomInButton2.Image = global::Branoria.RapidScope.Chart.Properties.Resources.y_zoom_in;
            this.chYZoomInButton2.Location = new System.Drawing.Point(40, 0);
            this.chYZoomInButton2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chYZoomInButton2.Name = "chYZoomInButton2";
            this.chYZoomInButton2.Size = new System.Drawing.Size(40, 39);
            this.chYZoomInButton2.TabIndex = 9;
            this.chYZoomInButton2.UseVisualStyleBackColor = true;
            this.chYZoomInButton2.Click += new System.EventHandler(this.yZoomInButton_Click);
            // 
            // chYZoomOutButton2
            // 
            this.chYZoomOutButton2.Dock = System.Windows.Forms.DockStyle.Left;
            this.chYZoomOutButton2.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chYZoomOutButton2.Image = global::Branoria.RapidScope.Chart.Properties.Resources.y_zoom_out;
            this.chYZoomOutButton2.Location = new System.Drawing.Point(0, 0);
            this.chYZoomOutButton2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chYZoomOutButton2.Name = "chYZoomOutButton2";
            this.chYZoomOutButton2.Size = new System.Drawing.Size(40, 39);
            this.chYZoomOutButton2.TabIndex = 8;
            this.chYZoomOutButton2.UseVisualStyleBackColor = true;
            this.chYZoomOutButton2.Click += new System.EventHandler(this.yZoomOutButton_Click);
            // 
            // yScalePanel3
            // 
            this.yScalePanel3.Controls.Add(this.chYZoomInButton3);
            this.yScalePanel3.Controls.Add(this.chYZoomOutButton3);
            this.yScalePanel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.yScalePanel3.Location = new System.Drawing.Point(202, 124);
            this.yScalePanel3.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.yScalePanel3.Name = "yScalePanel3";
            this.yScalePanel3.Size = new System.Drawing.Size(92, 39);
            this.yScalePanel3.TabIndex = 23;
            // 
            // chYZoomInButton3
            // 
            this.chYZoomInButton3.Dock = System.Windows.Forms.DockStyle.Left;
            this.chYZoomInButton3.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chYZoomInButton3.Image = global::Branoria.RapidScope.Chart.Properties.Resources.y_zoom_in;
            this.chYZoomInButton3.Location = new System.Drawing.Point(40, 0);
            this.chYZoomInButton3.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chYZoomInButton3.Name = "chYZoomInButton3";
            this.chYZoomInButton3.Size = new System.Drawing.Size(40, 39);
            this.chYZoomInButton3.TabIndex = 9;
            this.chYZoomInButton3.UseVisualStyleBackColor = true;
            this.chYZoomInButton3.Click += new System.EventHandler(this.yZoomInButton_Click);
            // 
            // chYZoomOutButton3
            // 
            this.chYZoomOutButton3.Dock = System.Windows.Forms.DockStyle.Left;
            this.chYZoomOutButton3.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chYZoomOutButton3.Image = global::Branoria.RapidScope.Chart.Properties.Resources.y_zoom_out;
            this.chYZoomOutButton3.Location = new System.Drawing.Point(0, 0);
            this.chYZoomOutButton3.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chYZoomOutButton3.Name = "chYZoomOutButton3";
            this.chYZoomOutButton3.Size = new System.Drawing.Size(40, 39);
            this.chYZoomOutButton3.TabIndex = 8;
            this.chYZoomOutButton3.UseVisualStyleBackColor = true;
            this.chYZoomOutButton3.Click += new System.EventHandler(this.yZoomOutButton_Click);
            // 
            // yScalePanel4
            // 
            this.yScalePanel4.Controls.Add(this.chYZoomInButton4);
            this.yScalePanel4.Controls.Add(this.chYZoomOutButton4);
            this.yScalePanel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.yScalePanel4.Location = new System.Drawing.Point(202, 172);
            this.yScalePanel4.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.yScalePanel4.Name = "yScalePanel4";
            this.yScalePanel4.Size = new System.Drawing.Size(92, 39);
            this.yScalePanel4.TabIndex = 24;
            // 
            // chYZoomInButton4
            // 
            this.chYZoomInButton4.Dock = System.Windows.Forms.DockStyle.Left;
            this.chYZoomInButton4.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chYZoomInButton4.Image = global::Branoria.RapidScope.Chart.Properties.Resources.y_zoom_in;
            this.chYZoomInButton4.Location = new System.Drawing.Point(40, 0);
            this.chYZoomInButton4.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chYZoomInButton4.Name = "chYZoomInButton4";
            this.chYZoomInButton4.Size = new System.Drawing.Size(40, 39);
            this.chYZoomInButton4.TabIndex = 9;
            this.chYZoomInButton4.UseVisualStyleBackColor = true;
            this.chYZoomInButton4.Click += new System.EventHandler(this.yZoomInButton_Click);
            // 
            // chYZoomOutButton4
            // 
            this.chYZoomOutButton4.Dock = System.Windows.Forms.DockStyle.Left;
            this.chYZoomOutButton4.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chYZoomOutButton4.Image = global::Branoria.RapidScope.Chart.Properties.Resources.y_zoom_out;
            this.chYZoomOutButton4.Location = new System.Drawing.Point(0, 0);
            this.chYZoomOutButton4.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chYZoomOutButton4.Name = "chYZoomOutButton4";
            this.chYZoomOutButton4.Size = new System.Drawing.Size(40, 39);
            this.chYZoomOutButton4.TabIndex = 8;
            this.chYZoomOutButton4.UseVisualStyleBackColor = true;
            this.chYZoomOutButton4.Click += new System.EventHandler(this.yZoomOutButton_Click);
            // 
            // yScalePanel5
            // 
            this.yScalePanel5.Controls.Add(this.chYZoomInButton5);
            this.yScalePanel5.Controls.Add(this.chYZoomOutButton5);
            this.yScalePanel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.yScalePanel5.Location = new System.Drawing.Point(202, 220);
            this.yScalePanel5.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.yScalePanel5.Name = "yScalePanel5";
            this.yScalePanel5.Size = new System.Drawing.Size(92, 39);
            this.yScalePanel5.TabIndex = 24;
            // 
            // chYZoomInButton5
            // 
            this.chYZoomInButton5.Dock = System.Windows.Forms.DockStyle.Left;
            this.chYZoomInButton5.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chYZoomInButton5.Image = global::Branoria.RapidScope.Chart.Properties.Resources.y_zoom_in;
            this.chYZoomInButton5.Location = new System.Drawing.Point(40, 0);
            this.chYZoomInButton5.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chYZoomInButton5.Name = "chYZoomInButton5";
            this.chYZoomInButton5.Size = new System.Drawing.Size(40, 39);
            this.chYZoomInButton5.TabIndex = 9;
            this.chYZoomInButton5.UseVisualStyleBackColor = true;
            this.chYZoomInButton5.Click += new System.EventHandler(this.yZoomInButton_Click);
            // 
            // chYZoomOutButton5
            // 
            this.chYZoomOutButton5.Dock = System.Windows.Forms.DockStyle.Left;
            this.chYZoomOutButton5.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chYZoomOutButton5.Image = global::Branoria.RapidScope.Chart.Properties.Resources.y_zoom_out;
            this.chYZoomOutButton5.Location = new System.Drawing.Point(0, 0);
            this.chYZoomOutButton5.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chYZoomOutButton5.Name = "chYZoomOutButton5";
            this.chYZoomOutButton5.Size = new System.Drawing.Size(40, 39);
            this.chYZoomOutButton5.TabIndex = 8;
            this.chYZoomOutButton5.UseVisualStyleBackColor = true;
            this.chYZoomOutButton5.Click += new System.EventHandler(this.yZoomOutButton_Click);
            // 
            // yScalePanel6
            // 
            this.yScalePanel6.Controls.Add(this.chYZoomInButton6);
            this.yScalePanel6.Controls.Add(this.chYZoomOutButton6);
            this.yScalePanel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.yScalePanel6.Location = new System.Drawing.Point(202, 268);
            this.yScalePanel6.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.yScalePanel6.Name = "yScalePanel6";
            this.yScalePanel6.Size = new System.Drawing.Size(92, 39);
            this.yScalePanel6.TabIndex = 24;
            // 
            // chYZoomInButton6
            // 
            this.chYZoomInButton6.Dock = System.Windows.Forms.DockStyle.Left;
            this.chYZoomInButton6.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chYZoomInButton6.Image = global::Branoria.RapidScope.Chart.Properties.Resources.y_zoom_in;
            this.chYZoomInButton6.Location = new System.Drawing.Point(40, 0);
            this.chYZoomInButton6.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chYZoomInButton6.Name = "chYZoomInButton6";
            this.chYZoomInButton6.Size = new System.Drawing.Size(40, 39);
            this.chYZoomInButton6.TabIndex = 9;
            this.chYZoomInButton6.UseVisualStyleBackColor = true;
            this.chYZoomInButton6.Click += new System.EventHandler(this.yZoomInButton_Click);
            // 
            // chYZoomOutButton6
            // 
            this.chYZoomOutButton6.Dock = System.Windows.Forms.DockStyle.Left;
            this.chYZoomOutButton6.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chYZoomOutButton6.Image = global::Branoria.RapidScope.Chart.Properties.Resources.y_zoom_out;
            this.chYZoomOutButton6.Location = new System.Drawing.Point(0, 0);
            this.chYZoomOutButton6.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chYZoomOutButton6.Name = "chYZoomOutButton6";
            this.chYZoomOutButton6.Size = new System.Drawing.Size(40, 39);
            this.chYZoomOutButton6.TabIndex = 8;
            this.chYZoomOutButton6.UseVisualStyleBackColor = true;
            this.chYZoomOutButton6.Click += new System.EventHandler(this.yZoomOutButton_Click);
            // 
            // yScalePanel7
            // 
            this.yScalePanel7.Controls.Add(this.chYZoomInButton7);
            this.yScalePanel7.Controls.Add(this.chYZoomOutButton7);
            this.yScalePanel7.Dock = System.Windows.Forms.DockStyle.Right;
            this.yScalePanel7.Location = new System.Drawing.Point(202, 316);
            this.yScalePanel7.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.yScalePanel7.Name = "yScalePanel7";
            this.yScalePanel7.Size = new System.Drawing.Size(92, 39);
            this.yScalePanel7.TabIndex = 24;
            // 
            // chYZoomInButton7
            // 
            this.chYZoomInButton7.Dock = System.Windows.Forms.DockStyle.Left;
            this.chYZoomInButton7.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chYZoomInButton7.Image = global::Branoria.RapidScope.Chart.Properties.Resources.y_zoom_in;
            this.chYZoomInButton7.Location = new System.Drawing.Point(40, 0);
            this.chYZoomInButton7.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chYZoomInButton7.Name = "chYZoomInButton7";
            this.chYZoomInButton7.Size = new System.Drawing.Size(40, 39);
            this.chYZoomInButton7.TabIndex = 9;
            this.chYZoomInButton7.UseVisualStyleBackColor = true;
            this.chYZoomInButton7.Click += new System.EventHandler(this.yZoomInButton_Click);
            InitializeChannelColumnsAndChart();
            InitializeChartInfoAndTrackbars();
            InitializeSettingTabsAndLayout();
        }
    }
}
