/*
 * MainFrm passes a resource key as Name and the localized string for that key as Text.
 */
namespace System.Windows.GridCtrl
{
    /// <summary>
    /// 表格列定义
    /// </summary>
    public class DataShownGridColumn
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; }
        public bool Editable { get; set; }
    }
}
