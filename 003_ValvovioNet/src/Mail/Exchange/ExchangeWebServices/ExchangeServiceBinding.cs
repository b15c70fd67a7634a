using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Services.Description;
using System.Security.Permissions;
namespace Valvovio.Net.Mail.Exchange.ExchangeWebServices {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void AddDelegateCompletedEventHandler(object sender, AddDelegateCompletedEventArgs e);
}
