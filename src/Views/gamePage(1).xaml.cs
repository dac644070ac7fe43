/*
 * A timed game in which the player keeps a finger on a moving ellipse. Touching it starts three
 * DispatcherTimers. A 100 ms timer shows the elapsed time and raises the difficulty, and two
 * faster timers move the ellipse along each axis, bouncing at the edges and sometimes reversing at
 * random. Leaving the ellipse ends the run, stores the time as a best score and shows a submit
 * panel. isInHighScore blocks new runs until the panel's hide storyboard completes and resets the
 * game.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.IO.IsolatedStorage;
using System.Windows.Threading;
using System.ComponentModel;

namespace Touch_This.Views
{
    public partial class gamePage_1_ : PhoneApplicationPage
    {
        /// <summary>
        /// Each axis has its own timer, so horizontal and vertical motion tick and reverse
        /// independently.
        /// </summary>
        DispatcherTimer gameTimerForLeft = new DispatcherTimer();
        DispatcherTimer gameTimerForTop = new DispatcherTimer();
        DispatcherTimer gameTimer = new DispatcherTimer();

        /// <summary>
        /// These mirror the ellipse's Canvas position. The starting values match the ones restored
        /// in resetGame.
        /// </summary>
        int top = 226;
        int left = 163;
        bool goingTop, goingLeft;

        /// <summary>
        /// On every movement tick, two draws in 0..randomiser-1 are compared, so a reversal has a 1
        /// in randomiser chance. A larger value gives straighter runs.
        /// </summary>
        int randomiser = 300;
        /// <summary>
        /// These set the step size in pixels per movement tick, from lowSpeed to highSpeed-1. Both
        /// are zero until the first gameTimer tick sets them, and Next(0,0) returns 0, so the
        /// ellipse stays still until then.
        /// </summary>
        int lowSpeed, highSpeed;

        bool started = false;
        bool isInHighScore = false;

        DateTime startedGameTime;

        TimeSpan highScore;

        /// <summary>
        /// moves counts MouseMove events during a run. gameTimer_Tick uses it to end runs in which
        /// the finger barely moved.
        /// </summary>
        double mX, mY, moves;

        public gamePage_1_()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(gamePage_1__Loaded);
            gameTimer.Tick += new EventHandler(gameTimer_Tick);
            gameTimerForLeft.Tick += new EventHandler(gameTimerForLeft_Tick);
            gameTimerForTop.Tick += new EventHandler(gameTimerForTop_Tick);

            this.MouseMove += new MouseEventHandler(gamePage_1__MouseMove);
            
        }

        void gamePage_1__Loaded(object sender, RoutedEventArgs e)
        {
            // The stored best is read in milliseconds under the key "game1"; a missing key is
            // created as 0.
            highScore = new TimeSpan(0,0,0,0,hsClass.getHighScore("game1"));
            HighScoreTextBlock.Text = hsClass.convertTimeSpanToString(highScore);



            gameTimerForLeft.Interval = new TimeSpan(0, 0, 0, 0, 2);
            gameTimerForTop.Interval = new TimeSpan(0, 0, 0, 0, 1);
            gameTimer.Interval = new TimeSpan(0, 0, 0, 0, 100);
        }

        private void gamePage_1__MouseMove(object sender, MouseEventArgs e)
        {
            moves++;
        }

        /// <summary>
        /// While the submit panel is showing, Back cancels navigation and plays the hide
        /// storyboard, whose Completed handler then resets the game. Otherwise the game is reset
        /// and navigation goes ahead.
        /// </summary>
        protected override void OnBackKeyPress(CancelEventArgs e)
        {
            if(isInHighScore)
            {
                e.Cancel = true;
                gameOneHighScoreHide.Begin();
            }
            else
                resetGame();
        }

        /// <summary>
        /// This stops every timer and restores the start position and counters. It leaves
        /// isInHighScore alone.
        /// </summary>
        private void resetGame()
        {
            startText.Visibility = Visibility.Visible;

            gameTimer.Stop();
            gameTimerForLeft.Stop();
            gameTimerForTop.Stop();

            Canvas.SetLeft(flyEllipse, 163);
            Canvas.SetTop(flyEllipse, 226);

            top = 226;
            left = 163;

            started = false;
            moves = 0;
        }

        private void gameTimer_Tick(object sender, EventArgs e)
        {
            TimeSpan ts = DateTime.Now - startedGameTime;

            // Only the Seconds component is checked, so this also fires at 1:03 and so on. With
            // 100 ms ticks it is tested about ten times within that second, and fewer than 15
            // moves ends the run as if the finger had left.
            if(ts.Seconds == 3 && moves < 15)
            {
                flyEllipse_MouseLeave(null,null);
            }

            timerTextBlock.Text = hsClass.convertTimeSpanToString(ts);

            // This only updates the displayed best as the run passes it. The stored value changes
            // only through updateHighScore when the run ends.
            if (ts > highScore)
            {
                highScore = ts;
                HighScoreTextBlock.Text = timerTextBlock.Text;
            }

            // The tiers are tested in order and the last match wins. At 22 s the >10, >15 and >20
            // tests all match, leaving randomiser 160 and steps of 3..5. At exactly 10 s no test
            // matches, so the earlier values stay.
            if(ts.Minutes == 0 && ts.Seconds<10)
            {
                randomiser = 200;
                lowSpeed = 2;
                highSpeed = 3;

            }

            if (ts.Minutes == 0 && ts.Seconds > 10)
            {
                randomiser = 180;
                lowSpeed = 3;
                highSpeed = 4;

            }

            if (ts.Minutes == 0 && ts.Seconds > 15)
            {
                randomiser = 160;
                lowSpeed = 3;
                highSpeed = 5;

            }

            if (ts.Minutes == 0 && ts.Seconds > 20)
            {
                randomiser = 160;
                lowSpeed = 3;
                highSpeed = 6;

            }

            if (ts.Minutes == 0 && ts.Seconds > 25)
            {
                randomiser = 140;
                lowSpeed = 4;
                highSpeed = 6;

            }

            if (ts.Minutes == 0 && ts.Seconds > 30)
            {
                randomiser = 120;
                lowSpeed = 4;
                highSpeed = 7;

            }

            if (ts.Minutes == 0 && ts.Seconds > 35)
            {
                randomiser = 100;
                lowSpeed = 5;
                highSpeed = 8;

            }

            if (ts.Minutes == 0 && ts.Seconds > 40)
            {
                randomiser = 80;
                lowSpeed = 6;
                highSpeed = 9;
            }

            // From the first minute on, steps are 7..9 pixels and reversals are rarer (1 in 500).
            if (ts.Minutes != 0)
            {
                randomiser = 500;
                lowSpeed = 7;
                highSpeed = 10;
            }
        }

        /// <summary>
        /// Vertical motion: goingTop true means moving up, with top decreasing. Reaching 560 or 0
        /// forces the direction back before the step is taken.
        /// </summary>
        void gameTimerForTop_Tick(object sender, EventArgs e)
        {
            Random r = new Random();

            if (top >= 560)
                goingTop = true;
            else
                if (top <= 0)
                    goingTop = false;

            if (!goingTop)
            {

                top += r.Next(lowSpeed, highSpeed);
                Canvas.SetTop(flyEllipse, top);
           
            }
            else
            {
                top -= r.Next(lowSpeed, highSpeed);
                Canvas.SetTop(flyEllipse, top);
            }

            // With randomiser 200, the two draws match on about 0.5% of ticks, which flips the
            // direction mid-screen.
            if (r.Next(0, randomiser) == r.Next(0, randomiser))
                goingTop = !goingTop;
        }

        /// <summary>
        /// Horizontal motion works like the vertical timer, with the ellipse kept between 0 and
        /// 305.
        /// </summary>
        void gameTimerForLeft_Tick(object sender, EventArgs e)
        {
            Random r = new Random();

            if (left >= 305)
                goingLeft = true;
            else
                if (left <= 0)
                    goingLeft = false;

            if (!goingLeft)
            {

                left += r.Next(lowSpeed, highSpeed);
                Canvas.SetLeft(flyEllipse, left);
                
            }
            else
            {
                left -= r.Next(lowSpeed, highSpeed);
                Canvas.SetLeft(flyEllipse, left);
            }

            if (r.Next(0, randomiser) == r.Next(0, randomiser))
                goingLeft = !goingLeft;
        }

        /// <summary>
        /// A run starts only from an idle state with no panel open. moves is cleared so the
        /// 3-second check counts only this run.
        /// </summary>
        private void flyEllipse_MouseEnter(object sender, MouseEventArgs e)
        {
            if (!started && !isInHighScore)
            {
                startText.Visibility = Visibility.Collapsed;
                gameTimer.Start();
                gameTimerForLeft.Start();
                gameTimerForTop.Start();

                startedGameTime = DateTime.Now;

                started = true;
                moves = 0;
            }
        }

        

        /// <summary>
        /// This is also called from gameTimer_Tick with null arguments, which the method never
        /// reads. The started guard makes a second call do nothing.
        /// </summary>
        private void flyEllipse_MouseLeave(object sender, MouseEventArgs e)
        {
            if (started && !isInHighScore)
            {
                TimeSpan ts = (DateTime.Now - startedGameTime);

                gameTimer.Stop();
                gameTimerForLeft.Stop();
                gameTimerForTop.Stop();

                // updateHighScore keeps the larger of this time and the stored one.
                hsClass.updateHighScore((int)ts.TotalMilliseconds, "game1");

                started = false;

                submitHighScore(ts);
            }
        }

        /// <summary>
        /// This sets isInHighScore first, so touches are ignored while the panel is up. It then
        /// replaces the canvas content with a submit control for score group 7 and gives it the
        /// hide storyboard, so closing the control leads to gameOneHighScoreHide_Completed.
        /// </summary>
        private void submitHighScore(TimeSpan score)
        {
            try
            {
                isInHighScore = true;
                highScoreCanvas.Children.Clear();
            }            
            catch
            {

            }


            highScoreCanvas.Children.Add(new submitHighScoreControl(score, 7, gameOneHighScoreHide)
            {
                Height = 700,
                Width = 400
               
            });

            gameOneHighScoreShow.Begin();
            gameOneHighScoreShow.Begin();

        }

        /// <summary>
        /// This runs when the hide animation ends. It reopens play by clearing the flag, resetting
        /// the board and removing the submit control.
        /// </summary>
        private void gameOneHighScoreHide_Completed(object sender, EventArgs e)
        {
            try
            {
                isInHighScore = false;
                resetGame();
                highScoreCanvas.Children.Clear();
                started = false;
            }
            catch
            {
            }
        }
    }
}
