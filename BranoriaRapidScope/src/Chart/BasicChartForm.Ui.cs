/*
 * Gathers the form's per-channel controls into lists indexed by channel, fills the option combo
 * boxes from enums, applies chart defaults from ChartSettings.Instance, and lays out the channel
 * setting table with one row per channel. InitializeUi fills every list before its layout loops
 * and before the closing UpdateChInfo call, because both look controls up by channel index. List
 * position i always holds the controls numbered i + 1 in the designer. Table and tab sizes depend
 * on two things: whether the app runs under Mono, and whether there are fewer than five channels.
 * InitializeSettingTableColumnResize only attaches mouse handlers, and both methods attach with
 * +=, so each should run once per form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using Branoria.MtProxy.Common;
using Branoria.RapidScope;
using Branoria.RapidScope.FpgaCom;
using Branoria.RapidScope.Plugin;
using Branoria.UiComponents;


namespace Branoria.RapidScope.Chart
{
	/// <summary>
	/// Ectension of BasicChartForm for UI of the ChartForm.
	/// </summary>
	public partial class BasicChartForm : IChartForm
	{
		/// <summary>
		/// Every list below holds exactly eight controls, and the loops read them by index up to
		/// ChannelSetting.NumChannels. A NumChannels above eight would therefore throw
		/// ArgumentOutOfRangeException in the first such loop.
		/// </summary>
		private void InitializeUi()
		{
			// Load info panels list to arrange the placement at #UpdateInfoPanel().
			_infoPanelList = new List<Panel>();
			// The eight channel panels come first, followed by the time, trigger and cursor
			// panels, so this list has eleven entries, unlike the eight-entry channel lists.
			_infoPanelList.Add(chInfoPanel1);
			_infoPanelList.Add(chInfoPanel2);
			_infoPanelList.Add(chInfoPanel3);
			_infoPanelList.Add(chInfoPanel4);
			_infoPanelList.Add(chInfoPanel5);
			_infoPanelList.Add(chInfoPanel6);
			_infoPanelList.Add(chInfoPanel7);
			_infoPanelList.Add(chInfoPanel8);
			_infoPanelList.Add(timeInfoPanel);
			_infoPanelList.Add(triggerInfoPanel);
			_infoPanelList.Add(cursorInfoPanel);
			foreach (var panel in _infoPanelList)
			{
				// The height is boxed into Tag before any later resizing. This keeps a panel's
				// design-time height recoverable after it has been shrunk or grown.
				panel.Tag = panel.Height; // Property: height of the original panel
			}

			// Load channel label lists to #UpdateChInfo()
			_chMinLabelList = new List<Label>();
			// SetEnableChannels is called on each list right after the list is complete. It
			// receives all eight controls, not just the first NumChannels.
			_chMinLabelList.Add(chMinLabel1);
			_chMinLabelList.Add(chMinLabel2);
			_chMinLabelList.Add(chMinLabel3);
			_chMinLabelList.Add(chMinLabel4);
			_chMinLabelList.Add(chMinLabel5);
			_chMinLabelList.Add(chMinLabel6);
			_chMinLabelList.Add(chMinLabel7);
			_chMinLabelList.Add(chMinLabel8);
			SetEnableChannels(_chMinLabelList);

			_chMaxLabelList = new List<Label>();
			_chMaxLabelList.Add(chMaxLabel1);
			_chMaxLabelList.Add(chMaxLabel2);
			_chMaxLabelList.Add(chMaxLabel3);
			_chMaxLabelList.Add(chMaxLabel4);
			_chMaxLabelList.Add(chMaxLabel5);
			_chMaxLabelList.Add(chMaxLabel6);
			_chMaxLabelList.Add(chMaxLabel7);
			_chMaxLabelList.Add(chMaxLabel8);
			SetEnableChannels(_chMaxLabelList);

			_chFreqLabelList = new List<Label>();
			_chFreqLabelList.Add(chFreqLabel1);
			_chFreqLabelList.Add(chFreqLabel2);
			_chFreqLabelList.Add(chFreqLabel3);
			_chFreqLabelList.Add(chFreqLabel4);
			_chFreqLabelList.Add(chFreqLabel5);
			_chFreqLabelList.Add(chFreqLabel6);
			_chFreqLabelList.Add(chFreqLabel7);
			_chFreqLabelList.Add(chFreqLabel8);
			SetEnableChannels(_chFreqLabelList);

			// Load channel info panels to baceColor on mouseOver.
			_chInfoPanelList = new List<Panel>();
			// These are the same eight panels as the first eight entries of _infoPanelList. Here
			// they are kept in a list that holds channel panels only.
			_chInfoPanelList.Add(chInfoPanel1);
			_chInfoPanelList.Add(chInfoPanel2);
			_chInfoPanelList.Add(chInfoPanel3);
			_chInfoPanelList.Add(chInfoPanel4);
			_chInfoPanelList.Add(chInfoPanel5);
			_chInfoPanelList.Add(chInfoPanel6);
			_chInfoPanelList.Add(chInfoPanel7);
			_chInfoPanelList.Add(chInfoPanel8);
			SetEnableChannels(_chInfoPanelList);

			// Load channel title labels to #UpdateChInfo()
			_chTitleLabelList = new List<Label>();
			_chTitleLabelList.Add(chTitleLabel1);
			_chTitleLabelList.Add(chTitleLabel2);
			_chTitleLabelList.Add(chTitleLabel3);
			_chTitleLabelList.Add(chTitleLabel4);
			_chTitleLabelList.Add(chTitleLabel5);
			_chTitleLabelList.Add(chTitleLabel6);
			_chTitleLabelList.Add(chTitleLabel7);
			_chTitleLabelList.Add(chTitleLabel8);
			SetEnableChannels(_chTitleLabelList);

			// Load channel mapping label lists to #UpdateChInfo()
			_chMappingLabelList = new List<Label>();
			_chMappingLabelList.Add(chMappingLabel1);
			_chMappingLabelList.Add(chMappingLabel2);
			_chMappingLabelList.Add(chMappingLabel3);
			_chMappingLabelList.Add(chMappingLabel4);
			_chMappingLabelList.Add(chMappingLabel5);
			_chMappingLabelList.Add(chMappingLabel6);
			_chMappingLabelList.Add(chMappingLabel7);
			_chMappingLabelList.Add(chMappingLabel8);
			SetEnableChannels(_chMappingLabelList);

			// Load Y-scale label lists to #UpdateChInfo()
			_chYScaleLabelList = new List<Label>();
			_chYScaleLabelList.Add(chYScaleLabel1);
			_chYScaleLabelList.Add(chYScaleLabel2);
			_chYScaleLabelList.Add(chYScaleLabel3);
			_chYScaleLabelList.Add(chYScaleLabel4);
			_chYScaleLabelList.Add(chYScaleLabel5);
			_chYScaleLabelList.Add(chYScaleLabel6);
			_chYScaleLabelList.Add(chYScaleLabel7);
			_chYScaleLabelList.Add(chYScaleLabel8);
			SetEnableChannels(_chYScaleLabelList);

			// The Y-scale panels, rather than the individual Y-scale labels, are what get placed
			// in column 2 of the setting table further down.
			_chYScalePanelList = new List<Panel>();
			_chYScalePanelList.Add(yScalePanel1);
			_chYScalePanelList.Add(yScalePanel2);
			_chYScalePanelList.Add(yScalePanel3);
			_chYScalePanelList.Add(yScalePanel4);
			_chYScalePanelList.Add(yScalePanel5);
			_chYScalePanelList.Add(yScalePanel6);
			_chYScalePanelList.Add(yScalePanel7);
			_chYScalePanelList.Add(yScalePanel8);
			SetEnableChannels(_chYScalePanelList);

			_chYUnitLabelList = new List<Label>();
			_chYUnitLabelList.Add(chYUnitLabel1);
			_chYUnitLabelList.Add(chYUnitLabel2);
			_chYUnitLabelList.Add(chYUnitLabel3);
			_chYUnitLabelList.Add(chYUnitLabel4);
			_chYUnitLabelList.Add(chYUnitLabel5);
			_chYUnitLabelList.Add(chYUnitLabel6);
			_chYUnitLabelList.Add(chYUnitLabel7);
			_chYUnitLabelList.Add(chYUnitLabel8);
			SetEnableChannels(_chYUnitLabelList);

			// Load Offset label lists for #UpdateChInfo()
			_chYOffsetLabelList = new List<Label>();
			_chYOffsetLabelList.Add(chYOffsetLabel1);
			_chYOffsetLabelList.Add(chYOffsetLabel2);
			_chYOffsetLabelList.Add(chYOffsetLabel3);
			_chYOffsetLabelList.Add(chYOffsetLabel4);
			_chYOffsetLabelList.Add(chYOffsetLabel5);
			_chYOffsetLabelList.Add(chYOffsetLabel6);
			_chYOffsetLabelList.Add(chYOffsetLabel7);
			_chYOffsetLabelList.Add(chYOffsetLabel8);
			SetEnableChannels(_chYOffsetLabelList);
			_chYOffsetUnitLabelList = new List<Label>();
			_chYOffsetUnitLabelList.Add(chYOffsetUnitLabel1);
			_chYOffsetUnitLabelList.Add(chYOffsetUnitLabel2);
			_chYOffsetUnitLabelList.Add(chYOffsetUnitLabel3);
			_chYOffsetUnitLabelList.Add(chYOffsetUnitLabel4);
			_chYOffsetUnitLabelList.Add(chYOffsetUnitLabel5);
			_chYOffsetUnitLabelList.Add(chYOffsetUnitLabel6);
			_chYOffsetUnitLabelList.Add(chYOffsetUnitLabel7);
			_chYOffsetUnitLabelList.Add(chYOffsetUnitLabel8);
			SetEnableChannels(_chYOffsetUnitLabelList);

			_chColorLabelList = new List<Label>();
			_chColorLabelList.Add(chColorLabel1);
			_chColorLabelList.Add(chColorLabel2);
			_chColorLabelList.Add(chColorLabel3);
			_chColorLabelList.Add(chColorLabel4);
			_chColorLabelList.Add(chColorLabel5);
			_chColorLabelList.Add(chColorLabel6);
			_chColorLabelList.Add(chColorLabel7);
			_chColorLabelList.Add(chColorLabel8);
			SetEnableChannels(_chColorLabelList);

			// The enable check boxes become column 0 of each channel row in the setting table.
			_chEnableCheckBoxList = new List<CheckBox>();
			_chEnableCheckBoxList.Add(chEnableCheckBox1);
			_chEnableCheckBoxList.Add(chEnableCheckBox2);
			_chEnableCheckBoxList.Add(chEnableCheckBox3);
			_chEnableCheckBoxList.Add(chEnableCheckBox4);
			_chEnableCheckBoxList.Add(chEnableCheckBox5);
			_chEnableCheckBoxList.Add(chEnableCheckBox6);
			_chEnableCheckBoxList.Add(chEnableCheckBox7);
			_chEnableCheckBoxList.Add(chEnableCheckBox8);
			SetEnableChannels(_chEnableCheckBoxList);

			// Setup target channel combobox
			var targetChs = new List<string>();
			// Only enum members whose integer value is below NumChannels are kept. For example,
			// with NumChannels = 4, only the members valued 0 to 3 are listed, in enum order. This
			// list of names feeds both the trigger channel combo and the cursor combo.
			foreach (TargetCh targetCh in Enum.GetValues(typeof(TargetCh)))
			{
				// This test relies on the integer value of each TargetCh member, not on its
				// position in the enum.
				if ((int)targetCh < ChannelSetting.NumChannels)
				{
					targetChs.Add(targetCh.ToString());
				}
			}


			// Setup UIs about source
			triggerChannelComboBox.Items.AddRange(targetChs.ToArray());
			// The same PreventMouseWheel handler is attached to every combo box in this method.
			// Any change to it affects the trigger, option, source, coupling and type combos
			// alike.
			triggerChannelComboBox.MouseWheel += new MouseEventHandler(PreventMouseWheel);

			triggerModeComboBox.Items.AddRange(Enum.GetNames(typeof(TriggerMode)));
			triggerModeComboBox.MouseWheel += new MouseEventHandler(PreventMouseWheel);
			triggerTypeComboBox.Items.AddRange(Enum.GetNames(typeof(TriggerType)));
			triggerTypeComboBox.MouseWheel += new MouseEventHandler(PreventMouseWheel);
			triggerTimingComboBox.Items.AddRange(Enum.GetNames(typeof(TriggerTiming)));
			triggerTimingComboBox.MouseWheel += new MouseEventHandler(PreventMouseWheel);

			// The average and envelope combos get no items in this method, so selecting "Off"
			// depends on the items they already hold.
			otherOptionAverageComboBox.SelectedItem = "Off";
			otherOptionAverageComboBox.MouseWheel += new MouseEventHandler(PreventMouseWheel);

			otherOptionEnvelopeComboBox.SelectedItem = "Off";
			otherOptionEnvelopeComboBox.MouseWheel += new MouseEventHandler(PreventMouseWheel);

			// AddRange appends the channel names after any items the cursor combo already has.
			// Setting "Off" afterwards selects whichever existing item equals that string.
			otherOptionCursorComboBox.Items.AddRange(targetChs.ToArray());
			otherOptionCursorComboBox.MouseWheel += new MouseEventHandler(PreventMouseWheel);
			otherOptionCursorComboBox.SelectedItem = "Off";

			// setup RollMode
			otherOptionRollModeComboBox.Items.AddRange(Enum.GetNames(typeof(RollMode)));
			// "Off" is selected before the SelectedIndexChanged handler is attached. As a result,
			// this initial selection does not run
			// otherOptionRollModeComboBox_SelectedIndexChanged.
			otherOptionRollModeComboBox.SelectedItem = "Off";
			otherOptionRollModeComboBox.MouseWheel += new MouseEventHandler(PreventMouseWheel);
			otherOptionRollModeComboBox.SelectedIndexChanged += otherOptionRollModeComboBox_SelectedIndexChanged;

			// Zoom buttons = Out /In
			_chYZoomOutButtonList = new List<Button>();
			_chYZoomOutButtonList.Add(chYZoomOutButton1);
			_chYZoomOutButtonList.Add(chYZoomOutButton2);
			_chYZoomOutButtonList.Add(chYZoomOutButton3);
			_chYZoomOutButtonList.Add(chYZoomOutButton4);
			_chYZoomOutButtonList.Add(chYZoomOutButton5);
			_chYZoomOutButtonList.Add(chYZoomOutButton6);
			_chYZoomOutButtonList.Add(chYZoomOutButton7);
			_chYZoomOutButtonList.Add(chYZoomOutButton8);
			SetEnableChannels(_chYZoomOutButtonList);

			_chYZoomInButtonList = new List<Button>();
			_chYZoomInButtonList.Add(chYZoomInButton1);
			_chYZoomInButtonList.Add(chYZoomInButton2);
			_chYZoomInButtonList.Add(chYZoomInButton3);
			_chYZoomInButtonList.Add(chYZoomInButton4);
			_chYZoomInButtonList.Add(chYZoomInButton5);
			_chYZoomInButtonList.Add(chYZoomInButton6);
			_chYZoomInButtonList.Add(chYZoomInButton7);
			_chYZoomInButtonList.Add(chYZoomInButton8);
			SetEnableChannels(_chYZoomInButtonList);

			// Source = Target selection combo box
			_chSourceComboBoxToolTip = new ToolTip();
			// A single ToolTip instance is created here and shared across all eight source combo
			// boxes.
			_chSourceComboBoxList = new List<ComboBox>();
			_chSourceComboBoxList.Add(chSourceComboBox1);
			_chSourceComboBoxList.Add(chSourceComboBox2);
			_chSourceComboBoxList.Add(chSourceComboBox3);
			_chSourceComboBoxList.Add(chSourceComboBox4);
			_chSourceComboBoxList.Add(chSourceComboBox5);
			_chSourceComboBoxList.Add(chSourceComboBox6);
			_chSourceComboBoxList.Add(chSourceComboBox7);
			_chSourceComboBoxList.Add(chSourceComboBox8);
			SetEnableChannels(_chSourceComboBoxList);

			// Only the first NumChannels source combos get the wheel handler. Combos for channels
			// beyond NumChannels keep the default wheel behaviour.
			for (int ch = 0; ch < ChannelSetting.NumChannels; ch++)
			{
				_chSourceComboBoxList[ch].MouseWheel += new MouseEventHandler(PreventMouseWheel);
			}

			// Source = CSV
			_chSourceCsvOpenButtonList = new List<Button>();
			_chSourceCsvOpenButtonList.Add(chSourceCsvOpenButton1);
			_chSourceCsvOpenButtonList.Add(chSourceCsvOpenButton2);
			_chSourceCsvOpenButtonList.Add(chSourceCsvOpenButton3);
			_chSourceCsvOpenButtonList.Add(chSourceCsvOpenButton4);
			_chSourceCsvOpenButtonList.Add(chSourceCsvOpenButton5);
			_chSourceCsvOpenButtonList.Add(chSourceCsvOpenButton6);
			_chSourceCsvOpenButtonList.Add(chSourceCsvOpenButton7);
			_chSourceCsvOpenButtonList.Add(chSourceCsvOpenButton8);
			SetEnableChannels(_chSourceCsvOpenButtonList);

			_chSourcePanelList = new List<Panel>();
			_chSourcePanelList.Add(chSourcePanel1);
			_chSourcePanelList.Add(chSourcePanel2);
			_chSourcePanelList.Add(chSourcePanel3);
			_chSourcePanelList.Add(chSourcePanel4);
			_chSourcePanelList.Add(chSourcePanel5);
			_chSourcePanelList.Add(chSourcePanel6);
			_chSourcePanelList.Add(chSourcePanel7);
			_chSourcePanelList.Add(chSourcePanel8);
			SetEnableChannels(_chSourcePanelList);

			// Type = Coupling
			_chCouplingComboBoxList = new List<ComboBox>();
			_chCouplingComboBoxList.Add(chCouplingComboBox1);
			_chCouplingComboBoxList.Add(chCouplingComboBox2);
			_chCouplingComboBoxList.Add(chCouplingComboBox3);
			_chCouplingComboBoxList.Add(chCouplingComboBox4);
			_chCouplingComboBoxList.Add(chCouplingComboBox5);
			_chCouplingComboBoxList.Add(chCouplingComboBox6);
			_chCouplingComboBoxList.Add(chCouplingComboBox7);
			_chCouplingComboBoxList.Add(chCouplingComboBox8);
			SetEnableChannels(_chCouplingComboBoxList);

			// Each coupling combo receives its own copy of the Coupling enum names, so every
			// channel offers the same choices.
			for (int i = 0; i < ChannelSetting.NumChannels; i++)
			{
				var cb = _chCouplingComboBoxList[i];
				cb.Items.AddRange(Enum.GetNames(typeof(Coupling)));
				cb.MouseWheel += new MouseEventHandler(PreventMouseWheel);
			}

			// Type = SourceType
			_chTypeComboBoxList = new List<ComboBox>();
			_chTypeComboBoxList.Add(chTypeComboBox1);
			_chTypeComboBoxList.Add(chTypeComboBox2);
			_chTypeComboBoxList.Add(chTypeComboBox3);
			_chTypeComboBoxList.Add(chTypeComboBox4);
			_chTypeComboBoxList.Add(chTypeComboBox5);
			_chTypeComboBoxList.Add(chTypeComboBox6);
			_chTypeComboBoxList.Add(chTypeComboBox7);
			_chTypeComboBoxList.Add(chTypeComboBox8);
			SetEnableChannels(_chTypeComboBoxList);

			// This table gives the byte width of one sample for each source type. For example,
			// INT16 is 2 bytes and FLOAT32 is 4. A type missing from this table would also be
			// missing from the type combo boxes, because their items are built from these keys.
			_sourceTypeSizeTable = new Dictionary<SourceType, uint>()
			{
				{ SourceType.INT8,        1 },
				{ SourceType.UINT8,       1 },
				{ SourceType.INT16,       2 },
				{ SourceType.UINT16,      2 },
				{ SourceType.INT32,       4 },
				{ SourceType.UINT32,      4 },
				{ SourceType.BFLOAT16,     2 },
				{ SourceType.FLOAT32,     4 },
				{ SourceType.DIGITAL8,   1 },
				{ SourceType.DIGITAL16,   2 },
				{ SourceType.DIGITAL32,   4 },
			};

			for (int ch = 0; ch < ChannelSetting.NumChannels; ch++)
			{
				var cb = _chTypeComboBoxList[ch];
				// The item names are rebuilt on every pass of the loop from the table's keys.
				// Adding a type therefore requires only one new table entry.
				var items = _sourceTypeSizeTable.Keys.Select(k => k.ToString()).ToArray();
				cb.Items.AddRange(items);
				cb.MouseWheel += new MouseEventHandler(PreventMouseWheel);
			}


			// Unit Panel
			_chUnitPanelList = new List<Panel>();
			_chUnitPanelList.Add(chUnitPanel1);
			_chUnitPanelList.Add(chUnitPanel2);
			_chUnitPanelList.Add(chUnitPanel3);
			_chUnitPanelList.Add(chUnitPanel4);
			_chUnitPanelList.Add(chUnitPanel5);
			_chUnitPanelList.Add(chUnitPanel6);
			_chUnitPanelList.Add(chUnitPanel7);
			_chUnitPanelList.Add(chUnitPanel8);
			SetEnableChannels(_chUnitPanelList);

			// Unit = Digital-to-Physical Ratio
			_chUnitRatioTextBoxList = new List<TextBox>();
			_chUnitRatioTextBoxList.Add(chUnitRatioTextBox1);
			_chUnitRatioTextBoxList.Add(chUnitRatioTextBox2);
			_chUnitRatioTextBoxList.Add(chUnitRatioTextBox3);
			_chUnitRatioTextBoxList.Add(chUnitRatioTextBox4);
			_chUnitRatioTextBoxList.Add(chUnitRatioTextBox5);
			_chUnitRatioTextBoxList.Add(chUnitRatioTextBox6);
			_chUnitRatioTextBoxList.Add(chUnitRatioTextBox7);
			_chUnitRatioTextBoxList.Add(chUnitRatioTextBox8);
			SetEnableChannels(_chUnitRatioTextBoxList);

			// Unit = Unit name string
			_chUnitNameTextBoxList = new List<TextBox>();
			_chUnitNameTextBoxList.Add(chUnitNameTextBox1);
			_chUnitNameTextBoxList.Add(chUnitNameTextBox2);
			_chUnitNameTextBoxList.Add(chUnitNameTextBox3);
			_chUnitNameTextBoxList.Add(chUnitNameTextBox4);
			_chUnitNameTextBoxList.Add(chUnitNameTextBox5);
			_chUnitNameTextBoxList.Add(chUnitNameTextBox6);
			_chUnitNameTextBoxList.Add(chUnitNameTextBox7);
			_chUnitNameTextBoxList.Add(chUnitNameTextBox8);
			SetEnableChannels(_chUnitNameTextBoxList);

			// Y-Offset UI
			_chYOffsetTitleLabelList = new List<Label>();
			_chYOffsetTitleLabelList.Add(chYOffsetTitleLabel1);
			_chYOffsetTitleLabelList.Add(chYOffsetTitleLabel2);
			_chYOffsetTitleLabelList.Add(chYOffsetTitleLabel3);
			_chYOffsetTitleLabelList.Add(chYOffsetTitleLabel4);
			_chYOffsetTitleLabelList.Add(chYOffsetTitleLabel5);
			_chYOffsetTitleLabelList.Add(chYOffsetTitleLabel6);
			_chYOffsetTitleLabelList.Add(chYOffsetTitleLabel7);
			_chYOffsetTitleLabelList.Add(chYOffsetTitleLabel8);
			SetEnableChannels(_chYOffsetTitleLabelList);

			_chYOffsetTextBoxList = new List<TextBox>();
			_chYOffsetTextBoxList.Add(chYOffsetTextBox1);
			_chYOffsetTextBoxList.Add(chYOffsetTextBox2);
			_chYOffsetTextBoxList.Add(chYOffsetTextBox3);
			_chYOffsetTextBoxList.Add(chYOffsetTextBox4);
			_chYOffsetTextBoxList.Add(chYOffsetTextBox5);
			_chYOffsetTextBoxList.Add(chYOffsetTextBox6);
			_chYOffsetTextBoxList.Add(chYOffsetTextBox7);
			_chYOffsetTextBoxList.Add(chYOffsetTextBox8);
			SetEnableChannels(_chYOffsetTextBoxList);

			// Setup Chart
			var settings = ChartSettings.Instance;

			// ChartArea
			chart.ChartAreas[0].AxisX.Minimum = settings.ChartXAxisMinDefault;
			chart.ChartAreas[0].AxisX.Maximum = settings.ChartXAxisMaxDefault;
			// The X and Y trackbars start with the same min and max as the chart axes, so pointer
			// positions and axis values line up at startup.
			xAxisMultiPointerTrackbar.Minimum = settings.ChartXAxisMinDefault; // Maximum Range is set when it loads channel setting file.
			xAxisMultiPointerTrackbar.Maximum = settings.ChartXAxisMaxDefault;
			chart.ChartAreas[0].AxisY.Minimum = settings.ChartYAxisMinDefault;
			chart.ChartAreas[0].AxisY.Maximum = settings.ChartYAxisMaxDefault;
			yAxisMultiPointerTrackbar.Minimum = settings.ChartYAxisMinDefault; // Maximum Range is set when it loads channel setting file.
			yAxisMultiPointerTrackbar.Maximum = settings.ChartYAxisMaxDefault;
			chart.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
			chart.ChartAreas[0].AxisX.MajorGrid.Interval = settings.ChartXAxisGridIntervalDefault;
			chart.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
			chart.ChartAreas[0].AxisY.MajorGrid.Interval = settings.ChartYAxisGridIntervalDefault;

			// Chart Waveoform Serieses
			foreach (var series in chart.Series)
			{
				series.BorderWidth = settings.ChartBorderWidthDefault;
			}

			// Offset Pointers
			for (int i = 0; i < offsetMultiPointerTrackbar.SubPointers.Count; i++)
			{
				// Hide unused pointers
				var visible = false;
				// The sub-pointers with index below NumChannels stay visible. For example, with 4
				// channels, pointers 0 to 3 are shown and the rest are hidden.
				if (i < ChannelSetting.NumChannels)
				{
					visible = true;
				}
				offsetMultiPointerTrackbar.SubPointers[i].Visible = visible;
			}

			// Setup Setting tables for the number of channels.
			parameterTabControl.SuspendLayout();
			// Layout is suspended on both containers while rows are rebuilt, then resumed after
			// the column widths are restored. This way the table is laid out once with its final
			// contents.
			settingTableLayoutPanel.SuspendLayout();
			// Clearing the controls removes any design-time placement. The header labels and
			// channel controls below are then added at explicit (column, row) cells.
			settingTableLayoutPanel.Controls.Clear();
			// The header row gets a fixed height of 22 pixels. Row 0 holds the seven column
			// titles, in columns 0 to 6.
			settingTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 22));
			settingTableLayoutPanel.Controls.Add(channelLabel, 0, 0);
			settingTableLayoutPanel.Controls.Add(chColorLabel, 1, 0);
			settingTableLayoutPanel.Controls.Add(chZoomLabel, 2, 0);
			settingTableLayoutPanel.Controls.Add(chSourceLabel, 3, 0);
			settingTableLayoutPanel.Controls.Add(chTypeLabel, 4, 0);
			settingTableLayoutPanel.Controls.Add(chCouplingLabel, 5, 0);
			settingTableLayoutPanel.Controls.Add(unitLabel, 6, 0);
			// Channel i goes into row i + 1 because row 0 is the header. Its seven controls follow
			// the same column order as the header labels.
			for (int i = 0; i < ChannelSetting.NumChannels; i++)
			{
				settingTableLayoutPanel.Controls.Add(_chEnableCheckBoxList[i], 0, i + 1);
				settingTableLayoutPanel.Controls.Add(_chColorLabelList[i], 1, i + 1);
				settingTableLayoutPanel.Controls.Add(_chYScalePanelList[i], 2, i + 1);
				settingTableLayoutPanel.Controls.Add(_chSourcePanelList[i], 3, i + 1);
				settingTableLayoutPanel.Controls.Add(_chTypeComboBoxList[i], 4, i + 1);
				settingTableLayoutPanel.Controls.Add(_chCouplingComboBoxList[i], 5, i + 1);
				settingTableLayoutPanel.Controls.Add(_chUnitPanelList[i], 6, i + 1);
				// Each channel row gets a fixed height of 47 pixels and is added in the same pass
				// as its controls, so there is one RowStyle per row.
				settingTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 47));
			}
			// RowCount is set only after all RowStyles are added. For 8 channels it becomes 9.
			settingTableLayoutPanel.RowCount = ChannelSetting.NumChannels + 1; // Plus 1 for the header row

			if (MtProxyUtil.IsRunningInMono()) // Double the size on Mono(Cent OS 7) in order to compensate the poor font rendering
			{
				// The Mono table grows by 48 pixels per channel. For example, 8 channels give a
				// height of 20 + 48 × 8 = 404.
				settingTableLayoutPanel.Size = new System.Drawing.Size(880, 20 + (48 * ChannelSetting.NumChannels)); // Fixed size for Mono to build up the table.
			}
			else // Other OS(Win 7, Win XP etc)
			{
				// The table grows by 32 pixels per channel here. For example, 8 channels give 17 +
				// 32 × 8 = 273, and 4 channels give 145.
				settingTableLayoutPanel.Size = new System.Drawing.Size(585, 17 + 32 * ChannelSetting.NumChannels);
			}

			// Determin the table size to fit for the number fo channels.
			if (ChannelSetting.NumChannels < 5)
			{
				// Offer 4-rows height
				if (MtProxyUtil.IsRunningInMono()) // Double the size on Mono(Cent OS 7) in order to compensate the poor font rendering
				{
					// With fewer than five channels, the tab control keeps a fixed height
					// regardless of the exact channel count.
					parameterTabControl.Size = new System.Drawing.Size(890, 320);
				}
				else // Other OS(Win 7, Win XP etc)
				{
					parameterTabControl.Size = new System.Drawing.Size(600, 208);
				}
			}
			else
			{
				if (MtProxyUtil.IsRunningInMono()) // Double the size on Mono(Cent OS 7) in order to compensate the poor font rendering
				{
					// With five or more channels, the Mono tab height is 60 + 48 × NumChannels.
					// For example, 8 channels give 444.
					parameterTabControl.Size = new System.Drawing.Size(890, 60 + 48 * ChannelSetting.NumChannels);
				}
				else // Other OS(Win 7, Win XP etc)
				{
					// With five or more channels, the height is 50 + 32 × NumChannels. For
					// example, 5 channels give 210 and 8 channels give 306.
					parameterTabControl.Size = new System.Drawing.Size(600, 50 + 32 * ChannelSetting.NumChannels);
				}
			}

			// Reload the column widths.
			if (ChartSettings.Instance.SettingTableWidth != 0)
			{
				// A saved width of 0 is treated as nothing saved, so the width set above is kept.
				settingTableLayoutPanel.Width = ChartSettings.Instance.SettingTableWidth;
			}
			if (ChartSettings.Instance.ChSourceWidth != 0)
			{
				// Column 3 holds the source panels. The offset is the saved width minus the
				// current width, truncated to int. For example, saved 180 and current 150 give an
				// offset of +30, while saved 120 gives -30.
				int offset = ChartSettings.Instance.ChSourceWidth - (int)settingTableLayoutPanel.ColumnStyles[3].Width;
				settingTableLayoutPanel.ColumnStyles[3].Width += offset;
				// All eight source combos and CSV buttons are adjusted by the same offset, not
				// just the first NumChannels. Combos widen or narrow, and buttons shift left or
				// right, so the buttons stay beside the resized combos.
				foreach (var cb in _chSourceComboBoxList) { cb.Width += offset; }
				foreach (var button in _chSourceCsvOpenButtonList) { button.Left += offset; }
			}

			// Resuming in the reverse order of suspending lets the table finish its layout before
			// the tab control that contains it.
			settingTableLayoutPanel.ResumeLayout();
			parameterTabControl.ResumeLayout();

			// UpdateChInfo runs last because it works from the lists filled above.
			UpdateChInfo();
		}

		/// <summary>
		/// The table and its seven header labels are given the same four mouse handlers. A press,
		/// drag and release can therefore start on a header label and continue over the table, and
		/// all of it reaches the same code.
		/// </summary>
		private void InitializeSettingTableColumnResize()
		{
			var controls = new Control[]
			{
				settingTableLayoutPanel,
				channelLabel,
				chColorLabel,
				chZoomLabel,
				chSourceLabel,
				chTypeLabel,
				chCouplingLabel,
				unitLabel,
			};

			// Each call adds another set of handlers with +=. Calling this method twice would make
			// every mouse event run each handler twice.
			foreach (var c in controls)
			{
				c.MouseDown += SettingTableColumn_MouseDown;
				c.MouseMove += SettingTableColumn_MouseMove;
				c.MouseUp += SettingTableColumn_MouseUp;
				c.MouseLeave += SettingTableColumn_MouseLeave;
			}
		}
	}
}
