// Stand-in for the English word web service (English.svc): the two operations that the app calls,
// over the words of words.txt beside it (one word a line: the word and its meanings, split by '|').
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;

namespace EnglishService
{
    [ServiceContract(Name = "IEnglish", Namespace = "http://tempuri.org/")]
    public interface IEnglish
    {
        [OperationContract]
        string[] ReturnEnglishWord(string a, string h);

        [OperationContract]
        string[] DownloadMeaningsByEnglish(string word, string a, string h);
    }

    public class English : IEnglish
    {
        private static string[][] Words()
        {
            return File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "words.txt"))
                .Where(line => line.Trim() != "")
                .Select(line => line.Split('|'))
                .ToArray();
        }

        /// <summary>Every English word that the service holds.</summary>
        public string[] ReturnEnglishWord(string a, string h)
        {
            return Words().Select(word => word[0]).ToArray();
        }

        /// <summary>The word's three meanings, "" where it has fewer.</summary>
        public string[] DownloadMeaningsByEnglish(string word, string a, string h)
        {
            var found = Words().First(w => w[0] == word);
            return Enumerable.Range(1, 3).Select(i => found.ElementAtOrDefault(i) ?? "").ToArray();
        }
    }
}
