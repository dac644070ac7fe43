#pragma warning disable 1591

namespace Touch_This.Views {
    
    
    /// <summary>
    /// gamePage_2_
    /// </summary>
    public partial class gamePage_2_ : Microsoft.Phone.Controls.PhoneApplicationPage {
        
        internal System.Windows.Media.Animation.Storyboard gameOneHighScoreShow;
        
        internal System.Windows.Media.Animation.Storyboard gameOneHighScoreHide;
        
        internal System.Windows.Controls.Canvas LayoutRoot;
        
        internal System.Windows.Controls.TextBlock timerTextBlock;
        
        internal System.Windows.Controls.Canvas highScoreCanvas;
        
        internal System.Windows.Controls.TextBlock HighScoreTextBlock;
        
        internal System.Windows.Shapes.Ellipse startEllipse;
        
        internal System.Windows.Controls.Border pausedBorder;
        
        internal System.Windows.Controls.Button ContButton;
        
        internal System.Windows.Controls.Button RestartButton;
        
        internal System.Windows.Controls.TextBlock textBlock1;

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
            System.Windows.Application.LoadComponent(this, new System.Uri("/Touch%20This;component/Views/gamePage(2).xaml", System.UriKind.Relative));
            this.gameOneHighScoreShow = ((System.Windows.Media.Animation.Storyboard)(this.FindName("gameOneHighScoreShow")));
            this.gameOneHighScoreHide = ((System.Windows.Media.Animation.Storyboard)(this.FindName("gameOneHighScoreHide")));
            this.LayoutRoot = ((System.Windows.Controls.Canvas)(this.FindName("LayoutRoot")));
            this.timerTextBlock = ((System.Windows.Controls.TextBlock)(this.FindName("timerTextBlock")));
            this.highScoreCanvas = ((System.Windows.Controls.Canvas)(this.FindName("highScoreCanvas")));
            this.HighScoreTextBlock = ((System.Windows.Controls.TextBlock)(this.FindName("HighScoreTextBlock")));
            this.startEllipse = ((System.Windows.Shapes.Ellipse)(this.FindName("startEllipse")));
            this.pausedBorder = ((System.Windows.Controls.Border)(this.FindName("pausedBorder")));
            this.ContButton = ((System.Windows.Controls.Button)(this.FindName("ContButton")));
            this.RestartButton = ((System.Windows.Controls.Button)(this.FindName("RestartButton")));
            this.textBlock1 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock1")));
            this.adControl1 = ((Microsoft.Advertising.Mobile.UI.AdControl)(this.FindName("adControl1")));
        }
    }
}

#pragma warning restore 1591
