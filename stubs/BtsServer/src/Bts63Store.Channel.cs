// Stands in for the BtsServer service's database: a row in channel for each of the device's channels (its place as
// the channel map gives it, its ranges and the newest test started on it), from which the client's backup finds a
// server's channels, and the finish row of each test that ended normally (bts_dfdata_finish<yyyyMMdd> of the test's
// start day, finish_status Common.Port.ev_normalfinish), which the client's backup and export wait for.
namespace BtsServer
{
    public partial class Bts63Store
    {
        /// <summary>
        /// A channel of the device, kept with the test it has when it has a row already.
        /// </summary>
        public void ChannelKept(uint devUid, uint unitID, uint chlID, uint volRange, double chgRange, double dchgRange)
        {
            Exec("insert into channel (dev_uid, unit_id, chl_id, rng_vol, rng_cur, rng_cur_d) values (@p0, @p1, @p2, @p3, @p4, @p5)"
                + " on duplicate key update rng_vol = @p3, rng_cur = @p4, rng_cur_d = @p5",
                devUid, unitID, chlID, volRange, chgRange, dchgRange);
        }

        private void FinishKept(uint devUid, uint unitID, uint chlID, uint testID, string suffix)
        {
            Exec("create table if not exists bts_dfdata_finish" + suffix + " like bts_dfdata_finish");
            Exec("replace into bts_dfdata_finish" + suffix + " (dev_uid, unit_id, chl_id, test_id, finish_status) values (@p0, @p1, @p2, @p3, @p4)",
                devUid, unitID, chlID, testID, (int)Common.Port.ev_normalfinish);
        }
    }
}
