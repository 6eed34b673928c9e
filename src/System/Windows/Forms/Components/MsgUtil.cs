/*
 * A single process-wide style setting; Gray is the enum's only member and its zero value, so it is
 * also the default.
 */
namespace System.Windows.Forms.Components
{
    public enum AnimateMsgStyle
    {
        Gray,
    }

    /// <summary>
    /// 消息框的显示风格
    /// </summary>
    public static class MsgUtil
    {
        public static AnimateMsgStyle MsgStyle;
    }
}
