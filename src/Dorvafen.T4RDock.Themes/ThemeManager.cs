/*
 * Keeps a fixed set of vendor themes, each a name plus a relative pack URI to a VendorInfo.xaml
 * resource dictionary, and tracks which one is selected. The getters read entries from the
 * selected theme's dictionary through LoadTheme, which loads each theme once and caches it by
 * name. Most getters fall back to a default on a missing entry or any error. ApplyTheme merges a
 * theme's dictionary into the resources of the application or of a control and remembers it per
 * target, so the next call can remove it first. Setting SelectedTheme applies nothing, and
 * ApplyTheme does not change SelectedTheme.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

namespace Dorvafen.T4RDock.Themes
{
    public static class ThemeManager
    {
        public static Theme DALDANEX = new Theme("DALDANEX theme", new Uri("/Dorvafen.T4RDock.Themes;component/DALDANEX/VendorInfo.xaml", UriKind.Relative));
        public static Theme ZALTEZA = new Theme("ZALTEZA theme", new Uri("/Dorvafen.T4RDock.Themes;component/ZALTEZA/VendorInfo.xaml", UriKind.Relative));
        public static Theme ZaltezaTst = new Theme("ZaltezaTst theme", new Uri("/Dorvafen.T4RDock.Themes;component/ZaltezaTst/VendorInfo.xaml", UriKind.Relative));
        public static Theme IXSATO = new Theme("IXSATO theme", new Uri("/Dorvafen.T4RDock.Themes;component/IXSATO/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoAu = new Theme("IxsatoAu theme", new Uri("/Dorvafen.T4RDock.Themes;component/IxsatoAu/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoBeLx = new Theme("IxsatoBeLx theme", new Uri("/Dorvafen.T4RDock.Themes;component/IxsatoBeLx/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoCz = new Theme("IxsatoCz theme", new Uri("/Dorvafen.T4RDock.Themes;component/IxsatoCz/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoEs = new Theme("IxsatoEs theme", new Uri("/Dorvafen.T4RDock.Themes;component/IxsatoEs/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoIn = new Theme("IxsatoIn theme", new Uri("/Dorvafen.T4RDock.Themes;component/IxsatoIn/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoFi = new Theme("IxsatoFi theme", new Uri("/Dorvafen.T4RDock.Themes;component/IxsatoFi/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoHu = new Theme("IxsatoHU theme", new Uri("/Dorvafen.T4RDock.Themes;component/IxsatoHu/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoNL = new Theme("IxsatoNL theme", new Uri("/Dorvafen.T4RDock.Themes;component/IxsatoNL/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoPL = new Theme("IxsatoPL theme", new Uri("/Dorvafen.T4RDock.Themes;component/IxsatoPL/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoPr = new Theme("IxsatoPr theme", new Uri("/Dorvafen.T4RDock.Themes;component/IxsatoPr/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoTr = new Theme("IxsatoTr theme", new Uri("/Dorvafen.T4RDock.Themes;component/IxsatoTr/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoUk = new Theme("IxsatoUk theme", new Uri("/Dorvafen.T4RDock.Themes;component/IxsatoUk/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoUS = new Theme("IxsatoUS theme", new Uri("/Dorvafen.T4RDock.Themes;component/IxsatoUS/VendorInfo.xaml", UriKind.Relative));
        public static Theme IxsatoExternal = new Theme("IxsatoExternal theme", new Uri("/Dorvafen.T4RDock.Themes;component/IxsatoExternal/VendorInfo.xaml", UriKind.Relative));
        public static Theme DALSARA = new Theme("DALSARA theme", new Uri("/Dorvafen.T4RDock.Themes;component/DALSARA/VendorInfo.xaml", UriKind.Relative));
       
        public static Theme SELRABEX = new Theme("SELRABEX theme", new Uri("/Dorvafen.T4RDock.Themes;component/SELRABEX/VendorInfo.xaml", UriKind.Relative));
        public static Theme TALMELIX = new Theme("TALMELIX theme", new Uri("/Dorvafen.T4RDock.Themes;component/TALMELIX/VendorInfo.xaml", UriKind.Relative));
        public static Theme Reseller = new Theme("Reseller theme", new Uri("/Dorvafen.T4RDock.Themes;component/Reseller/VendorInfo.xaml", UriKind.Relative));

        /// <summary>
        /// Shares the ZALTEZA resource file but has its own name, so it is cached as a separate
        /// dictionary entry.
        /// </summary>
        public static Theme ZALTEZAProgramFiles = new Theme("ZALTEZAProgramFiles theme", new Uri("/Dorvafen.T4RDock.Themes;component/ZALTEZA/VendorInfo.xaml", UriKind.Relative));
        /// <summary>
        /// ApplyTheme accepts only themes found in this list, which it reads through
        /// AvailableThemes and compares with Theme's != operator.
        /// </summary>
        public static IEnumerable<Theme> MyThemes = new Theme[] { ZALTEZA, ZaltezaTst, IXSATO,

            IxsatoAu, IxsatoBeLx, IxsatoCz,
            IxsatoEs, IxsatoIn, IxsatoFi, IxsatoHu, IxsatoNL,
            IxsatoPL, IxsatoPr, IxsatoTr, IxsatoUk, IxsatoUS, IxsatoExternal,
            DALDANEX,DALSARA,
            SELRABEX, TALMELIX, Reseller,ZALTEZAProgramFiles };

        #region Private Variables

        /// <summary>
        /// ZALTEZA is selected until something assigns SelectedTheme.
        /// </summary>
        private static Theme _selectedTheme = ZALTEZA;
        /// <summary>
        /// Maps each target, the Application or a FrameworkElement, to the dictionary this class
        /// last merged into its resources. ApplyThemeImpl reads it to remove that dictionary before
        /// merging another.
        /// </summary>
        private static readonly IDictionary<DispatcherObject, ResourceDictionary> CurrentThemes = new Dictionary<DispatcherObject, ResourceDictionary>();
        /// <summary>
        /// The cache is keyed by theme Name, not by URI. Two themes with one name would share an
        /// entry, and one file used under two names is loaded twice.
        /// </summary>
        private static readonly IDictionary<string, ResourceDictionary> LoadedThemes = new Dictionary<string, ResourceDictionary>();

        #endregion

        #region Public Properties

        /// <summary>
        /// Currently selected theme.
        /// </summary>
        public static Theme SelectedTheme
        {
            get
            {
                return _selectedTheme;
            }
            set
            {
                _selectedTheme = value;
            }
        }

        /// <summary>
        /// Not stored: each read looks the logo up again in the selected theme.
        /// </summary>
        public static string VendorLogo { get
            {
                return GetVendorLogo();
            }
            }


        public static string GetVendorLogo()
        {
            string value = "";
            try
            {
                // A missing key gives null, ToString then throws, and the catch leaves the empty
                // string.
                value = SelectedThemeResources["LogoResourceName"].ToString();
            }
            catch {
            }
            return value;
        }


        /// <summary>
        /// Returns "" for a missing key, a null value or any load failure, so callers cannot tell
        /// an absent entry from an empty one.
        /// </summary>
        public static string GetValue(string key) {
            try
            {
                var val = SelectedThemeResources[key];
                if (val != null)
                    return val.ToString();
            }
            catch {
            }

            return "";
        }

        public static string GetVendorValue()
        {
            try
            {
                // A missing "Vendor" entry throws on ToString and lands in the catch, which
                // returns "ZALTEZA".
                string owner = SelectedThemeResources["Vendor"].ToString();
                // A blank vendor also becomes "ZALTEZA", the same value ConfigAppDomain stores for
                // a blank owner.
                if (string.IsNullOrWhiteSpace(owner)) { return "ZALTEZA"; }
                return owner;
            }
            catch {
                return "ZALTEZA";
            }
        }

        public static string GetVendorSuiteName()
        {
            string defaultName = "T4R Suite";
            try
            {
                // Checking Contains first keeps a missing entry out of the exception path. A value
                // that is present but blank still leaves the default "T4R Suite".
                if (SelectedThemeResources.Contains("VendorSuiteName"))
                {
                    var n = SelectedThemeResources["VendorSuiteName"].ToString();
                    if (!string.IsNullOrWhiteSpace(n))
                    {
                        defaultName = n;
                    }
                }
            }
            catch
            { }

            return defaultName;
        }

        public static string GetSupportRequestUrl()
        {
            string value = "";
            try
            {
                value = GetValue("SupportRequest");
              
            }
            catch
            {
            }

            // GetValue already turns a missing entry into "", so both a missing and a blank
            // SupportRequest fall back to AppStoreSourceConstants.SupportRequestUrl.
            if (string.IsNullOrWhiteSpace(value))
            {
                value = AppStoreSourceConstants.SupportRequestUrl;
            }
            return value;
        }


        /// <summary>
        /// Zwraca adres zgodnie z opcja w panelu- np. 'http://appstore.example/2014/Content/ContentTab.xml'"
        /// </summary>
        public static string GetContentURL()
        {
            string value = "";
            try
            {
                // A missing or blank entry gives the default address; the next two methods
                // behave the same way.
                value = SelectedThemeResources["ContentTabURL"]?.ToString();
                if (string.IsNullOrWhiteSpace(value))
                {
                    value = "http://appstore.example/2014/Content/ContentTab.xml";
                }


            }
            catch { ;}
            return value;
        }

        internal static string GetGettingStartedLink()
        {
            string value = "";
            try
            {
                value = SelectedThemeResources["GettingStartedURL"]?.ToString();
                if (string.IsNullOrWhiteSpace(value))
                {
                    value = "http://www.gettingstarted.example/";
                }


            }
            catch { ;}
            return value;
        }

        internal static string GetXPATH()
        {
            string value = "";
            try
            {
                value = SelectedThemeResources["RssNewsFeedXPATH"]?.ToString();
                if (string.IsNullOrWhiteSpace(value))
                {
                    value = "//item";
                }


            }
            catch { ;}
            return value;
        }

        /// <summary>
        /// Unlike the other getters, this one lets exceptions through. A missing key gives "" from
        /// GetValue, so int.Parse throws FormatException, and a value like "12a" throws too.
        /// </summary>
        public static int GetValueInt(string key) { return int.Parse(GetValue(key)); }

        public static bool GetValueBoolean(string key)
        {
            try
            {
                // bool.Parse ignores case, so "True" and "false" both parse. Any other text, or a
                // missing key, ends in the catch and gives false.
                return bool.Parse(SelectedThemeResources[key].ToString());
            }
            catch
            {
            }
            return false;
        }


        /// <summary>
        /// Every access goes through LoadTheme. The first read after a new theme is selected loads
        /// its XAML, and later reads come from the cache.
        /// </summary>
        private static ResourceDictionary SelectedThemeResources
        {
            get
            {
                return LoadTheme(SelectedTheme);
            }
        }

        #endregion

        /// <summary>
        /// Gets theme dictionary by given name.
        /// </summary>
        /// <param name="theme">Name of a theme which dictionary should be retrieved.</param>
        /// <returns>ResourceDictionary.</returns>
        private static ResourceDictionary LoadTheme(Theme theme)
        {
            // A null theme throws here on theme.Name; most getters above catch that and return
            // their defaults.
            if (LoadedThemes.ContainsKey(theme.Name))
            {
                return LoadedThemes[theme.Name];
            }

            // LoadComponent throws if the resource cannot be found, and nothing is cached in that
            // case, so the next call tries again. A root that is not a ResourceDictionary gives
            // null through as, and that null is cached and returned on later calls.
            var dictionary = Application.LoadComponent(theme.Uri) as ResourceDictionary;

            LoadedThemes.Add(theme.Name, dictionary);

            return dictionary;
        }

        /// <summary>
        /// Can be replaced at run time. ApplyTheme reads a null list as empty and then rejects
        /// every theme.
        /// </summary>
        public static IEnumerable<Theme> AvailableThemes { get; set; } = MyThemes;

        #region Theme applying

        /// <summary>
        /// Changes currently applied theme.
        /// </summary>
        /// <param name="theme">Theme to apply.</param>
        public static void ApplyTheme(Theme theme)
        {
            try
            {
                // The catch below swallows both this exception and any failure inside
                // ApplyThemeImpl. An unknown theme or a missing Application.Current therefore
                // leaves the resources unchanged and raises no error.
                if ((AvailableThemes ?? Enumerable.Empty<Theme>()).All(x => x != theme)) { throw new ArgumentException("Unknown theme!"); }

                ApplyThemeImpl(Application.Current, Application.Current.Resources, theme);
            }
            catch
            { }
        }

        /// <summary>
        /// Applies theme to a FrameworkElement.
        /// </summary>
        /// <param name="control">FrameworkElement to apply theme for.</param>
        /// <param name="theme">Theme to apply.</param>
        public static void ApplyTheme(FrameworkElement control, Theme theme)
        {
            // This overload has no catch. An unknown theme reaches the caller as
            // ArgumentException, and a null control fails at control.Resources.
            if ((AvailableThemes ?? Enumerable.Empty<Theme>()).All(x => x != theme)) { throw new ArgumentException("Unknown theme!"); }

            ApplyThemeImpl(control, control.Resources, theme);
        }

        private static void ApplyThemeImpl(DispatcherObject @object, ResourceDictionary resources, Theme theme)
        {
            ResourceDictionary styleDictionary;
            // The previous dictionary must be removed first. Otherwise both stay merged, and
            // entries of the old theme that the new one lacks keep resolving.
            if (CurrentThemes.TryGetValue(@object, out styleDictionary))
            {
                resources.MergedDictionaries.Remove(styleDictionary);
            }

            // With a null theme or URI the old dictionary is removed and none is added, but
            // CurrentThemes keeps the old entry. Removing it again later is harmless, because
            // Remove ignores an item that is not in the collection.
            if (theme != null && theme.Uri != null) // Store Theme passed can be null
            {
                // The cached instance is shared, so the application and each control given the
                // same theme merge one and the same dictionary object.
                var dictionary = LoadTheme(theme);
                if (dictionary != null)
                {
                    resources.MergedDictionaries.Add(dictionary);
                    CurrentThemes[@object] = dictionary;
                }
            }
        }

        #endregion

        internal static void ApplyCurrentTheme(FrameworkElement control)
        {
        }
    }
}
