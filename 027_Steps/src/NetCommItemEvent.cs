namespace Steps
{
    /// <summary>
    /// 已经选择的设备争取到连接回调
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void NetCommItemEvent(object sender, CommItemEvent e);
}
