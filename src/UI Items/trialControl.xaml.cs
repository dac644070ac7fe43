/*
 * Pop-up panel whose button opens a platform search with a fixed term, and whose lower text runs,
 * when tapped, the closing storyboard that the host page passes in through the constructor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;


namespace Touch_This.UI_Items
{
    public partial class trialControl : UserControl
    {
        /// <summary>
        /// Supplied by the host page; this control only begins it and never stops or replaces it.
        /// </summary>
        Storyboard CloseSB;
        public trialControl(Storyboard closeSB)
        {
            InitializeComponent();
            CloseSB = closeSB;
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            MarketplaceSearchTask task = new MarketplaceSearchTask();
            task.SearchTerms = "ZENVIVAN";
            task.Show();
        }

        private void textBlock4_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            CloseSB.Begin();
        }
    }
}
