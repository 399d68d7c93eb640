using System.Collections.Generic;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Hands the DCIR results the fixtures hold (each fixture's ListDcirParams) to the window
        /// (ShowTestData) as rows of its DCIR grid: channel, barcode, open voltage (V0), the two
        /// pulse voltages, the first pulse current, the DCIR and the discharge capacity.
        /// </summary>
        public void UpdateDcirTest()
        {
            List<DcrType> listDcir = new List<DcrType>();
            foreach (FixtureStatus fix in ListFixStatus)
            {
                foreach (DcrParam dcr in fix.ListDcirParams)
                {
                    int nChl = 0;
                    int.TryParse(dcr.ChlID, out nChl);
                    DcrType row = new DcrType();
                    row.Chl = nChl;
                    row.Barcode = dcr.Barcode ?? string.Empty;
                    row.V0 = dcr.OpenVolt;
                    row.V1 = dcr.V1;
                    row.V2 = dcr.V2;
                    row.I = dcr.I1;
                    row.DCIR = dcr.DCIR;
                    row.Capacity = dcr.DischargeCapacity;
                    listDcir.Add(row);
                }
            }
            if (ShowTestData != null)
            {
                ShowTestData(listDcir);
            }
        }
    }
}
