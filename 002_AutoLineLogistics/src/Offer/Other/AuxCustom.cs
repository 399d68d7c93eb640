/*
 * Splits one auxiliary channel's custom readings into separate lists by measurement kind, such as
 * temperature, pressure, humidity, voltage and current. builder is the only entry point. It clears
 * every list and returns with them empty unless the channel is of Custom type. Otherwise it fills
 * the lists from the typed data array and from four fixed real-time slots. The public properties
 * hand out the list instances themselves, so callers see the contents change on the next builder
 * call.
 */
using System.Collections.Generic;
using Common;

namespace AutoLineLogistics.Offer.Other
{
    public class AuxCustom
    {
        public List<double> listTemp
        {
            get { return _listTemp; }
            set { _listTemp = value; }
        }
        public List<double> listPress
        {
            get { return _listPress; }
            set { _listPress = value; }
        }
        public List<double> listpa
        {
            get { return _listpa; }
            set { _listpa = value; }
        }
        public List<double> listHumidity
        {
            get { return _listHumidity; }
            set { _listHumidity = value; }
        }
        public List<double> listVolt
        {
            get { return _listVolt; }
            set { _listVolt = value; }
        }
        public List<double> listCurr
        {
            get { return _listCurr; }
            set { _listCurr = value; }
        }
        public List<double> listThickness
        {
            get { return _listThickness; }
            set { _listThickness = value; }
        }
        public List<double> LstFlow
        {
            get { return _listFlow; }
            set { _listFlow = value; }
        }
        public List<double> listIR
        {
            get { return _listIR; }
            set { _listIR = value; }
        }
        public List<double> listVOC
        {
            get { return _listVOC; }
            set { _listVOC = value; }
        }
        /// <summary>
        /// Clears each list in place rather than replacing it, so references handed out through the
        /// properties keep pointing at the live lists.
        /// </summary>
        private void ValueClear()
        {
            _listTemp.Clear();
            _listPress.Clear();
            _listpa.Clear();
            _listHumidity.Clear();
            _listVolt.Clear();
            _listCurr.Clear();
            _listThickness.Clear();
            _listFlow.Clear();
            _listIR.Clear();
            _listVOC.Clear();
        }
        public void builder(AuxChl aux)
        {
            ValueClear();
            if (aux.ChlType != ChlType.type.Custom)
            {
                return;
            }
            // ListCustomDataType and ListCustomData are read at the same index. Type code 0 ends
            // the scan, codes 1 to 4 pick a list, and any other code is skipped. For example,
            // types [1, 2, 0, 3] put data[0] into temperature and data[1] into pressure, and
            // ignore data[3].
            for (int i = 0; i < aux.ListCustomDataType.Count; i++)
            {
                if (aux.ListCustomDataType[i] == 0)
                {
                    break;
                }
                else if (aux.ListCustomDataType[i] == 1)
                {
                    _listTemp.Add(aux.ListCustomData[i]);
                }
                else if (aux.ListCustomDataType[i] == 2)
                {
                    _listPress.Add(aux.ListCustomData[i]);
                }
                else if (aux.ListCustomDataType[i] == 3)
                {
                    _listpa.Add(aux.ListCustomData[i]);
                }
                else if (aux.ListCustomDataType[i] == 4)
                {
                    _listHumidity.Add(aux.ListCustomData[i]);
                }
            }
            // Slots 13 to 16 are added after the typed data, each routed by its own validity flag
            // read as a unit kind. As a result, the pressure list can hold values from both code 2
            // entries and an m_kPa slot.
            AddAuxCustomD((DataFlag.CustomDUnit)aux.RT.CustomValid13, aux.RT.CustomValue13);
            AddAuxCustomD((DataFlag.CustomDUnit)aux.RT.CustomValid14, aux.RT.CustomValue14);
            AddAuxCustomD((DataFlag.CustomDUnit)aux.RT.CustomValid15, aux.RT.CustomValue15);
            AddAuxCustomD((DataFlag.CustomDUnit)aux.RT.CustomValid16, aux.RT.CustomValue16);
        }
        /// <summary>
        /// The backing lists are created once with the object and reused by every builder call.
        /// </summary>
        List<double> _listTemp = new List<double>();
        List<double> _listPress = new List<double>();
        List<double> _listpa = new List<double>();
        List<double> _listHumidity = new List<double>();
        List<double> _listVolt = new List<double>();
        List<double> _listCurr = new List<double>();
        List<double> _listThickness = new List<double>();
        List<double> _listFlow = new List<double>();
        List<double> _listIR = new List<double>();
        List<double> _listVOC = new List<double>();

        /// <summary>
        /// Voltage and current are converted to base units with SystemUnit.ToBaseValue, the other
        /// listed kinds are stored as read, and a flag not listed here drops the value.
        /// </summary>
        private void AddAuxCustomD(DataFlag.CustomDUnit c, double value)
        {
            if (c == DataFlag.CustomDUnit.m_V)
            {
                _listVolt.Add(SystemUnit.ToBaseValue(value, Unit.UnitIndex.Volt));
            }
            else if (c == DataFlag.CustomDUnit.m_A)
            {
                _listCurr.Add(SystemUnit.ToBaseValue(value, Unit.UnitIndex.Curr));
            }
            else if (c == DataFlag.CustomDUnit.Thickness)
            {
                _listThickness.Add(value);
            }
            else if (c == DataFlag.CustomDUnit.m_kPa)
            {
                _listPress.Add(value);
            }
            else if (c == DataFlag.CustomDUnit.m_flow)
            {
                _listFlow.Add(value);
            }
            else if (c == DataFlag.CustomDUnit.m_ir)
            {
                _listIR.Add(value);
            }
            else if (c == DataFlag.CustomDUnit.m_VOC)
            {
                _listVOC.Add(value);
            }

        }

    }
}
