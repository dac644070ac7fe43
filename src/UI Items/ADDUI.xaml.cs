/*
 * A user control that builds its XAML content and subscribes to its own Loaded event, whose
 * handler does nothing, so loading adds no behaviour.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Advertising.Mobile.UI;

namespace Touch_This.UI_Items
{
    public partial class ADDUI : UserControl
    {
        public ADDUI()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(ADDUI_Loaded);
        }

        private void ADDUI_Loaded(object sender, RoutedEventArgs e)
        {

            
        }
    }
}
