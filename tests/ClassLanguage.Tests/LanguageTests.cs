using Class_Language;
using Xunit;

namespace ClassLanguage.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void ListLangHasFour()
        {
            Assert.Equal(4, new Language().List_Lang().Length);
        }
    }
}
