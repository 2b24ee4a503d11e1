/*
 * Runs a timed multiple-choice vocabulary quiz. On load the page reads the word count and mode
 * from the query string, then a one-second countdown shows 3, 2, 1 before words are fetched from
 * DataAccess. Each word shows its English text and three Polish choices. A second per-second timer
 * limits the answer time, using the seconds read from isolated storage. A tap or a timeout records
 * a bool in poprawnosc and advances through PrzeladujSlowo. When the index passes howManyWords,
 * Wynik scores the run and shows the elapsed time, and YES_Click saves a ranking entry and
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using System.Diagnostics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;
using Microsoft.Phone.Tasks;
using System.Windows.Threading;
using System.Linq;
using Teacher.Model;

namespace Teacher
{
    public partial class INTSTART : PhoneApplicationPage
    {
        /// <summary>
        /// Started only after the words are loaded and the first one is shown, and stopped in
        /// Wynik, so the reported time excludes the 3-2-1 countdown.
        /// </summary>
        private Stopwatch _allTime = new Stopwatch();
        /// <summary>
        /// Countdown value shown by timer_Tick: ticks display 3, 2 and 1, and the fourth tick sees
        /// 0 and starts the quiz, so words appear about four seconds after load.
        /// </summary>
        private int licznik = 3;
        /// <summary>
        /// PrzeladujSlowo overwrites this with the stored seconds before the answer timer's first
        /// tick can run, so this initial 3 is never the value counted down.
        /// </summary>
        private int czasNaSlowo = 3;

        /// <summary>
        /// The countdown timer is built here but not started; INTSTART_Loaded starts it, so nothing
        /// ticks before the page and its named elements exist.
        /// </summary>
        public INTSTART()
        {
            timer = new DispatcherTimer();
            timer.Interval = new TimeSpan(0, 0, 1);
            timer.Tick += new EventHandler(timer_Tick);
            InitializeComponent();
            Loaded += new RoutedEventHandler(INTSTART_Loaded);
        }

        #region Music

        /// <summary>
        /// Returns the first line of the isolated-storage file music/music, or null when the file
        /// is absent or reading throws; callers treat only the exact string "1" as sound enabled.
        /// </summary>
        private String LoadMusic()
        {
            string nazwaplikutrybu = null;
            using (var isoStore = IsolatedStorageFile.GetUserStoreForApplication())
            {
                var path = Path.Combine("music", "music");

                if (isoStore.FileExists(path))
                {
                    try
                    {
                        using (var isoFileStream = isoStore.OpenFile(path, FileMode.Open))
                        {
                            var reader = new StreamReader(isoFileStream);
                            nazwaplikutrybu = reader.ReadLine();
                            reader.Close();
                        }
                    }
                    catch { }
                }
            }
            return nazwaplikutrybu;
        }

        /// <summary>
        /// Plays a WAV packaged with the app (path relative to the install folder via
        /// TitleContainer); FrameworkDispatcher.Update is pumped first because XNA audio needs it
        /// outside an XNA game loop, and any failure, such as a missing file, is swallowed so the
        /// quiz continues silently.
        /// </summary>
        private void PlaySound(string path)
        {
            try
            {
                if (!string.IsNullOrEmpty(path))
                {
                    using (Stream stream = TitleContainer.OpenStream(path))
                    {
                        if (stream != null)
                        {
                            SoundEffect effect = SoundEffect.FromStream(stream);
                            FrameworkDispatcher.Update();
                            effect.Play();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Load

        /// <summary>
        /// The music flag is read once here for answer sounds, while the countdown re-reads the
        /// file on every tick. "param" is the number of words and "id" the mode (0 random, 1 the
        /// other source). int.Parse throws on non-numeric text, and an absent key leaves the field
        /// at 0.
        /// </summary>
        private void INTSTART_Loaded(object sender, RoutedEventArgs e)
        {
            if (LoadMusic() == "1")
            {
                music = true;
            }
            poprawnosc = new List<bool>();
            _access = new DataAccess();
            if (this.NavigationContext.QueryString.ContainsKey("param"))
            {
                howManyWords = int.Parse(this.NavigationContext.QueryString["param"]);
            }
            if (this.NavigationContext.QueryString.ContainsKey("id"))
            {
                whichTest = int.Parse(this.NavigationContext.QueryString["id"]);
            }
            // Starts the 3-2-1 countdown; LadujSlowa runs only from its final tick.
            timer.Start();
        }

        #endregion
        #region DispatcherTimers

        private int howManyWords;
        private DispatcherTimer timer;
        /// <summary>
        /// Trace: licznik 3 shows "3" and becomes 2, then "2", then "1" and 0; the next tick sees
        /// 0, stops the timer, clears the label and loads words. A sound plays on every tick
        /// including the last, each time checking the music file again.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (licznik == 0)
            {
                timer.Stop();
                lblThreeSecondsStart.Text = "";
                if (LoadMusic() == "1")
                {
                    PlaySound("Sounds\\good.wav");
                }
                // Must follow timer.Stop so this one-shot load cannot run twice.
                LadujSlowa();
                return;
            }
            if (LoadMusic() == "1")
            {
                PlaySound("Sounds\\good.wav");
            }
            lblThreeSecondsStart.Text = licznik.ToString();
            licznik--;
        }

        #endregion

        #region LoadSettingsFromIsolated

        /// <summary>
        /// Reads the seconds-per-word setting from sekundy/sekundy and returns null if it is absent
        /// or unreadable. PrzeladujSlowo feeds the result straight to Int32.Parse, so the file must
        /// hold an integer on its first line.
        /// </summary>
        private String LoadString()
        {
            string nazwaplikutrybu = null;
            using (var isoStore = IsolatedStorageFile.GetUserStoreForApplication())
            {
                var path = Path.Combine("sekundy", "sekundy");

                if (isoStore.FileExists(path))
                {
                    try
                    {
                        using (var isoFileStream = isoStore.OpenFile(path, FileMode.Open))
                        {
                            var reader = new StreamReader(isoFileStream);
                            nazwaplikutrybu = reader.ReadLine();
                            reader.Close();
                        }
                    }
                    catch { }
                }
            }
            return nazwaplikutrybu;
        }

        #endregion
        #region LoadWords

        /// <summary>
        /// Data source used for word selection, distractors, meanings, per-word stats and rankings.
        /// </summary>
        private DataAccess _access;
        /// <summary>
        /// Words for this run, indexed by licznikSlow in PrzeladujSlowo; it must hold at least
        /// howManyWords items before the first word is shown.
        /// </summary>
        private List<Package> slowaDoTestu;
        /// <summary>
        /// One entry per answered or timed-out word, true for correct; Wynik normalises its length
        /// before counting.
        /// </summary>
        private List<bool> poprawnosc;
        private int whichTest;
        private bool music;
        /// <summary>
        /// Fills slowaDoTestu for the supported sizes 10, 20, 35 and 50; any other count leaves it
        /// empty. x is ReturnCount. When x + 10 is below the size's threshold (15, 28, 70, 110), a
        /// fixed batch comes from Ten/ReturnTwenty/ReturnThirtyFive/ReturnFifty. Otherwise words
        /// are drawn one at a time until enough distinct ones exist. Example: x = 4 with 10 words
        /// gives 14 &lt; 15, so Ten() is used; x = 5 gives 15, so the draw loop runs.
        /// </summary>
        private void LadujSlowa()
        {
            slowaDoTestu = new List<Package>();
            if (whichTest == 0)
            {
                int x = _access.ReturnCount();
                if (howManyWords == 10)
                {
                    if (x + 10 < 15)
                    {
                        var ten = _access.Ten();
                        foreach (var item in ten)
                        {
                            slowaDoTestu.Add(item);
                        }
                    }
                    else
                    {
                        // Do-while draw: a word already in the list, judged by List.Contains, is
                        // skipped and another drawn, so the loop ends only once the source has
                        // yielded howManyWords distinct words.
                        do
                        {
                            // ReturnWordRandom yields a sequence; only its first element is used,
                            // and an empty result simply costs one more iteration.
                            var slowanieinteligentne = _access.ReturnWordRandom();
                            if (slowanieinteligentne.Count() > 0)
                            {
                                if (!slowaDoTestu.Contains(slowanieinteligentne.First()))
                                {
                                    slowaDoTestu.Add(slowanieinteligentne.First());
                                }
                            }
                        }
                        while (slowaDoTestu.Count < howManyWords);
                    }
                }

                if (howManyWords == 20)
                {
                    if (x + 10 < 28)
                    {
                        var ten = _access.ReturnTwenty();
                        foreach (var item in ten)
                        {
                            slowaDoTestu.Add(item);
                        }
                    }
                    else
                    {
                        do
                        {
                            var slowanieinteligentne = _access.ReturnWordRandom();

                            if (slowanieinteligentne.Count() > 0)
                            {
                                if (!slowaDoTestu.Contains(slowanieinteligentne.First()))
                                {
                                    slowaDoTestu.Add(slowanieinteligentne.First());
                                }
                            }
                        }
                        while (slowaDoTestu.Count < howManyWords);
                    }

                }
                if (howManyWords == 35)
                {
                    if (x + 10 < 70)
                    {
                        var ten = _access.ReturnThirtyFive();
                        foreach (var item in ten)
                        {
                            slowaDoTestu.Add(item);
                        }
                    }
                    else
                    {
                        do
                        {
                            var slowanieinteligentne = _access.ReturnWordRandom();
                            if (slowanieinteligentne.Count() > 0)
                            {
                                if (!slowaDoTestu.Contains(slowanieinteligentne.First()))
                                {
                                    slowaDoTestu.Add(slowanieinteligentne.First());
                                }
                            }
                        }
                        while (slowaDoTestu.Count < howManyWords);
                    }
                }
                if (howManyWords == 50)
                {
                    if (x + 10 < 110)
                    {
                        var ten = _access.ReturnFifty();
                        foreach (var item in ten)
                        {
                            slowaDoTestu.Add(item);
                        }
                    }
                    else
                    {
                        do
                        {
                            var slowanieinteligentne = _access.ReturnWordRandom();
                            if (slowanieinteligentne.Count() > 0)
                            {
                                if (!slowaDoTestu.Contains(slowanieinteligentne.First()))
                                {
                                    slowaDoTestu.Add(slowanieinteligentne.First());
                                }
                            }
                        }
                        while (slowaDoTestu.Count < howManyWords);
                    }
                }
            }
            else if (whichTest == 1)
            {
                // Same thresholds and batch methods as mode 0; only the one-at-a-time source
                // differs.
                int x = _access.ReturnCount();
                if (howManyWords == 10)
                {
                    if (x + 10 < 15)
                    {
                        var ten = _access.Ten();
                        foreach (var item in ten)
                        {
                            slowaDoTestu.Add(item);
                        }
                    }
                    else
                    {
                        do
                        {
                            // ReturnInteligentWord returns a single Package, so no emptiness check
                            // is made here.
                            var slowanieinteligentne = _access.ReturnInteligentWord();
                            if (!slowaDoTestu.Contains(slowanieinteligentne))
                            {
                                slowaDoTestu.Add(slowanieinteligentne);
                            }
                        } while (slowaDoTestu.Count < howManyWords);
                    }
                }

                if (howManyWords == 20)
                {
                    if (x + 10 < 28)
                    {
                        var ten = _access.ReturnTwenty();
                        foreach (var item in ten)
                        {
                            slowaDoTestu.Add(item);
                        }
                    }
                    else
                    {
                        do
                        {
                            var slowanieinteligentne = _access.ReturnInteligentWord();
                            if (!slowaDoTestu.Contains(slowanieinteligentne))
                            {
                                slowaDoTestu.Add(slowanieinteligentne);
                            }
                        }
                        while (slowaDoTestu.Count < howManyWords);
                    }

                }
                if (howManyWords == 35)
                {
                    if (x + 10 < 70)
                    {
                        var ten = _access.ReturnThirtyFive();
                        foreach (var item in ten)
                        {
                            slowaDoTestu.Add(item);
                        }
                    }
                    else
                    {
                        do
                        {
                            var slowanieinteligentne = _access.ReturnInteligentWord();
                            if (!slowaDoTestu.Contains(slowanieinteligentne))
                            {
                                slowaDoTestu.Add(slowanieinteligentne);
                            }
                        }
                        while (slowaDoTestu.Count < howManyWords);
                    }
                }
                if (howManyWords == 50)
                {
                    if (x + 10 < 110)
                    {
                        var ten = _access.ReturnFifty();
                        foreach (var item in ten)
                        {
                            slowaDoTestu.Add(item);
                        }
                    }
                    else
                    {
                        do
                        {
                            var slowanieinteligentne = _access.ReturnInteligentWord();
                            if (!slowaDoTestu.Contains(slowanieinteligentne))
                            {
                                slowaDoTestu.Add(slowanieinteligentne);
                            }
                        }
                        while (slowaDoTestu.Count < howManyWords);
                    }
                }
            }
            // The first word is shown before the stopwatch starts, so setup time is not counted.
            PrzeladujSlowo();
            _allTime.Start();
        }
        #endregion
        #region TappingTextblock

        /// <summary>
        /// Each answer has a label and a rectangle behind it; both are wired to the same handler so
        /// a tap anywhere on the choice counts.
        /// </summary>
        private void lblPOL1_Tap(object sender, GestureEventArgs e)
        {
            TappedOne();
        }

        private void rctpol_Tap(object sender, GestureEventArgs e)
        {
            TappedOne();
        }

        private void lblPOL2_Tap(object sender, GestureEventArgs e)
        {
            TappedTwo();
        }

        private void rctpol2_Tap(object sender, GestureEventArgs e)
        {
            TappedTwo();
        }

        private void lblPOL3_Tap(object sender, GestureEventArgs e)
        {
            TappedThree();
        }

        private void rctpol3_Tap(object sender, GestureEventArgs e)
        {
            TappedThree();
        }



        #endregion

        /// <summary>
        /// Recreated on every PrzeladujSlowo call; callers stop the previous instance first so only
        /// one countdown is live.
        /// </summary>
        private DispatcherTimer _wordAnswerTimer;
        /// <summary>
        /// Index of the next word to show; it is incremented after each call, including the one
        /// that ends in Wynik.
        /// </summary>
        private int licznikSlow;
        /// <summary>
        /// Shows word licznikSlow or, once all are used, the results, then restarts the answer
        /// countdown. The correct choice is the first non-empty of PolishWord, PolishWord2 and
        /// PolishWord3. Two distractors come from GetRandomOneWord; if they match, one more draw is
        /// made, with no further check.
        /// </summary>
        private void PrzeladujSlowo()
        {
            _wordAnswerTimer = new DispatcherTimer();
            _wordAnswerTimer.Interval = new TimeSpan(0, 0, 1);
            _wordAnswerTimer.Tick += new EventHandler(_wordAnswerTimer_Tick);

            if (licznikSlow < howManyWords)
            {
                var wordToGuess = slowaDoTestu[licznikSlow];
                lblENG.Text = wordToGuess.EnglishWord;
                string rightAnswer;
                if (!string.IsNullOrEmpty(wordToGuess.PolishWord))
                {
                    rightAnswer = wordToGuess.PolishWord;
                }
                else if (!string.IsNullOrEmpty(wordToGuess.PolishWord2))
                {
                    rightAnswer = wordToGuess.PolishWord2;
                }
                else
                {
                    rightAnswer = wordToGuess.PolishWord3;
                }
                var b = _access.GetRandomOneWord(wordToGuess);
                var c = _access.GetRandomOneWord(wordToGuess);
                if (b == c)
                {
                    c = _access.GetRandomOneWord(wordToGuess);
                }
                Random rand = new Random();
                // Next(1, 4) returns 1, 2 or 3 and picks the correct answer's slot: 1 puts it
                // first, 2 last and 3 in the middle.
                int los = rand.Next(1, 4);

                if (los == 1)
                {
                    lblPOL1.Text = rightAnswer;
                    lblPOL2.Text = b;
                    lblPOL3.Text = c;
                }
                else if (los == 2)
                {
                    lblPOL1.Text = b;
                    lblPOL2.Text = c;
                    lblPOL3.Text = rightAnswer;
                }
                else if (los == 3)
                {
                    lblPOL1.Text = b;
                    lblPOL2.Text = rightAnswer;
                    lblPOL3.Text = c;
                }
                BEGIN.Begin();
                // Counter is 1-based, so licznikSlow 0 of 10 shows "1/10".
                int licz = licznikSlow + 1;
                lblCounter.Text = licz + "/" + howManyWords;
            }
            else
            {
                Wynik();
            }

            // After Wynik this starts the fresh timer Wynik created, which has no Tick handler, so
            // the answer countdown does not resume on the results screen.
            _wordAnswerTimer.Start();
            // Reset after Start is safe because ticks run on this same dispatcher thread, so the
            // first tick already sees the stored value; with N seconds the timeout fires on tick
            // N+1.
            czasNaSlowo = Int32.Parse(LoadString());
            licznikSlow++;
        }

        /// <summary>
        /// Each tick shows the remaining seconds; at 0 the word counts as wrong, AddStats is not
        /// called and the next word loads. PrzeladujSlowo runs before false is added, so a timeout
        /// on the last word reaches Wynik one entry short, which Wynik pads.
        /// </summary>
        private void _wordAnswerTimer_Tick(object sender, EventArgs e)
        {
            lblTempTime.Visibility = Visibility.Visible;
            if (czasNaSlowo == 0)
            {
                BACK.Begin();
                _wordAnswerTimer.Stop();
                PrzeladujSlowo();
                lblTempTime.Visibility = Visibility.Collapsed;
                brakzaznaczenia.Begin();
                if (music)
                {
                    PlaySound("Sounds\\bad.wav");
                }
                poprawnosc.Add(false);
                return;
            }
            lblTempTime.Text = czasNaSlowo.ToString();
            czasNaSlowo--;
        }
        /// <summary>
        /// Looks up the displayed English word's meanings and compares the chosen text with the
        /// first three entries by ToString, so ReturnMeaning must return at least three items. The
        /// result is recorded in stats and poprawnosc before PrzeladujSlowo, so on the last word it
        /// is already counted when Wynik runs.
        /// </summary>
        private void TappedOne()
        {
            lock(this)
            {
                string zaznaczone = lblPOL1.Text;
                var odp = _access.ReturnMeaning(lblENG.Text);
                if (zaznaczone == odp[0].ToString() || zaznaczone == odp[1].ToString() || zaznaczone == odp[2].ToString())
                {
                    _access.AddStats(lblENG.Text, 1);
                    good.Begin();
                    poprawnosc.Add(true);
                    if (music)
                    {
                        PlaySound("Sounds\\good.wav");
                    }
                }
                else
                {
                    if (music)
                    {
                        PlaySound("Sounds\\bad.wav");
                    }
                    poprawnosc.Add(false);
                    bad.Begin();
                    _access.AddStats(lblENG.Text, 0);
                }
                BACK.Begin();
                _wordAnswerTimer.Stop();
                PrzeladujSlowo();
            }
        }
        /// <summary>
        /// Same flow as TappedOne for the second choice.
        /// </summary>
        private void TappedTwo()
        {
            lock (this)
            {
                string zaznaczone = lblPOL2.Text;
                var odp = _access.ReturnMeaning(lblENG.Text);
                if (zaznaczone == odp[0].ToString() || zaznaczone == odp[1].ToString() || zaznaczone == odp[2].ToString())
                {
                    _access.AddStats(lblENG.Text, 1);
                    good.Begin();
                    poprawnosc.Add(true);
                    if (music)
                    {
                        PlaySound("Sounds\\good.wav");
                    }
                }
                else
                {
                    if (music)
                    {
                        PlaySound("Sounds\\bad.wav");
                    }
                    poprawnosc.Add(false);
                    bad.Begin();
                    _access.AddStats(lblENG.Text, 0);
                }
                BACK.Begin();
                _wordAnswerTimer.Stop();
                PrzeladujSlowo();
            }
        }

        /// <summary>
        /// Same flow for the third choice; only the order of the sound and the recording differs,
        /// which changes nothing visible.
        /// </summary>
        private void TappedThree()
        {
            lock (this)
            {
                string zaznaczone = lblPOL3.Text;
                var odp = _access.ReturnMeaning(lblENG.Text);
                if (zaznaczone == odp[0].ToString() || zaznaczone == odp[1].ToString() || zaznaczone == odp[2].ToString())
                {
                    _access.AddStats(lblENG.Text, 1);
                    good.Begin();
                    poprawnosc.Add(true);
                    if (music)
                    {
                        PlaySound("Sounds\\good.wav");
                    }
                }
                else
                {
                    poprawnosc.Add(false);
                    bad.Begin();
                    _access.AddStats(lblENG.Text, 0);
                    if (music)
                    {
                        PlaySound("Sounds\\bad.wav");
                    }
                }
                BACK.Begin();
                _wordAnswerTimer.Stop();
                PrzeladujSlowo();
            }
        }
        /// <summary>
        /// Shows the results. It stops the answer timer and forces poprawnosc to exactly
        /// howManyWords entries: missing ones count as wrong, and extra ones are dropped. It then
        /// counts right and wrong, picks a grade animation by percentage, and shows the elapsed
        /// seconds.
        /// </summary>
        private void Wynik()
        {
            KONIECSTART.Begin();
            _wordAnswerTimer.Stop();
            _wordAnswerTimer = new DispatcherTimer();
            int blednych = 0;
            int poprawnych = 0;
            // Covers the common case of a last-word timeout, where the false arrives after this
            // method runs; the padding loops below also handle larger gaps.
            if (poprawnosc.Count == 9 && howManyWords == 10)
            {
                poprawnosc.Add(false);
            }
            else if (poprawnosc.Count == 19 && howManyWords == 20)
            {
                poprawnosc.Add(false);
            }
            else if (poprawnosc.Count == 34 && howManyWords == 35)
            {
                poprawnosc.Add(false);
            }
            else if (poprawnosc.Count == 49 && howManyWords == 50)
            {
                poprawnosc.Add(false);
            }

            if (howManyWords == 10 && poprawnosc.Count < 10)
            {
                do
                {
                    poprawnosc.Add(false);
                }
                while (poprawnosc.Count < 10);
            }
            if (howManyWords == 10 && poprawnosc.Count > 10)
            {
                do
                {
                    // List.Remove deletes the first element equal to the last value rather than
                    // the last position, but since every value is true or false the resulting
                    // counts are identical.
                    poprawnosc.Remove(poprawnosc[poprawnosc.Count - 1]);
                }
                while (poprawnosc.Count > 10);
            }

            if (howManyWords == 20 && poprawnosc.Count < 20)
            {
                do
                {
                    poprawnosc.Add(false);
                }
                while (poprawnosc.Count < 20);
            }
            if (howManyWords == 20 && poprawnosc.Count > 20)
            {
                do
                {
                    poprawnosc.Remove(poprawnosc[poprawnosc.Count - 1]);
                }
                while (poprawnosc.Count > 20);
            }

            if (howManyWords == 35 && poprawnosc.Count < 35)
            {
                do
                {
                    poprawnosc.Add(false);
                }
                while (poprawnosc.Count < 35);
            }
            if (howManyWords == 35 && poprawnosc.Count > 35)
            {
                do
                {
                    poprawnosc.Remove(poprawnosc[poprawnosc.Count - 1]);
                }
                while (poprawnosc.Count > 35);
            }

            if (howManyWords == 50 && poprawnosc.Count < 50)
            {
                do
                {
                    poprawnosc.Add(false);
                }
                while (poprawnosc.Count < 50);
            }
            if (howManyWords == 50 && poprawnosc.Count > 50)
            {
                do
                {
                    poprawnosc.Remove(poprawnosc[poprawnosc.Count - 1]);
                }
                while (poprawnosc.Count > 50);
            }

            foreach (var item in poprawnosc)
            {
                if (item == false)
                {
                    blednych++;
                }
                else
                {

                    poprawnych++;
                }
            }
            lblblednych.Text = blednych.ToString();
            lblpoprawnych.Text = poprawnych.ToString();
            // Percentage correct; for example 7 right and 3 wrong gives 70.
            double w = ((double)poprawnych / (blednych + poprawnych)) * 100;

            // Integer part taken by splitting the invariant-culture text at '.', so 66.666…
            // becomes 66 and 100 (no dot) stays 100; this value is stored for the ranking.
            var pp = w.ToString(CultureInfo.InvariantCulture).Split('.');
            how = Int32.Parse(pp[0]);
            // Bands: exactly 0, over 0 up to 25, over 25 up to 50, over 50 up to 75, over 75 below
            // 100, and exactly 100; for example 70 plays three.
            if (w == 0)
            {
                zero.Begin();
            }
            else if (w > 0 && w <= 25)
            {
                one.Begin();
            }
            else if (w > 25 && w <= 50)
            {
                two.Begin();
            }
            else if (w > 50 && w <= 75)
            {
                three.Begin();
            }
            else if (w > 75 && w < 100)
            {
                four.Begin();
            }
            else if (w == 100)
            {
                five.Begin();
            }
            _allTime.Stop();
            TimeSpan ts = _allTime.Elapsed;
            double t = ts.TotalSeconds;
            // Current-culture text cut to four characters for display, so 12.3456 shows "12.3";
            // the full value is kept in totalTime.
            string tt  = t.ToString();
            if (tt.Count() > 4)
            {
                tt = tt.Remove(4);
            }
            lblTotalTime.Text = tt + " sec.";
            // Stored as current-culture text and read back with float.Parse in YES_Click, so both
            // sides use the same culture.
            this.totalTime = ts.TotalSeconds.ToString();
        }
        private string totalTime;
        private int how;
        /// <summary>
        /// Saves a ranking row with the stored last name, word count, total seconds and integer
        /// percentage, then returns to the previous page.
        /// </summary>
        private void YES_Click(object sender, RoutedEventArgs e)
        {
            _access.AddNewRaking(LoadLast(), howManyWords, float.Parse(totalTime), how);
            if (music)
            {
                PlaySound("Sounds\\click2.wav");
            }
            NavigationService.GoBack();
        }

        /// <summary>
        /// Returns the first line of lastName/lastName, or null if the file is absent or
        /// unreadable.
        /// </summary>
        private String LoadLast()
        {
            string lasty = null;
            using (var isoStore = IsolatedStorageFile.GetUserStoreForApplication())
            {
                var path = Path.Combine("lastName", "lastName");

                if (isoStore.FileExists(path))
                {
                    try
                    {
                        using (var isoFileStream = isoStore.OpenFile(path, FileMode.Open))
                        {
                            var reader = new StreamReader(isoFileStream);
                            lasty = reader.ReadLine();
                            reader.Close();
                        }
                    }
                    catch { }
                }
            }
            return lasty;
        }

        /// <summary>
        /// Stops whichever timer can still be running: before the first word _wordAnswerTimer is
        /// null and only the countdown timer exists. It then requests navigation to
        /// TestInteligentny.xaml, and any exception from either step is swallowed.
        /// </summary>
        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            try
            {
                if (_wordAnswerTimer == null)
                {
                    timer.Stop();
                }
                else
                {
                    _wordAnswerTimer.Stop();
                }
                NavigationService.Navigate(new Uri("/TestInteligentny.xaml", UriKind.Relative));
            }

            catch (Exception)
            {
            }
        }
    }
}
