namespace Steps
{
    /// <summary>
    /// 菜单事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void EventMenuItemClickHandle(object sender, MenuItemClickEventArgs e);
}
