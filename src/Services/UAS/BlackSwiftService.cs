/*
 * Stores and reads BlackSwift telemetry rows tagged with flight id "BS1", under the same type id
 * that BlackSwift2Service uses for its "BS2" rows. The newest-row query and the insert both depend
 * on that flight id to stay separate.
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
    public class BlackSwiftService : UASBaseDataRetrivalService, IBlackSwiftService   
    {
        public BlackSwiftService(IMapper mapper, 
                                  AOContext context, IWritableOptions<SourcesOptions> sourcesOptions) 

            : base((int)UASTypes.BlackSwift, mapper, context, 
                   sourcesOptions) 
        {

        }

        /// <summary>
        /// Returns the latest "BS1" row by Timestamp. A failure or cancellation through cToken is
        /// logged and gives null.
        /// </summary>
        public override async Task<UASDataDTO?> GetCurrentUasDataAsync(CancellationToken cToken)
        {
            try
            {
                var result      = await _context.UASDatas
                                    .Where(u => (u.UASTypeId == (int)UASTypes.BlackSwift) && (u.flightid == "BS1"))
                                    .OrderByDescending(p=>p.Timestamp)
                                    .FirstOrDefaultAsync(cToken);
                return _mapper.Map<UASDataDTO>(result);
            }
            catch (Exception ex) 
            {
                Log.Error(ex, "Error getting UAS data (UASTypeId: {0}) from the database!", UASTypeId);
            }
            return null;
        }

        /// <summary>
        /// Stamps the given DTO itself with the current UTC time, "BS1" and the type id, so the
        /// caller sees those values changed. It returns the new row's id, or -1 when mapping or
        /// saving throws.
        /// </summary>
        public async Task<int> AddRecord(UASDataDTO dto)
        {
            try
            {
                dto.Timestamp = DateTime.UtcNow;
                dto.flightid = "BS1";
                dto.UASTypeId = UASTypeId;
                var entity = _mapper.Map<UASData>(dto);
                _context.UASDatas.Add(entity);
                await _context.SaveChangesAsync();
                return entity.UASDataId;
            }
            catch (Exception x)
            {
                Log.Error(x, "Error adding new BlackSwift UAS data to database");
            }
            return -1;
        }
    }
