/*
 * Tests the text and I/O helpers: writing an HTML page from markdown over an existing file,
 * decoding HTTP content as JSON or text, round-tripping several string encodings, and
 * case-insensitive comparison and title casing.
 */
using System.Text;

namespace Galvaza.Shared.Generic.Tests;

public class TextTests
{
    [Fact]
    public void WriteHtmlOverwritesTheFileWithAPage()
    {
        FileInfo file = new(Path.GetTempFileName());
        try
        {
            // Seeding old text shows that WriteHtml replaces the file's contents instead of
            // appending.
            File.WriteAllText(file.FullName, "old text");
            string page = File.ReadAllText(file.WriteHtml("Notes", "# Hi").FullName);

            Assert.Contains("<title>Notes</title>", page);
            Assert.Contains("<h1>Hi</h1>", page);
            Assert.DoesNotContain("old text", page);
        }
        finally
        {
            // The temp file is removed even when an assertion fails.
            file.Delete();
        }
    }

    [Fact]
    public async Task HttpContentDecodesJsonAndText()
    {
        Assert.Equal(new Point(1, 2), await new StringContent("""{"X":1,"Y":2}""", Encoding.UTF8, "application/json").DecodeJson<Point>());
        // A JSON null body decodes to null rather than throwing.
        Assert.Null(await new StringContent("null", Encoding.UTF8, "application/json").DecodeJson<Point>());
        Assert.Equal("hello", await new StringContent("hello").DecodeString());
    }

    [Fact]
    public void EncodingsRoundTrip()
    {
        // The space, ampersand and accented letter give each encoding a separator, a reserved
        // character and a non-ASCII letter to carry.
        const string text = "a b&é";

        Assert.Equal(text, text.Encode().Decode());
        Assert.Equal(text, text.Encode64().Decode64());
        Assert.Equal(text, text.EncodeHex().DecodeHex());
        Assert.Equal("6869", "hi".EncodeHex());
        // WebSafe writes a space as '+', while UriSafe writes it as '%20'.
        Assert.Equal("a+b", "a b".WebSafe());
        Assert.Equal("a%20b", "a b".UriSafe());
    }

    [Fact]
    public void CompareIgnoresCaseAndTitleCaseKeepsCapitals()
    {
        Assert.True("abc".IsEqual("ABC"));
        Assert.Equal("Hello World", "hello world".ToCamelCase());
        // An all-capital word stays unchanged, while lowercase words gain a capital first letter.
        Assert.Equal("NASA Rocks", "NASA rocks".ToCamelCase());
    }
}
