// DownloadStepGuidFileManager names the data file's types as Nda.NdaFile with "using Common;": it means the namespace
// Common.Nda, which a using of Common does not bring in.
global using Nda = Common.Nda;
