// Stand-in for the Windows Phone SDK's XAML build step: turns each .xaml of the project into its partial
// class's InitializeComponent, which creates the view's controls, sets the text the XAML gives and hooks
// the handlers it names, and a field for each x:Name control. App.xaml also gets the Main that starts the phone.
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;

namespace XamlBuild
{
    [Generator]
    public class XamlGenerator : IIncrementalGenerator
    {
        static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        public void Initialize(IncrementalGeneratorInitializationContext context)
        {
            context.RegisterSourceOutput(context.AdditionalTextsProvider.Where(file => file.Path.EndsWith(".xaml")), (output, file) =>
            {
                XElement root = XElement.Parse(file.GetText().ToString());
                string name = (string)root.Attribute(X + "Class");
                int dot = name.LastIndexOf('.');
                StringBuilder fields = new StringBuilder();
                StringBuilder body = new StringBuilder(Set(root, "this"));
                // The leaves are the controls; a StackPanel around them only lays them out.
                foreach (XElement element in root.Descendants().Where(e => !e.HasElements))
                {
                    string id = (string)element.Attribute(X + "Name");
                    body.Append("            {\n                System.Windows.Controls." + element.Name.LocalName + " c = new System.Windows.Controls." + element.Name.LocalName + "();\n");
                    if (id != null)
                    {
                        fields.Append("        internal System.Windows.Controls." + element.Name.LocalName + " " + id + ";\n");
                        body.Append("                c.Name = \"" + id + "\";\n                " + id + " = c;\n");
                    }
                    body.Append(Set(element, "c") + "                Children.Add(c);\n            }\n");
                }
                string main = root.Name.LocalName == "Application" ? "\n        static void Main()\n        {\n            Microsoft.Phone.Device.Run(new " + name.Substring(dot + 1) + "());\n        }\n" : "";
                output.AddSource(name + ".g.cs", "namespace " + name.Substring(0, dot) + "\n{\n    partial class " + name.Substring(dot + 1) + "\n    {\n" + fields
                    + "\n        public void InitializeComponent()\n        {\n" + body + "        }\n" + main + "    }\n}\n");
            });
        }

        // Click and Loaded name handlers; any other plain attribute is a text property.
        static string Set(XElement element, string target)
        {
            StringBuilder code = new StringBuilder();
            foreach (XAttribute attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration && a.Name.Namespace == XNamespace.None))
            {
                string property = attribute.Name.LocalName;
                // Every other value is emitted as a string literal, unlike real XAML, which
                // converts it to the property's type.
                code.Append("                " + target + "." + property + (property == "Click" || property == "Loaded"
                    ? " += " + attribute.Value : " = " + SymbolDisplay.FormatLiteral(attribute.Value, true)) + ";\n");
            }
            return code.ToString();
        }
    }
}
