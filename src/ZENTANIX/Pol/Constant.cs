/*
 * Gathers the shared constants for talking to the radio: handshake and command bytes, memory
 * address bounds, buffer sizes, frequency limits, file dialog strings, menu node keys and numeric
 * error codes, plus one byte-array comparison helper. Most members are compile-time constants. The
 * byte arrays are static fields, so DataBuffer and RWDataBuffer are single process-wide buffers
 * whose contents any caller sees and changes.
 */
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
        /// <summary>
        /// CDC_CTC_ANALOG equals ANALOG_DPL (38), the "Enable analog DPL and disable SQ/CSQ_TYPE"
        /// value in the list above.
        /// </summary>
        public const int CDC_CTC_DIGITAL = 154; // Digital PL
        //-- cdcInvert -----------------------------------<
        public const byte CDC_CTC_INVERT_ON = 1; // Analog Invert or Digital Off (OOW at all frame stages)
        /// <summary>
        /// Uses the same 1/0 as ON and OFF, but its meaning flips between analog and digital, as
        /// the comments say.
        /// </summary>
        public const byte CDC_CTC_INVERT_OFF = 0; // Analog Normal or Digital ON (OOW at first frame only)

        // Color Code
        public const byte MAX_COLOR_CODE = 64;  //The max color code of radio
        public const byte MIN_COLOR_CODE = 1;   //The min color code of radio

        public static Byte[] CompanyBuffer = System.Text.Encoding.ASCII.GetBytes("XXX");
        public static Byte[] ProductBuffer = System.Text.Encoding.ASCII.GetBytes("HHT");
        public static Byte[] StartBuffer = System.Text.Encoding.ASCII.GetBytes("PROGRAM");
        public const Byte MESSAGE_LENTH = 134;
        public const int MAX_TEXTMSG_CNT = 8;
        public const Byte ANALOGBUTTONS_LENGTH = 5;
        public const Byte DIGITALBUTTONS_LENGTH = 2;
        /// <summary>
        /// 5 * 1024 = 5120 bytes.
        /// </summary>
        public const int CALL_LENGTH = 5 * 1024;
        public const Byte CALLTYPE_LENGTH = 20;
        public const int RXGROUPLIST_LENGTH = 512;
        public const int REMOTESTUN = 0;
        public const Byte Enable = 1;
        public const Byte Disable = 0;
        public const int FREQ_TXT_DECIMALS = 6;
        public const string MODE_NAME = "HHT";
        /// <summary>
        /// Allocated once as 74 zero bytes and shared by every user.
        /// </summary>
        public static Byte[] DataBuffer = new Byte[74];

        /// <summary>
        /// Sized by MAX_EEFROM_ADDR (0x3BF6 = 15350 bytes), so indexes run 0 to 0x3BF5. Referring
        /// to a const declared further down is allowed because consts are resolved at compile time.
        /// </summary>
        public static Byte[] RWDataBuffer = new byte[MAX_EEFROM_ADDR];

        /// <summary>
        /// The filter alternates description and pattern, separated by '|', in the form file
        /// dialogs expect.
        /// </summary>
        public const string PROGRAM_FILE_FILTER = "Text Files (*.pgm)|*.pgm|All Files (*.*)|*.*";
        public const string FILE_SUFFIX = ".pgm";

        #region 写频常用
        /// <summary>
        /// Default fill value 0xFF.
        /// </summary>
        public const byte EFROM_DEF_VALUE = 0xff;
        public const int ZONE_BUFFER_SIZE = 512;

        public const int STX = 0x02;
        public const int ACK = 0x06;
        public const int NAK = 0x07;

        public const int CMD_ACK = 0x03;

        /// <summary>
        /// These command bytes are ASCII letters: 0x57 'W', 0x52 'R', 0x77 'w', 0x74 't', 0x4B 'K',
        /// 0x72 'r', 0x62 'b', 0x53 'S', 0x48 'H', 0x4C 'L'.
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
        /// <summary>
        /// The window from 0x3A00 to 0x3BF6 spans 0x1F6 = 502 bytes.
        /// </summary>
        public const int MAX_EEFROM_ADDR = 0x3BF6;
        public const int MIN_EEFROM_ADDR = 0x3A00;

        public const float FREQ_MAX = 470.0f;
        public const float FREQ_MIN = 400.0f;
        /// <summary>
        /// Returns false if either array is null. The length check runs only in debug builds. In
        /// release, a length longer than an array with no earlier mismatch throws
        /// IndexOutOfRangeException. A length of zero or less skips the loop and returns true.
        /// </summary>
        public static bool CompareByteArray(Byte[] arrayA, Byte[] arrayB, int length)
        {
            if (arrayA == null || null == arrayB)
                return false;
            Debug.Assert(length <= arrayA.Length && length <= arrayB.Length, "compare length must less than compared array!");
            for (int i = 0; i < length; i++)
            {
                if (arrayA[i] != arrayB[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 100000 is 10^5, matching the 5 in FREQ_DOT_BITS. For example, 435.12500 times 100000
        /// gives 43512500.
        /// </summary>
        public const double FREQ_TIMES = 100000.0;
        public const int FREQ_DOT_BITS = 5;
        public const string ADJ_PASSWD = "<ADJ_PASSWORD>";
        public const string ADJ_PASSWD2 = "<ADJ_PASSWORD_2>";

        #endregion
    }

    /// <summary>
    /// String keys that name menu tree nodes.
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
    /// Integer error codes in groups: 0 for success, 1 to 16 for port, link, read and write
    /// failures, 32 to 34 for message format problems, and 80 and 81 for license checks.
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
