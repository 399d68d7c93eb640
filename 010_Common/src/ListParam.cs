using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// The columns of the channel list view: which value each shows, its header text, unit, width
    /// and alignment, and the column sets per start mode. Type numbers are kept in the settings
    /// (dash-joined), so 0 is no column. Several names stand for one column: the list's export
    /// code and its cell code name them differently.
    /// </summary>
    public static class ListParam
    {
        public enum type
        {
            None = 0,
            rowNumber = 1,
            chl_id = 2,
            chlID = chl_id,
            code = 3,
            barcode = 4,
            BARCODE = barcode,
            Barcode = barcode,
            barcodeScanning = 5,
            sn = 6,
            batchNoSN = sn,
            state = 7,
            work_status = state,
            volt = 8,
            curr = 9,
            curr_range = 10,
            currRange = curr_range,
            cap = 11,
            capacity = cap,
            eng = 12,
            cc_cap = 13,
            cCap = cc_cap,
            cd_cap = 14,
            DCap = cd_cap,
            cc_eng = 15,
            cEnergy = cc_eng,
            cd_eng = 16,
            DEnergy = cd_eng,
            step_id = 17,
            stepID = step_id,
            cycle_id = 18,
            cycID = cycle_id,
            step_name = 19,
            test_name = 20,
            batchNameTestName = test_name,
            start_time = 21,
            startTime = start_time,
            total_time = 22,
            totalTime = total_time,
            testTime = 23,
            end_time = 24,
            endTime = end_time,
            END_TIME = end_time,
            end_time1 = 25,
            share_end_time = 26,
            RUNNING_DURATION = 27,
            freeTime = 28,
            creator = 29,
            projectFile = 30,
            open_vol = 31,
            openVolt = open_vol,
            // plat_time1 to plat_cap3 are one range (the list asks for them together).
            plat_time1 = 32,
            platTime1 = plat_time1,
            plat_time2 = 33,
            platTime2 = plat_time2,
            plat_time3 = 34,
            platTime3 = plat_time3,
            plat_cap1 = 35,
            platCap1 = plat_cap1,
            plat_cap2 = 36,
            platCap2 = plat_cap2,
            plat_cap3 = 37,
            platCap3 = plat_cap3,
            // end_cap to end_vol are one range too.
            end_cap = 38,
            endCap = end_cap,
            end_vol = 39,
            endVolt = end_vol,
            aux_vol = 40,
            ambientVolt = aux_vol,
            aux_temp = 41,
            ambientTemp = aux_temp,
            cap_rate = 42,
            CAPACITY = 43,
            ENERGY_EFFICIENCY = 44,
            battery_mass = 45,
            specificCapacity = 46,
            dispSpeMass = 47,
            quavilor_mes_sample_no = 48,
            mesSamplNo = quavilor_mes_sample_no,
            quavilor_mes_mapping_lot = 49,
            mesLot = quavilor_mes_mapping_lot,
            quavilor_mes_last_step_no = 50,
            mesLastStepNo = quavilor_mes_last_step_no,
            quavilor_mes_last_cycle_no = 51,
            mesLastCycleNo = quavilor_mes_last_cycle_no,
            quavilor_mes_cell_id = 52,
            mesCellID = quavilor_mes_cell_id,
            quavilor_mes_batch_id = 53,
            mesBatchID = quavilor_mes_batch_id,
            quavilor_mes_bind_status = 54,
            quavilorMesBindInfoState = quavilor_mes_bind_status,
            /// <summary>The filler column after the last one (no value of its own).</summary>
            ROW_NUM = 55,
        }

        private static readonly type[] _common =
        {
            type.rowNumber, type.chl_id, type.code, type.barcode, type.barcodeScanning, type.sn, type.state, type.volt,
            type.curr, type.curr_range, type.cap, type.eng, type.cc_cap, type.cd_cap, type.cc_eng, type.cd_eng,
            type.step_id, type.cycle_id, type.step_name, type.test_name, type.start_time, type.total_time, type.testTime,
            type.end_time, type.end_time1, type.share_end_time, type.RUNNING_DURATION, type.freeTime, type.creator,
            type.projectFile, type.open_vol, type.plat_time1, type.plat_time2, type.plat_time3, type.plat_cap1,
            type.plat_cap2, type.plat_cap3, type.end_cap, type.end_vol, type.aux_vol, type.aux_temp, type.cap_rate,
            type.CAPACITY, type.ENERGY_EFFICIENCY, type.battery_mass, type.specificCapacity, type.dispSpeMass,
        };

        private static readonly type[] _quavilorMes =
        {
            type.quavilor_mes_sample_no, type.quavilor_mes_mapping_lot, type.quavilor_mes_last_step_no,
            type.quavilor_mes_last_cycle_no, type.quavilor_mes_cell_id, type.quavilor_mes_batch_id,
            type.quavilor_mes_bind_status,
        };

        /// <summary>
        /// Every column the list can show, in its default order.
        /// </summary>
        public static readonly type[] AllParams = _common;

        /// <summary>
        /// The columns in the LG start mode (the same set).
        /// </summary>
        public static readonly type[] AllParamsLG = _common;

        /// <summary>
        /// The columns in the QUAVILOR start mode: every column and its MES binding columns.
        /// </summary>
        public static readonly type[] AllParamsQUAVILOR = _common.Concat(_quavilorMes).ToArray();

        /// <summary>
        /// The columns shown before the user picks any.
        /// </summary>
        public static readonly List<type> DefaultParams = new List<type>
        {
            type.rowNumber, type.chl_id, type.barcode, type.state, type.volt, type.curr, type.cap, type.eng,
            type.step_id, type.cycle_id, type.step_name, type.test_name, type.start_time, type.total_time,
        };

        public static readonly List<type> DefaultLgParams = DefaultParams;

        /// <summary>
        /// The header text of a column: its resource string in the current language, else its name.
        /// </summary>
        public static string Text(type t, SystemSet.StartMode mode)
        {
            string name = t.ToString();
            string text = Common.Resource.Resource.ResourceManager.GetString(name, Common.Resource.Resource.Culture);
            return string.IsNullOrEmpty(text) ? name : text;
        }

        /// <summary>
        /// The unit kind of a column's values (n_A: shown without a unit).
        /// </summary>
        public static Unit.type UnitType(type t)
        {
            switch (t)
            {
                case type.volt:
                case type.open_vol:
                case type.end_vol:
                case type.aux_vol:
                    return Unit.type.Volt;
                case type.cap:
                case type.cc_cap:
                case type.cd_cap:
                case type.plat_cap1:
                case type.plat_cap2:
                case type.plat_cap3:
                case type.end_cap:
                    return Unit.type.Cap;
                case type.eng:
                case type.cc_eng:
                case type.cd_eng:
                    return Unit.type.Energy;
                case type.aux_temp:
                    return Unit.type.Temp;
                default:
                    return Unit.type.n_A;
            }
        }

        /// <summary>
        /// How a column's cells are aligned: numbers to the right, text to the left.
        /// </summary>
        public static DataGridViewContentAlignment Alignment(type t)
        {
            return UnitType(t) != Unit.type.n_A || t == type.curr || t == type.rowNumber || t == type.chl_id
                || t == type.step_id || t == type.cycle_id
                ? DataGridViewContentAlignment.MiddleRight
                : DataGridViewContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// A column's width in pixels: wider for names, times and codes.
        /// </summary>
        public static int Width(type t)
        {
            switch (t)
            {
                case type.barcode:
                case type.barcodeScanning:
                case type.sn:
                case type.test_name:
                case type.step_name:
                case type.projectFile:
                case type.start_time:
                case type.end_time:
                case type.end_time1:
                case type.share_end_time:
                    return 140;
                default:
                    return 80;
            }
        }
    }
}
