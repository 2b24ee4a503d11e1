/*
 * Stores and reads a vocabulary trainer's data in a LINQ to SQL database kept in isolated storage:
 * word packages with their Polish meanings and answer statistics, leaderboard rankings grouped by
 * package size, and two integer settings. Every method works through the single context created in
 * the constructor. Write methods call SubmitChanges themselves, while Save commits edits made to
 * entities that came back from the query methods. Word picking uses the good and bad answer counts
 * kept by AddStatisticsForWord to prefer words answered poorly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Data.Linq;
using Teacher.Model;
using System.Data.Linq.Mapping;
using System.IO.IsolatedStorage;

namespace Teacher
{
    public class PackageAccessLayer
    {
        /// <summary>
        /// Shared by every query and write below, so entities returned by one method are tracked by
        /// the same context that Save later commits.
        /// </summary>
        private DataBaseContext db;

        public DataBaseContext DataBaseContext
        {
            get { return db; }
            set { db = value; }
        }

        public PackageAccessLayer()
        {
            // The connection string names a database file inside the application's isolated
            // storage.
            db = new DataBaseContext("isostore:/Data.sdf");
        }

        public IQueryable<Package> ReturnTwenty()
        {
            // Take(20) has no ordering, so which rows come back is decided by the database;
            // Distinct then drops duplicate rows from that batch.
            var eMarks =
            from c in db.Packages.Take(20)
            select c;
            return eMarks.Distinct();
        }

        public IQueryable<Package> Ten()
        {
            var eMarks =
            from c in db.Packages.Take(10)
            select c;
            return eMarks.Distinct();
        }

        public IQueryable<Package> ReturnThrityFive()
        {
            var eMarks =
            from c in db.Packages.Take(35)
            select c;
            return eMarks.Distinct();
        }
        public IQueryable<Package> ReturnFifty()
        {
            var eMarks =
            from c in db.Packages.Take(50)
            select c;
            return eMarks.Distinct();
        }
        /// <summary>
        /// Counts every package row with a COUNT query and does not load the entities.
        /// </summary>
        public int ReturnCount()
        {
            var eMarks =
            from c in db.Packages
            select c;
            return eMarks.Count();
        }

        public void AddRanking(string name, float time, int ileSlow, int how)
        {
            // IleSlow holds the package size the game was played with, and it is what the Ranking
            // queries below filter on.
            Model.Ranking packageInsert = new Model.Ranking
            {
                Name = name,
                Time = time,
                IleSlow=ileSlow,
                How=how
            };
            db.Rankings.InsertOnSubmit(packageInsert);
            db.SubmitChanges();
        }

        public IQueryable<Model.Ranking> RankingTen()
        {
            // Keeps only games played on 10-word packages, with the highest How first; ties go to
            // the shorter Time, so for two entries with How 8 and times 40 and 55, the 40 entry
            // comes first.
            var eMarks =
            from c in db.Rankings
            where  c.IleSlow==10
            orderby c.How descending, c.Time // ascending 
            select c;
            return eMarks;
        }

        public IQueryable<Model.Ranking> RankingTwnety()
        {
            var eMarks =
            from c in db.Rankings
            where c.IleSlow == 20
            orderby c.How descending, c.Time // ascending 
            select c;
            return eMarks;
        }

        public IQueryable<Model.Ranking> RankingThirtyFive()
        {
            var eMarks =
            from c in db.Rankings
            where c.IleSlow == 35
            orderby c.How descending, c.Time // ascending 
            select c;
            return eMarks;
        }

        public IQueryable<Model.Ranking> RankingFifty()
        {
            var eMarks =
            from c in db.Rankings
            where c.IleSlow == 50
            orderby c.How descending, c.Time // ascending 
            select c;
            return eMarks;
        }

        public void AddPackage(string p, string e1, string e2, string e3,int level)
        {
            // A new word starts with zero good and zero bad answers and a correctness of 1, so
            // SetStars rates it at 100 until it is first answered.
            Package packageInsert = new Package
            {
                PolishWord = e1,
                PolishWord2 = e2,
                PolishWord3 = e3,
                EnglishWord=p,
                Level=level,
                AnsweredGood=0,
                AnsweredBad=0,
                Corectness=1
            };
            db.Packages.InsertOnSubmit(packageInsert);
            db.SubmitChanges();
        }

        public IQueryable<Package> ReturnAllWords()
        {
            var eMarks =
            from c in db.Packages
            select c;
            return eMarks;
        }

        public string [] ShowMeaning(string englishMeaning)
        {
            var eMarks =
            from c in db.Packages
            where c.EnglishWord==englishMeaning
            select new 
            {
                PolishWord = c.PolishWord,
                PolishWord2 = c.PolishWord2,
                PolishWord3 = c.PolishWord3
            };

            // First throws InvalidOperationException when no package has this English word; if
            // several do, only the first one's meanings are returned.
            var meaning = eMarks.First();
            // The meanings are always returned in the order PolishWord, PolishWord2, PolishWord3,
            // and any of them may be null.
            string[] tabOfMeanings = new string[]{meaning.PolishWord,meaning.PolishWord2,meaning.PolishWord3};
            return tabOfMeanings;
        }

        public string GetRandomWord(Package wordWhichDiffers)
        {
            // The count covers every package, including the excluded one, so the drawn position
            // can run from 1 up to count minus 1.
            int iloscRekor = (from c in db.Packages
                              select c.EnglishWord).Count();

            var eMarks =
         from c in db.Packages
         where c.Id != wordWhichDiffers.Id
         select c;

            Random rand = new Random();
            string slowo = "";
            // Next's upper bound is exclusive, so with 5 packages jakie is 1 to 4, and the loop
            // walks the 4 other packages until the counter reaches it; with no packages at all,
            // Next(1, 0) throws ArgumentOutOfRangeException.
            int jakie = rand.Next(1, iloscRekor);
            int licznik = 1;
            foreach (var wordDic in eMarks)
            {
                if (licznik == jakie)
                    slowo = wordDic.PolishWord;
                licznik++;
            }

            return slowo;
        }



        public void DeletePackage(string englishWord)
        {
            var eMarks =
            from c in db.Packages
            where c.EnglishWord == englishWord
            select c;
            // Only the first matching row is deleted, and First throws if the word is not present.
            db.Packages.DeleteOnSubmit(eMarks.First());
            db.SubmitChanges();
        }


        public void ClearWords()
        {
            var eMarks =
            from c in db.Packages
            select c;

            // Each row is only marked here, and the single SubmitChanges after the loop deletes
            // them all in one batch.
            foreach (Package p in eMarks)
            {
                db.Packages.DeleteOnSubmit(p);
            }
            db.SubmitChanges();
        }

        public void ClearRanking()
        {
            var eMarks =
            from c in db.Rankings
            select c;

            foreach (Model.Ranking p in eMarks)
            {
                db.Rankings.DeleteOnSubmit(p);
            }
            db.SubmitChanges();
        }

        public IQueryable<Package> ReturnWordsByParameter(string param)
        {
            var eMarks =
             from c in db.Packages
             where c.EnglishWord.StartsWith(param)
             select c;
            return eMarks;
        }



        public IQueryable<Package> ReturnRandomWord()
        {
            int ranek = (from c in db.Packages
                         select c.EnglishWord).Count();

            Random rand = new Random();
            int taken;
            // With 5 words, Next(5) gives 0 to 4, so taken is 1 to 5, and Skip(taken - 1) picks
            // that position in Id order; with no words, Next(0) returns 0, taken is 1, and the
            // query is empty.
            if (ranek == 1)
            {
                taken = 1;
            }
            else
            {
                taken = rand.Next(ranek) + 1;
            }

            var chosenWord =
            (from c in db.Packages
             orderby c.Id
             select c).Skip(taken - 1).Take(1);
            
            return chosenWord;
        }



        /// <summary>
        /// Commits changes made directly to entities loaded through this context, for example ones
        /// returned by ReturnStarsForWord.
        /// </summary>
        public void Save()
        {
            db.SubmitChanges();
        }

        public IQueryable<Package> ReturnStarsForWord(string englishWord)
        {
            var word =
            from c in db.Packages
            where c.EnglishWord == englishWord
            select c;
            return word;
        }

        public Package ReturnInteligentWord()
        {
            var eMarks =
            from c in db.Packages
            select c;

            List<Package> zeroStars = new List<Package>();
            List<Package> first = new List<Package>();
            List<Package> second = new List<Package>();
            List<Package> third = new List<Package>();
            List<Package> fourth = new List<Package>();
            List<Package> fifth = new List<Package>();


            // Sorts every word into a bucket by its percentage of good answers: 0, up to 25, up to
            // 50, up to 75, below 100, and exactly 100.
            foreach (Package word in eMarks)
            {
                double good = SetStars(word.AnsweredBad, word.AnsweredGood);
                if (good == 0)
                {
                    zeroStars.Add(word);
                }
                else if (good > 0 && good <= 25)
                {
                    first.Add(word);
                }
                else if (good > 25 && good <= 50)
                {
                    second.Add(word);
                }
                else if (good > 50 && good <= 75)
                {
                    third.Add(word);
                }
                else if (good > 75 && good < 100)
                {
                    fourth.Add(word);
                }
                else if (good == 100)
                {
                    fifth.Add(word);
                }
            }
            
            Random rnd = new Random();
            // Half the time a word comes from the weakest non-empty bucket, and otherwise any word
            // can come up with equal chance.
            int first2 = rnd.Next(2);
            if (first2 == 0)
            {
                // The buckets are tried from lowest score up, so a word never answered correctly
                // is always preferred over one at 10 percent.
                if (zeroStars.Count() > 0)
                {
                    int randomWord = rnd.Next(0, zeroStars.Count());
                    return zeroStars[randomWord];
                }
                else if (first.Count() > 0)
                {
                    int randomWord = rnd.Next(0, first.Count());
                    return first[randomWord];
                }
                else if (second.Count() > 0)
                {
                    int randomWord = rnd.Next(0, second.Count());
                    return second[randomWord];
                }
                else if (third.Count() > 0)
                {
                    int randomWord = rnd.Next(0, third.Count());
                    return third[randomWord];
                }
                else if (fourth.Count() > 0)
                {
                    int randomWord = rnd.Next(0, fourth.Count());
                    return fourth[randomWord];
                }
                else if (fifth.Count() > 0)
                {
                    int randomWord = rnd.Next(0, fifth.Count());
                    return fifth[randomWord];
                }
                // This line is reached only when every bucket is empty, which means there are no
                // packages.
                return null;
            }
            else
            {
                int num = eMarks.Count();
                // taken runs from 1 to num, and the loop returns the record at that position in
                // the order the query yields them.
                int taken = rnd.Next(num) + 1;
                int numIterOfRecord = 1;

                foreach (var word in eMarks)
                {
                    if (numIterOfRecord == taken)
                    {
                        return word;
                    }
                    numIterOfRecord++;
                }
                return null;
            }
        }

        private double SetStars(int? bad, int? good)
        {
            // A word with no answers counts as 100, which puts it in the top bucket rather than in
            // zeroStars.
            if (bad == 0 && good == 0)
                return 100.0;

            double goodD = (double)good;
            double badD = (double)bad;
            double allD = goodD + badD;

            // For 3 good and 1 bad answers this gives 3 / 4 * 100 = 75, which falls in the third
            // bucket since that range includes 75.
            double result = (goodD / allD) * 100;
            return result;
        }

        public void AddStatisticsForWord(string englishWord, int score)
        {
            // A score of 1 counts a good answer, 0 counts a bad one, and any other value changes
            // nothing.
            if (score == 1)
            {
                var eMarks =
                from c in db.Packages
                where c.EnglishWord == englishWord
                select c;
                Package word = eMarks.First();
                word.AnsweredGood += 1;
                // The ratio is recomputed from both counters after the increment, so 3 good and 1
                // bad answers store 0.75, a fraction between 0 and 1 rather than a percentage.
                word.Corectness = (double?)word.AnsweredGood / (word.AnsweredBad + word.AnsweredGood);
                db.SubmitChanges();
            }
            else if (score == 0)
            {
                var eMarks =
                 from c in db.Packages
                 where c.EnglishWord == englishWord
                 select c;

                Package word = eMarks.First();
                word.AnsweredBad += 1;
                word.Corectness = (double?)word.AnsweredGood / (word.AnsweredBad + word.AnsweredGood);
                db.SubmitChanges();
            }
        }


        public void SetAppWorkState(int set)
        {
            var eMarks =
            from c in db.AppSettings
            where c.Key == "state"
            select c;

            // Expects a settings row with key state to exist already; First throws if it is
            // missing, and no row is ever inserted here.
            eMarks.First().Value = set;
            db.SubmitChanges();
        }

        public void SetSynchro(int set)
        {
            var eMarks =
            from c in db.AppSettings
            where c.Key == "synchro"
            select c;

            eMarks.First().Value = set;
            db.SubmitChanges();
        }

        public int TakeAppWorkState()
        {
            var eMarks =
             from c in db.AppSettings
             where c.Key == "state"
             select c;
            // Reads the same state row that SetAppWorkState writes, and also throws when that row
            // is absent.
            return eMarks.First().Value;
        }



        public int TakeAPPSynchro()
        {
            var eMarks =
             from c in db.AppSettings
             where c.Key == "synchro"
             select c;
            // Reads the synchro row written by SetSynchro, and First throws when the row does not
            // exist.
            return eMarks.First().Value;
        }
    }
}
