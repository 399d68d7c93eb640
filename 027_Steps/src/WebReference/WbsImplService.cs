namespace Steps.WebReference
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Threading;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>
    /// SOAP proxy of the web service the client asks for test IDs (MyStart) and reports pauses to
    /// (MyPause). Each call posts one string and returns the service's reply text; the address comes
    /// from Url, which the callers set. The completed-event delegates and argument classes are in
    /// Reference.cs and Reference.CompletedEventHandlers.cs.
    /// </summary>
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "WbsImplServiceSoapBinding", Namespace = "http://tempuri.org/")]
    public partial class WbsImplService : SoapHttpClientProtocol
    {
        private SendOrPostCallback MyStartOperationCompleted;

        private SendOrPostCallback MyPauseOperationCompleted;

        public WbsImplService()
        {
        }

        public event MyStartCompletedEventHandler MyStartCompleted;

        public event MyPauseCompletedEventHandler MyPauseCompleted;

        [SoapRpcMethod("", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        [return: SoapElement("return")]
        public string MyStart(string arg0)
        {
            object[] results = this.Invoke("MyStart", new object[] { arg0 });
            return ((string)(results[0]));
        }

        public void MyStartAsync(string arg0)
        {
            this.MyStartAsync(arg0, null);
        }

        public void MyStartAsync(string arg0, object userState)
        {
            if ((this.MyStartOperationCompleted == null))
            {
                this.MyStartOperationCompleted = new SendOrPostCallback(this.OnMyStartOperationCompleted);
            }
            this.InvokeAsync("MyStart", new object[] { arg0 }, this.MyStartOperationCompleted, userState);
        }

        private void OnMyStartOperationCompleted(object arg)
        {
            if ((this.MyStartCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.MyStartCompleted(this, new MyStartCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapRpcMethod("", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        [return: SoapElement("return")]
        public string MyPause(string arg0)
        {
            object[] results = this.Invoke("MyPause", new object[] { arg0 });
            return ((string)(results[0]));
        }

        public void MyPauseAsync(string arg0)
        {
            this.MyPauseAsync(arg0, null);
        }

        public void MyPauseAsync(string arg0, object userState)
        {
            if ((this.MyPauseOperationCompleted == null))
            {
                this.MyPauseOperationCompleted = new SendOrPostCallback(this.OnMyPauseOperationCompleted);
            }
            this.InvokeAsync("MyPause", new object[] { arg0 }, this.MyPauseOperationCompleted, userState);
        }

        private void OnMyPauseOperationCompleted(object arg)
        {
            if ((this.MyPauseCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.MyPauseCompleted(this, new MyPauseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }
}
