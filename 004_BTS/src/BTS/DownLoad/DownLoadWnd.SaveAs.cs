namespace BTS.DownLoad
{
    public partial class DownLoadWnd
    {
        /// <summary>
        /// A save-as task (data file or Excel) that is not opened when it is done: the channel
        /// menu's save-as, as the WPF menu's save-as passes bOpen false.
        /// </summary>
        public void AddSaveAsNdaxTask(Common.Channel chl, string strSaveAsPath, string strCustom, bool bExcel)
        {
            AddSaveAsNdaxTask(chl, strSaveAsPath, strCustom, bExcel, false);
        }
    }
}
