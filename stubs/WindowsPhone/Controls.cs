// Stand-in for the phone's Silverlight runtime: the controls, shapes, brushes and input events the pages use.
// Headless: a control keeps its text, content, children and state; layout, fonts and drawing are left out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public class UIElementCollection : Collection<UIElement>
    {
        private readonly UIElement owner;

        internal UIElementCollection(UIElement owner) { this.owner = owner; }

        protected override void InsertItem(int index, UIElement item)
        {
            // An element that already has a parent is just moved here; Silverlight throws when the
            // element is still the child of another element.
            item.Parent = owner;
            base.InsertItem(index, item);
        }
    }

    public class Panel : FrameworkElement
    {
        public Panel() { Children = new UIElementCollection(this); }

        public UIElementCollection Children { get; }

        internal override IEnumerable<UIElement> VisualChildren() => Children;
    }

    public class Canvas : Panel
    {
        public static void SetLeft(UIElement element, double length) => element.Attached["Canvas.Left"] = length;

        public static void SetTop(UIElement element, double length) => element.Attached["Canvas.Top"] = length;

        public static double GetLeft(UIElement element) => element.Attached.TryGetValue("Canvas.Left", out var v) ? (double)v : 0;

        public static double GetTop(UIElement element) => element.Attached.TryGetValue("Canvas.Top", out var v) ? (double)v : 0;
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class Border : FrameworkElement
    {
        private UIElement child;

        public UIElement Child { get => child; set { child = value; value.Parent = this; } }

        internal override IEnumerable<UIElement> VisualChildren() { if (child != null) yield return child; }
    }

    public class Control : FrameworkElement
    {
        public bool IsEnabled { get; set; } = true;

        public Brush Background { get; set; }

        /// <summary>
        /// Does nothing and always reports success; Silverlight returns false when the control
        /// cannot take focus.
        /// </summary>
        public bool Focus() => true;
    }

    public class ContentControl : Control
    {
        private object content;

        public object Content
        {
            get => content;
            set { content = value; if (value is UIElement e) e.Parent = this; }
        }

        internal override IEnumerable<UIElement> VisualChildren() { if (content is UIElement e) yield return e; }
    }

    public class UserControl : ContentControl
    {
    }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;

        internal void RaiseClick() => Click?.Invoke(this, new RoutedEventArgs());
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = "";
    }

    public class TextBox : Control
    {
        public string Text { get; set; } = "";
    }

    public class Image : FrameworkElement
    {
    }

    public class ListBox : Control
    {
        public IEnumerable ItemsSource { get; set; }
    }

    public class ProgressBar : Control
    {
    }
}

namespace System.Windows.Controls.Primitives
{
    public class Popup : FrameworkElement
    {
        // The popups open now, searched and shown before the page.
        internal static readonly List<Popup> Open = new List<Popup>();

        private UIElement child;

        public UIElement Child { get => child; set { child = value; value.Parent = this; } }

        public bool IsOpen
        {
            get => Open.Contains(this);
            set { Open.Remove(this); if (value) Open.Add(this); }
        }

        internal override IEnumerable<UIElement> VisualChildren() { if (child != null) yield return child; }
    }
}

namespace System.Windows.Shapes
{
    public class Ellipse : FrameworkElement
    {
    }
}

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A, R, G, B;

        public static Color FromArgb(byte a, byte r, byte g, byte b) => new Color { A = a, R = r, G = g, B = b };

        public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";
    }

    public static class Colors
    {
        public static Color White => Color.FromArgb(255, 255, 255, 255);

        public static Color Red => Color.FromArgb(255, 255, 0, 0);
    }

    public class Brush : DependencyObject
    {
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color) { Color = color; }

        public Color Color { get; set; }
    }
}

namespace System.Windows.Input
{
    public class MouseEventArgs : RoutedEventArgs
    {
    }

    public class MouseButtonEventArgs : MouseEventArgs
    {
    }

    public delegate void MouseEventHandler(object sender, MouseEventArgs e);

    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
}
