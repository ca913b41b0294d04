/*
 * Holds the FPGA link settings as one shared instance, loads and saves them as INI sections, and
 * derives timing values from them. The numeric and flag setters raise a change notification when
 * the incoming value differs from the stored one. RestoreSettings reads the "Fpga" and
 * "DebugInterface" sections and then calls the parameterless RefleshParameters. That call may
 * override SamplingCycle from the debug-interface clock speed, turns SamplingCycle into a clock
 * count per ND/B output, and passes it to the overload that fills the read-only timing fields. The
 * file also declares channel and register enums.
 */
using Branoria.RapidScope.Settings;

namespace Branoria.RapidScope.FpgaCom {
    public class FpgaSettings : SettingClass {
        /// <summary>
        /// Created once when the type is initialized, and every caller shares it, so a restore or
        /// property change made through it is visible to all users of Instance.
        /// </summary>
        private static FpgaSettings _singleInstance = new FpgaSettings();
        public static FpgaSettings Instance {
            get { return _singleInstance; }
        }

        /// <summary>
        /// Clock frequency used as the divisor in every derived time; RestoreSettings loads it from
        /// the "ClockSpeed" key of the "Fpga" section.
        /// </summary>
        protected uint _fpgaClock;
        protected uint _clockCountPerNbdData;
        protected ushort _waitTimeMs;
        protected ushort _samplingCycle;
        protected byte _numPacketReceive;
        protected uint _numPurge;

        protected uint _spiMode;
        protected uint _spiClockDiv;
        protected uint _spiWait;
        protected bool _ignoreSpiDataReady;

        /// <summary>
        /// Derived fields, written only by RefleshParameters(uint) and exposed read-only; they stay
        /// 0 until the first accepted refresh.
        /// </summary>
        protected double _secondsPerNbdData;
        protected double _msPerNbdData;
        protected double _secondsPerClock;
        protected double _nbdSamplingRate;

        protected uint _nbdMode;

        protected string _deviceDescription;
        protected string _deviceVid;
        protected string _devicePid;

        /// <summary>
        /// Bounds enforced by the NumPacketReceive setter.
        /// </summary>
        public static readonly byte NumPacketReceiveMin = 1;
        public static readonly byte NumPacketReceiveMax = 4;

        public ushort WaitTimeMs {
            get {
                return this._waitTimeMs;
            }
            set {
                if( _waitTimeMs != value ) {
                    _waitTimeMs = value;
                    NotifyPropertyChanged( nameof( WaitTimeMs ) );
                }
            }
        }

        public ushort SamplingCycle {
            get {
                return _samplingCycle;
            }
            set {
                if( _samplingCycle != value ) {
                    _samplingCycle = value;
                    NotifyPropertyChanged( nameof( SamplingCycle ) );
                }
            }
        }

        public byte NumPacketReceive {
            get {
                return _numPacketReceive;
            }
            set {
                // The change test uses the raw value before clamping, so with 4 stored, setting 9
                // clamps back to 4 and still raises the notification. Out-of-range input is never
                // rejected, only pulled to 1 or 4.
                if( _numPacketReceive != value ) {
                    if( value < NumPacketReceiveMin ) {
                        _numPacketReceive = NumPacketReceiveMin;

                    } else if( NumPacketReceiveMax < value ) {
                        _numPacketReceive = NumPacketReceiveMax;

                    } else {
                        _numPacketReceive = value;
                    }

                    NotifyPropertyChanged( nameof( NumPacketReceive ) );
                }
            }
        }

        /// <summary>
        /// Upper bound on the clock count per ND/B output, and RefleshParameters(uint) refuses
        /// larger counts. With the formula in RefleshParameters(), SamplingCycle 1160 gives 299952
        /// and is accepted, while 1161 gives 300210 and is refused.
        /// </summary>
        public readonly int MaxSamplingDataCycle = 300000;

        public uint NumPurge {
            get {
                return _numPurge;
            }
            set {
                if( _numPurge != value ) {
                    _numPurge = value;
                    NotifyPropertyChanged( nameof( NumPurge ) );
                }
            }
        }

        public uint SpiMode {
            get {
                return _spiMode;
            }
            set {
                if( _spiMode != value ) {
                    _spiMode = value;
                    NotifyPropertyChanged( nameof( SpiMode ) );
                }
            }
        }

        public uint SpiClockDiv {
            get {
                return _spiClockDiv;
            }
            set {
                if( _spiClockDiv != value ) {
                    _spiClockDiv = value;
                    NotifyPropertyChanged( nameof( SpiClockDiv ) );
                }
            }
        }

        public uint SpiWait {
            get {
                return _spiWait;
            }
            set {
                if( _spiWait != value ) {
                    _spiWait = value;
                    NotifyPropertyChanged( nameof( SpiWait ) );
                }
            }
        }

        public bool IgnoreSpiDataReady {
            get {
                return _ignoreSpiDataReady;
            }
            set {
                if( _ignoreSpiDataReady != value ) {
                    _ignoreSpiDataReady = value;
                    NotifyPropertyChanged( nameof( IgnoreSpiDataReady ) );
                }
            }
        }


        public uint FpgaClock {
            //-- FPGAクロック周波数（設定ウインドウでの表示値）
            get {
                return this._fpgaClock;
            }
            set {
                if( _fpgaClock != value ) {
                    _fpgaClock = value;
                    NotifyPropertyChanged( nameof( FpgaClock ) );
                }
            }
        }

        public uint ClockCountPerNbdData {
            //-- ND/Bを1回出力するために必要なクロック数
            get {
                return this._clockCountPerNbdData;
            }
        }

        public double SecondsPerNbdData {
            //-- ND/Bを1回出力するために必要な時間（秒）
            get {
                return this._secondsPerNbdData;
            }
        }

        public double MsPerNbdData {
            //-- ND/Bを1回出力するために必要な時間（ミリ秒）
            get {
                return this._msPerNbdData;
            }
        }

        public uint NbdMode {
            // ND/B出力モード
            get {
                return this._nbdMode;
            }
            set {
                if( value != _nbdMode ) {
                    _nbdMode = value;
                    NotifyPropertyChanged( nameof( NbdMode ) );
                    // Any change of mode recomputes the derived timing from the current
                    // SamplingCycle and FpgaClock.
                    RefleshParameters();
                }
            }
        }

        public double NbdSamplingRate {
            //-- ND/Bのサンプリング周波数（設定ウインドウでの表示値）
            get {
                return this._nbdSamplingRate;
            }
        }

        public double SecondsPerClock {
            //-- クロックの周期
            get {
                return this._secondsPerClock;
            }
        }

        /// <summary>
        /// The USB strings neither raise a notification nor check their input; of the three, only
        /// the description is written by SaveSettings and read by RestoreSettings.
        /// </summary>
        public string UsbDeviceDescription {
            get
            {
                return _deviceDescription;
            }
            set {
                _deviceDescription = value;
            }
        }

        public string UsbDeviceVid {
            get {
                return _deviceVid;
            }
            set {
                _deviceVid = value;
            }
        }

        public string UsbDevicePid {
            get {
                return _devicePid;
            }
            set {
                _devicePid = value;
            }
        }

        /// <summary>
        /// Set only by RestoreSettings from the "DebugInterface" section; a nonzero clock speed
        /// makes RefleshParameters() derive SamplingCycle from it.
        /// </summary>
        public int MaxRetryDebugInterface { get; private set; }
        public int DebugInterfaceClockSpeed { get; private set; }

        /// <summary>
        /// Private so Instance is the only object; it sets nothing, so every field keeps its
        /// default of 0, false or null until RestoreSettings runs.
        /// </summary>
        private FpgaSettings() {
            //-- 何もしない
        }


        /// <summary>
        /// Recomputes timing from the current settings and discards the overload's result, so when
        /// the count is refused the earlier derived values stay in place.
        /// </summary>
        public void RefleshParameters() {
            uint sampleClockPerNbdTransfer = 1;

            //-- SamplingCycle から SamplingRate を更新
            if( 0 != DebugInterfaceClockSpeed ) {
                // Only runs when a debug-interface clock speed is set; it then overrides
                // SamplingCycle. Example: 1,000,000 gives 25000000/1000000 - 1 = 24. A speed above
                // 25,000,000 gives a negative result, which is taken as 0 before the cast.
                ushort sampleCycle = (ushort)System.Math.Max( 0.0, System.Math.Round( 25000000.0 / DebugInterfaceClockSpeed - 1 ) );
                // A result of 0 is raised to 1; a speed of 25,000,000 gives 25000000/25000000 - 1
                // = 0, which is stored as 1.
                sampleCycle = System.Math.Max( (ushort)1, sampleCycle );
                // Goes through the property setter, so a changed cycle raises its notification
                // here.
                SamplingCycle = sampleCycle;
            }

            // Clock count per ND/B output, truncated toward zero by the cast. SamplingCycle 24
            // gives 258.23 * 24 + 405.53 = 6603.05, so 6603, and SamplingCycle 0 gives 405.
            sampleClockPerNbdTransfer = (uint)( 258.23 * SamplingCycle + 405.53 );
            RefleshParameters( sampleClockPerNbdTransfer );
        }


        /// <summary>
        /// Returns false and changes nothing when the count exceeds MaxSamplingDataCycle. Otherwise
        /// it stores the count and derives the rest in order, since each line reads the value set
        /// before it. With FpgaClock 100,000,000 and 6603 clocks this gives 66.03 microseconds per
        /// output, 0.06603 ms, about 15,144.6 outputs per second and 10 ns per clock. A FpgaClock
        /// of 0 makes the time per output infinite and the rate 0 for any nonzero count.
        /// </summary>
        public bool RefleshParameters( uint clockCountPerNbdData ) {
            //-- clockCountPerNbdData から関連するパラメータを更新
            if( MaxSamplingDataCycle < clockCountPerNbdData ) {
                return false;
            }
            this._clockCountPerNbdData = clockCountPerNbdData;
            this._secondsPerNbdData = (double)( ClockCountPerNbdData ) / FpgaClock;
            this._msPerNbdData = SecondsPerNbdData * 1000;
            this._nbdSamplingRate = 1.0 / SecondsPerNbdData;
            this._secondsPerClock = 1.0 / FpgaClock;
            return true;
        }


        /// <summary>
        /// Writes only the stored settings, not the derived timing, which RestoreSettings rebuilds.
        /// NbdMode is written as an int, the type GetValueInt reads back.
        /// </summary>
        public override void SaveSettings( string settingFilePath ) {
            using( IniFile iniFile = new IniFile( settingFilePath ) ) {
                //-- Fpga
                iniFile.SetValue( "Fpga", "ClockSpeed", this.FpgaClock );
                iniFile.SetValue( "Fpga", "WaitTimeMs", this.WaitTimeMs );
                iniFile.SetValue( "Fpga", "SamplingCycle", this.SamplingCycle );
                iniFile.SetValue( "Fpga", "NbdMode", (int)this.NbdMode );
                iniFile.SetValue( "Fpga", "NumPacketReceive", this.NumPacketReceive );
                iniFile.SetValue( "Fpga", "NumPurge", this.NumPurge );
                iniFile.SetValue( "Fpga", "SpiMode", this.SpiMode );
                iniFile.SetValue( "Fpga", "SpiClockDiv", this.SpiClockDiv );
                iniFile.SetValue( "Fpga", "SpiWait", this.SpiWait );
                iniFile.SetValue( "Fpga", "IgnoreSpiDataReady", this.IgnoreSpiDataReady );

                iniFile.SetValue( "Fpga", "UsbDeviceDescription", this.UsbDeviceDescription );

                //-- Debug Interface
                iniFile.SetValue( "DebugInterface", "MaxRetry", this.MaxRetryDebugInterface );
                iniFile.SetValue( "DebugInterface", "ClockSpeed", this.DebugInterfaceClockSpeed );
            }
        }

        public override void RestoreSettings( string settingFilePath, bool fullRestore = true ) {
            using( IniFile iniFile = new IniFile( settingFilePath ) ) {
                // These keys have no default, so GetValueInt throws when a key is absent. The casts
                // wrap out-of-range or negative values instead of rejecting them.
                this.FpgaClock = (uint)( iniFile.GetValueInt( "Fpga", "ClockSpeed" ) );
                this.WaitTimeMs = (ushort)( iniFile.GetValueInt( "Fpga", "WaitTimeMs" ) );
                this.SamplingCycle = (ushort)( iniFile.GetValueInt( "Fpga", "SamplingCycle" ) );
                this.NumPacketReceive = (byte)( iniFile.GetValueInt( "Fpga", "NumPacketReceive" ) );
                // From here on each key has a default, so a file lacking these keys still loads.
                this.NumPurge = (uint)( iniFile.GetValueInt( "Fpga", "NumPurge", 4096 ) );
                this.SpiMode = (uint)( iniFile.GetValueInt( "Fpga", "SpiMode", 3 ) );
                this.SpiClockDiv = (uint)( iniFile.GetValueInt( "Fpga", "SpiClockDiv", 9 ) );
                this.SpiWait = (uint)( iniFile.GetValueInt( "Fpga", "SpiWait", 5000 ) );
                this.IgnoreSpiDataReady = iniFile.GetValueBool( "Fpga", "IgnoreSpiDataReady", true );

                // A file without NbdMode gives the default 0.
                this.NbdMode = (uint)( iniFile.GetValueInt( "Fpga", "NbdMode", 0 ) );

                this.UsbDeviceDescription = iniFile.GetValueString( "Fpga", "UsbDeviceDescription", "" );

                this.MaxRetryDebugInterface = iniFile.GetValueInt( "DebugInterface", "MaxRetry", 3 );
                this.DebugInterfaceClockSpeed = iniFile.GetValueInt( "DebugInterface", "ClockSpeed", 0 );

                // FpgaClock and SamplingCycle load before NbdMode, whose setter refreshes on
                // change. The debug-interface values load last, so that earlier refresh may still
                // use the previous clock speed. This final call is what makes the derived values
                // match the file.
                RefleshParameters();
            }
        }
    }

    /// <summary>
    /// Channel selector with values 0 to 7 and Off as -1, so a valid channel's value equals its
    /// index.
    /// </summary>
    public enum TargetCh {
        Ch0 = 0,
        Ch1,
        Ch2,
        Ch3,
        Ch4,
        Ch5,
        Ch6,
        Ch7,
        Off = -1
    }

    /// <summary>
    /// Bit set with one bit per channel, CHn = 1 &lt;&lt; n, so channels combine with | and INVALID
    /// (0) means no channel is set.
    /// </summary>
    [System.Flags]
    public enum ChFlag {
        INVALID = 0x00,
        CH0 = 0x01,
        CH1 = 0x02,
        CH2 = 0x04,
        CH3 = 0x08,
        CH4 = 0x10,
        CH5 = 0x20,
        CH6 = 0x40,
        CH7 = 0x80
    }

    /// <summary>
    /// Same numbering as TargetCh, with -1 named INVALID instead of Off.
    /// </summary>
    public enum ChIndex {
        INVALID = -1,
        CH0 = 0,
        CH1,
        CH2,
        CH3,
        CH4,
        CH5,
        CH6,
        CH7
    }

    /// <summary>
    /// Register addresses. The RLAR, RDLR and RCR groups repeat every 0x20 from 0x0300 for indices
    /// 0 to 3, at offsets 0x00, 0x10 and 0x18 within each group.
    /// </summary>
    public enum Tool2Register {
        ID = 0x0,
        RLAR0 = 0x0300,
        RDLR0 = 0x0310,
        RCR0 = 0x0318,
        RLAR1 = 0x0320,
        RDLR1 = 0x0330,
        RCR1 = 0x0338,
        RLAR2 = 0x0340,
        RDLR2 = 0x0350,
        RCR2 = 0x0358,
        RLAR3 = 0x0360,
        RDLR3 = 0x0370,
        RCR3 = 0x0378,
        EVTU_A = 0x0800,
        EVTU_DP = 0x0810,
        EVTU_D = 0x0818,
        EVTU_ST = 0x0820
    }
}
