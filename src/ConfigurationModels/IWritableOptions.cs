/*
 * Adds to an options snapshot the ability to write changes back: a general change callback plus
 * two fixed updates.
 */
using Microsoft.Extensions.Options;
using System;

namespace DorraFen.Core.ConfigurationModels
{
    public interface IWritableOptions<out T> : IOptionsSnapshot<T> where T : class, new()
    {
        void Update(Action<T> applyChanges);

        int UpdateResetIWG(DorraFen.Core.ConfigurationModels.SourcesOptions.IWGDataItem[] IWG_Items);
        int UpdateInitOSMLocal(int iLocalPublic);
    }
}
