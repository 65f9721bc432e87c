namespace 俄罗斯方块.Business
{
    /// <summary>
    /// 纹理的键: Block 绑定到第一个纹理单元, 其余绑定到第二个
    /// </summary>
    internal enum TextureKey
    {
        Block,
        Background
    }
}
