/*
 * Stores and reads named settings in the current AppDomain's data slots, so any code in the same
 * domain can read the language, panel name, vendor code and metrics flag under these keys. Setters
 * replace blank input with a default before storing. Every store and read swallows exceptions, so
 * a failed store leaves the old value in place and a failed read returns the caller's default.
 */
using System;

namespace Tallenex.CalroZo.Themes
{
    public class ConfigAppDomain
    {
        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";
        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";
        public static string SmartDockAllowMetricsDomainKey = "SmartDockAllowMetricsDomainValue";

        public static void SetValue(string code, string value)
        {
            try
            {
                AppDomain.CurrentDomain.SetData(code, value);
            }
            catch { }
        }

        /// <summary>
        /// Returns ToString of whatever object is stored, so the bool written by
        /// SetAllowMetricsDomainValue reads back as "True" or "False"; an unset key returns
        /// defaulValue.
        /// </summary>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                var myValue = AppDomain.CurrentDomain.GetData(code);
                if (myValue != null)
                {
                    return myValue.ToString();
                }

                return defaulValue;
            }
            catch {}

            return defaulValue;

        }

        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                twoLetterIsoLanguage = "en";
            }
            ConfigAppDomain.SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        public static void SetSmartDockVendorPanelName(string panelName)
        {
            if (string.IsNullOrWhiteSpace(panelName))
            {
                panelName = "IXSATO Dock";
            }
            ConfigAppDomain.SetValue(SmartDockVendorPanelNameDomainKey, panelName);
        }

        public static string GetDesiredLanguage(string defaultValue)
        {
            return GetValue(ConfigAppDomain.DesiredLanguageDomainKey, defaultValue);
        }

      

        /// <summary>
        /// set the domain value of the owner
        /// </summary>
        /// <param name="owner"></param>
        public static void SetDockVendorDomainValue(string owner)
        {
            // A null or blank owner is stored as the default vendor code, the same fallback that
            // ThemeManager.GetVendorValue uses.
            if (string.IsNullOrWhiteSpace(owner))
            {
                owner = "ZALTEZA";
            }
            SetValue(ConfigAppDomain.SmartDockVendorDomainKey, owner);
        }

        public static void SetDockVendorDomainValue()
        {
            try
            {
                // GetVendorValue already substitutes the default for a blank value, so a non-blank
                // code reaches the overload above.
                SetDockVendorDomainValue(ThemeManager.GetVendorValue());
            }
            catch { }
        }

        public static void SetAllowMetricsDomainValue(bool canUseMetrics)
        {
            try
            {
                // Stores the bool itself rather than a string, unlike the other setters that go
                // through SetValue.
                AppDomain.CurrentDomain.SetData(ConfigAppDomain.SmartDockAllowMetricsDomainKey, canUseMetrics);
            }
            catch { }
        }
    }
}
