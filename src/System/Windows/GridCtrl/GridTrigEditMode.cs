/*
 * Click is the zero member, so it is the value of any unset field of this type.
 */
namespace System.Windows.GridCtrl
{
    /// <summary>
    /// 单击或双击开始编辑
    /// </summary>
    public enum GridTrigEditMode
    {
        Click,
        DoubleClick,
    }
}
