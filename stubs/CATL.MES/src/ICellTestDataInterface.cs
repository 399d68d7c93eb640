// Stands in for CATL.MES.CellTest.ICellTestDataInterface of the CATL MES cell-test library (not served by any
// registry): the parser of a cell's test data file into the parameters the MES uploads take.
namespace CATL.MES.CellTest
{
    public interface ICellTestDataInterface
    {
        CellICTestParams ParseICLogFile(string strFilePath, string strBackupPath, out string strMSG, out string exMessage);

        CellAGTestParams ParseAGLogFile(string strFilePath, string strBackupPath, int step, out string strMSG, out string exMessage);

        CellBGTestParams ParseBGLogFile(string strFilePath, string strBackupPath, int step, out string strMSG, out string exMessage);

        CellDGTestParams ParseDGLogFile(string strFilePath, string strBackupPath, int step, out string strMSG, out string exMessage);
    }
}
