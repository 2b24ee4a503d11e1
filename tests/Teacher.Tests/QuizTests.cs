/*
 * Plays the quiz through the Nauka setup page with words from the app's own database: the size and
 * name checks, the start countdown, scoring by tapping the label that holds a stored meaning, the
 * timeout that counts as a wrong answer, and the result saved to the ranking. Device.Wait moves
 * the phone clock and ticks its timers, so the timings in seconds are exact and nothing sleeps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Phone;
using Xunit;
using static Teacher.Tests.TheApp;

namespace Teacher.Tests
{
    public class QuizTests
    {
        private static readonly string[] Answers = { "lblPOL1", "lblPOL2", "lblPOL3" };

        private static bool?[] Sizes()
        {
            return new[] { "chk10", "chk20", "chk30", "chk50" }.Select(name => Element<CheckBox>(name).IsChecked).ToArray();
        }

        /// <summary>
        /// The right answer is the one label whose text is among the meanings stored for the shown
        /// English word; Single throws if none or several labels match, so every call also checks
        /// that exactly one answer is right.
        /// </summary>
        private static string Right()
        {
            var meanings = new DataAccess().ReturnMeaning(Text("lblENG"));
            return Answers.Single(answer => meanings.Contains(Text(answer)));
        }

        /// <summary>
        /// Four seconds cover the start countdown: after three it still shows "1", and the first
        /// question appears with the fourth.
        /// </summary>
        private static void StartQuiz(string size)
        {
            Tap("btnNauka", "btnNauka", size);
            Type("txtImie", "ann");
            Tap("YES");
            Device.Wait(TimeSpan.FromSeconds(4));
        }

        [Fact]
        public void The_setup_page_checks_the_size_and_the_name_before_the_quiz()
        {
            Fresh();
            Tap("btnNauka", "btnNauka");
            Assert.Equal("5 sec.", Text("lblIleSekund"));
            Assert.Equal("type your name", Text("txtImie"));
            Happened();
            Tap("YES");
            Assert.Equal(new[] { "storyboard Warning" }, Happened());
            // The sizes exclude each other: checking chk50 then chk10 leaves only chk10.
            Tap("chk50", "chk10");
            Assert.Equal(new bool?[] { true, false, false, false }, Sizes());

            Device.Back();
            // With only 12 words in the database, size 20 is refused with the maloslow storyboard
            // while size 10 is still accepted.
            var access = new DataAccess();
            access.DeleteDataBase();
            for (int i = 0; i < 12; i++)
            {
                access.AddPackage("word" + i, "meaning" + i, "", "", 1);
            }
            Tap("btnNauka", "chk20");
            Assert.Equal(new[] { "storyboard maloslow" }, Happened());
            Tap("chk10");
            Assert.Equal(new bool?[] { true, false, false, false }, Sizes());

            // The placeholder name is refused; tapping the box clears it, and the empty name is
            // refused too, leaving the page as it is.
            Tap("YES");
            Assert.Equal(new[] { "storyboard imie" }, Happened());
            Tap("txtImie");
            Assert.Equal("", Text("txtImie"));
            Tap("YES");
            Assert.Equal(new[] { "storyboard imie" }, Happened());
            Assert.IsType<TestInteligentny>(Device.Page);

            Type("txtImie", "ann");
            Tap("YES");
            Assert.IsType<INTSTART>(Device.Page);
            Assert.Equal(new[] { "10", "0" }, new[] { "param", "id" }.Select(key => Device.Page.NavigationContext.QueryString[key]));
            Assert.Equal("ann", Setting("lastName"));
        }

        [Fact]
        public void The_quiz_counts_down_scores_each_answer_and_saves_the_result_to_the_ranking()
        {
            var app = Fresh();
            Tap("btnNauka", "btnNauka", "chk10");
            Type("txtImie", "ann");
            Tap("YES");
            Device.Wait(TimeSpan.FromSeconds(3));
            Assert.Equal("1", Text("lblThreeSecondsStart"));
            Device.Wait(TimeSpan.FromSeconds(1));
            Assert.Equal("1/10", Text("lblCounter"));
            Assert.Contains(Text("lblENG"), Words());

            string word = Text("lblENG");
            Happened();
            Tap(Right());
            Assert.Contains("storyboard good", Happened());
            Assert.Equal(1, new DataAccess().ReturnStarsWord(word).Single().AnsweredGood);

            word = Text("lblENG");
            Tap(Answers.First(answer => answer != Right()));
            Assert.Contains("storyboard bad", Happened());
            Assert.Equal(1, new DataAccess().ReturnStarsWord(word).Single().AnsweredBad);

            // Two answers were given, so the third question shows; with the stored five seconds it
            // still stands after five seconds and moves on with the sixth, counted as unanswered.
            Assert.Equal("3/10", Text("lblCounter"));
            Device.Wait(TimeSpan.FromSeconds(5));
            Assert.Equal("3/10", Text("lblCounter"));
            Device.Wait(TimeSpan.FromSeconds(1));
            Assert.Equal("4/10", Text("lblCounter"));
            Assert.Contains("storyboard brakzaznaczenia", Happened());

            for (int i = 4; i <= 10; i++)
            {
                Tap(Right());
            }
            // One right at first and seven in the loop for questions 4 to 10 give 8; the wrong tap
            // and the timeout give 2.
            Assert.Equal(new[] { "8", "2" }, new[] { "lblpoprawnych", "lblblednych" }.Select(Text));
            Assert.Contains("storyboard four", Happened());
            Assert.EndsWith(" sec.", Text("lblTotalTime"));

            Tap("YES");
            var saved = new DataAccess().ReturnTEN().Single();
            // One saved result: ten words, with 8 of 10 right stored as 80.
            Assert.Equal(("ann", 10, 80), (saved.Name, saved.IleSlow, saved.How));
            Assert.IsType<TestInteligentny>(Device.Page);
            app.Go("/Ranking.xaml");
            Assert.StartsWith("ann: 80% in time: ", Assert.Single(Items("list10")));
        }

        [Fact]
        public void The_intelligent_test_runs_behind_the_trial_check()
        {
            Fresh();
            // When paid, Button_Click_1 on Nauka opens the test with id 1 instead of the trial
            // storyboard.
            Device.Paid = true;
            Tap("btnNauka", "Button_Click_1");
            Assert.Equal("1", Device.Page.NavigationContext.QueryString["id"]);
            Tap("chk10");
            Type("txtImie", "ann");
            Tap("YES");
            Assert.Equal("1", Device.Page.NavigationContext.QueryString["id"]);
            Device.Wait(TimeSpan.FromSeconds(4));
            Assert.Equal("1/10", Text("lblCounter"));
            Assert.Contains(Text("lblENG"), Words());
            Right();
        }

        [Fact]
        public void The_tests_draw_every_word_after_the_words_are_cleared_and_with_exactly_ten_words()
        {
            Fresh();
            Tap("Button_Click_1", "YES_Copy", "YES");
            Device.Back();
            Tap("Button_Click", "btnDodaj");
            for (int i = 0; i < 12; i++)
            {
                Type("txtANG", "word" + i);
                Type("txtPOL", "meaning" + i);
                Tap("Dodaj");
                Device.Back();
            }
            Device.Back();
            Device.Back();
            StartQuiz("chk10");
            Tap(Right());
            // Only the first question is answered; the other nine time out at six seconds each, 54
            // seconds within the 60, so the result is 1 right and 9 wrong.
            Device.Wait(TimeSpan.FromSeconds(60));
            Assert.Equal("10/10", Text("lblCounter"));
            Assert.Equal(new[] { "1", "9" }, new[] { "lblpoprawnych", "lblblednych" }.Select(Text));

            // Deleting two of the 12 added words leaves exactly ten, and Start runs the app again
            // on the same data; the ten questions must then ask each of the ten words once.
            new DataAccess().DeletePackage("word10");
            new DataAccess().DeletePackage("word11");
            Start();
            Device.Paid = true;
            Tap("btnNauka", "Button_Click_1", "chk10");
            Type("txtImie", "ann");
            Tap("YES");
            Device.Wait(TimeSpan.FromSeconds(4));
            var asked = new List<string>();
            for (int i = 0; i < 10; i++)
            {
                asked.Add(Text("lblENG"));
                Tap(Right());
            }
            Assert.Equal(Words().OrderBy(word => word), asked.OrderBy(word => word));
            Assert.Equal("10", Text("lblpoprawnych"));

            var word0 = new DataAccess().ReturnStarsWord("word0").Single();
            // 200 calls of GetRandomOneWord for word0 must return meaning9 at least once.
            Assert.Contains("meaning9", Enumerable.Range(0, 200).Select(i => new DataAccess().GetRandomOneWord(word0)));
        }

        [Theory]
        [InlineData("chk20", 20)]
        [InlineData("chk30", 35)]
        [InlineData("chk50", 50)]
        public void The_other_sizes_run_through_all_their_words(string size, int words)
        {
            Fresh();
            StartQuiz(size);
            Assert.Equal("1/" + words, Text("lblCounter"));
            Happened();
            // Six seconds per word with no tap lets every question time out, so none is right and
            // all are wrong.
            Device.Wait(TimeSpan.FromSeconds(6 * words));
            Assert.Equal(new[] { "0", words.ToString() }, new[] { "lblpoprawnych", "lblblednych" }.Select(Text));
            Assert.Contains("storyboard zero", Happened());
        }
    }
}
