/*
 * Code-behind for a page that shows a top ad banner only in trial mode and has two buttons. One
 * button opens an email compose task with a preset recipient, and the other opens the marketplace
 * review page. After either task is shown, the handler reads a sound setting from isolated storage
 * through LoadMusic. If that setting equals "1", PlaySound plays a click sound from the app
 * package.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using Microsoft.Phone.Controls;
using System.IO.IsolatedStorage;
using Microsoft.Advertising.Mobile.UI;
using Microsoft.Phone.Tasks;
using System.IO;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;

namespace Teacher
{
    public partial class Autor : PhoneApplicationPage
    {
        /// <summary>
        /// Ad visibility is decided once, at construction, from the license trial flag. A license
        /// change made while the page is open shows up only on a new instance.
        /// </summary>
        public Autor()
        {
            InitializeComponent();
            bool isTrial = ApplicationLicense.IsInTrialMode;

            if (isTrial)
            {
                adControlTop.Visibility = Visibility.Visible;
            }
            else
            {
                adControlTop.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Reads the first line of the file music/music in isolated storage. Returns null when the
        /// file is missing or when opening or reading throws, because the catch swallows the error.
        /// Callers treat only the exact string "1" as sound enabled, so null, empty or any other
        /// text means no sound.
        /// </summary>
        private string LoadMusic()
        {
            string music = null;

            using (IsolatedStorageFile isoStore = IsolatedStorageFile.GetUserStoreForApplication())
            {

                // Path.Combine yields a file named music inside a folder named music.
                string dir = System.IO.Path.Combine("music", "music");

                if (isoStore.FileExists(dir))
                {
                    try
                    {
                        using (IsolatedStorageFileStream isoSettingsStream = isoStore.OpenFile(dir, FileMode.Open))
                        {
                            StreamReader rd = new StreamReader(isoSettingsStream);
                            music = rd.ReadLine();
                            rd.Close();

                        }
                    }
                    catch
                    {

                    }
                }
            }
            return music;
        }
        /// <summary>
        /// Plays a WAV bundled in the app package, with the path resolved by TitleContainer
        /// relative to the install folder. Null or empty paths do nothing. Any exception from a
        /// missing file, a bad format or playback is swallowed, so a sound problem never interrupts
        /// the calling button handler.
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
                            // XNA audio inside a Silverlight phone app needs the framework
                            // dispatcher pumped before playback.
                            FrameworkDispatcher.Update();
                            effect.Play();
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }
        
        private void btnMail_Click(object sender, RoutedEventArgs e)
        {
            EmailComposeTask emailComposeTask = new EmailComposeTask();
            emailComposeTask.To = "author@mail.example";
            emailComposeTask.Show();
            // The sound setting is read from storage again on every click rather than cached, so a
            // change saved elsewhere takes effect at once.
            string music = LoadMusic();
            if (music == "1")
            {
                PlaySound("Sounds\\click2.wav");
            }
        }

        private void btnScore_Click(object sender, RoutedEventArgs e)
        {
            MarketplaceReviewTask marketplaceReviewTask = new MarketplaceReviewTask();
            marketplaceReviewTask.Show();
            string music = LoadMusic();
            if (music == "1")
            {
                PlaySound("Sounds\\click2.wav");
            }
        }
    }
}
