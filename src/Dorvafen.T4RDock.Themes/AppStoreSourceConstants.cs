using Dorvafen.MsiAppInstaller;

namespace Dorvafen.T4RDock.Themes
{
    /// <summary>
    /// Builds vendor-specific app-store addresses; every method except the guid map reads the
    /// vendor from the selected theme, so the result changes when the theme changes.
    /// </summary>
    public class AppStoreSourceConstants
    {

        private static string AppStoreSourceUrl = "https://api.dock.example/public/vendors/";
        public static string SupportRequestUrl = "http://support.example/v1/products/dock/support";
        private static string AppStorePublic = "https://api.dock.example/public/vendors/";
        /// <summary>
        /// Zwraca link w postaci: AppStoreSourceUrl + vendor + /products?year= + rok
        /// </summary>
        /// <returns></returns>
        public static string GetAppStoreSourceUrl()
        {
            string e = ThemeManager.GetVendorValue();
            string RevitVersion = AppInstallConstants.CurrentRevitVersion;
            // Example: vendor ZALTEZA and version 2020 give
            // ".../vendors/ZALTEZA/products?year=2020".
            string AppStoreSource = AppStoreSourceUrl + e + "/products?year=" + RevitVersion;

            return AppStoreSource;
        }



        public static string GetIntroUrl()
        {
            string e = ThemeManager.GetVendorValue();

            return AppStoreSourceUrl + e + "/intro";
        }


        

        public static string GetProductGuidMapUrl()
        {
            return "https://api.dock.example/public/common/guidmap";
        }

        public static string GetMaintenanceDatesUrl()
        {
            string e = ThemeManager.GetVendorValue();
            // The trailing "?" is left so callers can append query parameters directly.
            return AppStoreSourceUrl + e + "/subscriptions?";
        }

        public static string GetNewsfeedUrl()
        {
            string e = ThemeManager.GetVendorValue();
            return AppStoreSourceUrl + e + "/feed";
        }

        public static string GetLicenseAgreementUrl()
        {
            string e = ThemeManager.GetVendorValue();
            return AppStorePublic + e + "/agreement";

        }

        

    }
}
