/*
 * xUnit facts that drive the Slowa, Dodaj, Ranking and settings pages through the TheApp helpers
 * and check the result both on screen and in the database through DataAccess. Each test begins
 * with Fresh, so its counts assume the 100 start words the app seeds into empty storage and an
 * empty ranking. Animations are checked by their storyboard names in the Happened log, which a
 * test drains first so that a later assertion sees only the events its own steps caused.
 */
using System;
using System.Linq;
using Phone;
using Teacher.Model;
using Xunit;
using static Teacher.Tests.TheApp;

namespace Teacher.Tests
{
    public class WordsTests
    {
        /// <summary>
        /// The text each of the three meaning boxes shows again after a successful add.
        /// </summary>
        private const string Placeholder = "type english meaning";

        [Fact]
        public void A_word_added_on_Slowa_is_in_the_database_and_the_word_list()
        {
            var app = Fresh();
            // Button_Click reaches Baza and btnDodaj reaches Slowa, as the back-key steps in the
            // third test confirm.
            Tap("Button_Click", "btnDodaj");
            Type("txtANG", "serendipity");
            Type("txtPOL", "a happy accident");
            Tap("Dodaj");

            Assert.Equal("word added", Text("txtERROR"));
            // The English box gets its own prompt text, and the three meaning boxes get the shared
            // placeholder.
            Assert.Equal(new[] { "type english word", Placeholder, Placeholder, Placeholder },
                new[] { "txtANG", "txtPOL", "txtPOL2", "txtPOL3" }.Select(Text));
            var added = new DataAccess().ReturnStarsWord("serendipity").Single();
            // Meaning boxes left untouched are stored as empty strings.
            Assert.Equal(new[] { "a happy accident", "", "" }, new[] { added.PolishWord, added.PolishWord2, added.PolishWord3 });
            app.Go("/Dodaj.xaml");
            Assert.Contains("serendipity", Items("listOfWords"));
            // The 100 start words plus the one just added make 101.
            Assert.Equal("words in database: 101", Text("lblCount"));
        }

        [Fact]
        public void A_double_tap_empties_each_text_box_on_Slowa()
        {
            Fresh();
            Tap("Button_Click", "btnDodaj");
            foreach (string box in new[] { "txtANG", "txtPOL", "txtPOL2", "txtPOL3" })
            {
                Type(box, "serendipity");
                // DoubleTap returns false when no element has that name, so the test also fails on
                // a misspelled box.
                Assert.True(Device.DoubleTap(box));
                Assert.Equal("", Text(box));
            }
        }

        [Fact]
        public void Wrong_input_adds_nothing_and_says_why_until_the_back_key_closes_it()
        {
            Fresh();
            Tap("Button_Click", "btnDodaj");
            Tap("Dodaj");
            Assert.Equal("no english word", Text("txtERROR"));
            // An empty box is refused like the untouched prompt.
            Type("txtANG", "");
            Tap("Dodaj");
            Assert.Equal("no english word", Text("txtERROR"));

            Type("txtANG", "serendipity");
            Type("txtPOL", "");
            Tap("Dodaj");
            Assert.Equal("no english meaning", Text("txtERROR"));

            // drab is one of the start words, so the add is refused as a duplicate even though a
            // meaning is given in the third box only, and the count stays at 100.
            Type("txtANG", "drab");
            Type("txtPOL3", "grey");
            Tap("Dodaj");
            Assert.Equal("word exists in database", Text("txtERROR"));
            Assert.Equal(100, Words().Count);

            Happened();
            // The first back key only closes the error message and leaves Slowa open; the second
            // one returns to Baza.
            Device.Back();
            Assert.Equal(new[] { "storyboard ERRORBACK" }, Happened());
            Assert.IsType<Slowa>(Device.Page);
            Device.Back();
            Assert.IsType<Baza>(Device.Page);
        }

        [Fact]
        public void The_word_list_searches_shows_meanings_and_stars_and_deletes()
        {
            var app = Fresh();
            var access = new DataAccess();
            // Each answer is recorded as 1 or 0, so fate (1, 0) and outrage (0, 1) both come to
            // 0.5, while timid has a single 1.
            access.AddStats("fate", 1);
            access.AddStats("fate", 0);
            access.AddStats("timid", 1);
            access.AddStats("outrage", 0);
            access.AddStats("outrage", 1);
            Assert.Equal(new double?[] { 0.5, 0.5 }, new[] { "fate", "outrage" }.Select(word => new DataAccess().ReturnStarsWord(word).Single().Corectness));
            app.Go("/Dodaj.xaml");

            var all = Items("listOfWords");
            Assert.Equal(100, all.Count);
            // The full list is in ordinal order.
            Assert.Equal(all.OrderBy(w => w, StringComparer.Ordinal), all);
            Assert.Equal("words in database: 100", Text("lblCount"));
            Type("search", "out");
            // These results are not in ordinal order (outrageous sorts before outsmart), so the
            // search keeps an order of its own and the test fixes it exactly.
            Assert.Equal(new[] { "outrage", "outsmart", "outstrip", "outrageous", "outburst" }, Items("listOfWords"));
            Type("search", "");
            Assert.Equal(all, Items("listOfWords"));

            Happened();
            // With nothing selected, delete and lookInside only play warning storyboards.
            Tap("delete", "lookInside");
            Assert.Equal(new[] { "storyboard warning", "storyboard warning2" }, Happened());

            Select("listOfWords", "drab");
            Tap("lookInside");
            // Each meaning is shown with a trailing space.
            Assert.Equal(new[] { "dull; dingy; shabby ", "of the colour drab ", "a light olive-brown colour " },
                new[] { "zn1", "zn2", "zn3" }.Select(Text));
            Assert.Contains("storyboard brakodpowiedziudzielnacyh", Happened());
            Device.Back();
            Assert.Equal(new[] { "storyboard ZNACZENIEBACK", "storyboard backstars" }, Happened());
            Select("listOfWords", "fate");
            Tap("lookInside");
            // fate at 0.5 plays storyboard two, and timid with its one correct answer plays
            // storyboard five.
            Assert.Contains("storyboard two", Happened());
            Select("listOfWords", "timid");
            Tap("lookInside", "button");
            Assert.Contains("storyboard five", Happened());

            Select("listOfWords", "drab");
            Tap("delete");
            Assert.Equal(" delete      \"drab\" ? ", Text("lblkasuj"));
            Tap("NO");
            Assert.Contains("drab", Words());
            Tap("delete");
            // The back key cancels the open delete prompt, and the page stays on Dodaj.
            Device.Back();
            Assert.Contains("storyboard COFNIJKASUJ", Happened());
            Assert.IsType<Dodaj>(Device.Page);

            // Deleting from a filtered list also resets the search box to its prompt and shows the
            // full list again, now 99 words.
            Type("search", "dr");
            Select("listOfWords", "drab");
            Tap("delete", "YES");
            Assert.DoesNotContain("drab", Words());
            Assert.Equal("search", Text("search"));
            Assert.Equal(99, Items("listOfWords").Count);
            Assert.Equal("words in database: 99", Text("lblCount"));
        }

        [Fact]
        public void The_ranking_lists_each_size_best_percentage_first_then_the_shorter_time()
        {
            var app = Fresh();
            var access = new DataAccess();
            access.AddNewRaking("ann", 10, 12.345f, 90);
            access.AddNewRaking("bob", 10, 9.5f, 90);
            access.AddNewRaking("cid", 10, 5f, 80);
            access.AddNewRaking("dan", 35, 20f, 70);
            access.AddNewRaking("eve", 50, 61.25f, 100);
            app.Go("/Ranking.xaml");

            // Within size 10, bob and ann tie at 90%, so bob's shorter 9.5 s goes first, and cid
            // comes last at 80% despite the shortest time. Times show one decimal at most: 12.345
            // becomes 12.3, 61.25 becomes 61.2, and 5 shows no decimal.
            Assert.Equal(new[] { "bob: 90% in time: 9.5 sek.", "ann: 90% in time: 12.3 sek.", "cid: 80% in time: 5 sek." }, Items("list10"));
            Assert.Empty(Items("list20"));
            Assert.Equal(new[] { "dan: 70% in time: 20 sek." }, Items("list35"));
            Assert.Equal(new[] { "eve: 100% in time: 61.2 sek." }, Items("listo50"));
        }

        [Fact]
        public void The_settings_clear_the_words_or_the_ranking_when_asked_and_confirmed()
        {
            var app = Fresh();
            new DataAccess().AddNewRaking("ann", 10, 12f, 90);
            Tap("Button_Click_1");
            // YES_Copy (words) and YES_Copy1 (ranking) each open a prompt, and NO cancels both, so
            // nothing is cleared.
            Tap("YES_Copy", "NO", "YES_Copy1", "NO");
            Assert.Equal(100, Words().Count);
            Assert.Single(new DataAccess().ReturnTEN());

            // Confirming clears only the ranking, and the words stay untouched.
            Tap("YES_Copy1", "YES");
            Assert.Empty(new DataAccess().ReturnTEN());
            Assert.Equal(100, Words().Count);
            Tap("YES_Copy", "YES");
            app.Go("/Dodaj.xaml");
            Assert.Equal("words in database: 0", Text("lblCount"));
        }

        [Fact]
        public void The_words_survive_a_restart_and_the_start_words_are_not_seeded_again()
        {
            Fresh();
            var access = new DataAccess();
            // Adding one word and deleting one keeps the count at 100. After Start, which keeps
            // storage, serendipity remains and drab does not come back, which would happen if the
            // start words were seeded again.
            access.AddPackage("serendipity", "a happy accident", "", "", 1);
            access.DeletePackage("drab");
            Start();
            Assert.Equal(100, Words().Count);
            Assert.Contains("serendipity", Words());
            Assert.DoesNotContain("drab", Words());
        }
    }
}
