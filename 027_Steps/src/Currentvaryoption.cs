namespace Steps
{
    /// <summary>
    /// 定义切换电压是的回调函数
    /// </summary>
    public delegate void EventCurrentVarIndexChangedHandle(object sender, CurrentVarIndexChangedEventArgs e);
}
