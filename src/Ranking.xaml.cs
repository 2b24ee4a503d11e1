/*
 * Fills four list boxes with ranking entries from DataAccess when the page loads, showing each
 * entry as name, percent and a time cut to four characters. Taps on rectangle and text block pairs
 * go to four helpers, and each helper plays the same click sound only when the music setting
 * file's first line is "1". LoadMusic reads that setting from isolated storage on every tap, and
 * PlaySound loads the wav from the app package through XNA. Errors while reading or playing are
 * swallowed without notice.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows.Input;

using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;

namespace Teacher
{
    public partial class Ranking : PhoneApplicationPage
    {
        public Ranking()
        {
            InitializeComponent();

            // The lists are filled in Ranking_Loaded rather than here, once the page's Loaded
            // event fires.
            Loaded += new RoutedEventHandler(Ranking_Loaded);
        }

        DataAccess _access;
        void Ranking_Loaded(object sender, RoutedEventArgs e)
        {
            _access = new DataAccess();

            // Each of the four DataAccess queries feeds its own list box, and all four use the
            // same string format.
            var top10 = _access.ReturnTEN();
            string time10, time20, time35, time50;

            foreach (Model.Ranking item in top10)
            {
                try
                {
                    // Remove(4) keeps only the first four characters, so "12.3456" becomes "12.3".
                    // When the text is too short, Remove throws and the catch shows the full text
                    // instead.
                    time10 = item.Time.ToString().Remove(4);
                }
                catch (Exception)
                {
                    time10 = item.Time.ToString();
                }

                list10.Items.Add(item.Name + ": " + item.How + "% in time: " + time10 + " sek.");
            }

            var top20 = _access.ReturnTWENTY();

            foreach (Model.Ranking item in top20)
            {
                try
                {
                    time20 = item.Time.ToString().Remove(4);
                }
                catch (Exception)
                {
                    time20 = item.Time.ToString();
                }

                list20.Items.Add(item.Name + ": " + item.How + "% in time: " + time20 + " sek.");
            }

            var top35 = _access.ReturnTHIRTY();

            foreach (Model.Ranking item in top35)
            {
                try
                {
                    time35 = item.Time.ToString().Remove(4);
                }
                catch (Exception)
                {
                    time35 = item.Time.ToString();
                }

                list35.Items.Add(item.Name + ": " + item.How + "% in time: " + time35 + " sek.");
            }

            // ReturnFIVE feeds listo50, and the time is cut the same way as in the other three
            // loops.
            var top50 = _access.ReturnFIVE();

            foreach (Model.Ranking item in top50)
            {
                try
                {
                    time50 = item.Time.ToString().Remove(4);
                }
                catch (Exception)
                {
                    time50 = item.Time.ToString();
                }

                listo50.Items.Add(item.Name + ": " + item.How + "% in time: " + time50 + " sek.");
            }
        }

        #region Music
        /// <summary>
        /// Returns the first line of music/music in isolated storage. It returns null when the file
        /// is missing or reading fails, so callers treat both cases as sound off.
        /// </summary>
        string LoadMusic()
        {
            string text = null;

            using (IsolatedStorageFile storage = IsolatedStorageFile.GetUserStoreForApplication())
            {
                string str = Path.Combine("music", "music");

                if (storage.FileExists(str))
                {
                    try
                    {
                        using (IsolatedStorageFileStream stream = storage.OpenFile(str, FileMode.Open))
                        {
                            StreamReader reader = new StreamReader(stream);
                            text = reader.ReadLine();
                            reader.Close();
                        }
                    }
                    catch (Exception)
                    { }
                }
            }

            return text;
        }

        /// <summary>
        /// The path is relative to the app package and is opened through TitleContainer. A null or
        /// empty path does nothing, and any failure, such as a missing file, is silently ignored.
        /// </summary>
        void PlaySound(string path)
        {
            try
            {
                if (!String.IsNullOrEmpty(path))
                {
                    using (Stream s = TitleContainer.OpenStream(path))
                    {
                        if (s != null)
                        {
                            SoundEffect click = SoundEffect.FromStream(s);
                            // XNA audio played outside the XNA game loop needs
                            // FrameworkDispatcher.Update to run before Play.
                            FrameworkDispatcher.Update();
                            click.Play();
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }

        #endregion

        /// <summary>
        /// Each list has a rectangle and a text block whose tap handlers both call the same helper.
        /// </summary>
        private void rectangle3_Tap(object sender, GestureEventArgs e)
        {
            Twenty();
        }

        private void textBlock3_Tap(object sender, GestureEventArgs e)
        {
            Twenty();
        }

        private void rectangle_Tap(object sender, GestureEventArgs e)
        {
            Ten();
        }

        private void textBlock_Tap(object sender, GestureEventArgs e)
        {
            Ten();
        }

        private void textBlock2_Tap(object sender, GestureEventArgs e)
        {
            Fifty();
        }

        private void rectangle2_Tap(object sender, GestureEventArgs e)
        {
            Fifty();
        }

        private void textBlock1_Tap(object sender, GestureEventArgs e)
        {
            Thirty();
        }

        private void rectangle1_Tap(object sender, GestureEventArgs e)
        {
            Thirty();
        }

        /// <summary>
        /// All four helpers are identical. The click plays only when LoadMusic returns exactly "1",
        /// so null or any other value stays silent.
        /// </summary>
        private void Twenty()
        {
            if (LoadMusic() == "1")
            {
                PlaySound("Sounds\\click2.wav");
            }
        }

        private void Ten()
        {
            if (LoadMusic() == "1")
            {
                PlaySound("Sounds\\click2.wav");
            }
        }

        private void Fifty()
        {
            if (LoadMusic() == "1")
            {
                PlaySound("Sounds\\click2.wav");
            }
        }

        private void Thirty()
        {
            if (LoadMusic() == "1")
            {
                PlaySound("Sounds\\click2.wav");
            }
        }
    }
}
