/*
 * Converts strings to Base64 GZip text and back. Text is UTF-8 encoded, gzipped into a
 * MemoryStream and Base64-encoded. The reverse path decodes Base64 into a stream and decompresses
 * it into text. Null or empty Base64 input decodes to an empty string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace Quarevio.Core.Extensions;
public static class GZipExtensions
{
    private static Stream ToGZipCompressedStream(string input)
    {
        // Disposing the source after compressing is fine, because the result is written to a
        // separate MemoryStream.
        using var source = new MemoryStream(Encoding.UTF8.GetBytes(input));
        return source.ToGZipCompressedStream();
    }

    public static Stream ToGZipCompressedStream(this Stream stream)
    {
        var compressed = new MemoryStream();
        // leaveOpen is true, so disposing the GZipStream writes the trailer without closing the
        // MemoryStream that is returned.
        using (var gzip = new GZipStream(compressed, CompressionMode.Compress, true))
        {
            stream.CopyTo(gzip);
        }
        // Rewinding lets callers read the compressed bytes from the start. The caller owns the
        // stream and disposes it.
        compressed.Seek(0, SeekOrigin.Begin);

        return compressed;
    }

    public static string ToBase64GZipCompressedString(this string input)
    {
        using var compressedStream = ToGZipCompressedStream(input);
        return ToBase64EncodedString(compressedStream);
    }

    private static string ToBase64EncodedString(Stream stream)
    {
        // Length is checked but copying starts at the current position, so the stream should sit
        // at its start, as ToGZipCompressedStream leaves it.
        if (stream == null || stream.Length == 0)
        {
            return string.Empty;
        }

        using var ms = new MemoryStream();
        stream.CopyTo(ms);
        return Convert.ToBase64String(ms.ToArray());
    }

    public static Stream ToDecodedBase64Stream(this string input)
    {
        if (string.IsNullOrEmpty(input))
        {
            return new MemoryStream();
        }

        return new MemoryStream(Convert.FromBase64String(input));
    }

    private static string ToDecompressedGZipString(Stream stream)
    {
        if (stream == null || stream.Length == 0)
        {
            return string.Empty;
        }

        // StreamReader decodes as UTF-8 by default, which matches the encoding used when
        // compressing.
        using var gzip = new GZipStream(stream, CompressionMode.Decompress);
        using var reader = new StreamReader(gzip);

        return reader.ReadToEnd();
    }

    public static string ToDecompressedGZipStringFromBase64String(this string input)
    {
        if (string.IsNullOrEmpty(input))
        {
            return string.Empty;
        }

        using var stream = ToDecodedBase64Stream(input);
        return ToDecompressedGZipString(stream);
    }
}
