/*
 * A ball control that pops up at a random spot on a 480 by 800 area. It grows from nothing to
 * maxSize and then shrinks back, using one auto-reversing storyboard that also shifts the ball so
 * its centre stays fixed. A caller constructs it, adds it to a Canvas and calls startTimer to
 * begin the pop. The caller can pause or resume the pop, and reads completedPop and tapped to
 * learn how it ended. completedPop becomes true either when the storyboard finishes or when
 * finishBall is called.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Touch_This.UI_Items
{
    public partial class gameBall : UserControl
    {
        private Storyboard popBall;
        private int maxSize;
        private int duration;

        /// <summary>
        /// Set by popBall_Completed or finishBall; it is not reset anywhere in this class.
        /// </summary>
        public bool completedPop = false;
        public bool tapped = false;
        
        public gameBall(int maxSize,int duration)
        {
            InitializeComponent();
            
            // These fields must be set before initializeSB runs, because the position range and
            // the animation targets are computed from them.
            this.maxSize = maxSize;
            this.duration = duration;

            // Starting at zero size keeps the ball invisible until the storyboard grows it.
            this.Height = 0;
            this.Width = 0;

            initializeSB();
        }

        private void initializeSB()
        {
            Random posGenerator = new Random();

            // Random.Next excludes its upper bound, so with maxSize 100 Left falls in 50..429 and
            // Top in 50..749, which keeps a fully grown ball inside the area.
            Canvas.SetLeft(this, posGenerator.Next(maxSize / 2, 480 - maxSize / 2));
            Canvas.SetTop(this, posGenerator.Next(maxSize / 2, 800 - maxSize / 2));

            // Each animation auto-reverses, so growing takes half the time and shrinking the other
            // half, and one full pop lasts about duration ms. Integer division drops odd
            // remainders, so 1001 gives 500 ms halves.
            Duration halfDuration = new Duration(TimeSpan.FromMilliseconds(duration/2));
                       
            popBall = new Storyboard();
            DoubleAnimation widthAnim = new DoubleAnimation();
            widthAnim.AutoReverse = true;
            widthAnim.From = 0;
            widthAnim.To = maxSize;
            widthAnim.Duration = halfDuration;

            DoubleAnimation heightAnim = new DoubleAnimation();
            heightAnim.AutoReverse = true;
            heightAnim.From = 0;
            heightAnim.To = maxSize;
            heightAnim.Duration = halfDuration;


            DoubleAnimation CanvasLeft = new DoubleAnimation();
            CanvasLeft.AutoReverse = true;
            CanvasLeft.From = Canvas.GetLeft(this);
            // As the width grows from 0 to maxSize, Left moves back by maxSize/2, so the centre
            // stays on the random point chosen above. The same applies to Top.
            CanvasLeft.To = Canvas.GetLeft(this) - maxSize / 2;
            CanvasLeft.Duration = halfDuration;

            DoubleAnimation CanvasTop = new DoubleAnimation();
            CanvasTop.AutoReverse = true;
            CanvasTop.From = Canvas.GetTop(this);
            CanvasTop.To = Canvas.GetTop(this) - maxSize/2;
            CanvasTop.Duration = halfDuration;


            Storyboard.SetTarget(widthAnim, this);
            Storyboard.SetTarget(heightAnim, this);
            Storyboard.SetTargetProperty(widthAnim, new PropertyPath("Width"));
            Storyboard.SetTargetProperty(heightAnim, new PropertyPath("Height"));


            Storyboard.SetTarget(CanvasLeft, this);
            Storyboard.SetTarget(CanvasTop, this);
            Storyboard.SetTargetProperty(CanvasLeft, new PropertyPath("(Canvas.Left)"));
            Storyboard.SetTargetProperty(CanvasTop, new PropertyPath("(Canvas.Top)"));


            popBall.Children.Add(widthAnim);
            popBall.Children.Add(heightAnim);

            popBall.Children.Add(CanvasLeft);
            popBall.Children.Add(CanvasTop);

            popBall.Completed += new EventHandler(popBall_Completed);
        }

        /// <summary>
        /// This runs after the grow and the reverse shrink have both finished. It unhooks itself,
        /// so the flag is set only once per storyboard.
        /// </summary>
        void popBall_Completed(object sender, EventArgs e)
        {
            completedPop = true;
            popBall.Completed -= popBall_Completed;
        }

        public void startTimer()
        {
            popBall.Begin();
        }

        /// <summary>
        /// This marks the ball as done without stopping the storyboard, and it records whether the
        /// end came from a tap.
        /// </summary>
        public void finishBall(bool wasTapped)
        {
            tapped = wasTapped;
            completedPop = true;
        }

        public void pauseAnim(bool pause)
        {
            if (pause)
                popBall.Pause();
            else
                popBall.Resume();
        }
               

    }
}
