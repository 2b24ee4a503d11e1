/*
 * Lets the user enter an English word with up to three meanings, validates the fields, looks the
 * word up through DataAccess and stores it only when the lookup fails. Each text box gets an OK or
 * wrong marker through animations that are reset on focus and replayed on losing focus, based on
 * whether the text is empty or still the placeholder. The wcisniete field records whether the
 * message panel started by ERROR is open, so that the Back key closes the panel instead of leaving
 * the page. Every sound is played only when LoadMusic returns "1". Clearing hides the markers,
 * waits about 300 ms on a BackgroundWorker, then ResetFields restores the placeholders and the
 * wrong markers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using Microsoft.Phone.Controls;
using Teacher.Service;
using System.IO.IsolatedStorage;
using System.ComponentModel;
using Microsoft.Phone.Tasks;
using System.IO;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;
using System.Threading;
using Microsoft.Advertising.Mobile.UI;
using Microsoft.Phone.Marketplace;


namespace Teacher
{
    public partial class Slowa : PhoneApplicationPage
    {
        /// <summary>
        /// Used both for the duplicate lookup and for inserting the new word, so both go through
        /// the same data layer instance created in the constructor.
        /// </summary>
        private DataAccess _access;
        /// <summary>
        /// 0 means no message panel is open and Back leaves the page; Dodaj_Click sets 1 whenever
        /// it runs, even on success, because every path ends by starting ERROR.
        /// </summary>
        int wcisniete;
         /// <summary>
         /// Replaced by a new worker on every ClearAction call; it only exists to delay
         /// ResetFields.
         /// </summary>
         BackgroundWorker bcw = null;

        public Slowa()
        {
            InitializeComponent();

            // The intro animations must wait for Loaded because the storyboards target elements
            // that need to be in the visual tree.
            this.Loaded += new RoutedEventHandler(Slowa_Loaded);
            _access = new DataAccess();

            // Ads are shown only while the app runs as a trial; a bought licence collapses the ad
            // control.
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
        /// Back either navigates or closes the open message, and e.Cancel is always set so the
        /// system never adds its own back navigation on top of the manual one.
        /// </summary>
        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            //Handle Back Key 
            if (wcisniete == 0)
            {
                // With no message open, the page leaves itself; the later checks do nothing for 0.
                NavigationService.GoBack();
            }
            if (wcisniete == 1)
            {
                // A message is open, so Back hides it and stays on the page; the next Back press
                // then navigates.
                ERRORBACK.Begin();
                wcisniete = 0;
            }
            else if (wcisniete == 2)
            {
                wcisniete = 0;
            }
            e.Cancel = true;
        }

        /// <summary>
        /// Starts the page with all four fields marked as wrong, matching the placeholder text they
        /// hold at this point, and plays DodajLeci.
        /// </summary>
        void Slowa_Loaded(object sender, RoutedEventArgs e)
        {
            angwrong1.Begin();
            POLPIERWSZELECIZLE.Begin();
            POLDRUGIELECIZLE.Begin();
            POLTRZECIELECIZLE.Begin();
            DodajLeci.Begin();
        }

        /// <summary>
        /// Returns the first line of the isolated storage file music/music, or null when the file
        /// is missing or cannot be read; callers compare the result with "1".
        /// </summary>
        private string LoadMusic() //funkcja załadowująca, tak música jest czy nie jest
        {
            // Get the isolated storage
            string music = null;
            using (IsolatedStorageFile isolatedStorage = IsolatedStorageFile.GetUserStoreForApplication())
            {
                // Join with a path delimiter character to create a file path
                string filePath = System.IO.Path.Combine("music", "music");
                // Verify the file exists before opening
                if (isolatedStorage.FileExists(filePath))
                {
                    // Read errors are swallowed so a damaged setting file simply leaves music as
                    // null and the app stays silent.
                    try
                    {
                        using (IsolatedStorageFileStream fileStream = isolatedStorage.OpenFile(filePath, FileMode.Open))
                        {
                            // Read the entire stream using a StreamReader
                            StreamReader reader = new StreamReader(fileStream);
                            music = reader.ReadLine();
                            reader.Close();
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
        /// Plays a WAV from the app package; an empty path or any load or playback error results in
        /// no sound rather than an exception.
        /// </summary>
        private void PlaySound(string path) // funkcja załadowująca dźwięk
        {

            try
            {
                if (!string.IsNullOrEmpty(path))
                {
                    using (Stream fileStream = TitleContainer.OpenStream(path))
                    {
                        if (fileStream != null)
                        {
                            SoundEffect sound = SoundEffect.FromStream(fileStream);
                            // Non-XNA apps must pump the XNA dispatcher before SoundEffect
                            // playback or the sound may not play.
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
        /// Validates the inputs, rejects words already found by the lookup, then adds the word;
        /// every outcome writes txtERROR and starts ERROR, so the user always sees a message.
        /// </summary>
        private void Dodaj_Click(object sender, RoutedEventArgs e)
        {

            wcisniete = 1;
            // Clears the previous message so a stale text is never shown with the new animation.
            txtERROR.Text = "";

            try
            {
                #region

                // The placeholder counts as empty, so a field the user never touched is rejected.
                if (String.IsNullOrEmpty(txtANG.Text) || (txtANG.Text == "type english word"))
                {

                    if (LoadMusic() == ("1")) //dźwięk ERROR
                    {
                        PlaySound("Sounds\\bad.wav");
                    }

                    txtERROR.Text = "no english word";
                    ERROR.Begin();
                    return;
                }

                // Rejects only when all three meaning boxes are empty or hold the placeholder; one
                // filled meaning is enough, e.g. "dom" in txtPOL with the other two untouched
                // passes.
                if ((String.IsNullOrEmpty(txtPOL.Text) || (txtPOL.Text == "type english meaning")) && (String.IsNullOrEmpty(txtPOL2.Text) || (txtPOL2.Text == "type english meaning")) && (String.IsNullOrEmpty(txtPOL3.Text) || (txtPOL3.Text == "type english meaning"))) // puste slowka
                {
                    if (LoadMusic() == ("1")) //dźwięk ERROR
                    {
                        PlaySound("Sounds\\bad.wav");
                    }

                     txtERROR.Text = "no english meaning";
                    ERROR.Begin();
                    return;
                }
                #endregion

                #region

                // Stays 0 unless ReturnMeaning throws; any exception is read as "word not in the
                // database".
                int licznik = 0;

                try
                {
                    _access.ReturnMeaning(txtANG.Text);


                }
                catch (Exception)
                {
                    licznik = 1;
                }

                // ReturnMeaning returned normally, so the word counts as existing and nothing is
                // added.
                if (licznik == 0)
                {
                    if (LoadMusic() == ("1")) //dźwięk ERROR
                    {
                        PlaySound("Sounds\\bad.wav");
                    }
                    txtERROR.Text = "word exists in database";
                    ERROR.Begin();
                    return;
                }

                #endregion

                #region

                // Placeholders are turned into empty strings so they never reach the database; for
                // the "dom" example polish is "dom" and polish2 and polish3 are "".
                string polish = "";
                if (txtPOL.Text == "type english meaning")
                {
                    polish = "";
                }
                else
                {
                    polish = txtPOL.Text;
                }

                string polish2 = "";
                if (txtPOL2.Text == "type english meaning")
                {
                    polish2 = "";
                }
                else
                {
                    polish2 = txtPOL2.Text;
                }

                string polish3 = "";
                if (txtPOL3.Text == "type english meaning")
                {
                    polish3 = "";
                }
                else
                {
                    polish3 = txtPOL3.Text;
                }

                // Only reached after both validations and the failed lookup.
                _access.AddPackage(txtANG.Text, polish, polish2, polish3, 1);

                txtERROR.Text = "word added";
                if (LoadMusic() == ("1"))
                {
                    PlaySound("Sounds\\good.wav");
                }
                ERROR.Begin();
                // Resets the form so the next word can be entered straight away.
                ClearAction();
                #endregion
            }
            catch (Exception)
            {
                if (LoadMusic() == ("1")) //dźwięk ERROR
                {
                    PlaySound("Sounds\\bad.wav");
                }
                txtERROR.Text = "error :(";
                ERROR.Begin();
                return;
            }


        }

        /// <summary>
        /// Clicking Clear plays the click sound if enabled, then resets the form the same way as
        /// after a successful add.
        /// </summary>
        private void Clear_Click(object sender, RoutedEventArgs e)
        {

            if (LoadMusic() == ("1")) //dźwięk klik 2
            {
                PlaySound("Sounds\\radiobox.wav");
            }

            ClearAction();

        }

        /// <summary>
        /// Hides all eight markers and plays their return animations at once, then lets the worker
        /// delay ResetFields so the markers do not reappear before those animations have run.
        /// </summary>
        private void ClearAction()
        {
            angOK.Visibility = System.Windows.Visibility.Collapsed;
            polPierwszeOK.Visibility = System.Windows.Visibility.Collapsed;
            angwrong.Visibility = System.Windows.Visibility.Collapsed;
            polPierwszeWRONG.Visibility = System.Windows.Visibility.Collapsed;
            polDrugieOK.Visibility = System.Windows.Visibility.Collapsed;
            polDrugieZLE.Visibility = System.Windows.Visibility.Collapsed;
            polTRZECIEOK.Visibility = System.Windows.Visibility.Collapsed;
            polTRZECIEZLE.Visibility = System.Windows.Visibility.Collapsed;
            angOKBACK.Begin();
            angwrongback.Begin();
            POLPIERWSZEWRACAOK.Begin();
            POLPIERWSZEWRACAZLE.Begin();
            POLDRUGIEWRACAOK.Begin();
            POLDRUGIEWRACAZLE.Begin();
            POLTRZECIEWRACAOK.Begin();
            POLTRZECIEWRACAZLE.Begin();
            // A fresh worker per call means repeated clears each schedule their own ResetFields.
            bcw = new BackgroundWorker();
            bcw.DoWork += new DoWorkEventHandler(bcw_DoWork);
            bcw.RunWorkerAsync();
            bcw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bcw_RunWorkerCompleted);

        }


        void bcw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a background thread, so the sleep does not block the UI; it only provides
            // the delay.
            Thread.Sleep(300);
        }

        /// <summary>
        /// BackgroundWorker raises this on the UI thread, which lets ResetFields touch controls
        /// directly.
        /// </summary>
        void bcw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ResetFields();
        }

        /// <summary>
        /// Puts every field back to its placeholder text and every marker back to the wrong state,
        /// the same state the page starts in.
        /// </summary>
        public void ResetFields()
        {
            angOK.Visibility = System.Windows.Visibility.Visible;
            polPierwszeOK.Visibility = System.Windows.Visibility.Visible;
            angwrong.Visibility = System.Windows.Visibility.Visible;
            polPierwszeWRONG.Visibility = System.Windows.Visibility.Visible;
            polDrugieOK.Visibility = System.Windows.Visibility.Visible;
            polDrugieZLE.Visibility = System.Windows.Visibility.Visible;
            polTRZECIEOK.Visibility = System.Windows.Visibility.Visible;
            polTRZECIEZLE.Visibility = System.Windows.Visibility.Visible;
            angwrong1.Begin();
            POLPIERWSZELECIZLE.Begin();
            POLDRUGIELECIZLE.Begin();
            POLTRZECIELECIZLE.Begin();
            txtANG.Text = "type english word";
            txtPOL.Text = "type english meaning";
            txtPOL2.Text = "type english meaning";
            txtPOL3.Text = "type english meaning";
        }

        /// <summary>
        /// A single tap removes only the placeholder, so text the user already typed is kept.
        /// </summary>
        private void txtANG_Tap(object sender, GestureEventArgs e)
        {
            if (txtANG.Text == "type english word")
            {
                txtANG.Text = "";
            }
        }

        private void txtPOL_Tap(object sender, GestureEventArgs e)
        {
            if (txtPOL.Text == "type english meaning")
            {
                txtPOL.Text = "";
            }
        }

        private void txtPOL2_Tap(object sender, GestureEventArgs e)
        {
            if (txtPOL2.Text == "type english meaning")
            {
                txtPOL2.Text = "";
            }
        }

        private void txtPOL3_Tap(object sender, GestureEventArgs e)
        {
            if (txtPOL3.Text == "type english meaning")
            {
                txtPOL3.Text = "";
            }
        }

        /// <summary>
        /// A double tap clears the field whatever it holds.
        /// </summary>
        private void txtANG_DoubleTap(object sender, GestureEventArgs e)
        {
            txtANG.Text = "";
        }

        private void txtPOL_DoubleTap(object sender, GestureEventArgs e)
        {
            txtPOL.Text = "";
        }

        private void txtPOL2_DoubleTap(object sender, GestureEventArgs e)
        {
            txtPOL2.Text = "";
        }

        private void txtPOL3_DoubleTap(object sender, GestureEventArgs e)
        {
            txtPOL3.Text = "";
        }


        /// <summary>
        /// Markers were collapsed by GotFocus, so they are made visible again before the check
        /// animation runs.
        /// </summary>
        private void txtANG_LostFocus(object sender, RoutedEventArgs e)
        {
            angOK.Visibility = System.Windows.Visibility.Visible;
            angwrong.Visibility = System.Windows.Visibility.Visible;
            // Empty text and the placeholder both give the wrong marker; any other text gives the
            // OK marker.
            if (String.IsNullOrEmpty(txtANG.Text))
            {
                angwrong1.Begin();
            }
            else if (txtANG.Text.Length > 0 && txtANG.Text != "type english word")
            {
                angOK1.Begin();
            }
            else
            {
                angwrong1.Begin();
            }
        }

        /// <summary>
        /// Hides the markers and plays their return animations so no verdict is shown while
        /// editing.
        /// </summary>
        private void txtANG_GotFocus(object sender, RoutedEventArgs e)
        {
            angOK.Visibility = System.Windows.Visibility.Collapsed;
            angwrong.Visibility = System.Windows.Visibility.Collapsed;
            angwrongback.Begin();
            angOKBACK.Begin();
        }

        /// <summary>
        /// Same rule as txtANG_LostFocus, applied to the first meaning box.
        /// </summary>
        private void txtPOL_LostFocus(object sender, RoutedEventArgs e)
        {
            polPierwszeOK.Visibility = System.Windows.Visibility.Visible;
            polPierwszeWRONG.Visibility = System.Windows.Visibility.Visible;
            if (String.IsNullOrEmpty(txtPOL.Text))
            {
                POLPIERWSZELECIZLE.Begin();
            }
            else if (txtPOL.Text.Length > 0 && txtPOL.Text != "type english meaning")
            {
                POLPIERWSZELECIOK.Begin();
            }
            else
            {
                POLPIERWSZELECIZLE.Begin();
            }
        }

        private void txtPOL_GotFocus(object sender, RoutedEventArgs e)
        {
            polPierwszeOK.Visibility = System.Windows.Visibility.Collapsed;
            polPierwszeWRONG.Visibility = System.Windows.Visibility.Collapsed;
            POLPIERWSZEWRACAZLE.Begin();
            POLPIERWSZEWRACAOK.Begin();
        }

        /// <summary>
        /// Same rule as txtANG_LostFocus, applied to the second meaning box.
        /// </summary>
        private void txtPOL2_LostFocus(object sender, RoutedEventArgs e)
        {
            polDrugieOK.Visibility = System.Windows.Visibility.Visible;
            polDrugieZLE.Visibility = System.Windows.Visibility.Visible;
            if (String.IsNullOrEmpty(txtPOL2.Text))
            {
                POLDRUGIELECIZLE.Begin();
            }
            else if (txtPOL2.Text.Length > 0 && txtPOL2.Text != "type english meaning")
            {
                POLDRUGIELECIOK.Begin();
            }
            else
            {
                POLDRUGIELECIZLE.Begin();
            }
        }

        private void txtPOL2_GotFocus(object sender, RoutedEventArgs e)
        {
            polDrugieOK.Visibility = System.Windows.Visibility.Collapsed;
            polDrugieZLE.Visibility = System.Windows.Visibility.Collapsed;
            POLDRUGIEWRACAZLE.Begin();
            POLDRUGIEWRACAOK.Begin();
        }

        /// <summary>
        /// Same rule as txtANG_LostFocus, applied to the third meaning box.
        /// </summary>
        private void txtPOL3_LostFocus(object sender, RoutedEventArgs e)
        {
            polTRZECIEOK.Visibility = System.Windows.Visibility.Visible;
            polTRZECIEZLE.Visibility = System.Windows.Visibility.Visible;
            if (String.IsNullOrEmpty(txtPOL3.Text))
            {
                POLTRZECIELECIZLE.Begin();
            }
            else if (txtPOL3.Text.Length > 0 && txtPOL3.Text != "type english meaning")
            {
                POLTRZECIELECIOK.Begin();
            }
            else
            {
                POLTRZECIELECIZLE.Begin();
            }
        }

        private void txtPOL3_GotFocus(object sender, RoutedEventArgs e)
        {
            polTRZECIEOK.Visibility = System.Windows.Visibility.Collapsed;
            polTRZECIEZLE.Visibility = System.Windows.Visibility.Collapsed;
            POLTRZECIEWRACAZLE.Begin();
            POLTRZECIEWRACAOK.Begin();
        }

        /// <summary>
        /// Dismisses the message panel and sets wcisniete back to 0 so the next Back press leaves
        /// the page.
        /// </summary>
        private void OK_Click(object sender, RoutedEventArgs e)
        {
            if (LoadMusic() == ("1")) //dźwięk klik 2
            {
                PlaySound("Sounds\\click2.wav");
            }
            ERRORBACK.Begin();
            wcisniete = 0;
        }


    }
}
