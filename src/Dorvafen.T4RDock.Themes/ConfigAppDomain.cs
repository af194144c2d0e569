/*
 * Keeps dock settings as named data slots on the current AppDomain, so any code loaded in that
 * domain can read them by key without a reference to this class. Each setter replaces blank input
 * with a default before storing. Reads and writes swallow exceptions, so a failed write leaves the
 * old value and a failed read returns the caller's default. The parameterless
 * SetDockVendorDomainValue copies the vendor from ThemeManager, so it stores the intended vendor
 * only after the intended theme is selected.
 */
using System;
using System.Windows;

namespace Dorvafen.T4RDock.Themes
{
    public class ConfigAppDomain
    {
        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";
        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";
        public static string SmartDockAllowMetricsDomainKey = "SmartDockAllowMetricsDomainValue";

        public static void SetValue(string code,string value)
        {
            try
            {
                AppDomain.CurrentDomain.SetData(code, value);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Any stored object is returned through ToString, so the bool written by
        /// SetAllowMetricsDomainValue reads back as "True" or "False". Only a missing slot, which
        /// gives null, returns the default.
        /// </summary>
        public static string GetValue(string code,string defaulValue )
        {
            try
            {
                object res= AppDomain.CurrentDomain.GetData(code);
                if (res != null)
                {
                    return res.ToString();
                }
                return defaulValue;
            }
            catch
            {
            }

            return defaulValue;
        }
        

        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                // A null, empty or spaces-only code becomes "en".
                twoLetterIsoLanguage = "en";
            }

            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        public static void SetSmartDockVendorPanelName(string panelName)
        {
            if (string.IsNullOrWhiteSpace(panelName))
            {
                panelName = "IXSATO Dock";
            }
            SetValue(SmartDockVendorPanelNameDomainKey, panelName);

        }

        public static string GetDesiredLanguage(string defaultValue)
        {
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }

        /// <summary>
        /// Blank owners fall back to "ZALTEZA", the same default GetVendorValue uses.
        /// </summary>
        public static void SetDockVendorDomainValue(string owner)
        {
            if (string.IsNullOrWhiteSpace(owner))
            {
                owner = "ZALTEZA";
            }
            SetValue(SmartDockVendorDomainKey, owner);

        }

        public static void SetDockVendorDomainValue()
        {
            try
            {
                SetDockVendorDomainValue(ThemeManager.GetVendorValue());
            }
            catch
            {


            }
        }

        public static void SetAllowMetricsDomainValue(bool canUseMetrics)
        {
            try
            {
                // Stores the bool itself rather than a string, unlike the other setters.
                AppDomain.CurrentDomain.SetData(SmartDockAllowMetricsDomainKey, canUseMetrics);
            }
            catch
            {


            }


        }

    }
}
