namespace BTS.WebReference_ChlStatus {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    /// <summary>
    /// SOAP proxy of the equipment-channel console service: pushRuntimeEquiptChannel posts the channels' run-time
    /// status (a JSON array text) and returns the service's reply. The completed-event delegate is in Reference.cs.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EquiptChannelConsoleServiceImplServiceSoapBinding", Namespace="http://tempuri.org/")]
    public partial class EquiptChannelConsoleServiceImplService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public EquiptChannelConsoleServiceImplService() {
            this.Url = "http://127.0.0.1/EquiptChannelConsoleServiceImplService";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pushRuntimeEquiptChannel([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg0) {
            object[] results = this.Invoke("pushRuntimeEquiptChannel", new object[] {
                        arg0});
            return ((string)(results[0]));
        }
    }
}
