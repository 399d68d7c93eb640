using System.Collections.Generic;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// TMH curve lines (TMH_曲线_OCVIR_HPPC_放电): after the result sheet, the formation data
        /// of the fixture (FormOrCap set by CheckFormOrCap) goes out as the formation summary
        /// workbook (Info, Cycle and Statis sheets in the formation folder), the DORVEREL one.
        /// Its result is not checked by the caller.
        /// </summary>
        private bool ExportWTTFromData(FixtureStatus fix, List<FixtureConfig> listFixConfig)
        {
            return ExportSummaryFile_DORVEREL_Form(listFixConfig, fix);
        }
    }
}
