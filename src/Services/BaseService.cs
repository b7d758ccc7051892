using AutoMapper;
using DorraFen.Core.Data;

namespace DorraFen.Core.Services
{
    /// <summary>
    /// Common base of the data services: the mapper and the database context they share.
    /// </summary>
    public abstract class BaseService
    {
        protected readonly IMapper _mapper;
        protected readonly AOContext _context;

        protected BaseService(IMapper mapper, AOContext context)
        {
            _mapper = mapper;
            _context = context;
        }

        /// <summary>
        /// A configuration holding only the given profile, for ProjectTo queries.
        /// </summary>
        protected MapperConfiguration CreateMapperConfig<TProfile>() where TProfile : Profile, new()
        {
            return new MapperConfiguration(cfg => cfg.AddProfile<TProfile>());
        }
    }
}
