namespace BTS.WebReference_GetTestID {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void MyStartCompletedEventHandler(object sender, MyStartCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void MyPauseCompletedEventHandler(object sender, MyPauseCompletedEventArgs e);
}
