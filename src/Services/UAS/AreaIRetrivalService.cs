/*
 * Declares the AreaI retrieval service, which has no members of its own. It passes
 * Config.UAS.AreaI, cast to int, plus its dependencies to UASBaseHttpDataRetrivalService, which
 * holds all the retrieval behavior.
 */
using DorraFen.Core.ConfigurationModels;
using DorraFen.Core.Data;
using DorraFen.Core.Services.Interfaces.UAS;
using AutoMapper;
using Microsoft.Extensions.Options;


namespace DorraFen.Core.Services.UAS
{
    public class AreaIRetrivalService : UASBaseHttpDataRetrivalService, IAreaIRetrivalService
    {
        public AreaIRetrivalService(IMapper mapper, AOContext context, IWritableOptions<SourcesOptions> sourcesOptions,
        IHttpClientFactory httpClientFactory)
            : base((int)Core.Config.UAS.AreaI, mapper, context, sourcesOptions, httpClientFactory) {}
    }
}
