/*
 * Converts the markdown file named on the command line into an HTML page beside it, titled from
 * the file name, then prints the page's path with version and runtime details.
 */
using Galvaza.Shared.Generic;

if (args.Length == 0 || !File.Exists(args[0]))
{
    Console.Error.WriteLine("Usage: dotnet run --project example -- <markdown file>");
    // A missing argument or nonexistent file exits with 1; success returns 0 at the end.
    return 1;
}

FileInfo markdown = new(args[0]);
string title = Path.GetFileNameWithoutExtension(markdown.Name).ToCamelCase();
FileInfo page = new FileInfo(Path.ChangeExtension(markdown.FullName, ".html")).WriteHtml(title, File.ReadAllText(markdown.FullName));

Console.WriteLine($"Wrote {page.FullName}");
Console.WriteLine($"{ProjectExtensions.Name} {ProjectExtensions.Version}: {AppDomain.Description} ({AppDomain.RuntimeVersion})");
return 0;
