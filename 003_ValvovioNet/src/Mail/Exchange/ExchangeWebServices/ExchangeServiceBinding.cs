using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Services.Description;
using System.Security.Permissions;
namespace Valvovio.Net.Mail.Exchange.ExchangeWebServices {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void AddDelegateCompletedEventHandler(object sender, AddDelegateCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public partial class AddDelegateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal AddDelegateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name = "ExchangeServiceBinding", Namespace = Ews.Messages)]
    public partial class ExchangeServiceBinding : SoapHttpClientProtocol {
        /// <remarks/>
        [SoapDocumentMethodAttribute(Ews.Messages + "/FindFolder", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("FindFolderResponse", Namespace = Ews.Messages)]
        public FindFolderResponseType FindFolder([XmlElementAttribute("FindFolder", Namespace = Ews.Messages)] FindFolderType FindFolder1) {
            object[] results = this.Invoke("FindFolder", new object[] { FindFolder1 });
            return ((FindFolderResponseType)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethodAttribute(Ews.Messages + "/FindItem", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("FindItemResponse", Namespace = Ews.Messages)]
        public FindItemResponseType FindItem([XmlElementAttribute("FindItem", Namespace = Ews.Messages)] FindItemType FindItem1) {
            object[] results = this.Invoke("FindItem", new object[] { FindItem1 });
            return ((FindItemResponseType)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethodAttribute(Ews.Messages + "/GetItem", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("GetItemResponse", Namespace = Ews.Messages)]
        public GetItemResponseType GetItem([XmlElementAttribute("GetItem", Namespace = Ews.Messages)] GetItemType GetItem1) {
            object[] results = this.Invoke("GetItem", new object[] { GetItem1 });
            return ((GetItemResponseType)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethodAttribute(Ews.Messages + "/GetAttachment", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("GetAttachmentResponse", Namespace = Ews.Messages)]
        public GetAttachmentResponseType GetAttachment([XmlElementAttribute("GetAttachment", Namespace = Ews.Messages)] GetAttachmentType GetAttachment1) {
            object[] results = this.Invoke("GetAttachment", new object[] { GetAttachment1 });
            return ((GetAttachmentResponseType)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethodAttribute(Ews.Messages + "/DeleteItem", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("DeleteItemResponse", Namespace = Ews.Messages)]
        public DeleteItemResponseType DeleteItem([XmlElementAttribute("DeleteItem", Namespace = Ews.Messages)] DeleteItemType DeleteItem1) {
            object[] results = this.Invoke("DeleteItem", new object[] { DeleteItem1 });
            return ((DeleteItemResponseType)(results[0]));
        }
    }
}
