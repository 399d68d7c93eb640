/*
 * Builds reordered copies of the form's channel list `_listChl` for display, with one method per
 * sortable quantity. Each method takes a direction flag and applies LINQ OrderBy or
 * OrderByDescending to its key. Most then break ties with ThenBy on DevID, UnitID and ChlID, and
 * ToList makes a new list, so `_listChl` keeps its own order. The methods read only `_listChl` and
 * share no other state, so they can be called in any order. The list allocated first in each
 * method is replaced in both branches.
 */
using System.Windows.Forms;
using System.Data;
using System.IO.Ports;
using Network;
using System.Linq;
using System.Collections.Generic;
using Common;

namespace BTS
{
    public partial class ViewList : Form
    {
        /// <summary>
        /// Orders by address: DevID, then UnitID, then ChlID. Descending reverses all three keys,
        /// unlike most sorts here. For example, (1,2,3), (1,1,5) and (0,9,9) ascending give
        /// (0,9,9), (1,1,5), (1,2,3).
        /// </summary>
        unsafe private List<ListChlItem> SortByUnitChl(bool bAsc)
        {
            List<ListChlItem> ListChl = new List<ListChlItem>();
            if (bAsc)
            {
                ListChl = _listChl.OrderBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            else
            {
                ListChl = _listChl.OrderByDescending(table => table.Chl.DevID).ThenByDescending(table => table.Chl.UnitID).ThenByDescending(table => table.Chl.ChlID).ToList();
            }
            return ListChl;
        }
        /// <summary>
        /// Barcode is the only key. LINQ ordering is stable, so items with equal barcodes keep
        /// their relative order from `_listChl`.
        /// </summary>
        unsafe private List<ListChlItem> SortByBarcode(bool bAsc)
        {
            List<ListChlItem> ListChl = new List<ListChlItem>();
            if (bAsc)
            {
                ListChl = _listChl.OrderBy(table => table.Barcode).ToList();
            }
            else
            {
                ListChl = _listChl.OrderByDescending(table => table.Barcode).ToList(); ;
            }
            return ListChl;
        }
        /// <summary>
        /// StepID is the primary key. The direction flag flips only this key, and ties stay in
        /// ascending address order. For example, descending with steps 2 on device 1, 2 on device 0
        /// and 5 gives step 5 first, then the two step-2 channels with device 0 before device 1.
        /// </summary>
        unsafe private List<ListChlItem> SortByStep(bool bAsc)
        {
            List<ListChlItem> ListChl = new List<ListChlItem>();

            if (bAsc)
            {
                ListChl = _listChl.OrderBy(table => table.Chl.StepID).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();

            }
            else
            {
                ListChl = _listChl.OrderByDescending(table => table.Chl.StepID).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            return ListChl;
        }
        /// <summary>
        /// Ties on Cycle fall back to UnitID and ChlID without DevID. Channels on different devices
        /// with equal Cycle, UnitID and ChlID therefore keep their `_listChl` order.
        /// </summary>
        unsafe private List<ListChlItem> SortByCycle(bool bAsc)
        {
            List<ListChlItem> ListChl = new List<ListChlItem>();
            if (bAsc)
            {
                ListChl = _listChl.OrderBy(table => table.Chl.Cycle).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            else
            {
                ListChl = _listChl.OrderByDescending(table => table.Chl.Cycle).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            return ListChl;
        }
        /// <summary>
        /// Two status keys, WorkTypee then StepType, are flipped together by the flag. The address
        /// tie-breakers that follow stay ascending either way.
        /// </summary>
        unsafe private List<ListChlItem> SortByWorkStatus(bool bAsc)
        {
            List<ListChlItem> ListChl = new List<ListChlItem>();
            if (bAsc)
            {
                ListChl = _listChl.OrderBy(table => table.Chl.WorkTypee).ThenBy(table => table.Chl.StepType).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();

            }
            else
            {
                ListChl = _listChl.OrderByDescending(table => table.Chl.WorkTypee).ThenByDescending(table => table.Chl.StepType).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();

            }
            return ListChl;
        }
        /// <summary>
        /// Only the Volt key follows the flag. Channels with equal voltage stay grouped in
        /// ascending DevID/UnitID/ChlID order in both directions. For example, 3.2 on device 1, 3.2
        /// on device 0 and 4.1 sorted descending give 4.1, then 3.2 on device 0, then 3.2 on device
        /// 1.
        /// </summary>
        unsafe private List<ListChlItem> SortByVolt(bool bAsc)
        {
            List<ListChlItem> ListChl = new List<ListChlItem>();
            if (bAsc)
            {
                ListChl = _listChl.OrderBy(table => table.Chl.Volt).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();

            }
            else
            {
                ListChl = _listChl.OrderByDescending(table => table.Chl.Volt).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();

            }
            return ListChl;
        }
        /// <summary>
        /// Same pattern as the voltage sort, keyed on Curr, with ascending address tie-breakers in
        /// both directions.
        /// </summary>
        unsafe private List<ListChlItem> SortByCurr(bool bAsc)
        {
            List<ListChlItem> ListChl = new List<ListChlItem>();


            if (bAsc)
            {
                ListChl = _listChl.OrderBy(table => table.Chl.Curr).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();

            }
            else
            {
                ListChl = _listChl.OrderByDescending(table => table.Chl.Curr).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();

            }
            return ListChl;
        }
        /// <summary>
        /// Sorts on CurrStepRange, so channels sharing a range form contiguous blocks, each block
        /// in ascending address order.
        /// </summary>
        unsafe private List<ListChlItem> SortByCurrRange(bool bAsc)
        {
            List<ListChlItem> ListChl = new List<ListChlItem>();


            if (bAsc)
            {
                ListChl = _listChl.OrderBy(table => table.Chl.CurrStepRange).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();

            }
            else
            {
                ListChl = _listChl.OrderByDescending(table => table.Chl.CurrStepRange).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();
            }
            return ListChl;
        }
        /// <summary>
        /// The key read here is Chl.TestTime. Equal times fall back to ascending address order.
        /// </summary>
        unsafe private List<ListChlItem> SortByStepTime(bool bAsc)
        {
            List<ListChlItem> ListChl = new List<ListChlItem>();


            if (bAsc)
            {
                ListChl = _listChl.OrderBy(table => table.Chl.TestTime).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();

            }
            else
            {
                ListChl = _listChl.OrderByDescending(table => table.Chl.TestTime).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();

            }
            return ListChl;
        }
        /// <summary>
        /// Keyed on TotalTime, with the flag applied only to that key and not to the address
        /// tie-breakers.
        /// </summary>
        unsafe private List<ListChlItem> SortByTotalTime(bool bAsc)
        {
            List<ListChlItem> ListChl = new List<ListChlItem>();


            if (bAsc)
            {
                ListChl = _listChl.OrderBy(table => table.Chl.TotalTime).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();

            }
            else
            {
                ListChl = _listChl.OrderByDescending(table => table.Chl.TotalTime).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();

            }
            return ListChl;
        }
        /// <summary>
        /// Keyed on CCap. Equal values are ordered by DevID, UnitID and ChlID ascending in both
        /// directions.
        /// </summary>
        unsafe private List<ListChlItem> SortByCCap(bool bAsc)
        {
            List<ListChlItem> ListChl = new List<ListChlItem>();


            if (bAsc)
            {
                ListChl = _listChl.OrderBy(table => table.Chl.CCap).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();

            }
            else
            {
                ListChl = _listChl.OrderByDescending(table => table.Chl.CCap).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();

            }
            return ListChl;
        }
        /// <summary>
        /// Keyed on DCap, following the same pattern as the CCap sort, so both capacity sorts break
        /// ties identically.
        /// </summary>
        unsafe private List<ListChlItem> SortByDCap(bool bAsc)
        {
            List<ListChlItem> ListChl = new List<ListChlItem>();


            if (bAsc)
            {
                ListChl = _listChl.OrderBy(table => table.Chl.DCap).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();

            }
            else
            {
                ListChl = _listChl.OrderByDescending(table => table.Chl.DCap).ThenBy(table => table.Chl.DevID).ThenBy(table => table.Chl.UnitID).ThenBy(table => table.Chl.ChlID).ToList();

            }
            return ListChl;
        }
    }
}
