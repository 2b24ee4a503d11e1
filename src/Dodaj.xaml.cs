/*
 * Code-behind for a page that lists words from DataAccess sorted by EnglishWord. It offers a live
 * search box, a delete confirmation, and a detail panel with up to three meanings and a star
 * rating. The wcisniete field records which overlay is open. OnBackKeyPress reads it to close that
 * overlay with its reverse storyboard instead of leaving the page. DataLoad only appends items, so
 * the search and delete paths clear listOfWords before calling it. Actions play click, good or bad
 * sounds when the stored sound setting is "1".
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using Microsoft.Phone.Controls;
using System.IO;
using Teacher.Model;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;



namespace Teacher
{
    public partial class Dodaj : PhoneApplicationPage
    {
        /// <summary>
        /// Created in the constructor and used for every query and for the delete.
        /// </summary>
        DataAccess _accessToData;
        public Dodaj()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(Dodaj_Loaded);
            _accessToData = new DataAccess();

        }
        /// <summary>
        /// Overlay state for OnBackKeyPress: 0 means no overlay, 1 the delete confirmation opened
        /// by delete_Click, and 2 the meaning panel opened by lookInside_Click. Every path that
        /// closes an overlay sets it back to 0.
        /// </summary>
        int wcisniete = 0;
        /// <summary>
        /// The back press is always cancelled. With no overlay the page navigates back itself;
        /// otherwise it only plays the closing animations. The tests are separate ifs, but the 0
        /// test runs first, so resetting to 0 in a later branch does not also trigger GoBack on the
        /// same press.
        /// </summary>
        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            if (wcisniete == 0)
            {
                NavigationService.GoBack();
            }
            if (wcisniete == 1)
            {
                COFNIJKASUJ.Begin();
                wcisniete = 0;
            }
            if (wcisniete == 2)
            {
                ZNACZENIEBACK.Begin();
                backstars.Begin();
                wcisniete = 0;
            }
            e.Cancel = true;
        }
        /// <summary>
        /// Fills the word list once the page has loaded.
        /// </summary>
        void Dodaj_Loaded(object sender, RoutedEventArgs e)
        {
            DataLoad();
        }
        /// <summary>
        /// Returns the first line of music/music in isolated storage, or null when it is missing or
        /// unreadable. Handlers compare the result with "1".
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
        /// Plays a packaged WAV through XNA. Empty paths and every exception are ignored, so a
        /// missing sound file never breaks the handler.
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
            catch
            { }
        }

        /// <summary>
        /// Appends every word from ReturnWords to listOfWords in EnglishWord order, without
        /// clearing the list first, and shows the total. The count comes from the unsorted query,
        /// which ordering does not change.
        /// </summary>
        private void DataLoad()
        {
            IQueryable<Package> sortedWords = _accessToData.ReturnWords();
            
            IQueryable<Package> tempList = sortedWords.OrderBy(c => c.EnglishWord);

            foreach (Package slowa in tempList)
            {
                listOfWords.Items.Add(slowa.EnglishWord);
            }
            lblCount.Text = "words in database: " + sortedWords.Count().ToString();
        }

        private void search_Tap(object sender, GestureEventArgs e)
        {
            search.Text = "";
        }

        private void search_TextChanged(object sender, TextChangedEventArgs e)
        {

            // "search" is the placeholder text, so both it and an empty box restore the full list.
            // YES_Click writes "search" back into the box, and search_Tap empties it; either
            // change lands in this branch.
            if (string.IsNullOrEmpty(search.Text)||search.Text=="search")
            {
                listOfWords.Items.Clear();
                DataLoad();
            }
            else
            {
                listOfWords.Items.Clear();
                // Filtered results are listed in the order ReturnWordsByParameterGiven yields,
                // with no OrderBy as in DataLoad.
                IQueryable<Package> sortedWords = _accessToData.ReturnWordsByParameterGiven(search.Text);
                if (sortedWords.Count() > 0)
                {
                    for (int i = 0; i < sortedWords.Count(); i++)
                    {
                        listOfWords.Items.Add(sortedWords.ToArray()[i].EnglishWord);
                    }
                }
            }
        }

        /// <summary>
        /// With a word selected, opens the confirmation overlay and sets state 1 so the back key
        /// dismisses it. With nothing selected it plays the bad sound and the warning animation
        /// instead.
        /// </summary>
        private void delete_Click(object sender, RoutedEventArgs e)
        {
            if (listOfWords.SelectedIndex > -1)
            {
                wcisniete = 1;
                lblkasuj.TextWrapping = System.Windows.TextWrapping.Wrap;
                
                
                kasujslowo.Begin();
                // The prompt embeds the selected word in quotes.
                lblkasuj.Text =" delete      \"" + listOfWords.SelectedValue.ToString() + "\" ? ";
                string music = LoadMusic();
                if (music == "1")
                {
                    PlaySound("Sounds\\click2.wav");
                }
            }
            else
            {
                string music = LoadMusic();
                if (music == "1")
                {
                    PlaySound("Sounds\\bad.wav");
                }
                warning.Begin();
            }
            
        }

        private void PhoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// The word is deleted through SelectedItem before the list is cleared and reloaded below,
        /// which drops the selection. Because Clear runs before DataLoad, the list ends with one
        /// copy of each remaining word.
        /// </summary>
        private void YES_Click(object sender, RoutedEventArgs e)
        {
            _accessToData.DeletePackage(listOfWords.SelectedItem.ToString());
            search.Text = "search";
            listOfWords.Items.Clear();
            DataLoad();
            wcisniete = 0;
            COFNIJKASUJ.Begin();
            string music = LoadMusic();
            if (music == "1")
            {
                PlaySound("Sounds\\good.wav");
            }
        }

        /// <summary>
        /// Cancels the deletion: closes the confirmation overlay and returns to state 0 without
        /// touching the data.
        /// </summary>
        private void NO_Click(object sender, RoutedEventArgs e)
        {
            wcisniete = 0;
            COFNIJKASUJ.Begin();
            string music = LoadMusic();
            if (music == "1")
            {
                PlaySound("Sounds\\click2.wav");
             }
        }

        /// <summary>
        /// For a selected word, fills zn1 to zn3 from ReturnMeaning, whose result is indexed 0 to
        /// 2, and null or empty entries become empty text. It then sets the star rating from the
        /// word's answer counts and opens the panel. State 2 lets the back key close the panel.
        /// </summary>
        private void lookInside_Click(object sender, RoutedEventArgs e)
        {
           if (listOfWords.SelectedIndex > -1)
           {
                wcisniete = 2;
                string[] nowe = _accessToData.ReturnMeaning(listOfWords.SelectedValue.ToString());
                if (string.IsNullOrEmpty(nowe[0]))
                {
                    zn1.Text = "";
                }
                else
                {
                    zn1.Text = nowe[0];
                }
                if (string.IsNullOrEmpty(nowe[1]) )
                {
                    zn2.Text = "";
                }
                else
                {
                    zn2.Text = nowe[1];
                }
                if (string.IsNullOrEmpty(nowe[2]) )
                {
                    zn3.Text = "";
                }
                else
                {
                    zn3.Text = nowe[2];
                }
                IQueryable<Package> par = _accessToData.ReturnStarsWord(listOfWords.SelectedItem.ToString());
                // Only the first matching package's counts are used.
                Package pack = par.First();
               SetStars(pack.AnsweredBad, pack.AnsweredGood);
                string music = LoadMusic();
                if (music == "1")
                {
                    PlaySound("Sounds\\click2.wav");
                }
               znaczenieSTART.Begin();
           }
           else
           {
               string music = LoadMusic();
               if (music == "1")
               {
                   PlaySound("Sounds\\bad.wav");
               }
               warning2.Begin();
           }
        }
        /// <summary>
        /// Picks one star animation from the percentage of good answers, good/(good+bad)*100. For
        /// example, 3 good and 1 bad give 75 and play three, while 1 good and 3 bad give 25 and
        /// play one. 0 good and 2 bad give 0 and play blednesame, and 2 good and 0 bad give 100 and
        /// play five. With no answers, 0/0 is NaN, every comparison is false, and the final else
        /// plays brakodpowiedziudzielnacyh.
        /// </summary>
        private void SetStars( int? bad, int? good)
        {
            double a = (double)good;
            double b = (double)bad;
           
            double wyn =( a/(a+b) )*100;
           
            if(wyn ==0)
            {
               blednesame.Begin();
            }
           else if(wyn >0 && wyn <=25)
            {
               one.Begin();
            }
           
            else if (wyn > 25 && wyn <= 50)
            {
                two.Begin();
            }
            
            else if (wyn > 50 && wyn <= 75)
            {
                three.Begin();
            }
            else if (wyn > 75 && wyn < 100)
            {
                four.Begin();
            }
            else if (wyn == 100)
            {
                five.Begin();
            }
            else
            {
                brakodpowiedziudzielnacyh.Begin();
            }
        }

        /// <summary>
        /// Closes the meaning panel with the same two animations the back key uses in state 2, and
        /// resets the state to 0.
        /// </summary>
        private void button_Click(object sender, RoutedEventArgs e)
        {
            wcisniete = 0;
            ZNACZENIEBACK.Begin();
            backstars.Begin();
            string music = LoadMusic();
            if (music == "1")
            {
                PlaySound("Sounds\\click2.wav");
            }
        }

    }
}
