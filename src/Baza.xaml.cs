/*
 * Code-behind for a page with two navigation buttons and top and bottom ad banners that appear
 * only in trial mode. btnDodaj_Click opens Slowa.xaml and btnSłowa_Click opens Dodaj.xaml. After
 * navigating, each handler reads the stored sound setting and plays a click sound when it is "1".
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using Microsoft.Phone.Controls;
using System.IO;
using System.IO.IsolatedStorage;
using Microsoft.Phone.Tasks;
using Microsoft.Advertising.Mobile.UI;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;



namespace Teacher
{
    public partial class Baza : PhoneApplicationPage
    {
        /// <summary>
        /// Both banners follow the same trial check, so they are always both visible or both
        /// collapsed.
        /// </summary>
        public Baza()
        {
            InitializeComponent();

            bool isTrial = ApplicationLicense.IsInTrialMode;

            if (isTrial)
            {
                adControlBottom.Visibility = Visibility.Visible;
                adControlTop.Visibility = Visibility.Visible;
            }
            else
            {
                adControlBottom.Visibility = Visibility.Collapsed;
                adControlTop.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Returns the first line of music/music from isolated storage. Returns null if the file is
        /// absent or reading throws. The click handlers below play a sound only for "1".
        /// </summary>
        private string LoadMusic()
        {
            string music = null;

            using (IsolatedStorageFile isoStore = IsolatedStorageFile.GetUserStoreForApplication())
            {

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
        /// Loads the packaged WAV at path into an XNA SoundEffect and plays it without waiting.
        /// Empty paths and all exceptions are silently ignored.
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
                            // Pumps the XNA dispatcher, which a Silverlight app must do before XNA
                            // sound playback.
                            FrameworkDispatcher.Update();
                            effect.Play();
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }
        private void btnDodaj_Click(object sender, RoutedEventArgs e)
        {
            // Navigate only starts the navigation, so the sound below still plays as this page is
            // left.
            NavigationService.Navigate(new Uri("/Slowa.xaml", UriKind.Relative));
            string music = LoadMusic();
            if (music == "1")
            {
                PlaySound("Sounds\\click2.wav");
            }
        }

        private void btnSłowa_Click(object sender, RoutedEventArgs e)
        {
            // Navigates to Dodaj.xaml; it is btnDodaj_Click above that opens Slowa.xaml.
            NavigationService.Navigate(new Uri("/Dodaj.xaml", UriKind.Relative));
            string music = LoadMusic();
            if (music == "1")
            {
                PlaySound("Sounds\\click2.wav");
            }
        }
    }
}
