using System.Globalization;
using System.Net;
using System.Text;

namespace Galvaza.Shared.Generic;

public static class StringHelper
{
    private static readonly TextInfo ForTitleCase = new CultureInfo("en-US", useUserOverride: false).TextInfo;
    
    // --- Synchronous String Encoding/Decoding ---

    // URL-safe encoding/decoding (useful for PHP)
    public static string Encode(this string data) => WebUtility.UrlEncode(data);

    // Base64 for both
    public static string Encode64(this string data) => Convert.ToBase64String(Encoding.UTF8.GetBytes(data));

    // Hex for both (PHP: bin2hex, C#: Convert)
    public static string EncodeHex(this string data) 
        => string.Concat(Encoding.UTF8.GetBytes(data).Select(b => b.ToString("X2")));

    public static string Decode(this string data) => WebUtility.UrlDecode(data);

    // Base64 for both
    public static string Decode64(this string data) => Encoding.UTF8.GetString(Convert.FromBase64String(data));

    // Hex for both (PHP: hex2bin, C#: Convert)
    public static string DecodeHex(this string data) 
        => Encoding.UTF8.GetString(Enumerable.Range(0, data.Length / 2).Select(i => Convert.ToByte(data.Substring(i * 2, 2), 16)).ToArray());
    
    /// <summary>
    /// Ignores case using invariant rules, so "ABC" matches "abc"; a null data throws.
    /// </summary>
    public static bool IsEqual(this string data, string value) => data.Equals(value, StringComparison.InvariantCultureIgnoreCase);
    
    /// <summary>
    /// Capitalises each word with fixed en-US rules ("hello world" gives "Hello World"), and words
    /// already in all caps stay unchanged.
    /// </summary>
    public static string ToCamelCase(this string data) => ForTitleCase.ToTitleCase(data);

    // --- Synchronous Character Encoding ---
    
    public static string WebSafe(this string data) => WebUtility.UrlEncode(data);
    /// <summary>
    /// Spaces become %20 here, while WebSafe and Encode turn them into +.
    /// </summary>
    public static string UriSafe(this string data) => Uri.EscapeDataString(data);
}
