/*
 * Start screen that begins its intro storyboard once the page is built. Each button or image tap
 * navigates to another page by relative URI, except the rating button, which opens the platform's
 * review task.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;


namespace Touch_This
{
    public partial class MainPage : PhoneApplicationPage
    {


        // Constructor
        public MainPage()
        {
            InitializeComponent();
            // startSB is only assigned inside InitializeComponent, so beginning it has to follow
            // that call or the field is still null.
            this.startSB.Begin();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/Views/gamePage(1).xaml", UriKind.Relative));
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/Views/gamePage(2).xaml", UriKind.Relative));

        }

        private void image1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/Views/supportPage.xaml", UriKind.Relative));
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/Views/howToPlay.xaml", UriKind.Relative));
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            // The review task takes no arguments here; Show hands control to the platform's review
            // screen for this app.
            MarketplaceReviewTask task=new MarketplaceReviewTask();
            task.Show();
        }

    }
}
