/*
 * A fresh phone opens on MainPage with 100 distinct words and the default settings: sekundy 5,
 * music 1, synchro 0 and the placeholder name.
 */
using System.Linq;
using Phone;
using Xunit;

namespace Teacher.Tests
{
    public class StartTests
    {
        [Fact]
        public void A_fresh_phone_shows_the_start_page_with_the_start_words_and_settings()
        {
            TheApp.Fresh();

            Assert.IsType<MainPage>(Device.Page);
            Assert.Equal(100, TheApp.Words().Distinct().Count());
            Assert.Equal(new[] { "5", "1", "0", "type your name" },
                new[] { "sekundy", "music", "synchro", "lastName" }.Select(TheApp.Setting));
        }
    }
}
