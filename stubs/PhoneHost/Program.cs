// The start: does the phone's part and no more. It creates the app, raises Launching, navigates the root
// frame to the app's start page, then runs the device (touches typed on standard input).
using System;
using Microsoft.Phone.Shell;
using Touch_This;
using WindowsPhone;

namespace PhoneHost
{
    public static class Program
    {
        public static App Start()
        {
            var app = new App();
            PhoneApplicationService.Current.Launch();
            app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
            return app;
        }

        public static void Main()
        {
            Start();
            Device.Run(Console.In);
        }
    }
}
