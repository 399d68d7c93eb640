/*
 * Checks that a step column's title and cell text follow the user's units, and that an aux channel
 * column takes its title from the aux type and gets a Key of its own.
 */
using BTSDALib;
using Common;
using NdaCurve = Common.Nda.Curve;
using Xunit;

namespace BTSDALib.Tests
{
    public class DataGridColumnTests
    {
        [Fact]
        public void AColumnIsTitledAndFilledInTheUsersUnitsAndAnAuxColumnIsKeptApart()
        {
            SysConfigParam config = new SysConfigParam();
            config.Init();
            SystemUnit unit = config.SysUnit;
            // With Volt unit 3 the title ends in (mV), and 3.9 is shown as text starting with
            // 3900.
            unit.Volt = 3;
            TreeGridColumnParam col = new TreeGridColumnParam { Value = NdaCurve.AxisType.Volt, DataType = NdaCurve.DataType.STEP };
            Assert.Equal(NdaCurve.Text(NdaCurve.AxisType.Volt) + "(mV)", col.ToString(unit));
            NdaCurve.StepParam step = new NdaCurve.StepParam { EndVolt = 3.9 };
            Assert.Equal(unit.ToDisplayValueStr(3.9, Unit.type.Volt), step.ToDisplayValueStr(NdaCurve.AxisType.Volt, unit));
            Assert.StartsWith("3900", step.ToDisplayValueStr(NdaCurve.AxisType.Volt, unit));

            TreeGridColumnParam aux = new TreeGridColumnParam { Value = NdaCurve.AxisType.Volt, DataType = NdaCurve.DataType.STEP };
            // Setting DataTypeItem turns a Volt step column into an aux temperature column, titled
            // by AuxDataType.Text.
            aux.DataTypeItem = new AuxDataTypeItem(AuxDataType.type.Temperature, 2);
            Assert.Equal(AuxDataType.Text(aux.DataTypeItem, true), aux.ToString(unit));
            // Different keys keep the aux column apart from a plain column of the same axis type.
            Assert.NotEqual(col.Key(), aux.Key());
        }
    }
}
