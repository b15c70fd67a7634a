using System;
using System.Xml.Serialization;

namespace Valvovio.Net.Mail.Exchange.ExchangeWebServices {
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public enum AffectedTaskOccurrencesType {
        /// <remarks/>
        AllOccurrences,
        /// <remarks/>
        SpecifiedOccurrenceOnly,
    }
}
