/*
 * Stores and reads BlackSwift telemetry rows tagged with flight id "BS2" in the UASDatas table.
 * Both methods use the BlackSwift type id set through the base constructor. The flight id is what
 * keeps these rows apart from the "BS1" rows written by BlackSwiftService.
 */
using DorraFen.Core.Data;
using DorraFen.Core.DTOs;
using DorraFen.Core.Entities;
using DorraFen.Core.MappingProfiles;
using DorraFen.Core.ConfigurationModels;
using DorraFen.Core.Enums;
using Serilog;
using DorraFen.Core.Services.Interfaces.UAS;
using AutoMapper;
using Microsoft.EntityFrameworkCore;

namespace DorraFen.Core.Services.UAS;

    public class BlackSwift2Service : UASBaseDataRetrivalService, IBlackSwift2Service
    {
        public BlackSwift2Service(IMapper mapper, 
                                  AOContext context, IWritableOptions<SourcesOptions> sourcesOptions) 

            : base((int)UASTypes.BlackSwift, mapper, context, 
                   sourcesOptions) 
        {
        
        }

        /// <summary>
        /// Picks the newest row by Timestamp for this type and flight. Any exception, including
        /// cancellation through cToken, is logged and null is returned.
        /// </summary>
        public override async Task<UASDataDTO?> GetCurrentUasDataAsync(CancellationToken cToken)
        {
            try
            {
                var result = await _context.UASDatas
                                .Where(u => (u.UASTypeId == (int)UASTypes.BlackSwift) && (u.flightid == "BS2"))
                                .OrderByDescending(p=>p.Timestamp)                                
                                .FirstOrDefaultAsync(cToken);

                return _mapper.Map<UASDataDTO>(result);
            }
            catch (Exception ex) 
            {
                Log.Error(ex, "Error BlackSwift2Service getting UAS data (UASTypeId: {0}) from the database!", UASTypeId);
            }
            return null;
        }
        /// <summary>
        /// Overwrites the caller's Timestamp, flightid and UASTypeId before mapping. It then
        /// returns the UASDataId the database generated on save, or -1 if any step fails.
        /// </summary>
        public async Task<int> AddRecord(UASDataDTO dto)
        {
            try
            {
                dto.Timestamp = DateTime.UtcNow;
                dto.flightid = "BS2";
                dto.UASTypeId = UASTypeId;
                var entity = _mapper.Map<UASData>(dto);
                _context.UASDatas.Add(entity);
                await _context.SaveChangesAsync();
                return entity.UASDataId;
            }
            catch (Exception x)
            {
                Log.Error(x, "Error BlackSwift2Service adding new UAS data to database");
            }
            return -1;
        }
}
