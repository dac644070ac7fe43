// Stand-in for the phone's Silverlight runtime: the frame and its pages, navigation and the back key,
// the application service's lifetime events, the launchers, the store's licence and the ad banner.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Navigation;
using Microsoft.Phone.Shell;
using WindowsPhone;

namespace System.Windows.Navigation
{
    public class NavigationEventArgs : EventArgs
    {
    }

    public class NavigationFailedEventArgs : EventArgs
    {
    }

    public class NavigationService
    {
        private readonly Microsoft.Phone.Controls.PhoneApplicationFrame frame;

        internal NavigationService(Microsoft.Phone.Controls.PhoneApplicationFrame frame) { this.frame = frame; }

        public bool Navigate(Uri source) => frame.Navigate(source);

        public void GoBack() => frame.GoBack();
    }
}

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationFrame : ContentControl
    {
        // The pages left behind, kept to go back to.
        private readonly Stack<(PhoneApplicationPage page, Uri uri)> backStack = new Stack<(PhoneApplicationPage, Uri)>();
        private Uri current;

        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        public Uri CurrentSource => current;

        // Creates the page that the XAML at that path names in x:Class.
        public bool Navigate(Uri source)
        {
            var type = XamlReader.ClassOf(source);
            if (type == null)
            {
                NavigationFailed?.Invoke(this, new NavigationFailedEventArgs());
                return false;
            }
            if (Content is PhoneApplicationPage page)
                backStack.Push((page, current));
            Show((PhoneApplicationPage)Activator.CreateInstance(type), source);
            return true;
        }

        public void GoBack()
        {
            var (page, uri) = backStack.Pop();
            Show(page, uri);
        }

        // The hardware back key: the page may cancel it; from the first page it closes the app.
        internal void BackKey()
        {
            var args = new CancelEventArgs();
            ((PhoneApplicationPage)Content).BackKeyPress(args);
            if (args.Cancel)
                return;
            if (backStack.Count > 0)
                GoBack();
            else
                Device.Close();
        }

        private void Show(PhoneApplicationPage page, Uri uri)
        {
            page.NavigationService = new NavigationService(this);
            Content = page;
            current = uri;
            Device.Out.WriteLine("page " + uri.OriginalString);
            Navigated?.Invoke(this, new NavigationEventArgs());
            page.RaiseLoaded();
        }
    }

    public class PhoneApplicationPage : UserControl
    {
        public NavigationService NavigationService { get; internal set; }

        protected virtual void OnBackKeyPress(CancelEventArgs e)
        {
        }

        internal void BackKeyPress(CancelEventArgs e) => OnBackKeyPress(e);
    }
}

namespace Microsoft.Phone.Shell
{
    public enum IdleDetectionMode { Enabled, Disabled }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }

    public class PhoneApplicationService
    {
        public PhoneApplicationService() { Current = this; }

        public static PhoneApplicationService Current { get; private set; }

        public IdleDetectionMode UserIdleDetectionMode { get; set; }

        public event EventHandler<LaunchingEventArgs> Launching;

        public event EventHandler<ClosingEventArgs> Closing;

        // The stand-in never sends the app to the background, so these are never raised.
        public event EventHandler<ActivatedEventArgs> Activated { add { } remove { } }

        public event EventHandler<DeactivatedEventArgs> Deactivated { add { } remove { } }

        // Called by the phone when the app starts from Start.
        public void Launch() => Launching?.Invoke(this, new LaunchingEventArgs());

        internal void Close() => Closing?.Invoke(this, new ClosingEventArgs());
    }
}

namespace Microsoft.Phone.Tasks
{
    // The launchers print what they would open.
    public class MarketplaceReviewTask
    {
        public void Show() => Device.Out.WriteLine("MarketplaceReviewTask: review of this app");
    }

    public class MarketplaceSearchTask
    {
        public string SearchTerms { get; set; }

        public void Show() => Device.Out.WriteLine("MarketplaceSearchTask: SearchTerms=" + SearchTerms);
    }

    public class EmailComposeTask
    {
        public string To { get; set; }

        public string Subject { get; set; }

        public void Show() => Device.Out.WriteLine("EmailComposeTask: To=" + To + " Subject=" + Subject);
    }
}

namespace Microsoft.Phone.Marketplace
{
    // The store stand-in: this copy is not bought. Only a test's own call sets it otherwise.
    public class LicenseInformation
    {
        internal static bool Trial = true;

        public bool IsTrial() => Trial;
    }
}

namespace Microsoft.Advertising.Mobile.UI
{
    // A blank banner: no ad service is reached.
    public class AdControl : FrameworkElement
    {
    }
}
