/*
 * Drives both games through scripted input on the device and checks the ball, the round clock, the
 * score overlay and the stored best times. Each test starts from the menu with empty settings and
 * taps close. It then opens a game and plays input lines with waits given in milliseconds. Finally
 * it reads elements of the current page by name, along with the best times that hsClass keeps.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using Touch_This.UI_Items;
using Touch_This.Views;
using Xunit;

namespace TouchThis.Tests
{
    public class GameTests : PhoneTest
    {
        private static string Text(string name) => Find<TextBlock>(name).Text;

        /// <summary>
        /// This gives null when no gameBall is on LayoutRoot. SingleOrDefault throws if there are
        /// two, so each call also checks that at most one ball exists.
        /// </summary>
        private static gameBall Ball() => Find<Canvas>("LayoutRoot").Children.OfType<gameBall>().SingleOrDefault();

        [Fact]
        public void GameOneRoundMovesBallStoresBestOpensOverlayAndBackResets()
        {
            // button1 opens gamePage(1). The finger enters flyEllipse and moves it, then 600 ms
            // pass with the round running.
            Play("tap close", "wait 400", "tap button1", "enter flyEllipse", "move flyEllipse 20", "wait 600");
            var ball = Find<Ellipse>("flyEllipse");
            // 163, 226 is where the ball starts, as the reset check at the end of this test
            // confirms.
            Assert.True(Canvas.GetLeft(ball) != 163 || Canvas.GetTop(ball) != 226);

            var screen = Play("leave flyEllipse", "wait 400", "show");
            // The round lasted at least the 600 ms waited, and the best is kept in milliseconds
            // under the key game1.
            Assert.InRange(hsClass.getHighScore("game1"), 600, 1500);
            Assert.Contains("TextBlock scoretextBlock \"" + hsClass.convertTimeSpanToString(TimeSpan.FromMilliseconds(hsClass.getHighScore("game1"))) + "\" Visible", screen);
            Assert.NotEqual("0:00:000", Text("HighScoreTextBlock"));

            // Back on the overlay closes it and resets the round instead of leaving the page.
            Play("back", "wait 500");
            Assert.Equal(Visibility.Collapsed, Find<Canvas>("highScoreCanvas").Visibility);
            Assert.Equal(Visibility.Visible, Find<TextBlock>("startText").Visibility);
            Assert.Equal((163.0, 226.0), (Canvas.GetLeft(ball), Canvas.GetTop(ball)));
        }

        [Fact]
        public void GameOneBackDuringRoundLeavesPageWithBallStopped()
        {
            Play("tap close", "wait 400", "tap button1", "enter flyEllipse", "move flyEllipse 20", "wait 300");
            var ball = Find<Ellipse>("flyEllipse");
            Assert.Contains("page /MainPage.xaml", Play("back", "wait 100"));
            var place = (Canvas.GetLeft(ball), Canvas.GetTop(ball));

            // 300 ms after leaving, the ball is still where it was, so leaving the page stopped
            // its motion.
            Play("wait 300");
            Assert.Equal(place, (Canvas.GetLeft(ball), Canvas.GetTop(ball)));
        }

        [Fact]
        public void GameOneStillFingerEndsRoundInFourthSecond()
        {
            // With the finger held still for 4300 ms, the round ends by itself, and the stored
            // time falls between 3000 and 3999, in the fourth second.
            Play("tap close", "wait 400", "tap button1", "enter flyEllipse", "move flyEllipse 5", "wait 4300");
            Assert.InRange(hsClass.getHighScore("game1"), 3000, 3999);
            Assert.Equal(Visibility.Visible, Find<Canvas>("highScoreCanvas").Visibility);
        }

        [Fact]
        public void GameTwoTouchedBallIsReplacedAndMissedOneEndsRound()
        {
            // button opens gamePage(2). Entering startEllipse starts the round and puts one
            // gameBall on LayoutRoot.
            Play("tap close", "wait 400", "tap button", "enter startEllipse", "wait 300");
            var first = Ball();
            Assert.NotNull(first);

            // Touching the ball swaps it for a new gameBall instance.
            Play("enter layoutEllipse", "wait 300");
            Assert.NotNull(Ball());
            Assert.NotSame(first, Ball());

            // Left untouched for 2600 ms, the ball ends the round. Game two's best is stored under
            // the key game3, here about 300 + 300 + 2600 ms after the start.
            Play("wait 2600");
            Assert.Null(Ball());
            Assert.Equal(Visibility.Visible, Find<Canvas>("highScoreCanvas").Visibility);
            Assert.InRange(hsClass.getHighScore("game3"), 1500, 3500);
        }

        [Fact]
        public void GameTwoPauseStopsClockResumeLeavesPauseUncountedRestartResets()
        {
            // Back during a round pauses it after 400 ms of play.
            Play("tap close", "wait 400", "tap button", "enter startEllipse", "wait 400", "back");
            var paused = Text("timerTextBlock");
            Assert.Equal(Visibility.Visible, Find<Border>("pausedBorder").Visibility);

            Play("wait 2500");
            Assert.Equal(paused, Text("timerTextBlock"));

            Play("tap ContButton", "wait 300");
            Assert.Equal(Visibility.Collapsed, Find<Border>("pausedBorder").Visibility);
            // Only about 700 ms of play have run, so the clock still reads under a second: the
            // 2500 ms pause was not counted, and the round goes on.
            Assert.StartsWith("0:00:", Text("timerTextBlock"));
            Assert.Equal(Visibility.Collapsed, Find<Canvas>("highScoreCanvas").Visibility);

            // The first back pauses and the second resumes, so the pause box is gone again.
            Play("back", "back", "wait 200");
            Assert.Equal(Visibility.Collapsed, Find<Border>("pausedBorder").Visibility);

            // Restart from the pause returns to the start state: startEllipse is shown and no ball
            // is left.
            Play("back", "tap RestartButton", "wait 300");
            Assert.Equal(Visibility.Visible, Find<Ellipse>("startEllipse").Visibility);
            Assert.Equal(Visibility.Collapsed, Find<Border>("pausedBorder").Visibility);
            Assert.Null(Ball());
        }

        [Fact]
        public void BestTimeRuleKeepsHigherScoreAndFormatsTime()
        {
            // The value is 0 because each test begins with no settings file.
            Assert.Equal(0, hsClass.getHighScore("game1"));
            hsClass.updateHighScore(5000, "game1");
            // The best is the longest time: 3000 does not replace 5000, but 7000 does.
            hsClass.updateHighScore(3000, "game1");
            Assert.Equal(5000, hsClass.getHighScore("game1"));
            hsClass.updateHighScore(7000, "game1");
            Assert.Equal(7000, hsClass.getHighScore("game1"));

            // The format is minutes, then seconds in two digits, then milliseconds in three: 1 min
            // 5 s 7 ms gives 1:05:007.
            Assert.Equal("1:05:007", hsClass.convertTimeSpanToString(new TimeSpan(0, 0, 1, 5, 7)));
            Assert.Equal("0:12:345", hsClass.convertTimeSpanToString(new TimeSpan(0, 0, 0, 12, 345)));
        }

        [Fact]
        public void BestTimesAndNameSurviveRestart()
        {
            Play("tap close", "wait 400", "tap button1", "enter flyEllipse", "move flyEllipse 20", "wait 300", "leave flyEllipse");
            hsClass.setHSName("Ann");
            var best = hsClass.convertTimeSpanToString(TimeSpan.FromMilliseconds(hsClass.getHighScore("game1")));
            // quit ends the app, and Start launches it again without deleting the settings file,
            // so the best and the name must come back from that file.
            Play("quit");

            PhoneHost.Program.Start();
            Play("tap close", "wait 400", "tap button1");
            Assert.Equal(best, Text("HighScoreTextBlock"));
            Assert.Equal("Ann", hsClass.getHSName());
        }
    }
}
