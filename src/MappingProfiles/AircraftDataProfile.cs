/*
 * AutoMapper profile that maps AircraftData to AircraftDataDTO and back by matching member names.
 */
using AutoMapper;
using DorraFen.Core.DTOs;
using DorraFen.Core.Entities;

namespace DorraFen.Core.MappingProfiles;

public class AircraftDataProfile : Profile
{
    public AircraftDataProfile()
    {
        CreateMap<AircraftData, AircraftDataDTO>().ReverseMap();
    }
}
