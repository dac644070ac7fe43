// Stand-in for the phone's Silverlight runtime: the device, i.e. the touch screen, the back key and the
// screen. One command a line:
//   tap T | enter T | leave T | move T [N] | type T TEXT | back | wait MS | show | quit
// T is an x:Name, else the Text of a TextBlock or the Content of a Button; open popups are searched
// before the page, and only what the player can see is touched.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace WindowsPhone
{
    public static class Device
    {
        private static bool closed;

        // Where the screen, the page changes and the launchers are printed.
        public static TextWriter Out { get; set; } = Console.Out;

        private static PhoneApplicationFrame Frame => (PhoneApplicationFrame)Application.Current.RootVisual;

        // Runs the commands typed on input, the UI loop running between them, until quit or the input ends.
        public static void Run(TextReader input)
        {
            var lines = new BlockingCollection<string>();
            new Thread(() =>
            {
                string line;
                while ((line = input.ReadLine()) != null)
                    lines.Add(line);
                lines.CompleteAdding();
            }) { IsBackground = true }.Start();
            closed = false;
            while (!closed)
            {
                string next = null;
                UiLoop.RunUntil(() => lines.TryTake(out next) || lines.IsCompleted);
                Do(next ?? "quit");
            }
        }

        public static void Do(params string[] commands)
        {
            var outside = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(UiLoop.Context);
            try
            {
                foreach (var command in commands)
                    Execute(command.Trim());
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(outside);
            }
        }

        private static void Execute(string command)
        {
            var words = command.Split(' ', 2);
            var rest = words.Length > 1 ? words[1].Trim() : "";
            switch (words[0])
            {
                case "tap":
                    Touch(rest, e =>
                    {
                        if (!(e is Button button))
                            e.RaiseMouse("up");
                        else if (button.IsEnabled)
                            button.RaiseClick();
                    });
                    break;
                case "enter":
                case "leave":
                    Touch(rest, e => e.RaiseMouse(words[0]));
                    break;
                case "move":
                    int space = rest.LastIndexOf(' '), count = 1;
                    if (space > 0 && int.TryParse(rest.Substring(space + 1), out count))
                        rest = rest.Substring(0, space);
                    else
                        count = 1;
                    Touch(rest, e => { for (int i = 0; i < count; i++) e.RaiseMouse("move"); });
                    break;
                case "type":
                    var typed = rest.Split(' ', 2);
                    Touch(typed[0], e => ((TextBox)e).Text = typed.Length > 1 ? typed[1] : "");
                    break;
                case "back":
                    Frame.BackKey();
                    break;
                case "wait":
                    var until = DateTime.Now.AddMilliseconds(int.Parse(rest));
                    UiLoop.RunUntil(() => DateTime.Now >= until);
                    break;
                case "show":
                    Show();
                    break;
                case "quit":
                    Close();
                    break;
                case "":
                    break;
                default:
                    Out.WriteLine("unknown command: " + command);
                    break;
            }
        }

        // Closes the app, as the back key does on the first page.
        internal static void Close()
        {
            if (closed)
                return;
            closed = true;
            PhoneApplicationService.Current.Close();
            Out.WriteLine("closed");
        }

        private static void Touch(string target, Action<UIElement> touch)
        {
            var element = Screen().FirstOrDefault(e => e.IsShown()
                && ((e as FrameworkElement)?.Name == target || (!(e is TextBox) && Text(e) == target)));
            if (element == null)
                Out.WriteLine("no element " + target);
            else
                touch(element);
        }

        // The open popups, then the page, each element followed by those inside it.
        private static IEnumerable<UIElement> Screen() =>
            Popup.Open.ToList().Concat(new UIElement[] { (UIElement)Frame.Content }).SelectMany(Tree);

        private static IEnumerable<UIElement> Tree(UIElement element) =>
            new[] { element }.Concat(element.VisualChildren().SelectMany(Tree));

        private static string Text(UIElement element) => element switch
        {
            TextBlock block => block.Text,
            TextBox box => box.Text,
            ContentControl { Content: string content } => content,
            _ => null,
        };

        // The page's URI, then each element with a name or a text: type, name, "text", visibility.
        private static void Show()
        {
            Out.WriteLine("page " + Frame.CurrentSource.OriginalString);
            foreach (var element in Screen())
            {
                string name = (element as FrameworkElement)?.Name, text = Text(element);
                if (string.IsNullOrEmpty(name) && string.IsNullOrEmpty(text))
                    continue;
                var line = element.GetType().Name + (string.IsNullOrEmpty(name) ? "" : " " + name)
                    + (text == null ? "" : " \"" + text + "\"")
                    + (element.IsShown() ? " Visible" : " Collapsed");
                if (element is TextBox { Background: SolidColorBrush brush })
                    line += " background " + brush.Color;
                if (element is ListBox { ItemsSource: not null } list)
                    foreach (var item in list.ItemsSource)
                        line += Environment.NewLine + "  " + string.Join(" ", item.GetType().GetProperties().Select(p => p.Name + "=" + p.GetValue(item)));
                Out.WriteLine(line);
            }
        }
    }
}
