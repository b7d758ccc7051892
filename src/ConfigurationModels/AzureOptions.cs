/*
 * Azure settings for the "Azure" section name: two tokens that default to empty strings, and an
 * NPAD host URL.
 */
namespace DorraFen.Core.ConfigurationModels;

public class AzureOptions
{
    public const string SECTION_NAME = "Azure";

    public string DorraFenToken { get; set; } = "";
    public string NPADToken { get; set; } = "";
    public string NPADHost { get; set; } = "https://npad-functions.example";
}
