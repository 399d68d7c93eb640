// Stands in for CATL.MES.CellTest.machineIntegrationParametricData of the CATL MES cell-test library (not served
// by any registry): one parameter of a cell's result as the FTS upload sends it (its name, its value as text and
// the name of its data type, e.g. "NUMBER", "TEXT").
namespace CATL.MES.CellTest
{
    public class machineIntegrationParametricData
    {
        public string name { get; set; }

        public string value { get; set; }

        public string dataType { get; set; }
    }
}
