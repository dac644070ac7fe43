using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using Microsoft.Phone.Marketplace;
using Touch_This.UI_Items;

namespace SalesClass
{
    public class VerifySaleClass
    {
        /// <summary>
        /// Asks the store whether this copy is bought; while it is a trial the trial prompt opens in a
        /// popup, with a fade-out storyboard that closes the popup when it completes.
        /// </summary>
        public VerifySaleClass(int id)
        {
            LicenseInformation license = new LicenseInformation();
            if (!license.IsTrial())
                return;

            Popup trialPopup = new Popup();
            Storyboard closeSB = new Storyboard();
            trialControl control = new trialControl(closeSB);

            DoubleAnimation fadeOut = new DoubleAnimation();
            fadeOut.From = 1;
            fadeOut.To = 0;
            fadeOut.Duration = new Duration(TimeSpan.FromMilliseconds(300));
            Storyboard.SetTarget(fadeOut, control);
            Storyboard.SetTargetProperty(fadeOut, new PropertyPath("Opacity"));
            closeSB.Children.Add(fadeOut);
            closeSB.Completed += delegate(object sender, EventArgs e)
            {
                trialPopup.IsOpen = false;
            };

            trialPopup.Child = control;
            trialPopup.IsOpen = true;
        }
    }
}
