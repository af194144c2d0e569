/*
 * Builds the app-store endpoint addresses by appending a per-vendor path to a fixed base. The
 * vendor segment comes from ThemeManager.GetVendorValue on every call, so changing SelectedTheme
 * changes later results without any reset.
 */
using Dorvafen.MsiAppInstaller;

namespace Tallenex.CalroZo.Themes
{
    /// <summary>
    /// Builds app-store addresses from the vendor code of the selected theme, which falls back to
    /// ZALTEZA when the theme gives none.
    /// </summary>
    public class AppStoreSourceConstants
    {
        /// <summary>
        /// The base ends with a slash, so the vendor code is appended directly after it.
        /// </summary>
        private static string AppStoreSourceUrl = "https://api.dock.example/public/vendors/";
        private static string AppStorePublic = "https://api.dock.example/public/vendors/";
        /// <summary>
        /// ThemeManager.GetSupportRequestUrl falls back to this when the theme has no
        /// SupportRequest entry.
        /// </summary>
        public static string SupportRequestUrl = "http://support.example/v1/products/dock/support";

        public static string GetAppStoreSourceUrl()
        {
            string ownerValue = ThemeManager.GetVendorValue();
            // get the current revit version
            string revitVersion = AppInstallConstants.CurrentRevitVersion;
            // For vendor code V and version N this gives the base followed by "V/products?year=N".
            return AppStoreSourceUrl + ownerValue + "/products?year=" + revitVersion;
        }

        public static string GetIntroUrl()
        {
            string ownerValue = ThemeManager.GetVendorValue();
            return AppStoreSourceUrl + ownerValue + "/intro";
        }

        public static string GetProductGuidMapUrl()
        {
            return "https://api.dock.example/public/common/guidmap";
        }

        public static string GetMaintenanceDatesUrl()
        {
            string ownerValue = ThemeManager.GetVendorValue();
            // The address ends with "?" so callers can append query parameters directly.
            return AppStoreSourceUrl + ownerValue + "/subscriptions?";
        }

        public static string GetNewsfeedUrl()
        {
            string ownerValue = ThemeManager.GetVendorValue();
            return AppStoreSourceUrl + ownerValue + "/feed";
        }

        public static string GetLicenseAgreementUrl()
        {
            return AppStorePublic + ThemeManager.GetVendorValue() + "/agreement";
        }
    }
}
