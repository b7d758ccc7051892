namespace DorraFen.Core.Enums;

/// <summary>
/// The seeded UASType ids.
/// </summary>
public enum UASTypes
{
    AreaI = 1,
    BlackSwift = 2,
    Barron = 3
}
