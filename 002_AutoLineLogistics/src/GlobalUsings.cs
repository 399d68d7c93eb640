// The files write AutoLinePlusConfig.FixStatusPlus (and the like) with "using Common;": they mean the types in the
// namespace Common.AutoLinePlusConfig, which a using of Common does not bring in.
global using AutoLinePlusConfig = Common.AutoLinePlusConfig;
// Log.Leaver.X with "using Common;" likewise means the levels in the namespace Common.Log.
global using Log = Common.Log;
// OfferSql.MysqlBts and GetDevFixID.GetChannel with "using AutoLineLogistics.Offer;" mean the namespaces under
// AutoLineLogistics.Offer, which that using does not bring in either.
global using OfferSql = AutoLineLogistics.Offer.OfferSql;
global using GetDevFixID = AutoLineLogistics.Offer.GetDevFixID;
// ExportData.CustomReportEnum outside AutoLineLogistics.Process.Export means the namespace of the report settings.
global using ExportData = Common.AutoLinePlusConfig.ExportData;
// UnitIndex.X with "using Common;" means the units of Common.Unit.
global using UnitIndex = Common.Unit.UnitIndex;
