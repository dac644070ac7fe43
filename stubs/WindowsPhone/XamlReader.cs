// Stand-in for the phone's Silverlight runtime: the XAML reader behind Application.LoadComponent.
// It reads the XAML embedded under the URI's path and fills the object: elements become objects of the
// stand-in's (or the app's) types, attributes set properties, attached values and events, x:Name fills
// FindName. What a headless runtime has no use for (layout, styles, templates, bindings, images) is skipped.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Media.Animation;
using System.Xml.Linq;

namespace System.Windows.Markup
{
    internal static class XamlReader
    {
        private const string Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        // "/Touch%20This;component/Views/gamePage(1).xaml", or "/Views/gamePage(1).xaml" for the app's own.
        private static XElement Read(Uri uri, out Assembly assembly)
        {
            var path = Uri.UnescapeDataString(uri.OriginalString).TrimStart('/');
            int component = path.IndexOf(";component/");
            assembly = component < 0 ? Application.Current.GetType().Assembly
                : AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == path.Substring(0, component));
            using var stream = assembly.GetManifestResourceStream(component < 0 ? path : path.Substring(component + 11));
            return stream == null ? null : XElement.Load(stream);
        }

        // The class that a page's XAML names in x:Class, or null when there is no such page.
        internal static Type ClassOf(Uri uri)
        {
            var root = Read(uri, out var assembly);
            return root == null ? null : assembly.GetType((string)root.Attribute(X + "Class"));
        }

        internal static void Load(object component, Uri uri)
        {
            var root = Read(uri, out var assembly);
            Fill(component, root, component, new Dictionary<string, object>(), assembly);
        }

        private static void Fill(object obj, XElement element, object root, Dictionary<string, object> scope, Assembly assembly)
        {
            if (obj is DependencyObject dependencyObject)
                dependencyObject.NameScope = scope;
            // Attributes that name no property, event or attached setter are ignored here, whereas
            // Silverlight fails the parse with a XamlParseException.
            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                string name = attribute.Name.LocalName, text = attribute.Value;
                int dot = name.IndexOf('.');
                if (attribute.Name == X + "Name" || name == "Name")
                {
                    scope[text] = obj;
                    if (obj is FrameworkElement frameworkElement)
                        frameworkElement.Name = text;
                }
                else if (dot > 0)
                {
                    // An attached value, e.g. Canvas.Left or Storyboard.TargetName.
                    var ns = attribute.Name.Namespace == XNamespace.None ? Presentation : attribute.Name.NamespaceName;
                    var set = Resolve(XName.Get(name.Substring(0, dot), ns), assembly)?.GetMethod("Set" + name.Substring(dot + 1));
                    var value = set == null ? null : Convert(text, set.GetParameters()[1].ParameterType);
                    if (value != null)
                        set.Invoke(null, new[] { obj, value });
                }
                else if (obj.GetType().GetProperty(name) is PropertyInfo property)
                {
                    var value = property.CanWrite ? Convert(text, property.PropertyType) : null;
                    if (value != null)
                        property.SetValue(obj, value);
                }
                else if (obj.GetType().GetEvent(name) is EventInfo handled)
                {
                    // An event names the root object's method that handles it.
                    var method = root.GetType().GetMethod(text, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    handled.AddEventHandler(obj, Delegate.CreateDelegate(handled.EventHandlerType, root, method));
                }
            }
            foreach (var child in element.Elements())
            {
                int dot = child.Name.LocalName.IndexOf('.');
                if (dot < 0)
                {
                    var item = Create(child, root, scope, assembly);
                    if (item != null)
                        AddChild(obj, item);
                    continue;
                }
                // A property element: .Value sets its object; .Resources and .ApplicationLifetimeObjects create theirs.
                var property = obj.GetType().GetProperty(child.Name.LocalName.Substring(dot + 1));
                // Each created value is set in turn, so only the last child of a property element
                // is kept, and an unknown property is skipped. Silverlight adds every child of a
                // collection property such as Resources, and it reports an unknown property as a
                // parse error.
                foreach (var value in child.Elements().Select(e => Create(e, root, scope, assembly)).Where(v => v != null).ToList())
                    if (property != null && property.CanWrite)
                        property.SetValue(obj, value);
            }
        }

        private static object Create(XElement element, object root, Dictionary<string, object> scope, Assembly assembly)
        {
            var type = Resolve(element.Name, assembly);
            // An element whose type is not found is dropped along with its subtree, whereas
            // Silverlight's parser throws a XamlParseException for an unknown element.
            if (type == null)
                return null;
            if (type.IsEnum)
                return Enum.Parse(type, element.Value.Trim());
            var obj = Activator.CreateInstance(type);
            Fill(obj, element, root, scope, assembly);
            return obj;
        }

        private static Type Resolve(XName name, Assembly assembly)
        {
            var ns = name.NamespaceName;
            if (ns.StartsWith("clr-namespace:"))
            {
                var fullName = ns.Substring(14).Split(';')[0] + "." + name.LocalName;
                return typeof(UIElement).Assembly.GetType(fullName) ?? assembly.GetType(fullName);
            }
            if (ns != Presentation)
                return null;
            return typeof(UIElement).Assembly.GetExportedTypes()
                .FirstOrDefault(t => t.Name == name.LocalName && t.Namespace.StartsWith("System.Windows"));
        }

        // Panels and storyboards hold children, key frame animations key frames, borders and popups one child.
        private static void AddChild(object parent, object child)
        {
            foreach (var name in new[] { "Children", "KeyFrames", "Child", "Content" })
            {
                var property = parent.GetType().GetProperty(name);
                if (property == null)
                    continue;
                if (property.CanWrite)
                    property.SetValue(parent, child);
                else
                    ((IList)property.GetValue(parent)).Add(child);
                return;
            }
        }

        // Markup extensions ({StaticResource}, {Binding}) and values nothing headless reads give null: skipped.
        private static object Convert(string text, Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (text.StartsWith("{"))
                return null;
            if (type == typeof(string) || type == typeof(object))
                return text;
            if (type.IsEnum)
                return Enum.Parse(type, text);
            if (type == typeof(double) || type == typeof(bool))
                return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            if (type == typeof(Duration))
                return new Duration(TimeSpan.Parse(text, CultureInfo.InvariantCulture));
            if (type == typeof(KeyTime))
                return KeyTime.FromTimeSpan(TimeSpan.Parse(text, CultureInfo.InvariantCulture));
            if (type == typeof(PropertyPath))
                return new PropertyPath(text);
            return null;
        }
    }
}
