/*
 * Tests downloading new words from the English service on loopback, both from the settings button
 * and at start: a paid app adds the five new words once a day, a trial app offers the full version
 * instead, and without the service the app warns and keeps running. The service answers candid
 * last, so each word must still get its own meanings.
 */
using System;
using System.Linq;
using Phone;
using Xunit;
using static Teacher.Tests.TheApp;

namespace Teacher.Tests
{
    public class SynchroTests
    {
        private static readonly string[] NewWords = { "candid", "frugal", "meticulous", "resilient", "ubiquitous" };

        [Fact]
        public void Settings_download_every_new_word_with_its_own_meanings_once_a_day()
        {
            Fresh();
            Device.Paid = true;
            Tap("Button_Click_1");
            using (new EnglishServiceOnLoopback())
            {
                Happened();
                Tap("btnSynchro");
                Assert.Contains("storyboard powiodlosie", Happened());
                // The 100 start words plus five new ones give 105, with no word twice.
                Assert.Equal(105, Words().Count);
                Assert.Equal(Words().Count, Words().Distinct().Count());
                var access = new DataAccess();
                Assert.Equal(new[] { "practising economy; living without waste; thrifty", "not costly; meagre", "" }, access.ReturnMeaning("frugal"));
                Assert.Equal("frank and outspoken", access.ReturnMeaning("candid")[0]);
                // The day of the download is stored as today's short date; a second tap the same
                // day only begins zrobiona.
                Assert.Equal(DateTime.Now.ToShortDateString(), Setting("day"));

                Tap("btnSynchro");
                Assert.Equal(new[] { "storyboard zrobiona" }, Happened());
                Assert.Equal(105, Words().Count);
            }
        }

        [Fact]
        public void At_start_a_paid_app_with_synchro_on_downloads_the_new_words_once_a_day()
        {
            Fresh();
            Save("synchro", "1");
            Device.Paid = true;
            using (new EnglishServiceOnLoopback())
            {
                Start();
                Assert.Contains("storyboard synchroUdana", Happened());
                Assert.Equal(105, Words().Count);
                Assert.Equal("frank and outspoken", new DataAccess().ReturnMeaning("candid")[0]);

                Start();
                Assert.DoesNotContain("storyboard synchroUdana", Happened());
            }
        }

        [Fact]
        public void In_trial_nothing_is_downloaded_and_the_full_version_is_offered()
        {
            Fresh();
            Save("synchro", "1");
            using (new EnglishServiceOnLoopback())
            {
                Start();
                Assert.Equal(new[] { "storyboard zachetaDoKupienia" }, Happened());
                Tap("buy", "btnCancel");
                Assert.Equal(new[] { "marketplace: this app's details", "storyboard zachetaBack" }, Happened());

                // Synchro was saved on, which disables btnSynchro, so chkSynchro is tapped first
                // to turn it off and enable the button.
                Tap("Button_Click_1", "chkSynchro", "btnSynchro");
                Assert.Equal(new[] { "message box \"Do you want to purchase full version?\": Feel free to purchase full version.",
                    "marketplace: this app's details" }, Happened());
                Assert.Equal(100, Words().Count);
            }
        }

        [Fact]
        public void Without_the_service_the_app_warns_and_keeps_running()
        {
            Fresh();
            Save("synchro", "1");
            Device.Paid = true;
            Start();
            Assert.Contains("storyboard warrningConnection", Happened());

            Tap("Button_Click_1", "chkSynchro", "btnSynchro");
            Assert.Contains("storyboard messageError", Happened());
            Assert.IsType<Ustawienia>(Device.Page);
            Assert.Equal(100, Words().Count);

            // Once the service runs, the same button on the same page downloads the five words.
            using (new EnglishServiceOnLoopback())
            {
                Tap("btnSynchro");
                Assert.Contains("storyboard powiodlosie", Happened());
                Assert.Equal(105, Words().Count);
            }
        }
    }
}
