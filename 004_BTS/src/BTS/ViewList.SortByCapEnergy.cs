/*
 * Returns `_listChl` reordered by one channel column, in ascending or descending order chosen by a
 * flag. Each method builds a LINQ query and materialises it with ToList, so the caller gets a new
 * list and `_listChl` itself keeps its order. All the methods break ties the same way, by DevID,
 * then UnitID, then ChlID, always ascending. Only the first key follows the direction flag, so
 * rows with equal values keep a fixed device/unit/channel order in either direction.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using BTSDALib;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;

namespace BTS
{
    public partial class ViewList : Form
    {
        /// <summary>
        /// Orders channels by Chl.Cap: low to high when bAsc is true, high to low otherwise. Equal
        /// capacities fall back to DevID, UnitID and ChlID. For example, two channels with Cap 5 on
        /// devices 2 and 1 put device 1 first, whatever the direction.
        /// </summary>
        private List<BTS.ViewList.ListChlItem> SortByCap(bool bAsc)
        {
            List<BTS.ViewList.ListChlItem> list = new List<BTS.ViewList.ListChlItem>();
            if (bAsc)
            {
                // The orderby clause becomes OrderBy followed by ThenBy calls, so the later keys
                // only decide between rows whose earlier keys compare equal.
                return (from table in _listChl
                        orderby table.Chl.Cap,
                        table.Chl.DevID,
                        table.Chl.UnitID,
                        table.Chl.ChlID
                        select table).ToList();
            }
            else
            {
                // The descending keyword applies to Cap alone; DevID, UnitID and ChlID stay
                // ascending in this branch too.
                return (from table in _listChl
                        orderby table.Chl.Cap descending,
                        table.Chl.DevID,
                        table.Chl.UnitID,
                        table.Chl.ChlID
                        select table).ToList();
            }
        }
        /// <summary>
        /// Orders channels by capacity per unit of battery mass, Chl.Cap divided by the item's
        /// BatteryMass, computed as the sort key for each item. For example, Cap 2 with mass 0.5
        /// gives 4 and Cap 3 with mass 1 gives 3, so the first item comes first when descending
        /// even though its raw Cap is smaller.
        /// </summary>
        private List<BTS.ViewList.ListChlItem> SortByCapRate(bool bAsc)
        {
            List<BTS.ViewList.ListChlItem> list = new List<BTS.ViewList.ListChlItem>();
            if (bAsc)
            {
                // The ratio expression is the primary key; the device, unit and channel IDs only
                // separate items whose ratios are equal.
                return (from table in _listChl
                        orderby table.Chl.Cap / table.BatteryMass,
                        table.Chl.DevID,
                        table.Chl.UnitID,
                        table.Chl.ChlID
                        select table).ToList();
            }
            else
            {
                // Only the ratio is reversed here; the ID tie-breakers remain ascending.
                return (from table in _listChl
                        orderby table.Chl.Cap/table.BatteryMass descending,
                        table.Chl.DevID,
                        table.Chl.UnitID,
                        table.Chl.ChlID
                        select table).ToList();
            }
        }
        /// <summary>
        /// Orders channels by Chl.CEng in the requested direction, with the usual device, unit and
        /// channel ID tie-break so equal values list in a stable order.
        /// </summary>
        private List<BTS.ViewList.ListChlItem> SortByCEng(bool bAsc)
        {
            List<BTS.ViewList.ListChlItem> list = new List<BTS.ViewList.ListChlItem>();
            if (bAsc)
            {
                return (from table in _listChl
                        orderby table.Chl.CEng,
                        table.Chl.DevID,
                        table.Chl.UnitID,
                        table.Chl.ChlID
                        select table).ToList();
            }
            else
            {
                return (from table in _listChl
                        orderby table.Chl.CEng descending,
                        table.Chl.DevID,
                        table.Chl.UnitID,
                        table.Chl.ChlID
                        select table).ToList();
            }
        }
        /// <summary>
        /// Orders channels by Chl.DEng in the requested direction; ties resolve by DevID, UnitID,
        /// then ChlID ascending.
        /// </summary>
        private List<BTS.ViewList.ListChlItem> SortByDEng(bool bAsc)
        {
            List<BTS.ViewList.ListChlItem> list = new List<BTS.ViewList.ListChlItem>();
            if (bAsc)
            {
                return (from table in _listChl
                        orderby table.Chl.DEng,
                        table.Chl.DevID,
                        table.Chl.UnitID,
                        table.Chl.ChlID
                        select table).ToList();
            }
            else
            {
                return (from table in _listChl
                        orderby table.Chl.DEng descending,
                        table.Chl.DevID,
                        table.Chl.UnitID,
                        table.Chl.ChlID
                        select table).ToList();
            }
        }

        /// <summary>
        /// Orders channels by Chl.Eng in the requested direction. It follows the same pattern as
        /// the CEng and DEng sorts, differing only in the field read from Chl.
        /// </summary>
        private List<BTS.ViewList.ListChlItem> SortByEng(bool bAsc)
        {
            List<BTS.ViewList.ListChlItem> list = new List<BTS.ViewList.ListChlItem>();
            if (bAsc)
            {
                return (from table in _listChl
                        orderby table.Chl.Eng,
                        table.Chl.DevID,
                        table.Chl.UnitID,
                        table.Chl.ChlID
                        select table).ToList();
            }
            else
            {
                return (from table in _listChl
                        orderby table.Chl.Eng descending,
                        table.Chl.DevID,
                        table.Chl.UnitID,
                        table.Chl.ChlID
                        select table).ToList();
            }
        }
        /// <summary>
        /// Orders by the item's StepName rather than a field of Chl, using that type's default
        /// comparer. Channels with the same step name are then listed by device, unit and channel
        /// ID.
        /// </summary>
        private List<BTS.ViewList.ListChlItem> SortByStepName(bool bAsc)
        {
            List<BTS.ViewList.ListChlItem> list = new List<BTS.ViewList.ListChlItem>();
            if (bAsc)
            {
                return (from table in _listChl
                        orderby table.StepName,
                        table.Chl.DevID,
                        table.Chl.UnitID,
                        table.Chl.ChlID
                        select table).ToList();
            }
            else
            {
                return (from table in _listChl
                        orderby table.StepName descending,
                        table.Chl.DevID,
                        table.Chl.UnitID,
                        table.Chl.ChlID
                        select table).ToList();
            }
        }
        /// <summary>
        /// Orders by the item's SN in the requested direction. Duplicate SN values are grouped
        /// together and ordered among themselves by DevID, UnitID and ChlID.
        /// </summary>
        private List<BTS.ViewList.ListChlItem> SortBySn(bool bAsc)
        {
            List<BTS.ViewList.ListChlItem> list = new List<BTS.ViewList.ListChlItem>();
            if (bAsc)
            {
                return (from table in _listChl
                        orderby table.SN,
                        table.Chl.DevID,
                        table.Chl.UnitID,
                        table.Chl.ChlID
                        select table).ToList();
            }
            else
            {
                return (from table in _listChl
                        orderby table.SN descending,
                        table.Chl.DevID,
                        table.Chl.UnitID,
                        table.Chl.ChlID
                        select table).ToList();
            }
        }
        /// <summary>
        /// Orders by the item's Creator with the default comparer for its type; equal creators fall
        /// back to ascending device, unit and channel IDs.
        /// </summary>
        private List<BTS.ViewList.ListChlItem> SortByCreator(bool bAsc)
        {
            List<BTS.ViewList.ListChlItem> list = new List<BTS.ViewList.ListChlItem>();
            if (bAsc)
            {
                return (from table in _listChl
                        orderby table.Creator,
                        table.Chl.DevID,
                        table.Chl.UnitID,
                        table.Chl.ChlID
                        select table).ToList();
            }
            else
            {
                return (from table in _listChl
                        orderby table.Creator descending,
                        table.Chl.DevID,
                        table.Chl.UnitID,
                        table.Chl.ChlID
                        select table).ToList();
            }
        }
        /// <summary>
        /// Orders by StartTime, earliest first when bAsc is true and latest first otherwise.
        /// Channels sharing a start time are listed by ID.
        /// </summary>
        private List<BTS.ViewList.ListChlItem> SortByStartTime(bool bAsc)
        {
            List<BTS.ViewList.ListChlItem> list = new List<BTS.ViewList.ListChlItem>();
            if (bAsc)
            {
                return (from table in _listChl
                        orderby table.StartTime,
                        table.Chl.DevID,
                        table.Chl.UnitID,
                        table.Chl.ChlID
                        select table).ToList();
            }
            else
            {
                return (from table in _listChl
                        orderby table.StartTime descending,
                        table.Chl.DevID,
                        table.Chl.UnitID,
                        table.Chl.ChlID
                        select table).ToList();
            }
        }
        /// <summary>
        /// Orders by the item's TestName in the requested direction, with the shared ID tie-break
        /// so channels under one test appear in device, unit, channel order.
        /// </summary>
        private List<BTS.ViewList.ListChlItem> SortByTestName(bool bAsc)
        {
            List<BTS.ViewList.ListChlItem> list = new List<BTS.ViewList.ListChlItem>();
            if (bAsc)
            {
                return (from table in _listChl
                        orderby table.TestName,
                        table.Chl.DevID,
                        table.Chl.UnitID,
                        table.Chl.ChlID
                        select table).ToList();
            }
            else
            {
                return (from table in _listChl
                        orderby table.TestName descending,
                        table.Chl.DevID,
                        table.Chl.UnitID,
                        table.Chl.ChlID
                        select table).ToList();
            }
        }
        /// <summary>
        /// Orders by OpenVolt in the requested direction. Equal voltages resolve by DevID, UnitID
        /// and ChlID, so the result for a given flag does not depend on the current order of
        /// `_listChl`.
        /// </summary>
        private List<BTS.ViewList.ListChlItem> SortByOpenVolt(bool bAsc)
        {
            List<BTS.ViewList.ListChlItem> list = new List<BTS.ViewList.ListChlItem>();
            if (bAsc)
            {
                return (from table in _listChl
                        orderby table.OpenVolt,
                        table.Chl.DevID,
                        table.Chl.UnitID,
                        table.Chl.ChlID
                        select table).ToList();
            }
            else
            {
                return (from table in _listChl
                        orderby table.OpenVolt descending,
                        table.Chl.DevID,
                        table.Chl.UnitID,
                        table.Chl.ChlID
                        select table).ToList();
            }
        }
        /// <summary>
        /// Orders by PlatTime1 in the requested direction; the primary key is read from the list
        /// item itself, and ties use the channel's DevID, UnitID and ChlID.
        /// </summary>
        private List<BTS.ViewList.ListChlItem> SortByPlatTime1(bool bAsc)
        {
            List<BTS.ViewList.ListChlItem> list = new List<BTS.ViewList.ListChlItem>();
            if (bAsc)
            {
                return (from table in _listChl
                        orderby table.PlatTime1,
                        table.Chl.DevID,
                        table.Chl.UnitID,
                        table.Chl.ChlID
                        select table).ToList();
            }
            else
            {
                return (from table in _listChl
                        orderby table.PlatTime1 descending,
                        table.Chl.DevID,
                        table.Chl.UnitID,
                        table.Chl.ChlID
                        select table).ToList();
            }
        }
    }
}
