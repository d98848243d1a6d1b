/*
 * Measures how much of a local text reappears in web pages by turning both sides into sets of
 * five-word runs. Each page's score is the share of the text's runs that it also contains.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace Pelteria.PlagiarismAnalyzer
{
    public class CLIAnalyser
    {
        public const string PelteriaCLIExample = "DorneDor essay.txt https://example.com/page.html [more pages]";

        public void Execute(string[] args)
        {
            // Needs the text file path, then at least one page address.
            if (args.Length < 2)
                throw new ArgumentException("Invalid arguments");
            var text = Runs(File.ReadAllText(args[0]));
            // Text under five words yields an empty set; this check also keeps the division below
            // from dividing by zero.
            if (text.Count == 0)
                throw new ArgumentException("The text has fewer than five words");
            foreach (var page in args.Skip(1))
            {
                var client = new WebClient();
                client.Headers["User-Agent"] = Program.Name;
                var runs = Runs(client.DownloadString(page));
                // Integer division truncates, so 1 matching run out of 3 prints 33.
                Console.WriteLine(page + ": " + 100 * text.Count(runs.Contains) / text.Count + "% copied");
            }
        }

        private static HashSet<string> Runs(string text)
        {
            // Tags become spaces so words on either side stay apart, and lowercasing makes matches
            // case-insensitive.
            var words = Regex.Matches(Regex.Replace(text, "<[^>]*>", " "), @"\w+").Select(m => m.Value.ToLower()).ToArray();
            // Seven words give 3 runs, starting at 0, 1 and 2; repeated runs collapse in the set.
            return Enumerable.Range(0, Math.Max(words.Length - 4, 0)).Select(i => string.Join(" ", words, i, 5)).ToHashSet();
        }
    }
}
