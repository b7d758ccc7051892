/*
 * Turns one raw IWG1 comma-separated line into a flat position and weather record: IWGDTO does the
 * field parsing with the supplied common-name mappings, and this class copies the parsed values
 * across. The factory does not let exceptions escape. Blank input, a line without the IWG1 prefix,
 * a missing or too-short tail number or flight id, or any exception raised while parsing all yield
 * a fresh empty instance. That instance has a null TailNumber and a DateTime.MinValue Timestamp,
 * so callers must test those fields instead of catching.
 */
using Newtonsoft.Json;
using Serilog;

namespace DorraFen.Core.DTOs;

public class AircraftDataDTO
{
    private static readonly char[] COMMA_DELIMITER = [','];

    [JsonProperty(PropertyName = "date")]
    public string Date => Timestamp.ToShortDateString();

    [JsonProperty(PropertyName = "id")]
    public string Id { get; set; } = Guid.NewGuid().ToString();

    public string TailNumber { get; set; }

    public string flightid { get; set; }

    public DateTime Timestamp { get; set; }

    public double Latitude { get; set; }

    public double Longitude { get; set; }

    public double? SOG { get; set; }

    public double? COG { get; set; }

    public double? WindSpeed { get; set; }

    public double? WindDirection { get; set; }

    public double? gforce { get; set; }

    public double? AirTemp { get; set; }

    public bool IncludeWindBarb { get; set; }

    public int IsDefaultWindBarb { get; set; }

    public string IWG_RAW { get; set; }

    public static AircraftDataDTO GenFromIWG1Message(string iwg1Msg, IEnumerable<IWGCommonNamesDTO> argIWGCommonNamesDTO)
    {
        AircraftDataDTO rtnData = new();

        try
        {
            // The null and blank check runs first, so every later path, the catch block included,
            // sees a non-null message it can slice.
            if (string.IsNullOrWhiteSpace(iwg1Msg) || !iwg1Msg.StartsWith("IWG1,"))
            {
                return rtnData;
            }

            IWGDTO iwgOBJ = new(iwg1Msg, argIWGCommonNamesDTO);

            if (iwgOBJ.TailNumber == null || iwgOBJ.TailNumber.Length < 2)
            {
                return rtnData;
            }
            else if (iwgOBJ.flightid.Length < 2 || iwgOBJ.TailNumber.Length < 2)
            {
                return rtnData;
            }

            // IncludeWindBarb and IsDefaultWindBarb are not set here and stay at false and 0.
            return new()
            {
                AirTemp = iwgOBJ.AirTemp,
                COG = iwgOBJ.COG,
                Latitude = iwgOBJ.Latitude,
                Longitude = iwgOBJ.Longitude,
                SOG = iwgOBJ.SOG,
                TailNumber = iwgOBJ.TailNumber,
                Timestamp = iwgOBJ.Timestamp,
                WindDirection = iwgOBJ.WindDirection,
                WindSpeed = iwgOBJ.WindSpeed,
                gforce = iwgOBJ.gforce,
                flightid = iwgOBJ.flightid,
                IWG_RAW = iwg1Msg
            };
        }
        catch (Exception ex)
        {
            // Only the start of the message is logged: a 200-character line logs its first 80
            // characters, while a 30-character line logs all 30.
            Log.Error(ex,$"AircraftDataDTO GenFromIWG1Message. Error creating AircraftDataDTO! iwg1Msg: {iwg1Msg[..Math.Min(80, iwg1Msg.Length)]}");
        }

        return rtnData;
    }
}
