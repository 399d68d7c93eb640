/*
 * Holds one PropertyChangedEventArgs per bindable property name as static readonly fields, so a
 * view model can raise PropertyChanged with a shared instance instead of allocating a new one on
 * every change. Each entry is built once, when the class is first used, and is never replaced.
 */
using System.ComponentModel;

namespace WpfBTSDALib.View
{
    /// <summary>
    /// The change notices of the data filter window's properties, made once and handed out by
    /// the property's name.
    /// </summary>
    public static class EventArgsCache
    {
        /// <summary>
        /// Each string must match its property's name exactly, because WPF bindings compare
        /// PropertyName; a misspelt name leaves bound controls showing stale values and raises no
        /// error.
        /// </summary>
        public static readonly PropertyChangedEventArgs Del0Record = new PropertyChangedEventArgs("Del0Record");

        public static readonly PropertyChangedEventArgs FilterDelErrVolt = new PropertyChangedEventArgs("FilterDelErrVolt");

        public static readonly PropertyChangedEventArgs FilterFilePath = new PropertyChangedEventArgs("FilterFilePath");

        public static readonly PropertyChangedEventArgs FilterOpenWhenFinish = new PropertyChangedEventArgs("FilterOpenWhenFinish");

        public static readonly PropertyChangedEventArgs FilterRecordCount = new PropertyChangedEventArgs("FilterRecordCount");

        public static readonly PropertyChangedEventArgs FilterSaveDir = new PropertyChangedEventArgs("FilterSaveDir");

        public static readonly PropertyChangedEventArgs FilterSection1Time = new PropertyChangedEventArgs("FilterSection1Time");

        public static readonly PropertyChangedEventArgs FilterSection1Volt = new PropertyChangedEventArgs("FilterSection1Volt");

        public static readonly PropertyChangedEventArgs FilterSection2Time1 = new PropertyChangedEventArgs("FilterSection2Time1");

        public static readonly PropertyChangedEventArgs FilterSection2Time2 = new PropertyChangedEventArgs("FilterSection2Time2");

        public static readonly PropertyChangedEventArgs FilterSection3Volt = new PropertyChangedEventArgs("FilterSection3Volt");

        public static readonly PropertyChangedEventArgs IsFilterByTimeRange = new PropertyChangedEventArgs("IsFilterByTimeRange");

        /// <summary>
        /// One instance is handed to every receiver, but PropertyName is read-only, so no receiver
        /// can change what later notifications carry.
        /// </summary>
        public static readonly PropertyChangedEventArgs IsLoading = new PropertyChangedEventArgs("IsLoading");

        public static readonly PropertyChangedEventArgs SaveFileName = new PropertyChangedEventArgs("SaveFileName");

        /// <summary>
        /// SaveFileNameExtension is a separate notice from SaveFileName, so a view model raises
        /// each one for its own property.
        /// </summary>
        public static readonly PropertyChangedEventArgs SaveFileNameExtension = new PropertyChangedEventArgs("SaveFileNameExtension");

        public static readonly PropertyChangedEventArgs SourceFilePath = new PropertyChangedEventArgs("SourceFilePath");
    }
}
