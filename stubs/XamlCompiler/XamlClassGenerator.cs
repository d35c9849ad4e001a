// Stand-in for the Silverlight XAML build step (MarkupCompilePass1, the .g.cs files): for each
// .xaml with x:Class it generates the partial class with one internal field per x:Name and an
// InitializeComponent() that loads the embedded XAML at run time (Application.LoadComponent)
// and fills the fields through FindName.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.Diagnostics;
using System.Windows.Xaml;

namespace XamlCompiler
{
    [Generator(LanguageNames.CSharp)]
    public sealed class XamlClassGenerator : IIncrementalGenerator
    {
        public void Initialize(IncrementalGeneratorInitializationContext context)
        {
            var files = context.AdditionalTextsProvider
                .Where(f => f.Path.EndsWith(".xaml", StringComparison.OrdinalIgnoreCase))
                .Combine(context.AnalyzerConfigOptionsProvider)
                .Select((pair, ct) =>
                {
                    AnalyzerConfigOptions fileOptions = pair.Right.GetOptions(pair.Left);
                    AnalyzerConfigOptions global = pair.Right.GlobalOptions;
                    fileOptions.TryGetValue("build_metadata.AdditionalFiles.XamlResourceName", out string resource);
                    global.TryGetValue("build_property.AssemblyName", out string assembly);
                    global.TryGetValue("build_property.MSBuildProjectDirectory", out string projectDir);
                    string text = pair.Left.GetText(ct)?.ToString() ?? "";
                    return new XamlFile(pair.Left.Path, text, ResourceName(resource, pair.Left.Path, projectDir), assembly);
                });

            context.RegisterSourceOutput(files.Combine(context.CompilationProvider), (spc, pair) =>
            {
                string source = Generate(pair.Left, pair.Right);
                if (source != null)
                    spc.AddSource(HintName(pair.Left.ResourceName), source);
            });
        }

        private sealed class XamlFile
        {
            public readonly string Path, Text, ResourceName, AssemblyName;
            public XamlFile(string path, string text, string resourceName, string assemblyName)
            {
                Path = path; Text = text; ResourceName = resourceName; AssemblyName = assemblyName;
            }
        }

        // The path relative to the project's src/ folder, forward slashes.
        private static string ResourceName(string fromMetadata, string path, string projectDir)
        {
            if (!string.IsNullOrWhiteSpace(fromMetadata)) return fromMetadata.Replace('\\', '/').TrimStart('/');
            string full = path.Replace('\\', '/');
            if (!string.IsNullOrEmpty(projectDir))
            {
                string src = projectDir.Replace('\\', '/').TrimEnd('/') + "/src/";
                if (full.StartsWith(src, StringComparison.OrdinalIgnoreCase)) return full.Substring(src.Length);
            }
            return System.IO.Path.GetFileName(full);
        }

        private static string HintName(string resourceName)
        {
            var sb = new StringBuilder();
            foreach (char c in resourceName) sb.Append(char.IsLetterOrDigit(c) || c == '.' ? c : '_');
            return sb.Append(".g.cs").ToString();
        }

        private static string Generate(XamlFile file, Compilation compilation)
        {
            XElement root;
            try { root = XDocument.Parse(file.Text).Root; }
            catch (Exception) { return null; }
            if (root == null) return null;

            string xClass = (string)root.Attribute(XName.Get("Class", XamlNamespaces.Xaml));
            if (string.IsNullOrWhiteSpace(xClass)) return null;
            xClass = xClass.Trim();
            // Without the Silverlight stand-in there is no LoadComponent to call.
            if (compilation.GetTypeByMetadataName("System.Windows.Application") == null) return null;

            int dot = xClass.LastIndexOf('.');
            string ns = dot < 0 ? null : xClass.Substring(0, dot);
            string className = dot < 0 ? xClass : xClass.Substring(dot + 1);

            INamedTypeSymbol codeBehind = compilation.Assembly.GetTypeByMetadataName(xClass);
            bool hasCodeBehind = codeBehind != null && codeBehind.DeclaringSyntaxReferences.Length > 0;
            if (hasCodeBehind && codeBehind.GetMembers("InitializeComponent").Length > 0) return null;

            INamedTypeSymbol rootType = Resolve(compilation, root.Name);
            string baseClause = "";
            if (!hasCodeBehind)
            {
                if (rootType == null) return null; // nothing would give the class FindName
                baseClause = " : " + rootType.ToDisplayString(SymbolDisplayFormat.FullyQualifiedFormat);
            }

            INamedTypeSymbol fallback = compilation.GetTypeByMetadataName("System.Windows.FrameworkElement");
            string fallbackName = fallback != null ? fallback.ToDisplayString(SymbolDisplayFormat.FullyQualifiedFormat) : "object";

            // name -> (type text, declare a field?)
            var names = new List<KeyValuePair<string, string>>();
            var declare = new HashSet<string>();
            var seen = new HashSet<string>();
            foreach (XElement element in NamedElements(root))
            {
                string name = NameOf(element);
                if (name == null || !SyntaxFacts.IsValidIdentifier(name) || !seen.Add(name)) continue;
                if (name == "_contentLoaded" || name == "InitializeComponent") continue;
                ISymbol existing = hasCodeBehind ? codeBehind.GetMembers(name).FirstOrDefault() : null;
                if (existing != null)
                {
                    // The code-behind already declares it: fill it if it is a field or settable property.
                    ITypeSymbol t = existing is IFieldSymbol f && !f.IsReadOnly && !f.IsConst ? f.Type
                        : existing is IPropertySymbol p && p.SetMethod != null ? p.Type : null;
                    if (t != null) names.Add(new KeyValuePair<string, string>(name, t.ToDisplayString(SymbolDisplayFormat.FullyQualifiedFormat)));
                    continue;
                }
                INamedTypeSymbol type = element == root && rootType != null ? rootType : Resolve(compilation, element.Name);
                string typeName = type != null ? type.ToDisplayString(SymbolDisplayFormat.FullyQualifiedFormat) : fallbackName;
                names.Add(new KeyValuePair<string, string>(name, typeName));
                declare.Add(name);
            }

            string assemblyName = string.IsNullOrWhiteSpace(file.AssemblyName) ? compilation.AssemblyName : file.AssemblyName.Trim();
            string uri = "/" + assemblyName + ";component/" + file.ResourceName;

            var sb = new StringBuilder();
            sb.AppendLine("// <auto-generated>");
            sb.AppendLine("//   Generated by stubs/XamlCompiler from " + file.ResourceName + ".");
            sb.AppendLine("// </auto-generated>");
            sb.AppendLine("#pragma warning disable");
            string indent = "";
            if (ns != null)
            {
                sb.AppendLine("namespace " + ns);
                sb.AppendLine("{");
                indent = "    ";
            }
            sb.AppendLine(indent + "partial class " + className + baseClause);
            sb.AppendLine(indent + "{");
            foreach (var pair in names)
                if (declare.Contains(pair.Key))
                    sb.AppendLine(indent + "    internal " + pair.Value + " " + pair.Key + ";");
            if (names.Count > 0) sb.AppendLine();
            sb.AppendLine(indent + "    private bool _contentLoaded;");
            sb.AppendLine();
            sb.AppendLine(indent + "    /// <summary>InitializeComponent</summary>");
            sb.AppendLine(indent + "    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]");
            sb.AppendLine(indent + "    public void InitializeComponent()");
            sb.AppendLine(indent + "    {");
            sb.AppendLine(indent + "        if (_contentLoaded)");
            sb.AppendLine(indent + "        {");
            sb.AppendLine(indent + "            return;");
            sb.AppendLine(indent + "        }");
            sb.AppendLine(indent + "        _contentLoaded = true;");
            sb.AppendLine(indent + "        global::System.Windows.Application.LoadComponent(this, new global::System.Uri(" + Literal(uri) + ", global::System.UriKind.Relative));");
            foreach (var pair in names)
                sb.AppendLine(indent + "        this." + pair.Key + " = ((" + pair.Value + ")(this.FindName(" + Literal(pair.Key) + ")));");
            sb.AppendLine(indent + "    }");
            sb.AppendLine(indent + "}");
            if (ns != null) sb.AppendLine("}");
            return sb.ToString();
        }

        private static string Literal(string s)
        {
            return SymbolDisplay.FormatLiteral(s, true);
        }

        private static string NameOf(XElement element)
        {
            string name = (string)element.Attribute(XName.Get("Name", XamlNamespaces.Xaml))
                          ?? (string)element.Attribute("Name");
            if (name == null) return null;
            name = name.Trim();
            return name.Length == 0 || name.StartsWith("{", StringComparison.Ordinal) ? null : name;
        }

        // Object elements in document order, the root first; nothing below a template.
        private static IEnumerable<XElement> NamedElements(XElement element)
        {
            bool propertyElement = element.Name.LocalName.IndexOf('.') >= 0;
            if (!propertyElement) yield return element;
            if (XamlNamespaces.IsTemplate(element.Name.LocalName)) yield break;
            foreach (XElement child in element.Elements())
                foreach (XElement e in NamedElements(child))
                    yield return e;
        }

        private static INamedTypeSymbol Resolve(Compilation compilation, XName name)
        {
            foreach (string clrNamespace in XamlNamespaces.ClrNamespaces(name.NamespaceName))
            {
                string full = clrNamespace.Length == 0 ? name.LocalName : clrNamespace + "." + name.LocalName;
                INamedTypeSymbol type = compilation.GetTypeByMetadataName(full);
                if (type == null)
                {
                    // the same full name in more than one reference: take the first one found
                    type = compilation.GetTypesByMetadataName(full).FirstOrDefault();
                }
                if (type != null) return type;
            }
            return null;
        }
    }
}
