// The files write AutoLinePlusConfig.FixStatusPlus (and the like) with "using Common;": they mean the types in the
// namespace Common.AutoLinePlusConfig, which a using of Common does not bring in.
global using AutoLinePlusConfig = Common.AutoLinePlusConfig;
// Log.Leaver.X with "using Common;" likewise means the levels in the namespace Common.Log.
global using Log = Common.Log;
