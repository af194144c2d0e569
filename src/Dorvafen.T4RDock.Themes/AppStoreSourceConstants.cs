/*
 * Builds the dock's web service addresses by joining a base address, the vendor code from
 * ThemeManager.GetVendorValue and a fixed path. The vendor is read again on each call, so every
 * address follows whichever theme is selected at that moment. A theme without a usable vendor
 * entry gives "ZALTEZA".
 */
using Dorvafen.MsiAppInstaller;

namespace Dorvafen.T4RDock.Themes
{
    public class AppStoreSourceConstants
    {

        private static string AppStoreSourceUrl = "https://api.dock.example/public/vendors/";
        /// <summary>
        /// Public and writable; ThemeManager.GetSupportRequestUrl returns it when the selected
        /// theme has no SupportRequest entry or a blank one.
        /// </summary>
        public static string SupportRequestUrl = "http://support.example/v1/products/dock/support";
        /// <summary>
        /// Holds the same value as AppStoreSourceUrl; only GetLicenseAgreementUrl reads it.
        /// </summary>
        private static string AppStorePublic = "https://api.dock.example/public/vendors/";
        /// <summary>
        /// Zwraca link w postaci: AppStoreSourceUrl + vendor + /products?year= + rok
        /// </summary>
        /// <returns></returns>
        public static string GetAppStoreSourceUrl()
        {
            string ownerValue = ThemeManager.GetVendorValue();
            string revitVersion = AppInstallConstants.CurrentRevitVersion;
            // Example: vendor ZALTEZA and version 2020 give
            // ".../vendors/ZALTEZA/products?year=2020".
            return AppStoreSourceUrl + ownerValue + "/products?year=" + revitVersion;
        }



        public static string GetIntroUrl()
        {
            string ownerValue = ThemeManager.GetVendorValue();

            return AppStoreSourceUrl + ownerValue + "/intro";
        }


        

        public static string GetProductGuidMapUrl()
        {
            // The only address here that does not depend on the vendor.
            return "https://api.dock.example/public/common/guidmap";
        }

        public static string GetMaintenanceDatesUrl()
        {
            string ownerValue = ThemeManager.GetVendorValue();
            return AppStoreSourceUrl + ownerValue + "/subscriptions?";
        }

        public static string GetNewsfeedUrl()
        {
            string ownerValue = ThemeManager.GetVendorValue();
            return AppStoreSourceUrl + ownerValue + "/feed";
        }

        public static string GetLicenseAgreementUrl()
        {
            string ownerValue = ThemeManager.GetVendorValue();
            return AppStorePublic + ownerValue + "/agreement";

        }

        

    }
}
