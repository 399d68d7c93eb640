// The calibration files write Calculate.BoxCalc, Calculate.KBValue ... with "using Common.Cail;": they mean the
// classes of the namespace Common.Cail.Calculate, which a using of Common.Cail does not bring in.
global using Calculate = Common.Cail.Calculate;
