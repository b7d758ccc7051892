using System.IO.Compression;
using System.Text;

namespace DorraFen.Core.Extensions;

public static class ConversionExtensions
{
    public static readonly DateTime GPS_EPOCH = new(1980, 1, 6, 0, 0, 0, DateTimeKind.Utc);

    /// <summary>
    /// GPS time in microseconds since 1980-01-06 UTC to a UTC DateTime.
    /// </summary>
    public static DateTime GpsTimeToDateTime(this ulong gpsMicroseconds)
    {
        return GPS_EPOCH.AddTicks((long)gpsMicroseconds * 10);
    }

    /// <summary>
    /// Base64 text of Brotli-compressed bytes to the decompressed UTF-8 text.
    /// </summary>
    public static async Task<string> FromBrotliAsync(this string base64Text)
    {
        using var input = new MemoryStream(Convert.FromBase64String(base64Text));
        using var brotli = new BrotliStream(input, CompressionMode.Decompress);
        using var reader = new StreamReader(brotli, Encoding.UTF8);
        return await reader.ReadToEndAsync();
    }
}
