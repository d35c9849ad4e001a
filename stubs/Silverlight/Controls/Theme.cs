// Stand-in for the Silverlight Toolkit's Theme (System.Windows.Controls.Theming.Toolkit.dll): a
// content control whose resources hold a theme's resource dictionary, read from a stream. Styles
// are never applied (nothing is drawn), so the dictionary read from the theme's XAML is kept, as
// an entry of Resources.MergedDictionaries, without its entries.
using System;
using System.IO;
using System.Windows;
using System.Xml.Linq;

namespace System.Windows.Controls.Theming
{
    public class Theme : ContentControl
    {
        protected Theme(Stream themeResourceStream)
        {
            if (themeResourceStream == null) throw new ArgumentNullException("themeResourceStream");
            LoadTheme(themeResourceStream);
        }

        /// <summary>Reads the theme's XAML; a ResourceDictionary root becomes the merged dictionary.</summary>
        private void LoadTheme(Stream stream)
        {
            XDocument doc = XDocument.Load(stream);
            if (doc.Root == null || doc.Root.Name.LocalName != "ResourceDictionary")
                throw new InvalidOperationException("A theme's XAML must have a ResourceDictionary root.");
            Resources.MergedDictionaries.Add(new ResourceDictionary());
        }
    }
}
