namespace System.Pub
{
    /// <summary>
    /// 下拉项：Key 为存放值，Value 为显示文字
    /// </summary>
    public class ComboxItem
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
