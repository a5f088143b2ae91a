/*
 * Reads a stream to a string, first wrapping it in a gzip or deflate decompressor when the
 * encoding name matches. The comparison is ordinal and case-sensitive, so "GZIP", or a list such
 * as "gzip, br", falls through and the raw bytes are read as text.
 */
using System.IO.Compression;

namespace Quarevio.Core.Http;

public static class HttpStreamExtensions
{
    public const string GZipEncoding = "gzip";
    public const string DeflateEncoding = "deflate";

    private static async Task<string> DecompressGzipAsync(this Stream stream, CancellationToken cancellationToken)
    {
        // Disposing the GZipStream also disposes the wrapped stream, because leaveOpen is not set.
        await using GZipStream decompressStream = new(stream, CompressionMode.Decompress);
        return await decompressStream.ReadAsStringAsync(cancellationToken);
    }

    private static async Task<string> DecompressDeflateAsync(this Stream stream, CancellationToken cancellationToken)
    {
        await using DeflateStream decompressStream = new(stream, CompressionMode.Decompress);
        return await decompressStream.ReadAsStringAsync(cancellationToken);
    }

    private static async Task<string> ReadAsStringAsync(this Stream stream, CancellationToken cancellationToken)
    {
        using StreamReader reader = new(stream);
        // StreamReader detects a byte order mark and otherwise decodes UTF-8; disposing it closes
        // the stream.
        return await reader.ReadToEndAsync(cancellationToken);
    }

    public static Task<string> ReadAsStringAsync(this Stream body, string? encoding, CancellationToken cancellationToken)
    {
        if (GZipEncoding.Equals(encoding))
        {
            return body.DecompressGzipAsync(cancellationToken);
        }

        if (DeflateEncoding.Equals(encoding))
        {
            return body.DecompressDeflateAsync(cancellationToken);
        }

        return body.ReadAsStringAsync(cancellationToken);
    }
}
