/*
 * Blocks the clipboard on a control by giving it an empty context menu and, in KeyDown,
 * suppressing Ctrl+C, Ctrl+X, Ctrl+V, Ctrl+Insert, Shift+Insert and Shift+Delete. Calling it twice
 * adds the key handler twice.
 */
namespace System.Windows.Forms.Components
{
    public static class CtrlHandlers
    {
        /// <summary>
        /// 禁止复制、剪切、粘贴：快捷键与右键菜单
        /// </summary>
        public static void SetControlForbiddenCCP(Control ctrl)
        {
            ctrl.ContextMenu = new ContextMenu();
            ctrl.KeyDown += new KeyEventHandler(ForbiddenCCPKeyDown);
        }

        private static void ForbiddenCCPKeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Control && (Keys.C == e.KeyCode || Keys.X == e.KeyCode || Keys.V == e.KeyCode || Keys.Insert == e.KeyCode))
                || (e.Shift && (Keys.Insert == e.KeyCode || Keys.Delete == e.KeyCode)))
            {
                e.SuppressKeyPress = true;
            }
        }
    }
}
