/*
 * Runs the app's start page. On construction it seeds a local database and several one-line
 * isolated-storage setting files the first time the app runs, and on each Loaded event it may
 * fetch new words from a web service. Start must finish before MainPage_Loaded, because the loaded
 * handler reads the synchro and day files that Start writes. The download path goes from
 * DownloadWords to client_ReturnEnglishWordCompleted for the word list, then to one
 * client_DownloadMeaningsByEnglishCompleted call per new word, all sharing the _access instance
 * created in DownloadWords. LoadSynchro, LoadDay and LoadMusic return the first line of a setting
 * file or null, and the button handlers use LoadMusic to decide whether to play a click sound
 * after starting navigation.
 */
using System;
using System.Collections.Generic;
using Microsoft.Phone.Controls;
using Teacher.Service;
using Teacher.Model;
using System.Data.Linq;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Windows;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using System.Windows.Media.Animation;
using Microsoft.Phone.Tasks;

namespace Teacher
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// Holds the first line of the synchro setting file as read in MainPage_Loaded. Only the
        /// exact string "1" enables the download check. Null (file missing or unreadable) and "0"
        /// (the value Start writes on first run) both skip it.
        /// </summary>
        private string synchro;
        /// <summary>
        /// Created in DownloadWords and then used by both web-service callbacks, so those callbacks
        /// depend on DownloadWords having run first. All callbacks started by one download share
        /// this single instance, and a later download replaces it with a new one.
        /// </summary>
        private DataAccess _access;
        /// <summary>
        /// Overwritten for every word queued in the word-list callback, so after the loop it holds
        /// only the last word sent. The meaning callback reads its word from e.UserState instead,
        /// which stays correct when several replies are in flight at once.
        /// </summary>
        private string s;
        /// <summary>
        /// Replaced with a new list each time a word list arrives. It collects the words sent for
        /// meaning lookup in that pass, whether or not their replies later succeed.
        /// </summary>
        private List<string> wordsToADD;
        /// <summary>
        /// Starts at zero and goes up by one for each meaning set that reaches AddPackage without
        /// throwing. It counts across all downloads made while this page instance lives and is
        /// never reset.
        /// </summary>
        private int id;
        /// <summary>
        /// Start runs before the Loaded handler is attached and before the page is shown, so the
        /// database and the setting files exist by the time MainPage_Loaded reads them. The ad
        /// control is then shown only in trial mode and collapsed otherwise.
        /// </summary>
        public MainPage()
        {
            // Must come first, because it creates adControlTop and the storyboards that the
            // constructor and the handlers use.
            InitializeComponent();
            // Does all first-run work synchronously on the UI thread, including 102 queued inserts
            // and one SubmitChanges. On a first run the page therefore appears only after the
            // seeding returns.
            Start();
            // The sync check is hooked to Loaded rather than called directly, so it runs once the
            // page is in the visual tree and its storyboards can begin. Loaded can fire again when
            // the page re-enters the tree, and the day file then keeps a second download on the
            // same date from happening.
            this.Loaded += new RoutedEventHandler(MainPage_Loaded);
            // Within this page the ad visibility is set only here, so it reflects the licence
            // state at construction time.
            if (ApplicationLicense.IsInTrialMode)
            {
                adControlTop.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                adControlTop.Visibility = System.Windows.Visibility.Collapsed;
            }
              }
        /// <summary>
        /// Decides on each load whether to sync. Nothing happens unless the synchro file reads "1".
        /// With a trial licence the zachetaDoKupienia storyboard begins instead of a download. With
        /// a full licence the word list is downloaded at most once per calendar date, compared
        /// against the date stored in the day file.
        /// </summary>
        void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            // The file is read again on every Loaded event, so a changed value in the synchro file
            // takes effect the next time the page loads, with no restart.
            synchro = LoadSynchro();
            // An exact string match, so "1" with extra spaces would not count. ReadLine already
            // strips the line break that WriteLine added when the file was written.
            if (synchro == "1")
            {
                if (ApplicationLicense.IsInTrialMode == true)
                {
                    // Begun on every synced trial load. No date is checked or written on this
                    // path, so the storyboard repeats on each load for as long as synchro stays
                    // "1" and the app is in trial mode.
                    zachetaDoKupienia.Begin();
                }
                else
                {
                    // Only the date parts are compared, so the time of day is ignored. A download
                    // done at any hour blocks another one until the local date changes.
                    DateTime time1 = DateTime.Now;
                    // LoadDay returns text written by ToShortDateString in the current culture,
                    // and DateTime.Parse reads it back in the current culture. The round trip
                    // therefore relies on the same culture at write and read time. On first run
                    // Start stores a date two years ahead, so a full-licence synced load after
                    // first-run setup does not match today and downloads.
                    DateTime time2 =DateTime.Parse( LoadDay());
                    // Within this page only the word-list callback writes today's date into the
                    // day file. Equal dates therefore mean that callback already completed today,
                    // and the empty branch skips the network entirely.
                    if (time1.Date == time2.Date)
                    {

                    }
                    else
                    {
                        // Any other stored date, earlier or later than today, starts a download,
                        // including the two-years-ahead value written on first run.
                        DownloadWords();
                    }
                }
               
            }
        }
        /// <summary>
        /// Starts the sync by creating the shared DataAccess and requesting the word list
        /// asynchronously. The method returns at once, and the rest of the work happens in
        /// client_ReturnEnglishWordCompleted when the reply arrives.
        /// </summary>
        private void DownloadWords()
        {
            // Assigned before the request starts so that it is ready when the completion callbacks
            // use it.
            _access = new DataAccess();
            // This catch only sees errors raised while building the client or starting the call. A
            // failure of the request itself arrives later in the callback, where reading e.Result
            // throws.
            try
            {
                EnglishClient client = new EnglishClient();
                // The handler is attached before the call starts, so a reply cannot complete
                // without a listener. Completion events come back on the thread that started the
                // call, here the UI thread, so the callbacks can begin storyboards directly.
                client.ReturnEnglishWordCompleted += new EventHandler<ReturnEnglishWordCompletedEventArgs>(client_ReturnEnglishWordCompleted);
                // No user state is passed with this request, so the completion handler works only
                // from e.Result, a collection of English words.
                client.ReturnEnglishWordAsync("admin", "SERVICE_PASSWORD");
            }
            catch (Exception)
            {
                // warrningConnection is the storyboard begun for every download failure in this
                // page: here and in both callbacks.
                warrningConnection.Begin();
            }
        }
        /// <summary>
        /// Handles the word list. For each word it asks the local store whether the word is already
        /// known, and for each word that is not, it starts a separate meaning request. After
        /// queueing them it begins synchroUdana and records today's date in the day file, which
        /// stops further downloads until the date changes.
        /// </summary>
        private void client_ReturnEnglishWordCompleted(object sender, ReturnEnglishWordCompletedEventArgs e)
        {
            // If e.Result throws because the request failed, control jumps to the outer catch
            // before the day file is written. The old date stays, so the next full-licence Loaded
            // event tries the download again.
            try
            {
                // Rebuilt for each reply, so words from an earlier download are not carried over
                // into this pass.
                wordsToADD = new List<string>();
                // Turns the reply into an array before the loop. A reply with zero words skips the
                // loop, yet still begins synchroUdana and stamps today's date.
                string[] words = e.Result.ToArray<string>();
                // Words are checked one at a time in reply order. Requests start inside the loop,
                // so with n missing words, n meaning calls can be in flight at once.
                foreach (string word in words)
                {
                    // 0 for a word that ReturnMeaning handles without throwing, 1 for one where it
                    // throws. Only 1 leads to a download.
                    int czyIstnieje = 0;
                    try
                    {
                         // The returned value is discarded. Only whether ReturnMeaning throws is
                         // used, and a throw is taken to mean the word is not stored yet.
                         _access.ReturnMeaning(word);
                    }
                    catch (Exception)
                    {
                        czyIstnieje = 1;
                    }
                    // Example: for a reply of three words where ReturnMeaning throws only for the
                    // second, just that word is added to wordsToADD and just one meaning request
                    // is sent.
                    if (czyIstnieje == 1)
                    {
                        // The word is recorded before its request starts, so the list holds words
                        // asked for, including ones whose meaning reply later fails.
                        wordsToADD.Add(word);
                        s = word;
                        // Each word gets its own client. The meaning callback closes that client
                        // through its sender argument once the reply arrives.
                        EnglishClient client1 = new EnglishClient();
                        client1.DownloadMeaningsByEnglishCompleted += new EventHandler<DownloadMeaningsByEnglishCompletedEventArgs>(client_DownloadMeaningsByEnglishCompleted);
                        // The word is sent both as the request argument and as the userState. The
                        // callback can then tell which word a reply belongs to even when replies
                        // arrive out of order.
                        client1.DownloadMeaningsByEnglishAsync(word, "admin", "SERVICE_PASSWORD", word);
                    }
                }
                // Begins as soon as all requests are queued, not when they finish. Meaning replies
                // and their database writes can still arrive after this point.
                synchroUdana.Begin();
                // The date is stored only after the loop. An exception while reading the reply or
                // queueing words reaches the outer catch instead and leaves the previous date in
                // place.
                using (IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    try
                    {
                        // The folder is created on demand, because CreateFile does not create a
                        // missing parent directory.
                        if (!iso.DirectoryExists("day"))
                        {
                            iso.CreateDirectory("day");
                        }
                        string filename1 = System.IO.Path.Combine("day", "day");
                        // CreateFile replaces any existing day file, so the file holds a single
                        // line: the newest date.
                        IsolatedStorageFileStream fileStream1 = iso.CreateFile(filename1);
                        StreamWriter tw1 = new StreamWriter(fileStream1);
                        // ToShortDateString drops the time, giving the date-only text that LoadDay
                        // and DateTime.Parse read back in MainPage_Loaded.
                        tw1.WriteLine(DateTime.Now.ToShortDateString());       
                        // Closing the writer flushes the buffered line and closes the underlying
                        // stream, so the date is in storage before the store is disposed.
                        tw1.Close();
                        
                    }
                    finally
                    { }
                }

            }
            catch (Exception)
            {
                // Reached when the word-list request failed, when request setup threw inside the
                // loop, or when writing the day file threw. In the last case synchroUdana may
                // already have begun before warrningConnection.
                warrningConnection.Begin();
            }
        }
        /// <summary>
        /// Handles one word's meanings. It closes the client that made the request, then stores the
        /// word with the first three returned strings through the shared _access.
        /// </summary>
        private void client_DownloadMeaningsByEnglishCompleted(object sender, DownloadMeaningsByEnglishCompletedEventArgs e)
        {
            ((EnglishClient)sender).CloseAsync();
            // Reading e.Result throws when the request failed, and indexing throws when fewer than
            // three strings come back. Both cases end in warrningConnection, and nothing is stored
            // for that word.
            try
            {
                // Turns the reply into a list. Only indexes 0, 1 and 2 are read, so any extra
                // strings are ignored.
                List<string> results = e.Result.ToList<string>();
                // The word comes from e.UserState, set when the request started, not from the
                // shared field s. Example: with results "a", "b", "c" for word w, AddPackage
                // receives w, a, b, c in that order, followed by the constant 1.
                _access.AddPackage((string)e.UserState, results[0], results[1], results[2],1);
                // Moves only after AddPackage returns, so it counts stored words, not replies.
                id++;
            }
            catch (Exception)
            {
                // With several failing replies, the storyboard is begun once per failed reply.
                warrningConnection.Begin();
            }
        }
        /// <summary>
        /// Returns the first line of the synchro file, or null when the file is missing or cannot
        /// be read. Read errors are swallowed rather than passed on to MainPage_Loaded.
        /// </summary>
        private string LoadSynchro()
        {
             string synchro=null;
             using (IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication())
             {
                 // The file is named synchro inside a folder of the same name, which is where
                 // Start writes it.
                 string filename = System.IO.Path.Combine("synchro", "synchro");
                 // The existence check lets a missing file return null without going through an
                 // exception.
                 if (iso.FileExists(filename))
                 {
                     try
                     {
                         // FileMode.Open fails if the file cannot be opened after the existence
                         // check, and the empty catch turns that into a null result.
                         using (IsolatedStorageFileStream filestream = iso.OpenFile(filename, FileMode.Open, FileAccess.ReadWrite))
                         {
                             StreamReader reader = new StreamReader(filestream);
                             // Only the first line is read. For an empty file ReadLine returns
                             // null, so callers see the same value as for a missing file.
                             synchro = reader.ReadLine();
                             reader.Close();
                         }
                     }
                     catch { }
                 }
             }
             return synchro;
        }
        /// <summary>
        /// Returns the first line of the day file, which holds the short date written by Start or
        /// by the word-list callback, or null when the file is missing or unreadable. Read errors
        /// are swallowed the same way as in LoadSynchro.
        /// </summary>
        private string LoadDay()
        {
            string day = null;
            using (IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication())
            {
                string filename = System.IO.Path.Combine("day", "day");
                if (iso.FileExists(filename))
                {
                    try
                    {
                        using (IsolatedStorageFileStream filestream = iso.OpenFile(filename, FileMode.Open, FileAccess.ReadWrite))
                        {
                            StreamReader reader = new StreamReader(filestream);
                            day = reader.ReadLine();
                            reader.Close();
                        }
                    }
                    catch { }
                }
            }
            return day;
        }
        /// <summary>
        /// Returns the first line of the music file, or null. The click handlers play a sound only
        /// when this is exactly "1", the value Start writes on first run, so sound is on by
        /// default.
        /// </summary>
        private string LoadMusic()
        {
            string music = null;
            using (IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication())
            {
                string filename = System.IO.Path.Combine("music", "music");
                if (iso.FileExists(filename))
                {
                    try
                    {
                        using (IsolatedStorageFileStream filestream = iso.OpenFile(filename, FileMode.Open, FileAccess.ReadWrite))
                        {
                            StreamReader reader = new StreamReader(filestream);
                            // The file is read again on every button click, so a changed music
                            // value applies from the next click, with no restart.
                            music = reader.ReadLine();
                            reader.Close();
                        }
                    }
                    catch { }
                }
            }
            return music;
        }
        /// <summary>
        /// Plays a WAV from the app package through XNA's SoundEffect. A null or empty path does
        /// nothing, and any failure to open, decode or play the sound is swallowed, so a click
        /// handler never fails because of sound.
        /// </summary>
        private void PlaySound(string path)
        {
            try
            {
                // The empty-path check returns early without touching the package at all.
                if (!string.IsNullOrEmpty(path))
                {
                    // TitleContainer.OpenStream resolves the path relative to the installed app
                    // package, which is why callers pass a relative path such as
                    // Sounds\click2.wav.
                    using (var stream = TitleContainer.OpenStream(path))
                    {
                        if (stream != null)
                        {
                            // SoundEffect.FromStream expects PCM WAV data. Other formats throw
                            // here and end in the empty catch.
                            var effect = SoundEffect.FromStream(stream);
                            // XNA audio used from a Silverlight page needs
                            // FrameworkDispatcher.Update before playback; without it, Play throws,
                            // and the sound would be lost silently in the catch.
                            FrameworkDispatcher.Update();
                            // Starts playback and returns without waiting for the sound to finish.
                            effect.Play();
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// First-run setup. When the local database file does not exist, it creates the schema,
        /// queues two AppSettings rows and 100 starter Package rows, submits them in one
        /// SubmitChanges call, then writes five setting files. When the database already exists,
        /// the method does nothing, so stored words and settings survive later launches.
        /// </summary>
        public void Start()
        {
            // The context is disposed at the end of the using block. All inserts go through this
            // single context and stay pending until SubmitChanges.
            using (var dbContext = new DataBaseContext("isostore:/Data.sdf"))
            {
                // This check gates all of the seeding, including the setting files. Those files
                // are not recreated if they are deleted while the database remains.
                if (!dbContext.DatabaseExists())
                {
                    dbContext.CreateDatabase();
                    // Both settings start at Value 0. The synchro setting here is a database row,
                    // separate from the synchro file that MainPage_Loaded reads.
                    AppSettings setting = new AppSettings { Key = "synchro", Value = 0 };
                    AppSettings setting1 = new AppSettings { Key = "state", Value = 0 };
                    // InsertOnSubmit only queues the row. The state setting is queued before the
                    // synchro setting.
                    dbContext.AppSettings.InsertOnSubmit(setting1);
                    dbContext.AppSettings.InsertOnSubmit(setting);
                    
                    // Every starter Package follows the same pattern: EnglishWord, up to three
                    // definitions in PolishWord, PolishWord2 and PolishWord3, Corectness 1, and
                    // both answer counters at 0, so each seeded word starts with no recorded
                    // answers. The set is this unnumbered package plus package2 through
                    // package100.
                    Package package = new Package() {
                            EnglishWord  = "proponent", 
                            PolishWord = "a person who argues in favour of something ",
                            PolishWord2 = " 'law' a person who seeks probate of a will ", 
                            PolishWord3 = "", 
                            Corectness = 1,
                            AnsweredBad = 0, 
                            AnsweredGood = 0,
                        };
                        // Unused definition slots are filled with an empty string rather than
                        // null, as in package's PolishWord3. This entry uses all three slots.
                        Package package2 = new Package()
                        {
                            EnglishWord = "beguile",
                            PolishWord = "to charm; fascinate ",
                            PolishWord2 = "to delude; influence by slyness ",
                            PolishWord3 = "to pass pleasantly; while away ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package3 = new Package()
                        {
                            EnglishWord = "maintain",
                            PolishWord = "to continue or retain; keep in existence ",
                            PolishWord2 = "to keep in proper or good condition",
                            PolishWord3 = "to support a style of living",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package4 = new Package()
                        {
                            EnglishWord = "struggle",
                            PolishWord = "to exert strength, energy, and force",
                            PolishWord2 = "to contend, battle, or fight ",
                            PolishWord3 = "to go or progress with difficulty ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package5 = new Package()
                        {
                            EnglishWord = "buried",
                            PolishWord = "to place (a corpse) in a grave, usually with funeral rites; inter ",
                            PolishWord2 = "to lose through death ",
                            PolishWord3 = "to cover from sight; hide ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package6 = new Package()
                        {
                            EnglishWord = "detain",
                            PolishWord = "to delay; hold back; stop ",
                            PolishWord2 = "to confine or hold in custody; restrain ",
                            PolishWord3 = "'archaic' to retain or withhold ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package7 = new Package()
                        {
                            EnglishWord = "outrage",
                            PolishWord = "'n' a wantonly vicious or cruel act ",
                            PolishWord2 = "'n'a gross violation of decency, morality, honour, etc ",
                            PolishWord3 = "'v'to cause profound indignation, anger, or resentment ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        // Only PolishWord is filled here; the other two slots are empty strings.
                        Package package8 = new Package()
                        {
                            EnglishWord = "outsmart",
                            PolishWord = "'informal' to get the better of; outwit ",
                            PolishWord2 = "",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package9 = new Package()
                        {
                            EnglishWord = "outstrip",
                            PolishWord = "to surpass in a sphere of activity, competition, etc ",
                            PolishWord2 = "to be or grow greater than ",
                            PolishWord3 = "to go faster than and leave behind ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package10 = new Package()
                        {
                            EnglishWord = "drab",
                            PolishWord = "dull; dingy; shabby ",
                            PolishWord2 = "of the colour drab ",
                            PolishWord3 = "a light olive-brown colour ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package11 = new Package()
                        {
                            EnglishWord = "dingy",
                            PolishWord = "lacking light or brightness; drab ",
                            PolishWord2 = "dirty; discoloured ",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package12 = new Package()
                        {
                            EnglishWord = "scrutiny",
                            PolishWord = "close or minute examination ",
                            PolishWord2 = "a searching look ",
                            PolishWord3 = "a similar examination of candidates for holy orders ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package13 = new Package()
                        {
                            EnglishWord = "infant",
                            PolishWord = "a child at the earliest stage of its life; baby ",
                            PolishWord2 = "a person who is beginning or inexperienced in an activity ",
                            PolishWord3 = "in an early stage of development; nascent  ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package14 = new Package()
                        {
                            EnglishWord = "relief",
                            PolishWord = "a feeling of cheerfulness or optimism ",
                            PolishWord2 = "deliverance from or alleviation of anxiety, pain, distress, etc ",
                            PolishWord3 = "something that affords a diversion from monotony ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package15 = new Package()
                        {
                            EnglishWord = "acknowledge",
                            PolishWord = "to recognize or admit the existence, truth, or reality ",
                            PolishWord2 = "to indicate recognition or awareness of, as by a greeting",
                            PolishWord3 = "to make the receipt of known to the sender",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package16 = new Package()
                        {
                            EnglishWord = "stir",
                            PolishWord = "to move an implement such as a spoon around in (a liquid)",
                            PolishWord2 = "to change or cause to change position",
                            PolishWord3 = "to excite or stimulate, esp emotionally ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package17 = new Package()
                        {
                            EnglishWord = "mortgage",
                            PolishWord = "the deed effecting such an agreement ",
                            PolishWord2 = "the loan obtained under such an agreement  ",
                            PolishWord3 = "to pledge (a house or other property) as security for the repayment of a loan ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package18 = new Package()
                        {
                            EnglishWord = "lender",
                            PolishWord = "to provide loans, esp as a profession ",
                            PolishWord2 = "to impart or contribute ",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package19 = new Package()
                        {
                            EnglishWord = "beneficiary",
                            PolishWord = "a person who gains or benefits in some way from something ",
                            PolishWord2 = "the holder of an ecclesiastical or other benefice ",
                            PolishWord3 = "of or relating to a benefice or the holder of a benefice ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package20 = new Package()
                        {
                            EnglishWord = "fate",
                            PolishWord = "the ultimate agency that predetermines the course of events ",
                            PolishWord2 = "the inevitable fortune that befalls a person or thing; destiny ",
                            PolishWord3 = "the end or final result ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        // Another entry with a single definition; PolishWord2 and PolishWord3 are
                        // empty strings.
                        Package package21 = new Package()
                        {
                            EnglishWord = "householder",
                            PolishWord = "a person who owns or rents a house ",
                            PolishWord2 = "",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package22 = new Package()
                        {
                            EnglishWord = "unsolicitied",
                            PolishWord = "not requested or invited  ",
                            PolishWord2 = "",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package23 = new Package()
                        {
                            EnglishWord = "throat",
                            PolishWord = "something resembling a throat, esp in shape or function",
                            PolishWord2 = "'botany' the gaping part of a tubular corolla or perianth",
                            PolishWord3 = "'informal' a sore throat ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package24 = new Package()
                        {
                            EnglishWord = "cheerful",
                            PolishWord = "having a happy disposition",
                            PolishWord2 = "pleasantly bright, gladdening",
                            PolishWord3 = "hearty, ungrudging",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package25 = new Package()
                        {
                            EnglishWord = "entablement",
                            PolishWord = "the platform of a pedestal",
                            PolishWord2 = "",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package26 = new Package()
                        {
                            EnglishWord = "support",
                            PolishWord = "to carry the weight of ",
                            PolishWord2 = "to bear or withstand ",
                            PolishWord3 = "to tend to establish (a theory, statement, etc) by providing new facts",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package27 = new Package()
                        {
                            EnglishWord = "tend",
                            PolishWord = "to have a general disposition (to do something); be inclined  ",
                            PolishWord2 = "to have or be an influence (towards a specific result)",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package28 = new Package()
                        {
                            EnglishWord = "outrageous",
                            PolishWord = "being or having the nature of an outrage ",
                            PolishWord2 = "grossly offensive to decency, authority",
                            PolishWord3 = "extravagant or immoderate ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package29 = new Package()
                        {
                            EnglishWord = "gross",
                            PolishWord = "repellently or excessively fat or bulky ",
                            PolishWord2 = "with no deductions for expenses",
                            PolishWord3 = "obviously or exceptionally culpable or wrong",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package30 = new Package()
                        {
                            EnglishWord = "obviously",
                            PolishWord = "in a way that is easy to see or understand; evidently ",
                            PolishWord2 = "without subtlety ",
                            PolishWord3 = "it is obvious that; clearly  ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package31 = new Package()
                        {
                            EnglishWord = "certainly",
                            PolishWord = "with certainty; without doubt",
                            PolishWord2 = "by all means; definitely: used in answer to questions ",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package32 = new Package()
                        {
                            EnglishWord = "decidedly",
                            PolishWord = "unmistakable  ",
                            PolishWord2 = "determined; resolute  ",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package33 = new Package()
                        {
                            EnglishWord = "hesitate",
                            PolishWord = "to hold back or be slow in acting; be uncertain ",
                            PolishWord2 = "to be unwilling or reluctant (to do something)",
                            PolishWord3 = "to stammer or pause in speaking ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package34 = new Package()
                        {
                            EnglishWord = "stammer",
                            PolishWord = "to speak or say (something) in a hesitant way, esp as a result of a speech disorder or through fear, stress, etc ",
                            PolishWord2 = "a speech disorder characterized by involuntary repetitions and hesitations ",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package35 = new Package()
                        {
                            EnglishWord = "temper",
                            PolishWord = "a frame of mind; mood our humour",
                            PolishWord2 = "a sudden outburst of anger",
                            PolishWord3 = "a tendency to exhibit uncontrolled anger",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package36 = new Package()
                        {
                            EnglishWord = "outburst",
                            PolishWord = "a sudden and violent expression of emotion",
                            PolishWord2 = "an explosion or eruption",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package37 = new Package()
                        {
                            EnglishWord = "minor",
                            PolishWord = "a lesser or secondary in amount, extent",
                            PolishWord2 = "of or relating to the minority",
                            PolishWord3 = "below the age of legal majority",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package38 = new Package()
                        {
                            EnglishWord = "measure",
                            PolishWord = "the extent, quantity, amount or degree of something",
                            PolishWord2 = "a device for measuring distance",
                            PolishWord3 = "a system of measurement",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package39 = new Package()
                        {
                            EnglishWord = "robust",
                            PolishWord = "strong in constitution; hardy",
                            PolishWord2 = "sturdily built",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package40 = new Package()
                        {
                            EnglishWord = "shelter",
                            PolishWord = "something that provides cover or protection, as from weather or danger ",
                            PolishWord2 = "the protection afforded by such a cover; refuge ",
                            PolishWord3 = "to provide with or protect by a shelter ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package41 = new Package()
                        {
                            EnglishWord = "refuge",
                            PolishWord = "any place, person, action, or thing that offers or appears to offer protection",
                            PolishWord2 = "another name for traffic island ",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package42 = new Package()
                        {
                            EnglishWord = "citizen",
                            PolishWord = "a native registered or naturalized member of a state",
                            PolishWord2 = "an inhabitant of a city or town ",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package43 = new Package()
                        {
                            EnglishWord = "impression",
                            PolishWord = "an effect produced in the mind by a stimulus",
                            PolishWord2 = "an imprint or mark produced by pressing",
                            PolishWord3 = "the act of impressing or the state of being impressed",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package44 = new Package()
                        {
                            EnglishWord = "miserable",
                            PolishWord = "unhappy or depressed; wretched ",
                            PolishWord2 = "causing misery, discomfort",
                            PolishWord3 = "contemptible  ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package45 = new Package()
                        {
                            EnglishWord = "marvelous",
                            PolishWord = "causing great wonder, surprise, etc; extraordinary ",
                            PolishWord2 = "improbable or incredible ",
                            PolishWord3 = "excellent; splendid ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package46 = new Package()
                        {
                            EnglishWord = "splendid",
                            PolishWord = "brilliant or fine, esp in appearance ",
                            PolishWord2 = "characterized by magnificence; imposing ",
                            PolishWord3 = "glorious or illustrious  ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package47 = new Package()
                        {
                            EnglishWord = "satisfaction",
                            PolishWord = "the act of satisfying or state of being satisfied ",
                            PolishWord2 = "the fulfilment of a desire ",
                            PolishWord3 = "a source of fulfilment ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package48 = new Package()
                        {
                            EnglishWord = "fulfil",
                            PolishWord = "to bring about the completion or achievement of (a desire, promise, etc) ",
                            PolishWord2 = "to carry out or execute (a request, etc)",
                            PolishWord3 = "to conform with or satisfy ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package49 = new Package()
                        {
                            EnglishWord = "finisher",
                            PolishWord = "a craftsman who carries out the final tasks in a manufacturing process ",
                            PolishWord2 = "'boxing' a knockout blow ",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package50 = new Package()
                        {
                            EnglishWord = "exaggerate",
                            PolishWord = "to regard or represent as larger or greater, more important or more successful",
                            PolishWord2 = "to make greater, more noticeable, etc, than usual  ",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package51 = new Package()
                        {
                            EnglishWord = "regard",
                            PolishWord = "to look closely or attentively ",
                            PolishWord2 = "to hold (a person or thing) in respect, admiration, or affection  ",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package52 = new Package()
                        {
                            EnglishWord = "relate",
                            PolishWord = "to tell or narrate (a story, information, etc) ",
                            PolishWord2 = "to establish association (between two or more things)",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package53 = new Package()
                        {
                            EnglishWord = "narrate",
                            PolishWord = "to tell (story); relate",
                            PolishWord2 = "to speak in accompaniment of(a film,television programme)",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package54 = new Package()
                        {
                            EnglishWord = "accomplish",
                            PolishWord = "to manage to do; achieve",
                            PolishWord2 = "to conclude successfully; complete ",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package55 = new Package()
                        {
                            EnglishWord = "achieve",
                            PolishWord = "to bring to a successful conclusion; accomplish; attain ",
                            PolishWord2 = "to gain as by hard work or effort  ",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package56 = new Package()
                        {
                            EnglishWord = "collapse",
                            PolishWord = "to fall down or cave in suddenly",
                            PolishWord2 = "to fail completely",
                            PolishWord3 = "to break down or fall down from lack of strength ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package57 = new Package()
                        {
                            EnglishWord = "compactly",
                            PolishWord = "closely packed together; dense ",
                            PolishWord2 = "neatly fitted into a restricted space ",
                            PolishWord3 = "concise; brief ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package58 = new Package()
                        {
                            EnglishWord = "neatly",
                            PolishWord = "clean, tidy, and orderly ",
                            PolishWord2 = "liking or insisting on order and cleanliness; fastidious ",
                            PolishWord3 = "smoothly or competently done; efficient",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package59 = new Package()
                        {
                            EnglishWord = "slick",
                            PolishWord = "flattering and glib",
                            PolishWord2 = "adroitly devised or executed",
                            PolishWord3 = "a slippery area, esp a patch of oil floating on water ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package60 = new Package()
                        {
                            EnglishWord = "mainly",
                            PolishWord = "for the most part; to the greatest extent; principally",
                            PolishWord2 = "(obsolete) strongly; very much",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package61 = new Package()
                        {
                            EnglishWord = "spread",
                            PolishWord = "to apply or be applied in a coating",
                            PolishWord2 = "to distribute or be distributed over an area or region ",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package62 = new Package()
                        {
                            EnglishWord = "trend",
                            PolishWord = "general tendency or direction",
                            PolishWord2 = "fashion; mode",
                            PolishWord3 = "to take a certain trend",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package63 = new Package()
                        {
                            EnglishWord = "instant",
                            PolishWord = "a very brief time; moment",
                            PolishWord2 = "a particular moment or point in time",
                            PolishWord3 = "immediate; instantaneous ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package64 = new Package()
                        {
                            EnglishWord = "resistance",
                            PolishWord = "the act or an instance of resisting",
                            PolishWord2 = "the capacity to withstand something, esp the body's natural capacity to withstand disease ",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package65 = new Package()
                        {
                            EnglishWord = "incredible",
                            PolishWord = "beyond belief or understanding; unbelievable",
                            PolishWord2 = "informal marvellous; amazing ",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        // PolishWord2 is a single space rather than an empty string, so that slot
                        // is not equal to "" in a string comparison.
                        Package package66 = new Package()
                        {
                            EnglishWord = "unbelievable",
                            PolishWord = "unable to be believed; incredible or astonishing",
                            PolishWord2 = " ",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        // PolishWord2 is again a single space, as in package66.
                        Package package67 = new Package()
                        {
                            EnglishWord = "astonish",
                            PolishWord = "to fill with amazement; surprise greatly ",
                            PolishWord2 = " ",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package68 = new Package()
                        {
                            EnglishWord = "trade",
                            PolishWord = "the act or an instance of buying and selling goods and services either on the domestic ",
                            PolishWord2 = "a personal occupation, esp a craft requiring skill ",
                            PolishWord3 = "the people and practices of an industry, craft, or business ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package69 = new Package()
                        {
                            EnglishWord = "exchange",
                            PolishWord = "to give up, part with, or transfer (one thing) for an equivalent",
                            PolishWord2 = "to give and receive (information, ideas, etc)",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package70 = new Package()
                        {
                            EnglishWord = "process",
                            PolishWord = "a series of actions that produce a change or development",
                            PolishWord2 = "a method of doing or producing something",
                            PolishWord3 = "a forward movement",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package71 = new Package()
                        {
                            EnglishWord = "command",
                            PolishWord = "to order, require, or compel",
                            PolishWord2 = "to have or be in control or authority over",
                            PolishWord3 = "to have knowledge or use of",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package72 = new Package()
                        {
                            EnglishWord = "dominate",
                            PolishWord = "to control, rule, or govern",
                            PolishWord2 = "to tower above (surroundings, etc); overlook",
                            PolishWord3 = "to predominate in",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package73 = new Package()
                        {
                            EnglishWord = "tinder",
                            PolishWord = "dry wood or other easily combustible material used for lighting a fire",
                            PolishWord2 = "anything inflammatory or dangerous",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package74 = new Package()
                        {
                            EnglishWord = "gorget",
                            PolishWord = "a collar-like piece of armour worn to protect the throat",
                            PolishWord2 = "part of a wimple worn by women to cover the throat and chest, esp in the 14th century",
                            PolishWord3 = "'informal' to believe gullibly",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package75 = new Package()
                        {
                            EnglishWord = "regardless",
                            PolishWord = "taking no regard or heed; heedless",
                            PolishWord2 = "in spite of everything; disregarding drawbacks",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package76 = new Package()
                        {
                            EnglishWord = "swallow",
                            PolishWord = "to pass (food, drink, etc) through the mouth to the stomach by means of the muscular action of the oesophagus",
                            PolishWord2 = "to engulf or destroy as if by ingestion",
                            PolishWord3 = "to have knowledge or use of",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package77 = new Package()
                        {
                            EnglishWord = "endure",
                            PolishWord = "to undergo (hardship, strain, privation, etc) without yielding; bear ",
                            PolishWord2 = "to permit or tolerate ",
                            PolishWord3 = "to last or continue to exist ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package78 = new Package()
                        {
                            EnglishWord = "strain",
                            PolishWord = "to draw or be drawn taut; stretch tight ",
                            PolishWord2 = "to injure or damage or be injured or damaged by overexertion  ",
                            PolishWord3 = "to exert, tax, or use (resources) to the utmost extent ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package79 = new Package()
                        {
                            EnglishWord = "deform",
                            PolishWord = "to make or become misshapen or distorted",
                            PolishWord2 = "to subject or be subjected to a stress that causes a change of dimensions",
                            PolishWord3 = "to mar the beauty of; disfigure",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        // PolishWord2 holds a non-ASCII arrow character, so the stored text needs
                        // Unicode handling wherever it is saved or shown.
                        Package package80 = new Package()
                        {
                            EnglishWord = "survival",
                            PolishWord = "the act or fact of surviving or condition of having survived ",
                            PolishWord2 = "((as modifier)  ⇒ survival kit ",
                            PolishWord3 = "a person or thing that survives, such as a custom ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package81 = new Package()
                        {
                            EnglishWord = "request",
                            PolishWord = "'v' to express a desire for, esp politely; ask for or demand  ",
                            PolishWord2 = "'n' the act or an instance of requesting, esp in the form of a written statement",
                            PolishWord3 = "((as modifier)  ⇒ a request programme ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package82 = new Package()
                        {
                            EnglishWord = "avail",
                            PolishWord = "to be of use, advantage, profit, or assistance (to) ",
                            PolishWord2 = "use or advantage (esp in the phrases of no avail, to little avail) ",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package83 = new Package()
                        {
                            EnglishWord = "commit",
                            PolishWord = "to hand over, as for safekeeping; charge; entrust",
                            PolishWord2 = "to confine officially or take into custody",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package84 = new Package()
                        {
                            EnglishWord = "perform",
                            PolishWord = "to carry out or do (an action)",
                            PolishWord2 = "to fulfil or comply with",
                            PolishWord3 = "to present or enact (a play, concert, etc) before or otherwise entertain an audience  ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package85 = new Package()
                        {
                            EnglishWord = "gather",
                            PolishWord = "to assemble or cause to assemble ",
                            PolishWord2 = "to collect or be collected gradually; muster",
                            PolishWord3 = "to learn from information given; conclude or assume",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package86 = new Package()
                        {
                            EnglishWord = "harvest",
                            PolishWord = "the gathering of a ripened crop ",
                            PolishWord2 = "the crop itself or the yield from it in a single growing season",
                            PolishWord3 = "the season for gathering crops ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package87 = new Package()
                        {
                            EnglishWord = "reap",
                            PolishWord = "to cut or harvest (a crop), esp corn, from (a field or tract of land)",
                            PolishWord2 = "to gain or get (something) as a reward for or result of some action or enterprise ",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package88 = new Package()
                        {
                            EnglishWord = "universe",
                            PolishWord = "'astronomy' the aggregate of all existing matter, energy, and space ",
                            PolishWord2 = "human beings collectively ",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package89 = new Package()
                        {
                            EnglishWord = "smell",
                            PolishWord = "to perceive the scent or odour",
                            PolishWord2 = "to have a specified smell; appear to the sense of smell to be",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package90 = new Package()
                        {
                            EnglishWord = "fellow",
                            PolishWord = "a man or boy ",
                            PolishWord2 = "an informal word for boyfriend ",
                            PolishWord3 = "person considered to be of little importance or worth ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        // EnglishWord can contain a space, as here and in the next three entries,
                        // so the stored words are not limited to single tokens.
                        Package package91 = new Package()
                        {
                            EnglishWord = "well off",
                            PolishWord = "in a comfortable or favourable position or state",
                            PolishWord2 = "financially well provided for; moderately rich",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package92 = new Package()
                        {
                            EnglishWord = "cut off",
                            PolishWord = "to remove by cutting",
                            PolishWord2 = "to intercept or interrupt something, esp a telephone conversation",
                            PolishWord3 = "to bring to an end ",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package93 = new Package()
                        {
                            EnglishWord = "come over",
                            PolishWord = "(of a person or his words) to communicate the intended meaning or impression",
                            PolishWord2 = "to change allegiances",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        // Only the first definition is filled; the other two slots are empty
                        // strings.
                        Package package94 = new Package()
                        {
                            EnglishWord = "undergo",
                            PolishWord = "to experience, endure, or sustain",
                            PolishWord2 = "",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package95 = new Package()
                        {
                            EnglishWord = "look after",
                            PolishWord = "to take care of; be responsible for",
                            PolishWord2 = "to follow with the eyes",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package96 = new Package()
                        {
                            EnglishWord = "thoughtful",
                            PolishWord = "considerate in the treatment of other people",
                            PolishWord2 = "showing careful thought",
                            PolishWord3 = "pensive; reflective",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        // A one-definition entry whose text begins with a parenthesised note,
                        // stored verbatim like every other definition.
                        Package package97 = new Package()
                        {
                            EnglishWord = "although",
                            PolishWord = "(subordinating) despite the fact that",
                            PolishWord2 = "",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package98 = new Package()
                        {
                            EnglishWord = "timid",
                            PolishWord = "easily frightened or upset, esp by human contact; shy",
                            PolishWord2 = "indicating shyness or fear ",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        Package package99 = new Package()
                        {
                            EnglishWord = "bowman",
                            PolishWord = "an archer",
                            PolishWord2 = "",
                            PolishWord3 = "",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        // The last and highest-numbered starter entry, making 100 Package objects
                        // in all.
                        Package package100 = new Package()
                        {
                            EnglishWord = "flunk",
                            PolishWord = "to be dismissed from a school or college through failure in examinations",
                            PolishWord2 = "a low grade below the pass standard",
                            PolishWord3 = "to fail or cause to fail to reach the required standard in sth",
                            Corectness = 1,
                            AnsweredBad = 0,
                            AnsweredGood = 0,
                        };

                        // Rows are queued in numeric order, starting with package. Nothing reaches
                        // the database until SubmitChanges below.
                        dbContext.Packages.InsertOnSubmit(package);
                        dbContext.Packages.InsertOnSubmit(package2);
                        dbContext.Packages.InsertOnSubmit(package3);
                        dbContext.Packages.InsertOnSubmit(package4);
                        dbContext.Packages.InsertOnSubmit(package5);
                        dbContext.Packages.InsertOnSubmit(package6);
                        dbContext.Packages.InsertOnSubmit(package7);
                        dbContext.Packages.InsertOnSubmit(package8);
                        dbContext.Packages.InsertOnSubmit(package9);
                        dbContext.Packages.InsertOnSubmit(package10);
                        dbContext.Packages.InsertOnSubmit(package11);
                        dbContext.Packages.InsertOnSubmit(package12);
                        dbContext.Packages.InsertOnSubmit(package13);
                        dbContext.Packages.InsertOnSubmit(package14);
                        dbContext.Packages.InsertOnSubmit(package15);
                        dbContext.Packages.InsertOnSubmit(package16);
                        dbContext.Packages.InsertOnSubmit(package17);
                        dbContext.Packages.InsertOnSubmit(package18);
                        dbContext.Packages.InsertOnSubmit(package19);
                        dbContext.Packages.InsertOnSubmit(package20);
                        dbContext.Packages.InsertOnSubmit(package21);
                        dbContext.Packages.InsertOnSubmit(package22);
                        dbContext.Packages.InsertOnSubmit(package23);
                        dbContext.Packages.InsertOnSubmit(package24);
                        dbContext.Packages.InsertOnSubmit(package25);
                        dbContext.Packages.InsertOnSubmit(package26);
                        dbContext.Packages.InsertOnSubmit(package27);
                        dbContext.Packages.InsertOnSubmit(package28);
                        dbContext.Packages.InsertOnSubmit(package29);
                        dbContext.Packages.InsertOnSubmit(package30);
                        dbContext.Packages.InsertOnSubmit(package31);
                        dbContext.Packages.InsertOnSubmit(package32);
                        dbContext.Packages.InsertOnSubmit(package33);
                        dbContext.Packages.InsertOnSubmit(package34);
                        dbContext.Packages.InsertOnSubmit(package35);
                        dbContext.Packages.InsertOnSubmit(package36);
                        dbContext.Packages.InsertOnSubmit(package37);
                        dbContext.Packages.InsertOnSubmit(package38);
                        dbContext.Packages.InsertOnSubmit(package39);
                        dbContext.Packages.InsertOnSubmit(package40);
                        dbContext.Packages.InsertOnSubmit(package41);
                        dbContext.Packages.InsertOnSubmit(package42);
                        dbContext.Packages.InsertOnSubmit(package43);
                        dbContext.Packages.InsertOnSubmit(package44);
                        dbContext.Packages.InsertOnSubmit(package45);
                        dbContext.Packages.InsertOnSubmit(package46);
                        dbContext.Packages.InsertOnSubmit(package47);
                        dbContext.Packages.InsertOnSubmit(package48);
                        dbContext.Packages.InsertOnSubmit(package49);
                        dbContext.Packages.InsertOnSubmit(package50);
                        dbContext.Packages.InsertOnSubmit(package51);
                        dbContext.Packages.InsertOnSubmit(package52);
                        dbContext.Packages.InsertOnSubmit(package53);
                        dbContext.Packages.InsertOnSubmit(package54);
                        dbContext.Packages.InsertOnSubmit(package55);
                        dbContext.Packages.InsertOnSubmit(package56);
                        dbContext.Packages.InsertOnSubmit(package57);
                        dbContext.Packages.InsertOnSubmit(package58);
                        dbContext.Packages.InsertOnSubmit(package59);
                        dbContext.Packages.InsertOnSubmit(package60);
                        dbContext.Packages.InsertOnSubmit(package61);
                        dbContext.Packages.InsertOnSubmit(package62);
                        dbContext.Packages.InsertOnSubmit(package63);
                        dbContext.Packages.InsertOnSubmit(package64);
                        dbContext.Packages.InsertOnSubmit(package65);
                        dbContext.Packages.InsertOnSubmit(package66);
                        dbContext.Packages.InsertOnSubmit(package67);
                        dbContext.Packages.InsertOnSubmit(package68);
                        dbContext.Packages.InsertOnSubmit(package69);
                        dbContext.Packages.InsertOnSubmit(package70);
                        dbContext.Packages.InsertOnSubmit(package71);
                        dbContext.Packages.InsertOnSubmit(package72);
                        dbContext.Packages.InsertOnSubmit(package73);
                        dbContext.Packages.InsertOnSubmit(package74);
                        dbContext.Packages.InsertOnSubmit(package75);
                        dbContext.Packages.InsertOnSubmit(package76);
                        dbContext.Packages.InsertOnSubmit(package77);
                        dbContext.Packages.InsertOnSubmit(package78);
                        dbContext.Packages.InsertOnSubmit(package79);
                        dbContext.Packages.InsertOnSubmit(package80);
                        dbContext.Packages.InsertOnSubmit(package81);
                        dbContext.Packages.InsertOnSubmit(package82);
                        dbContext.Packages.InsertOnSubmit(package83);
                        dbContext.Packages.InsertOnSubmit(package84);
                        dbContext.Packages.InsertOnSubmit(package85);
                        dbContext.Packages.InsertOnSubmit(package86);
                        dbContext.Packages.InsertOnSubmit(package87);
                        dbContext.Packages.InsertOnSubmit(package88);
                        dbContext.Packages.InsertOnSubmit(package89);
                        dbContext.Packages.InsertOnSubmit(package90);
                        dbContext.Packages.InsertOnSubmit(package91);
                        dbContext.Packages.InsertOnSubmit(package92);
                        dbContext.Packages.InsertOnSubmit(package93);
                        dbContext.Packages.InsertOnSubmit(package94);
                        dbContext.Packages.InsertOnSubmit(package95);
                        dbContext.Packages.InsertOnSubmit(package96);
                        dbContext.Packages.InsertOnSubmit(package97);
                        dbContext.Packages.InsertOnSubmit(package98);
                        dbContext.Packages.InsertOnSubmit(package99);
                        // The last of 100 queued Package rows. Together with the two AppSettings
                        // rows, that makes 102 pending inserts for the single SubmitChanges.
                        dbContext.Packages.InsertOnSubmit(package100);
                        
                                        
                                        // SubmitChanges writes all queued rows. An exception here
                                        // is swallowed, and the setting files below are still
                                        // written even if the rows were not saved.
                                        try
                    {
                        dbContext.SubmitChanges();
                    }
                    catch (Exception) { }
                    // Five blocks follow. Each opens the store, creates a folder if it is missing,
                    // and writes a one-line file named like its folder. CreateFile replaces any
                    // existing file of that name.
                    using (IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        try
                        {
                            // The folder must exist before CreateFile can place a file inside it.
                            if (!iso.DirectoryExists("sekundy"))
                            {
                                iso.CreateDirectory("sekundy");
                            }
                            string filename = System.IO.Path.Combine("sekundy", "sekundy");
                            // An exception while writing is not caught in this block; it leaves
                            // Start and the constructor.
                            IsolatedStorageFileStream fileStream = iso.CreateFile(filename);
                            StreamWriter tw = new StreamWriter(fileStream);
                            // The value is written as text, so a reader gets the string "5" and
                            // must parse it to get a number.
                            tw.WriteLine("5");
                            tw.Close();
                        }
                        finally
                        { }
                    } 
                    using (IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        try
                        {
                            if (!iso.DirectoryExists("lastName"))
                            {
                                iso.CreateDirectory("lastName");
                            }
                            string filename = System.IO.Path.Combine("lastName", "lastName");
                            IsolatedStorageFileStream fileStream = iso.CreateFile(filename);
                            StreamWriter tw = new StreamWriter(fileStream);
                            // Starts with the literal text "type your name" rather than an empty
                            // line, so a reader gets that string until the file is overwritten.
                            tw.WriteLine("type your name");
                            tw.Close();
                        }
                        finally
                        { }
                    } 
                    
                    using (IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        try
                        {
                            if (!iso.DirectoryExists("music"))
                            {
                                iso.CreateDirectory("music");
                            }
                            string filename = System.IO.Path.Combine("music", "music");
                            IsolatedStorageFileStream fileStream = iso.CreateFile(filename);
                            StreamWriter tw = new StreamWriter(fileStream);
                            // Starts as "1", which LoadMusic returns, so click sounds are on after
                            // first run.
                            tw.WriteLine("1");
                            tw.Close();
                        }
                        finally
                        { }
                    } 
                    using (IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        try
                        {
                            if (!iso.DirectoryExists("synchro"))
                            {
                                iso.CreateDirectory("synchro");
                            }
                            string filename = System.IO.Path.Combine("synchro", "synchro");
                            IsolatedStorageFileStream fileStream = iso.CreateFile(filename);
                            StreamWriter tw = new StreamWriter(fileStream);
                            // Starts as "0", so MainPage_Loaded does nothing on first run.
                            // Downloads begin only once the file's first line becomes "1".
                            tw.WriteLine("0");
                            tw.Close();
                        }
                        finally
                        { }
                    } 
                    using (IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        try
                        {
                            if (!iso.DirectoryExists("day"))
                            {
                                iso.CreateDirectory("day");
                            }
                            string filename = System.IO.Path.Combine("day", "day");
                            IsolatedStorageFileStream fileStream = iso.CreateFile(filename);
                            StreamWriter tw = new StreamWriter(fileStream);
                            // Starts two years after the setup date, so it cannot equal today in
                            // MainPage_Loaded. Example: set up on day D, the file holds D plus two
                            // years; the first full-licence synced load sees a different date,
                            // downloads, and the word-list callback replaces the value with
                            // today's date.
                            tw.WriteLine(DateTime.Now.AddYears(2).ToShortDateString());
                            tw.Close();
                        }
                        finally
                        { }
                    } 
                }
                
            }
        }
        /// <summary>
        /// Navigates to Nauka.xaml, then plays the click sound if the music file reads "1".
        /// Navigate returns before the new page appears, so the sound starts while navigation is
        /// under way.
        /// </summary>
        private void btnNauka_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Nauka.xaml", UriKind.Relative));
            if (LoadMusic() == "1")
            {
                PlaySound("Sounds\\click2.wav");
            }
        }

        /// <summary>
        /// Same pattern for Baza.xaml. The music file is read again on each click.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Baza.xaml", UriKind.Relative));
            if (LoadMusic() == "1")
            {
                PlaySound("Sounds\\click2.wav");
            }
        }

        /// <summary>
        /// Same pattern for Ustawienia.xaml, with the same music check.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Ustawienia.xaml", UriKind.Relative));
            if (LoadMusic() == "1")
            {
                PlaySound("Sounds\\click2.wav");
            }
        }

        /// <summary>
        /// Same pattern for Autor.xaml, with the same music check.
        /// </summary>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Autor.xaml", UriKind.Relative));
            if (LoadMusic() == "1")
            {
                PlaySound("Sounds\\click2.wav");
            }
        }

        /// <summary>
        /// A MarketplaceDetailTask with no ContentIdentifier opens the Marketplace details for the
        /// current app, so this button leads to the app's own store page.
        /// </summary>
        private void buy_Click(object sender, RoutedEventArgs e)
        {
            MarketplaceDetailTask marketplaceDetailTask = new MarketplaceDetailTask();

// Show hands control to the Marketplace app. This page stays in the background until the user
// returns.
marketplaceDetailTask.Show();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Begins the zachetaBack storyboard. No setting file or licence state is touched.
            zachetaBack.Begin();
        }
    }
}
