// Stand-in for the maker's own OMAO.Common.Extensions library, which is not served: only the two
// members the program calls, written from their callers.
namespace OMAO.Common.Extensions;

public static class DateTimeExtensions
{
    /// <summary>
    /// Seconds since 1970-01-01 UTC to a DateTime (the callers mark its kind themselves).
    /// </summary>
    public static DateTime ConvertFromUnixTimestamp(this double timestamp)
    {
        return DateTime.UnixEpoch.AddSeconds(timestamp);
    }

    /// <summary>
    /// A DateTime to seconds since 1970-01-01 UTC; with isUtc false the value is first taken as
    /// local time and turned into UTC.
    /// </summary>
    public static double ToUnixDate(this DateTime date, bool isUtc)
    {
        var utc = isUtc ? DateTime.SpecifyKind(date, DateTimeKind.Utc) : date.ToUniversalTime();
        return (utc - DateTime.UnixEpoch).TotalSeconds;
    }
}
