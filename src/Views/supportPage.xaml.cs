/*
 * Support page with a button that goes back through the navigation stack and a text link that
 * opens a prefilled email draft.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

namespace Touch_This.Views
{
    public partial class supportPage : PhoneApplicationPage
    {
        public supportPage()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.NavigationService.GoBack();
        }

        private void TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The platform task only prepares the draft with recipient and subject; the user still
            // edits and sends it.
            EmailComposeTask ect = new EmailComposeTask()
{
To = "support@games.example",
Subject="Support"
};

ect.Show();
        }
    }
}
