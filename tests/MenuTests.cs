/*
 * Checks the menu the app opens on by matching what the phone prints. It covers the trial prompt
 * and its store search, the bought copy, each entry's page and the way back, the support page's
 * mail link, and the rating launcher.
 */
using Microsoft.Phone.Marketplace;
using Xunit;

namespace TouchThis.Tests
{
    public class MenuTests : PhoneTest
    {
        [Fact]
        public void LaunchShowsMenuUnderTrialPromptWhoseButtonSearchesStoreAndWhoseCloseTextClosesIt()
        {
            var screen = Play("show");
            Assert.StartsWith("page /MainPage.xaml", screen);
            Assert.Contains("TextBlock textBlock1 \"trial version\" Visible", screen);
            Assert.Contains("Button button1 \"touch and hold\" Visible", screen);

            // While the prompt is up, tapping button1 gives the store search instead of a page.
            Assert.Contains("MarketplaceSearchTask: SearchTerms=ZENVIVAN", Play("tap button1"));

            // textBlock4 closes the prompt, and the menu stays.
            screen = Play("tap textBlock4", "wait 500", "show");
            Assert.DoesNotContain("trial version", screen);
            Assert.Contains("Button button1 \"touch and hold\" Visible", screen);
        }

        [Fact]
        public void BoughtCopyShowsNoTrialPrompt()
        {
            // Trial is static and process-wide, so it is set before a fresh Start and restored in
            // finally for the tests that follow.
            LicenseInformation.Trial = false;
            try
            {
                PhoneHost.Program.Start();
                Assert.DoesNotContain("trial version", Play("show"));
            }
            finally
            {
                LicenseInformation.Trial = true;
            }
        }

        [Fact]
        public void EachMenuEntryOpensItsPageAndBackReturns()
        {
            Play("tap textBlock4", "wait 400");
            // Each pair is a menu element and the page it opens. Back returns to the menu before
            // the next tap.
            foreach (var (entry, page) in new[] { ("button1", "gamePage(1)"), ("button", "gamePage(2)"), ("button2", "howToPlay"), ("image1", "supportPage") })
            {
                Assert.Contains("page /Views/" + page + ".xaml", Play("tap " + entry));
                Assert.Contains("page /MainPage.xaml", Play("back"));
            }
        }

        [Fact]
        public void SupportPageButtonGoesBackAndAddressOpensMail()
        {
            Play("tap textBlock4", "wait 400", "tap image1");
            Assert.Contains("EmailComposeTask: To=support@games.example Subject=Support", Play("tap support@games.example"));
            Assert.Contains("page /MainPage.xaml", Play("tap back"));
        }

        [Fact]
        public void RateOpensTheStoreReview()
        {
            Assert.Contains("MarketplaceReviewTask: review of this app", Play("tap textBlock4", "wait 400", "tap button3"));
        }
    }
}
