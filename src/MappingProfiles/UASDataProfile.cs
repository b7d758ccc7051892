/*
 * Maps UASData to UASDataDTO and back, pairing UasRaw with UAS_RAW by hand because their names
 * differ.
 */
using AutoMapper;
using DorraFen.Core.DTOs;
using DorraFen.Core.Entities;

namespace DorraFen.Core.MappingProfiles;

public class UASDataProfile : Profile
{
    public UASDataProfile()
    {
        CreateMap<UASData, UASDataDTO>()
            .ForMember(d => d.UAS_RAW, o => o.MapFrom(s => s.UasRaw))
            .ReverseMap()
            .ForMember(d => d.UasRaw, o => o.MapFrom(s => s.UAS_RAW));
    }
}
