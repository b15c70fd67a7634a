namespace Valvovio.Net.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary> Strongly typed access to Resources.resx </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Valvovio.Net.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string InvalidEntry
        {
            get { return ResourceManager.GetString("InvalidEntry", Culture); }
        }

        internal static string NameNotFound
        {
            get { return ResourceManager.GetString("NameNotFound", Culture); }
        }
    }
}
