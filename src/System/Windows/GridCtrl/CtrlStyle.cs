/*
 * Stored in Param.EditType to choose which editor control a cell opens.
 */
namespace System.Windows.GridCtrl
{
    /// <summary>
    /// 单元格编辑控件类型
    /// </summary>
    public enum CtrlStyle
    {
        Text,
        Numeric,
        HTextBox,
        DateTime,
        Combox,
        CheckBox,
    }
}
