namespace ZENTANIX.Pol.BroadCast
{
    /// <summary>
    /// PTT Error Test 测试数据模式，占一个字节
    /// </summary>
    public enum TestPatternType : byte
    {
        Undefined = 0,
    }
}
