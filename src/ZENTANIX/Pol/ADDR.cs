// Kept out of the build: class ADDR comes from another version of the program, nothing calls it,
// and its computed offsets need structs (SDevice, SBasicSet, ...) that no file holds.
using System.Runtime.InteropServices;
using ZENTANIX.Dal;

namespace ZENTANIX.Pol
{
    /// <summary>
    /// Byte offsets into a memory image: fixed constants first, then offsets summed from marshalled
    /// struct sizes. The class has no access modifier, so it is internal to its assembly.
    /// </summary>
    class ADDR
    {
        public const int CHANNEL = 16;
        /// <summary>
        /// Some constants share a value and so name the same offset: FUNC_PARA, TOT_START and
        /// TOT_SQL are all 960, and ADJ_PARA, TOT_DTMF_CODE and DBG_SQ_START are all 992.
        /// </summary>
        public const int FUNC_PARA = 960;
        public const int ADJ_PARA = 992;
        public const int SUMMARY = 640;
        public const int MODEL_NAME = 0;
        public const int CPS_TIME = 16;
        public const int FREQ_RNAGE = 32;
        public const int GENERAL_SET = 64;
        public const int ALARM_CHANNEL = 256;
        public const int ZONE_ONE_ADDR = 1536;
        public const int ZONE_TWO_ADDR = 2048;
        /// <summary>
        /// FREQ_MAX_ADDR lies two bytes past FREQ_MIN_ADDR, at 946 against 944.
        /// </summary>
        public const int FREQ_MIN_ADDR = 944;
        public const int FREQ_MAX_ADDR = 946;
        /// <summary>
        /// GROUPLIST_LAST_ADDR lies 3040 - 2560 = 480 bytes past GROUPLIST_BEGIN_ADDR.
        /// </summary>
        public const int GROUPLIST_BEGIN_ADDR = 2560;
        public const int GROUPLIST_LAST_ADDR = 3040;

        /// <summary>
        /// Each *_START equals the first member of its group, and the members follow one byte
        /// apart. A member's place in its group is therefore its value minus the start:
        /// TOT_PRIOR_CHANNEL is 972 - 960 = 12.
        /// </summary>
        public const int TOT_START = 960;
        public const int TOT_SQL = 960;
        public const int TOT_VOX_LEVEL = 961;
        public const int TOT_TX_TIME_LIMIT = 962;
        public const int TOT_SIGN_BYTE = 963;
        public const int TOT_OTHER_SIGN = 964;
        public const int TOT_DTMF_TIME_OUT = 965;
        public const int TOT_DTMF_INTERVAL = 966;
        public const int TOT_DTMF_PERSIST = 967;
        /// <summary>
        /// TOT_DTMF_CODE is the only TOT_ entry outside the 960 to 973 run of the others.
        /// </summary>
        public const int TOT_DTMF_CODE = 992;
        public const int TOT_SIDE_KEY2_SHORT = 968;
        public const int TOT_SIDE_KEY2_LONG = 969;
        public const int TOT_SIDE_KEY3_SHORT = 970;
        public const int TOT_SIDE_KEY3_LONG = 971;
        public const int TOT_PRIOR_CHANNEL = 972;
        public const int TOT_VOX_TIME_OUT = 973;

        public const int DBG_VOLT_START = 896;
        public const int DBG_VOLT_ADD = 896;
        public const int DBG_VOLT_FULL = 897;
        public const int DBG_VOLT_ENOUGH = 898;
        public const int DBG_VOLT_MID = 899;
        public const int DBG_VOLT_LOW = 900;
        public const int DBG_VOLT_OFF = 901;

        public const int DBG_VOX_AD_START = 912;
        public const int DBG_VOX_AD_1 = 912;
        public const int DBG_VOX_AD_2 = 913;
        public const int DBG_VOX_AD_3 = 914;
        public const int DBG_VOX_AD_4 = 915;
        public const int DBG_VOX_AD_5 = 916;
        public const int DBG_VOX_AD_6 = 917;
        public const int DBG_VOX_AD_7 = 918;
        public const int DBG_VOX_AD_8 = 919;
        public const int DBG_VOX_AD_9 = 920;

        public const int DBG_SQ_START = 992;
        public const int DBG_SQ1_NARROW_LOW = 992;
        public const int DBG_SQ1_NARROW_MID = 993;
        public const int DBG_SQ1_NARROW_HIGH = 994;
        public const int DBG_SQ1_BROAD_LOW = 995;
        public const int DBG_SQ1_BROAD_MID = 996;
        public const int DBG_SQ1_BROAD_HIGH = 997;
        public const int DBG_SQ1_ADJUST = 998;

        public const int DBG_POWER_START = 1008;
        public const int DBG_POWER_LOW_1 = 1008;
        public const int DBG_POWER_LOW_2 = 1009;
        public const int DBG_POWER_LOW_3 = 1010;
        public const int DBG_POWER_LOW_4 = 1011;
        public const int DBG_POWER_LOW_5 = 1012;
        /// <summary>
        /// HIGH_n is LOW_n + 5, so DBG_POWER_HIGH_1 is 1008 + 5 = 1013.
        /// </summary>
        public const int DBG_POWER_HIGH_1 = 1013;
        public const int DBG_POWER_HIGH_2 = 1014;
        public const int DBG_POWER_HIGH_3 = 1015;
        public const int DBG_POWER_HIGH_4 = 1016;
        public const int DBG_POWER_HIGH_5 = 1017;
        public const int DBG_POWER_ADJUST = 1018;

        /// <summary>
        /// Unlike the constants, these are mutable static fields. C# runs their initializers in
        /// textual order, so each can read the one above it; a line moved above a field it reads
        /// would see 0 instead.
        /// </summary>
        public static int RADIO_INFO = 0;
        /// <summary>
        /// Marshal.SizeOf gives unmanaged sizes, so these offsets follow the marshalled layout. A
        /// multiplier such as 5 or 128 leaves room for that many records of one struct, back to
        /// back.
        /// </summary>
        public static int BASIC_SET = RADIO_INFO + Marshal.SizeOf(typeof(SDevice));
        public static int BUTTON = BASIC_SET + Marshal.SizeOf(typeof(SBasicSet));
        public static int ONE_TOUCH_CALL = BUTTON + Marshal.SizeOf(typeof(SButtonSet));
        public static int ZONE = ONE_TOUCH_CALL + 5 * Marshal.SizeOf(typeof(SOneTouchCall));
        /// <summary>
        /// Restarts at 0, so the offsets from here on form a second run, separate from the
        /// RADIO_INFO to ZONE run.
        /// </summary>
        public static int ANALOG_CHAN = 0;
        public static int DIGITA_CHAN = ANALOG_CHAN + 128 * Marshal.SizeOf(typeof(SAnalogChannel));
        public static int SCAN_LIST = DIGITA_CHAN + 128 * Marshal.SizeOf(typeof(SDigitalChannel));
        public static int EMERGENCY = SCAN_LIST + 32 * Marshal.SizeOf(typeof(RadioScanList));
        public static int DTMF = EMERGENCY + Marshal.SizeOf(typeof(RadioAlarmChannel));
        public static int TEXT_MESSAGE = DTMF + Marshal.SizeOf(typeof(RadioDTMF));
        public static int RXGROUP = TEXT_MESSAGE + 5 * Marshal.SizeOf(typeof(SMessage));
        public static int CONTACT = RXGROUP + 32 * Marshal.SizeOf(typeof(SGroup));
        public static int DEBUG_INFO = CONTACT + 255 * Marshal.SizeOf(typeof(SContact));

        /// <summary>
        /// Sums the sizes of both runs, which equals ZONE + DEBUG_INFO as long as those fields keep
        /// their initial values. The sizes are measured again on every call.
        /// </summary>
        public static int GetTotalMemoryAddress()
        {
            return Marshal.SizeOf(typeof(SDevice)) + Marshal.SizeOf(typeof(SBasicSet))
                + Marshal.SizeOf(typeof(SButtonSet)) + 5 * Marshal.SizeOf(typeof(SOneTouchCall))
                + 128 * Marshal.SizeOf(typeof(SAnalogChannel))
                + 128 * Marshal.SizeOf(typeof(SDigitalChannel))
                + 32 * Marshal.SizeOf(typeof(RadioScanList))
                + Marshal.SizeOf(typeof(RadioAlarmChannel))
                + Marshal.SizeOf(typeof(RadioDTMF))
                + 5 * Marshal.SizeOf(typeof(SMessage))
                + 32 * Marshal.SizeOf(typeof(SGroup))
                + 255 * Marshal.SizeOf(typeof(SContact));
        }
    }
}
