using System;

namespace Tallenex.CalroZo.Themes
{
    /// <summary>
    /// A vendor theme: its name, which ThemeManager caches by, and the address of its
    /// VendorInfo.xaml resource dictionary.
    /// </summary>
    public class Theme
    {
        public Theme(string name, Uri uri)
        {
            Name = name;
            Uri = uri;
        }

        public string Name { get; }

        public Uri Uri { get; }
    }
}
