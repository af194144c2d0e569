/*
 * Keeps the known vendor themes, each a named XAML resource dictionary, and exposes the selected
 * theme's entries as strings with per-key fallbacks. Every getter reads through
 * SelectedThemeResources, which calls LoadTheme. LoadTheme loads a dictionary once per theme Name
 * and reuses it afterwards, so changing SelectedTheme only changes what later reads return.
 * ApplyTheme merges a theme's dictionary into the application's or a control's resources, and
 * CurrentThemes records what was merged for each target so the next call removes it first. Most
 * getters swallow lookup and load errors and return a default or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;


namespace Tallenex.CalroZo.Themes
{
    public static class ThemeManager
    {

        public static Theme DALDANEX = new Theme("DALDANEX theme", new Uri("/Ac.CalroZo.Themes;component/DALDANEX/VendorInfo.xaml", UriKind.Relative));
        public static Theme ZALTEZA = new Theme("ZALTEZA theme", new Uri("/Ac.CalroZo.Themes;component/ZALTEZA/VendorInfo.xaml", UriKind.Relative));
        public static Theme ZaltezaTst = new Theme("ZaltezaTst theme", new Uri("/Ac.CalroZo.Themes;component/ZaltezaTst/VendorInfo.xaml", UriKind.Relative));
        public static Theme IXSATO = new Theme("IXSATO theme", new Uri("/Ac.CalroZo.Themes;component/IXSATO/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoAu = new Theme("IxsatoAu theme", new Uri("/Ac.CalroZo.Themes;component/IxsatoAu/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoBeLx = new Theme("IxsatoBeLx theme", new Uri("/Ac.CalroZo.Themes;component/IxsatoBeLx/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoCz = new Theme("IxsatoCz theme", new Uri("/Ac.CalroZo.Themes;component/IxsatoCz/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoEs = new Theme("IxsatoEs theme", new Uri("/Ac.CalroZo.Themes;component/IxsatoEs/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoIn = new Theme("IxsatoIn theme", new Uri("/Ac.CalroZo.Themes;component/IxsatoIn/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoFi = new Theme("IxsatoFi theme", new Uri("/Ac.CalroZo.Themes;component/IxsatoFi/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoHu = new Theme("IxsatoHU theme", new Uri("/Ac.CalroZo.Themes;component/IxsatoHu/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoNL = new Theme("IxsatoNL theme", new Uri("/Ac.CalroZo.Themes;component/IxsatoNL/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoPL = new Theme("IxsatoPL theme", new Uri("/Ac.CalroZo.Themes;component/IxsatoPL/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoPr = new Theme("IxsatoPr theme", new Uri("/Ac.CalroZo.Themes;component/IxsatoPr/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoTr = new Theme("IxsatoTr theme", new Uri("/Ac.CalroZo.Themes;component/IxsatoTr/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoUk = new Theme("IxsatoUk theme", new Uri("/Ac.CalroZo.Themes;component/IxsatoUk/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoUS = new Theme("IxsatoUS theme", new Uri("/Ac.CalroZo.Themes;component/IxsatoUS/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoExternal = new Theme("IxsatoExternal theme", new Uri("/Ac.CalroZo.Themes;component/IxsatoExternal/VendorInfo.xaml", UriKind.Relative));
        public static Theme DALSARA= new Theme("DALSARA theme", new Uri("/Ac.CalroZo.Themes;component/DALSARA/VendorInfo.xaml", UriKind.Relative));
        public static Theme SELRABEX = new Theme("SELRABEX theme", new Uri("/Ac.CalroZo.Themes;component/SELRABEX/VendorInfo.xaml", UriKind.Relative)); 
        public static Theme TALMELIX = new Theme("TALMELIX theme", new Uri("/Ac.CalroZo.Themes;component/TALMELIX/VendorInfo.xaml", UriKind.Relative)); 
        public static Theme Reseller = new Theme("Reseller theme", new Uri("/Ac.CalroZo.Themes;component/Reseller/VendorInfo.xaml", UriKind.Relative)); 
        /// <summary>
        /// Uses the same file as ZALTEZA but has a different Name, so LoadTheme caches it as a
        /// separate dictionary.
        /// </summary>
        public static Theme ZALTEZAProgramFiles = new Theme("ZALTEZAProgramFiles theme", new Uri("/Ac.CalroZo.Themes;component/ZALTEZA/VendorInfo.xaml", UriKind.Relative));

        /// <summary>
        /// This is the default value of AvailableThemes, which ApplyTheme checks against; it holds
        /// each theme field declared above.
        /// </summary>
        public static IEnumerable<Theme> MyThemes = new[]
        {
            ZALTEZA, ZaltezaTst, IXSATO, IxsatoAu, IxsatoBeLx, IxsatoCz, IxsatoEs, IxsatoIn, IxsatoFi, IxsatoHu, IxsatoNL, IxsatoPL, IxsatoPr, IxsatoTr, IxsatoUk, IxsatoUS,IxsatoExternal, DALDANEX, DALSARA, SELRABEX, TALMELIX, Reseller, ZALTEZAProgramFiles
        };

        /// <summary>
        /// Entries are keyed by Theme.Name only, so two themes with the same Name would share one
        /// entry whatever their Uri.
        /// </summary>
        private static IDictionary<string ,ResourceDictionary> LoadedThemes =new Dictionary<string, ResourceDictionary>();


        /// <summary>
        /// Getters read IxsatoNL until SelectedTheme is set.
        /// </summary>
        private static Theme _selectedTheme = IxsatoNL;

        public static Theme SelectedTheme
        {
            get
            {
                return _selectedTheme;
            }
            set
            {
                // Setting this only changes which dictionary later getter calls read; it does not
                // merge anything into any resources.
                _selectedTheme = value;
            }
        }

        /// <summary>
        /// The first access loads the dictionary and later accesses return the cached one. A null
        /// SelectedTheme makes LoadTheme throw, and each getter below catches that.
        /// </summary>
        private static System.Windows.ResourceDictionary SelectedThemeResources
        {
            get
            {
                return LoadTheme(SelectedTheme);
            }
        }

        public static string VendorLogo
        {
            get
            {
                return GetVendorLogo();
                
            }
        }

        public static string GetVendorLogo()
        {
            string result = "";
            try
            {
                // A missing key gives null from the indexer, so ToString throws and the catch
                // leaves the empty result.
                result = SelectedThemeResources["LogoResourceName"].ToString();
            }
            catch { }
            return result;
        }

        public static string GetValue(string key)
        {
            try
            {
                // Missing keys and null values both come back as an empty string, and a load
                // failure reaches the catch and also gives "".
                return SelectedThemeResources[key]?.ToString() ?? string.Empty;
            }
            catch { }

            return "";
        }


        /// <summary>
        /// Returns ZALTEZA when the key is missing, blank or the theme fails to load.
        /// </summary>
        public static string GetVendorValue()
        {
            string defaultValue = "ZALTEZA";
            try
            {
                // A missing Vendor key makes ToString throw, which the catch also turns into the
                // default.
                string value = SelectedThemeResources["Vendor"].ToString();
                if (!string.IsNullOrWhiteSpace(value))
                {
                    return value;
                }
            }
            catch
            {
                return defaultValue;
            }
            return defaultValue;
        }

        public static string GetVendorSuiteName()
        {
            string result = "T4R Suite";
            try
            {
                // Checking Contains first lets a missing key keep the default without going
                // through the catch.
                if (SelectedThemeResources.Contains("VendorSuiteName"))
                {
                    string value = SelectedThemeResources["VendorSuiteName"].ToString();
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        result = value;
                    }
                }
            }
            catch { }
            return result;
        }

        public static string GetSupportRequestUrl()
        {
            string result = "";
            try
            {
                // GetValue already returns "" on failure, so a missing or blank SupportRequest
                // entry falls through to the constant below.
                result = GetValue("SupportRequest");
            }
            catch { }
            if (string.IsNullOrWhiteSpace(result))
            {
                result = AppStoreSourceConstants.SupportRequestUrl;
            }
            return result;


        }

        public static string GetContentURL()
        {
            string result = "";
            try
            {
               
                // A missing or blank entry gives the default address.
                result = SelectedThemeResources["ContentTabURL"]?.ToString();
                if (string.IsNullOrWhiteSpace(result))
                {
                    result = "http://appstore.example/2014/Content/ContentTab.xml";
                }
            }
            catch
            {   
            }
            // The default address is assigned only inside the try, so when loading the theme
            // throws, this returns an empty string instead.
            return result;
        }

        internal static string GetGettingStartedLink()
        {
            string result = "";
            try
            {

                // This follows the GetContentURL pattern: a blank or missing entry gives the
                // default link, and a load failure returns "".
                result = SelectedThemeResources["GettingStartedURL"]?.ToString();
                if (string.IsNullOrWhiteSpace(result))
                {
                    result = "http://www.gettingstarted.example/";
                }
            }
            catch
            {
            }
            return result;
        }

        internal static string GetXPATH()
        {
            string result = "";
            try
            {

                result = SelectedThemeResources["RssNewsFeedXPATH"]?.ToString();
                if (string.IsNullOrWhiteSpace(result))
                {
                    // The XPath "//item" matches every item element anywhere in the feed; it is
                    // used when the theme sets no RssNewsFeedXPATH.
                    result = "//item";
                }
            }
            catch
            {
            }
            return result;
        }

        public static int GetValueInt(string key)
        {
            // There is no guard here. A missing or blank entry reaches int.Parse as "" and throws
            // FormatException to the caller, while "12" returns 12.
            return int.Parse(GetValue(key));
        }

        public static bool GetValueBoolean(string key)
        {
            try
            {
                // bool.Parse accepts "True" or "false" in any letter case. Any other text, a
                // missing key or a load failure returns false.
                return bool.Parse(SelectedThemeResources[key].ToString());
            }
            catch { }
            return false;
        }


        /// <summary>
        /// Both ApplyTheme overloads check this settable list; a null value is treated as empty, so
        /// every theme is then rejected.
        /// </summary>
        public static IEnumerable<Theme> AvailableThemes { get; set; } = MyThemes;

        public static void ApplyTheme(Theme theme)
        {
            try
            {
                // Rejection and any failure while applying, including a null Application.Current,
                // are swallowed, so this overload reports nothing.
                if ((AvailableThemes ?? Enumerable.Empty<Theme>()).All(x => x != theme)) throw new ArgumentException("Unknown theme!");
                ApplyThemeImpl(Application.Current, Application.Current.Resources, theme);
            }
            catch { }
        }

        public static void ApplyTheme(FrameworkElement control, Theme theme)
        {
            // Unlike the overload above, this one lets the ArgumentException and any load error
            // reach the caller.
            if ((AvailableThemes ?? Enumerable.Empty<Theme>()).All(x => x != theme)) throw new ArgumentException("Unknown theme!");
            ApplyThemeImpl(control, control.Resources, theme);
        }

        /// <summary>
        /// Holds, for each target, the dictionary ApplyThemeImpl last merged, so it can be removed
        /// before the next one is merged.
        /// </summary>
        private static readonly IDictionary<DispatcherObject, ResourceDictionary> CurrentThemes =
            new Dictionary<DispatcherObject, ResourceDictionary>();

        private static void ApplyThemeImpl(DispatcherObject @object, ResourceDictionary resources, Theme theme)
        {
           

            ResourceDictionary oldTheme;
            // Removing the previous dictionary first makes successive calls replace the theme;
            // otherwise keys present only in the old theme would still resolve.
            if (CurrentThemes.TryGetValue(@object, out oldTheme))
            {
                resources.MergedDictionaries.Remove(oldTheme);
            }

            // A null theme or Uri only removes the old dictionary; its CurrentThemes entry stays,
            // and a later Remove of that dictionary finds nothing and does nothing.
            if (theme != null && theme.Uri != null)
            {
                var newTheme = LoadTheme(theme);
                if (newTheme != null)
                {
                    resources.MergedDictionaries.Add(newTheme);
                    // Because LoadTheme returns a cached instance, the same ResourceDictionary
                    // object can be merged into several targets at once.
                    CurrentThemes[@object] = newTheme;
                }

            }
        }

        

        private static ResourceDictionary LoadTheme(Theme theme)
        {

            if (LoadedThemes.ContainsKey(theme.Name))
            {
                return LoadedThemes[theme.Name];
            }
            // The as cast gives null when the component is not a ResourceDictionary, and that null
            // is cached under the name too. If LoadComponent throws, nothing is cached and the
            // next call tries again.
            var result = Application.LoadComponent(theme.Uri) as ResourceDictionary;
            LoadedThemes.Add(theme.Name, result);

            return result;
        }

        internal static void ApplyCurrentTheme(FrameworkElement control)
        {
          
        }
    }
}
