/*
 * Lets the user pick a test size with one of four check boxes, check a name, and then go on to
 * INTSTART.xaml. On Loaded, the page reads the "id" query parameter, gets a count from DataAccess,
 * and reads three one-line settings from isolated storage: the sound flag, a seconds value and the
 * last name. Each check-box handler compares that count with its threshold. If the count is large
 * enough, the handler clears the other boxes; if not, it starts the maloslow animation and
 * unchecks its own box. YES_Click takes the first checked box, navigates with its count and
 * whichType, and then saves the name. Sounds play only when the stored music flag reads exactly
 * "1".
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using Microsoft.Phone.Controls;
using System.IO.IsolatedStorage;
using System.IO;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework;

namespace Teacher
{
    public partial class TestInteligentny : PhoneApplicationPage
    {
        private DataAccess _access;
        /// <summary>
        /// Set once in the Loaded handler from ReturnCount and compared with 10, 20, 35 and 50 in
        /// the check handlers. It stays 0 until Loaded has run, so until then every check box is
        /// refused.
        /// </summary>
        private int countWords;
        /// <summary>
        /// Taken from the "id" query parameter and passed to INTSTART unchanged. It stays 0 when
        /// the page is opened without an id.
        /// </summary>
        private int whichType;

        public TestInteligentny()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(TestInteligentny_Loaded);
            
        }

        private void TestInteligentny_Loaded(object sender, RoutedEventArgs e)
        {
            if (NavigationContext.QueryString.ContainsKey("id"))
            {
                // Int32.Parse throws if the id value is not a whole number.
                whichType = Int32.Parse(NavigationContext.QueryString["id"]);
            }

            

            _access = new DataAccess();
            this.countWords = _access.ReturnCount();
             
            // If the seconds file is missing or unreadable, LoadString returns null and the label
            // shows only " sec.". The value is shown as text and is never parsed.
            lblIleSekund.Text = LoadString() + " sec.";
            
            txtImie.Text = LoadLast();
        }

       



        /// <summary>
        /// Returns the first line of music/music, or null when the file is missing or reading
        /// fails. Callers compare the result with "1", so null or any other text means no sound.
        /// </summary>
        private string LoadMusic()
        {
            string path = null;
            using (var isf = IsolatedStorageFile.GetUserStoreForApplication())
            {
                // The path is a file named "music" inside a folder named "music", the same layout
                // SaveLast uses for lastName.
                string dir = System.IO.Path.Combine("music", "music");
                if (isf.FileExists(dir))
                {
                    try
                    {
                        using (var file = isf.OpenFile(dir, FileMode.Open))
                        {
                            var reader = new StreamReader(file);
                            path = reader.ReadLine();
                            reader.Close();
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return path;
        }

        /// <summary>
        /// Loads a WAV from the application package through TitleContainer and plays it once. A
        /// null or empty path does nothing, and any exception from opening or decoding is
        /// swallowed, so a missing sound never stops the page.
        /// </summary>
        private void PlaySound(string path)
        {
            try
            {
                if (!String.IsNullOrEmpty(path))
                {
                    using (var stream = TitleContainer.OpenStream(path))
                    {
                        if (stream != null)
                        {
                            SoundEffect sound = SoundEffect.FromStream(stream);

                            // XNA audio needs FrameworkDispatcher.Update to be pumped when it is
                            // used from a Silverlight page, otherwise the effect may not play.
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
        /// Same read pattern as LoadMusic, using sekundy/sekundy. Returns null when the file is
        /// absent or cannot be read.
        /// </summary>
        private string LoadString()
        {
            string path = null;
            using (var isf = IsolatedStorageFile.GetUserStoreForApplication())
            {
                string dir = System.IO.Path.Combine("sekundy", "sekundy");
                if (isf.FileExists(dir))
                {
                    try
                    {
                        using (var file = isf.OpenFile(dir, FileMode.Open))
                        {
                            var reader = new StreamReader(file);
                            path = reader.ReadLine();
                            reader.Close();
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return path;
        }

        private void PhoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {
           
        }



        /// <summary>
        /// Reads back the single line that SaveLast writes, so the name entered last time fills the
        /// text box. Returns null if nothing has been saved yet.
        /// </summary>
        private string LoadLast()
        {
            string path = null;
            using (var isf = IsolatedStorageFile.GetUserStoreForApplication())
            {
                string dir = System.IO.Path.Combine("lastName", "lastName");
                if (isf.FileExists(dir))
                {
                    try
                    {
                        using (var file = isf.OpenFile(dir, FileMode.Open))
                        {
                            var reader = new StreamReader(file);
                            path = reader.ReadLine();
                            reader.Close();
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return path;
        }

        /// <summary>
        /// Handler for chk10, threshold 10. With countWords 15 it plays radiobox and clears the
        /// other three boxes. With countWords 7 it plays bad, starts maloslow and unchecks chk10
        /// again.
        /// </summary>
        private void ch1(object sender, RoutedEventArgs e)
        {
            if (this.countWords >= 10)
            {
                if (LoadMusic() == "1")
                {
                    PlaySound("Sounds\\radiobox.wav");
                }
                // Clearing the other boxes makes the four check boxes act like one radio group, so
                // YES_Click normally finds only one of them checked.
                chk20.IsChecked = false;
                chk30.IsChecked = false;
                chk50.IsChecked = false;
                return;
            }
            if (LoadMusic() == "1")
            {
                PlaySound("Sounds\\bad.wav");
            }
            maloslow.Begin();
            chk10.IsChecked = false;
            
        }

        /// <summary>
        /// Same logic as ch1 for chk20, with a threshold of 20.
        /// </summary>
        private void ch2(object sender, RoutedEventArgs e)
        {
            if (this.countWords >= 20)
            {
                if (LoadMusic() == "1")
                {
                    PlaySound("Sounds\\radiobox.wav");
                }
                chk10.IsChecked = false;
                chk30.IsChecked = false;
                chk50.IsChecked = false;
                return;
            }
            if (LoadMusic() == "1")
            {
                PlaySound("Sounds\\bad.wav");
            }
            maloslow.Begin();
            chk20.IsChecked = false;
        }

        /// <summary>
        /// Handler for chk30, but its threshold is 35. This matches the count that YES_Click sends
        /// for chk30.
        /// </summary>
        private void ch3(object sender, RoutedEventArgs e)
        {
            if (this.countWords >= 35)
            {
                if (LoadMusic() == "1")
                {
                    PlaySound("Sounds\\radiobox.wav");
                }
                chk10.IsChecked = false;
                chk20.IsChecked = false;
                chk50.IsChecked = false;
                return;
            }
            if (LoadMusic() == "1")
            {
                PlaySound("Sounds\\bad.wav");
            }
            maloslow.Begin();
            chk30.IsChecked = false;
        }

        /// <summary>
        /// Same logic for chk50, with a threshold of 50.
        /// </summary>
        private void ch5(object sender, RoutedEventArgs e)
        {
            if (this.countWords >= 50)
            {
                if (LoadMusic() == "1")
                {
                    PlaySound("Sounds\\radiobox.wav");
                }
                chk10.IsChecked = false;
                chk20.IsChecked = false;
                chk30.IsChecked = false;
                return;
            }
            if (LoadMusic() == "1")
            {
                PlaySound("Sounds\\bad.wav");
            }
            maloslow.Begin();
            chk50.IsChecked = false;
        }

        /// <summary>
        /// CreateFile replaces any earlier file, so only the most recent name is kept. The
        /// directory must exist first, because CreateFile does not create folders.
        /// </summary>
        private void SaveLast()
        {
            using (var isf = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (!isf.DirectoryExists("lastName"))
                    isf.CreateDirectory("lastName");

                string dir = System.IO.Path.Combine("lastName", "lastName");
                using (var file = isf.CreateFile(dir))
                {
                    var writer = new StreamWriter(file);
                    writer.WriteLine(txtImie.Text);
                    writer.Close();
                }
            }
        }

        private void YES_Click(object sender, RoutedEventArgs e)
        {
            int count = 0;

            // The boxes are tested in the order 10, 20, 30, 50, and the first checked one wins.
            if (chk10.IsChecked == true)
            {
                // The placeholder text "type your name" counts as an empty name.
                if (string.IsNullOrEmpty(txtImie.Text) || txtImie.Text == "type your name")
                {
                    // The imie animation runs whether or not sound is on. When sound is off there
                    // is no return here, but nothing follows the if-chain, so the outcome is the
                    // same.
                    imie.Begin();
                    if (LoadMusic() == "1")
                    {
                        PlaySound("Sounds\\bad.wav");
                        return;
                    }
                }

                else
                {
                    if (LoadMusic() == "1")
                    {
                        PlaySound("Sounds\\click2.wav");
                    }
                    
                
                    count = 10;
                    // For example, chk20 with whichType 3 gives "/INTSTART.xaml?param=20&id=3".
                    string uri = "/INTSTART.xaml?param=" + count + "&id=" +  whichType;

                    NavigationService.Navigate(new Uri(uri, UriKind.Relative));
                    // SaveLast runs after the navigation request, so the name is stored even
                    // though the page is leaving. That stored name is what LoadLast shows on the
                    // next visit.
                    SaveLast();

                    return;
                }
            }

            else if (chk20.IsChecked == true)
            {
                if (string.IsNullOrEmpty(txtImie.Text) || txtImie.Text == "type your name")
                {
                    imie.Begin();
                    if (LoadMusic() == "1")
                    {
                        PlaySound("Sounds\\bad.wav");
                        return;
                    }

                }

                else
                {
                    if (LoadMusic() == "1")
                    {
                        PlaySound("Sounds\\click2.wav");
                    }
                    


                    count = 20;
                    string uri = "/INTSTART.xaml?param=" + count + "&id=" + whichType;

                    NavigationService.Navigate(new Uri(uri, UriKind.Relative));
                    SaveLast();

                    return;
                }
            }

            else if (chk30.IsChecked == true)
            {
                if (string.IsNullOrEmpty(txtImie.Text) || txtImie.Text == "type your name")
                {
                    imie.Begin();
                    if (LoadMusic() == "1")
                    {
                        PlaySound("Sounds\\bad.wav");
                        return;
                    }

                }

                else
                {
                    if (LoadMusic() == "1")
                    {
                        PlaySound("Sounds\\click2.wav");
                    }

                    // 35 is sent for chk30, the same value ch3 uses as its threshold.
                    count = 35;
                    string uri = "/INTSTART.xaml?param=" + count + "&id=" + whichType;

                    NavigationService.Navigate(new Uri(uri, UriKind.Relative));
                    SaveLast();

                    return;
                }
            }

            else if (chk50.IsChecked == true)
            {
                if (string.IsNullOrEmpty(txtImie.Text) || txtImie.Text == "type your name")
                {
                    imie.Begin();
                    if (LoadMusic() == "1")
                    {
                        PlaySound("Sounds\\bad.wav");
                        return;
                    }

                }

                else
                {
                    if (LoadMusic() == "1")
                    {
                        PlaySound("Sounds\\click2.wav");
                    }

                    count = 50;
                    string uri = "/INTSTART.xaml?param=" + count + "&id=" + whichType;

                    NavigationService.Navigate(new Uri(uri, UriKind.Relative));
                    SaveLast();

                    return;
                }
            }

          

            else
            {
                // No box is checked: the bad sound plays and the Warning animation starts, with no
                // navigation.
                if (LoadMusic() == "1")
                {
                    PlaySound("Sounds\\bad.wav");
                }
                
                Warning.Begin();
            }
        }

        /// <summary>
        /// Tapping the name field clears it, removing either the placeholder or a name loaded from
        /// storage, so the user can type a new one.
        /// </summary>
        private void txtImie_Tap(object sender, GestureEventArgs e)
        {
            if (LoadMusic() == "1")
            {
                PlaySound("Sounds\\radiobox.wav");
            }
            txtImie.Text = "";
        }
    }
}
