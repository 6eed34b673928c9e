/// <summary>
/// 设备基本信息长度
/// </summary>


namespace ZENTANIX.Dal
{
    /// <summary>
    /// Fixed byte length of each field in the record; all eight together total 59 bytes.
    /// </summary>
    public sealed class SDeviceLength
    {
        public const int LEN_SERIAL_NUM = 16; //序列号
        public const int LEN_MODEL_NUM = 15;  //型号
        public const int LEN_DEVICE_ID = 10;  //终端号
        public const int LEN_FREQ_RANGE = 1;  //频率范围
        public const int LEN_SOFT_VER = 5;    //软件版本
        public const int LEN_HARD_VER = 5;    //硬件版本
        public const int LEN_CPS_VER = 5;     //逻辑版本
        public const int LEN_RESVERD = 2;     //保留位
    }
}
