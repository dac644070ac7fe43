// Stand-in for the phone's Silverlight runtime: System.Windows (application, elements' base types, values).
// Headless: it keeps the state the app's code reads and writes; nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Threading;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            // A new application is a fresh start of the phone's process: nothing of the last one runs on.
            Current = this;
            UiLoop.Reset();
            Popup.Open.Clear();
            IsolatedStorageSettings.Reload();
        }

        public static Application Current { get; private set; }

        public SilverlightHost Host { get; } = new SilverlightHost();

        public UIElement RootVisual { get; set; }

        // Nothing raises it here: an exception in a handler ends the host.
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException { add { } remove { } }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlReader.Load(component, resourceLocator);
        }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public enum Visibility { Visible, Collapsed }

    public struct Duration
    {
        public Duration(TimeSpan timeSpan) { TimeSpan = timeSpan; }

        public TimeSpan TimeSpan { get; }
    }

    public class PropertyPath
    {
        public PropertyPath(string path) { Path = path; }

        public string Path { get; }
    }

    public class DependencyObject
    {
        // Attached values such as Canvas.Left or Storyboard.TargetName, by "Owner.Property".
        internal readonly Dictionary<string, object> Attached = new Dictionary<string, object>();

        // The names of the XAML this object was read from, shared with its root.
        internal Dictionary<string, object> NameScope;
    }

    public class UIElement : DependencyObject
    {
        public Visibility Visibility { get; set; }

        public double Opacity { get; set; } = 1;

        internal UIElement Parent;

        public event Input.MouseEventHandler MouseEnter, MouseLeave, MouseMove;

        public event Input.MouseButtonEventHandler MouseLeftButtonUp;

        internal virtual IEnumerable<UIElement> VisualChildren() { yield break; }

        internal bool IsShown() => Visibility == Visibility.Visible && (Parent == null || Parent.IsShown());

        internal void RaiseMouse(string kind)
        {
            var args = new Input.MouseButtonEventArgs();
            switch (kind)
            {
                case "enter": MouseEnter?.Invoke(this, args); break;
                case "leave": MouseLeave?.Invoke(this, args); break;
                case "up": MouseLeftButtonUp?.Invoke(this, args); break;
                case "move":
                    // MouseMove bubbles up to the page.
                    for (UIElement e = this; e != null; e = e.Parent)
                        e.MouseMove?.Invoke(e, args);
                    break;
            }
        }
    }

    public class FrameworkElement : UIElement
    {
        public string Name { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public event RoutedEventHandler Loaded;

        internal void RaiseLoaded() => Loaded?.Invoke(this, new RoutedEventArgs());

        public object FindName(string name)
        {
            object found = null;
            NameScope?.TryGetValue(name, out found);
            return found;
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
