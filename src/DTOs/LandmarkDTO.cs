using System;

namespace DorraFen.Core.DTOs
{
    public class LandmarkDTO
    {
        // Location: 35.335311-077.989700
        // Location: 34.7289815xn77.4828306
        public string pointname { get; set; } = "";
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string SequenceNumber { get; set; } = "";

        /// <summary>
        /// Expects exactly five space-separated parts: name, latitude degrees, latitude minutes,
        /// longitude degrees, longitude minutes. Any other count, including double spaces or a
        /// trailing space, gives an empty landmark at 0,0. Bad numbers make Double.Parse throw.
        /// </summary>
        public static LandmarkDTO FromString(string landmarkItem)
        {
            // Example:  "NCExa 34 44.42 -077 29.74 "	

            // Split the input string on the latitude and longitude delimiters
            // ILMGTOZ1 35 09.63 -077 02.24 
            LandmarkDTO toReturn = new LandmarkDTO();
            string[] landParts = landmarkItem.Split(" ");
            // 0 Name 1 Lat  2 LatMin 3 Lon 4 LonMin
            int pos = 0;
            if (landParts.Length == 5)
            {
                toReturn.pointname = landParts[0];
                toReturn.SequenceNumber = landParts[0];
                String degrees;
                String minutes;
                double minsToDegrees;
                double Coordinate;

                degrees = landParts[1];
                minutes = landParts[2];
                pos = 0;
                // The sign is taken off before the minutes are added, so the minutes always push
                // away from zero. Example: "-077 29.74" gives -(77 + 29.74/60) = -77.4957.
                if (degrees.IndexOf("-") > -1)
                {
                    pos = 1;
                    degrees = degrees.Replace("-", "");
                }
                double wholeDegrees = Double.Parse(degrees);
                minsToDegrees = Double.Parse(minutes) / 60;
                Coordinate = wholeDegrees + minsToDegrees;
                if (pos == 1)
                {
                    Coordinate = Coordinate * -1;
                }
                toReturn.Latitude = Coordinate;

                degrees = landParts[3];
                minutes = landParts[4];
                pos = 0;
                if (degrees.IndexOf("-") > -1)
                {
                    pos = 1;
                    degrees = degrees.Replace("-", "");
                }
                double wholeDegrees2 = Double.Parse(degrees);
                minsToDegrees = Double.Parse(minutes) / 60;
                Coordinate = wholeDegrees2 + minsToDegrees;
                if (pos == 1)
                {
                    Coordinate = Coordinate * -1;
                }
                toReturn.Longitude = Coordinate;

            }

            return toReturn;
        }
    }

    // This code implements the LatLonPoint class with two properties, Latitude and Longitude, 
    // and the MidpointTo method that takes a LatLonPoint object as input.

    // To calculate the midpoint between two points, we first convert the latitude and longitude 
    // values to radians, then use the Math library's Cos, Sin and Atan2 functions 
    // to calculate the midpoint in terms of latitude and longitude.

    public class LatLonPoint
    {
        public double Latitude { get; }
        public double Longitude { get; }

        public LatLonPoint(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        /// <summary>
        /// Midpoint along the great circle on a sphere. The longitude in the result is not
        /// normalised, so it can fall outside -180 to 180 near the antimeridian.
        /// </summary>
        public LatLonPoint MidpointTo(LatLonPoint point)
        {
            double ToRadians(double degrees)
            {
                return (degrees * Math.PI) / 180;
            }

            double ToDegrees(double radians)
            {
                return (radians * 180) / Math.PI;
            }

            var φ1 = ToRadians(this.Latitude);
            var λ1 = ToRadians(this.Longitude);
            var φ2 = ToRadians(point.Latitude);
            // Only the longitude difference is needed for the second point.
            var Δλ = ToRadians(point.Longitude - this.Longitude);

            var Bx1 = Math.Cos(φ1);
            var By1 = 0.0;
            var Bx2 = Math.Sin(φ1);
            var By2 = Math.Cos(φ2) * Math.Cos(Δλ);
            var Bx3 = Math.Cos(φ2) * Math.Sin(Δλ);
            var By3 = Math.Sin(φ2);

            // Example: the midpoint of (0,0) and (0,90) is (0,45).
            var Bx = Bx1 + By2;
            var By = By1 + Bx3;
            var φ3 = Math.Atan2(Bx2 + By3, Math.Sqrt(Bx * Bx + By * By));
            var λ3 = λ1 + Math.Atan2(By, Bx);

            var lat = ToDegrees(φ3);
            var lon = ToDegrees(λ3);

            return new LatLonPoint(lat, lon);
        }
    }
}
