namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// The file layouts a Plus auto line reads its barcodes and steps in, with their texts.
    /// </summary>
    public static class GetTemplate
    {
        public enum GetBarcodeTemplate
        {
            default_csv,
            Dalrono_Customize
        }

        public enum GetStepTemplate
        {
            R7,
            DalronoCustomize
        }

        public static string GetBarcodeTemplateText(GetBarcodeTemplate t) { return PlusEnumText.Text(t); }

        public static GetBarcodeTemplate TextToGetBarcodeTemplate(string s) { return PlusEnumText.FromText<GetBarcodeTemplate>(s); }

        public static string GetStepTemplateText(GetStepTemplate t) { return PlusEnumText.Text(t); }

        public static GetStepTemplate TextToGetStepTemplate(string s) { return PlusEnumText.FromText<GetStepTemplate>(s); }
    }
}
