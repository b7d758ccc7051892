/*
 * Nested settings for each map data source, keyed by the "Sources" section name. The nested
 * classes build on each other: ImageSource gives a marker scale and RadiusSource a marker radius,
 * UasSource adds an enable flag and URL on top of the radius, and both Black Swift classes add an
 * IWG port. PrimarySource extends ImageSource with the main aircraft's network, map and display
 * settings plus its IWG item list. Every source property starts with a new instance, so a freshly
 * constructed SourcesOptions has no null source.
 */
using System.Numerics;
namespace DorraFen.Core.ConfigurationModels;

public class SourcesOptions
{
    public const string SECTION_NAME = "Sources";
    public PrimarySource Primary { get; set; } = new PrimarySource();
    public UasSource AreaI { get; set; } = new UasSource();
    public BlackSwiftSource BlackSwift { get; set; } = new BlackSwiftSource();
    public BlackSwiftSource2 BlackSwift2 { get; set; } = new BlackSwiftSource2();
    public UasSource Barron { get; set; } = new UasSource();
    public UasSource SendToGround { get; set; } = new UasSource();
    /// <summary>
    /// AirForce carries only a marker radius; it has no Enabled flag or URL.
    /// </summary>
    public RadiusSource AirForce { get; set; } = new RadiusSource();
    public ImageSource OtherDALMELIA { get; set; } = new ImageSource();
    public IrcSource IRC { get; set; } = new IrcSource();

    public class PrimarySource : ImageSource
    {
        public string TailNumber { get; set; }
        public int IWG_PORT { get; set; }
        public string DEFAULT_ICON { get; set; }
        public string MDS_IP { get; set; }
        public string OsmLocation { get; set; }
        public string PointsUseMDS { get; set; }
        public string PointsUpdateMDSWP1WP2 { get; set; }
        public int BarbInterval_Seconds { get; set; } = 60;
        public int DistanceRingNM { get; set; } = 20;
        public string SatelliteRegion1 { get; set; }
        public string SatelliteRegion2 { get; set; }
        public string UASDataDisplaySource { get; set; }
        /// <summary>
        /// Starts as an empty array by default, so code looping over the items sees zero entries
        /// rather than null.
        /// </summary>
        public IWGDataItem[] IWG_Items { get; set; } = new IWGDataItem[0];
    }
    public class UasSource : RadiusSource
    {
        public bool Enabled { get; set; }
        public string URL { get; set; }
    }
    public class BlackSwiftSource : UasSource
    {
        public int IWG_PORT { get; set; }
    }
    public class BlackSwiftSource2 : UasSource
    {
        public int IWG_PORT { get; set; }
    }

    /// <summary>
    /// The IRC server the aircraft position is posted to (TLS); an empty Server turns it off.
    /// </summary>
    public class IrcSource
    {
        public string Server { get; set; } = "";
        public int Port { get; set; } = 6697;
        public string User { get; set; }
        public string Nick { get; set; }
        public string Channel { get; set; }
    }

    public class ImageSource
    {
        public float MarkerScale { get; set; } = 1;
    }

    public class RadiusSource
    {
        public float MarkerRadius { get; set; } = 7;
    }

    public class IWGDataItem
    {
        public int Index { get; set; }
        public bool IsVisible { get; set; }
        public Name Name { get; set; } = new Name();
    }

    public class Name
    {
        public string AAMPS { get; set; }
        public string Display { get; set; }
        public string Abbr { get; set; }
        /// <summary>
        /// Abbr with every dot removed, e.g. "T.A.S" gives "TAS"; Abbr has no default, so reading
        /// Id while Abbr is null throws NullReferenceException.
        /// </summary>
        public string Id { get { return Abbr.Replace(".", ""); } }
    }
}
