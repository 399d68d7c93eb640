using BTS.MiniCellPlus.Config.Page;
using Common.AutoLinePlusConfig;
using Xunit;

namespace AutoLineTests
{
    /// <summary>
    /// The Plus line's MES settings page: what it loads from one configuration it saves into the
    /// configuration it is given next (the settings window's load / save of a page).
    /// </summary>
    public class PlusConfigPageTests
    {
        [Fact]
        public void TheMesPageSavesWhatItLoaded()
        {
            AutoLineConfigPlus loaded = new AutoLineConfigPlus();
            loaded.listMESType.Add(MethodOfObta.MESType.R7MES);
            loaded.listMESType.Add(MethodOfObta.MESType.Restful);
            loaded.currMesType = MethodOfObta.MESType.Restful;
            loaded.MESAnalogDocking = true;
            loaded.nOperationID_R7MES = 31;
            loaded.MESuserID_R7MES = 7;

            using (MesWnd page = new MesWnd())
            {
                page.ConfigPlus = loaded;
                page.LoadPageWnd();
                Assert.True(page.VerifyParameIsLegal());

                AutoLineConfigPlus saved = new AutoLineConfigPlus();
                page.ConfigPlus = saved;
                page.SaveParame();

                Assert.Equal(MethodOfObta.MESType.Restful, saved.currMesType);
                Assert.True(saved.MESAnalogDocking);
                Assert.Equal(31, saved.nOperationID_R7MES);
                Assert.Equal(7, saved.MESuserID_R7MES);
            }
        }
    }
}
