using System.ComponentModel.DataAnnotations.Schema;

namespace DorraFen.Core.Entities;

/// <summary>
/// No property is marked [Key] or named Id, so EF Core cannot infer a key from this class alone.
/// Init-only properties are set only at creation.
/// </summary>
[Table("SystemLog")]
public class SystemLog
{
    /// <summary>
    /// General text message
    /// </summary>
    public string? Message { get; init; }

    /// <summary>
    /// The message template string used to generate the Message property
    /// </summary>
    public string? MessageTemplate { get; init; }

    /// <summary>
    /// Log event level for this message
    /// </summary>
    public int Level { get; init; }

    /// <summary>
    /// Event message creation time
    /// </summary>
    public DateTime Timestamp { get; init; }

    /// <summary>
    /// Exception text
    /// </summary>
    public string? Exception { get; init; }
}
