/*
 * Keeps the author's site, mail, update, microblog and download addresses as constants. The update
 * check adds version and language query values to the update address.
 */
namespace 俄罗斯方块
{
    /// <summary>
    /// 作者的网址和联系方式. 真实地址不详, 这里是 example.com 下的占位地址.
    /// </summary>
    static class MyDeclare
    {
        public const string Website = "http://www.example.com/";
        public const string Email = "mailto:author@example.com";
        public const string WebsiteForUpdate = "http://www.example.com/update";
        public const string WebsiteForWeibo = "http://weibo.example.com/";
        public const string WebsiteForDownload = "http://www.example.com/download";
    }
}
