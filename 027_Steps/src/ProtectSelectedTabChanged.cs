namespace Steps
{
    /// <summary>
    /// 保护选项卡切换时的事件委托类别声明
    /// </summary>
    public delegate void ProtectSelectedTabChanged(int nSelectIndex);
}
