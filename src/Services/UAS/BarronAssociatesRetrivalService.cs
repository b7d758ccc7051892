/*
 * Barron Associates UAS retrieval. It passes the Barron type id and its services to the shared
 * HTTP base and adds no behaviour of its own.
 */
using DorraFen.Core.ConfigurationModels;
using DorraFen.Core.Data;
using DorraFen.Core.Services.Interfaces.UAS;
using AutoMapper;

namespace DorraFen.Core.Services.UAS
{
    public class BarronAssociatesRetrivalService : UASBaseHttpDataRetrivalService, IBarronAssociatesRetrivalService
    {
        public BarronAssociatesRetrivalService(IMapper mapper, 
            AOContext context, 
            IWritableOptions<SourcesOptions> sourcesOptions,
            IHttpClientFactory httpClientFactory)
        :base((int)Core.Config.UAS.Barron, mapper, context, sourcesOptions, httpClientFactory)
        {
        }
    }
}
