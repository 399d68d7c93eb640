/*
 * Shows one multi-channel continue task as a list row. Resfresh copies the test ID, channel text,
 * start time and step from the wrapped TaskItem. It then chooses the status text and status class.
 * The constructor runs it once, and the values are snapshots until Resfresh runs again.
 */
using System.ComponentModel;
using Common;
using Common.Resource;
using PropertyChanged;
using Upgrade;

namespace WpfBTS.Models
{
    public class HisContinueMultItem : INotifyPropertyChanged
    {
        private HisContinueMultLoading.TaskItem _item =
            new HisContinueMultLoading.TaskItem((Channel) null);

        public HisContinueMultItem(HisContinueMultLoading.TaskItem item)
        {
            _item = item;
            Resfresh();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public int Index { get; set; }
        public uint TestID { get; set; }
        public string ChlStr { get; set; }
        public string StartTime { get; set; }
        public int StepIndex { get; set; }
        public string StatusStr { get; set; }
        public string Status { get; set; }

        public void Resfresh()
        {
            TestID = _item.CurrTestID;
            ChlStr = _item.Chl.ToString(false);
            StartTime = _item.StartTime;
            StepIndex = _item.StepIndex;
            // Status is picked in order. A load error code wins first, and a whitespace-only code
            // counts as no error. Next, any state ordered after QUERY_DATA_COMPLETE counts as a
            // failed continue. Otherwise the item's own status text is shown, with Normal only
            // while it is WAIT_START and success for every other state.
            if (!string.IsNullOrWhiteSpace(_item.LoadErrCode))
            {
                StatusStr = _item.LoadErrCode;
                Status = Resource.error;
            }
            else if (_item.ContinueStatus > HisContinueMultLoading.TaskItem.Status.QUERY_DATA_COMPLETE)
            {
                StatusStr = Resource.continueFailed;
                Status = Resource.error;
            }
            else
            {
                StatusStr = _item.StatusStr;
                if (_item.ContinueStatus == HisContinueMultLoading.TaskItem.Status.WAIT_START)
                    Status = Resource.Normal;
                else
                    Status = Resource.success;
            }
        }
    }
}
