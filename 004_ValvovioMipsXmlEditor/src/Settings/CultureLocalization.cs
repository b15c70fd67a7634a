using System.Globalization;
using System.Threading;

namespace Valvovio.Mips.Xml.Editor.Settings
{
    class CultureLocalization
    {
        public CultureLocalization()
        {
        }
        /// <summary>
        /// Vaihtaa säikeen kulttuurin ja käyttöliittymäkulttuurin, jos kieli on tuettu.
        /// </summary>
        /// <param name="preferredCulture">Kulttuurin nimi, esim. fi-FI.</param>
        public void ChangeCulture(string preferredCulture)
        {
            if (isSupported(preferredCulture))
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(preferredCulture, false);
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            }
        }

        /// <summary>
        /// Vaihtaa säikeen käyttöliittymäkulttuurin, jos kieli on tuettu.
        /// </summary>
        /// <param name="preferredCulture">Kulttuurin nimi, esim. fi-FI.</param>
        public void ChangeUICulture(string preferredCulture)
        {
            if (isSupported(preferredCulture))
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(preferredCulture, false);
            }
        }
        /// <summary>
        /// Get culture information
        /// </summary>
        /// <returns>Current culture and UI culture names</returns>
        public override string ToString()
        {
            return string.Format("CurrentCulture is {0}, CurrentUICulture is : {1}",
                                 CultureInfo.CurrentCulture.Name, CultureInfo.CurrentUICulture.Name);
        }
        /// <summary>
        /// Language support
        /// </summary>
        /// <param name="language">Culture name</param>
        /// <returns>True for fi-FI and en-US</returns>
        private bool isSupported(string language)
        {
            if (language.Equals("fi-FI"))
                return true;
            if (language.Equals("en-US"))
                return true;

            return false;
        }
    }
}
