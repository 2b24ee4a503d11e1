/*
 * Runs a settings page that saves each option as a one-line text file in isolated storage, drives
 * storyboards for confirmation and status panels, and downloads new words from the English web
 * service. Loaded reads the stored values and sets the check boxes, which raises their Checked
 * handlers. Those handlers both persist the choice and use the field i to keep that first
 * programmatic change silent. Word download is a chain: btnSynchro_Click checks the licence and
 * the stored day, DownloadWords asks the service for a word list, and one meaning request per
 * unknown word then stores results through DataAccess.
 */
using System;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using Microsoft.Phone.Controls;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Teacher.Service;
using Microsoft.Phone.Tasks;
using System.Linq;
using Teacher.Model;

namespace Teacher
{
    public partial class Ustawienia : PhoneApplicationPage
    {
        /// <summary>
        /// Holds the last value read from sekundy/sekundy, or null when the file is missing or
        /// unreadable.
        /// </summary>
        string sekundy;
                /// <summary>
                /// Guards against the click sound on the first Checked or Unchecked event. A
                /// handler that finds 0 only sets it to 1, and only a later event plays
                /// radiobox.wav when music is on.
                /// </summary>
                int i;
        /// <summary>
        /// Selects the deletion YES_Click performs: 0 clears the words and 1 clears the ranking. It
        /// is set by YES_Copy_Click and YES_Copy1_Click and starts at 0.
        /// </summary>
        int co;

        /// <summary>
        /// Set by DownloadWords and used by both service completion handlers, so those handlers
        /// depend on DownloadWords having run first.
        /// </summary>
        private DataAccess _access;

        /// <summary>
        /// Receives each missing word as the response loop walks it, so after the loop it holds
        /// only the last one. For that reason the meaning handler reads the word from UserState
        /// instead.
        /// </summary>
        string s;

        /// <summary>
        /// Rebuilt on every word-list response, holding the words that had no stored meaning.
        /// </summary>
        List<string> wordsToADD;

        /// <summary>
        /// Counts the packages stored from meaning responses.
        /// </summary>
        int id;

        public Ustawienia()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(Ustawienia_Loaded);

                     // Ads are shown only in trial mode, and the full version collapses the
                     // control.
                     if (ApplicationLicense.IsInTrialMode)           
   
            {
                adControlBottom.Visibility = Visibility.Visible;
            }

            else
            { adControlBottom.Visibility = Visibility.Collapsed;}
        }

        void Ustawienia_Loaded(object sender, RoutedEventArgs e)
        {
            // A null result, when no file exists yet, matches none of the branches, so none of
            // chk10, chk20 or chk30 gets checked.
            sekundy = LoadString();

            // Each stored value maps back to the box whose handler wrote it: 5 to chk10, 8 to
            // chk20 and 11 to chk30. Setting IsChecked raises that box's Checked event, which
            // saves the same value again and uses up the i guard.
            if (sekundy == "5")
            {
                chk10.IsChecked = true;
            }

            else if (sekundy == "8")
            {
                chk20.IsChecked = true;
            }

            else if (sekundy == "11")
            {
                chk30.IsChecked = true;
            }

            if (LoadMusic() == "1")
            {
                // Reset to 0 because a box checked above may already have set i to 1. This lets
                // the Checked event raised by the next line pass silently. Example: stored 8 and
                // music 1 means chk20_Checked sets i to 1, this line sets it back to 0, and
                // chkMusic_Checked sets it to 1 without sound.
                i = 0;
                chkMusic.IsChecked = true;

            }

            else if (LoadMusic() == "0")
            {
                // This raises Unchecked, and so uses up the i guard, only when the box was checked
                // before this line.
                chkMusic.IsChecked = false;

            }

            // With synchro stored as 1, the manual download button is disabled. Setting the box
            // also fires chkSynchro_Checked, which rewrites 1 and disables the button again.
            if (LoadSynchro() == "1")
            {

                chkSynchro.IsChecked = true;

                btnSynchro.IsEnabled = false;

            }

            else if (LoadSynchro() == "0")
            {
                chkSynchro.IsChecked = false;

                btnSynchro.IsEnabled = true;

            }

        }

        /// <summary>
        /// Overwrites sekundy/sekundy with a single line and creates the folder on first use.
        /// CreateFile truncates any earlier value.
        /// </summary>
        private void Save(string data)
    {
        using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
        {
            if (!store.DirectoryExists("sekundy"))
            {
                store.CreateDirectory("sekundy");
            }

            string path = System.IO.Path.Combine("sekundy", "sekundy");

            using (IsolatedStorageFileStream isfs =
              store.CreateFile(path))
            {
                StreamWriter sw = new StreamWriter(isfs);

                sw.WriteLine(data);
                sw.Close();
            }
        }
    }

        /// <summary>
        /// Reads only the first line. A missing file or any read error yields null, which callers
        /// treat as no choice made.
        /// </summary>
        private string LoadString()
    {
        string loaded = null;

        using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
        {
            string path = System.IO.Path.Combine("sekundy", "sekundy");

            if (store.FileExists(path))
            {
                try
                {
                    using (IsolatedStorageFileStream isfs =
                      store.OpenFile(path, FileMode.Open))
                    {
                        StreamReader sw = new StreamReader(isfs);

                        loaded = sw.ReadLine();
                        sw.Close();
                    }
                }
                catch
                {
                }
            }
        }

        return loaded;         

        }

        /// <summary>
        /// Follows the same pattern as LoadString for synchro/synchro and returns null when the
        /// file is missing.
        /// </summary>
        private string LoadSynchro()
        {
            string loaded = null;

            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                string path = System.IO.Path.Combine("synchro", "synchro");

                if (store.FileExists(path))
                {
                    try
                    {
                        using (IsolatedStorageFileStream isfs =
                          store.OpenFile(path, FileMode.Open))
                        {
                            StreamReader sw = new StreamReader(isfs);

                            loaded = sw.ReadLine();
                            sw.Close();
                        }
                    }
                    catch
                    {
                    }
                }
            }

            return loaded;
        }

        
        /// <summary>
        /// chk10, chk20 and chk30 act as one radio group. Each Checked handler unchecks the other
        /// two and stores its own value: 5, 8 or 11.
        /// </summary>
        private void chk10_Checked(object sender, RoutedEventArgs e)
        {
            chk20.IsChecked = false;

            chk30.IsChecked = false;

            Save("5");

            // The else binds to the music check below, so the sound plays only when i was already
            // 1 and the music file holds 1.
            if (i == 0)
            {
                i = 1;
            }

            else

                //music
            if (LoadMusic() == "1")
            {
            PlaySound("Sounds\\radiobox.wav");
            }
        }

        private void chk20_Checked(object sender, RoutedEventArgs e)
        {
            chk10.IsChecked = false;

            chk30.IsChecked = false;

            // Ustawienia_Loaded maps this stored 8 back to chk20.
            Save("8");

            if (i == 0)
            {
                i = 1;
            }

            else

                //music
            if (LoadMusic() == "1")
            {
                PlaySound("Sounds\\radiobox.wav");
            }
        }

        private void chk30_Checked(object sender, RoutedEventArgs e)
        {
            chk20.IsChecked = false;

            chk10.IsChecked = false;

            Save("11");

            if (i == 0)
            {
                i = 1;
            }

            else

                //music
            if (LoadMusic() == "1")
            {
                PlaySound("Sounds\\radiobox.wav");
            }
        }

                /// <summary>
                /// Music on is saved before LoadMusic is read, so turning music back on plays
                /// radiobox.wav at once, once the i guard has been used up.
                /// </summary>
                private void chkMusic_Checked(object sender, RoutedEventArgs e)
                {
                    SaveMusic("1");

                    if (i == 0)
                    {
                        i = 1;
                    }

                    else

                    if (LoadMusic() == "1")
                    {
                        PlaySound("Sounds\\radiobox.wav");
                    }
                
                }

        private void chkMusic_Unchecked(object sender, RoutedEventArgs e)
        {
            // Saving 0 first means the LoadMusic check below reads 0, so turning music off is
            // always silent.
            SaveMusic("0");

            if (i == 0)
            {
                i = 1;
            }

            else

                if (LoadMusic() == "1")
                {
                    PlaySound("Sounds\\radiobox.wav");
                }
        }

        /// <summary>
        /// Writes music/music as 1 or 0. Every sound call on this page re-reads that file through
        /// LoadMusic.
        /// </summary>
        private void SaveMusic(string data)
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (!store.DirectoryExists("music"))
                {
                    store.CreateDirectory("music");
                }

                string path = System.IO.Path.Combine("music", "music");

                using (IsolatedStorageFileStream isfs =
                  store.CreateFile(path))
                {
                    StreamWriter sw = new StreamWriter(isfs);

                    sw.WriteLine(data);
                    sw.Close();
                }
            }
        }


        /// <summary>
        /// Writes synchro/synchro as 1 or 0, which LoadSynchro reads back on the next page load.
        /// </summary>
        private void SaveSynchro(string data)
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (!store.DirectoryExists("synchro"))
                {
                    store.CreateDirectory("synchro");
                }

                string path = System.IO.Path.Combine("synchro", "synchro");

                using (IsolatedStorageFileStream isfs =
                  store.CreateFile(path))
                {
                    StreamWriter sw = new StreamWriter(isfs);

                    sw.WriteLine(data);
                    sw.Close();
                }
            }
        }



        /// <summary>
        /// Opens the store on each call, so a value written by SaveMusic is seen by the very next
        /// check.
        /// </summary>
        private string LoadMusic()
        {
            string loaded = null;

            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                string path = System.IO.Path.Combine("music", "music");

                if (store.FileExists(path))
                {
                    try
                    {
                        using (IsolatedStorageFileStream isfs =
                          store.OpenFile(path, FileMode.Open))
                        {
                            StreamReader sw = new StreamReader(isfs);

                            loaded = sw.ReadLine();
                            sw.Close();
                        }
                    }
                    catch
                    {
                    }
                }
            }

            return loaded;
        }

        /// <summary>
        /// Plays a WAV from the app package through XNA. Any failure, including a missing file, is
        /// swallowed so the page carries on without sound.
        /// </summary>
        private void PlaySound(string path)
        {
            try
            {
                if (!String.IsNullOrEmpty(path))
                {
                    using (Stream stream = TitleContainer.OpenStream(path))
                    {
                        if (stream != null)
                        {
                            SoundEffect sound = SoundEffect.FromStream(stream);

                            // XNA audio needs the framework dispatcher pumped when no game loop is
                            // running, so Update is called before Play.
                            FrameworkDispatcher.Update();
                            sound.Play();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

                        /// <summary>
                        /// Records deletion choice 0, the words, and starts the delete storyboard.
                        /// The actual deletion waits for YES_Click.
                        /// </summary>
                        private void YES_Copy_Click(object sender, RoutedEventArgs e)
                        {
                            co = 0;

                            delete.Begin();

                            if (LoadMusic() == "1")
                            {
                                PlaySound("Sounds\\click2.wav");
                            }

                        }

        /// <summary>
        /// Works like YES_Copy_Click but selects choice 1, the ranking.
        /// </summary>
        private void YES_Copy1_Click(object sender, RoutedEventArgs e)
                        {
                            co = 1;

                            delete.Begin();

                            if (LoadMusic() == "1")
                            {
                                PlaySound("Sounds\\click2.wav");
                            }
                        }

        /// <summary>
        /// Acts on co: 0 calls DeleteDataBase and 1 calls DeleteRanking, each through a new
        /// DataAccess. It then starts back and plays bad.wav when music is on. Any other value does
        /// nothing.
        /// </summary>
        private void YES_Click(object sender, RoutedEventArgs e)
                        {
                            if (co == 0)
                            {
                                DataAccess da = new DataAccess();
                                da.DeleteDataBase();
                                back.Begin();

                                if (LoadMusic() == "1")
                                {
                                    PlaySound("Sounds\\bad.wav");
                                }
                            }

                            else

                                if (co == 1)
                                {
                                    DataAccess da = new DataAccess();
                                    da.DeleteRanking();
                                    back.Begin();

                                    if (LoadMusic() == "1")
                                    {
                                        PlaySound("Sounds\\bad.wav");
                                    }
                                }

                        }

        /// <summary>
        /// Starts back and leaves co as it was.
        /// </summary>
        private void NO_Click(object sender, RoutedEventArgs e)
                        {
                            back.Begin();

                            if (LoadMusic() == "1")
                            {
                                PlaySound("Sounds\\click2.wav");
                            }
            
                        }

        /// <summary>
        /// Plays the click sound when music is on, then starts the syncrho storyboard.
        /// </summary>
        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
                        {

                            if (LoadMusic() == "1")
                            {
                                PlaySound("Sounds\\click2.wav");
                            }

                            syncrho.Begin();

                        }

        private void Ok_Click(object sender, RoutedEventArgs e)
                        {

                            if (LoadMusic() == "1")
                            {
                                PlaySound("Sounds\\click2.wav");
                            }

                            synchroback.Begin();
                        
                        }

                        /// <summary>
                        /// Returns the short date that the word-list handler wrote, or null if no
                        /// word-list response has been handled yet.
                        /// </summary>
                        private string LoadDay()
                        {
                            string loaded = null;

                            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
                            {
                                string path = System.IO.Path.Combine("day", "day");

                                if (store.FileExists(path))
                                {
                                    try
                                    {
                                        using (IsolatedStorageFileStream isfs =
                                          store.OpenFile(path, FileMode.Open))
                                        {
                                            StreamReader sw = new StreamReader(isfs);

                                            loaded = sw.ReadLine();
                                            sw.Close();
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }

                            return loaded;
                        }

                        private void btnSynchro_Click(object sender, RoutedEventArgs e)
                        {

                            // Trial users get a purchase prompt that opens MarketplaceDetailTask
                            // instead of a download.
                            if (ApplicationLicense.IsInTrialMode)

                            {
                                if (MessageBox.Show("Feel free to purchase full version.", "Do you want to purchase full version?", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                                {
                                    MarketplaceDetailTask task = new MarketplaceDetailTask();
 
                                    task.Show();
                                }
                            }

                            else
                            {

                            // Allows at most one download per calendar day: a stored date equal to
                            // today starts zrobiona, anything else downloads. A missing day file
                            // gives DateTime.MinValue, which never equals today, so the first
                            // download always runs.
                            DateTime data1 = DateTime.Now;
                            string day = LoadDay();
                            // DateTime.Parse reads the ToShortDateString text under the current
                            // culture, the same culture that wrote it.
                            DateTime data2 = day == null ? DateTime.MinValue : DateTime.Parse(day);

                                if(data1.Date == data2.Date)

                                    {
                                        zrobiona.Begin();
                                    }

                                else
                                    {
                                        DownloadWords();
                                    }

                            }
                        }

                        /// <summary>
                        /// Turning synchro on stores 1 and disables manual download, and turning it
                        /// off stores 0 and enables it.
                        /// </summary>
                        private void chkSynchro_Checked(object sender, RoutedEventArgs e)
                        {
                            SaveSynchro("1");

                            btnSynchro.IsEnabled = false;
                        }

                        private void chkSynchro_Unchecked(object sender, RoutedEventArgs e)
                        {
                            SaveSynchro("0");

                            btnSynchro.IsEnabled = true;
                        }

                        /// <summary>
                        /// Only starts the asynchronous word-list request. The catch covers
                        /// failures while creating or starting the call, and the results arrive in
                        /// client_ReturnEnglishWordCompleted.
                        /// </summary>
                        private void DownloadWords()
                        {
                            // Replaced before the request so that both completion handlers write
                            // through this instance.
                            _access = new DataAccess();

                            try
                            {
                                var client = new Teacher.Service.EnglishClient();

                                client.ReturnEnglishWordCompleted += new EventHandler<ReturnEnglishWordCompletedEventArgs>(client_ReturnEnglishWordCompleted);

                                client.ReturnEnglishWordAsync("SERVICE_USER", "SERVICE_PASSWORD");

                                }

                                catch (Exception)
                                {
                                    messageError.Begin();
                                }

                            }

                        void client_ReturnEnglishWordCompleted(object sender, ReturnEnglishWordCompletedEventArgs e)
                        {
                            try
                            {
                                wordsToADD = new List<string>();

                                // Reading e.Result throws when the call failed, and the outer
                                // catch turns that into messageError.
                                var listOne = e.Result.ToArray();

                                foreach (String r in listOne)
                                {
                                    // A word counts as missing only when ReturnMeaning throws for
                                    // it. A word that returns normally is skipped.
                                    int który = 0;

                                    try
                                    {
                                       _access.ReturnMeaning(r);
                                    }

                                    catch (Exception)
                                    {
                                        który = 1;
                                    }

                                    if (który == 1)
                                    {

                                        wordsToADD.Add(r);

                                        s = r;

                                        EnglishClient client;

                                        // A separate client per missing word lets the requests run
                                        // side by side. Each one is closed in its own completion
                                        // handler.
                                        client = new Teacher.Service.EnglishClient();

                                        client.DownloadMeaningsByEnglishCompleted += new EventHandler<DownloadMeaningsByEnglishCompletedEventArgs>(client_DownloadMeaningsByEnglishCompleted);

                                        // The word is passed as UserState so the completion
                                        // handler knows which word the meanings belong to, even
                                        // after s and the loop have moved on.
                                        client.DownloadMeaningsByEnglishAsync(r,"SERVICE_USER","SERVICE_PASSWORD", r);
                                  
                                    }
                                }


                                // Success is shown and today's date is stored right after the
                                // requests are sent, before any meanings arrive. A meaning request
                                // that fails later shows messageError but leaves the stored date
                                // in place.
                                powiodlosie.Begin();

                                using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
                                    {
                                        if (!store.DirectoryExists("day"))
                                        {
                                            store.CreateDirectory("day");
                                        }

                                        string path = System.IO.Path.Combine("day", "day");

                                        using (IsolatedStorageFileStream isfs =
                                          store.CreateFile(path))
                                        {
                                            StreamWriter sw = new StreamWriter(isfs);

                                            // Written with ToShortDateString so btnSynchro_Click
                                            // can parse it back and compare dates only.
                                            sw.WriteLine(DateTime.Now.ToShortDateString());
                                            sw.Close();
                                        }
                                    }
                            }



                            catch (Exception)
                            {
                                messageError.Begin();

                            }
                           
                        }

                        /// <summary>
                        /// Handles one per-word response: it closes its client, then stores the
                        /// UserState word with the first three returned meanings and 1 as the last
                        /// argument. Fewer than three meanings, or a failed call whose e.Result
                        /// throws, ends in messageError and stores nothing.
                        /// </summary>
                        void client_DownloadMeaningsByEnglishCompleted(object sender, DownloadMeaningsByEnglishCompletedEventArgs e)
                        {
                            ((EnglishClient)sender).CloseAsync();
                            try
                            {
                                var listTwo = e.Result.ToList();

                                _access.AddPackage((string)e.UserState, listTwo[0], listTwo[1], listTwo[2], 1);

                                // Incremented only after AddPackage returns without throwing.
                                id = id + 1;
                            }


                            catch (Exception)
                            {
                                messageError.Begin();

                            }

                        }

    }
}
