/*
 * Checks the Language lookup: Load_Language turns a language name and a numeric id into a text,
 * List_Lang returns the selectable names, and ReadlLicense fills a RichTextBox from a licence RTF
 * in a given folder or says which file it missed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Class_Language;
using Xunit;

namespace ClassLanguage.Tests
{
    public class LanguageTests
    {
        /// <summary>
        /// xUnit builds a new test class instance for each test, so each test gets its own
        /// Language.
        /// </summary>
        private readonly Language lang = new Language();

        /// <summary>
        /// Name matching ignores case, and "ÖSTERREICH" gives the German texts. An id with no
        /// entry, such as 99999, returns that language's file-error text instead of throwing.
        /// </summary>
        [Theory]
        [InlineData("Deutsch", "Abbrechen", "Fehler in Sprachdatei!")]
        [InlineData("ÖSTERREICH", "Abbrechen", "Fehler in Sprachdatei!")]
        [InlineData("english", "Cancel", "Error in language file!")]
        [InlineData("FrançaiS", "Annuler", "Erreur dans le fichier de langage!")]
        public void LoadLanguageAnyCaseAndUnknownId(string language, string cancel, string unknownId)
        {
            Assert.Equal(cancel, lang.Load_Language(language, 2));
            Assert.Equal(unknownId, lang.Load_Language(language, 99999));
        }

        [Theory]
        [InlineData("Deutsch", "Addon De-Installieren")]
        [InlineData("English", "Uninstall Addon")]
        [InlineData("Français", "Désintaller extension")]
        public void DiskCheckCommandAndUninstallLabel(string language, string uninstall)
        {
            Assert.Equal("Chkdsk /f", lang.Load_Language(language, 182));
            Assert.Equal(uninstall, lang.Load_Language(language, 222));
        }

        /// <summary>
        /// An unknown name and a null name give the same text, with no exception.
        /// </summary>
        [Fact]
        public void UnknownOrMissingLanguageIsNotAvailable()
        {
            Assert.Equal("Not available!", lang.Load_Language("Klingon", 2));
            Assert.Equal("Not available!", lang.Load_Language(null, 2));
        }

        [Fact]
        public void ListLangNamesAllLoad()
        {
            string[] names = lang.List_Lang();
            // Assert.Equal compares arrays element by element, so List_Lang must return these four
            // names in exactly this order. Each name must also be accepted by Load_Language.
            Assert.Equal(new[] { "Deutsch", "English", "Österreich", "Français" }, names);
            foreach (string name in names)
                Assert.NotEqual("Not available!", lang.Load_Language(name, 4));
        }

        [Fact]
        public void ReadlLicenseLoadsFileOrNamesTheMissingOne()
        {
            // A unique temp folder for each run, removed recursively in finally even when an
            // assert fails.
            string dir = Path.Combine(Path.GetTempPath(), "lic" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                File.WriteAllText(Path.Combine(dir, "Lizenz-ENG.rtf"), @"{\rtf1\ansi Licence text for tests\par}");
                using (var box = new RichTextBox())
                {
                    // Here the folder is passed without a trailing backslash, and below with one,
                    // so both forms must work.
                    lang.ReadlLicense(dir, "English", box);
                    Assert.Contains("Licence text for tests", box.Text);
                    lang.ReadlLicense(dir + @"\", "Österreich", box);
                    // Österreich uses the German file. When that file is missing, the box holds
                    // three lines: the message, a blank line, and the folder exactly as given with
                    // the file name appended.
                    Assert.Equal(new[] { "File not found:", "", dir + @"\Lizenz-DE.rtf" }, box.Lines);
                }
            }
            finally { Directory.Delete(dir, true); }
        }
    }
}
