using System;
using System.Net;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Controls;
using Touch_This.Views;
using Xunit;

namespace TouchThis.Tests
{
    public class ScoreBoardTests : PhoneTest
    {
        // A round of game 1 that ends in the score overlay; returns the screen then.
        private string PlayRound() =>
            Play("enter flyEllipse", "move flyEllipse 20", "wait 500", "leave flyEllipse", "wait 400", "show");

        [Fact]
        public void SubmitShowsGlobalRankingAndTopListAndRemembersName()
        {
            // A port that nothing listens on: the submit fails and Submit can be tapped again.
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            closed.Stop();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)closed.LocalEndpoint).Port);
            Play("tap close", "wait 400", "tap button1");
            PlayRound();
            Assert.Contains("TextBlock ratingTextBlock \"\" Visible", Play("type submitterTextBox Ann", "tap submitButton", "wait 1000", "show"));

            // The app keeps its URL; the proxy points it at the score server stand-in on this machine.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ScoreServer.Program.Start(0));
            var screen = Play("tap submitButton", "wait 1500", "show");
            var time = hsClass.convertTimeSpanToString(TimeSpan.FromMilliseconds(hsClass.getHighScore("game1")));
            Assert.Contains("TextBlock ratingTextBlock \"Global Ranking 1\" Visible", screen);
            Assert.Contains("holder=Ann score=" + time + " rank=1", screen);
            Assert.Equal("Ann", hsClass.getHSName());

            Play("tap X", "wait 500");
            Assert.Contains("TextBox submitterTextBox \"Ann\" Visible", PlayRound());
        }

        [Fact]
        public void SubmitWithEmptyNameTurnsBoxRedAndSendsNothing()
        {
            Play("tap close", "wait 400", "tap button1");
            PlayRound();

            var screen = Play("tap submitButton", "wait 300", "show");
            Assert.Contains("TextBox submitterTextBox \"\" Visible background #FFFF0000", screen);
            Assert.Contains("ProgressBar loadProgressBar Collapsed", screen);
            var overlay = (FrameworkElement)Find<Canvas>("highScoreCanvas").Children[0];
            Assert.True(((Button)overlay.FindName("submitButton")).IsEnabled);
            Assert.Equal("", hsClass.getHSName());
        }
    }
}
