/*
 * AutoMapper profile that maps Airport to AirportDTO and back by matching member names.
 */
using AutoMapper;
using DorraFen.Core.DTOs;
using DorraFen.Core.Entities;

namespace DorraFen.Core.MappingProfiles;

public class AirportProfile : Profile
{
    public AirportProfile()
    {
        CreateMap<Airport, AirportDTO>().ReverseMap();
    }
}
