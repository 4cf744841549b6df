// Stand-in for the Windows Phone platform (Silverlight's System.Windows): only what GPhoneHub and its views use.
// LoadComponent reads a view from its assembly; nothing is laid out or drawn.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Xml.Linq;
using Microsoft.Phone.Shell;

namespace System.Windows
{
    public class Application
    {
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public SilverlightHost Host { get; } = new SilverlightHost();

        public UIElement RootVisual { get; set; }

        public IList ApplicationLifetimeObjects { get; } = new List<object>();

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        internal void OnUnhandledException(ApplicationUnhandledExceptionEventArgs e)
        {
            UnhandledException?.Invoke(this, e);
        }

        // "/Assembly;component/Path.xaml": the view embedded under Path.xaml in that assembly.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            using var stream = Assembly.Load(parts[0]).GetManifestResourceStream(parts[1]);
            Fill(component, XDocument.Load(stream).Root, component);
        }

        // Sets the attributes the element's type has, hooks its events to the component's
        // methods, and adds its children; theme resources, attached and layout properties are skipped.
        private static void Fill(object target, XElement element, object component)
        {
            Type type = target.GetType();
            foreach (var attribute in element.Attributes())
            {
                string name = attribute.Name.LocalName;
                if (attribute.Name == X + "Name")
                {
                    ((FrameworkElement)component).Names[attribute.Value] = target;
                    ((FrameworkElement)target).Name = attribute.Value;
                }
                else if (attribute.Name.Namespace != XNamespace.None || name.Contains('.') || attribute.Value.StartsWith('{'))
                {
                    continue;
                }
                else if (type.GetEvent(name) is EventInfo handler)
                {
                    var method = component.GetType().GetMethod(attribute.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    handler.AddEventHandler(target, Delegate.CreateDelegate(handler.EventHandlerType, component, method));
                }
                else if (type.GetProperty(name) is PropertyInfo property && property.CanWrite)
                {
                    Type kind = property.PropertyType;
                    property.SetValue(target, kind == typeof(bool) ? bool.Parse(attribute.Value)
                        : kind == typeof(Uri) ? new Uri(attribute.Value, UriKind.RelativeOrAbsolute) : attribute.Value);
                }
            }
            foreach (var child in element.Elements())
            {
                string name = child.Name.LocalName;
                if (name.Contains('.'))
                {
                    var property = type.GetProperty(name.Substring(name.IndexOf('.') + 1));
                    if (property != null)
                        foreach (var item in child.Elements())
                            Add(target, property, Create(item, component));
                }
                else
                {
                    string content = target is Panel ? "Children" : target is ApplicationBar ? "Buttons" : "Content";
                    Add(target, type.GetProperty(content), Create(child, component));
                }
            }
        }

        private static object Create(XElement element, object component)
        {
            string ns = element.Name.NamespaceName;
            string typeName = (ns.StartsWith("clr-namespace:") ? ns.Substring(14).Split(';')[0] : "System.Windows.Controls") + "." + element.Name.LocalName;
            // Types are looked up only in this stub's own assembly, and the assembly= part of a
            // clr-namespace is dropped; Silverlight resolves the assembly that the namespace
            // names.
            Type type = typeof(Application).Assembly.GetType(typeName) ?? throw new InvalidOperationException("Unknown element " + typeName);
            object created = Activator.CreateInstance(type);
            Fill(created, element, component);
            return created;
        }

        private static void Add(object target, PropertyInfo property, object value)
        {
            if (property.GetValue(target) is IList list)
                list.Add(value);
            else
                property.SetValue(target, value);
        }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public string Name { get; set; }

        /// <summary>
        /// Names are recorded only on the component given to LoadComponent, so FindName on any
        /// other element gives null in this stub; in Silverlight it searches the element's whole
        /// XAML namescope.
        /// </summary>
        public object FindName(string name)
        {
            return this.Names.GetValueOrDefault(name);
        }
    }
}

namespace System.Windows.Interop
{
    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }
}
