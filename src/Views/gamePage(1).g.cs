#pragma warning disable 1591

namespace Touch_This.Views {
    
    
    /// <summary>
    /// gamePage_1_
    /// </summary>
    public partial class gamePage_1_ : Microsoft.Phone.Controls.PhoneApplicationPage {
        
        internal System.Windows.Media.Animation.Storyboard gameOneHighScoreShow;
        
        internal System.Windows.Media.Animation.Storyboard gameOneHighScoreHide;
        
        internal System.Windows.Controls.Canvas LayoutRoot;
        
        internal System.Windows.Controls.TextBlock timerTextBlock;
        
        internal System.Windows.Controls.TextBlock HighScoreTextBlock;
        
        internal System.Windows.Shapes.Ellipse flyEllipse;
        
        internal System.Windows.Controls.TextBlock startText;
        
        internal Microsoft.Advertising.Mobile.UI.AdControl adControl1;
        
        internal System.Windows.Controls.Canvas highScoreCanvas;
        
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
            System.Windows.Application.LoadComponent(this, new System.Uri("/Touch%20This;component/Views/gamePage(1).xaml", System.UriKind.Relative));
            this.gameOneHighScoreShow = ((System.Windows.Media.Animation.Storyboard)(this.FindName("gameOneHighScoreShow")));
            this.gameOneHighScoreHide = ((System.Windows.Media.Animation.Storyboard)(this.FindName("gameOneHighScoreHide")));
            this.LayoutRoot = ((System.Windows.Controls.Canvas)(this.FindName("LayoutRoot")));
            this.timerTextBlock = ((System.Windows.Controls.TextBlock)(this.FindName("timerTextBlock")));
            this.HighScoreTextBlock = ((System.Windows.Controls.TextBlock)(this.FindName("HighScoreTextBlock")));
            this.flyEllipse = ((System.Windows.Shapes.Ellipse)(this.FindName("flyEllipse")));
            this.startText = ((System.Windows.Controls.TextBlock)(this.FindName("startText")));
            this.adControl1 = ((Microsoft.Advertising.Mobile.UI.AdControl)(this.FindName("adControl1")));
            this.highScoreCanvas = ((System.Windows.Controls.Canvas)(this.FindName("highScoreCanvas")));
        }
    }
}

#pragma warning restore 1591
