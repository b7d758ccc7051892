/*
 * Parses one comma-separated IWG1 telemetry line into typed position, time and weather values. The
 * constructor splits the line and, when given a names line, pairs each field with a column name.
 * It then requires at least 34 fields, derives a tail number from the flight id in field 33, and
 * reads latitude, longitude and a UTC timestamp from fixed slots. Most other values come from an
 * index table passed in by name; for the ALTIS and BLSFT tails a second pass overwrites them from
 * fixed slots and fills the extra UAS fields. The raw fields stay reachable afterwards through the
 * two indexers and IndexOf.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using DorraFen.Core.DTOs;

namespace DorraFen.Core.DTOs
{
    public class IWGDTO
    {
        /// <summary>
        /// Names a header column can turn into. Matching is case-insensitive and happens after runs
        /// of '-' or '.' become '_', so a header 'GS.d' maps to GS_d.
        /// </summary>
        public enum CommonNames
        {
            AA_d,
            AccZfilterI_GPS_1,
            AccZfilterI_GPS_2,
            AccZI_GPS_1,
            AccZI_GPS_2,
            ACCZref,
            AltBCADDU_1,
            ALTGA_d,
            AltGPS_1,
            AltGPS_2,
            AltGPS_3,
            AltGPS_4,
            AltI_GPS_1,
            AltI_GPS_2,
            ALTPA_d,
            ALTPAft_d,
            AltRa_1,
            AltRa_2,
            AltRa1_c,
            AltRa2_c,
            AltRaft_1,
            ALTref,
            ASfmrRainRate_1,
            ASfmrWS_1,
            COURSEcorr_d,
            DA_d,
            DV_d,
            FLID,
            FlightTimestampMs,
            GPS_AltErr_3,
            GPS_AltErr_4,
            GPS_GeoidHt_3,
            GPS_Quality_3,
            GPS_Quality_4,
            GS_d,
            GSXref,
            GSYref,
            GSZref,
            HT_d,
            HUM_ABS_d,
            HUM_REL_d,
            IAS_d,
            IASkt_d,
            LatGPS_1,
            LatGPS_2,
            LatGPS_3,
            LatGPS_4,
            LatI_GPS_1,
            LatI_GPS_2,
            LATref,
            LonGPS_1,
            LonGPS_2,
            LonGPS_3,
            LonGPS_4,
            LonI_GPS_1,
            LonI_GPS_2,
            LONref,
            MACH_d,
            MDSHOUR_1,
            MDSMINUTE_1,
            MDSSECOND_1,
            MISSIONID,
            MR_d,
            none,
            PCAB_1,
            PDALPHA_1,
            PDALPHA_2,
            PDBETA_1,
            PDBETA_2,
            PitchI_GPS_1,
            PitchI_GPS_2,
            PitchI_GPS_3,
            PitchI_GPS_4,
            PITCHref,
            PQ_c,
            PQALPHA_1,
            PQBETA_1,
            PQM_1,
            PQM_2,
            PQM_3,
            PQM_4,
            PS_c,
            PsiCmdDeg,
            PSM_1,
            PSM_2,
            PSURF_d,
            PTM_1,
            RollI_GPS_1,
            RollI_GPS_2,
            RollI_GPS_3,
            RollI_GPS_4,
            ROLLref,
            SA_d,
            Salinity_1,
            SfmrRainRate_1,
            SfmrWS_1,
            SST_1,
            STORMID,
            TA_d,
            TAS_d,
            TASkt_d,
            TD_c,
            TDM_1,
            TDM_2,
            TDM_3,
            THdgI_GPS_1,
            THdgI_GPS_2,
            THdgI_GPS_3,
            THdgI_GPS_4,
            THDGref,
            THETA_d,
            THETAE_d,
            THETAV_d,
            TIME,
            TRadD_1,
            TRadS_1,
            TRK_d,
            TRKdesired_d,
            TTM_1,
            TTM_2,
            TTMref,
            TVIRT_d,
            UWZ_d,
            WD_d,
            WS_d
        }

        /// <summary>
        /// The same delimiter splits both the data line and the names line, so a header at index i
        /// names the data field at index i.
        /// </summary>
        private static readonly char[] COMMA_DELIMITER = [','];

        /// <summary>
        /// Maps a column name to its raw field text. It is filled only when a names line is given;
        /// on a duplicate name the first column wins, because TryAdd keeps the existing entry.
        /// </summary>
        Dictionary<CommonNames, string> _iwgReference = [];

        string _namesRAW = string.Empty;
        string _iwgRAW = string.Empty;
        /// <summary>
        /// Both arrays stay empty until the matching init accessor runs. The header array stays
        /// empty for good when no names line is passed.
        /// </summary>
        string[] _headerArray = [];
        string[] _dataArray = [];

        /// <summary>
        /// Raw text of field 33, stored before the tail number is derived from it.
        /// </summary>
        public string flightid { get; set; }

        /// <summary>
        /// The constructor always assigns Timestamp, Latitude and Longitude, writing 0 for a
        /// coordinate that does not parse, so the Required marks never see an unset value here.
        /// </summary>
        [Required]
        public DateTime Timestamp { get; set; }

        [Required]
        public double Latitude { get; set; }

        [Required]
        public double Longitude { get; set; }

        // 0.000000	

        // Ground Speed = (102.737 m/s)/(1 knot/0.514444 m/s) = 199.711 knots 
        // Vh from aircraft is 200.9 kts	

        public double? SOG { get; set; }

        /// <summary>
        /// Comes from the THDGref column, or from field 13 for ALTIS and BLSFT tails.
        /// </summary>
        public double? COG { get; set; }
        // 0.000000	

        public double? WindSpeed { get; set; }
        //17.008144
        public double? WindDirection { get; set; }
        //233.940018
        public double? gforce { get; set; }
        //1.606910
        public double? AirTemp { get; set; }
        //16.53

        public double? Altitude { get; set; }

        /// <summary>
        /// Set only for ALTIS and BLSFT tails; for every other tail it stays null.
        /// </summary>
        public string? UAS_RAW { get; set; }
        //false	
        //0.000000	
        //false	
        //0.000000	
        //27594F0000003838200000000000000000000000000000000000.000000	
        //0.000000	
        //false	
        //0.000000	
        //false
        //1,00000

        // N49RF
        // AF/B
        public string? TailNumber { get; init; }

        /// <summary>
        /// Only the ALTIS and BLSFT branch assigns the properties from here down, so for other
        /// tails they keep these defaults of 0. Altitude, by contrast, has no default and stays
        /// null for those tails.
        /// </summary>
        public double? BatteryRemaining { get; set; } = 0;
        public int? FlightTimeMinutesRemaining { get; set; } = 0;
        public int? FlightTimeMs { get; set; } = 0;

        // New Properties
        public double? Track { get; set; } = 0;
        public double? AirSpeedTrue { get; set; } = 0;
        public double? AirSpeedInd { get; set; } = 0;

        public double? Humidity { get; set; } = 0;
        public double? Pressure { get; set; } = 0;
        public double? SeaSurfaceTemp { get; set; } = 0;

        public double? LaserAlt { get; set; } = 0;

        public int? RadioSignal { get; set; } = 0;
        public int? LastComms { get; set; } = 0;

        /// <summary>
        /// Setting this rebuilds the header array. Each run of '-' or '.' becomes one '_' before
        /// the split, so 'GS.d', 'GS-d' and 'GS-.d' all yield 'GS_d'.
        /// </summary>
        public string NamesRaw
        {
            get => _namesRAW;
            init
            {
                _namesRAW = value;
                _headerArray = Regex.Replace(value, @"[-\.]+", "_")
                   .Split(COMMA_DELIMITER, StringSplitOptions.TrimEntries);
            }
        }
        public string IWG_RAW
        {
            get => _iwgRAW;
            init
            {
                _iwgRAW = value;
                // Entries are trimmed, and field 0 holds the literal 'IWG1' tag, so data values
                // start at index 1.
                _dataArray = value.Split(COMMA_DELIMITER, StringSplitOptions.TrimEntries);
            }
        }

        /// <summary>
        /// Throws ArgumentException for a blank or non-IWG1 message, fewer than 34 fields, no
        /// recognisable tail number, or a timestamp that will not parse. Other bad fields fall back
        /// to 0, 1 or null, as noted below. argIWGCommonNamesDTO is searched once for each name
        /// looked up.
        /// </summary>
        public IWGDTO(string iwg1Msg, IEnumerable<IWGCommonNamesDTO> argIWGCommonNamesDTO, string? UasNamesReference = null)
        {
            if (string.IsNullOrWhiteSpace(iwg1Msg) ||
                !iwg1Msg.StartsWith("IWG1,"))
            {
                throw new ArgumentException("IWGDTO. Invalid IWG message. MSG is blank or not start with IWG1.");
            }

            // This must run before the names step, which pairs headers with the array this
            // assignment builds.
            IWG_RAW = iwg1Msg;

            // use _nameRAW to create a dictionary to use later.
            if (!string.IsNullOrEmpty(UasNamesReference))
            {
                NamesRaw = UasNamesReference;
                // Starts at 1 to skip the tag column and stops at the shorter array, so a names
                // line with a different column count never indexes past either end. Headers not
                // found in CommonNames are ignored.
                for (int i = 1; i < _headerArray.Length && i < _dataArray.Length; i++)
                {
                    if (Enum.TryParse<CommonNames>(_headerArray[i], true, out var enumResult))
                    {
                        _iwgReference.TryAdd(enumResult, _dataArray[i]);
                    }
                }
            }

            // Index 33, the flight id, is the highest slot read without a bounds check, which is
            // why 34 fields are required. Slots 34 and up are read through FieldAt instead.
            if (_dataArray.Length < 34)
            {
                Serilog.Log.Information("IWGDTO _dataArray.Length < 34 IWG_RAW: " + IWG_RAW);
                throw new ArgumentException("Invalid IWG message");
            }

            var timeFieldPosition = 1;
            var latitudeSlot = 2;
            var longitudeSlot = 3;
            var flightidPosition = 33;

            var tailNumber = "";
            flightid = _dataArray[flightidPosition];
            // Handling tail number
            if (flightid is not null)
            {
                // The bool result is ignored; only tailNumber matters. In both ids shown below,
                // the character at index 8 is '3', which maps to empty, so the name search further
                // down is what finds N49RF or BLSFT.
                _ = TryGetTailNumberFromFLID(_dataArray[flightidPosition], out tailNumber);
            }

            // before 10/8  , flid = 2405AL8430310N49RF
            // on 10/08 flid = 2405AL86300BLSFT;A05;2024282;538782210b;2437466;-5;101360;B;-1;false;0;115348;24316203;19

            if (string.IsNullOrEmpty(tailNumber))
            {
                // Bad Values
                tailNumber = "";
            }

            // Falls back to the tail names that the flight id holds, as in the two ids above: the
            // "AL" that every such id starts with is no sign of ALTIS.
            if (tailNumber.Length < 1) //results returning BLSFT or ALTIS, or the crewed tail at the end
            {
                // Every name is checked against the whole id and the last match in this order
                // wins. An id holding both N49RF and BLSFT therefore yields BLSFT.
                foreach (var name in new[] { "N42RF", "N43RF", "N49RF", "ALTIS", "BLSFT" })
                {
                    if (flightid.IndexOf(name) > -1)
                    {
                        tailNumber = name;
                    }
                }

            }

            // With no tail found by either route, the whole message is rejected.
            if (tailNumber.Length < 1)
            {
                Serilog.Log.Information("IWGDTO throw Exception. TailNumber IWG_RAW: " + IWG_RAW);
                throw new System.ArgumentException("IWGDTO. Invalid TailNumber.");

            }
            this.TailNumber = tailNumber;

            this.Latitude = 0;
            this.Longitude = 0;

            // In effect each coordinate is parsed on its own with the invariant culture, and
            // whichever fails stays 0. Example: latitude '12.5' with longitude 'abc' gives
            // Latitude 12.5 and Longitude 0.
            if ((!double.TryParse(_dataArray[latitudeSlot], CultureInfo.InvariantCulture, out var latParse))
                    || (!double.TryParse(_dataArray[longitudeSlot], CultureInfo.InvariantCulture, out var lonParse))
                )
            {
                // failed
                if (double.TryParse(_dataArray[latitudeSlot], CultureInfo.InvariantCulture, out var latParse2))
                {
                    this.Latitude = latParse2;
                }
                else
                {
                    this.Latitude = 0;
                }

                if (double.TryParse(_dataArray[longitudeSlot], CultureInfo.InvariantCulture, out var lonParse2))
                {
                    this.Longitude = lonParse2;
                }
                else
                {
                    this.Longitude = 0;
                }
            }
            else
            {
                this.Latitude = latParse;
                this.Longitude = lonParse;
            }



            if (Latitude.ToString().Length < 1)
            {
                Serilog.Log.Information("IWGDTO throw Exception. Latitude IWG_RAW: " + IWG_RAW);
                throw new System.ArgumentException("IWGDTO. Invalid Latitude. zero?");
            }

            if (Longitude.ToString().Length < 1)
            {
                Serilog.Log.Information("IWGDTO throw Exception. Longitude IWG_RAW: " + IWG_RAW);
                throw new System.ArgumentException("IWGDTO. Invalid Longitude. zero?");

            }

            _ = IndexOf(CommonNames.FLID);


            //format for DB
            // 2024-09-03T14:49:06.488-0500")
            string timeStampUTC = _dataArray[timeFieldPosition];
            // Example: "2024-09-03T14:49:06.488-0500" becomes "20240903 144906.4880500" and is cut
            // to "20240903 144906". The fraction is dropped, and the offset taken off below.
            var utcOffset = Regex.Match(timeStampUTC, @"([+-])(\d{2}):?(\d{2})$");
            // The offset was captured from the untouched text, because removing '-' and ':' here
            // strips its sign. The regex needs the offset at the very end: '-05:00' and '-0500'
            // match, but a trailing 'Z' does not, and then no shift is applied.
            timeStampUTC = timeStampUTC.Replace("T", " ");
            timeStampUTC = timeStampUTC.Replace("-", "");
            timeStampUTC = timeStampUTC.Replace(":", "");
            // Fifteen characters is exactly 'yyyyMMdd HHmmss'. A shorter string is left as is and
            // then fails the exact parse.
            if (timeStampUTC.Length > 15)
            {
                timeStampUTC = timeStampUTC.Substring(0, 15);
            }

            // A 'Z' is appended to both the text and the format so that the two line up exactly.
            if (!DateTime.TryParseExact($"{timeStampUTC}Z", "yyyyMMdd HHmmssZ", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out var timestamp))
            {
                Serilog.Log.Information("IWGDTO throw Exception. DateTime IWG_RAW: " + IWG_RAW);
                throw new ArgumentException("IWGDTO. Invalid IWG message. DateTime.TryParseExact");
            }

            if (utcOffset.Success)
            {
                // A '-' sign means local time is behind UTC, so minutes are added. For example,
                // -0500 gives +300 minutes and 14:49:06 becomes 19:49:06; '+01:30' would subtract
                // 90 minutes.
                timestamp = timestamp.AddMinutes((utcOffset.Groups[1].Value == "-" ? 1 : -1) * (int.Parse(utcOffset.Groups[2].Value) * 60 + int.Parse(utcOffset.Groups[3].Value)));
            }

            // This only labels the value as UTC; the clock shift has already been applied above.
            this.Timestamp = DateTime.SpecifyKind(timestamp, DateTimeKind.Utc);

            // Field indexes come from the passed table, looked up by the dotted name. If there is
            // no entry, SOG is 0; if the entry's index is out of range or its text is not a
            // number, SOG stays null.
            var commonNamesDTO = argIWGCommonNamesDTO.FirstOrDefault(c => c.aampsname == "GS.d");
            if (commonNamesDTO != null)
            {
                if (double.TryParse(FieldAt(commonNamesDTO.aampsindex), CultureInfo.InvariantCulture, out var SOG_Parse))
                {
                    this.SOG = SOG_Parse;
                }
            }
            else
            {
                this.SOG = 0;
            }

            // THDGref, TA.d, WS.d and WD.d follow the same pattern: a missing entry gives 0, and
            // an unparsable or out-of-range field leaves the value null.
            commonNamesDTO = argIWGCommonNamesDTO.FirstOrDefault(c => c.aampsname == "THDGref");
            if (commonNamesDTO != null)
            {
                if (double.TryParse(FieldAt(commonNamesDTO.aampsindex), CultureInfo.InvariantCulture, out var Parse))
                {
                    this.COG = Parse;
                }
            }
            else
            {
                this.COG = 0;
            }

            commonNamesDTO = argIWGCommonNamesDTO.FirstOrDefault(c => c.aampsname == "TA.d");
            if (commonNamesDTO != null)
            {
                if (double.TryParse(FieldAt(commonNamesDTO.aampsindex), CultureInfo.InvariantCulture, out var Parse))
                {
                    this.AirTemp = Parse;
                }
            }
            else
            {
                this.AirTemp = 0;
            }

            commonNamesDTO = argIWGCommonNamesDTO.FirstOrDefault(c => c.aampsname == "WS.d");
            if (commonNamesDTO != null)
            {
                if (double.TryParse(FieldAt(commonNamesDTO.aampsindex), CultureInfo.InvariantCulture, out var Parse))
                {
                    this.WindSpeed = Parse;
                }
            }
            else
            {
                this.WindSpeed = 0;
            }

            commonNamesDTO = argIWGCommonNamesDTO.FirstOrDefault(c => c.aampsname == "WD.d");
            if (commonNamesDTO != null)
            {
                if (double.TryParse(FieldAt(commonNamesDTO.aampsindex), CultureInfo.InvariantCulture, out var Parse))
                {
                    this.WindDirection = Parse;
                }
            }
            else
            {
                this.WindDirection = 0;
            }

            commonNamesDTO = argIWGCommonNamesDTO.FirstOrDefault(c => c.aampsname == "ACCZref");
            if (commonNamesDTO != null)
            {
                var position = commonNamesDTO.aampsindex;
                // Index 0 is excluded because it holds the tag. An out-of-range index or a missing
                // entry gives 1, but a field that does not parse leaves gforce null.
                if (position > 0 && position < _dataArray.Length)
                {
                    if (double.TryParse(_dataArray[commonNamesDTO.aampsindex], CultureInfo.InvariantCulture, out var Parse))
                    {
                        this.gforce = Parse;
                    }
                }
                else
                {
                    this.gforce = 1;
                }
            }
            else
            {
                this.gforce = 1;
            }

            // A1 and B1 IWG is lacking data, override.
            if (tailNumber == "ALTIS" || tailNumber == "BLSFT")
            {
                if (iwg1Msg.Length > 10)
                {
                    this.UAS_RAW = iwg1Msg;
                }
                else
                {
                    this.UAS_RAW = "";
                }

                // From here each value is read from a fixed slot, overwriting anything taken from
                // the table above. Slots up to 33 exist after the length check; slots 34 to 41 go
                // through FieldAt, so a shorter message yields 0 for them. A literal 'NaN' parses
                // successfully, so it is caught separately and stored as 0.
                if (double.TryParse(_dataArray[8], CultureInfo.InvariantCulture, out var GS_d_Parse))
                {
                    if (double.IsNaN(GS_d_Parse))
                    {
                        this.SOG = 0;
                    }
                    else
                    {
                        this.SOG = GS_d_Parse;
                    }
                }
                else
                {
                    this.SOG = 0;
                }

                if (double.TryParse(_dataArray[13], CultureInfo.InvariantCulture, out var THDGref_Parse))  // if IWG first character is + or - then this fails for the [12] index
                {
                    if (double.IsNaN(THDGref_Parse))
                    {
                        this.COG = 0;
                    }
                    else
                    {
                        this.COG = THDGref_Parse;
                    }
                }
                else
                {
                    this.COG = 0;
                }

                if (double.TryParse(_dataArray[26], CultureInfo.InvariantCulture, out var WS_d_Parse))
                {
                    if (double.IsNaN(WS_d_Parse))
                    {
                        this.WindSpeed = 0;
                    }
                    else
                    {
                        this.WindSpeed = WS_d_Parse;
                    }
                }
                else
                {
                    this.WindSpeed = 0;
                }

                if (double.TryParse(_dataArray[27], CultureInfo.InvariantCulture, out var WD_d_Parse))
                {
                    if (double.IsNaN(WD_d_Parse))
                    {
                        this.WindDirection = 0;
                    }
                    else
                    {
                        this.WindDirection = WD_d_Parse;
                    }
                }
                else
                {
                    this.WindDirection = 0;
                }

                if (double.TryParse(_dataArray[20], CultureInfo.InvariantCulture, out var TA_d))
                {
                    if (double.IsNaN(TA_d))
                    {
                        this.AirTemp = 0;
                    }
                    else
                    {
                        this.AirTemp = TA_d;
                    }
                }
                else
                {
                    this.AirTemp = 0;
                }

                // Altitude is assigned only in this branch.
                if (double.TryParse(_dataArray[4], CultureInfo.InvariantCulture, out var HT_d))
                {
                    if (double.IsNaN(HT_d))
                    {
                        this.Altitude = 0;
                    }
                    else
                    {
                        this.Altitude = HT_d;
                    }
                }
                else
                {
                    this.Altitude = 0;
                }

                if (double.TryParse(FieldAt(38), CultureInfo.InvariantCulture, out var BatteryRemaining_Parse))
                {
                    if (double.IsNaN(BatteryRemaining_Parse))
                    {
                        this.BatteryRemaining = 0;
                    }
                    else
                    {
                        this.BatteryRemaining = BatteryRemaining_Parse;
                    }
                }
                else
                {
                    this.BatteryRemaining = 0;
                }

                // LaserAlt
                if (double.TryParse(FieldAt(39), CultureInfo.InvariantCulture, out var LaserAlt_Parse))
                {
                    if (double.IsNaN(LaserAlt_Parse))
                    {
                        this.LaserAlt = 0;
                    }
                    else
                    {
                        this.LaserAlt = LaserAlt_Parse;
                    }
                }
                else
                {
                    this.LaserAlt = 0;
                }

                // RadioSignal
                if (int.TryParse(FieldAt(40), out var RadioSignal_Parse))
                {
                    this.RadioSignal = RadioSignal_Parse;
                }
                else
                {
                    this.RadioSignal = 0;
                }

                // LastComms
                if (int.TryParse(FieldAt(41), out var LastComms_Parse))
                {
                    this.LastComms = LastComms_Parse;
                }
                else
                {
                    this.LastComms = 0;
                }


                if (int.TryParse(FieldAt(37), out var FlightTimeMinutesRemaining_Parse))
                {
                    this.FlightTimeMinutesRemaining = FlightTimeMinutesRemaining_Parse;
                }
                else
                {
                    this.FlightTimeMinutesRemaining = 0;
                }

                // Values above int.MaxValue milliseconds, roughly 24.8 days, overflow the parse
                // and become 0.
                if (int.TryParse(FieldAt(36), out var FlightTimeMs_Parse))
                {
                    this.FlightTimeMs = FlightTimeMs_Parse;
                }
                else
                {
                    this.FlightTimeMs = 0;
                }

                if (double.TryParse(_dataArray[14], CultureInfo.InvariantCulture, out var TRK_d))
                {
                    if (double.IsNaN(TRK_d))
                    {
                        this.Track = 0;
                    }
                    else
                    {
                        this.Track = TRK_d;
                    }
                }
                else
                {
                    this.Track = 0;
                }

                if (double.TryParse(_dataArray[9], CultureInfo.InvariantCulture, out var TAS_d))
                {
                    if (double.IsNaN(TAS_d))
                    {
                        this.AirSpeedTrue = 0;
                    }
                    else
                    {
                        this.AirSpeedTrue = TAS_d;
                    }
                }
                else
                {
                    this.AirSpeedTrue = 0;
                }

                if (double.TryParse(_dataArray[10], CultureInfo.InvariantCulture, out var IAS_d))
                {
                    if (double.IsNaN(IAS_d))
                    {
                        this.AirSpeedInd = 0;
                    }
                    else
                    {
                        this.AirSpeedInd = IAS_d;
                    }
                }
                else
                {
                    this.AirSpeedInd = 0;
                }

                if (double.TryParse(FieldAt(35), CultureInfo.InvariantCulture, out var HUM_REL_d))
                {
                    if (double.IsNaN(HUM_REL_d))
                    {
                        this.Humidity = 0;
                    }
                    else
                    {
                        this.Humidity = HUM_REL_d;
                    }
                }
                else
                {
                    this.Humidity = 0;
                }

                if (double.TryParse(_dataArray[23], CultureInfo.InvariantCulture, out var Pressure_Parse))
                {
                    if (double.IsNaN(Pressure_Parse))
                    {
                        this.Pressure = 0;
                    }
                    else
                    {
                        this.Pressure = Pressure_Parse;
                    }
                }
                else
                {
                    this.Pressure = 0;
                }

                if (double.TryParse(FieldAt(34), CultureInfo.InvariantCulture, out var SST_1))
                {
                    if (double.IsNaN(SST_1))
                    {
                        this.SeaSurfaceTemp = 0;
                    }
                    else
                    {
                        this.SeaSurfaceTemp = SST_1;
                    }
                }
                else
                {
                    this.SeaSurfaceTemp = 0;
                }

            }
        }

        /// <summary>
        /// Returns the trimmed raw text at any index; index 0 is 'IWG1'. Unlike FieldAt, an
        /// out-of-range index throws IndexOutOfRangeException.
        /// </summary>
        public string this[int index]
        {
            get => _dataArray[index];
        }

        /// <summary>
        /// Returns the sentinel text 'KEY NOT FOUND', rather than throwing, when the name was
        /// absent from the names line or no names line was given.
        /// </summary>
        public string this[CommonNames name]
        {
            get
            {
                if (!_iwgReference.ContainsKey(name))
                {
                    return "KEY NOT FOUND";
                }
                return _iwgReference[name];
            }
        }

        /// <summary>
        /// Finds the exact enum name in the rewritten header array, or returns -1. This match is
        /// case-sensitive, unlike the parse that filled the dictionary: a header 'gs_d' is found by
        /// the name indexer but not here.
        /// </summary>
        public int IndexOf(CommonNames name)
        {
            return Array.IndexOf(_headerArray, name.ToString());
        }

        /// <summary>
        /// Bounds-checked read that returns null for a negative or too-large index. The TryParse
        /// calls treat that null as a failed parse.
        /// </summary>
        private string? FieldAt(int index)
        {
            return index >= 0 && index < _dataArray.Length ? _dataArray[index] : null;
        }


        /// <summary>
        /// Attempts to derive the tail number from a flight id.
        /// </summary>
        /// <param name="flid"></param>
        /// <param name="tailNumber"></param>
        /// <returns></returns>
        public static bool TryGetTailNumberFromFLID(string flid, out string? tailNumber)
        {

            // Two shapes are accepted. The first is an id longer than 9 characters whose character
            // at index 8 is H, I, N, A or B; for example, an 'I' there gives N43RF. The second is
            // a five-character id starting with 'N', which is returned as is. A length of 6 to 9,
            // or an unknown character, returns false with tailNumber null or empty.
            tailNumber = null;
            // A null flid throws on its Length, is caught here, and ends in false.
            try
            {
                // flid "5F469B008038B00342525A4B50475304B308MissionIDDateTime"
                // H, I, N
                if (flid.Length > 9)
                {
                    var tail = flid[8];
                    tailNumber = CharToTailNumber(tail);
                    if (tailNumber != string.Empty)
                        return true;
                }
                else if (flid.Length == 5 && flid.StartsWith("N"))
                {
                    tailNumber = flid;
                    return true;
                }
            }
            catch (Exception)
            {
            }




            return false;
        }

        /// <summary>
        /// The inverse of CharToTailNumber, but only for N42RF, N43RF and N49RF. ALTIS, BLSFT and
        /// any other text give an empty string.
        /// </summary>
        public static string TailNumberToChar(string tailNumber)
        {
            return tailNumber switch
            {
                "N42RF" => "H",
                "N43RF" => "I",
                "N49RF" => "N",
                _ => string.Empty
            };
        }

        /// <summary>
        /// The match is case-sensitive, so a lowercase 'n' gives an empty string, which
        /// TryGetTailNumberFromFLID treats as no match.
        /// </summary>
        public static string CharToTailNumber(char tailChar)
        {
            return tailChar switch
            {
                'H' => "N42RF",
                'I' => "N43RF",
                'N' => "N49RF",
                'A' => "ALTIS",
                'B' => "BLSFT",
                _ => string.Empty
            };
        }
    }
}
