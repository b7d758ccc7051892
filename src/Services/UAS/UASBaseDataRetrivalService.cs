/*
 * Base for the UAS services, holding the type id and the sources options, a history query filtered
 * by type, and a delete keyed on flight id. Subclasses decide how the current reading is obtained.
 */
using DorraFen.Core.Data;
using DorraFen.Core.DTOs;
using DorraFen.Core.Entities;
using DorraFen.Core.MappingProfiles;
using DorraFen.Core.ConfigurationModels;
using Microsoft.EntityFrameworkCore;
using DorraFen.Core.Services.Interfaces.UAS;
using DorraFen.Core.Enums;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Newtonsoft.Json;
using Serilog;
using DorraFen.Core.Extensions;

namespace DorraFen.Core.Services.UAS;

public abstract class UASBaseDataRetrivalService : BaseService, IUASDataRetrevialService
{
    /// <summary>
    /// Set once by the subclass constructor, and every query here filters on it. BlackSwiftService
    /// and BlackSwift2Service pass the same value, so history for either one includes both "BS1"
    /// and "BS2" rows.
    /// </summary>
    public int UASTypeId { get; init; }
    protected readonly IWritableOptions<SourcesOptions> _sourcesOptions;

    public UASBaseDataRetrivalService(int uasTypeId, IMapper mapper, AOContext context, IWritableOptions<SourcesOptions> sourcesOptions) : base(mapper, context)
    {
        _sourcesOptions = sourcesOptions;
        UASTypeId = uasTypeId;
    }

    /// <summary>
    /// Returns rows of this type whose Timestamp is at or after cutoff. The projection to
    /// UASDataDTO runs inside the database query rather than after loading entities.
    /// </summary>
    public async Task<IEnumerable<UASDataDTO>> GetHistoricUasDataAsync(DateTime cutoff)
    {
        return await _context.UASDatas
                        .Where(u => u.UASTypeId == UASTypeId)               // filter
                        .Where(u => u.Timestamp >= cutoff)                  // filter
                        .ProjectTo<UASDataDTO>(CreateMapperConfig<UASDataProfile>())
                        .ToListAsync();
    } 

    public abstract Task<UASDataDTO?> GetCurrentUasDataAsync(CancellationToken cToken);

    /// <summary>
    /// Only the exact strings "BS1" and "BS2" (case-sensitive) select one of two fixed DELETE
    /// statements. Each removes every row with that flight id regardless of UASTypeId, and arg1
    /// itself never goes into the SQL.
    /// </summary>
    public string DeleteOldUASPoints(string arg1)
    {
        try
        {
            if(arg1 == "BS1")
            {
               var sql= "DELETE FROM public.\"UASData\" WHERE flightid='BS1'";

                _context.Database.ExecuteSqlRaw(sql);
                Log.Information("dev UASBaseDataRetrivalService DeleteOldUASPoints BS1");
            }

             if(arg1 == "BS2")
            {
               var sql= "DELETE FROM public.\"UASData\" WHERE flightid='BS2'";

                _context.Database.ExecuteSqlRaw(sql);
                Log.Information("dev UASBaseDataRetrivalService DeleteOldUASPoints BS2");
            }
        }
        catch (Exception x)
        {
            Log.Error(x, "Error UASBaseDataRetrivalService DeleteOldUASPoints calling ExecuteSqlRaw.");
        } 
        // The same success text comes back for any other arg1 and after a failed delete, so it
        // does not show whether rows were removed.
        return "OK: UASBaseDataRetrivalService - Previous UAS Points Deleted.";
    }
}
