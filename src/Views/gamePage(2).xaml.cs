/*
 * Runs a timed survival game in which a DispatcherTimer ticking every 100 ms updates the clock
 * text, keeps one ball on screen and ends the round when a ball finishes popping without being
 * touched. A touch reaches the ball through its ellipse's MouseEnter, which removes it so that the
 * next tick spawns a new one with ranges that narrow as time passes. Elapsed time is always
 * measured from startedGameTime, which pauseGame shifts on resume so that paused time is not
 * counted. On game over the run is saved under the game3 key and a submit panel opens, and the
 * completion of its hide storyboard resets the page.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Windows.Threading;
using System.ComponentModel;

namespace Touch_This.Views
{
    public partial class gamePage_2_ : PhoneApplicationPage
    {
        /// <summary>
        /// Single timer for the whole page; its Tick handler is attached once in the constructor
        /// and its interval is set only in the Loaded handler.
        /// </summary>
        private DispatcherTimer gameTimer = new DispatcherTimer();

        /// <summary>
        /// True from startGame until resetGame; the back key uses it to decide between pausing and
        /// leaving.
        /// </summary>
        private Boolean started;
        /// <summary>
        /// True while the submit panel is shown, so that the back key hides the panel first.
        /// </summary>
        private Boolean isInHighScore;


        /// <summary>
        /// Reference point for the clock: elapsed time is DateTime.Now minus this value, so a late
        /// tick never loses time, and pausing works by moving this value rather than by counting
        /// ticks.
        /// </summary>
        private DateTime startedGameTime;
        /// <summary>
        /// Best time so far, loaded on Loaded and raised during play whenever the running time
        /// passes it.
        /// </summary>
        TimeSpan highScore;
        /// <summary>
        /// Elapsed time frozen at the moment of pausing, used to rebuild startedGameTime on resume.
        /// </summary>
        TimeSpan pausedTime;

        private Boolean isPoppedUp;

        /// <summary>
        /// The only ball on screen; null when none is shown, which makes the next tick create one.
        /// </summary>
        UI_Items.gameBall currentBall;
        private Boolean isPaused;
        public gamePage_2_()
        {
            InitializeComponent();
            this.Loaded += gamePage_2__Loaded;
            gameTimer.Tick += gameTimer_Tick;

        }
        private void gamePage_2__Loaded(object sender, RoutedEventArgs e)
        {
            // The stored score is an int of milliseconds, and the five-argument TimeSpan
            // constructor reads its last argument as milliseconds, e.g. 12345 becomes 12.345 s.
            highScore = new TimeSpan(0, 0, 0, 0, hsClass.getHighScore("game3"));
            HighScoreTextBlock.Text = hsClass.convertTimeSpanToString(highScore);

            // At 100 ms the clock text and the check for a finished ball both update about ten
            // times a second.
            gameTimer.Interval = new TimeSpan(0, 0, 0, 0, 100);
        }
        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            // Back is consumed in three cases: with the score panel open it hides the panel, and
            // during a game it toggles pause; only when no game is running and no panel is open
            // does navigation go back.
            if (isInHighScore)
            {
                e.Cancel = true;
                gameOneHighScoreHide.Begin();
                isInHighScore = false;
            }
            else if (started && !isPaused)
            {
                e.Cancel = true;
                pauseGame(true);

            }
            else if (started && isPaused)
            {
                e.Cancel = true;
                pauseGame(false);
            }


        }

        private void pauseGame(Boolean pause)
        {
            if (pause)
            {
                 pausedBorder.Visibility=Visibility.Visible;
                pausedTime = DateTime.Now - startedGameTime;
                gameTimer.Stop();
                // The ball's own animation is paused too, so it does not keep running while the
                // page timer is stopped.
                if (currentBall != null)
                    currentBall.pauseAnim(true);
                isPaused = true;
            }
            else
            {
                pausedBorder.Visibility = Visibility.Collapsed;
                // Example: paused 12.4 s after the start and resumed 30 s later, startedGameTime
                // becomes now minus 12.4 s, so the clock carries on from 12.4 s.
                startedGameTime = DateTime.Now-pausedTime;
                gameTimer.Start();
                if (currentBall != null)
                    currentBall.pauseAnim(false);
                isPaused = false;
            }
        }

        private void startEllipse_MouseEnter(object sender, MouseEventArgs e)
        {
            // MouseEnter fires as soon as the touch reaches the circle, without waiting for a
            // release.
            startGame();
        }
        private void startGame()
        {
            // A collapsed element gets no input, so the circle cannot restart a game that is
            // already running.
            startEllipse.Visibility = Visibility.Collapsed;
            started = true;
            startedGameTime = DateTime.Now;
            gameTimer.Start();
        }
        private void resetGame()
        {
            // Returns to the waiting state; timerTextBlock keeps its last value until the next
            // game's first tick overwrites it.
            if (currentBall != null)
                LayoutRoot.Children.Remove(currentBall);
            currentBall = null;

            gameTimer.Stop();
            started = false;
            isPaused = false;
            startEllipse.Visibility = Visibility.Visible;
            pausedBorder.Visibility = Visibility.Collapsed;
        }
        private void gameTimer_Tick(object sender, EventArgs e)
        {
            Random ran = new Random();
            Boolean makeNew = true;

            // Computed from wall-clock time rather than from tick counts, so delayed ticks still
            // show the right value.
            TimeSpan thisTime = (DateTime.Now - startedGameTime);
            timerTextBlock.Text = hsClass.convertTimeSpanToString(thisTime);


            if (currentBall != null)
            {
                // A ball that is still animating sets makeNew to false, which keeps exactly one
                // ball on screen.
                if (currentBall.completedPop)
                {
                    LayoutRoot.Children.Remove(currentBall);
                    // A touched ball lets play continue with a new ball in this same tick; an
                    // untouched one ends the round.
                    if (currentBall.tapped)
                    {
                        makeNew = true;
                        currentBall = null;
                    }
                    else
                    {
                        makeNew = false;
                        gameTimer.Stop();
                        // Saves the run in milliseconds under the game3 key and opens the submit
                        // panel; the early return skips ball creation, so no ball appears behind
                        // the panel.
                        hsClass.updateHighScore((int)thisTime.TotalMilliseconds, "game3");
                        submitHighScore(thisTime);
                        if (thisTime > highScore)
                        {
                            highScore = thisTime;
                            HighScoreTextBlock.Text = timerTextBlock.Text;
                        }
                        return;
                    }
                }
                else
                    makeNew = false;
            }

            int ballSize = 0;
            // The high-score label follows the clock once the current run passes the best, e.g.
            // with a 20 s best both labels show the same text from just after 20 s onward.
            if (thisTime > highScore)
            {
                highScore = thisTime;
                HighScoreTextBlock.Text = timerTextBlock.Text;
            }
            if (makeNew)
            {
                // The first minute is split into bands by Seconds, each narrowing the size range
                // and the range of gameBall's second argument. Random.Next excludes its upper
                // bound, so at 0:23 the size is 100 to 149 and the second argument 1200 to 1299.
                switch (thisTime.Minutes)
                {
                    case (0):
                        switch (thisTime.Seconds)
                        {
                            case (0):
                            case (1):
                            case (2):
                            case (3):
                            case (4):
                            case (5):
                            case (6):
                            case (7):
                            case (8):
                            case (9):
                            case (10):
                                // 0 to 10 s: the largest sizes, 150 to 199.
                                ballSize = ran.Next(150, 200);
                                currentBall = new UI_Items.gameBall(ballSize, ran.Next(1500, 2000));
                                break;
                            case (11):
                            case (12):
                            case (13):
                            case (14):
                            case (15):
                                ballSize = ran.Next(120, 180);
                                currentBall = new UI_Items.gameBall(ballSize, ran.Next(1500, 1600));
                                break;
                            case (16):
                            case (17):
                            case (18):
                            case (19):
                            case (20):
                                ballSize = ran.Next(120, 150);
                                currentBall = new UI_Items.gameBall(ballSize, ran.Next(1200, 1600));
                                break;
                            case (21):
                            case (22):
                            case (23):
                            case (24):
                            case (25):
                                ballSize = ran.Next(100, 150);
                                currentBall = new UI_Items.gameBall(ballSize, ran.Next(1200, 1300));
                                break;
                            case (26):
                            case (27):
                            case (28):
                            case (29):
                            case (30):
                                ballSize = ran.Next(90, 150);
                                currentBall = new UI_Items.gameBall(ballSize, ran.Next(1000, 1300));
                                break;
                            case (31):
                            case (32):
                            case (33):
                            case (34):
                            case (35):
                                ballSize = ran.Next(90, 130);
                                currentBall = new UI_Items.gameBall(ballSize, ran.Next(900, 1200));
                                break;
                            case (36):
                            case (37):
                            case (38):
                            case (39):
                            case (40):
                                ballSize = ran.Next(80, 130);
                                currentBall = new UI_Items.gameBall(ballSize, ran.Next(800, 1200));
                                break;
                            case (41):
                            case (42):
                            case (43):
                            case (44):
                            case (45):
                                ballSize = ran.Next(80, 100);
                                currentBall = new UI_Items.gameBall(ballSize, ran.Next(800, 1000));
                                break;
                            case (46):
                            case (47):
                            case (48):
                            case (49):
                            case (50):
                                ballSize = ran.Next(60, 90);
                                currentBall = new UI_Items.gameBall(ballSize, ran.Next(600, 800));
                                break;
                            case (51):
                            case (52):
                            case (53):
                            case (54):
                            case (55):
                            case (56):
                            case (57):
                            case (58):
                            case (59):
                            case (60):
                                // The last band in the first minute: sizes 50 to 79 and second
                                // argument 500 to 799.
                                ballSize = ran.Next(50, 80);
                                currentBall = new UI_Items.gameBall(ballSize, ran.Next(500, 800));
                                break;
                        }
                        break;

                    // Any nonzero Minutes value lands here and reuses the last band, so the ranges
                    // stop narrowing after the first minute.
                    default:
                        ballSize = ran.Next(50, 80);
                        currentBall = new UI_Items.gameBall(ballSize, ran.Next(500, 800));
                        break;
                }

                try
                {
                    // The touch handler is attached before the ball joins the visual tree, and
                    // startTimer runs only after the ball is displayed.
                    currentBall.layoutEllipse.MouseEnter += this.layoutEllipse_MouseEnter;
                    LayoutRoot.Children.Add(currentBall);
                    currentBall.startTimer();
                    makeNew = false;
                }
                catch (Exception)
                {

                }
            }
        }
        private void layoutEllipse_MouseEnter(object sender, MouseEventArgs e)
        {
            try
            {
                // Marks the ball as touched and removes it at once; clearing currentBall makes the
                // next tick spawn a new ball without passing through the completedPop check.
                currentBall.tapped = true;
                LayoutRoot.Children.Remove(currentBall);
                currentBall = null;
            }
            catch { }
        }

        private void submitHighScore(TimeSpan score)
        {
            try
            {
                // Set first, so that from here on the back key hides the panel instead of pausing
                // or leaving.
                isInHighScore = true;
                highScoreCanvas.Children.Clear();
            }
            catch { }

            // The panel receives the same hide storyboard that the back key begins.
            var hs = new submitHighScoreControl(score, 8, gameOneHighScoreHide);
            hs.Height = 700;
            hs.Width = 400;
            highScoreCanvas.Children.Add(hs);
            gameOneHighScoreShow.Begin();
        }


        private void gameOneHighScoreHide_Completed(object sender, EventArgs e)
        {
            try
            {
                // Runs after the hide storyboard completes, so the start circle reappears only
                // once the panel has gone.
                isInHighScore = false;
                resetGame();
                highScoreCanvas.Children.Clear();
                started = false;
            }
            catch { }
        }

        private void ContButton_Click(object sender, RoutedEventArgs e)
        {
            pauseGame(false);
        }

        private void RestartButton_Click(object sender, RoutedEventArgs e)
        {
            // Restart does not go through the resume path; resetGame collapses the pause border
            // and clears isPaused itself.
            resetGame();
        }






    }
}
