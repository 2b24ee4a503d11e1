/*
 * Checks the Ustawienia page's boxes against the stored settings and their effect elsewhere: the
 * seconds reach the quiz setup and its timer, the author page's buttons log launchers, and the ads
 * on six pages follow the licence.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Phone;
using Xunit;
using static Teacher.Tests.TheApp;

namespace Teacher.Tests
{
    public class SettingsTests
    {
        private static bool?[] Checked(params string[] names)
        {
            return names.Select(name => Element<CheckBox>(name).IsChecked).ToArray();
        }

        [Fact]
        public void The_settings_show_and_store_the_seconds_the_music_and_the_synchro()
        {
            Fresh();
            Tap("Button_Click_1");
            Assert.Equal(new bool?[] { true, false, false, true, false }, Checked("chk10", "chk20", "chk30", "chkMusic", "chkSynchro"));
            Assert.True(Element<Button>("btnSynchro").IsEnabled);

            // The seconds boxes exclude each other, and each stores its own number: chk30 stores
            // 11 and chk20 stores 8.
            Tap("chk30");
            Assert.Equal(new bool?[] { false, false, true }, Checked("chk10", "chk20", "chk30"));
            Assert.Equal("11", Setting("sekundy"));
            Tap("chk20");
            Assert.Equal(new bool?[] { false, true, false }, Checked("chk10", "chk20", "chk30"));
            Assert.Equal("8", Setting("sekundy"));

            Tap("chkMusic");
            Assert.Equal("0", Setting("music"));
            Tap("chkMusic");
            Assert.Equal("1", Setting("music"));

            // Synchro on stores "1" and disables btnSynchro; off enables it again.
            Tap("chkSynchro");
            Assert.Equal("1", Setting("synchro"));
            Assert.False(Element<Button>("btnSynchro").IsEnabled);
            Tap("chkSynchro");
            Assert.Equal("0", Setting("synchro"));
            Assert.True(Element<Button>("btnSynchro").IsEnabled);

            Happened();
            Tap("TextBlock_MouseLeftButtonDown", "Ok");
            Assert.Equal(new[] { "storyboard syncrho", "storyboard synchroback" }, Happened());

            Device.Back();
            // The stored 8 seconds reach the setup label and, five seconds after YES, the question
            // timer.
            Tap("btnNauka", "btnNauka");
            Assert.Equal("8 sec.", Text("lblIleSekund"));
            Type("txtImie", "ann");
            Tap("chk10", "YES");
            Device.Wait(TimeSpan.FromSeconds(5));
            Assert.Equal("8", Text("lblTempTime"));
        }

        [Fact]
        public void The_author_page_opens_an_email_to_the_author_and_the_review()
        {
            Fresh();
            Tap("Button_Click_2");
            Happened();
            Tap("btnMail", "btnScore");
            Assert.Equal(new[] { "e-mail to author@mail.example", "marketplace: review this app" }, Happened());
        }

        [Fact]
        public void Ads_show_in_trial_and_not_when_paid()
        {
            var pages = new[]
            {
                "/Nauka.xaml", "/Baza.xaml", "/Autor.xaml",
                "/Slowa.xaml", "/Ustawienia.xaml"
            };
            foreach (bool paid in new[] { false, true })
            {
                // Start runs the app again after Paid is set, so the ads are read on pages built
                // under that licence; the start page and five more give 8 ads in all.
                Fresh();
                Device.Paid = paid;
                var app = Start();
                var ads = Device.Elements(Device.Page).Where(e => e.Name?.StartsWith("adControl") == true).ToList();
                foreach (string page in pages)
                {
                    app.Go(page);
                    ads.AddRange(Device.Elements(Device.Page).Where(e => e.Name?.StartsWith("adControl") == true));
                }
                Assert.Equal(8, ads.Count);
                Assert.All(ads, ad => Assert.Equal(paid ? Visibility.Collapsed : Visibility.Visible, ad.Visibility));
            }
        }
    }
}
