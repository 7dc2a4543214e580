namespace calravia.common.BTLocalizerGUI
{
    using System.Reflection;

    /// <summary>
    /// Attributes of the running application that name its folders.
    /// </summary>
    internal static class AppAttributes
    {
        /// <summary>
        /// Brand the dialog was opened for.
        /// </summary>
        public static string Brand { get; set; }

        /// <summary>
        /// Software name and version, from this assembly's name and version.
        /// </summary>
        public static string SoftwareNameWithVersion
        {
            get
            {
                AssemblyName name = typeof(AppAttributes).Assembly.GetName();
                return name.Name + " " + name.Version;
            }
        }
    }
}
