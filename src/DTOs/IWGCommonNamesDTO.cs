/*
 * Holds per-field settings as plain properties: ids, an index and name, visibility, label and grid
 * position for two screen layouts, and decimal places, units and lookup ids.
 */
using System;
namespace DorraFen.Core.DTOs
{
    public class IWGCommonNamesDTO
    {
        /// <summary>
        /// Sets nothing, so every String property starts null, not empty.
        /// </summary>
        public IWGCommonNamesDTO()
        {
        }
        public int id { get; set; }
        public String sourceid { get; set; }
        public int aampsindex { get; set; }
        public String aampsname { get; set; }
        /// <summary>
        /// Nullable ints let a setting be absent, distinct from zero.
        /// </summary>
        public int? scrn800isvisible { get; set; }
        public String scrn800label { get; set; }
        public int? scrn800row { get; set; }
        public int? scrn800col { get; set; }
        public int? scrn800watch { get; set; }
        public int? scrn640isvisible { get; set; }
        public String scrn640label { get; set; }
        public int? scrn640row { get; set; }
        public int? scrn640col { get; set; }
        public int? iwgdecimalplaces { get; set; }
        public int? iwgunitslookupid { get; set; }
        public int? iwgconversionlookupid { get; set; }
        public String iwgunits { get; set; }
    }
}
