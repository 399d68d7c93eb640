// Stands in for the BtsServer service's database: the steps of an older (612-protocol) device's test, one row a
// step (bts613_step: the step's number and type), copied into the history table h_bts613_step<yyyyMMdd> of the
// test's start day when the test ends, as the client's export reads them.
using System.Collections.Generic;

namespace BtsServer
{
    public partial class Bts63Store
    {
        public void StepsStarted(uint devUid, uint unitID, uint chlID, uint testID, IEnumerable<KeyValuePair<int, int>> steps)
        {
            Exec("delete from bts613_step where dev_uid = @p0 and unit_id = @p1 and chl_id = @p2", devUid, unitID, chlID);
            foreach (KeyValuePair<int, int> s in steps)
            {
                Exec("insert into bts613_step (dev_uid, unit_id, chl_id, test_id, modify_index, step_id, step_type) values (@p0, @p1, @p2, @p3, 0, @p4, @p5)",
                    devUid, unitID, chlID, testID, s.Key, s.Value);
            }
        }

        private void StepsEnded(uint devUid, uint unitID, uint chlID, uint testID, string suffix)
        {
            Exec("create table if not exists h_bts613_step" + suffix + " like bts613_step");
            Exec("insert into h_bts613_step" + suffix + " select * from bts613_step where dev_uid = @p0 and unit_id = @p1 and chl_id = @p2 and test_id = @p3",
                devUid, unitID, chlID, testID);
        }
    }
}
