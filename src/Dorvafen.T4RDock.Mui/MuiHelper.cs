using Ac.Mui;
using System.Reflection;
using System.Windows.Markup;

namespace Dorvafen.T4RDock.Mui
{
    /// <summary>
    /// Helper class for getting translated texts
    /// </summary>
    public class MuiHelper

    {
        /// <summary>
        /// Translates the text.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <returns></returns>
        public static string TranslateText(string key, string defaultValue)
        {
            // Looks up the key against the executing assembly, which is always this one, not the
            // caller's, so keys must exist in this assembly's resources.
            return Localization.GetString(Assembly.GetExecutingAssembly(), key, defaultValue);
        }
    }
}
