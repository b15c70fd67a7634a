namespace Valvovio.Mips.Xml.Editor.XmlConverter.Original
{
    using Valvovio.Ini;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;

    [DefaultProperty("Enabled"), DebuggerDisplay("Enabled = {Enabled}, Sender = {Sender}, Receivers = {Receivers}, Subject = {Subject}, SmtpServer = {SmtpServer}")]
    public class EmailSettings
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _enabled;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _sender;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _receivers;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _subject;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _smtpServer;

        public EmailSettings()
        {
        }

        [Description("Määrittää onko sähköpostilähetys käytössä"), DisplayName("Käytössä"), Category("Sähköposti")]
        [IniProperty]
        public bool Enabled
        {
            [DebuggerStepThrough]
            get
            {
                return this._enabled;
            }
            [DebuggerStepThrough]
            set
            {
                this._enabled = value;
            }
        }

        [Description("Sähköpostin vastaanottajien osoitteet välilyönnillä eroteltuina"), Category("Sähköposti"), DisplayName("Vastaanottajat")]
        [IniProperty]
        public string Receivers
        {
            [DebuggerStepThrough]
            get
            {
                return this._receivers;
            }
            [DebuggerStepThrough]
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                this._receivers = value;
            }
        }

        [Category("Sähköposti"), DisplayName("Lähettäjä"), Description("Lähettäjän sähköpostiosoite")]
        [IniProperty]
        public string Sender
        {
            [DebuggerStepThrough]
            get
            {
                return this._sender;
            }
            [DebuggerStepThrough]
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                this._sender = value;
            }
        }

        [DisplayName("Otsikko"), Category("Sähköposti"), Description("Sähköpostiviestin otsikko")]
        [IniProperty]
        public string Subject
        {
            [DebuggerStepThrough]
            get
            {
                return this._subject;
            }
            [DebuggerStepThrough]
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                this._subject = value;
            }
        }

        [Category("Sähköposti"), DisplayName("Sähköpostipalvelin"), Description("Käytettävän sähköpostipalvelimen DNS-nimi tai IP-osoite")]
        [IniProperty]
        public string SmtpServer
        {
            [DebuggerStepThrough]
            get
            {
                return this._smtpServer;
            }
            [DebuggerStepThrough]
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                this._smtpServer = value;
            }
        }
    }
}
