/*
 * Names register numbers as enums. Register maps names to register numbers, Register10000 numbers
 * identity and counter fields from 0, and progres numbers four stages from 0 to 3. Register gives
 * several names to one value, such as WM_INPUTS and WM_SENSORS_INF at 34, so a value cast back to
 * Register may print as either name.
 */
namespace TorvaNor
{
    /// <summary>
    /// Paired blocks keep fixed offsets: each entry from 40 to 59 has a counterpart 24 higher
    /// (WM_MTR_SPEED_L 40 → WM_MTR_SPEED_R 64). Each entry from 90 to 152 has a counterpart 80
    /// higher (WM_ZONE_CFG_UP 90 → WM_ZONE_CFG_DN 170, WM_ACC_L 117 → WM_ACC_R 197). Keep these
    /// gaps when adding a member to one side.
    /// </summary>
    public enum Register
    {
        WM_HW_REV2 = 6,
        WM_PLC_WAITING = 12,
        WM_HW_REV = 17,
        WM_TYPE = 18,
        WM_ESTOP = 19,
        WM_FLEX_ZONE = 21,
        WM_SOFT_REV = 25,
        WM_SER_N_H = 28,
        WM_MAC = 30,
        WM_DEBOUNCE = 33,
        WM_SENSORS_INF = 34,
        WM_SENSOR_ERR = 35,
        WM_HW_OUTPUT = 38,
        /// <summary>
        /// WM_INPUTS and WM_OUTPUTS reuse the values of WM_SENSORS_INF and WM_HW_OUTPUT, so both
        /// names address the same register, and a switch on Register cannot list both as separate
        /// cases.
        /// </summary>
        WM_INPUTS = 34,
        WM_OUTPUTS = 38,
        WM_MTR_SPEED_L = 40,
        WM_C_LIMIT_L = 41,
        WM_MAX_FREQ_L = 42,
        WM_START_RAMP_L = 43,
        WM_STOP_RAMP_L = 44,
        WM_SENS_POLARITY_L = 45,
        WM_PI_L = 46,
        WM_BREAK_METHOD_L = 47,
        WM_MTR_REVERS_L = 48,
        WM_JOG_MOTOR_L = 49,
        WM_IGNOR_ER_L = 50,
        WM_OP_TLIMIT_L = 51,
        WM_OPERATING_TIME_L = 53,
        WM_CURRENT_L = 55,
        WM_FREQ_L = 56,
        WM_TEMPERATURE_L = 57,
        WM_MOTOR_ERRORS_L = 58,
        WM_START_CURRENT_L = 59,
        WM_MTR_SPEED_R = 64,
        WM_C_LIMIT_R = 65,
        WM_MAX_FREQ_R = 66,
        WM_START_RAMP_R = 67,
        WM_STOP_RAMP_R = 68,
        WM_SENS_POLARITY_R = 69,
        WM_PI_R = 70,
        WM_BREAK_METHOD_R = 71,
        WM_MTR_REVERS_R = 72,
        WM_JOG_MOTOR_R = 73,
        WM_IGNOR_ER_R = 74,
        WM_OP_TLIMIT_R = 75,
        WM_OPERATING_TIME_R = 77,
        WM_CURRENT_R = 79,
        WM_FREQ_R = 80,
        WM_TEMPERATURE_R = 81,
        WM_MOTOR_ERRORS_R = 82,
        WM_START_CURRENT_R = 83,
        WM_ZONE_CFG_UP = 90,
        WM_ZPA_MODE_U = 91,
        WM_FAST_RELEASE_UP = 92,
        WM_LFI_UP = 93,
        WM_DINAMIC_RELEASE_UP = 94,
        WM_JOG_U = 95,
        WM_VALVE_ACTION_UP = 96,
        /// <summary>
        /// Several values carry two names (96, 98, 99, 100, 101 and 102 here, and 176 to 182
        /// below); comparisons treat each pair as equal, and Enum.GetName may return either.
        /// </summary>
        WM_MODULE_POS_UP = 96,
        WM_INDUCT_TIME_FORWARD_U = 97,
        WM_INDUCT_TIME_BACKWARD_U = 98,
        WM_ACCUMULATION_ACCEPT_TYME_UP = 98,
        WM_INDUCT_TIME_UP = 99,
        WM_RUN_AFTER_TIMER_UP = 99,
        WM_SAVE_TIME_UP = 100,
        WM_JAM_TIMER_UP = 100,
        WM_T_ZONE_U = 101,
        WM_NOT_FULL_STOP_TIME_UP = 101,
        WM_BEER_CUR_UP = 102,
        WM_SECOND_SPEED_UP = 102,
        WM_GAP_T_U = 103,
        WM_ARRIVAL_UP = 106,
        WM_DISARRIVAL_UP = 107,
        WM_JAM_U = 108,
        WM_CLEAR_JAM_U = 109,
        WM_BLOCK_TIMER_UP = 110,
        WM_CLEAR_TIMER_UP = 111,
        WM_AUTO_PUSH_UP = 112,
        WM_P_TYPE_UP = 113,
        WM_MY_STS_U = 116,
        WM_ACC_L = 117,
        WM_UU = 134,
        WM_UD = 152,
        WM_ZONE_CFG_DN = 170,
        WM_ZPA_MODE_D = 171,
        WM_FAST_RELEASE_DN = 172,
        WM_LFI_DN = 173,
        WM_DINAMIC_RELEASE_DN = 174,
        WM_JOG_D = 175,
        WM_VALVE_ACTION_DN = 176,
        WM_MODULE_POS_DN = 176,
        WM_INDUCT_TIME_FORWARD_D = 177,
        WM_INDUCT_TIME_BACKWARD_D = 178,
        WM_ACCUMULATION_ACCEPT_TYME_DN = 178,
        WM_INDUCT_TIME_DN = 179,
        WM_RUN_AFTER_TIMER_DN = 179,
        /// <summary>
        /// WM_T_ZONE_D is declared before the 180 entries but shares 181 with
        /// WM_NOT_FULL_STOP_TIME_DN, just as WM_T_ZONE_U shares 101; declaration order has no
        /// effect on values.
        /// </summary>
        WM_T_ZONE_D = 181,
        WM_SAVE_TIME_DN = 180,
        WM_JAM_TIMER_DN = 180,
        WM_NOT_FULL_STOP_TIME_DN = 181,
        WM_BEER_CUR_DN = 182,
        WM_SECOND_SPEED_DN = 182,
        WM_GAP_T_D = 183,
        WM_ARRIVAL_DN = 186,
        WM_DISARRIVAL_DN = 187,
        WM_JAM_D = 188,
        WM_CLEAR_JAM_D = 189,
        WM_BLOCK_TIMER_DN = 190,
        WM_CLEAR_TIMER_DN = 191,
        WM_AUTO_PUSH_DN = 192,
        WM_P_TYPE_DN = 193,
        WM_MY_STS_D = 196,
        WM_ACC_R = 197,
        WM_DU = 214,
        WM_DD = 232,
        WM_VFD_IS_PLC = 254,
        WM_MTR_ERR_COUNTER_L = 280,
        WM_MTR_ERR_COUNTER_R = 281,
        WM_SENSOR_ERR_COUNTER_L = 282,
        WM_SENSOR_ERR_COUNTER_R = 283,
        WM_JAM_ERR_COUNTER_UP = 284,
        WM_JAM_ERR_COUNTER_DN = 285,
        WM_RECONN_COUNTER = 286,
        WM_DELAYED_COUNTER = 287,
        WM_L_R_LINK = 290,
        WM_R_LINK_INF = 291,
        WM_ESTOP_INF = 296,

        WM_AUTO_CLEAR_TIMER_UP = 364,
        WM_ACC_REASON_U = 373,
        WM_AUTO_CLEAR_TIMER_DN = 374,
        WM_MY_STS_D2 = 380,
        WM_ACC_REASON_D = 383,
        WM_MERGER_TYPE = 385,
        WM_CFG_MERGE = 386,
        WM_MERGER_MODE = 387,
        WM_MERGE_BLOCK_TIMER = 390,
        WM_MERGE_CLEAR_TIMER = 391,
        WM_TMERGE_ACCEPT_TIME = 392,
        WM_TMERGE_WAIT_TIME = 393,
        /// <summary>
        /// WM_CONN4 and WM_CONN5 have values below the surrounding 364–398 entries; every value
        /// here is explicit, so a member's place in the list changes nothing.
        /// </summary>
        WM_CONN4 = 332,
        WM_CONN5 = 340,
        WM_CONN_C = 394,
        WM_CONN_L = 396,
        WM_CONN_R = 398,

        WM_MOTOR_STRTUP_TIME_L = 490,
        WM_MOTOR_STRTUP_TIME_R = 492,
        WM_PIN2_USSAGE = 497,
        WM_MTR_SERIAL_L = 498,
        WM_SPEED_CODE_L = 500,
        WM_MTR_SERIAL_R = 501,
        WM_SPEED_CODE_R = 503,
        WM_DAY = 504,
        WM_MONTH = 505,
        WM_YEAR = 506
    }

    /// <summary>
    /// Offsets start at 0, and from OPERATING_TIME on they advance by 2, leaving 9, 11, 13, 15 and
    /// 17 unnamed.
    /// </summary>
    public enum Register10000
    {
        Product_id = 0,
        //  Roller Shaft OD
        RollerType_CustID = 1,
        //  MotorType code XXX Diameter code X
        DiamCode_MotorType = 2,
        //  Speed code 
        Interlock_SpeedCode = 3,
        //  Year  and     Month
        YearMonth = 4,
        //  Tube_Shaft= hi bit Length, lo bit - Shaft or Tube
        Tube_Shaft = 5,
        //  roller or motor length  
        MtrLen = 6,
        //  Assembled day
        Assembled_day = 7,
        //  Operating time low
        OPERATING_TIME = 8,
        //  Time current limiting high
        TIME_CURR_LIMIT = 10,
        //  Time motor working @ 90C temperature
        TIME_OVER_90 = 12,
        //  ON-OFF cycles x1000
        ON_OFF_CYCLES = 14,
        //  Overvoltage counter
        OVERVOLTAGE_COUNT = 16,
        //  Undervoltage counter
        UNDERVOLTAGE_COUNT = 18
    }

    /// <summary>
    /// Without an access modifier the enum is internal to its assembly. After pSTYLE = 0 the rest
    /// count up implicitly, making pFUNKTION 1, pDATA 2 and pREGS 3.
    /// </summary>
    enum progres
    {
        pSTYLE = 0,
        pFUNKTION,
        pDATA,
        pREGS
    }
}
