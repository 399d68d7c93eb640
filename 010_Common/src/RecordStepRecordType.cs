using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: RecordStepRecordType.
    /// </summary>
    public class RecordStepRecordType
    {
    }
}
