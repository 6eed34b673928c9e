namespace ZENTANIX.Pol.Common
{
    /// <summary>
    /// 数据包解析错误
    /// </summary>
    public enum ZENTANIXDataPackageError
    {
        None = 0,
    }
}
