/*
 * Settings for the "OSM" section name; Host has no default and starts null.
 */
namespace DorraFen.Core.ConfigurationModels;

public class OSMOptions
{
    public const string SECTION_NAME = "OSM";

    public string Host { get; set; }
}
