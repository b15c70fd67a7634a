using System;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.ComponentModel;

namespace Valvovio.Mips.Xml.Editor
{
    internal partial class AboutBox : Form
    {
        public AboutBox()
        {
            // Must run first, because it creates the labels and the text box that the following
            // lines assign to.
            InitializeComponent();

            this.Text = AssemblyTitle;
            labelProductName.Text = AssemblyProduct;
            labelVersion.Text = String.Format("Version {0}", AssemblyVersion);
            labelCopyright.Text = AssemblyCopyright;
            labelCompanyName.Text = AssemblyCompany;

            textBoxDescription.Text = AddReferencedAssemblies();
        }
        #region Assemblyn attribuuttien käyttö

        public string AssemblyTitle
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);

                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];

                    // An empty title counts as missing, so both cases fall through to the
                    // file-name fallback.
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }

                // The fallback is the assembly's location without folder or extension; for
                // example, a CodeBase ending in Editor.exe gives Editor.
                return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);

                // Without the attribute the label gets an empty string rather than failing.
                if (attributes.Length == 0) return String.Empty;
                else return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public string AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);

                if (attributes.Length == 0) return String.Empty;
                else return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public string AssemblyCompany
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);

                if (attributes.Length == 0) return String.Empty;
                else return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }
        #endregion

        public string AddReferencedAssemblies() 
        {
            // A header line comes first, followed by one line per referenced assembly, each giving
            // its full display name (name, version, culture and public key token).
            string assysStr = "References assemblies and versions:" + Environment.NewLine;
            foreach (AssemblyName item in Application.ReferencedAssemblies())
	        {
		        assysStr += item.ToString() + Environment.NewLine;
	        }
            return assysStr;
        }

        /// <summary>
        /// Closes the form; the button is also the dialog's AcceptButton and has DialogResult
        /// Cancel, so Enter closes the dialog as well.
        /// </summary>
        void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
