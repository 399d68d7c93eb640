namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// Where each step of a Plus auto line gets what it needs: the barcode, the step file and the
    /// result (local files, the PLC, a MES or the WCS over WCF), how test data is thrown up, and
    /// which MES, WCF and database kinds are used; with the text each choice is shown by.
    /// </summary>
    public static class MethodOfObta
    {
        public enum GetBarcodeTheWay
        {
            LocalGetBarcode,
            GetBarcodeFromPLC,
            GetBarcodeFromMES,
            GetBarcodeFromWCF,
            TempGetBarcode,
            FromUnifiedDirectory,
            FromSingleDirectory
        }

        public enum GetStepTheWay
        {
            LocalGetStep,
            GetStepFromPLC,
            GetStepFromMES,
            GetStepFromWCF,
            TempGetStep,
            ProductionLine,
            Platform,
            OneWayPath,
            MultipathPath,
            DynamicAcquisitionOfSingleLine,
            Dock
        }

        public enum GetResult
        {
            GetResult,
            CustomizeResult,
            MESGetResult,
            MESResult,
            Customize,
            RTCommunication,
            Bts_ServerCommunication
        }

        /// <summary>Where a fixture's process type (which step it runs) comes from.</summary>
        public enum FixtureProcessType
        {
            FromProcessType,
            Plc,
            Server
        }

        public enum ThrowUpType
        {
            SQLServer,
            WCF,
            ETH
        }

        public enum MESType
        {
            R7MES,
            R7_MES_WCF,
            Restful,
            NMakeMes
        }

        public enum WCFType
        {
            R7,
            R7WCF
        }

        /// <summary>Where a channel's state is asked for before a start.</summary>
        public enum ChlStates
        {
            MES,
            WCF
        }

        public enum DatabaseType
        {
            DatabaseType_local,
            DatabaseType_waibu,
            SqlServer,
            mssql
        }

        /// <summary>The Plus names of PLC types (AutoLineConfigPlus.devPlcType): NOTPLC, no PLC.</summary>
        public static class DevPlcType
        {
            public const Device.PlcType NOTPLC = Device.PlcType.None;
        }

        public static string GetStepTheWayText(GetStepTheWay t) { return PlusEnumText.Text(t); }

        public static GetStepTheWay TextToGetStepTheWay(string s) { return PlusEnumText.FromText<GetStepTheWay>(s); }

        public static string GetResultText(GetResult t) { return PlusEnumText.Text(t); }

        public static GetResult TextToGetResult(string s) { return PlusEnumText.FromText<GetResult>(s); }

        public static string FixtureProcessTypeText(FixtureProcessType t) { return PlusEnumText.Text(t); }

        public static FixtureProcessType TextToFixtureProcessType(string s) { return PlusEnumText.FromText<FixtureProcessType>(s); }

        public static string ThrowUpTypeText(ThrowUpType t) { return PlusEnumText.Text(t); }

        public static ThrowUpType TextToThrowUpType(string s) { return PlusEnumText.FromText<ThrowUpType>(s); }

        public static string MESTypeText(MESType t) { return PlusEnumText.Text(t); }

        public static MESType TextToMESType(string s) { return PlusEnumText.FromText<MESType>(s); }

        public static string WCFTypeText(WCFType t) { return PlusEnumText.Text(t); }

        public static WCFType TextToWCFType(string s) { return PlusEnumText.FromText<WCFType>(s); }

        public static string ChlStatesText(ChlStates t) { return PlusEnumText.Text(t); }

        public static ChlStates TextToChlStates(string s) { return PlusEnumText.FromText<ChlStates>(s); }

        public static string DatabaseTypeText(DatabaseType t) { return PlusEnumText.Text(t); }

        public static DatabaseType TextToDatabaseType(string s) { return PlusEnumText.FromText<DatabaseType>(s); }

        public static string GetBarcodeTheWayText(GetBarcodeTheWay t) { return PlusEnumText.Text(t); }

        public static GetBarcodeTheWay TextToGetBarcodeTheWay(string s) { return PlusEnumText.FromText<GetBarcodeTheWay>(s); }
    }
}
