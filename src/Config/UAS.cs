namespace DorraFen.Core.Config;

/// <summary>
/// The UAS sources by their UASType ids, as UASBaseHttpDataRetrivalService switches on them.
/// </summary>
public enum UAS
{
    AreaI = 1,
    BlackSwift = 2,
    Barron = 3
}
