/*
 * Loads language files from Resources/Languages beside the test binaries through TextManager and
 * checks the lookups. Two tests first write their own .po.txt files there, in gettext form, one
 * with CRLF line ends and one with plain LF.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class TextManagerTests
{
    [Fact]
    public void FrenchLoadsAndTranslates()
    {
        Assert.True(TextManager.LoadLanguage("fr"));
        Assert.Equal("PAIEMENT REFUSÉ.", TextManager.GetText("PAYMENT DECLINED."));
        // A key missing from the file comes back unchanged.
        Assert.Equal("NOT IN THE FILE", TextManager.GetText("NOT IN THE FILE"));
    }

    [Fact]
    public void DefaultOrMissingLanguageIsNotLoaded()
    {
        TextManager.LoadLanguage("fr");
        Assert.False(TextManager.LoadLanguage("no such language"));
        // After these failed loads the English key comes back, so the French table loaded first is
        // no longer in use.
        Assert.False(TextManager.LoadLanguage(null));
        Assert.Equal("PAYMENT DECLINED.", TextManager.GetText("PAYMENT DECLINED."));
    }

    [Fact]
    public void MultiLineEntriesJoinAndEmptyTranslationsKeepTheirKey()
    {
        string folder = Path.Combine(AppContext.BaseDirectory, "Resources", "Languages");
        // The first entry's id and translation are split over quoted continuation lines holding an
        // escaped \n; the second entry has an empty msgstr.
        File.WriteAllText(Path.Combine(folder, "multiline.po.txt"),
            "msgid \"\"\r\n\"TWO\\n\"\r\n\"LINES\"\r\nmsgstr \"\"\r\n\"DEUX\\n\"\r\n\"LIGNES\"\r\n\r\n" +
            "msgid \"EMPTY\"\r\nmsgstr \"\"\r\n");

        Assert.True(TextManager.LoadLanguage("multiline"));
        Assert.Equal("DEUX\nLIGNES", TextManager.GetText("TWO\nLINES"));
        // An empty translation falls back to its key.
        Assert.Equal("EMPTY", TextManager.GetText("EMPTY"));

        // each translated character once, and no newline
        Assert.Equal("DEUXLIGNS".OrderBy(c => c), TextManager.GetAllCharactersForLanguage().OrderBy(c => c));
    }

    [Fact]
    public void PlainLineFeedsAndALastLineWithoutNewlineKeepEveryEntry()
    {
        string folder = Path.Combine(AppContext.BaseDirectory, "Resources", "Languages");
        // Plain LF line ends and no newline after the last msgstr: the NIGHT entry must still be
        // read.
        File.WriteAllText(Path.Combine(folder, "lf.po.txt"),
            "msgid \"DAY\"\nmsgstr \"JOUR\"\n\nmsgid \"NIGHT\"\nmsgstr \"NUIT\"");

        Assert.True(TextManager.LoadLanguage("lf"));
        Assert.Equal("JOUR", TextManager.GetText("DAY"));
        Assert.Equal("NUIT", TextManager.GetText("NIGHT"));
    }
}
