// Stand-in of the phone platform's XAML reader: builds the stand-in controls from a page's
// embedded XAML. See the README.
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class XamlLoader
    {
        internal static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        public static void Load(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(new[] { ";component/" }, 2, StringSplitOptions.None);
            Assembly assembly = AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == parts[0]);
            Fill(component, ReadResource(assembly, parts[1]), component);
            ((FrameworkElement)component).UpdateBindings();
        }

        /// <summary>
        /// The root element of an embedded XML file, or null when the assembly has none by that name.
        /// </summary>
        public static XElement ReadResource(Assembly assembly, string name)
        {
            using (Stream stream = assembly.GetManifestResourceStream(name))
            {
                return stream == null ? null : XDocument.Load(stream).Root;
            }
        }

        /// <summary>
        /// "clr-namespace:NS;assembly=..." names namespace NS; the default xmlns is the controls'.
        /// </summary>
        private static Type Resolve(XName name)
        {
            string ns = name.NamespaceName;
            // Every element in the default namespace is looked up in System.Windows.Controls only,
            // unlike the platform, whose default XAML namespace also covers System.Windows and
            // other namespaces.
            string clr = ns.StartsWith("clr-namespace:") ? ns.Substring(14).Split(';')[0] : "System.Windows.Controls";
            Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(clr + "." + name.LocalName)).FirstOrDefault(t => t != null);
            if (type == null)
            {
                throw new InvalidOperationException("XAML names an unknown type: " + name);
            }
            return type;
        }

        private static object Create(XElement element, object root)
        {
            object created = Activator.CreateInstance(Resolve(element.Name));
            Fill(created, element, root);
            return created;
        }

        private static void Fill(object target, XElement element, object root)
        {
            Type type = target.GetType();
            foreach (XAttribute attribute in element.Attributes())
            {
                string name = attribute.Name.LocalName;
                int dot = name.IndexOf('.');
                EventInfo eventInfo = type.GetEvent(name);
                if (attribute.Name == Xaml + "Name")
                {
                    ((FrameworkElement)target).Name = attribute.Value;
                }
                else if (attribute.IsNamespaceDeclaration || attribute.Name.Namespace == Xaml)
                {
                }
                else if (dot > 0)
                {
                    // Owner.Prop is set through the owner's static SetProp.
                    MethodInfo setter = Resolve(element.GetDefaultNamespace() + name.Substring(0, dot)).GetMethod("Set" + name.Substring(dot + 1));
                    setter.Invoke(null, new[] { target, Convert(attribute.Value, setter.GetParameters()[1].ParameterType) });
                }
                else if (eventInfo != null)
                {
                    MethodInfo handler = root.GetType().GetMethod(attribute.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    eventInfo.AddEventHandler(target, Delegate.CreateDelegate(eventInfo.EventHandlerType, root, handler));
                }
                else if (attribute.Value.StartsWith("{Binding"))
                {
                    // Only the path of a {Binding} is kept in this stub; other settings such as
                    // Mode or Converter are not applied as the platform's reader would apply them.
                    string path = attribute.Value.Substring(8).TrimEnd('}').Trim();
                    ((FrameworkElement)target).SetBinding(type.GetProperty(name), path.StartsWith("Path=") ? path.Substring(5) : path);
                }
                else
                {
                    PropertyInfo property = type.GetProperty(name);
                    if (property == null)
                    {
                        throw new InvalidOperationException(type.Name + " has no property " + name);
                    }
                    property.SetValue(target, Convert(attribute.Value, property.PropertyType));
                }
            }

            foreach (XElement child in element.Elements())
            {
                int dot = child.Name.LocalName.IndexOf('.');
                if (dot > 0)
                {
                    // A property element: its children go into the property's list, or are its value.
                    PropertyInfo property = type.GetProperty(child.Name.LocalName.Substring(dot + 1));
                    IList list = property.GetValue(target) as IList;
                    foreach (XElement item in child.Elements())
                    {
                        if (list != null)
                        {
                            list.Add(Create(item, root));
                        }
                        else
                        {
                            property.SetValue(target, Create(item, root));
                        }
                    }
                    continue;
                }

                object created = Create(child, root);
                IList children = type.GetProperty("Children") == null ? null : (IList)type.GetProperty("Children").GetValue(target);
                if (children != null)
                {
                    children.Add(created);
                }
                else
                {
                    type.GetProperty("Content").SetValue(target, created);
                }
                ((FrameworkElement)created).Parent = (FrameworkElement)target;
            }
        }

        /// <summary>
        /// Only enums, Uri, object and types that Convert.ChangeType handles are converted here,
        /// unlike the platform's XAML reader, which also applies type converters, such as a
        /// Thickness from "12,0,0,0" or a Brush from a colour name.
        /// </summary>
        private static object Convert(string value, Type type)
        {
            if (type.IsEnum)
            {
                return Enum.Parse(type, value);
            }
            if (type == typeof(Uri))
            {
                return new Uri(value, UriKind.RelativeOrAbsolute);
            }
            if (type == typeof(object))
            {
                return value;
            }
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
