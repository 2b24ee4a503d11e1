/*
 * Code-behind for a menu page. Its buttons navigate to the test page with id=0 or id=1, or to the
 * ranking page, and play a click sound when the stored music setting reads "1". ApplicationLicense
 * decides the trial state. In trial mode both ad controls are shown and the id=1 button starts the
 * KUP storyboard instead of navigating; the buy button opens the Marketplace page.
 */
using Microsoft.Phone.Controls;
using Microsoft.Phone.Marketplace;
using Microsoft.Phone.Tasks;
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using System.Windows.Shapes;
using Teacher;
using Teacher.Model;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace Teacher
{
    public partial class Nauka : PhoneApplicationPage
    {
        public Nauka()
        {
            InitializeComponent();
            
            // The trial check runs once, when the page is constructed, so ad visibility stays as
            // set until a new page instance is created.
            if (ApplicationLicense.IsInTrialMode == true)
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
        /// Returns the first line of music/music in isolated storage, or null when the file is
        /// missing or reading fails, so callers treat anything other than "1" as sound off.
        /// </summary>
        private string LoadMusic()
        {
            string ustawienia = null;
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                string path = System.IO.Path.Combine("music", "music");
                if (store.FileExists(path))
                {
                    try
                    {
                        using (var file = store.OpenFile(path, FileMode.Open))
                        {
                            StreamReader sr = new StreamReader(file);
                            ustawienia = sr.ReadLine();
                            sr.Close();

                        }
                    }
                    catch { }
                }
            }
            return ustawienia;
        }


        /// <summary>
        /// Loads a WAV from the app package and plays it; FrameworkDispatcher.Update is needed for
        /// XNA audio to play outside an XNA game loop. Any failure, including a missing file, is
        /// swallowed so that a click never crashes the page.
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


        private void btnNauka_Click(object sender, RoutedEventArgs e)
        {
            // Navigate is asynchronous, so the click sound still starts while the page transition
            // is under way.
            NavigationService.Navigate(new Uri("/TestInteligentny.xaml?id=0", UriKind.Relative));
            if (LoadMusic() == "1")
            {
                PlaySound("Sounds\\click2.wav");
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Ranking.xaml", UriKind.Relative));
            if (LoadMusic() == "1")
            {
                PlaySound("Sounds\\click2.wav");
            }
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // Full version only; in trial mode the KUP storyboard runs instead and no sound plays.
            if (ApplicationLicense.IsInTrialMode == false)
            {
                NavigationService.Navigate(new Uri("/TestInteligentny.xaml?id=1", UriKind.Relative));

                if (LoadMusic() == "1")
                {
                    PlaySound("Sounds\\click2.wav");
                }
            }
            else
            {
                KUP.Begin();
            }
        }

        private void buy_Click(object sender, RoutedEventArgs e)
        {
            // With no content identifier set, the task opens the Marketplace details page of this
            // app.
            var marketplace = new MarketplaceDetailTask();
            marketplace.Show();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            anulowane.Begin();
        }

        private void PhoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {


        }


    }

    public class ApplicationLicense
    {
        /// <summary>
        /// A new LicenseInformation is created and queried on every read, so each check asks for
        /// the license state again and nothing is cached.
        /// </summary>
        public static Boolean IsInTrialMode { get { LicenseInformation lic = new LicenseInformation(); return lic.IsTrial(); } }

    }
}
