using System;
using System.Data;
using System.Text;
using System.Diagnostics;
using System.Runtime.InteropServices;
using ZENTANIX.Dal;

namespace ZENTANIX.Pol
{
    public class Constant
    {
        /// <summary>
        /// Holds the same ASCII text as ProductBuffer and MODE_NAME.
        /// </summary>
        public static Byte[] RADIO_NAME = System.Text.Encoding.ASCII.GetBytes("HHT");

        //Brand Identification
        public const Byte ON = 1;
        public const Byte OFF = 0;
        //0  Disable analog 
        public const Byte ANALOG_DPL = 38;

        //36	Disable analog DPL and disable "SQ/CSQ_TYPE" 
        //38	Enable analog DPL and disable "SQ/CSQ_TYPE" 
        //162	Disable analog DPL and enable "CSQ_TYPE" 
        //164	Enable analog DPL and enable "CSQ_TYPE" 
        //146	Disable analog DPL and enable "SQ_TYPE and inverted RSSI" 
        //148	Enable analog DPL and enable "SQ_TYPE and inverted RSSI" 
        //194	Disable analog DPL and enable "CSQ_TYPE and inverted RSSI" 
        //196	Enable analog DPL and enable "CSQ_TYPE and inverted RSSI
        //CTC

        //-- cdcCtc --------------------------------------<
        public const int CDC_CTC_CLOSE = 0;   // No CDC CTC
        //-- ctcPL ---------------------------------------<
        public const int CDC_CTC_ANALOG = 38; // Analog PL
        public const int CDC_CTC_DIGITAL = 154; // Digital PL
        //-- cdcInvert -----------------------------------<
        public const byte CDC_CTC_INVERT_ON = 1; // Analog Invert or Digital Off (OOW at all frame stages)
        public const byte CDC_CTC_INVERT_OFF = 0; // Analog Normal or Digital ON (OOW at first frame only)

        // Color Code
        public const byte MAX_COLOR_CODE = 64;  //The max color code of radio
        public const byte MIN_COLOR_CODE = 1;   //The min color code of radio

        /// <summary>
        /// These byte arrays are static and mutable, so a write through any reference changes them
        /// for every user.
        /// </summary>
        public static Byte[] CompanyBuffer = System.Text.Encoding.ASCII.GetBytes("XXX");
        public static Byte[] ProductBuffer = System.Text.Encoding.ASCII.GetBytes("HHT");
        public static Byte[] StartBuffer = System.Text.Encoding.ASCII.GetBytes("PROGRAM");
        /// <summary>
        /// Declared as Byte, so the value must stay at or below 255.
        /// </summary>
        public const Byte MESSAGE_LENTH = 134;
        public const int MAX_TEXTMSG_CNT = 8;
        public const Byte ANALOGBUTTONS_LENGTH = 5;
        public const Byte DIGITALBUTTONS_LENGTH = 2;
        public const int CALL_LENGTH = 5 * 1024;
        public const Byte CALLTYPE_LENGTH = 20;
        public const int RXGROUPLIST_LENGTH = 512;
        public const int REMOTESTUN = 0;
        public const Byte Enable = 1;
        public const Byte Disable = 0;
        public const int FREQ_TXT_DECIMALS = 6;
        public const string MODE_NAME = "HHT";
        /// <summary>
        /// One shared buffer for the whole process; concurrent users see each other's data.
        /// </summary>
        public static Byte[] DataBuffer = new Byte[74];

        /// <summary>
        /// Sized to MAX_EEFROM_ADDR, so offsets 0 to 0x3BF5 fit.
        /// </summary>
        public static Byte[] RWDataBuffer = new byte[0x3bf6];

        public const string PROGRAM_FILE_FILTER = "Text Files (*.pgm)|*.pgm|All Files (*.*)|*.*";
        public const string FILE_SUFFIX = ".pgm";

        #region 写频常用
        public const byte EFROM_DEF_VALUE = 0xff;
        public const int ZONE_BUFFER_SIZE = 512;

        /// <summary>
        /// These four framing codes are plain ints, so cast them to byte before writing them to the
        /// link.
        /// </summary>
        public const int STX = 0x02;
        public const int ACK = 0x06;
        public const int NAK = 0x07;

        public const int CMD_ACK = 0x03;

        /// <summary>
        /// Command bytes are ASCII letters, e.g. 0x52 is 'R' and 0x57 is 'W'.
        /// </summary>
        public const int READ_ANS = 0X57;
        public const int READ_ASK = 0X52;
        public const int WRITE_ASK = 0X77;
        public const int WRITE_ADJ = 0X74;
        public const int ADJ_POWER_ASK = 0X4B;
        public const int READ_VERSION = 0X72;
        public const int EXIT_ADJUST = 0X62;
        public const int SQ_CHECK = 0X53;
        public const int SQ_H = 0X48;
        public const int SQ_L = 0X4C;

        public const int MAX_CHANEL_NUM = 16;
        public const int WAIT_TIME_OUT = 1500;
        public const int MAX_EEFROM_ADDR = 0x3BF6;
        /// <summary>
        /// Together with MAX_EEFROM_ADDR this spans 0x1F6 bytes, that is 502.
        /// </summary>
        public const int MIN_EEFROM_ADDR = 0x3A00;

        /// <summary>
        /// The frequency range is given in MHz.
        /// </summary>
        public const float FREQ_MAX = 470.0f;
        public const float FREQ_MIN = 400.0f;
        public static bool CompareByteArray(Byte[] arrayA, Byte[] arrayB, int length)
        {
            // A null array counts as a mismatch, never as equality.
            if (arrayA == null || null == arrayB)
                return false;
            // The length check only runs in Debug builds; in Release an over-long length throws
            // IndexOutOfRangeException.
            Debug.Assert(length <= arrayA.Length && length <= arrayB.Length, "compare length must less than compared array!");
            for (int i = 0; i < length; i++)
            {
                if (arrayA[i] != arrayB[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Frequency scale factor, e.g. 435.125 MHz times 100000 gives 43512500, and FREQ_DOT_BITS
        /// gives 5 fractional digits.
        /// </summary>
        public const double FREQ_TIMES = 100000.0;
        public const int FREQ_DOT_BITS = 5;
        public const string ADJ_PASSWD = "<ADJ_PASSWORD>";
        public const string ADJ_PASSWD2 = "<ADJ_PASSWORD_2>";

        #endregion
    }

    /// <summary>
    /// Byte offsets into the radio memory image.
    /// </summary>
    class ADDR
    {
        public const int CHANNEL = 16;
        /// <summary>
        /// FUNC_PARA, TOT_START and TOT_SQL share offset 960, and ADJ_PARA, TOT_DTMF_CODE and
        /// DBG_SQ_START share 992, so these blocks overlap.
        /// </summary>
        public const int FUNC_PARA = 960;
        public const int ADJ_PARA = 992;
        public const int SUMMARY = 640;
        public const int MODEL_NAME = 0;
        public const int CPS_TIME = 16;
        public const int FREQ_RNAGE = 32;
        public const int GENERAL_SET = 64;
        public const int ALARM_CHANNEL = 256;
        /// <summary>
        /// The zones sit 512 bytes apart, matching ZONE_BUFFER_SIZE.
        /// </summary>
        public const int ZONE_ONE_ADDR = 1536;
        public const int ZONE_TWO_ADDR = 2048;
        /// <summary>
        /// FREQ_MIN_ADDR and FREQ_MAX_ADDR are 2 bytes apart, so each value takes two bytes.
        /// </summary>
        public const int FREQ_MIN_ADDR = 944;
        public const int FREQ_MAX_ADDR = 946;
        public const int GROUPLIST_BEGIN_ADDR = 2560;
        public const int GROUPLIST_LAST_ADDR = 3040;

        public const int TOT_START = 960;
        public const int TOT_SQL = 960;
        public const int TOT_VOX_LEVEL = 961;
        public const int TOT_TX_TIME_LIMIT = 962;
        public const int TOT_SIGN_BYTE = 963;
        public const int TOT_OTHER_SIGN = 964;
        public const int TOT_DTMF_TIME_OUT = 965;
        public const int TOT_DTMF_INTERVAL = 966;
        public const int TOT_DTMF_PERSIST = 967;
        public const int TOT_DTMF_CODE = 992;
        /// <summary>
        /// The side-key fields follow TOT_DTMF_PERSIST; only TOT_DTMF_CODE is placed elsewhere.
        /// </summary>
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
        public const int DBG_POWER_HIGH_1 = 1013;
        public const int DBG_POWER_HIGH_2 = 1014;
        public const int DBG_POWER_HIGH_3 = 1015;
        public const int DBG_POWER_HIGH_4 = 1016;
        public const int DBG_POWER_HIGH_5 = 1017;
        public const int DBG_POWER_ADJUST = 1018;

        /// <summary>
        /// The computed offsets below are laid out in order from marshalled struct sizes, so
        /// changing any struct's layout moves every later offset.
        /// </summary>
        public static int RADIO_INFO = 0;
        public static int BASIC_SET = RADIO_INFO + Marshal.SizeOf(typeof(SDevice));
        public static int BUTTON = BASIC_SET + Marshal.SizeOf(typeof(SBasicSet));
        public static int ONE_TOUCH_CALL = BUTTON + Marshal.SizeOf(typeof(SButtonSet));
        public static int ZONE = ONE_TOUCH_CALL + 5 * Marshal.SizeOf(typeof(SOneTouchCall));
        /// <summary>
        /// The channel layout restarts at 0, so these offsets are relative to a separate area, not
        /// to ZONE.
        /// </summary>
        public static int ANALOG_CHAN = 0;
        /// <summary>
        /// Each step adds count times the element size, e.g. 128 analog channels before the digital
        /// ones.
        /// </summary>
        public static int DIGITA_CHAN = ANALOG_CHAN + 128 * Marshal.SizeOf(typeof(SAnalogChannel));
        public static int SCAN_LIST = DIGITA_CHAN + 128 * Marshal.SizeOf(typeof(SDigitalChannel));
        public static int EMERGENCY = SCAN_LIST + 32 * Marshal.SizeOf(typeof(RadioScanList));
        public static int DTMF = EMERGENCY + Marshal.SizeOf(typeof(RadioAlarmChannel));
        public static int TEXT_MESSAGE = DTMF + Marshal.SizeOf(typeof(RadioDTMF));
        public static int RXGROUP = TEXT_MESSAGE + 5 * Marshal.SizeOf(typeof(SMessage));
        public static int CONTACT = RXGROUP + 32 * Marshal.SizeOf(typeof(SGroup));
        public static int DEBUG_INFO = CONTACT + 255 * Marshal.SizeOf(typeof(SContact));

        /// <summary>
        /// Sums the same sizes as the chained offsets above, but as one continuous block, ignoring
        /// the restart at ANALOG_CHAN.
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

    /// <summary>
    /// Node keys for the settings tree; they must match the names the tree nodes use.
    /// </summary>
    class MenuText
    {
        //菜单
        public const string ROOT = "ROOT";
        public const string ZONE = "ZONE";
        public const string CHANNEL = "CHANNEL";
        public const string MESSAGEBOXS = "ND_TEXTMESSAGES";
        public const string GENERALSETTINGS = "ND_GENERALSETTINGS";
        public const string ANALOGSETTING = "NDANALOGSETTING";
        public const string DIGITALSETTING = "NDDIGITALSETTING";
        public const string BUTTOM = "NDBUTTON";
        public const string ANALOGBUTTOM = "NDANALOGBUTTON";
        public const string DIGITALBUTTON = "NDDIGITALBUTTON";
        public const string DIGITAL = "DIGITAL";
        public const string CALL = "CALL";
        public const string SCAN = "SCAN";
        public const string ANALOGSCANLIST = "NDANALOGSLIST";
        public const string DIGITALSCANLIST = "NDDIGSLIST";
        public const string RXGROUPLIST = "GROUPLIST";

        //直接写死
        public const string LIST = "LIST";
        public const string EMERGENCY = "NDDIGITALEMERGENCY";
        public const string MODE = "NDEMERGENCYMODE";
    }

    /// <summary>
    /// Codes are grouped in ranges: link and radio errors from 1, message framing errors from 32,
    /// and licence errors from 80.
    /// </summary>
    class ErrorCode
    {
        public const int NONE = 0;
        public const int OPEN_PROT_FAIL = 1;
        public const int LINK_RADIO_NO_ACK = 2;
        public const int MODEL_INVALID = 3;
        public const int RW_PASSWD_ERR = 4;
        public const int RE_RADIO_FAIL = 5;
        public const int WR_RADIO_FAIL = 6;
        public const int RE_READIO_ACK_ERR = 7;
        public const int READ_TIMEOUT = 8;
        public const int WRITE_TIMEOUT = 9;
        public const int RE_MCU_VER_FAIL = 10;
        public const int ADJ_MODE_FORBBID_ACT = 11;
        public const int RE_MODEL_UNMATCH = 12;
        public const int NULL_PARA = 13;
        public const int WRITE_DATA_ERR = 16;

        public const int MSG_FORMAT_ERR = 32;
        public const int MSG_HEADER_ERR = 33;
        public const int MSG_CHECKSUM_ERR = 34;

        public const int LIC_SN_INVALID = 80;
        public const int LIC_KEY_INVALID = 81;
    }
}
