/*
 * Fixes the About form's size for its rounded region, the Win32 drop-shadow class style, and the
 * texts that its labels and error box show.
 */
namespace 俄罗斯方块
{
	public partial class FrmAbout
	{
		/// <summary>
		/// 窗体的宽和高(圆角区域用)
		/// </summary>
		private const int display_width = 360, display_height = 240;

		/// <summary>
		/// Win32的窗口类样式: 阴影
		/// </summary>
		private const int CS_DROPSHADOW = 0x20000;

		/// <summary>
		/// When a link's program fails to open, the message box text starts with this prefix and
		/// the program name follows on its own line.
		/// </summary>
		private const string LB_LOADERROR1 = "无法打开:";
		private const string LB_LOADERROR2 = "请检查系统是否设置了默认的浏览器和邮件程序。";
		private const string LBAbout_Version = "版本:";
		private const string LBAbout_PublishDate = "发布日期:";
		private const string LBAbout_About_1 = "关注作者:";
		private const string LBAbout_About_2 = "微博";
		private const string LBAbout_Website = "网站:";
		private const string LBAbout_Contact = "联系:";
	}
}
