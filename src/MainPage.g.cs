#pragma warning disable 1591

namespace Touch_This {
    
    
    /// <summary>
    /// MainPage
    /// </summary>
    public partial class MainPage : Microsoft.Phone.Controls.PhoneApplicationPage {
        
        internal System.Windows.Media.Animation.Storyboard loadGameSB;
        
        internal System.Windows.Media.Animation.Storyboard startSB;
        
        internal System.Windows.Controls.Grid LayoutRoot;
        
        internal System.Windows.Controls.Button button1;
        
        internal System.Windows.Controls.Button button;
        
        internal System.Windows.Controls.Image image1;
        
        internal System.Windows.Controls.Button button2;
        
        internal System.Windows.Controls.TextBlock textBlock;
        
        internal System.Windows.Controls.TextBlock textBlock1;
        
        internal System.Windows.Controls.TextBlock textBlock2;
        
        internal System.Windows.Controls.TextBlock textBlock3;
        
        internal System.Windows.Controls.TextBlock textBlock4;
        
        internal System.Windows.Controls.TextBlock textBlock5;
        
        internal System.Windows.Controls.TextBlock textBlock6;
        
        internal System.Windows.Controls.TextBlock textBlock7;
        
        internal System.Windows.Controls.TextBlock textBlock8;
        
        internal System.Windows.Controls.TextBlock textBlock9;
        
        internal System.Windows.Controls.TextBlock textBlock10;
        
        internal System.Windows.Controls.TextBlock textBlock11;
        
        internal System.Windows.Controls.TextBlock textBlock12;
        
        internal System.Windows.Controls.Image image;
        
        internal System.Windows.Controls.Button button3;

        internal Microsoft.Advertising.Mobile.UI.AdControl adControl1;
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/Touch%20This;component/MainPage.xaml", System.UriKind.Relative));
            this.loadGameSB = ((System.Windows.Media.Animation.Storyboard)(this.FindName("loadGameSB")));
            this.startSB = ((System.Windows.Media.Animation.Storyboard)(this.FindName("startSB")));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.button1 = ((System.Windows.Controls.Button)(this.FindName("button1")));
            this.button = ((System.Windows.Controls.Button)(this.FindName("button")));
            this.image1 = ((System.Windows.Controls.Image)(this.FindName("image1")));
            this.button2 = ((System.Windows.Controls.Button)(this.FindName("button2")));
            this.textBlock = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock")));
            this.textBlock1 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock1")));
            this.textBlock2 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock2")));
            this.textBlock3 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock3")));
            this.textBlock4 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock4")));
            this.textBlock5 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock5")));
            this.textBlock6 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock6")));
            this.textBlock7 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock7")));
            this.textBlock8 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock8")));
            this.textBlock9 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock9")));
            this.textBlock10 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock10")));
            this.textBlock11 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock11")));
            this.textBlock12 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock12")));
            this.image = ((System.Windows.Controls.Image)(this.FindName("image")));
            this.button3 = ((System.Windows.Controls.Button)(this.FindName("button3")));
            this.adControl1 = ((Microsoft.Advertising.Mobile.UI.AdControl)(this.FindName("adControl1")));
        }
    }
}

#pragma warning restore 1591
