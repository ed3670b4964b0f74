// Stand-in for the Silverlight 2 runtime and its browser plug-in: only the members the application calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }

        // The plug-in's part, not Silverlight's API: start the application, show its root visual as text, end it.
        public static void Start(Application application)
        {
            application.Guard(() => application.Startup?.Invoke(application, new StartupEventArgs()));
            application.Guard(() => application.RootVisual?.Load());
            Deployment.Current.Dispatcher.Run(application.Guard);
            Console.WriteLine(application.RootVisual);
            application.Exit?.Invoke(application, EventArgs.Empty);
        }

        private void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
                this.UnhandledException?.Invoke(this, e);
                if (!e.Handled)
                {
                    throw;
                }
            }
        }

        // Reads "/Assembly;component/Name.xaml" from that assembly's embedded resources.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            Assembly assembly = Assembly.Load(parts[0]);
            using (IO.Stream stream = assembly.GetManifestResourceStream(parts[0] + "." + parts[1].Replace('/', '.')))
            {
                foreach (XElement element in XElement.Load(stream).Elements())
                {
                    Add(component, element);
                }
            }
        }

        private static void Add(object parent, XElement element)
        {
            if (element.Name.LocalName.Contains('.'))
            {
                return; // a property element, such as App.xaml's empty Application.Resources
            }

            string xmlns = element.Name.NamespaceName;
            Type type = xmlns.StartsWith("clr-namespace:")
                ? Type.GetType(xmlns.Substring("clr-namespace:".Length).Replace(";assembly=", "." + element.Name.LocalName + ", "), true)
                : typeof(Grid).Assembly.GetType("System.Windows.Controls." + element.Name.LocalName, true);
            FrameworkElement child = (FrameworkElement)Activator.CreateInstance(type);
            // Only x:Name is read and every other attribute on the element is ignored, unlike
            // Silverlight's XAML loader, which sets each attribute as a property.
            child.Name = (string)element.Attribute(XNamespace.Get("http://schemas.microsoft.com/winfx/2006/xaml") + "Name");
            if (parent is Panel panel)
            {
                panel.Children.Add(child);
            }
            else
            {
                ((UserControl)parent).Content = child;
            }

            foreach (XElement grandChild in element.Elements())
            {
                Add(child, grandChild);
            }
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();
        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedEventArgs : EventArgs
    {
    }

    public class PropertyPath
    {
        public PropertyPath(string path)
        {
            this.Path = path;
        }

        public string Path { get; private set; }
    }

    // Drawn as text: an element writes its children, one a line.
    public class UIElement
    {
        internal virtual IEnumerable<UIElement> Elements()
        {
            return Enumerable.Empty<UIElement>();
        }

        internal virtual void Load()
        {
            foreach (UIElement element in this.Elements())
            {
                element.Load();
            }
        }

        public override string ToString()
        {
            return string.Join(Environment.NewLine, this.Elements());
        }
    }

    public class FrameworkElement : UIElement
    {
        public string Name { get; set; }

        public event RoutedEventHandler Loaded;

        internal override void Load()
        {
            this.Loaded?.Invoke(this, new RoutedEventArgs());
            base.Load();
        }

        public object FindName(string name)
        {
            return this.Name == name ? this : this.Elements().OfType<FrameworkElement>().Select(e => e.FindName(name)).FirstOrDefault(e => e != null);
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }

        internal override IEnumerable<UIElement> Elements()
        {
            return new[] { this.Content }.Where(e => e != null);
        }
    }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();

        internal override IEnumerable<UIElement> Elements()
        {
            return this.Children;
        }
    }

    public class Grid : Panel
    {
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        private readonly Queue<Action> queue = new Queue<Action>();

        /// <summary>
        /// Returns nothing, unlike Silverlight, whose BeginInvoke returns a DispatcherOperation.
        /// </summary>
        public void BeginInvoke(Action action)
        {
            this.queue.Enqueue(action);
        }

        internal void Run(Action<Action> guard)
        {
            while (this.queue.Count > 0)
            {
                guard(this.queue.Dequeue());
            }
        }
    }
}

namespace System.Windows.Data
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture);
    }

    public class Binding
    {
        public PropertyPath Path { get; set; }
        public IValueConverter Converter { get; set; }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    // The hosting page's window: a script handed to Eval goes to its console, standard error.
    public class HtmlWindow
    {
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            // Always gives null, unlike Silverlight, which returns the result of the evaluated
            // script.
            return null;
        }
    }
}
