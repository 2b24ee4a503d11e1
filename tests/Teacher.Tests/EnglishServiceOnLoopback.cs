using System;
using System.Linq;
using System.Threading;
using EnglishService;
using Microsoft.AspNetCore.Builder;

namespace Teacher.Tests
{
    /// <summary>The English word service stand-in on loopback, at the address of ServiceReferences.ClientConfig.
    /// It answers the meanings of its first new word last, so that the replies come back in another
    /// order than asked.</summary>
    internal sealed class EnglishServiceOnLoopback : IDisposable, IEnglish
    {
        private readonly English english = new English();
        private readonly WebApplication app;

        public EnglishServiceOnLoopback()
        {
            // Passing this as the IEnglish makes the endpoint answer through the delay below; the
            // port has to match the address that the app's client config calls.
            app = Program.Create(new[] { "--urls", "http://localhost:5080", "--Logging:LogLevel:Default=Warning" }, this);
            app.StartAsync().GetAwaiter().GetResult();
        }

        public string[] Words
        {
            get { return english.ReturnEnglishWord("", ""); }
        }

        public string[] ReturnEnglishWord(string a, string h)
        {
            return english.ReturnEnglishWord(a, h);
        }

        public string[] DownloadMeaningsByEnglish(string word, string a, string h)
        {
            if (word == "candid")
            {
                // Holding candid back 500 ms makes its reply arrive after the others, so the tests
                // see whether each word keeps its own meanings.
                Thread.Sleep(500);
            }
            return english.DownloadMeaningsByEnglish(word, a, h);
        }

        public void Dispose()
        {
            app.StopAsync().GetAwaiter().GetResult();
        }
    }
}
