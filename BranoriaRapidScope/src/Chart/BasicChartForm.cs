/*
 * Buffers sampling data from the communication plugin for each channel and redraws the chart on
 * the form's thread once enough data has built up. The constructor restores channel and chart
 * settings from the user settings file and sizes every per-channel buffer from them. Initialize
 * must run afterwards to create the controls. OnSamplingDataReceived adds each sample to every
 * channel buffer under _lockChartObject, so all channels stay the same length.
 * DispatchDrawChartRequest then re-estimates the sampling cycle from channel 0, updates the FPGA
 * and chart parameters if the cycle changed, and invokes DrawChart when HasEnoughChartData allows
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Branoria.RapidScope.FpgaCom;
using Branoria.RapidScope.Plugin;
using Branoria.RapidScope.Settings;
using Branoria.UiComponents;
using ChartSettings = Branoria.RapidScope.ChartSettings;

namespace Branoria.RapidScope.Chart
{
    public partial class BasicChartForm : Form, IChartForm, IRapidScopeForm, IRapidScopePlugin, ILsiFormHandler, ILsiSettingsHandler, IDataCommunicationHandler
    {
        public event ChartStatusChangedEventHandler ChartStatusChanged;

        /// <summary>
        /// Starts true. While it is false, OnSamplingDataReceived returns at once, so incoming
        /// samples are dropped rather than buffered and no redraw is requested.
        /// </summary>
        private bool _isChartDrawing = true;

        /// <summary>
        /// Normal height, in pixels, of each per-channel info panel.
        /// </summary>
        private readonly int ChInfoPanelHeightNormal = 59;
        /// <summary>
        /// Large alternative height, in pixels, for the same per-channel info panels.
        /// </summary>
        private readonly int ChInfoPanelHeightLarge = 105;

        /// <summary>
        /// データ受信処理と描画処理で共用する領域のロック用オブジェクト
        /// </summary>
        private readonly object _lockChartObject = new object();

        /// <summary>
        /// 起動しているFpgaプラグインの制御用インスタンス
        /// </summary>
        private ILsiForm _lsiForm = null;

        /// <summary>
        /// Fpgaプラグインの各種設定用インスタンス
        /// </summary>
        private ILsiSettings _pluginSettings = null;

        /// <summary>
        /// 通信用インスタンス
        /// </summary>
        private IDataCommunication _dataCom = null;

        /// <summary>
        /// 受信したデータを書き込む領域
        /// </summary>
        private readonly ChartPoints[] _receivedChartData;

        /// <summary>
        /// データファイル読み込みで展開したデータを格納する領域
        /// </summary>
        private readonly List<ChartPoint>[] _chartDataFromFile;

        /// <summary>
        /// Drawチャート処理で使用するデータ領域
        /// </summary>
        private readonly List<ChartPoint>[] _drawData;

        /// <summary>
        /// チャートアベレージ設定時の計算後データを格納する領域
        /// </summary>
        private IList<ChartPoint>[] _averageDrawData;

        /// <summary>
        /// トリガー機能のインスタンス
        /// </summary>
        private readonly Trigger _triggerFunc = null;

        /// <summary>
        /// アベレージ機能で使用するバッファ
        /// </summary>
        private readonly List<List<Dictionary<uint, int>>> _averageBuf = new List<List<Dictionary<uint, int>>>();

        /// <summary>
        /// ChスイッチのCheckBoxのリスト(アクセス用)
        /// </summary>
        private List<CheckBox> _chEnableCheckBoxList = null;

        /// <summary>
        /// Ch名表示Labelのリスト(アクセス用)
        /// </summary>
        private List<Label> _chColorLabelList = null;

        /// <summary>
        /// Chで使用するYスケールボタン(Out)のリスト
        /// </summary>
        private List<Button> _chYZoomOutButtonList = null;

        /// <summary>
        /// Chで使用するYスケールボタン(In)のリスト
        /// </summary>
        private List<Button> _chYZoomInButtonList = null;

        /// <summary>
        /// ChにおけるソースComboBoxのリスト(アクセス用に保持)
        /// </summary>
        private List<ComboBox> _chSourceComboBoxList = null;

        /// <summary>
        /// ChソースComboBoxへのツールチップ
        /// </summary>
        private ToolTip _chSourceComboBoxToolTip = null;

        /// <summary>
        /// RomファイルOpen用ボタンのリスト(アクセス用に保持)
        /// </summary>
        private List<Button> _chSourceCsvOpenButtonList = null;

        /// <summary>
        /// ChソースComboBox用のPanelリスト(アクセス用に保持)
        /// </summary>
        private List<Panel> _chSourcePanelList = null;

        /// <summary>
        /// Chで使用するカップリングComboBoxのリスト(アクセス用)
        /// </summary>
        private List<ComboBox> _chCouplingComboBoxList = null;

        /// <summary>
        /// Chで使用するタイプComboBoxのリスト(アクセス用)
        /// </summary>
        private List<ComboBox> _chTypeComboBoxList = null;

        /// <summary>
        /// Chで使用する単位設定PanelのリストList
        /// </summary>
        private List<Panel> _chUnitPanelList = null;

        /// <summary>
        /// Chで使用する単位設定テキストボックスのリストList
        /// </summary>
        private List<TextBox> _chUnitRatioTextBoxList = null;

        /// <summary>
        /// Chで使用する単位名テキストボックスリスト
        /// </summary>
        private List<TextBox> _chUnitNameTextBoxList = null;

        /// <summary>
        /// Chで使用する情報表示領域parnelのリスト
        /// </summary>
        private List<Panel> _infoPanelList = null;

        /// <summary>
        /// Chごとの作りになっている情報panelのlist
        /// </summary>
        private List<Panel> _chInfoPanelList = null;

        /// <summary>
        /// チャンネル名表示LabelのList
        /// </summary>
        private List<Label> _chTitleLabelList = null;

        /// <summary>
        /// チャンネルごとの対象データ表示ラベルのList
        /// </summary>
        private List<Label> _chMappingLabelList = null;

        /// <summary>
        /// チャンネルごとの描画範囲情報表示ラベルのList
        /// </summary>
        private List<Label> _chYScaleLabelList = null;

        /// <summary>
        /// チャンネルごとの描画範囲情報表示パネルのList
        /// </summary>
        private List<Panel> _chYScalePanelList = null;

        /// <summary>
        /// チャンネルごとの描画Y単位表示ラベルのList
        /// </summary>
        private List<Label> _chYUnitLabelList = null;

        /// <summary>
        /// チャンネルごとのオフセットラインの制御数値表示ラベルのList
        /// </summary>
        private List<Label> _chYOffsetLabelList = null;

        /// <summary>
        /// チャンネルごとのオフセットラインの制御数値下の単位表示ラベルのList
        /// </summary>
        private List<Label> _chYOffsetUnitLabelList = null;

        /// <summary>
        /// チャンネルごとのy単位表示ラベルのList
        /// </summary>
        private List<Label> _chYOffsetTitleLabelList = null;

        /// <summary>
        /// チャンネルごとのオフセットのテキストボックスのList
        /// </summary>
        private List<TextBox> _chYOffsetTextBoxList = null;

        /// <summary>
        /// チャンネルごとの描画単位最小値表示ラベルのList
        /// </summary>
        private List<Label> _chMinLabelList = null;

        /// <summary>
        /// チャンネルごとの描画単位最大値表示ラベルのList
        /// </summary>
        private List<Label> _chMaxLabelList = null;

        /// <summary>
        /// チャンネルごとの単位周波数表示ラベルのList
        /// </summary>
        private List<Label> _chFreqLabelList = null;

        /// <summary>
        /// チャートDrawで使用中のデータのサイズ
        /// </summary>
        private int _chartDataBufIndex = 0;

        /// <summary>
        /// チャート初期化フラグ
        /// </summary>
        private bool _isChartInitialized = false;

        /// <summary>
        /// 包絡線が開始されているか
        /// </summary>
        private bool _envelopeStarted = false;

        /// <summary>
        /// 包絡線の常時データ数
        /// </summary>
        private int _numEnvelope = 0;

        /// <summary>
        /// 包絡線で現在使用中のbitmapのインデックス
        /// </summary>
        private int _envelopeIndex = 0;

        /// <summary>
        /// 包絡線で使用している描画使用と同じbitmap
        /// </summary>
        private readonly List<Bitmap> _envelopeBitmapList = new List<Bitmap>();

        /// <summary>
        /// Chartで描画するグラフの土台に使用するbasebitmap
        /// </summary>
        private Bitmap _chartBaseBitmap = null;

        /// <summary>
        /// Chartデータ取得時時刻
        /// </summary>
        private double _dataReceiveTime = 0.0;

        /// <summary>
        /// Chart描画時刻
        /// </summary>
        private double _drawChartTime = 0.0;

        /// <summary>
        /// Chart統計計算された時刻
        /// </summary>
        private double _chartStatisticsUpdatedTime = 0.0;

        /// <summary>
        /// 収集開始を判断に使用する条件判定フラグ
        /// </summary>
        private bool _triggerHit = false;

        /// <summary>
        /// sourceType毎の対応サイズ
        /// </summary>
        private Dictionary<SourceType, uint> _sourceTypeSizeTable = null;

        /// <summary>
        /// ロールモードのチャートの塗りつぶし
        /// </summary>
        private bool _rollModeChartFilled = false;

        /// <summary>
        /// サンプリングクロック変化を反映する閾値
        /// </summary>
        private uint _samplingCycleChangeThreshold = 100u;

        /// <summary>
        /// Width, in pixels, of the band at a column edge where a mouse press starts a column
        /// resize in the setting table.
        /// </summary>
        private const int SettingColumnResizeMargin = 6;
        /// <summary>
        /// A dragged setting column is not meant to shrink below this width in pixels.
        /// </summary>
        private const int SettingColumnMinimumWidth = 145;
        /// <summary>
        /// Zero-based index, so the fourth column of the setting table is the one that can be
        /// resized.
        /// </summary>
        private const int SettingResizableColumnIndex = 3;

        /// <summary>
        /// Mouse X position recorded when a column drag begins; the new width is derived from the
        /// distance moved since this point.
        /// </summary>
        private int _settingColumnDragStartX = 0;
        /// <summary>
        /// Width of the resized column at drag start, kept so the drag offset applies to the
        /// starting width rather than compounding on each move.
        /// </summary>
        private int _settingColumnDragStartWidth = 0;
        /// <summary>
        /// Width of the whole setting table at drag start, so the table can grow or shrink together
        /// with the column.
        /// </summary>
        private int _settingTableDragStartWidth = 0;

        /// <summary>
        /// Holds -1 when no column drag is in progress; otherwise it holds the index of the column
        /// being resized.
        /// </summary>
        private int _resizingSettingColumn = -1;

        /// <summary>
        /// Finds "0x" followed by one or more hex digits anywhere in a string, with the digits in
        /// group 1; there are no anchors, so it also matches inside longer text.
        /// </summary>
        private readonly Regex _hexRegex = new Regex("0x([a-fA-F0-9]+)");

        /// <summary>
        /// Control that received the mouse press that started the current column drag.
        /// </summary>
        private Control _settingColumnDragSource = null;

        /// <summary>
        /// Previous Y position during a drag, kept so each move can be handled as a delta from the
        /// last one.
        /// </summary>
        private double _yPreviousDragPoint;

        /// <summary>
        /// Starts true so the first chart paint can be treated differently from later paints.
        /// </summary>
        private bool firstChartPaint = true;

        /// <summary>
        /// From here on the fields are the form's controls. Each per-channel control is declared as
        /// eight numbered fields, suffixed 1 through 8.
        /// </summary>
        private IContainer components;
        private Button chSourceCsvOpenButton1;
        private Button chSourceCsvOpenButton2;
        private Button chSourceCsvOpenButton3;
        private Button chSourceCsvOpenButton4;
        private Button chSourceCsvOpenButton5;
        private Button chSourceCsvOpenButton6;
        private Button chSourceCsvOpenButton7;
        private Button chSourceCsvOpenButton8;
        private Button chYZoomInButton1;
        private Button chYZoomInButton2;
        private Button chYZoomInButton3;
        private Button chYZoomInButton4;
        private Button chYZoomInButton5;
        private Button chYZoomInButton6;
        private Button chYZoomInButton7;
        private Button chYZoomInButton8;
        private Button chYZoomOutButton1;
        private Button chYZoomOutButton2;
        private Button chYZoomOutButton3;
        private Button chYZoomOutButton4;
        private Button chYZoomOutButton5;
        private Button chYZoomOutButton6;
        private Button chYZoomOutButton7;
        private Button chYZoomOutButton8;
        private Button runButton;
        private Button xZoomInButton;
        private Button xZoomOutButton;
        private CheckBox chEnableCheckBox1;
        private CheckBox chEnableCheckBox2;
        private CheckBox chEnableCheckBox3;
        private CheckBox chEnableCheckBox4;
        private CheckBox chEnableCheckBox5;
        private CheckBox chEnableCheckBox6;
        private CheckBox chEnableCheckBox7;
        private CheckBox chEnableCheckBox8;
        private CheckBox otherOptionShowStatisticsCheckBox;
        private ColorDialog colorDialog;
        private ComboBox chCouplingComboBox1;
        private ComboBox chCouplingComboBox2;
        private ComboBox chCouplingComboBox3;
        private ComboBox chCouplingComboBox4;
        private ComboBox chCouplingComboBox5;
        private ComboBox chCouplingComboBox6;
        private ComboBox chCouplingComboBox7;
        private ComboBox chCouplingComboBox8;
        private ComboBox chSourceComboBox1;
        private ComboBox chSourceComboBox2;
        private ComboBox chSourceComboBox3;
        private ComboBox chSourceComboBox4;
        private ComboBox chSourceComboBox5;
        private ComboBox chSourceComboBox6;
        private ComboBox chSourceComboBox7;
        private ComboBox chSourceComboBox8;
        private ComboBox chTypeComboBox1;
        private ComboBox chTypeComboBox2;
        private ComboBox chTypeComboBox3;
        private ComboBox chTypeComboBox4;
        private ComboBox chTypeComboBox5;
        private ComboBox chTypeComboBox6;
        private ComboBox chTypeComboBox7;
        private ComboBox chTypeComboBox8;
        private ComboBox otherOptionAverageComboBox;
        private ComboBox otherOptionCursorComboBox;
        private ComboBox otherOptionEnvelopeComboBox;
        private ComboBox triggerChannelComboBox;
        private ComboBox triggerModeComboBox;
        private ComboBox triggerTypeComboBox;
        /// <summary>
        /// Fully qualified because, inside the namespace Branoria.RapidScope.Chart, the bare name
        /// Chart would resolve to that namespace instead of the charting control type.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chart;
        private FlowLayoutPanel chartInfoFlowLayoutPanel;
        private Label channelLabel;
        private Label chColorLabel;
        private Label chColorLabel1;
        private Label chColorLabel2;
        private Label chColorLabel3;
        private Label chColorLabel4;
        private Label chColorLabel5;
        private Label chColorLabel6;
        private Label chColorLabel7;
        private Label chColorLabel8;
        private Label chCouplingLabel;
        private Label chFreqLabel1;
        private Label chFreqLabel2;
        private Label chFreqLabel3;
        private Label chFreqLabel4;
        private Label chFreqLabel5;
        private Label chFreqLabel6;
        private Label chFreqLabel7;
        private Label chFreqLabel8;
        private Label chMappingLabel1;
        private Label chMappingLabel2;
        private Label chMappingLabel3;
        private Label chMappingLabel4;
        private Label chMappingLabel5;
        private Label chMappingLabel6;
        private Label chMappingLabel7;
        private Label chMappingLabel8;
        private Label chMaxLabel1;
        private Label chMaxLabel2;
        private Label chMaxLabel3;
        private Label chMaxLabel4;
        private Label chMaxLabel5;
        private Label chMaxLabel6;
        private Label chMaxLabel7;
        private Label chMaxLabel8;
        private Label chMinLabel1;
        private Label chMinLabel2;
        private Label chMinLabel3;
        private Label chMinLabel4;
        private Label chMinLabel5;
        private Label chMinLabel6;
        private Label chMinLabel7;
        private Label chMinLabel8;
        private Label chSourceLabel;
        private Label chTitleLabel1;
        private Label chTitleLabel2;
        private Label chTitleLabel3;
        private Label chTitleLabel4;
        private Label chTitleLabel5;
        private Label chTitleLabel6;
        private Label chTitleLabel7;
        private Label chTitleLabel8;
        private Label chTypeLabel;
        private Label chYOffsetLabel1;
        private Label chYOffsetLabel2;
        private Label chYOffsetLabel3;
        private Label chYOffsetLabel4;
        private Label chYOffsetLabel5;
        private Label chYOffsetLabel6;
        private Label chYOffsetLabel7;
        private Label chYOffsetLabel8;
        private Label chYOffsetUnitLabel1;
        private Label chYOffsetUnitLabel2;
        private Label chYOffsetUnitLabel3;
        private Label chYOffsetUnitLabel4;
        private Label chYOffsetUnitLabel5;
        private Label chYOffsetUnitLabel6;
        private Label chYOffsetUnitLabel7;
        private Label chYOffsetUnitLabel8;
        private Label chYScaleLabel1;
        private Label chYScaleLabel2;
        private Label chYScaleLabel3;
        private Label chYScaleLabel4;
        private Label chYScaleLabel5;
        private Label chYScaleLabel6;
        private Label chYScaleLabel7;
        private Label chYScaleLabel8;
        private Label chYUnitLabel1;
        private Label chYUnitLabel2;
        private Label chYUnitLabel3;
        private Label chYUnitLabel4;
        private Label chYUnitLabel5;
        private Label chYUnitLabel6;
        private Label chYUnitLabel7;
        private Label chYUnitLabel8;
        private Label chZoomLabel;
        private Label cursorFreqLabel;
        private Label cursorInfoLabel;
        private Label cursorX1Label;
        private Label cursorX2Label;
        private Label cursorXDiffLabel;
        private Label cursorY1Label;
        private Label cursorY2Label;
        private Label cursorYDiffLabel;
        private Label yOffsetTitleLabel;
        private Label chYOffsetTitleLabel1;
        private Label chYOffsetTitleLabel2;
        private Label chYOffsetTitleLabel3;
        private Label chYOffsetTitleLabel4;
        private Label chYOffsetTitleLabel5;
        private Label chYOffsetTitleLabel6;
        private Label chYOffsetTitleLabel7;
        private Label chYOffsetTitleLabel8;
        private Label otherOptionAverageLabel;
        private Label otherOptionCursorLabel;
        private Label otherOptionEnvelopeLabel;
        private Label otherOptionLabel;
        private Label otherOptionTimeBaseZoomLabel;
        private Label samplingRateLabel;
        private Label samplingRateUnitLabel;
        private Label scaleXLabel;
        private Label timebaseInfoTitleLabel;
        private Label triggerInfoLabel;
        private Label triggerLabel;
        private Label triggerLevelLabel;
        private Label triggerModeLabel;
        private Label triggerOptionTitleLabel;
        private Label triggerTypeLabel;
        private Label unitLabel;
        private Label xScaleUnitLabel;
        private Panel chartPanel;
        private Panel chartSettingPanel;
        private Panel chInfoPanel1;
        private Panel chInfoPanel2;
        private Panel chInfoPanel3;
        private Panel chInfoPanel4;
        private Panel chInfoPanel5;
        private Panel chInfoPanel6;
        private Panel chInfoPanel7;
        private Panel chInfoPanel8;
        private Panel chSourcePanel1;
        private Panel chSourcePanel2;
        private Panel chSourcePanel3;
        private Panel chSourcePanel4;
        private Panel chSourcePanel5;
        private Panel chSourcePanel6;
        private Panel chSourcePanel7;
        private Panel chSourcePanel8;
        private Panel chUnitPanel1;
        private Panel chUnitPanel2;
        private Panel chUnitPanel3;
        private Panel chUnitPanel4;
        private Panel chUnitPanel5;
        private Panel chUnitPanel6;
        private Panel chUnitPanel7;
        private Panel chUnitPanel8;
        private Panel cursorInfoPanel;
        private Panel runButtonPanel;
        private Panel timeInfoPanel;
        private Panel triggerInfoPanel;
        private Panel yScalePanel1;
        private Panel yScalePanel2;
        private Panel yScalePanel3;
        private Panel yScalePanel4;
        private Panel yScalePanel5;
        private Panel yScalePanel6;
        private Panel yScalePanel7;
        private Panel yScalePanel8;
        private SplitContainer chartSplitContainer;
        private TabControl parameterTabControl;
        private TableLayoutPanel settingTableLayoutPanel;
        private TabPage channelSettingTabPage;
        private TabPage offsetSettingTabPage;
        private TabPage otherSettingTabPage;
        private TabPage triggerSettingTabPage;
        private TextBox chUnitNameTextBox1;
        private TextBox chUnitNameTextBox2;
        private TextBox chUnitNameTextBox3;
        private TextBox chUnitNameTextBox4;
        private TextBox chUnitNameTextBox5;
        private TextBox chUnitNameTextBox6;
        private TextBox chUnitNameTextBox7;
        private TextBox chUnitNameTextBox8;
        private TextBox chUnitRatioTextBox1;
        private TextBox chUnitRatioTextBox2;
        private TextBox chUnitRatioTextBox3;
        private TextBox chUnitRatioTextBox4;
        private TextBox chUnitRatioTextBox5;
        private TextBox chUnitRatioTextBox6;
        private TextBox chUnitRatioTextBox7;
        private TextBox chUnitRatioTextBox8;
        private TextBox chYOffsetTextBox1;
        private TextBox chYOffsetTextBox2;
        private TextBox chYOffsetTextBox3;
        private TextBox chYOffsetTextBox4;
        private TextBox chYOffsetTextBox5;
        private TextBox chYOffsetTextBox6;
        private TextBox chYOffsetTextBox7;
        private TextBox chYOffsetTextBox8;
        private Branoria.UiComponents.MultiPointerTrackbar offsetMultiPointerTrackbar;
        private Branoria.UiComponents.MultiPointerTrackbar xAxisMultiPointerTrackbar;
        private Branoria.UiComponents.MultiPointerTrackbar yAxisMultiPointerTrackbar;
        private Branoria.UiComponents.Pointer cursorX1;
        private Branoria.UiComponents.Pointer cursorX2;
        private Branoria.UiComponents.Pointer cursorY1;
        private Branoria.UiComponents.Pointer cursorY2;
        private Branoria.UiComponents.Pointer pointer1;
        private Branoria.UiComponents.Pointer pointer2;
        private Branoria.UiComponents.Pointer pointer3;
        private Branoria.UiComponents.Pointer pointer4;
        private Branoria.UiComponents.Pointer pointer5;
        private Branoria.UiComponents.Pointer pointer6;
        private Branoria.UiComponents.Pointer pointer7;
        private Branoria.UiComponents.Pointer pointer8;
        private ComboBox triggerTimingComboBox;
        private Label triggerTimingLabel;
        private ComboBox otherOptionRollModeComboBox;
        private Label otherOptionRollModeLabel;

        /// <summary>
        /// Controls are not created here. Only settings and buffers are prepared, and Initialize
        /// must be called before the form is used.
        /// </summary>
        public BasicChartForm()
        {
            // Channel and chart settings are restored first because the buffer count and
            // capacities below are read from them.
            ChannelSettings.Instance.RestoreSettings(SettingClass.SettingFilePathUser, true);
            ChartSettings.Instance.RestoreSettings(SettingClass.SettingFilePathUser, true);
            // Every per-channel array is sized by ChannelSetting.NumChannels, so channel index i
            // addresses the same channel in all of them.
            _receivedChartData = new ChartPoints[ChannelSetting.NumChannels];
            _chartDataFromFile = new List<ChartPoint>[ChannelSetting.NumChannels];
            _drawData = new List<ChartPoint>[ChannelSetting.NumChannels];
            _averageDrawData = new List<ChartPoint>[ChannelSetting.NumChannels];

            //各チャンネル受信バッファを作成
            for (int i = 0; i < ChannelSetting.NumChannels; i++)
            {
                // Each receive buffer is given ChartMaxDataSize plus 1000, for example 11000 for a
                // maximum of 10000. The trim in OnSamplingDataReceived only starts once a buffer
                // reaches ChartMaxDataSize, so this leaves room above that limit.
                _receivedChartData[i] = new ChartPoints(ChartSettings.Instance.ChartMaxDataSize + 1000);

                _drawData[i] = new List<ChartPoint>();
                _averageDrawData[i] = new List<ChartPoint>();

                // One averaging list per channel is added in the same loop, keeping _averageBuf
                // indexed by channel like the arrays above.
                _averageBuf.Add(new List<Dictionary<uint, int>>());

                _chartDataFromFile[i] = new List<ChartPoint>();
            }
            // The trigger helper is created last and is fixed for the life of the form, since the
            // field is readonly.
            _triggerFunc = new Trigger();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Initialize()
        {
            // InitializeComponent creates the controls, so it has to come first. InitializeUi and
            // the column-resize setup then work on those controls.
            InitializeComponent();
            InitializeUi();
            InitializeSettingTableColumnResize();
        }

        /// <summary>
        /// LSI画面から各設定を可変とする場合受け渡す
        /// </summary>
        /// <param name="lsiForm">LSI画面</param>
        public void SetLsiForm(ILsiForm lsiForm)
        {
            // The LSI screen is only stored here and can be replaced at any time by a later call.
            this._lsiForm = lsiForm;
        }

        /// <summary>
        /// Lsi画面から各設定を可変とする場合に参照を受け渡す
        /// </summary>
        /// <returns></returns>
        public ILsiForm GetLsiForm()
        {
            return this._lsiForm;
        }

        /// <summary>
        /// Lsi画面から各種設定を行う場合に参照を受け渡す
        /// </summary>
        /// <param name="lsiSettings">LSI設定</param>
        public void SetLsiSettings(ILsiSettings lsiSettings)
        {
            // SetMapFile calls into this reference without a null check, so SetLsiSettings has to
            // be called before any map file change is forwarded.
            this._pluginSettings = lsiSettings;
        }

        /// <summary>
        /// LSI画面から各種設定を行う場合に参照を受け渡す
        /// </summary>
        /// <returns></returns>
        public ILsiSettings GetLsiSettings()
        {
            return this._pluginSettings;
        }

        /// <summary>
        /// 通信プラグインとのデータ送受信作業を行う場合に通信オブジェクトの参照を渡す
        /// </summary>
        /// <param name="dataCom">通信オブジェクト</param>
        public void SetDataCom(IDataCommunication dataCom)
        {
            // The communication object is only stored; data itself arrives through the
            // OnSamplingDataReceived callback.
            this._dataCom = dataCom;
        }

        /// <summary>
        /// チャンネル数を取得する
        /// </summary>
        /// <returns>チャンネル数</returns>
        public int GetNumChannels()
        {
            // Same static count that sized every per-channel buffer in the constructor.
            return ChannelSetting.NumChannels;
        }

        /// <summary>
        /// カーネルロード完了時に呼ばれる
        /// </summary>
        public void OnComInitComplete()
        {
            // The chart base bitmap is built only after communication initialisation completes,
            // not in the constructor or Initialize.
            CreateChartBaseBitmap();
        }

        /// <summary>
        /// 十分にチャートデータが溜まった事をチェックするメソッド
        /// このメソッドをコールするタイミングではlockを行わないので、一致していなくても良い
        /// </summary>
        /// <returns>チャートデータが十分かどうか</returns>
        private bool HasEnoughChartData()
        {
            // In roll mode, when the roll threshold is shorter than the draw interval, a redraw is
            // due once RollModeIntervalMs has passed since the last draw, whatever the buffer
            // size. For example, with an interval of 50 ms, a last draw at 1000 ms and now 1060
            // ms, 50 < 60 returns true.
            if (ChartSettings.Instance.RollMode != RollMode.Off
                && ChartSettings.Instance.RollModeThresholdMs < ChartSettings.Instance.GetChartDrawInterval())
            {
                // Time of day in milliseconds, the same scale used to record _drawChartTime and
                // _dataReceiveTime.
                double now = DateTime.Now.TimeOfDay.TotalMilliseconds;
                if (ChartSettings.Instance.RollModeIntervalMs < now - _drawChartTime)
                {
                    return true;
                }
            }

            // Any one enabled channel with enough points is enough. Disabled channels are never
            // checked, so they never trigger a redraw.
            for (int i = 0; i < ChannelSetting.NumChannels; i++)
            {
                if (ChannelSettings.Instance[i].Enabled)
                {
                    // With a trigger channel set, the count must strictly exceed
                    // ChartDesirableDataSize. The counts include the null placeholders that other
                    // channels' samples add.
                    if (TriggerSettings.Instance.TargetCh != TargetCh.Off
                        && ChartSettings.Instance.ChartDesirableDataSize < _receivedChartData[i].Count)
                    {
                        return true;
                    }
                    else if (TriggerSettings.Instance.TargetCh == TargetCh.Off
                        && ChartSettings.Instance.GetChartXLen() <= _receivedChartData[i].Count)
                    {
                        return true;
                    }
                }
            }
            // Reached when no enabled channel has enough points, including when every channel is
            // disabled.
            return false;
        }

        /// <summary>
        /// サンプリングデータ受信時のコールバック
        /// </summary>
        /// <param name="samplingDataList">受信したデータリスト</param>
        /// <param name="receivedTime">Nbd受信完了時刻</param>
        public void OnSamplingDataReceived(List<SamplingData> samplingDataList, ref double receivedTime)
        {
            // Samples that arrive while drawing is off are neither buffered nor trigger a redraw
            // request.
            if (!_isChartDrawing)
            {
                return;
            }

            //データを受信した時点の画面更新時刻を保存しておく
            double now = DateTime.Now.TimeOfDay.TotalMilliseconds;
            // Records the local time of day when this batch arrived. The lines below do not use
            // it.
            _dataReceiveTime = now;

            // Delay between the receive-complete time passed in and now, both as time-of-day
            // milliseconds. For example, 36000012.5 minus 36000000.0 gives 12.5 ms. It is
            // forwarded to DrawChart.
            double delay = DateTime.Now.TimeOfDay.TotalMilliseconds - receivedTime;

            var clockCountPerNbdData = FpgaSettings.Instance.ClockCountPerNbdData;
            // All buffer writes happen under this lock, so a reader holding the same lock sees
            // every channel at the same length.
            lock (_lockChartObject)
            {
                //データ受信バッファへのサンプリングデータ格納処理
                ChartSettings chartSettings = ChartSettings.Instance;
                foreach (var data in samplingDataList)//個々のチャンネルのデータが入る
                {
                    // Samples whose channel number is not in ChIndexTable are skipped without
                    // error.
                    if (ChannelSetting.ChIndexTable.ContainsKey((byte)data.Ch))//対象チャンネルが存在するか
                    {
                        int chIndex = ChannelSetting.ChIndexTable[(byte)data.Ch];
                        // Guards against an index from the table that lies beyond the buffer
                        // array.
                        if (_receivedChartData.Count() > chIndex)
                        {
                            // When the sample's own channel reaches ChartMaxDataSize, the head of
                            // every channel buffer is trimmed by GetChartXLen, not just this one,
                            // so all buffers keep the same length and index alignment.
                            if (chartSettings.ChartMaxDataSize <= _receivedChartData[chIndex].Count)
                            {
                                foreach (var chartData in _receivedChartData)
                                {
                                    //今回のグラフで使用しない古いデータを削除する
                                    chartData.RemoveHead((int)ChartSettings.Instance.GetChartXLen());
                                }
                            }

                            // Each sample is appended to every channel. Its own channel gets the
                            // value, and the others get a null at the same time, so index n in any
                            // buffer refers to the same sample and every count grows by one per
                            // sample.
                            for (int i = 0; i < ChannelSetting.NumChannels; i++)
                            {
                                ChannelSetting chSetting = ChannelSettings.Instance[i];
                                if (i == chIndex)
                                {
                                    // Stores both the raw value cast to int and the value
                                    // converted by SourceDataToOriginalType according to the
                                    // channel's configured type.
                                    _receivedChartData[i].Add(data.Time, (int)data.Data, SourceDataToOriginalType(data.Data, chSetting.Type));
                                }
                                else
                                {
                                    // Null placeholder carrying the same timestamp. Counts used by
                                    // HasEnoughChartData include these placeholders.
                                    _receivedChartData[i].Add(data.Time, (int?)null);
                                }
                            }
                        }
                    }
                }
            }
            // Called outside the lock, and even when no sample in the batch matched a known
            // channel.
            DispatchDrawChartRequest(receivedTime, delay);
        }

        /// <summary>
        /// 特殊データ受信時のコールバック
        /// </summary>
        /// <param name="responseData">受信したデータ</param>
        /// <param name="receivedTime">Nbd受信完了時刻</param>
        public void OnSpecialApiResponseReceived(ref ResponseData responseData, ref double receivedTime)
        {
            //何もしない
        }

        /// <summary>
        /// 各種データ受信が完了したタイミングで、まだ反映されていないサンプリングクロックの
        /// 変化を判定し、反映した上でチャート描画リクエスト
        /// を行うためのdelegateを呼び出す
        /// </summary>
        /// <param name="receivedTime"></param>
        /// <param name="receivedTimeDiff"></param>
        private void DispatchDrawChartRequest(double receivedTime, double receivedTimeDiff)
        {
            //受信したデータ個別からサイクルクロックを求める
            uint calcCycle = CalcDataCycle(_receivedChartData[0]);

            //現在反映済みのサンプリングクロック数との差
            int diffClockCount = (int)(FpgaSettings.Instance.ClockCountPerNbdData - calcCycle);

            //前回反映したサンプリングクロックからある程度差が見られた場合しか更新しない
            if (_samplingCycleChangeThreshold < (uint)Math.Abs(diffClockCount))
            {
                //サンプリングサイクルを反映し、変更された場合は画面の反映を行う
                if (FpgaSettings.Instance.RefleshParameters(calcCycle))
                {
                    // Reached only when the cycle estimated from channel 0 differs from the
                    // current clock count by more than the threshold and RefleshParameters reports
                    // a change. The threshold then becomes 10% of the new count, for example 5000
                    // clocks gives 500, replacing the initial 100.
                    _samplingCycleChangeThreshold = (uint)(FpgaSettings.Instance.ClockCountPerNbdData * 0.1);
                    // Chart parameters are refreshed right after the FPGA clock count changes and
                    // before the X scale is redrawn from them.
                    ChartSettings.Instance.RefleshParameters();
                    // This method runs on the data-receiving thread, so the X scale is redrawn
                    // through Invoke on the form's thread. Invoke blocks until that finishes.
                    Invoke(new Action(() =>
                    {
                        RefleshXScale();
                    }));
                }
            }

            //データ受領に対して、新規にReceivedChartDataから参照開始位置～末端までの数が
            //予定した数を超えた場合に再描画する
            if (HasEnoughChartData()
                && !this.Disposing && !this.IsDisposed)
            {
                // Invoke is synchronous, so the receiving thread waits until DrawChart returns. If
                // the form closes after the disposal check, Invoke throws one of the two
                // exceptions caught below, and that batch is simply not drawn.
                try
                {
                    //非同期（フォームを作成したスレッドで）でチャートを反映する
                    //引数
                    List<object> args = new List<object>();
                    //受信データ
                    args.Add(_receivedChartData);
                    // Arguments are positional and must follow DrawChartDelegate's parameter
                    // order. The first one is the buffer array itself, not a copy, so DrawChart
                    // reads the live buffers.
                    args.Add(true);
                    args.Add(receivedTime);
                    // The delay computed in OnSamplingDataReceived is passed last, after the
                    // receive time.
                    args.Add(receivedTimeDiff);
                    //Invokeの準備
                    this.Invoke(new DrawChartDelegate(DrawChart), args.ToArray());
                }
                catch (ObjectDisposedException)
                {
                    //何もしない
                }
                catch (InvalidOperationException)
                {
                    //何もしない
                }
            }
        }

        /// <summary>
        /// 単発データ受信時のコールバック
        /// </summary>
        /// <param name="responseData">受信したデータ</param>
        /// <param name="receivedTime">Nbd受信完了時刻</param>
        public void OnSingleApiResponseReceived(ref ResponseData responseData, ref double receivedTime)
        {
            //何もしない
        }

        /// <summary>
        /// pluginsettingからmapファイル名が変更された場合の処理
        /// </summary>
        /// <param name="mapFilePath">mapファイルへのパス</param>
        public void SetMapFile(string mapFilePath)
        {
            // Forwards the new path to the plugin settings first, so that ReloadChSource rebuilds
            // the channel sources from the updated map.
            _pluginSettings.SetMapFile(mapFilePath);
            ReloadChSource();
        }

        /// <summary>
        /// Part of the handler interface; sensor setting files are ignored by this form.
        /// </summary>
        public void SetSensorSettingFile(string sensorSettingFilePath)
        {
            //何もしない
        }
    }
}
