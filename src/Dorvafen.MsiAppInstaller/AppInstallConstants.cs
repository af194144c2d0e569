namespace Dorvafen.MsiAppInstaller
{
    /// <summary>
    /// Install settings shared by the dock's parts.
    /// </summary>
    public static class AppInstallConstants
    {
        /// <summary>
        /// The host version year the dock is built for; the host may set it at start.
        /// </summary>
        public static string CurrentRevitVersion = "2020";
    }
}
