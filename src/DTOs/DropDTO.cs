using Newtonsoft.Json;

namespace DorraFen.Core.DTOs
{
    /// <summary>
    /// Represents the drop DTO.
    /// </summary>
    public class DropDTO
    {
        /// <summary>
        /// Gets or sets the drop latitude.
        /// </summary>
        /// <value>The latitude.</value>
        public double Latitude { get; set; }
        /// <summary>
        /// Gets or sets the drop longitude.
        /// </summary>
        /// <value>The drop longitude.</value>
        public double Longitude { get; set; }
        /// <summary>
        /// Holds the same first token as SequenceNumber; both are filled from one field.
        /// </summary>
        public string pointname { get; set; } = "";
        /// <summary>
        /// Gets or sets the sequence number.
        /// </summary>
        /// <value>The sequence number.</value>
        public string SequenceNumber { get; set; } = "";
        /// <summary>
        /// Creates drop data from provided string.
        /// </summary>
        /// <returns>The drop data.</returns>
        /// <param name="dropItem">Drop item.</param>
        public static DropDTO FromString(string dropItem)
        {
            var drop = new DropDTO();
            // Splits on single spaces only, so a doubled space yields an empty token and shifts
            // every later field.
            string[] tmparr = dropItem.Split(" ");
            // Input with four tokens or fewer returns a drop with zero coordinates and empty names
            // rather than throwing.
            if (tmparr.Length > 4)
            {
                int negfl = 0;
                drop.pointname = tmparr[0];
                drop.SequenceNumber = tmparr[0];
                double dblval, tmpval;
                string wrkval = tmparr[1];
                string wrkval2 = tmparr[2];
                negfl = 0;
                // The sign is taken from the degrees token and applied after the minutes are
                // added, so "-12 30" gives -12.5, not -11.5.
                if (wrkval.IndexOf("-") > -1)
                {
                    negfl = 1;
                    wrkval = wrkval.Replace("-", "");
                }
                dblval = double.Parse(wrkval);
                // Minutes are turned into a fraction of a degree, e.g. 30 / 60 = 0.5.
                tmpval = double.Parse(wrkval2) / 60;
                dblval = dblval + tmpval;
                if (negfl == 1)
                {
                    dblval = dblval * -1;
                }
                drop.Latitude = dblval;

                wrkval = tmparr[3];
                wrkval2 = tmparr[4];
                negfl = 0;
                // Longitude follows the same rule: "-075 45" becomes -75.75.
                if (wrkval.IndexOf("-") > -1)
                {
                    negfl = 1;
                    wrkval = wrkval.Replace("-", "");
                }
                dblval = double.Parse(wrkval);
                tmpval = double.Parse(wrkval2) / 60;
                dblval = dblval + tmpval;
                if (negfl == 1)
                {
                    dblval = dblval * -1;
                }
                drop.Longitude = dblval;
            }
            return drop;
        }
    }
}
