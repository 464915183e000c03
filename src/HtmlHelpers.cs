/*
 * Renders Markdown text to HTML with Markdig, wraps it in a minimal page with the given title, and
 * writes that page to a file.
 */
using Markdig;

namespace Galvaza.Shared.Generic;

public static class HtmlHelpers
{
    public static FileInfo WriteHtml(this FileInfo file, string title, string text)
    {
        // Overwrites any existing file; the same FileInfo comes back for chaining.
        File.WriteAllText(file.FullName, title.Html(Markdown.ToHtml(text)));
        return file;
    }

    /// <summary>
    /// The $$ raw string keeps single braces literal and interpolates only {{...}}; indentation up
    /// to the closing quotes is stripped.
    /// </summary>
    public static string Html(this string title, string body) => $$"""
                                                                    <html>
                                                                    <head>
                                                                        <title>{{title}}</title>
                                                                    </head>
                                                                    <body>
                                                                    {{body}}
                                                                    </body>
                                                                    </html>
                                                                    """;
}
