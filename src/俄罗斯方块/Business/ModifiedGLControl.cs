namespace 俄罗斯方块.Business
{
    /// <summary>
    /// 我修改后的的GLControl
    /// </summary>
    class ModifiedGLControl : OpenTK.GLControl
    {
        /// <summary>
        /// 告诉框架，在收到任何KEY(如上左下右等)事件时认为已经处理。
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool IsInputKey(System.Windows.Forms.Keys keyData)
        {
            // Returning true for every key makes arrow keys reach the control as key events
            // instead of moving focus.
            return true; //直接返回已经处理
        }
    }
}
