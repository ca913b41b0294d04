/*
 * Defines the trigger enums and holds the single shared trigger configuration that Trigger reads
 * during its searches. Each property setter stores a new value and calls NotifyPropertyChanged
 * with the property name only when the value differs; PositionRatio is an auto-property and raises
 * no notification. SaveSettings writes the properties into the Trigger section of an ini file,
 * with enums as their names. RestoreSettings reads them back through the same setters and falls
 * back to First when Timing cannot be read.
 */
using System;
using Branoria.RapidScope.FpgaCom;
using Branoria.RapidScope.Settings;

namespace Branoria.RapidScope.Chart
{
    /// <summary>
    ///  トリガの条件タイミング
    /// </summary>
    public enum TriggerTiming
    {
        /// <summary>
        /// The value is compared directly with the search's crossing count, so First returns the
        /// first matching crossing.
        /// </summary>
        First = 0,
        Second = 1,
        Third = 2,
        Fourth = 3,
        Fifth = 4
    }

    /// <summary>
    /// 入力されるトリガの方向
    /// </summary>
    public enum TriggerType
    {
        /// <summary>
        ///いきなり落ちる
        /// </summary>
        Negative = -1,
        /// <summary>
        /// いきなりあがる
        /// </summary>
        Positive = 1
    }

    /// <summary>
    /// トリガモード
    /// </summary>
    public enum TriggerMode
    { 
        /// <summary>
        /// オート
        /// </summary>
        Auto,   
        /// <summary>
        /// ノーマル
        /// </summary>
        Normal, 
        /// <summary>
        /// シングル
        /// </summary>
        Single  
    }

    /// <summary>
    /// トリガのTypedDataの型を取得する
    /// </summary>
    public enum SourceType
    {
        /// <summary>
        /// Only BFLOAT16 and FLOAT32 select the float search in Trigger; every other value,
        /// including the DIGITAL ones, uses the integer search.
        /// </summary>
        INT8 = 0,
        UINT8 = 1,
        INT16 = 2, 
        UINT16 = 3, 
        INT32 = 4, 
        UINT32 = 5,
        BFLOAT16 = 6,
        FLOAT32 = 7,
        DIGITAL8 = 8,
        DIGITAL16 = 9,
        DIGITAL32 = 10
    };

    /// <summary>
    /// 設定変更可能なトリガ設定インターフェース
    /// </summary>
    public class TriggerSettings : SettingClass
    {
        // Singleton
        static TriggerSettings _singleInstance = new TriggerSettings();
        /// <summary>
        /// The static initializer creates the instance once, and the private constructor keeps
        /// other code from creating more.
        /// </summary>
        public static TriggerSettings Instance
        {
            get
            {
                return _singleInstance;
            }
        }

        #region member

        /// <summary>
        /// トリガのチャンネル番号
        /// </summary>
        protected TargetCh targetCh;

        /// <summary>
        /// トリガモード
        /// </summary>
        protected TriggerMode mode;

        /// <summary>
        /// トリガ立ち上がり、立ち下がり
        /// </summary>
        protected TriggerType type;

        /// <summary>
        /// トリガの条件タイミング
        /// </summary>
        protected TriggerTiming timing;

        /// <summary>
        /// トリガ波形開始位置
        /// </summary>
        protected int position;

        /// <summary>
        /// トリガ波形開始位置
        /// プロット座標系
        /// </summary>
        protected double positionPointerValue;

        /// <summary>
        /// トリガ立ち上がり、立ち下がり検出値
        /// </summary>
        protected int level;

        /// <summary>
        /// トリガ立ち上がり、立ち下がり検出値
        /// プロット座標系
        /// </summary>
        protected double levelPointerValue;

        #region property

        /// <summary>
        /// Get/Set チャンネル番号
        /// </summary>
        public TargetCh TargetCh
        {
            get
            {
                return this.targetCh;
            }
            set
            {
                // The equality check skips the notification when an unchanged value is set; the
                // other notifying setters follow the same pattern.
                if( this.targetCh != value )
                {
                    this.targetCh = value;
                    NotifyPropertyChanged( "TargetCh" );
                }
            }
        }

        public TriggerMode Mode
        {
            get
            {
                return this.mode;
            }
            set
            {
                if( this.mode != value )
                {
                    this.mode = value;
                    NotifyPropertyChanged("Mode");
                }
            }
        }

        public TriggerType Type
        {
            get
            {
                return this.type;
            }
            set
            {
                // Trigger reads this on every search; HitTest negates it for a negative unit ratio
                // without changing the stored value.
                if( this.type != value )
                {
                    this.type = value;
                    NotifyPropertyChanged("Type");
                }
            }
        }

        public TriggerTiming Timing
        {
            get 
            { 
                return this.timing; 
            }
            set
            {
                if( this.timing != value )
                {
                    this.timing = value;
                    NotifyPropertyChanged("Timing");
                }
            }
        }

        /// <summary>
        /// Get/Set 波形の開始位置
        /// </summary>
        public int Position
        {
            get
            {
                return this.position;
            }
            set
            {
                if( this.position != value )
                {
                    this.position = value;
                    NotifyPropertyChanged("Position");
                }
            }
        }

        /// <summary>
        /// Get/Set 波形の開始位置
        /// プロット座標系
        /// </summary>
        public double PositionPointerValue
        {
            get
            {
                return this.positionPointerValue;
            }
            set
            {
                if( this.positionPointerValue != value )
                {
                    this.positionPointerValue = value;
                    NotifyPropertyChanged("PositionPointerValue");
                }
            }
        }

        /// <summary>
        /// トリガ位置の調整に使うパラメータ
        /// 0 ～ 1 （右から数えた位置）
        /// </summary>
        public double PositionRatio
        {
            // Unlike the other properties, setting this raises no change notification; it is saved
            // and restored with the rest.
            get;
            set;
        }

        public int Level
        { 
            get
            {
                return this.level;
            }
            set
            {
                if( this.level != value )
                {
                    this.level = value;
                    NotifyPropertyChanged( "Level" );
                }
            }
        }

        public double LevelPointerValue
        {
            get
            {
                return this.levelPointerValue;
            }
            set
            {
                if( this.levelPointerValue != value )
                {
                    this.levelPointerValue = value;
                    NotifyPropertyChanged("LevelPointerValue");
                }
            }
        }
        #endregion
        #endregion


        /// <summary>
        /// コンストラクタ
        /// </summary>
        private TriggerSettings() : base()
        {

        }

        /// <summary>
        /// 設定値をiniに保存する
        /// </summary>
        /// <param name="settingFilePath"></param>
        public override void SaveSettings( string settingFilePath )
        {
            // The IniFile is disposed at the end of the using block; enums are written by name so
            // that RestoreSettings can parse them with Enum.Parse.
            using( IniFile ini = new IniFile( settingFilePath ) )
            {
                ini.SetValue( "Trigger", "TargetChannel", this.TargetCh.ToString() );
                ini.SetValue( "Trigger", "Mode", this.Mode.ToString() );
                ini.SetValue( "Trigger", "Type", this.Type.ToString() );
                ini.SetValue( "Trigger", "Timing", this.Timing.ToString() );
                ini.SetValue( "Trigger", "Position", this.Position );
                ini.SetValue( "Trigger", "PositionPointerValue", this.PositionPointerValue );
                ini.SetValue( "Trigger", "PositionRatio", this.PositionRatio );
                ini.SetValue( "Trigger", "Level", this.Level );
                ini.SetValue( "Trigger", "LevelPointerValue", this.LevelPointerValue );
            }
        }

        /// <summary>
        /// iniから設定値を復元する
        /// </summary>
        /// <param name="settingFilePath"></param>
        public override void RestoreSettings( string settingFilePath, bool fullRestore = true )
        {
            using( IniFile ini = new IniFile( settingFilePath ) )
            {
                // Enum.Parse throws on a value that does not parse for TargetChannel, Mode or
                // Type, which ends the restore with the earlier properties already set.
                this.TargetCh = (TargetCh)Enum.Parse( typeof( TargetCh ), ini.GetValueString( "Trigger", "TargetChannel" ) );
                this.Mode = (TriggerMode)Enum.Parse( typeof( TriggerMode ), ini.GetValueString( "Trigger", "Mode" ) );
                this.Type = (TriggerType)Enum.Parse( typeof( TriggerType ), ini.GetValueString( "Trigger", "Type" ) );
                // Only Timing has a fallback: any exception while reading or parsing it sets
                // First.
                try
                {
                    this.Timing = (TriggerTiming)Enum.Parse( typeof( TriggerTiming ), ini.GetValueString( "Trigger", "Timing" ) );
                }
                catch
                {
                    this.Timing = TriggerTiming.First;
                    //タイミング設定のない時はここ
                }
                // Values go through the property setters, so each restored change raises its
                // notification.
                this.Position = ini.GetValueInt( "Trigger", "Position" );
                this.PositionPointerValue = ini.GetValueDouble( "Trigger", "PositionPointerValue" );
                // PositionRatio is the only value read with an explicit default, 0.0.
                this.PositionRatio = ini.GetValueDouble( "Trigger", "PositionRatio", 0.0 );
                this.Level = ini.GetValueInt( "Trigger", "Level" );
                this.LevelPointerValue = ini.GetValueDouble( "Trigger", "LevelPointerValue" );
            }
        }
    }
}
