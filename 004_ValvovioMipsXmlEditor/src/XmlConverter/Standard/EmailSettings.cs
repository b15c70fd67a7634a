/*
 * Holds the settings for sending email. The DisplayName, Category and Description attributes label
 * each property for a property grid, and IniProperty marks each one for ini handling. The string
 * setters reject null with ArgumentNullException, but the fields start null, so the getters return
 * null until a value is assigned. Enabled has no check.
 */
using System;
using System.Diagnostics;
using System.Xml;
using System.ComponentModel;
using System.Drawing.Design;
using Valvovio.Mips.Xml.Config.Settings;
using Valvovio.Ini;

namespace Valvovio.Mips.Xml.Editor.XmlConverter.Standard
{
    /// <summary>
    /// Summarizes all five settings on one debugger line.
    /// </summary>
    [DebuggerDisplay("Enabled = {Enabled}, Sender = {Sender}, Receivers = {Receivers}, Subject = {Subject}, SmtpServer = {SmtpServer}")]
    [DefaultProperty("Enabled")]
    public class EmailSettings
    {
        /// <summary>
        /// The backing fields are hidden from the debugger, which shows the properties instead.
        /// </summary>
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

        #region Constructors

        /// <summary>
        /// Leaves Enabled false and every string null.
        /// </summary>
        public EmailSettings()
        {
        }

        #endregion Constructors

        [IniProperty]
        [DisplayName("Käytössä")]
        [Category("Sähköposti")]
        [Description("Määrittää onko sähköpostilähetys käytössä")]
        public bool Enabled
        {
            [DebuggerStepThrough]
            get { return _enabled; }
            [DebuggerStepThrough]
            set { _enabled = value; }
        }

        [IniProperty]
        [DisplayName("Lähettäjä")]
        [Category("Sähköposti")]
        [Description("Lähettäjän sähköpostiosoite")]
        public string Sender
        {
            [DebuggerStepThrough]
            get { return _sender; }
            [DebuggerStepThrough]
            set
            {
                // An empty string is accepted; only null is rejected.
                if (value == null)
                    throw new ArgumentNullException("value");
                _sender = value;
            }
        }

        [IniProperty]
        [DisplayName("Vastaanottajat")]
        [Category("Sähköposti")]
        [Description("Sähköpostin vastaanottajien osoitteet välilyönnillä eroteltuina")]
        public string Receivers
        {
            [DebuggerStepThrough]
            get { return _receivers; }
            [DebuggerStepThrough]
            set
            {
                // Receivers is a single string. Its description calls for addresses separated by
                // spaces, but this setter does not check that format.
                if (value == null)
                    throw new ArgumentNullException("value");
                _receivers = value;
            }
        }

        [IniProperty]
        [DisplayName("Otsikko")]
        [Category("Sähköposti")]
        [Description("Sähköpostiviestin otsikko")]
        public string Subject
        {
            [DebuggerStepThrough]
            get { return _subject; }
            [DebuggerStepThrough]
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");
                _subject = value;
            }
        }

        [IniProperty]
        [DisplayName("Sähköpostipalvelin")]
        [Category("Sähköposti")]
        [Description("Käytettävän sähköpostipalvelimen DNS-nimi tai IP-osoite")]
        public string SmtpServer
        {
            [DebuggerStepThrough]
            get { return _smtpServer; }
            [DebuggerStepThrough]
            set
            {
                // The description allows either a DNS name or an IP address. The value is stored
                // without validation.
                if (value == null)
                    throw new ArgumentNullException("value");
                _smtpServer = value;
            }
        }
    }
}
