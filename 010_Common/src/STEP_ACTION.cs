namespace Common
{
    /// <summary>
    /// The step types a test's step records (cap_step.step_type) carry, by the names the battery
    /// match view queries them with; the numbers are the device's step type numbers (StepType.type).
    /// </summary>
    public enum STEP_ACTION
    {
        /// <summary>Constant-current charge.</summary>
        CCCHG = StepType.type.CC_CHG,
        /// <summary>Constant-current discharge.</summary>
        CCDCHG = StepType.type.CC_DCHG,
        /// <summary>Constant-current constant-voltage discharge.</summary>
        CDCHG = StepType.type.CCCV_DCHG,
        /// <summary>Constant-power discharge.</summary>
        CPDCHG = StepType.type.CP_DCHG,
        /// <summary>Constant-resistance discharge.</summary>
        IRDCHG = StepType.type.CR_DCHG,
        /// <summary>Constant-voltage discharge.</summary>
        CWDCHG = StepType.type.CV_DCHG,
    }
}
