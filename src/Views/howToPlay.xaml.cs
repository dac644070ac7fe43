using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;
using System.IO.IsolatedStorage;

namespace Touch_This.Views
{
    public partial class howToPlay : PhoneApplicationPage
    {
        /// <summary>
        /// Only loads its XAML; the page has no other code-behind logic.
        /// </summary>
        public howToPlay()
        {
            InitializeComponent();
        }
    }
}
