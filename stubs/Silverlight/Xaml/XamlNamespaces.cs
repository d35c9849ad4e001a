// Stand-in for the XML-namespace-to-CLR-namespace table of the Silverlight XAML compiler and
// parser (the XmlnsDefinition attributes of the Silverlight runtime, SDK and toolkit).
// One table, used alike by the XAML compile step (stubs/XamlCompiler links this file) and by
// the run-time loader (XamlLoader): the first namespace in which the simple name resolves wins.
namespace System.Windows.Xaml
{
    internal static class XamlNamespaces
    {
        public const string Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        public const string Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        private static readonly string[] PresentationClr =
        {
            "System.Windows",
            "System.Windows.Controls",
            "System.Windows.Controls.Primitives",
            "System.Windows.Shapes",
            "System.Windows.Media",
            "System.Windows.Media.Animation",
            "System.Windows.Media.Imaging",
            "System.Windows.Documents",
            "System.Windows.Data",
            "System.Windows.Input",
        };

        // SDK (System.Windows.Controls*.dll) and toolkit controls: the stand-ins declare them here.
        private static readonly string[] SdkClr =
        {
            "System.Windows.Controls",
            "System.Windows.Controls.Primitives",
            "System.Windows.Data",
        };

        private static readonly string[] None = new string[0];

        /// <summary>The CLR namespaces, in lookup order, that an XML namespace names.</summary>
        public static string[] ClrNamespaces(string xmlNamespace)
        {
            if (string.IsNullOrEmpty(xmlNamespace)) return None;
            if (xmlNamespace == Presentation) return PresentationClr;
            if (xmlNamespace == Presentation + "/sdk" || xmlNamespace == Presentation + "/toolkit") return SdkClr;
            if (xmlNamespace.StartsWith("clr-namespace:", System.StringComparison.Ordinal))
            {
                string rest = xmlNamespace.Substring("clr-namespace:".Length);
                int semi = rest.IndexOf(';');
                return new[] { (semi >= 0 ? rest.Substring(0, semi) : rest).Trim() };
            }
            if (xmlNamespace.StartsWith("using:", System.StringComparison.Ordinal))
                return new[] { xmlNamespace.Substring("using:".Length).Trim() };
            return None;
        }

        /// <summary>The assembly a clr-namespace names (";assembly=Y"), or null.</summary>
        public static string AssemblyOf(string xmlNamespace)
        {
            if (xmlNamespace == null) return null;
            int at = xmlNamespace.IndexOf(";assembly=", System.StringComparison.Ordinal);
            return at < 0 ? null : xmlNamespace.Substring(at + ";assembly=".Length).Trim();
        }

        /// <summary>Object elements below which names belong to a template, not to the page.</summary>
        public static bool IsTemplate(string localName)
        {
            return localName.IndexOf('.') < 0 && localName.EndsWith("Template", System.StringComparison.Ordinal);
        }
    }
}
