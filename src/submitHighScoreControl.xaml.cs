/*
 * A panel that shows a finished run's time and fills in the last saved player name. On submit it
 * sends the name, time and game group to a score service, then fills a ranking line and a list of
 * top scores from the text reply. Tapping the close text plays the storyboard given by the host
 * page, which is how the host hides and removes this control.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Net;
using System.Collections.Generic;
using Touch_This.Views;

namespace Touch_This
{
    public partial class submitHighScoreControl : UserControl
    {
        /// <summary>
        /// scoreGroup identifies the game's board and is sent as the gm query value.
        /// </summary>
        TimeSpan Score; int scoreGroup;
        Storyboard closeHS;
        public submitHighScoreControl(TimeSpan score, int scoreGroup,Storyboard closeHS)
        {
            InitializeComponent();
            this.Score = score;
            this.closeHS = closeHS;
            this.scoreGroup = scoreGroup;
            scoretextBlock.Text = hsClass.convertTimeSpanToString(score);
            submitterTextBox.Text = hsClass.getHSName();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // A blank name turns the text box red and sends nothing. A valid name disables the
            // button so only one request runs at a time.
            if (submitterTextBox.Text.Trim() != "")
            {
                submitButton.IsEnabled = false;
                highScoreListBox.Focus();
                submitterTextBox.Background = new SolidColorBrush(Colors.White);

                var wc = new WebClient();
                // This runs when the request completes. Any error, empty reply or parse failure
                // re-enables the button so the player can retry.
                wc.DownloadStringCompleted += delegate(object obj, DownloadStringCompletedEventArgs args)
                {
                    loadProgressBar.Visibility = Visibility.Collapsed;

                    try
                    {
                        if (args.Error == null && args.Result != "" && args.Result != null)
                        {
                            // The reply is ';'-separated. The first field is the global ranking,
                            // and each later non-blank field is rank*holder*score. For example,
                            // "5;1*abc*45000;" shows ranking 5 and one row: rank 1, abc, 0:45:000.
                            string[] allTopFive = args.Result.Split(';');
                            List<displayScores> scoresList = new List<displayScores>();
                            for (int i = 1; i < allTopFive.Length; i++)
                            {
                                if (allTopFive[i].Trim() != "")
                                {
                                    string[] temp = allTopFive[i].Split('*');
                                    // An entry with fewer than three '*' parts throws here, and
                                    // the catch re-enables the button.
                                    scoresList.Add(new displayScores(temp[1], temp[2], temp[0]));
                                }                              
                            }

                            highScoreListBox.ItemsSource = scoresList;
                            ratingTextBlock.Text = string.Format("Global Ranking {0}", allTopFive[0]);
                        }
                        else
                            submitButton.IsEnabled = true;
                    }
                    catch
                    {
                        submitButton.IsEnabled = true;
                    }


                };

                // The name is saved before the request, so later panels start with it filled in.
                hsClass.setHSName(submitterTextBox.Text.Trim());

                loadProgressBar.Visibility = Visibility.Visible;
                // The name is URI-escaped, and the time is sent as total milliseconds.
                wc.DownloadStringAsync(new Uri(String.Format("http://scores.example/submitAndReturnTT.aspx?nm={0}&sc={1}&gm={2}", Uri.EscapeDataString(submitterTextBox.Text.Trim()), (decimal)Score.TotalMilliseconds, scoreGroup)));
            }
            else
                submitterTextBox.Background = new SolidColorBrush(Colors.Red);
        }

        /// <summary>
        /// Plays the host's close storyboard. The host's Completed handler does the actual cleanup.
        /// </summary>
        private void TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            closeHS.Begin();
        }
    }
}
