namespace BTS.WebReference_ChlStatus {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void pushRuntimeEquiptChannelCompletedEventHandler(object sender, pushRuntimeEquiptChannelCompletedEventArgs e);
}
