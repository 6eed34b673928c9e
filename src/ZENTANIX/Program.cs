/*
 * Starts the desktop application by setting the message style, turning on error, warning and fatal
 * log output, and running the main form, showing any escaping exception in a message box.
 */
namespace ZENTANIX
{
	using System;
	using System.Windows.Forms;
using System.Windows.Forms.Components;
	using System.Core.Commons;
using ZENTANIX.Pol;

	static class Program
	{
		/// <summary>
		/// 应用程序的主入口点。
		/// </summary>
		[STAThread]
		static void Main()
		{
            try
            {
                MsgUtil.MsgStyle = AnimateMsgStyle.Gray;
                LoggerSwitch.ErrorOutputOn = true;
                LoggerSwitch.WarnOutputOn = true;
                LoggerSwitch.FatalOutputOn = true;
                Log.Warn("MaxEFrom:"+Constant.MAX_EEFROM_ADDR );
                // Must run before any form is created, because SetCompatibleTextRenderingDefault
                // throws once a window exists.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainFrm());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
		}
	}
}
