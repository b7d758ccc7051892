/*
 * Turns one space-separated waypoint line, a name followed by degree and minute tokens for
 * latitude and then longitude, into a WaypointDTO holding signed decimal degrees. Any token count
 * other than five returns an object with empty name and sequence and zero coordinates.
 */
using System;

namespace DorraFen.Core.DTOs
{
    public class WaypointDTO
    {
        public string pointname { get; set; } = "";
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string SequenceNumber { get; set; } = "";


        public static WaypointDTO FromString(string waypointItem)
        {

            WaypointDTO rt = new WaypointDTO();

            // Splits on each single space, so doubled spaces create empty tokens and push the
            // count away from five.
            String[] arr = waypointItem.Split(" ");

            if (arr.Length == 5)
            {


                rt.pointname = arr[0]; //WP1
                rt.SequenceNumber = arr[0]; //WP1

                int ix, sgn = 0;
                String tmp;
                String tmpMin;
                Double num1, num2, num3, DD;

                //Latitude
                tmp = arr[1];
                tmpMin = arr[2];
                sgn = 0;
                ix = tmp.IndexOf("-");
                // A minus anywhere in the degree token marks the value negative; the minus is
                // stripped and the total negated at the end, so degrees "-0" with minutes "30"
                // still give -0.5.
                if (ix > -1) { sgn = 1; tmp = tmp.Replace("-", ""); }
                ix = tmpMin.IndexOf(".");
                String temp2;
                // Text after the first dot is read as whole seconds, not fractional minutes:
                // "30.15" gives 30/60 + 15/3600, so with degrees 25 the result is 25.50417. A dot
                // at index 0 fails this test and is simply removed later, so ".5" counts as 5
                // minutes.
                if (ix > 0)
                {
                    ix++;
                    temp2 = tmpMin.Substring(ix, tmpMin.Length - ix);
                    tmpMin = tmpMin.Substring(0, ix - 1);
                }
                else
                {
                    temp2 = "0";
                }
                tmpMin = tmpMin.Replace(".", "");
                temp2 = temp2.Replace(".", "");
                // Double.Parse uses the current culture and throws FormatException on non-numeric
                // text; nothing in this method catches it.
                num1 = Double.Parse(tmp);
                num2 = (Double.Parse(tmpMin) / 60);
                num3 = (Double.Parse(temp2) / 3600);
                DD = num1 + num2 + num3;
                if (sgn == 1) DD = DD * -1.0;
                rt.Latitude = DD;

                //Longitude
                tmp = arr[3];
                // Same steps as for latitude, applied to the fourth and fifth tokens.
                tmpMin = arr[4];
                sgn = 0;
                ix = tmp.IndexOf("-");
                if (ix > -1) { sgn = 1; tmp = tmp.Replace("-", ""); }
                ix = tmpMin.IndexOf(".");
                if (ix > 0)
                {
                    ix++;
                    temp2 = tmpMin.Substring(ix, tmpMin.Length - ix);
                    tmpMin = tmpMin.Substring(0, ix - 1);
                }
                else
                {
                    temp2 = "0";
                }
                tmpMin = tmpMin.Replace(".", "");
                temp2 = temp2.Replace(".", "");
                num1 = Double.Parse(tmp);
                num2 = (Double.Parse(tmpMin) / 60);
                num3 = (Double.Parse(temp2) / 3600);
                DD = num1 + num2 + num3;
                if (sgn == 1) DD = DD * -1.0;
                rt.Longitude = DD;

            }

            return rt;
        }
    }

}
