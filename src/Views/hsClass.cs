/*
 * Static helpers that keep scores in IsolatedStorageSettings.ApplicationSettings. Each game's best
 * time is stored in milliseconds under the game's name, and the last player name under "lName".
 * The helpers also format a TimeSpan as m:ss:mmm. displayScores turns one server score entry into
 * display strings for a list.
 */
using System;
using System.IO.IsolatedStorage;

namespace Touch_This.Views
{
    public class hsClass
    {
        /// <summary>
        /// The indexer throws for a missing key. The catch then creates the key with 0 and returns
        /// 0.
        /// </summary>
        public static int getHighScore(string game)
        {
            IsolatedStorageSettings mySettings = IsolatedStorageSettings.ApplicationSettings;
            try
            {
                return (int)mySettings[game];
            }
            catch
            {
                mySettings.Add(game, 0);
                return 0;
            }

        }
        
        /// <summary>
        /// This keeps the larger of the stored and new scores, or adds the key if it is absent. It
        /// returns false only if a settings access throws.
        /// </summary>
        public static bool updateHighScore(int score, string game)
        {
            try
            {
                IsolatedStorageSettings myStore = IsolatedStorageSettings.ApplicationSettings;

                if (myStore.Contains(game))
                {

                    if (score > (int)myStore[game])
                        myStore[game] = score;
                }
                else
                {
                    myStore.Add(game, score);
                }

                return true;
            }
            catch(Exception)
            {
                return false;
            }           
        }

        /// <summary>
        /// This returns "" when no name has been saved yet.
        /// </summary>
        public static string getHSName()
        {
            IsolatedStorageSettings mySettings = IsolatedStorageSettings.ApplicationSettings;
            try
            {
                return (string)mySettings["lName"];
            }
            catch
            {
                return "";
            }

        }

        public static void setHSName(string name)
        {
            IsolatedStorageSettings mySettings = IsolatedStorageSettings.ApplicationSettings;
            if (mySettings.Contains("lName"))
                mySettings["lName"] = name;
            else
                mySettings.Add("lName", name);

        }

        /// <summary>
        /// Only the Minutes, Seconds and Milliseconds components are used, so hours are dropped.
        /// For example, 65,007 ms gives "1:05:007".
        /// </summary>
        public static string convertTimeSpanToString(TimeSpan time)
        {
            string minutes,seconds,mills;
            try
            {
                minutes = time.Minutes.ToString();

                // A single-digit seconds value is padded to two digits, so 5 becomes "05".
                seconds = (time.Seconds.ToString().Length != 1) ? time.Seconds.ToString() : "0" + time.Seconds.ToString();

                mills = time.Milliseconds.ToString("000");

                return string.Format("{0}:{1}:{2}", minutes, seconds, mills);
            }
            catch
            {
                return "0";
            }
        }

    }

    public class displayScores
    {

        public string holder { get; set; }
        public string score { get; set; }
        public string rank { get; set; }

        /// <summary>
        /// score is a millisecond count in text form. If it does not parse as an int, all three
        /// properties stay null.
        /// </summary>
        public displayScores(string holder, string score, string rank)
        {
            int number = 0;

            if (int.TryParse(score, out number))
            {
                this.holder = holder;
                this.rank = rank;

                TimeSpan time = new TimeSpan(0, 0, 0, 0, number);

                this.score = hsClass.convertTimeSpanToString(time);
            }
        }
    }
}
