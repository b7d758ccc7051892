/*
 * Downloads balloon positions from a remote API, keeps the latest non-empty response as a JSON
 * file under wwwroot/windbornepositions, and serves a filtered view of that file.
 * CallWindborneApiAsync writes the cache and FetchWindbornePositionsAsync only reads it, so
 * positions exist only after a successful call. Both methods build the same path from
 * _cacheFilePath. The two classes at the end are the JSON shape both methods deserialize.
 */
using DorraFen.Core.Data;
using DorraFen.Core.Services;
using DorraFen.Core.Services.Interfaces;
using AutoMapper;
using Jose;
using Newtonsoft.Json;
using Serilog;
using System.Text;

public class WindborneService : BaseService, IWindborneService
{
    private readonly IHttpClientFactory _httpClientFactory;
    private readonly string _clientId;
    private readonly string _apiKey;
    private readonly string _host;
    /// <summary>
    /// A file name only. It is joined to the positions directory, which is relative to the
    /// process's working directory.
    /// </summary>
    private readonly string _cacheFilePath = "windborne_positions.json";

    public WindborneService(IMapper mapper, AOContext context, IHttpClientFactory httpClientFactory, IConfiguration configuration) : base(mapper, context)
    {
        _httpClientFactory = httpClientFactory;
        // Missing settings fall back to fixed strings, so construction never fails for lack of
        // configuration.
        _clientId = configuration["Windborne:ClientId"] ?? "YOUR_CLIENT_ID";
        _apiKey = configuration["Windborne:ApiKey"] ?? "YOUR_API_KEY";
        _host = configuration["Windborne:Host"] ?? "https://windbornesystems.com";
    }

    /// <summary>
    /// Returns the text SUCCESS only when the API answers with a success status and at least one
    /// position. Every other outcome, including exceptions, returns ERROR and leaves any earlier
    /// cache file in place.
    /// </summary>
    public async Task<string> CallWindborneApiAsync()
    {
        string returnText = "ERROR";

        try
        {
            string windbornepositionsDirectory = Path.Combine("wwwroot", "windbornepositions");
            Directory.CreateDirectory(windbornepositionsDirectory);

            var payload = new Dictionary<string, object>
            {
                { "client_id", _clientId },
                { "iat", DateTimeOffset.UtcNow.ToUnixTimeSeconds() }
            };

            // The token is an HS256 JWT carrying the client id and the current Unix time as iat,
            // signed with the API key's UTF-8 bytes. It then serves as the password in a Basic
            // header of client id and token.
            string token = Jose.JWT.Encode(payload, Encoding.UTF8.GetBytes(_apiKey), JwsAlgorithm.HS256);
            HttpClient httpClient = _httpClientFactory.CreateClient();
            httpClient.Timeout = TimeSpan.FromMinutes(5);
            byte[] credentialsBytes = Encoding.ASCII.GetBytes($"{_clientId}:{token}");
            httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", Convert.ToBase64String(credentialsBytes));
            var response = await httpClient.GetAsync(_host + "/api/v1/mts/positions.json");

            if (!response.IsSuccessStatusCode)
            {
                var errorContent = await response.Content.ReadAsStringAsync();
                Log.Error($"WindborneService API call failed: {response.StatusCode} - {errorContent}");
                returnText = "ERROR";
                return returnText;
            }

            var content = await response.Content.ReadAsStringAsync();
            PositionResponse? result = JsonConvert.DeserializeObject<PositionResponse>(content);
            if (result?.Positions != null && result.Positions.Count > 0)
            {
                string cacheFilePath = Path.Combine(windbornepositionsDirectory, _cacheFilePath);
                // The raw response text is saved, not the parsed object, so the file keeps every
                // field the API sent.
                await File.WriteAllTextAsync(cacheFilePath, content);
                Log.Information($"WindborneService CallWindborneApiAsync Balloons Returned: {result.Positions.Count}");
                returnText = "SUCCESS";
            }
            else
            {
                Log.Information("WindborneService CallWindborneApiAsync No Balloons Returned");
                returnText = "ERROR";
            }

            return returnText;
        }
        catch (Exception ex)
        {
            Log.Error(ex, "WindborneService CallWindborneApiAsync CATCH ERROR");
            returnText = "ERROR";
            return returnText;
        }
    }

    /// <summary>
    /// A missing file, or any read or parse error, gives an empty list.
    /// </summary>
    public async Task<List<BalloonPosition>> FetchWindbornePositionsAsync()
    {
        try
        {
            string windbornepositionsDirectory = Path.Combine("wwwroot", "windbornepositions");
            string cacheFilePath = Path.Combine(windbornepositionsDirectory, _cacheFilePath);
            if (File.Exists(cacheFilePath))
            {
                string content = await File.ReadAllTextAsync(cacheFilePath);
                PositionResponse? result = JsonConvert.DeserializeObject<PositionResponse>(content);
                // The bounds are exclusive. Latitude 25 with longitude -80 is kept, while latitude
                // 60 or longitude -10 is dropped, as is any position east of longitude -10.
                List<BalloonPosition>? filteredResults = result?.Positions
                    ?.Where(p => p.Latitude > 1 && p.Latitude < 60 &&
                                 p.Longitude > -170 && p.Longitude < -10)
                    .ToList();
                return filteredResults ?? new List<BalloonPosition>();
            }
            else
            {
                return new List<BalloonPosition>();
            }
        }
        catch (Exception)
        {
            return [];
        }
    }

}

public class PositionResponse
{
    public List<BalloonPosition>? Positions { get; set; }
}

/// <summary>
/// Property names match the API's snake_case keys, such as ascent_rate, because Newtonsoft.Json
/// matches names without regard to case.
/// </summary>
public class BalloonPosition
{
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public double Altitude { get; set; }
    public double? Ascent_Rate { get; set; }
    public string? Last_Transmission_Time { get; set; }
    public string? Mission_Id { get; set; }
    public string? Updated_At { get; set; }
    public double? Altitude_Ft { get; set; }
    public double? Uncorrected_Pressure { get; set; }
    public double? Corrected_Pressure { get; set; }
    public string? Corrected_Pressure_Updated_At { get; set; }
}
