using System;
using System.IO;
using System.Windows;
using Microsoft.Phone.Controls;
using Touch_This;
using WindowsPhone;
using Xunit;

// The app runs on one process-wide phone.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TouchThis.Tests
{
    // Each test starts the app as the start command does, on a phone whose settings are empty.
    public abstract class PhoneTest
    {
        private readonly StringWriter screen = new StringWriter();

        protected PhoneTest()
        {
            var storage = Path.Combine(AppContext.BaseDirectory, "IsolatedStorage");
            if (Directory.Exists(storage))
                Directory.Delete(storage, true);
            Device.Out = screen;
            PhoneHost.Program.Start();
        }

        // Types the lines on the device; returns what the phone printed meanwhile.
        protected string Play(params string[] lines)
        {
            screen.GetStringBuilder().Clear();
            Device.Do(lines);
            return screen.ToString();
        }

        protected static PhoneApplicationPage Page => (PhoneApplicationPage)((App)Application.Current).RootFrame.Content;

        protected static T Find<T>(string name) => (T)Page.FindName(name);
    }
}
