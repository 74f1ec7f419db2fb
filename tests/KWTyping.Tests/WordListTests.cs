/*
 * Reads the Language submenu headers from MainWindow.xaml, asks WordList for each header's words
 * and requires every character, uppercased, to appear among CharDic's key data values; a second
 * test requires that an unlisted language name yields the same words as "ABC".
 */
using System.Linq;
using System.Xml.Linq;
using KWTypeing;
using Xunit;

namespace KWTyping.Tests
{
    public class WordListTests
    {
        [Fact]
        public void EveryLanguageMenuEntryGivesWordsThatCanBeTyped()
        {
            // Without this namespace, Descendants finds no MenuItem elements in the XAML.
            XNamespace ns = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
            var headers = XDocument.Load("MainWindow.xaml").Descendants(ns + "MenuItem")
                .Single(x => (string)x.Attribute("Header") == "Language")
                .Elements(ns + "MenuItem").Select(x => (string)x.Attribute("Header")).ToList();
            var letters = new CharDic().CreateKeyData().Values.ToList();

            // Adding or removing a menu entry means changing this count.
            Assert.Equal(20, headers.Count);
            foreach (var header in headers)
            {
                var words = new WordList().GetWordList(header);

                Assert.NotEmpty(words);
                Assert.All(words, word =>
                {
                    Assert.NotEmpty(word);
                    Assert.All(word, c => Assert.Contains(char.ToUpper(c), letters));
                });
            }
        }

        [Fact]
        public void UnknownLanguageGivesTheWordsOfAbc()
        {
            var abc = new WordList().GetWordList("ABC").OrderBy(x => x);

            // Sorting both lists makes the comparison ignore order, though duplicates still count.
            Assert.Equal(abc, new WordList().GetWordList("Cobol").OrderBy(x => x));
        }
    }
}
