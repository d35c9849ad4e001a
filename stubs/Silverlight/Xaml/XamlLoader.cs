// Stand-in for the Silverlight XAML parser behind Application.LoadComponent: reads the .xaml
// embedded in the component's assembly and builds its element tree by reflection onto the
// component (the root element's attributes and content go to the component itself). Plain
// attribute values are converted and set, {Binding} becomes a binding, other markup extensions
// are skipped; event attributes are hooked to the component's methods; named elements are
// registered so that FindName finds them. What cannot be built is skipped.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Data;
using System.Xml.Linq;

namespace System.Windows.Xaml
{
    internal static class XamlLoader
    {
        private const BindingFlags Instance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private const BindingFlags Static = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        private static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();
        private static readonly HashSet<string> reported = new HashSet<string>();
        private static readonly object sync = new object();

        public static void Load(object component, Uri uri)
        {
            if (component == null) throw new ArgumentNullException("component");
            if (uri == null) throw new ArgumentNullException("uri");
            XDocument doc;
            using (Stream stream = OpenResource(component, uri))
            {
                if (stream == null)
                    throw new InvalidOperationException("XAML resource not found: " + uri.OriginalString);
                doc = XDocument.Load(stream);
            }
            var context = new Context(component);
            context.Apply(component, doc.Root, isRoot: true);
        }

        private static Stream OpenResource(object component, Uri uri)
        {
            string s = uri.OriginalString.Trim();
            Assembly assembly = component.GetType().Assembly;
            string name = s;
            int at = s.IndexOf(";component/", StringComparison.OrdinalIgnoreCase);
            if (at >= 0)
            {
                string asmName = s.Substring(0, at).TrimStart('/');
                name = s.Substring(at + ";component/".Length);
                Assembly named = FindAssembly(asmName);
                if (named != null) assembly = named;
            }
            name = name.TrimStart('/');
            Stream stream = assembly.GetManifestResourceStream(name);
            if (stream != null) return stream;
            string match = assembly.GetManifestResourceNames()
                .FirstOrDefault(r => string.Equals(r, name, StringComparison.OrdinalIgnoreCase));
            return match != null ? assembly.GetManifestResourceStream(match) : null;
        }

        private static Assembly FindAssembly(string name)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                if (string.Equals(a.GetName().Name, name, StringComparison.OrdinalIgnoreCase)) return a;
            try { return Assembly.Load(new AssemblyName(name)); }
            catch (Exception) { return null; }
        }

        /// <summary>
        /// Silverlight's parser throws a XamlParseException and the whole load fails. Here each
        /// problem is instead written once to standard error as "XAML: skipped ...", and loading
        /// goes on. The `reported` set drops a message text already written by any earlier load in
        /// the process.
        /// </summary>
        private static void Report(string what)
        {
            lock (sync)
            {
                if (!reported.Add(what)) return;
            }
            Console.Error.WriteLine("XAML: skipped " + what);
        }

        // ---- types -------------------------------------------------------------------------

        internal static Type ResolveType(XName name, Assembly near)
        {
            string key = name.NamespaceName + "|" + name.LocalName;
            lock (sync)
            {
                Type cached;
                if (typeCache.TryGetValue(key, out cached)) return cached;
            }
            Type found = null;
            string asmName = XamlNamespaces.AssemblyOf(name.NamespaceName);
            foreach (string ns in XamlNamespaces.ClrNamespaces(name.NamespaceName))
            {
                found = FindType(ns.Length == 0 ? name.LocalName : ns + "." + name.LocalName, asmName, near);
                if (found != null) break;
            }
            lock (sync) typeCache[key] = found;
            return found;
        }

        private static Type FindType(string fullName, string asmName, Assembly near)
        {
            Type t = near != null ? near.GetType(fullName, false) : null;
            if (t != null) return t;
            t = typeof(XamlLoader).Assembly.GetType(fullName, false);
            if (t != null) return t;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                t = a.GetType(fullName, false);
                if (t != null) return t;
            }
            if (asmName != null)
            {
                Assembly a = FindAssembly(asmName);
                t = a != null ? a.GetType(fullName, false) : null;
                if (t != null) return t;
            }
            if (near != null)
            {
                foreach (AssemblyName r in near.GetReferencedAssemblies())
                {
                    Assembly a;
                    try { a = Assembly.Load(r); }
                    catch (Exception) { continue; }
                    t = a.GetType(fullName, false);
                    if (t != null) return t;
                }
            }
            return null;
        }

        private static bool IsA(Type t, string fullName)
        {
            for (; t != null; t = t.BaseType)
                if (t.FullName == fullName) return true;
            return false;
        }

        // ---- the tree ----------------------------------------------------------------------

        private sealed class Context
        {
            private readonly object component;
            private readonly Assembly near;
            private readonly List<object> ancestors = new List<object>();

            public Context(object component)
            {
                this.component = component;
                near = component.GetType().Assembly;
            }

            /// <summary>Sets the attributes and content of element onto target.</summary>
            public void Apply(object target, XElement element, bool isRoot)
            {
                ancestors.Add(target);
                try
                {
                    string name = XName(element);
                    if (name != null) RegisterName(target, name);
                    foreach (XAttribute attribute in element.Attributes())
                        ApplyAttribute(target, element, attribute, isRoot);
                    if (XamlNamespaces.IsTemplate(element.Name.LocalName)) return; // template content is not built
                    ApplyContent(target, element);
                }
                finally
                {
                    ancestors.RemoveAt(ancestors.Count - 1);
                }
            }

            private static string XName(XElement element)
            {
                string name = (string)element.Attribute(System.Xml.Linq.XName.Get("Name", XamlNamespaces.Xaml))
                              ?? (string)element.Attribute("Name");
                if (name == null) return null;
                name = name.Trim();
                return name.Length == 0 || name.StartsWith("{", StringComparison.Ordinal) ? null : name;
            }

            private void RegisterName(object target, string name)
            {
                PropertyInfo p = target.GetType().GetProperty("Name", Instance);
                if (p != null && p.CanWrite && p.PropertyType == typeof(string))
                {
                    try { p.SetValue(target, name, null); }
                    catch (Exception) { }
                }
                var scope = component as FrameworkElement;
                if (scope != null) scope.RegisterName(name, target);
            }

            private object Create(XElement element)
            {
                Type type = ResolveType(element.Name, near);
                // Silverlight fails the whole load on an element type it cannot resolve. Here the
                // element just gives null and is left out of its parent. Its child elements, or
                // the items inside its property elements, are still built and then dropped, so
                // that their x:Name entries are registered.
                if (type == null)
                {
                    Report("unknown element " + element.Name.LocalName + " (" + element.Name.NamespaceName + ")");
                    // its named descendants are still built, so that the code-behind's fields are filled
                    if (!XamlNamespaces.IsTemplate(element.Name.LocalName))
                        foreach (XElement child in element.Elements())
                            if (child.Name.NamespaceName != XamlNamespaces.Xaml)
                            {
                                if (child.Name.LocalName.IndexOf('.') < 0) Create(child);
                                else foreach (XElement inner in child.Elements()) Create(inner);
                            }
                    return null;
                }
                try
                {
                    object instance = Activator.CreateInstance(type, true);
                    Apply(instance, element, isRoot: false);
                    return instance;
                }
                catch (Exception ex)
                {
                    // A constructor or attribute that throws does not fail the load as in
                    // Silverlight. Here the element is reported and left out of its parent, but
                    // names already registered for it or its children stay registered.
                    if (ex is TargetInvocationException && ex.InnerException != null) ex = ex.InnerException;
                    Report("element " + type.FullName + ": " + ex.GetType().Name + ": " + ex.Message);
                    return null;
                }
            }

            // ---- attributes --------------------------------------------------------------

            private void ApplyAttribute(object target, XElement element, XAttribute attribute, bool isRoot)
            {
                if (attribute.IsNamespaceDeclaration) return;
                string ns = attribute.Name.NamespaceName;
                string local = attribute.Name.LocalName;
                if (ns == XamlNamespaces.Xaml) return; // x:Name, x:Key, x:Class ... are handled elsewhere
                int dot = local.IndexOf('.');
                if (dot >= 0)
                {
                    // Owner.Property: an attached property (or the element's own, qualified)
                    string ownerNs = ns.Length == 0 ? element.GetDefaultNamespace().NamespaceName : ns;
                    Type owner = ResolveType(System.Xml.Linq.XName.Get(local.Substring(0, dot), ownerNs), near);
                    string prop = local.Substring(dot + 1);
                    if (owner == null) { Report("attribute " + local); return; }
                    object value;
                    if (owner.IsInstanceOfType(target) && target.GetType().GetProperty(prop, Instance) != null)
                    {
                        SetMember(target, prop, attribute.Value);
                        return;
                    }
                    MethodInfo setter = AttachedSetter(owner, prop, target.GetType());
                    if (setter == null) { Report("attached property " + local); return; }
                    if (!TryValue(attribute.Value, setter.GetParameters()[1].ParameterType, out value)) return;
                    Invoke(setter, null, target, value, local);
                    return;
                }
                if (ns.Length != 0) return; // design-time and other foreign attributes
                if (local == "Name") return; // set with x:Name
                SetMember(target, local, attribute.Value);
            }

            private static MethodInfo AttachedSetter(Type owner, string prop, Type targetType)
            {
                foreach (MethodInfo m in owner.GetMethods(Static | BindingFlags.FlattenHierarchy))
                {
                    if (m.Name != "Set" + prop) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 2 && ps[0].ParameterType.IsAssignableFrom(targetType)) return m;
                }
                return null;
            }

            private static void Invoke(MethodInfo method, object instance, object a, object b, string what)
            {
                try { method.Invoke(instance, new[] { a, b }); }
                catch (Exception ex)
                {
                    if (ex is TargetInvocationException && ex.InnerException != null) ex = ex.InnerException;
                    Report(what + ": " + ex.GetType().Name + ": " + ex.Message);
                }
            }

            /// <summary>Sets a property or hooks an event named by a plain attribute.</summary>
            private void SetMember(object target, string member, string text)
            {
                Type type = target.GetType();
                EventInfo ev = type.GetEvent(member, Instance);
                if (ev != null)
                {
                    HookEvent(target, ev, text.Trim());
                    return;
                }
                PropertyInfo p = FindProperty(type, member);
                if (p == null)
                {
                    Report("attribute " + member + " on " + type.Name);
                    return;
                }
                if (text.Trim().StartsWith("{Binding", StringComparison.Ordinal))
                {
                    Bind(target, p, text);
                    return;
                }
                object value;
                if (!TryValue(text, p.PropertyType, out value)) return;
                SetProperty(target, p, value);
            }

            /// <summary>
            /// {Binding Path, Mode=...}: binds the element's dependency property, else the plain property of
            /// the object (a transform) with the DataContext of the element that holds it.
            /// </summary>
            private void Bind(object target, PropertyInfo p, string text)
            {
                // Only Path and Mode are read here. A part without "=" is taken as the Path, so
                // "{Binding Title, Mode=TwoWay}" gives Path Title and Mode TwoWay. Keys that
                // Silverlight supports, such as Converter, ElementName, Source or RelativeSource,
                // are only reported, and the binding is still made without them.
                var binding = new Binding();
                string inner = text.Trim().TrimStart('{').TrimEnd('}').Trim().Substring("Binding".Length);
                foreach (string part in inner.Split(','))
                {
                    string[] kv = part.Split('=');
                    string key = kv.Length == 2 ? kv[0].Trim() : "Path";
                    string value = kv[kv.Length - 1].Trim();
                    if (key == "Path") binding.Path = new PropertyPath(value);
                    else if (key == "Mode") binding.Mode = (BindingMode)Enum.Parse(typeof(BindingMode), value);
                    else Report("binding's " + key);
                }
                var element = target as FrameworkElement;
                FieldInfo field = element != null ? target.GetType().GetField(p.Name + "Property", Static | BindingFlags.FlattenHierarchy) : null;
                var dp = field != null ? field.GetValue(null) as DependencyProperty : null;
                FrameworkElement holder = ancestors.OfType<FrameworkElement>().LastOrDefault();
                if (dp != null) element.SetBinding(dp, binding);
                else if (holder != null) holder.AddBinding(new BindingExpression(holder, target, p, binding));
                else Report("binding of " + p.Name + " on " + target.GetType().Name);
            }

            private static PropertyInfo FindProperty(Type type, string name)
            {
                for (Type t = type; t != null; t = t.BaseType)
                {
                    PropertyInfo p = t.GetProperty(name, Instance | BindingFlags.DeclaredOnly);
                    if (p != null && p.GetIndexParameters().Length == 0) return p;
                }
                return null;
            }

            private static void SetProperty(object target, PropertyInfo p, object value)
            {
                MethodInfo set = p.GetSetMethod(true);
                if (set == null) { Report("read-only property " + p.DeclaringType.Name + "." + p.Name); return; }
                Invoke(set, target, value, p.DeclaringType.Name + "." + p.Name);
            }

            private static void Invoke(MethodInfo method, object target, object value, string what)
            {
                try { method.Invoke(target, new[] { value }); }
                catch (Exception ex)
                {
                    if (ex is TargetInvocationException && ex.InnerException != null) ex = ex.InnerException;
                    Report(what + ": " + ex.GetType().Name + ": " + ex.Message);
                }
            }

            private void HookEvent(object target, EventInfo ev, string handlerName)
            {
                if (handlerName.Length == 0 || handlerName.StartsWith("{", StringComparison.Ordinal)) return;
                for (Type t = component.GetType(); t != null; t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(Instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
                    {
                        if (m.Name != handlerName) continue;
                        Delegate d = m.IsStatic
                            ? Delegate.CreateDelegate(ev.EventHandlerType, m, false)
                            : Delegate.CreateDelegate(ev.EventHandlerType, component, m, false);
                        if (d == null) continue;
                        MethodInfo add = ev.GetAddMethod(true);
                        Invoke(add, target, d, "event " + ev.Name);
                        return;
                    }
                }
                // Silverlight fails the load when the named handler is missing or its signature
                // does not fit the event. Here that attribute is only reported and the event stays
                // unhooked.
                Report("handler " + handlerName + " for " + ev.Name + " (no such method on " + component.GetType().Name + ")");
            }

            // ---- values ------------------------------------------------------------------

            /// <summary>Converts an attribute's text to the type; markup extensions give false.</summary>
            private bool TryValue(string text, Type type, out object value)
            {
                value = null;
                string t = text.Trim();
                if (t.StartsWith("{}", StringComparison.Ordinal))
                {
                    text = text.Substring(text.IndexOf("{}", StringComparison.Ordinal) + 2);
                }
                else if (t.StartsWith("{", StringComparison.Ordinal))
                {
                    // Silverlight resolves markup extensions such as {StaticResource},
                    // {TemplateBinding} or {x:Null}. Here any text starting with "{" (other than
                    // the "{}" escape) gives false, and the property keeps whatever value it
                    // already had. This check also runs before Convert's own {x:Null} case for
                    // nullable types is reached.
                    return false;
                }
                try
                {
                    value = Convert(text, type);
                    return true;
                }
                catch (Exception ex)
                {
                    if (ex is TargetInvocationException && ex.InnerException != null) ex = ex.InnerException;
                    Report("value \"" + text + "\" for " + type.Name + " (" + ex.Message + ")");
                    return false;
                }
            }

            // ---- content -----------------------------------------------------------------

            private void ApplyContent(object target, XElement element)
            {
                var content = new List<object>();
                var keys = new List<object>();
                string prefix = element.Name.LocalName + ".";
                foreach (XNode node in element.Nodes())
                {
                    var child = node as XElement;
                    if (child == null)
                    {
                        var text = node as XText;
                        if (text != null && text.Value.Trim().Length > 0)
                        {
                            content.Add(text.Value.Trim());
                            keys.Add(null);
                        }
                        continue;
                    }
                    int dot = child.Name.LocalName.IndexOf('.');
                    if (dot >= 0)
                    {
                        ApplyPropertyElement(target, child, dot);
                        continue;
                    }
                    if (child.Name.NamespaceName == XamlNamespaces.Xaml) continue; // x:String etc.
                    object created = Create(child);
                    if (created == null) continue;
                    content.Add(created);
                    keys.Add(KeyOf(child));
                }
                if (content.Count == 0) return;

                if (IsDictionary(target))
                {
                    for (int i = 0; i < content.Count; i++) AddEntry(target, keys[i], content[i]);
                    return;
                }
                string property = ContentPropertyName(target.GetType());
                if (property != null)
                {
                    PropertyInfo p = FindProperty(target.GetType(), property);
                    if (p != null)
                    {
                        SetOrAdd(target, p, content, keys);
                        return;
                    }
                }
                if (AddToCollection(target, content, keys)) return;
                Report("content of " + target.GetType().Name);
            }

            private static object KeyOf(XElement element)
            {
                return (string)element.Attribute(System.Xml.Linq.XName.Get("Key", XamlNamespaces.Xaml))
                       ?? XName(element);
            }

            private void ApplyPropertyElement(object target, XElement child, int dot)
            {
                string ownerName = child.Name.LocalName.Substring(0, dot);
                string prop = child.Name.LocalName.Substring(dot + 1);
                Type owner = ResolveType(System.Xml.Linq.XName.Get(ownerName, child.Name.NamespaceName), near);
                var values = new List<object>();
                var keys = new List<object>();
                foreach (XNode node in child.Nodes())
                {
                    var e = node as XElement;
                    if (e == null)
                    {
                        var text = node as XText;
                        if (text != null && text.Value.Trim().Length > 0) { values.Add(text.Value.Trim()); keys.Add(null); }
                        continue;
                    }
                    if (e.Name.LocalName.IndexOf('.') >= 0 || e.Name.NamespaceName == XamlNamespaces.Xaml) continue;
                    object created = Create(e);
                    if (created == null) continue;
                    values.Add(created);
                    keys.Add(KeyOf(e));
                }
                PropertyInfo p = FindProperty(target.GetType(), prop);
                if (p != null && (owner == null || owner.IsInstanceOfType(target)))
                {
                    if (values.Count > 0) SetOrAdd(target, p, values, keys);
                    return;
                }
                if (owner != null && values.Count > 0)
                {
                    // an attached collection (VisualStateManager.VisualStateGroups): add to what Get<Prop> returns
                    MethodInfo getter = owner.GetMethods(Static | BindingFlags.FlattenHierarchy).FirstOrDefault(m =>
                        m.Name == "Get" + prop && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsAssignableFrom(target.GetType()));
                    object collection = null;
                    if (getter != null && !getter.ReturnType.IsValueType && getter.ReturnType != typeof(string))
                    {
                        try { collection = getter.Invoke(null, new[] { target }); }
                        catch (Exception) { }
                    }
                    if (collection != null && IsCollection(collection) && !(values.Count == 1 && getter.ReturnType.IsInstanceOfType(values[0])))
                    {
                        AddToCollection(collection, values, keys);
                        return;
                    }
                }
                if (owner != null && values.Count == 1)
                {
                    MethodInfo setter = AttachedSetter(owner, prop, target.GetType());
                    if (setter != null)
                    {
                        object value = values[0];
                        Type want = setter.GetParameters()[1].ParameterType;
                        if (value is string && want != typeof(string) && want != typeof(object) && !TryValue((string)value, want, out value)) return;
                        Invoke(setter, null, target, value, child.Name.LocalName);
                        return;
                    }
                }
                Report("property element " + child.Name.LocalName);
            }

            /// <summary>Sets the property to the single value, or adds the values to the collection it holds.</summary>
            private void SetOrAdd(object target, PropertyInfo p, List<object> values, List<object> keys)
            {
                object current = null;
                if (p.GetGetMethod(true) != null)
                {
                    try { current = p.GetValue(target, null); }
                    catch (Exception) { }
                }
                bool single = values.Count == 1;
                if (single && values[0] != null && p.PropertyType.IsInstanceOfType(values[0]) && p.GetSetMethod(true) != null)
                {
                    SetProperty(target, p, values[0]);
                    return;
                }
                if (single && values[0] is string && p.GetSetMethod(true) != null && !(current != null && IsCollection(current)))
                {
                    object value;
                    if (TryValue((string)values[0], p.PropertyType, out value)) SetProperty(target, p, value);
                    return;
                }
                if (current == null && p.GetSetMethod(true) != null && p.PropertyType.GetConstructor(Type.EmptyTypes) != null
                    && (IsDictionaryType(p.PropertyType) || IsCollectionType(p.PropertyType)))
                {
                    current = Activator.CreateInstance(p.PropertyType);
                    SetProperty(target, p, current);
                }
                if (current != null && IsDictionary(current))
                {
                    for (int i = 0; i < values.Count; i++) AddEntry(current, keys[i], values[i]);
                    return;
                }
                if (current != null && AddToCollection(current, values, keys)) return;
                Report("content for " + p.DeclaringType.Name + "." + p.Name);
            }

            private static bool IsCollectionType(Type type)
            {
                return typeof(IList).IsAssignableFrom(type) || type.GetMethods().Any(m => m.Name == "Add" && m.GetParameters().Length == 1);
            }

            private static bool IsCollection(object o)
            {
                if (o is string) return false;
                return o is IList || IsDictionary(o) || o.GetType().GetMethods().Any(m => m.Name == "Add" && m.GetParameters().Length == 1);
            }

            private static bool IsDictionary(object o)
            {
                return o != null && IsDictionaryType(o.GetType());
            }

            private static bool IsDictionaryType(Type t)
            {
                return typeof(IDictionary).IsAssignableFrom(t) || IsA(t, "System.Windows.ResourceDictionary")
                       || t.GetInterfaces().Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IDictionary<,>));
            }

            private static void AddEntry(object dictionary, object key, object value)
            {
                if (key == null) { Report("resource without x:Key (" + value.GetType().Name + ")"); return; }
                try
                {
                    var d = dictionary as IDictionary;
                    if (d != null) { d[key] = value; return; }
                    MethodInfo add = dictionary.GetType().GetMethods()
                        .FirstOrDefault(m => m.Name == "Add" && m.GetParameters().Length == 2
                                             && m.GetParameters()[0].ParameterType.IsInstanceOfType(key));
                    if (add != null) { add.Invoke(dictionary, new[] { key, value }); return; }
                    Report("resource " + key + " (cannot add to " + dictionary.GetType().Name + ")");
                }
                catch (Exception ex)
                {
                    if (ex is TargetInvocationException && ex.InnerException != null) ex = ex.InnerException;
                    Report("resource " + key + ": " + ex.Message);
                }
            }

            private bool AddToCollection(object collection, List<object> values, List<object> keys)
            {
                if (IsDictionary(collection))
                {
                    for (int i = 0; i < values.Count; i++) AddEntry(collection, keys[i], values[i]);
                    return true;
                }
                var list = collection as IList;
                MethodInfo[] adds = collection.GetType().GetMethods()
                    .Where(m => m.Name == "Add" && m.GetParameters().Length == 1).ToArray();
                if (list == null && adds.Length == 0) return false;
                foreach (object v in values)
                {
                    object value = v;
                    MethodInfo add = adds.FirstOrDefault(m => value != null && m.GetParameters()[0].ParameterType.IsInstanceOfType(value));
                    if (add == null && value is string && adds.Length > 0)
                    {
                        object converted;
                        if (TryValue((string)value, adds[0].GetParameters()[0].ParameterType, out converted)) { value = converted; add = adds[0]; }
                    }
                    try
                    {
                        if (add != null) add.Invoke(collection, new[] { value });
                        else if (list != null) list.Add(value);
                        else Report("item " + value.GetType().Name + " for " + collection.GetType().Name);
                    }
                    catch (Exception ex)
                    {
                        if (ex is TargetInvocationException && ex.InnerException != null) ex = ex.InnerException;
                        Report("item for " + collection.GetType().Name + ": " + ex.Message);
                    }
                }
                return true;
            }

            private static string ContentPropertyName(Type type)
            {
                foreach (object a in type.GetCustomAttributes(true))
                {
                    Type at = a.GetType();
                    if (at.Name != "ContentPropertyAttribute") continue;
                    PropertyInfo name = at.GetProperty("Name");
                    if (name != null) return (string)name.GetValue(a, null);
                }
                if (IsA(type, "System.Windows.Controls.Panel")) return "Children";
                if (IsA(type, "System.Windows.Controls.ItemsControl")) return "Items";
                if (IsA(type, "System.Windows.Controls.ContentControl")) return "Content";
                if (IsA(type, "System.Windows.Controls.Border")) return "Child";
                if (IsA(type, "System.Windows.Controls.UserControl")) return "Content";
                if (IsA(type, "System.Windows.Media.Animation.Storyboard")) return "Children";
                if (IsA(type, "System.Windows.Media.TransformGroup")) return "Children";
                if (IsA(type, "System.Windows.Controls.TextBlock")) return "Text";
                return null;
            }
        }

        // ---- conversion of attribute text -----------------------------------------------------

        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        internal static object Convert(string text, Type type)
        {
            if (type == typeof(string) || type == typeof(object)) return text;
            Type underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null)
            {
                if (text.Trim().Length == 0 || text.Trim() == "{x:Null}") return null;
                type = underlying;
            }
            string s = text.Trim();
            if (type.IsEnum) return Enum.Parse(type, s, true);
            if (type == typeof(double) || type == typeof(float))
            {
                double d = string.Equals(s, "Auto", StringComparison.OrdinalIgnoreCase) ? double.NaN
                    : string.Equals(s, "Infinity", StringComparison.OrdinalIgnoreCase) ? double.PositiveInfinity
                    : double.Parse(s, NumberStyles.Float, Invariant);
                return type == typeof(float) ? (object)(float)d : d;
            }
            if (type == typeof(bool)) return bool.Parse(s);
            if (type == typeof(TimeSpan)) return TimeSpan.Parse(s, Invariant);
            if (type == typeof(Uri)) return new Uri(s, UriKind.RelativeOrAbsolute);
            if (type.IsPrimitive || type == typeof(decimal) || type == typeof(DateTime))
                return System.Convert.ChangeType(s, type, Invariant);

            // a static Parse/FromString, then a static member of that name
            foreach (string parse in new[] { "Parse", "FromString" })
            {
                MethodInfo m = type.GetMethod(parse, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(string) }, null);
                if (m != null && type.IsAssignableFrom(m.ReturnType)) return m.Invoke(null, new object[] { s });
            }
            object named = NamedValue(type, s);
            if (named != null) return named;

            // the few abstract types that XAML writes as text
            if (IsA(type, "System.Windows.Media.Brush") || type.FullName == "System.Windows.Media.Brush")
            {
                Type solid = type.Assembly.GetType("System.Windows.Media.SolidColorBrush");
                Type color = type.Assembly.GetType("System.Windows.Media.Color");
                if (solid != null && color != null && type.IsAssignableFrom(solid))
                    return Activator.CreateInstance(solid, Convert(s, color));
            }
            if (type.FullName == "System.Windows.Media.Color") return ParseColor(type, s);

            // a constructor from the text, or from the parts of "a,b,c,d"
            ConstructorInfo ctor = type.GetConstructor(new[] { typeof(string) });
            if (ctor != null) return ctor.Invoke(new object[] { s });
            string[] parts = s.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (ConstructorInfo c in type.GetConstructors())
            {
                ParameterInfo[] ps = c.GetParameters();
                if (ps.Length == parts.Length && parts.Length > 1 && ps.All(p => p.ParameterType == typeof(double)))
                    return c.Invoke(parts.Select(p => (object)double.Parse(p, NumberStyles.Float, Invariant)).ToArray());
            }
            foreach (ConstructorInfo c in type.GetConstructors())
            {
                ParameterInfo[] ps = c.GetParameters();
                if (ps.Length == 1 && (ps[0].ParameterType == typeof(TimeSpan) || ps[0].ParameterType == typeof(double)))
                    return c.Invoke(new[] { Convert(s, ps[0].ParameterType) });
            }
            throw new FormatException("no conversion from text to " + type.FullName);
        }

        // Colors.Red, FontWeights.Bold, Duration.Automatic, Cursors.Hand ...
        private static object NamedValue(Type type, string s)
        {
            var holders = new List<Type> { type };
            Type plural = type.Assembly.GetType(type.FullName + "s");
            if (plural != null) holders.Add(plural);
            foreach (Type h in holders)
            {
                PropertyInfo p = h.GetProperty(s, BindingFlags.Static | BindingFlags.Public | BindingFlags.IgnoreCase);
                if (p != null && type.IsAssignableFrom(p.PropertyType)) return p.GetValue(null, null);
                FieldInfo f = h.GetField(s, BindingFlags.Static | BindingFlags.Public | BindingFlags.IgnoreCase);
                if (f != null && type.IsAssignableFrom(f.FieldType)) return f.GetValue(null);
            }
            return null;
        }

        private static object ParseColor(Type colorType, string s)
        {
            if (s.StartsWith("#", StringComparison.Ordinal))
            {
                string hex = s.Substring(1);
                if (hex.Length == 3 || hex.Length == 4)
                    hex = string.Concat(hex.Select(c => new string(c, 2)));
                uint v = uint.Parse(hex, NumberStyles.HexNumber, Invariant);
                if (hex.Length == 6) v |= 0xFF000000;
                MethodInfo fromArgb = colorType.GetMethod("FromArgb", new[] { typeof(byte), typeof(byte), typeof(byte), typeof(byte) });
                if (fromArgb != null)
                    return fromArgb.Invoke(null, new object[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v });
            }
            throw new FormatException("colour \"" + s + "\"");
        }
    }
}
