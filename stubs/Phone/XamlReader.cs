// Stand-in for Silverlight's XAML parser behind Application.LoadComponent: builds a component from its
// embedded XAML. An attribute that names an event is wired to the component's method of that name, one
// that names a property is set, x:Name registers the object (resources too). What a phone without a
// screen has no use for is skipped: layout, brushes, {StaticResource} values, attached properties,
// property elements other than Resources, and the animations inside a storyboard.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Microsoft.Phone.Controls;

namespace Phone
{
    internal sealed class XamlReader
    {
        private const string Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        private const string Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        private static readonly string[] PresentationNamespaces =
        {
            "System.Windows.Controls", "System.Windows.Shapes", "System.Windows.Media.Animation", "System.Windows"
        };

        private readonly object component;

        private XamlReader(object component)
        {
            this.component = component;
        }

        public static void Load(object component, Uri resourceLocator)
        {
            string path = resourceLocator.OriginalString.Split(new[] { ";component/" }, 2, StringSplitOptions.None)[1];
            new XamlReader(component).Fill(Read(component.GetType().Assembly, path), component);
        }

        /// <summary>The x:Class of the XAML page at the URI's path, in the application's assembly.</summary>
        public static Type PageType(Uri uri)
        {
            var assembly = Application.Current.GetType().Assembly;
            string path = uri.OriginalString.Split('?')[0].TrimStart('/');
            var root = Read(assembly, path);
            string name = (string)root?.Attribute(XName.Get("Class", Xaml));
            return name == null ? null : assembly.GetType(name);
        }

        private static XElement Read(Assembly assembly, string path)
        {
            using (Stream stream = assembly.GetManifestResourceStream(path))
            {
                return stream == null ? null : XDocument.Load(stream).Root;
            }
        }

        private void Fill(XElement element, object target)
        {
            var attributes = element.Attributes()
                .Where(a => !a.IsNamespaceDeclaration && a.Name.Namespace == XNamespace.None
                    && !a.Name.LocalName.Contains('.') && !a.Value.StartsWith("{"))
                .ToList();
            foreach (var attribute in attributes.Where(a => target.GetType().GetEvent(a.Name.LocalName) == null))
            {
                var property = target.GetType().GetProperty(attribute.Name.LocalName);
                // An attribute that names no property with a public setter is ignored here,
                // whereas Silverlight's parser throws a XamlParseException.
                if (property?.SetMethod?.IsPublic == true)
                {
                    var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    property.SetValue(target, type.IsEnum ? Enum.Parse(type, attribute.Value)
                        : type == typeof(object) ? attribute.Value
                        : Convert.ChangeType(attribute.Value, type, CultureInfo.InvariantCulture));
                }
            }
            string name = (string)element.Attribute(XName.Get("Name", Xaml));
            if (name != null)
            {
                target.GetType().GetProperty("Name")?.SetValue(target, name);
                ((FrameworkElement)component).Names[name] = target;
            }
            foreach (var attribute in attributes)
            {
                var handled = target.GetType().GetEvent(attribute.Name.LocalName);
                if (handled != null)
                {
                    var method = component.GetType().GetMethod(attribute.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    handled.AddEventHandler(target, Delegate.CreateDelegate(handled.EventHandlerType, component, method));
                }
            }
            // Children are created only under a Panel or a page, so a ContentControl's child is
            // lost here, whereas Silverlight sets it as the Content.
            foreach (var child in element.Elements())
            {
                if (child.Name.LocalName.EndsWith(".Resources"))
                {
                    child.Elements().ToList().ForEach(resource => Create(resource));
                }
                else if (!child.Name.LocalName.Contains('.') && (target is Panel || target is PhoneApplicationPage)
                    && Create(child) is UIElement created)
                {
                    if (target is Panel panel)
                    {
                        panel.Children.Add(created);
                    }
                    else
                    {
                        ((PhoneApplicationPage)target).Content = created;
                    }
                }
            }
        }

        private object Create(XElement element)
        {
            string ns = element.Name.NamespaceName;
            var names = ns == Presentation
                ? PresentationNamespaces.Select(n => n + "." + element.Name.LocalName)
                : new[] { ns.Replace("clr-namespace:", "").Split(';')[0] + "." + element.Name.LocalName };
            var type = names.Select(n => typeof(XamlReader).Assembly.GetType(n) ?? component.GetType().Assembly.GetType(n))
                .FirstOrDefault(t => t != null);
            // An element whose type is in neither assembly gives null here and is dropped, whereas
            // Silverlight throws a XamlParseException.
            if (type == null)
            {
                return null;
            }
            object created = Activator.CreateInstance(type);
            Fill(element, created);
            return created;
        }
    }
}
