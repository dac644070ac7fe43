#pragma warning disable 1591

namespace Touch_This {
    
    
    /// <summary>
    /// submitHighScoreControl
    /// </summary>
    public partial class submitHighScoreControl : System.Windows.Controls.UserControl {
        
        internal System.Windows.Controls.TextBlock scoretextBlock;
        
        internal System.Windows.Controls.TextBox submitterTextBox;
        
        internal System.Windows.Controls.Button submitButton;
        
        internal System.Windows.Controls.TextBlock ratingTextBlock;
        
        internal System.Windows.Controls.ProgressBar loadProgressBar;
        
        internal System.Windows.Controls.ListBox highScoreListBox;
        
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
            System.Windows.Application.LoadComponent(this, new System.Uri("/Touch%20This;component/submitHighScoreControl.xaml", System.UriKind.Relative));
            this.scoretextBlock = ((System.Windows.Controls.TextBlock)(this.FindName("scoretextBlock")));
            this.submitterTextBox = ((System.Windows.Controls.TextBox)(this.FindName("submitterTextBox")));
            this.submitButton = ((System.Windows.Controls.Button)(this.FindName("submitButton")));
            this.ratingTextBlock = ((System.Windows.Controls.TextBlock)(this.FindName("ratingTextBlock")));
            this.loadProgressBar = ((System.Windows.Controls.ProgressBar)(this.FindName("loadProgressBar")));
            this.highScoreListBox = ((System.Windows.Controls.ListBox)(this.FindName("highScoreListBox")));
        }
    }
}

#pragma warning restore 1591
