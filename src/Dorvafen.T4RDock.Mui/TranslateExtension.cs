using Ac.Mui;
using System;
using System.Windows.Markup;

namespace Dorvafen.T4RDock.Mui
{
    /// <summary>
    /// The translate extension
    /// </summary>
    /// <seealso cref="MarkupExtension" />
    public class TranslateExtension : MarkupExtension
    {
        private string _key;
        private string _defaultValue;
        /// <summary>
        /// Starts empty so appending it changes nothing when markup sets no postfix.
        /// </summary>
        private string _postfix = "";
        public TranslateExtension()
        { }
        /// <summary>
        /// Lets markup pass key and default value positionally, matching the ConstructorArgument
        /// names.
        /// </summary>
        public TranslateExtension(string key, string defaultValue)
        {
            _key = key;
            _defaultValue = defaultValue;
        }

        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        /// <value>
        /// The key.
        /// </value>
        [ConstructorArgument("key")]
        public string Key { get => _key; set => _key = value; }

        /// <summary>
        /// Gets or sets the postfix (optional).
        /// </summary>
        /// <value>
        /// The postfix.
        /// </value>
        [ConstructorArgument("postfix")]
        public string Postfix { get => _postfix; set => _postfix = value; }

        /// <summary>
        /// Gets or sets the default value (optional).
        /// </summary>
        /// <value>
        /// The default value.
        /// </value>
        [ConstructorArgument("defaultValue")]
        public string DefaultValue { get => _defaultValue; set => _defaultValue = value; }

        /// <summary>
        /// Gets or sets to upper (optional). Default false.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [to upper]; otherwise, <c>false</c>.
        /// </value>
        public bool ToUpper { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // With a default value the fallback goes to the lookup; without one the single-key
            // overload is used. The postfix is appended after lookup either way, so "Save" with
            // postfix ":" gives "Save:".
            string s = _defaultValue != null ? Localization.GetString(_key, _defaultValue) + _postfix : Localization.GetString(_key) + _postfix;

            if (ToUpper)
            {
                // Upper-casing runs after the postfix is added, so the postfix is upper-cased too,
                // using the current culture's casing rules.
                s = s.ToUpper();
            }

          return s;
        }
    }
}
