/*
 * Fixes the help form's size for its rounded region, the Win32 drop-shadow class style, and the
 * texts of its title and tabs.
 */
namespace 俄罗斯方块
{
	public partial class frmHelp
	{
		/// <summary>
		/// 窗体的宽和高(圆角区域用)
		/// </summary>
		private const int display_width = 400, display_height = 300;

		/// <summary>
		/// Win32的窗口类样式: 阴影
		/// </summary>
		private const int CS_DROPSHADOW = 0x20000;

		private const string LB_HelpNameOfFile = "游戏说明";
		private const string LB_HelpPlay = "游戏说明";
		private const string LB_HelpExplain = "游戏控制";
	}
}
