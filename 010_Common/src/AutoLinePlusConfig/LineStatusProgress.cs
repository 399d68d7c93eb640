namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// The states a Plus auto-line fixture passes through, from free through barcode, step, start,
    /// run, result, export and throw-up to the end; the *_yu states are those of a prediction run.
    /// A line lists the states it uses (AutoLineConfigPlus.listalStatusProgress).
    /// </summary>
    public static class LineStatusProgress
    {
        public enum alStatusProgress
        {
            None = -1,
            alStatusProgress_0Free,
            alStatusProgress_1PutIn,
            alStatusProgress_2WaitStart,
            alStatusProgress_3GetBarcode,
            alStatusProgress_4GetStep,
            alStatusProgress_5CheckCanStart,
            alStatusProgress_6Starting,
            alStatusProgress_7Runing,
            alStatusProgress_8CheckBarcodeFinish,
            alStatusProgress_9Export,
            alStatusProgress_10AnalyticThrow,
            alStatusProgress_11GetResult,
            alStatusProgress_12SendResult,
            alStatusProgress_13TestFinish,
            alStatusProgress_14LeakRate,
            alStatusProgress_15TempCheck,
            alStatusProgress_16GetBarcode_yu,
            alStatusProgress_17GetStep_yu,
            alStatusProgress_18CheckCanStart,
            alStatusProgress_19Starting,
            alStatusProgress_20Runing,
            alStatusProgress_21CheckBarcodeFinish_yu,
            alStatusProgress_22GetResult_yu,
            alStatusProgress_23VerifyResult_yu,
            alStatusProgress_24TestFinish_xunjian,
            alStatusProgress_25BlockUp,
            alStatusProgress_26OpenPress,
            Ready,
            Start,
            End,
            WaitStart,
            Progress,
            GetResult,
            Running,
            UpDate,
            ThrowUpData,
            LeakDetection,
            TemperatureCheck,
            StatusIdle,
            Patient,
            Result_Successful,
            Press_TvoLeakSuccessu,
            Leak_Leak7200_LeakSuccessu,
            _42s_curve_expory,
            Capacity_Grade_Export,
            Data_Analytic_Throw,
            JiaJuChaXunLiShiData,
            JiaJuHuoQuJieGuo,
            JiaJuShangBaoShuJu,
            JiaJuXiaFaJieGuo,
            ExcuteStep,
            CheckStart,
            BarCode,
            BlockUp,
            预测开始,
            错误码处理,
            产品上报,
            _匹条码完成,
            烤箱前数据导出,
            烤箱前数据上报,
            进烤箱前,
            保温测试数据导出,
            保温测试数据上报,
            保温测试数据保存,
            进第二段加热保温烤箱,
            继测,
            继测上报,
            清空将测试,
            连接PLC,
            未连接PLC,
            // The stages 002's process steps and 003's executor name in words: the numbered
            // stages they move through (the free tray waits for the start, the barcode is got, the
            // start runs in its own thread until its channels run, the export runs on the pool ...).
            等待启动 = alStatusProgress_2WaitStart,
            获取条码 = alStatusProgress_3GetBarcode,
            波峰扫描启动 = alStatusProgress_6Starting,
            批号完成 = alStatusProgress_7Runing,
            上料将变继测 = alStatusProgress_19Starting,
            进烤箱前继测扫码完成 = alStatusProgress_20Runing,
            数据导出 = alStatusProgress_9Export,
            泄漏率测试 = alStatusProgress_14LeakRate,
            温度曲线监控 = alStatusProgress_15TempCheck,
            保压测试 = alStatusProgress_25BlockUp,
        }

        public static string Text(alStatusProgress p)
        {
            return PlusEnumText.Text(p);
        }

        public static alStatusProgress TextToProgress(string s)
        {
            return PlusEnumText.FromText<alStatusProgress>(s);
        }

        /// <summary>A state of a prediction run.</summary>
        public static bool IsPrediction_yu(alStatusProgress p)
        {
            return p.ToString().EndsWith("_yu");
        }
    }
}
