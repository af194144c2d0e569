using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Ac.Mui
{
    /// <summary>
    /// Reads translated texts from an assembly's "Strings" table, in the dock's language.
    /// </summary>
    public static class Localization
    {
        /// <summary>
        /// The AppDomain data slot where the dock stores its two-letter language.
        /// </summary>
        private const string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";

        /// <summary>
        /// One table reader an assembly; it keeps the tables it has read for each culture.
        /// </summary>
        private static readonly ConcurrentDictionary<Assembly, ResourceManager> StringTables = new ConcurrentDictionary<Assembly, ResourceManager>();

        /// <summary>
        /// Returns the defaultValue when the assembly has no string table or the table has no key.
        /// </summary>
        public static string GetString(Assembly assembly, string key, string defaultValue)
        {
            try
            {
                var language = AppDomain.CurrentDomain.GetData(DesiredLanguageDomainKey) as string;
                var culture = language == null ? CultureInfo.CurrentUICulture : new CultureInfo(language);
                var strings = StringTables.GetOrAdd(assembly, a => new ResourceManager(a.GetName().Name + ".Strings", a));
                return strings.GetString(key, culture) ?? defaultValue;
            }
            catch
            {
                return defaultValue;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string key, string defaultValue)
        {
            return GetString(Assembly.GetCallingAssembly(), key, defaultValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string key)
        {
            return GetString(Assembly.GetCallingAssembly(), key, key);
        }
    }
}
