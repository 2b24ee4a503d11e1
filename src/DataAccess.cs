/*
 * Wraps one PackageAccessLayer and forwards every call to it, so pages work through a single
 * object for word packages, rankings, per-word statistics and the stored work and synchro states.
 * No method adds logic of its own. Each returns or passes on exactly what the layer gives, so
 * results, exceptions and the behaviour on empty or missing data all come from PackageAccessLayer.
 */
using System;
using System.Linq;
using Teacher.Model;

namespace Teacher
{
    public class DataAccess
    {
        /// <summary>
        /// Each DataAccess builds its own layer in the constructor, and no layer is shared through
        /// a static field here.
        /// </summary>
        private PackageAccessLayer _package;
        public DataAccess()
        {   
            _package = new PackageAccessLayer();
        }

        public IQueryable<Package> Ten()
        {
            return _package.Ten();
        }
        public IQueryable<Package> ReturnTwenty()
        {
            return _package.ReturnTwenty();
        }

        public IQueryable<Package> ReturnThirtyFive()
        {
            return _package.ReturnThrityFive();
        }

        public IQueryable<Package> ReturnFifty()
        {
            return _package.ReturnFifty();
        }
   
        /// <summary>
        /// The upper-case Ranking methods forward as follows: ReturnTEN to RankingTen, ReturnTWENTY
        /// to RankingTwnety, ReturnTHIRTY to RankingThirtyFive, and ReturnFIVE to RankingFifty.
        /// </summary>
        public IQueryable<Model.Ranking> ReturnTEN()
        {
            return _package.RankingTen();
        }

        public IQueryable<Model.Ranking> ReturnTWENTY()
        {
            return _package.RankingTwnety();
        }

        public IQueryable<Model.Ranking> ReturnTHIRTY()
        {
            return _package.RankingThirtyFive();
        }

        public IQueryable<Model.Ranking> ReturnFIVE()
        {
            return _package.RankingFifty();
        }

        /// <summary>
        /// Arguments are forwarded in the order name, time, ileslow, how, so time moves ahead of
        /// ileslow compared with this method's own parameter list.
        /// </summary>
        public void AddNewRaking(String name, int ileslow, float time, int how)
        {
            _package.AddRanking(name, time, ileslow, how);
        }

        public String GetRandomOneWord(Package wordWhichDiffers)
        {
            return _package.GetRandomWord(wordWhichDiffers);
        }

        public int ReturnCount()
        {
            return _package.ReturnCount();
        }


        public void AddPackage(string p, string e, string e1, string e2, int l)
        {
            _package.AddPackage(p,e,e1,e2,l);
        }

        public IQueryable<Package> ReturnWords()
        {
            return _package.ReturnAllWords();
        }

        /// <summary>
        /// Whatever ShowMeaning throws for a word reaches the caller unchanged. The settings page
        /// relies on that exception to decide which downloaded words still need their meanings.
        /// </summary>
        public String[] ReturnMeaning(String en)
        {
            return _package.ShowMeaning(en);
        }

        public void DeletePackage(String en)
        {
            _package.DeletePackage(en);
        }

        public IQueryable<Package> ReturnWordsByParameterGiven(String param)
        {
            return _package.ReturnWordsByParameter(param);
        }

        public IQueryable<Package> ReturnWordRandom()
        {
            return _package.ReturnRandomWord();
        }

        public void Save()
        {
            _package.Save();
        }

        public IQueryable<Package> ReturnStarsWord(String englishWord)
        {
            return _package.ReturnStarsForWord(englishWord);
        }

        public void AddStats(String englishWord,int score)
        {
            _package.AddStatisticsForWord(englishWord,score);
        }

        public void SetState(int set)
        {
            _package.SetAppWorkState(set);
        }

        public void SetSynchro(int set)
        {
            _package.SetSynchro(set);
        }

        public int TakeSet()
        {
            return _package.TakeAppWorkState();
        }

        public int TakeSynchro()
        {
           return _package.TakeAPPSynchro();
        }



        /// <summary>
        /// Forwards to ClearWords. The settings page calls this after the user confirms the word
        /// deletion.
        /// </summary>
        public void DeleteDataBase()
        {
            _package.ClearWords();
        }

        public void DeleteRanking()
        {
            _package.ClearRanking();
        }

        public Package ReturnInteligentWord()
        {
            return _package.ReturnInteligentWord();
        }
    }
}
