/*
 * Checks that dock settings set through ConfigAppDomain read back as the expected text, that a
 * value stored by one themes assembly is seen by the other, and that translations follow the dock
 * language. The settings live in the AppDomain's data, which the tests share, so each test sets
 * the language it needs itself instead of relying on another test.
 */
using Ac.Mui;
using Dorvafen.T4RDock.Mui;
using Xunit;
using DorvafenConfig = Dorvafen.T4RDock.Themes.ConfigAppDomain;
using TallenexConfig = Tallenex.CalroZo.Themes.ConfigAppDomain;

namespace T4RDock.Tests
{
    /// <summary>
    /// These tests share the AppDomain's data, so they stay in one class and never run in parallel.
    /// </summary>
    public class DockSettingsAndTranslationTests
    {
        [Fact]
        public void Blank_settings_are_stored_as_their_defaults_and_read_back_as_text()
        {
            // Blank, null and empty inputs are expected to be stored as defaults, not as given.
            DorvafenConfig.SetDesiredLanguage(" ");
            DorvafenConfig.SetSmartDockVendorPanelName(null);
            DorvafenConfig.SetDockVendorDomainValue("");
            DorvafenConfig.SetAllowMetricsDomainValue(true);

            // A blank language is expected to come back as "en", so the "none" fallback is not
            // used.
            Assert.Equal("en", DorvafenConfig.GetDesiredLanguage("none"));
            Assert.Equal("IXSATO Dock", DorvafenConfig.GetValue(DorvafenConfig.SmartDockVendorPanelNameDomainKey, "none"));
            Assert.Equal("ZALTEZA", DorvafenConfig.GetValue(DorvafenConfig.SmartDockVendorDomainKey, "none"));
            // The bool setting is expected back as its text, "True".
            Assert.Equal("True", DorvafenConfig.GetValue(DorvafenConfig.SmartDockAllowMetricsDomainKey, "none"));
            Assert.Equal("none", DorvafenConfig.GetValue("SmartDockNoSuchKey", "none"));
        }

        [Fact]
        public void A_setting_stored_by_one_themes_assembly_is_read_by_the_other()
        {
            // Both ConfigAppDomain classes are expected to use the same AppDomain keys, so these
            // writes are visible across the two assemblies.
            DorvafenConfig.SetDockVendorDomainValue("IxsatoPL");
            TallenexConfig.SetDesiredLanguage("pl");

            Assert.Equal("IxsatoPL", TallenexConfig.GetValue(TallenexConfig.SmartDockVendorDomainKey, "none"));
            Assert.Equal("pl", DorvafenConfig.GetDesiredLanguage("none"));
        }

        [Fact]
        public void Texts_are_translated_into_the_dock_language()
        {
            DorvafenConfig.SetDesiredLanguage("pl");

            Assert.Equal("Aktywacja", MuiHelper.TranslateText("Activation", "Activation"));
            Assert.Equal("Unknown", MuiHelper.TranslateText("NoSuchKey", "Unknown"));
            // The extension is expected to translate Key, uppercase the result and append Postfix;
            // ProvideValue gets no service provider.
            var extension = new TranslateExtension { Key = "Activation", Postfix = ":", ToUpper = true };
            Assert.Equal("AKTYWACJA:", extension.ProvideValue(null));
        }

        [Fact]
        public void Untranslated_texts_fall_back_to_the_neutral_table_then_the_default()
        {
            // "de" is expected to have no table of its own, so lookups fall back to the neutral
            // table.
            DorvafenConfig.SetDesiredLanguage("de");

            Assert.Equal("Activation", MuiHelper.TranslateText("Activation", "Default"));
            Assert.Equal("NoSuchKey", new TranslateExtension { Key = "NoSuchKey" }.ProvideValue(null));
            // Localization returns the default when the assembly has no Strings table, the table
            // has no key, or the lookup throws. So the themes assembly is expected not to supply
            // "Activation", even though MuiHelper found it above.
            Assert.Equal("Default", Localization.GetString(typeof(DorvafenConfig).Assembly, "Activation", "Default"));
        }
    }
}
