namespace Steps
{
    /// <summary>
    /// 当前行切换事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void EventCurrentRowChangedHandle(object sender, CurrentRowChangedEventArgs e);
}
