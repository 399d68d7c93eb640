// The Network files write Log.Leaver with "using Common;": they mean the levels in the namespace Common.Log,
// which a using of Common does not bring in.
global using Log = Common.Log;
global using Cail = Common.Cail;
global using Calculate = Common.Cail.Calculate;
