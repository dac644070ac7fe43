#pragma warning disable 1591

namespace Touch_This.UI_Items {
    
    
    /// <summary>
    /// gameBall
    /// </summary>
    public partial class gameBall : System.Windows.Controls.UserControl {
        
        internal System.Windows.Shapes.Ellipse layoutEllipse;
        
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
            System.Windows.Application.LoadComponent(this, new System.Uri("/Touch%20This;component/UI%20Items/gameBall.xaml", System.UriKind.Relative));
            this.layoutEllipse = ((System.Windows.Shapes.Ellipse)(this.FindName("layoutEllipse")));
        }
    }
}

#pragma warning restore 1591
