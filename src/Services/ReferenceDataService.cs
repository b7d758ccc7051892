/*
 * Serves lookup lists read through the database context, each projected into small DTOs, and
 * updates one IWG config flag with raw SQL. Airports are cached in memory for twelve hours. The
 * other readers query on every call, log any failure and return an empty list. GetAirportsAsync
 * has no catch, so its errors reach the caller.
 */
using Serilog;
using AutoMapper;
using DorraFen.Core.Data;
using Microsoft.EntityFrameworkCore;
using DorraFen.Core.DTOs;
using AutoMapper.QueryableExtensions;
using Microsoft.Extensions.Caching.Memory;
using DorraFen.Core.MappingProfiles;

namespace DorraFen.Core.Services
{
    public class ReferenceDataService : BaseService, IReferenceDataService
    {
        private readonly IMemoryCache _memoryCache;
        public ReferenceDataService(IMapper mapper, AOContext context, IMemoryCache memoryCache) : base(mapper, context)
        {
            _memoryCache = memoryCache;
        }

        /// <summary>
        /// Returns 1 when the statement runs and 0 when it throws. The affected row count is not
        /// checked, so an index with no matching row still yields 1.
        /// </summary>
        public int SetIWGItemVisibility(int argAampsIndex, int argIsVisible)
        {
            try
            {
                // ExecuteSqlInterpolated sends the interpolated values as SQL parameters, not as
                // spliced text.
                _context.Database.ExecuteSqlInterpolated($"update public.iwgconfig set isvisible={argIsVisible} where aampsindex={argAampsIndex};");
                return 1;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error ReferenceDataService SetIWGItemVisibility!");
                return 0;
            }
        }

        public async Task<IEnumerable<RefDTO<string>>> GetDALMELIATailNumbersAsync()
        {
            try
            {
                // ID and Name both hold the tail number. The NPAD aircraft service reads ID to
                // pick which aircraft to poll.
                return await _context.Aircrafts.Select(u => new RefDTO<string>() { ID = u.TailNumber, Name = u.TailNumber }).ToListAsync();
            }
            catch (Exception ex) {
                Log.Error(ex, "Error getting list of DALMELIA Aircraft Tail Numbers!");
                return Enumerable.Empty<RefDTO<string>>(); 
            }
        }

        /// <summary>
        /// A private enum value serves as the memory cache key, so it cannot equal a string or
        /// other key type used elsewhere.
        /// </summary>
        enum CacheKeys
        {
            Airports
        }
        public async Task<IEnumerable<AirportDTO>> GetAirportsAsync(string arg1)
        {
            // On a miss, the airports are projected through the AirportProfile mapping and stored.
            // On a hit, the cached list instance is returned.
            if (!_memoryCache.TryGetValue(CacheKeys.Airports, out IList<AirportDTO> results))
            {
                results = await _context.Airports.ProjectTo<AirportDTO>(CreateMapperConfig<AirportProfile>()).ToListAsync();
                // Absolute expiration forces a reload twelve hours after storing, however often
                // the entry is read.
                _memoryCache.Set(CacheKeys.Airports, results, new MemoryCacheEntryOptions().SetAbsoluteExpiration(TimeSpan.FromHours(12)));
            }
            return results;
        }
        public async Task<IEnumerable<RefDTO<int>>> GetUASManufacturersAsync()
        {
            try
            {
                return await _context.UASManufacturers.Select(u => new RefDTO<int>() { ID = u.UASManufacturerId, Name = u.Name }).ToListAsync();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error getting list of UAS manufacturers!");
                return Enumerable.Empty<RefDTO<int>>();
            }
        }
        public async Task<IEnumerable<RefDTO<int>>> GetUASTypesAsync()
        {
            try
            {
                // Description carries the manufacturer's name beside each type's own ID and name.
                return await _context.UASTypes.Include(u => u.Manufacturer).
                    Select(u => new RefDTO<int>() { ID = u.UASTypeId, Name = u.Name, Description = u.Manufacturer.Name }).ToListAsync();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error getting list of UAS types!");
                return Enumerable.Empty<RefDTO<int>>();
            }
        }
    }
}
