/*
 * Maps HDOB messages and their observations between entities and DTOs in both directions.
 */
using AutoMapper;
using DorraFen.Core.DTOs;
using DorraFen.Core.Entities;

namespace DorraFen.Core.MappingProfiles;

public class HDOBProfile : Profile
{
    public HDOBProfile()
    {
        CreateMap<HighDensityObservation, HDOBDTO.HDObservationDTO>().ReverseMap();
        // Observations and HighDensityObservations differ in name, so each direction maps them
        // explicitly.
        CreateMap<HDOBMessage, HDOBDTO>()
            .ForMember(d => d.Observations, o => o.MapFrom(s => s.HighDensityObservations))
            .ReverseMap()
            .ForMember(d => d.HighDensityObservations, o => o.MapFrom(s => s.Observations));
    }
}
