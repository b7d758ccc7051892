/*
 * Registers the HTTP GET endpoints of a minimal API. Each endpoint resolves a service from
 * dependency injection, binds query values such as arg1, tailNumber or unixTimeCutoff, and passes
 * them to one service call whose result is wrapped in a 200 response. Routes are built by
 * prefixing a method name with /api/ or /dalmelia/. Data queries turn an optional Unix time into a
 * UTC cutoff through two helpers that differ only in their default window. GetFromMDS is the one
 * route that dispatches on its argument instead of mapping to a single call.
 */
using System.Net.Mime;
using System.Text.Json;
using System.Xml.Linq;
using DorraFen.Core.DTOs;
using DorraFen.Core.Services;
using DorraFen.Core.Services.Interfaces;
using DorraFen.Core.Services.Interfaces.UAS;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Routing;
using Newtonsoft.Json;
using OMAO.Common.Extensions;
using Serilog;

namespace DorraFen.Core.Extensions;

public static class WebApplicationExtensions
{
    	/// <summary>
    	/// Builds a route under /dalmelia/, so "status" gives /dalmelia/status; only the status
    	/// endpoint uses it.
    	/// </summary>
    	private static string genDalmeliaUrl(string methodName)
	{ 
		return "/dalmelia/" + methodName;
	}
    
    /// <summary>
    /// Builds a route under /api/, so "GetAirports" becomes /api/GetAirports; the name is neither
    /// escaped nor checked.
    /// </summary>
    private static string genApiUrl(string methodName)
	{ 
		return "/api/" + methodName;
	}

	/// <summary>
	/// Parameters are bound by name, so when a required string such as arg1 is missing from the
	/// query, ASP.NET Core rejects the request with 400 before the handler runs, while nullable
	/// ones such as unixTimeCutoff become null.
	/// </summary>
	public static void MapAPIs(this WebApplication app)
	{

		// HDOB data uses the one-hour default window from getHDOBsCutoffFromUnixtime, while the
		// other data queries default to twelve hours.
		app.MapGet(genApiUrl("GetAirForceHDOBs"), async (IAirForceService service, double? unixTimeCutoff) =>
			{
				var hdobs = await service.GetAirForceHDObsAsync(getHDOBsCutoffFromUnixtime(unixTimeCutoff));
				return Results.Ok(hdobs);
			});
		app.MapGet(genApiUrl("GetDALMELIAAircraftData"), async (INOAAAircraftService service, string tailNumber, double? unixTimeCutoff) =>
		{
			var data = await service.GetDalmeliaAircraftDataAsync(tailNumber, getCutoffFromUnixtime(unixTimeCutoff));
			return Results.Ok(data);
		});

		// Only DeleteFDLog is matched as a case-insensitive prefix, so DeleteFDLog42 or
		// deletefdlog passes; every other name must match exactly, including case. GetDrops,
		// ReversePoints, GetLandMarks and RefreshScreen800WayPoints forward arg1 to GetFromMDS,
		// SetDrops and SetLandMarks go to SetFileToMDS and wait for its task, and any other value
		// yields 404 with the text BadArgumentSent.
		app.MapGet(genApiUrl("GetFromMDS"), async (INOAAAircraftService service, string arg1) =>
		{
			if (arg1.StartsWith("DeleteFDLog", StringComparison.OrdinalIgnoreCase))
				return Results.Ok(service.GetFromMDS(arg1));

			if (arg1 == "GetDrops")
				return Results.Ok(service.GetFromMDS(arg1));

			if (arg1 == "ReversePoints")
				return Results.Ok(service.GetFromMDS(arg1));

			if (arg1 == "SetDrops")
				return Results.Ok(service.SetFileToMDS(arg1).Result);

			if (arg1 == "GetLandMarks")
				return Results.Ok(service.GetFromMDS(arg1));

			if (arg1 == "RefreshScreen800WayPoints")
				return Results.Ok(service.GetFromMDS(arg1));

			if (arg1 == "SetLandMarks")
				return Results.Ok(service.SetFileToMDS(arg1).Result);

			// This is the one branch that does not forward arg1: it sends the name SetWayPoint1
			// and logs the result before returning it.
			if (arg1 == "SetWayPoints")
			{
				Log.Information("dev WebApplicationExtensions SetWayPoints. Start! ");

				var myResult = service.SetFileToMDS("SetWayPoint1");
				Log.Information("dev WebApplicationExtensions GetFromMDS. myResult.Result: " + myResult.Result);
				return Results.Ok(myResult.Result);
			}

			return Results.NotFound("BadArgumentSent");

		});
		
		app.MapGet(genApiUrl("DeletePoints"), async (INOAAAircraftService service, string arg1) =>
		{
			var data = service.DeletePoints(arg1);
			return Results.Ok(data);
		});
		
		app.MapGet(genApiUrl("DeleteOldUASPoints"), async (IBlackSwiftService service, string arg1) =>
		{
			var data = service.DeleteOldUASPoints(arg1);
			return Results.Ok(data);
		});


		// The three UAS sources below share the same twelve-hour default window when
		// unixTimeCutoff is omitted.
		app.MapGet(genApiUrl("GetBlackSwiftData"), async (IBlackSwiftService service, double? unixTimeCutoff) =>
		{
			var data = await service.GetHistoricUasDataAsync(getCutoffFromUnixtime(unixTimeCutoff));
			return Results.Ok(data);
		});

		app.MapGet(genApiUrl("GetAreaIData"), async (IAreaIRetrivalService service, double? unixTimeCutoff) =>
		{
			
			var data = await service.GetHistoricUasDataAsync(getCutoffFromUnixtime(unixTimeCutoff));
			return Results.Ok(data);
		});

		app.MapGet(genApiUrl("GetBarronAssociatesData"), async (IBarronAssociatesRetrivalService service, double? unixTimeCutoff) =>
		{
			var data = await service.GetHistoricUasDataAsync(getCutoffFromUnixtime(unixTimeCutoff));
			return Results.Ok(data);
		});

		// arg1 is optional here and is passed as null when absent.
		app.MapGet(genApiUrl("GetAirports"), async (IReferenceDataService service, string? arg1) =>
		{
			var airports = await service.GetAirportsAsync(arg1);
			return Results.Ok(airports);
		});

		// The Screen640 and Screen800 routes each forward arg1 and arg2, in that order, to the
		// matching service method.
		app.MapGet(genApiUrl("Screen640SetAvailableToEmpty"), async (INOAAAircraftService service, string arg1, string arg2) =>
		{
			return Results.Ok(service.Screen640SetAvailableToEmpty(arg1, arg2));
		});


		app.MapGet(genApiUrl("Screen640SetEmpty"), async (INOAAAircraftService service, string arg1, string arg2) =>
		{
				return Results.Ok(service.Screen640SetEmpty(arg1, arg2));
		});

		app.MapGet(genApiUrl("Screen800SetAvailableToEmpty"), async (INOAAAircraftService service, string arg1, string arg2) =>
		{
				return Results.Ok(service.Screen800SetAvailableToEmpty(arg1, arg2));
		});

		app.MapGet(genApiUrl("Screen800SetEmpty"), async (INOAAAircraftService service, string arg1, string arg2) =>
		{
				return Results.Ok(service.Screen800SetEmpty(arg1, arg2));
		});

		app.MapGet(genApiUrl("Screen800SetWatch"), async (INOAAAircraftService service, string arg1, string arg2) =>
		{
				return Results.Ok(service.Screen800SetWatch(arg1, arg2));
		});

		app.MapGet(genApiUrl("DeleteMarkersFromDB"), async(INOAAAircraftService service, string arg1) =>
		{
				return Results.Ok(service.DeleteMarkersFromDB(arg1));});

		app.MapGet(genApiUrl("GetIwgTailNumberFromAampsDataJob"), async (INOAAAircraftService service) =>
		{
				return Results.Ok(service.GetIwgTailNumberFromAampsDataJob());
		});

		app.MapGet(genApiUrl("SetWindBarbStepEveryMinute"), async (INOAAAircraftService service, string arg1) =>
		{
				return Results.Ok(service.SetWindBarbStepEveryMinute(arg1));
		});
		
		app.MapGet(genApiUrl("GetCurrentAircraftPosition"), async (INOAAAircraftService service) =>
		{
				return Results.Ok(service.GetCurrentAircraftPosition());
		});

		app.MapGet(genApiUrl("SetResetIWGConfig"), async (INOAAAircraftService service) =>
		{
				return Results.Ok(service.SetResetIWGConfig());
		});


		
		app.MapGet(genApiUrl("SetSSALog"), async (INOAAAircraftService service, string arg1) =>
		{
				return Results.Ok(service.SetSSALog(arg1));
		});

		app.MapGet(genApiUrl("SetFDLog"), async (INOAAAircraftService service, string arg1) =>
		{
				return Results.Ok(service.SetFDLog(arg1));
		});

		app.MapGet(genApiUrl("SetNextWayPoint"), async (INOAAAircraftService service, string arg1) =>
		{
				return Results.Ok(service.SetNextWayPointAndReSequence(arg1));
		});

		app.MapGet(genApiUrl("SetSimulationSpeed"), async (INOAAAircraftService service, string arg1) =>
		{
				return Results.Ok(service.SetSimulationSpeed(arg1));
		});

		app.MapGet(genApiUrl("WriteSimFile"), async (INOAAAircraftService service, string arg1) =>
		{
				return Results.Ok(service.WriteSimFile(arg1));
		});

		app.MapGet(genApiUrl("SetRefreshSimulationList"), async (INOAAAircraftService service, string arg1) =>
		{
				return Results.Ok(service.SetRefreshSimulationList(arg1));
		});

		app.MapGet(genApiUrl("WriteFDLogFile"), async (INOAAAircraftService service, string arg1) =>
		{
				return Results.Ok(service.WriteFDLogFile(arg1));
		});

		app.MapGet(genApiUrl("WriteDropsLandmarksFile"), async (INOAAAircraftService service, string arg1) =>
		{
				return Results.Ok(service.WriteDropsLandmarksFile(arg1));
		});

		app.MapGet(genApiUrl("SetTypedMarkers"), async (INOAAAircraftService service, string arg1) =>
		{
				return Results.Ok(service.SetTypedMarkers(arg1));
		});

		app.MapGet(genApiUrl("GetTypedMarkers"), async (INOAAAircraftService service) =>
		{
				return Results.Ok(service.GetTypedMarkers());
		});

		app.MapGet(genApiUrl("GetSSAValues"), async (INOAAAircraftService service) =>
		{
				return Results.Ok(await service.GetSSAValuesAsync());
		});

		app.MapGet(genApiUrl("GetDrops"), async (INOAAAircraftService service) =>
		{
				return Results.Ok(service.GetDrops());
		});

		app.MapGet(genApiUrl("GetWaypoints"), async (INOAAAircraftService service) =>
		{
				return Results.Ok(service.GetWaypoints());
		});

		app.MapGet(genApiUrl("GetLandmarks"), async (INOAAAircraftService service) =>
		{
				return Results.Ok(service.GetLandmarks());
		});

		// The service result is returned directly rather than through Results.Ok, so its own type
		// decides how the response is written.
		app.MapGet(genDalmeliaUrl("status"), async (INOAAAircraftService service) =>
		{
			return service.GetAreaIJson();
		});
	}

    /// <summary>
    /// Returns the given Unix time as a UTC cutoff, or twelve hours before now when none is given;
    /// for a request at 14:00 UTC with no value, the cutoff is 02:00 UTC.
    /// </summary>
    private static DateTime getCutoffFromUnixtime(double? unixTimeCutoff)
    {
	    var cutoff = DateTime.UtcNow.AddHours(-12);
            if (unixTimeCutoff != null)
            {
	            // SpecifyKind only relabels the converted value as UTC, without shifting its clock
	            // time.
	            cutoff = DateTime.SpecifyKind(unixTimeCutoff.Value.ConvertFromUnixTimestamp(), DateTimeKind.Utc);
            }

            return cutoff;
    }
    
    /// <summary>
    /// Same rule as getCutoffFromUnixtime but with a one-hour default, so at 14:00 UTC with no
    /// value the cutoff is 13:00 UTC.
    /// </summary>
    private static DateTime getHDOBsCutoffFromUnixtime(double? unixTimeCutoff)
    {
	    var cutoff = DateTime.UtcNow.AddHours(-1);
            if (unixTimeCutoff != null)
            {
	            cutoff = DateTime.SpecifyKind(unixTimeCutoff.Value.ConvertFromUnixTimestamp(), DateTimeKind.Utc);
            }

            return cutoff;
    }
}
