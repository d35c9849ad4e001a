/*
 * Reads a theme from a stream into a standalone ResourceDictionary, and can make it the only
 * merged dictionary of a target. Loading goes through a private Theme subclass whose base
 * constructor parses the stream; the subclass then lifts the first merged dictionary out of its
 * own Resources and returns it.
 */
using System.Windows;
using System.IO;
using System.Windows.Controls.Theming;
using System.Windows.Controls;

namespace Ixrazo.Utils.Silverlight.ThemeTools
{
    public static class ThemeResourceLoader
    {
        public static ResourceDictionary Load(Stream stream)
        {
            InternalTheme theme = new InternalTheme(stream);
            ResourceDictionary themeResourceDictionary = theme.ThemeResourceDictionary;

            return themeResourceDictionary;
        }

        public static ResourceDictionary LoadAndMerge(Stream stream, ResourceDictionary target)
        {
            ResourceDictionary themeResourceDictionary = Load(stream);

            // Clearing first means a previously merged theme is replaced, not stacked, and any
            // other merged dictionaries of target are dropped too.
            target.MergedDictionaries.Clear();
            target.MergedDictionaries.Add(themeResourceDictionary);

            return themeResourceDictionary;
        }

        private class InternalTheme : Theme
        {
            private readonly ResourceDictionary _themeResourceDictionary;

            /// <summary>
            /// Expects the base constructor to have merged the parsed theme as entry zero; an empty
            /// list would throw at that index.
            /// </summary>
            public InternalTheme(Stream themeResourceStream) : base(themeResourceStream)
            {
                // Remember theme style(s)
                _themeResourceDictionary = Resources.MergedDictionaries[0];
                // Leaves the dictionary referenced by this field alone, no longer held in the
                // theme's own Resources.
                Resources.MergedDictionaries.Clear();
            }

            public ResourceDictionary ThemeResourceDictionary
            {
                get
                {
                    return _themeResourceDictionary;
                }
            }
        }
    }
}
