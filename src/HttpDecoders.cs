/*
 * Reads an HTTP body as deserialized JSON or as text, passing the cancellation token through; a
 * JSON null body yields null.
 */
using System.Net.Http.Json;

namespace Galvaza.Shared.Generic;

public static class HttpDecoders
{
    public static async Task<T?> DecodeJson<T>(this HttpContent content, CancellationToken stoppingToken = default) => await content.ReadFromJsonAsync<T>(stoppingToken);

    public static async Task<string> DecodeString(this HttpContent content, CancellationToken stoppingToken = default) => await content.ReadAsStringAsync(stoppingToken);
}
