// Stand-in for the phone SDK's markup compiler: for each XAML file with an x:Class it writes the
// partial class that the code-behind expects, as Silverlight's build did: an internal field for each
// x:Name, and InitializeComponent(), which loads the XAML and then sets each field from FindName.
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Text;

namespace Phone.Markup
{
    [Generator]
    public sealed class MarkupCompiler : IIncrementalGenerator
    {
        private const string Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        private const string Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        private static readonly string[] PresentationNamespaces =
        {
            "System.Windows.Controls", "System.Windows.Shapes", "System.Windows.Media.Animation", "System.Windows"
        };

        public void Initialize(IncrementalGeneratorInitializationContext context)
        {
            var files = context.AdditionalTextsProvider
                .Where(file => file.Path.EndsWith(".xaml"))
                .Combine(context.AnalyzerConfigOptionsProvider)
                .Select((pair, token) =>
                {
                    pair.Right.GlobalOptions.TryGetValue("build_property.MSBuildProjectDirectory", out var project);
                    string path = pair.Left.Path.Substring(project.Length).Replace('\\', '/').TrimStart('/');
                    return (path, text: pair.Left.GetText(token).ToString());
                });

            context.RegisterSourceOutput(files.Combine(context.CompilationProvider), (output, pair) =>
            {
                var (path, text) = pair.Left;
                var root = XDocument.Parse(text).Root;
                string xclass = (string)root.Attribute(XName.Get("Class", Xaml));
                if (xclass == null)
                {
                    return;
                }
                int dot = xclass.LastIndexOf('.');
                var source = new StringBuilder();
                source.AppendLine("namespace " + xclass.Substring(0, dot) + " {");
                source.AppendLine("    partial class " + xclass.Substring(dot + 1) + " {");
                // Only an x:Name in the XAML namespace gives a field here, and an element whose
                // type Resolve cannot find is skipped with no field; the SDK's markup compiler
                // reports an error for a type it cannot resolve.
                var named = root.Descendants()
                    .Select(element => (element, name: (string)element.Attribute(XName.Get("Name", Xaml))))
                    .Where(item => item.name != null)
                    .Select(item => (item.name, type: Resolve(pair.Right, item.element.Name)))
                    .Where(item => item.type != null)
                    .ToList();
                foreach (var (name, type) in named)
                {
                    source.AppendLine("        internal global::" + type + " " + name + ";");
                }
                source.AppendLine("        private bool _contentLoaded;");
                source.AppendLine("        public void InitializeComponent() {");
                source.AppendLine("            if (_contentLoaded) return;");
                source.AppendLine("            _contentLoaded = true;");
                source.AppendLine("            global::System.Windows.Application.LoadComponent(this, new global::System.Uri(\"/"
                    + pair.Right.AssemblyName + ";component/" + path + "\", global::System.UriKind.Relative));");
                foreach (var (name, type) in named)
                {
                    source.AppendLine("            this." + name + " = (global::" + type + ")this.FindName(\"" + name + "\");");
                }
                source.AppendLine("        }");
                source.AppendLine("    }");
                source.AppendLine("}");
                output.AddSource(path.Replace('/', '_') + ".g.cs", SourceText.From(source.ToString(), Encoding.UTF8));
            });
        }

        private static string Resolve(Compilation compilation, XName element)
        {
            string ns = element.NamespaceName;
            // Elements in the presentation namespace are looked up in these four CLR namespaces
            // only, first match winning; the SDK maps XML namespaces through XmlnsDefinition
            // attributes instead.
            var candidates = ns == Presentation
                ? PresentationNamespaces.Select(n => n + "." + element.LocalName)
                : ns.StartsWith("clr-namespace:")
                    ? new[] { ns.Substring("clr-namespace:".Length).Split(';')[0] + "." + element.LocalName }
                    : new string[0];
            return candidates.FirstOrDefault(name => compilation.GetTypeByMetadataName(name) != null);
        }
    }
}
