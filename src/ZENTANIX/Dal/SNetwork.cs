/*
 * Defines a fixed binary layout for private-network parameters, so the struct can be marshaled to
 * and from one contiguous byte block, with strings in fixed-width slots and small option codes.
 * Field order is the layout, so reordering or resizing a field shifts every later offset. The
 * constructor fills each field with a preset value.
 */
using System.Runtime.InteropServices;

namespace ZENTANIX.Dal
{
    // 专网参数结构体定义
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SNetwork
    {
        /// <summary>
        /// With Pack = 1, fields sit back to back with no padding, and these strings marshal as
        /// ANSI, one byte per character.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string sAccount;                         // 定长12字节，不足后面补\0，往下类推
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public string sPassword;                        // 定长25字节
        /// <summary>
        /// Option fields are plain bytes, so the codes listed beside them are not enforced here;
        /// any value from 0 to 255 marshals unchanged.
        /// </summary>
        public byte sAccountAdd;                       // 账号属性：0(账号1)、1(账号2)、2(账号切换)
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
        public string sApnAccount;                      // ApnAccount(APN,定长50字节)
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
        public string sApnUserName;                     // ApnUserName(APN,定长50字节)
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
        public string sApnPassword;                     // ApnPassword(APN,定长50字节)
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
        public string sUrlSet;   	                    // URL设置(50字节) 
        public byte sCountry;     			            // 国家地区:0国际 1大陆 2港澳台
        public byte sApnUrlEnable;                      // APN和URL是否动态设置(0不设置  1设置)
        public byte sPttBackTime;                       // 后按键录音时长:0(0s)  1(0.5s)  2(1s)  3(2s)  4(3s)  5(4s)  6(5s)
        public byte sPlatForm;                          // 平台选择[0附近群组(GCAP)平台]或[1地图摘取(MapPick)平台]
        public byte sTtsVolume;                         // TTS音量:0(0/TM256)  1(19/TM256)  2(39/TM256)  3(59/TM256)  4(79/TM256)  5(99/TM256)  6(119/TM256)  7(139/TM256)  8(159/TM256)  9(179/TM256)  10(199/TM256)  11(219/TM256)  12(239/TM256)  13(255/TM256)
        public byte sSoundQuality;                      // 语音质量 0:高压缩（10倍）音质；1：低压缩（2倍）音质
        /// <summary>
        /// This is the only two-byte field. Under Pack = 1 it starts at offset 244 (12 + 25 + 1 + 4
        /// × 50 + 6 one-byte fields) with no alignment gap.
        /// </summary>
        public short sTimeAdjustment;                   // 时间修正:host=0;vxwork=1
        public byte sOperator;                          // 运营商选择:0:互联互通 1:中兴
        public byte sNetworkSel;                        // 网络选择:0：专网；1：公网
        public byte sTxTone;                            // 摘机提示音:0：关；1：开
        public byte sOfflineTone;                       // 漫游新信息提示:0：关；1：开
        public byte sTelephoneFun;                      // 电话功能:0：关；1：开
        /// <summary>
        /// The two 15-byte strings close the layout at offsets 251 to 280, so the whole struct is
        /// 281 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
        public string sManufacturerId1;                 // 个性化号码第1个-为了兼容以前的，和现在的从卡区分开
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
        public string sManufacturerId2;                 // 个性化号码第2个

        // 构造函数
        public SNetwork(object para)
        {
            // Each string is set to exactly its SizeConst length, and every numeric option is set
            // to 0, which is the first code listed for that field.
            sAccount = "012345678912";
            sPassword = "0123456789012345678912345";
            sAccountAdd = 0;
            sApnAccount = "01234567890123456789012345678901234567890123456789";
            sApnUserName = "01234567890123456789012345678901234567890123456789";
            sApnPassword = "01234567890123456789012345678901234567890123456789";
            sUrlSet = "01234567890123456789012345678901234567890123456789";
            sCountry = 0;
            sApnUrlEnable = 0;
            sPttBackTime = 0;
            sPlatForm = 0;
            sTtsVolume = 0;
            sSoundQuality = 0;
            sTimeAdjustment = 0;
            sOperator = 0;
            sNetworkSel = 0;
            sTxTone = 0;
            sOfflineTone = 0;
            sTelephoneFun = 0;
            sManufacturerId1 = "012345678912345";
            sManufacturerId2 = "012345678912345";
        }
    }
}
