/*
 * Lists the temperature, pressure and voltage items, each tagged by an EnumField attribute with a
 * label: Temp℃, Press, and UOCV for Volt.
 */
using AutoLineLogistics.Offer;
using AutoLineLogistics.Offer.GetDevFixID;
using Common;
using Common.AutoLinePlusConfig;
using Common.AutoLinePlusConfig.ExportData;
using static Common.Nda.Curve;
using Common.Ndc;

namespace AutoLineLogistics.Process.Export.Customize
{
    public enum TestTempPress
    {
        [EnumField("Temp℃")]
        Temp,
        [EnumField("Press")]
        Press,
        [EnumField("UOCV")]
        Volt,
    }
}
