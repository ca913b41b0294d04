namespace Branoria.MtProxy.Common
{
    /// <summary>
    /// Numbering is positional: inserting a member shifts every later id until the next explicit
    /// value. Groups start at 0, 1000 and 2000.
    /// </summary>
    public enum BuiltinSingleApiId
    {
        /// <summary>
        /// ANTソフトのreset API
        /// </summary>
        Reset,
        /// <summary>
        /// ANTソフトのinterface_reset API
        /// </summary>
        ResetInterfaces,
        /// <summary>
        /// ANTソフトのquery_init_completed API
        /// </summary>
        QueryInitCompleted,
        /// <summary>
        /// ANTソフトのnotify_message_to_other_node API
        /// </summary>
        NotifyToOtherNode,
        /// <summary>
        /// ANTソフトのwrite_parameter API
        /// </summary>
        WriteParameter,
        /// <summary>
        /// ANTソフトのread_parameter API
        /// </summary>
        ReadParameter,
        /// <summary>
        /// ANTソフトのget_interface_version API
        /// </summary>
        GetInterfaceVersion,
        /// <summary>
        /// ANTソフトのwrite_parameter2 API
        /// </summary>
        WriteParameter2,
        /// <summary>
        /// ANTソフトのread_parameter2 API
        /// </summary>
        ReadParameter2,

        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// read_matisse_id API
        /// </summary>
        ReadMatisseId = 1000,

        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// read_cpu_status API
        /// </summary>
        ReadCpuStatus,

        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// write_control_command API
        /// </summary>
        WriteControlCommand,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// read_acadr_low API
        /// </summary>
        ReadAcadrLow,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        ///  read_acadr_high API
        /// </summary>
        ReadAcadrHigh,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// write_acadr_low API
        /// </summary>
        WriteAcadrLow,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// write_acadr_high API
        /// </summary>
        WriteAcadrHigh,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// read_debug_register API
        /// </summary>
        ReadDebugRegister,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// write_debug_register API
        /// </summary>
        WriteDebugRegister,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// read_hbp_enable API
        /// </summary>
        ReadHbpEnable,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// write_hbp_enable API
        /// </summary>
        WriteHbpEnable,

        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// read_hbp API
        /// </summary>
        ReadHbp,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// write_hbp API
        /// </summary>
        WriteHbp,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// read_cpu_setting API
        /// </summary>
        ReadCpuSetting,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// read_cpu_initial_pc API
        /// </summary>
        ReadSpregInitial,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// read_cpu_register API
        /// </summary>
        ReadCpuRegister,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// read_ex_cpu_register API
        /// </summary>
        ReadExCpuRegister,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// read_cpu_registers API
        /// </summary>
        ReadCpuRegisters,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// write_cpu_register API
        /// </summary>
        WriteCpuRegister,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// write_ex_cpu_register API
        /// </summary>
        WriteExCpuRegister,

        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// exec_instruction API
        /// </summary>
        ExecInstruction,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// read_memory_raw API
        /// </summary>
        ReadMemoryRaw,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// write_memory_raw API
        /// </summary>
        WriteMemoryRaw,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// load_program_sram API
        /// </summary>
        LoadProgramSram,

        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// verify_program_sram API
        /// </summary>
        VerifyProgramSram,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// dump_memory API
        /// </summary>
        DumpMemory,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// step_in API
        /// </summary>
        StepIn,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// set_debug_if_wait_parameter API
        /// </summary>
        SetDebugIfWaitParameter,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// get_debug_if_wait_parameter API
        /// </summary>
        GetDebugIfWaitParameter,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// read_board_information API
        /// </summary>
        ReadBoardInformation,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// load_program_sram2 API
        /// </summary>
        LoadProgramSram2,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// get_debug_if_clock API
        /// </summary>
        GetDebugIfClock,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// set_debug_if_clock API
        /// </summary>
        SetDebugIfClock,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// restore_memory API
        /// </summary>
        RestoreMemory,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// load_program_sram3 API
        /// </summary>
        LoadProgramSram3,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// restore_memory API
        /// </summary>
        RestoreMemory2,
        /// <summary>
        /// MATISSEソフトウェア同等機能
        /// verify_program_sram2 API
        /// </summary>
        VerifyProgramSram2,

        /// <summary>
        /// FPGA制御用の疑似API
        /// 他のSingleAPI、StreamAPIといっしょに使用しないこと
        /// reset_fpga API
        /// </summary>
        ResetFpga = 2000,
        /// <summary>
        /// FPGA制御用の疑似API
        /// 他のSingleAPI、StreamAPIといっしょに使用しないこと
        /// set_nbd_clock_div API
        /// </summary>
        SetNbdClockDiv,
        /// <summary>
        /// FPGA制御用の疑似API
        /// 他のSingleAPI、StreamAPIといっしょに使用しないこと
        /// stop_free_run API
        /// </summary>
        StopFreeRun,
        /// <summary>
        /// FPGA制御用の疑似API
        /// 他のSingleAPI、StreamAPIといっしょに使用しないこと
        /// select_nbd_interface API
        /// </summary>
        SelectNbdInterface,
        /// <summary>
        /// FPGA制御用の疑似API
        /// 他のSingleAPI、StreamAPIといっしょに使用しないこと
        /// set_nbd_mode API
        /// </summary>
        SetNbdMode,
        /// <summary>
        /// FPGA制御用の疑似API
        /// 他のSingleAPI、StreamAPIといっしょに使用しないこと
        /// set_main_loop_monitoring_setting API
        /// </summary>
        SetMainLoopMonitoringSetting,
        /// <summary>
        /// FPGA制御用の疑似API
        /// 他のSingleAPI、StreamAPIといっしょに使用しないこと
        /// restore_main_loop_monitoring_setting API
        /// </summary>
        RestoreMainLoopMonitoringSetting,
        /// <summary>
        /// FPGA制御用の疑似API
        /// 他のSingleAPI、StreamAPIといっしょに使用しないこと
        /// set_main_loop_receiving_state API
        /// </summary>
        SetMainLoopReceivingState,
        /// <summary>
        /// FPGA制御用の疑似API
        /// 他のSingleAPI、StreamAPIといっしょに使用しないこと
        /// restore_main_loop_reseiving_state API
        /// </summary>
        RestoreMainLoopRreceivingState,
        /// <summary>
        /// FPGA制御用の疑似API
        /// 他のSingleAPI、StreamAPIといっしょに使用しないこと
        /// set_memory_access_mode API
        /// </summary>
        SetMemoryAccessMode,
        /// <summary>
        /// FPGA制御用の疑似API
        /// 他のSingleAPI、StreamAPIといっしょに使用しないこと
        /// get_clock_division_ratio API
        /// </summary>
        GetClockDivisionRatio,
        /// <summary>
        /// FPGA制御用の疑似API
        /// 他のSingleAPI、StreamAPIといっしょに使用しないこと
        /// set_clock_division_ratio API
        /// </summary>
        SetClockDivisionRatio,
        /// <summary>
        /// FPGA制御用の疑似API
        /// 他のSingleAPI、StreamAPIといっしょに使用しないこと
        /// set_main_loop_receiving_state_8ch API
        /// </summary>
        SetMainLoopReceivingState8Ch,
        /// <summary>
        /// FPGA制御用の疑似API
        /// 他のSingleAPI、StreamAPIといっしょに使用しないこと
        /// set_memory_access_mode API
        /// </summary>
        SetMemoryAccessMode8Ch,
        /// <summary>
        /// FPGA制御用の疑似API
        /// 他のSingleAPI、StreamAPIといっしょに使用しないこと
        /// set_clock_division_ratio_8ch API
        /// </summary>
        SetClockDivisionRatio8Ch,
        /// <summary>
        /// FPGA制御用の疑似API
        /// 他のSingleAPI、StreamAPIといっしょに使用しないこと
        /// suspend_rapidscope API
        /// </summary>
        SuspendRapidScope,
        /// <summary>
        /// FPGA制御用の疑似API
        /// 他のSingleAPI、StreamAPIといっしょに使用しないこと
        /// resume_rapidscope API
        /// </summary>
        ResumeRapidScope,

        /// <summary>
        /// FPGA制御用の疑似API
        /// 他のSingleAPI、StreamAPIといっしょに使用しないこと
        /// restore_sensor_setting_file API
        /// </summary>
        RestoreSensorSettingFile,
    }
}
