using System;
using DorraFen.Core.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace DorraFen.Core.Migrations
{
    [DbContext(typeof(AOContext))]
    [Migration("20240508164701_screen800")]
    partial class screen800
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "7.0.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            NpgsqlModelBuilderExtensions.UseIdentityByDefaultColumns(modelBuilder);

            modelBuilder.Entity("DorraFen.Core.Entities.Aircraft", b =>
                {
                    b.Property<string>("TailNumber")
                        .HasColumnType("text");

                    b.HasKey("TailNumber");

                    b.ToTable("Aircraft");

                    b.HasData(
                        new
                        {
                            TailNumber = "N42RF"
                        },
                        new
                        {
                            TailNumber = "N43RF"
                        },
                        new
                        {
                            TailNumber = "N49RF"
                        });
                });

            modelBuilder.Entity("DorraFen.Core.Entities.AircraftData", b =>
                {
                    b.Property<int>("AircraftDataId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("AircraftDataId"));

                    b.Property<string>("IWG_RAW")
                        .IsRequired()
                        .HasColumnType("text");

                    b.Property<double>("Latitude")
                        .HasColumnType("double precision");

                    b.Property<double>("Longitude")
                        .HasColumnType("double precision");

                    b.Property<double?>("SOG")
                        .HasColumnType("double precision");

                    b.Property<string>("TailNumber")
                        .IsRequired()
                        .HasColumnType("text");

                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("timestamp with time zone");

                    b.Property<string>("flightid")
                        .IsRequired()
                        .HasColumnType("text");

                    b.HasKey("AircraftDataId");

                    b.HasIndex("TailNumber");

                    b.HasIndex("Timestamp");

                    b.ToTable("AircraftData");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Airport", b =>
                {
                    b.Property<int>("AirportId")
                        .HasColumnType("integer");

                    b.Property<int>("Altitude")
                        .HasColumnType("integer");

                    b.Property<string>("City")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("character varying(500)");

                    b.Property<string>("CountryName")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("character varying(500)");

                    b.Property<string>("IATA")
                        .HasMaxLength(10)
                        .HasColumnType("character varying(10)");

                    b.Property<string>("ICAO")
                        .IsRequired()
                        .HasMaxLength(10)
                        .HasColumnType("character varying(10)");

                    b.Property<double>("Latitude")
                        .HasColumnType("double precision");

                    b.Property<double>("Longitude")
                        .HasColumnType("double precision");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("character varying(500)");

                    b.Property<double?>("TimeZoneOffset")
                        .HasColumnType("double precision");

                    b.HasKey("AirportId");

                    b.ToTable("Airport");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.HDOBMessage", b =>
                {
                    b.Property<int>("HDOBMessageId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("HDOBMessageId"));

                    b.Property<string>("MissionId")
                        .IsRequired()
                        .HasColumnType("text");

                    b.Property<int>("ObservationNumber")
                        .HasColumnType("integer");

                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("timestamp with time zone");

                    b.HasKey("HDOBMessageId");

                    b.ToTable("HDOBMessage");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.HighDensityObservation", b =>
                {
                    b.Property<int>("HighDensityObservationId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("HighDensityObservationId"));

                    b.Property<int>("AirPressure")
                        .HasColumnType("integer");

                    b.Property<int>("AirTemperature")
                        .HasColumnType("integer");

                    b.Property<int>("DewPointTemperature")
                        .HasColumnType("integer");

                    b.Property<int>("HDOBMessageId")
                        .HasColumnType("integer");

                    b.Property<int>("Height")
                        .HasColumnType("integer");

                    b.Property<float>("Latitude")
                        .HasColumnType("real");

                    b.Property<float>("Longitude")
                        .HasColumnType("real");

                    b.Property<int>("MaxSurfaceWindSpeedSFMR")
                        .HasColumnType("integer");

                    b.Property<int>("MaxWindSpeed")
                        .HasColumnType("integer");

                    b.Property<int>("MetQC")
                        .HasColumnType("integer");

                    b.Property<int>("PositionQC")
                        .HasColumnType("integer");

                    b.Property<int>("RainRateSFMR")
                        .HasColumnType("integer");

                    b.Property<int>("SurfacePressure")
                        .HasColumnType("integer");

                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("timestamp with time zone");

                    b.Property<int>("WindDirection")
                        .HasColumnType("integer");

                    b.Property<int>("WindSpeed")
                        .HasColumnType("integer");

                    b.HasKey("HighDensityObservationId");

                    b.HasIndex("HDOBMessageId");

                    b.ToTable("HighDensityObservation");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Iwgconfig", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityAlwaysColumn(b.Property<int>("Id"));

                    b.Property<int?>("Aampsindex")
                        .HasColumnType("integer")
                        .HasColumnName("aampsindex");

                    b.Property<string>("Aampsname")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("character varying(500)")
                        .HasColumnName("aampsname");

                    b.Property<string>("Abbr")
                        .IsRequired()
                        .HasMaxLength(10)
                        .HasColumnType("character varying(10)")
                        .HasColumnName("abbr");

                    b.Property<string>("Description")
                        .HasColumnType("text")
                        .HasColumnName("description");

                    b.Property<string>("Display")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("display");

                    b.Property<int?>("Isvisible")
                        .HasColumnType("integer")
                        .HasColumnName("isvisible");

                    b.Property<int?>("Iwgconversionlookupid")
                        .HasColumnType("integer")
                        .HasColumnName("iwgconversionlookupid");

                    b.Property<int?>("Iwgdecimalplaces")
                        .HasColumnType("integer")
                        .HasColumnName("iwgdecimalplaces");

                    b.Property<int?>("Iwgunitslookupid")
                        .HasColumnType("integer")
                        .HasColumnName("iwgunitslookupid");

                    b.Property<int?>("Sortorder")
                        .HasColumnType("integer")
                        .HasColumnName("sortorder");

                    b.Property<string>("Sourceid")
                        .IsRequired()
                        .HasMaxLength(10)
                        .HasColumnType("character varying(10)")
                        .HasColumnName("sourceid");

                    b.Property<int?>("iwgrequiredcol")
                        .HasColumnType("integer")
                        .HasColumnName("iwgrequiredcol");

                    b.Property<int?>("iwgtype")
                        .HasColumnType("integer")
                        .HasColumnName("iwgtype");

                    b.Property<string>("lastobservedvalue")
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("lastobservedvalue");

                    b.Property<int?>("scrn640col")
                        .HasColumnType("integer")
                        .HasColumnName("scrn640col");

                    b.Property<int?>("scrn640isvisible")
                        .HasColumnType("integer")
                        .HasColumnName("scrn640isvisible");

                    b.Property<string>("scrn640label")
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("scrn640label");

                    b.Property<int?>("scrn640row")
                        .HasColumnType("integer")
                        .HasColumnName("scrn640row");

                    b.Property<int?>("scrn800col")
                        .HasColumnType("integer")
                        .HasColumnName("scrn800col");

                    b.Property<int?>("scrn800isvisible")
                        .HasColumnType("integer")
                        .HasColumnName("scrn800isvisible");

                    b.Property<string>("scrn800label")
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("scrn800label");

                    b.Property<int?>("scrn800row")
                        .HasColumnType("integer")
                        .HasColumnName("scrn800row");

                    b.Property<int?>("scrn800watch")
                        .HasColumnType("integer")
                        .HasColumnName("scrn800watch");

                    b.HasKey("Id");

                    b.HasIndex("Iwgconversionlookupid");

                    b.ToTable("iwgconfig");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Iwgconversionlookup", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

                    b.Property<string>("Description")
                        .HasColumnType("text")
                        .HasColumnName("description");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("character varying(500)")
                        .HasColumnName("name");

                    b.HasKey("Id");

                    b.ToTable("iwgconversionlookup");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Iwgunitslookup", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

                    b.Property<string>("Description")
                        .HasColumnType("text")
                        .HasColumnName("description");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("character varying(500)")
                        .HasColumnName("name");

                    b.HasKey("Id");

                    b.ToTable("iwgunitslookup");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Ssadashboarddetail", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

                    b.Property<int?>("Dbid")
                        .HasColumnType("integer")
                        .HasColumnName("dbid");

                    b.Property<DateTime>("Dtimestamp")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("dtimestamp");

                    b.Property<string>("Errordetails")
                        .HasColumnType("text")
                        .HasColumnName("errordetails");

                    b.Property<int?>("Istatus")
                        .HasColumnType("integer")
                        .HasColumnName("istatus");

                    b.HasKey("Id");

                    b.ToTable("ssadashboarddetails");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Ssadashboardgroup", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

                    b.Property<string>("Groupname")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("groupname");

                    b.HasKey("Id");

                    b.ToTable("ssadashboardgroup");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Ssadashboardiplist", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

                    b.Property<string>("Ipaddr")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("ipaddr");

                    b.Property<string>("Ipname")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("ipname");

                    b.Property<int?>("Isenabled")
                        .HasColumnType("integer")
                        .HasColumnName("isenabled");

                    b.HasKey("Id");

                    b.ToTable("ssadashboardiplist");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Ssadashboardirc", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityAlwaysColumn(b.Property<int>("Id"));

                    b.Property<DateTime>("Dtimestamp")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("dtimestamp");

                    b.Property<string>("Ircdetails")
                        .HasColumnType("text")
                        .HasColumnName("ircdetails");

                    b.Property<string>("Ircsource")
                        .HasColumnType("text")
                        .HasColumnName("ircsource");

                    b.Property<int?>("Istatus")
                        .HasColumnType("integer")
                        .HasColumnName("istatus");

                    b.HasKey("Id");

                    b.ToTable("ssadashboardirc");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Ssadashboardstatus", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

                    b.Property<int?>("Dbgroup")
                        .HasColumnType("integer")
                        .HasColumnName("dbgroup");

                    b.Property<string>("Dbname")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("dbname");

                    b.Property<int?>("Dbsort")
                        .HasColumnType("integer")
                        .HasColumnName("dbsort");

                    b.Property<int?>("Isenabled")
                        .HasColumnType("integer")
                        .HasColumnName("isenabled");

                    b.Property<int?>("Iswarning")
                        .HasColumnType("integer")
                        .HasColumnName("iswarning");

                    b.HasKey("Id");

                    b.ToTable("ssadashboardstatus");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Ssapingserver", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityAlwaysColumn(b.Property<int>("Id"));

                    b.Property<DateTime>("Dtimestamp")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("dtimestamp");

                    b.Property<int?>("Goodpings")
                        .HasColumnType("integer")
                        .HasColumnName("goodpings");

                    b.Property<string>("Ipaddr")
                        .HasColumnType("text")
                        .HasColumnName("ipaddr");

                    b.Property<string>("Ipname")
                        .HasColumnType("text")
                        .HasColumnName("ipname");

                    b.Property<int?>("Ipstatus")
                        .HasColumnType("integer")
                        .HasColumnName("ipstatus");

                    b.Property<string>("Ipstatusdetails")
                        .HasColumnType("text")
                        .HasColumnName("ipstatusdetails");

                    b.Property<int?>("Rndtripavg")
                        .HasColumnType("integer")
                        .HasColumnName("rndtripavg");

                    b.HasKey("Id");

                    b.ToTable("ssapingservers");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.SystemLog", b =>
                {
                    b.Property<string>("Exception")
                        .HasColumnType("text");

                    b.Property<int>("Level")
                        .HasColumnType("integer");

                    b.Property<string>("Message")
                        .IsRequired()
                        .HasColumnType("text");

                    b.Property<string>("MessageTemplate")
                        .IsRequired()
                        .HasColumnType("text");

                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("timestamp with time zone");

                    b.ToTable("SystemLog");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Typedmarker", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityAlwaysColumn(b.Property<int>("Id"));

                    b.Property<string>("Description")
                        .HasMaxLength(500)
                        .HasColumnType("character varying(500)")
                        .HasColumnName("description");

                    b.Property<int?>("Emergencypoint")
                        .HasColumnType("integer")
                        .HasColumnName("emergencypoint");

                    b.Property<int?>("Ifavorite")
                        .HasColumnType("integer")
                        .HasColumnName("ifavorite");

                    b.Property<int?>("Isequence")
                        .HasColumnType("integer")
                        .HasColumnName("isequence");

                    b.Property<double>("Latitude")
                        .HasColumnType("double precision")
                        .HasColumnName("latitude");

                    b.Property<double>("Longitude")
                        .HasColumnType("double precision")
                        .HasColumnName("longitude");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("character varying(500)")
                        .HasColumnName("name");

                    b.Property<int?>("Suggestedpoint")
                        .HasColumnType("integer")
                        .HasColumnName("suggestedpoint");

                    b.Property<int?>("Typedmarkerlookupid")
                        .HasColumnType("integer")
                        .HasColumnName("typedmarkerlookupid");

                    b.Property<int?>("waypoint")
                        .HasColumnType("integer")
                        .HasColumnName("waypoint");

                    b.HasKey("Id");

                    b.HasIndex("Typedmarkerlookupid");

                    b.ToTable("typedmarker");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Typedmarkerlookup", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityAlwaysColumn(b.Property<int>("Id"));

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("character varying(500)")
                        .HasColumnName("name");

                    b.HasKey("Id");

                    b.ToTable("typedmarkerlookup");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.UASData", b =>
                {
                    b.Property<int>("UASDataId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("UASDataId"));

                    b.Property<double?>("AirSpeedInd")
                        .HasColumnType("double precision");

                    b.Property<double?>("AirSpeedTrue")
                        .HasColumnType("double precision");

                    b.Property<double?>("AirTemp")
                        .HasColumnType("double precision");

                    b.Property<double>("Altitude")
                        .HasColumnType("double precision");

                    b.Property<double?>("BatteryRemaining")
                        .HasColumnType("double precision");

                    b.Property<int>("FlightTimeMinutesRemaining")
                        .HasColumnType("integer");

                    b.Property<int>("FlightTimeMs")
                        .HasColumnType("integer");

                    b.Property<double?>("GroundSpeed")
                        .HasColumnType("double precision");

                    b.Property<double>("Heading")
                        .HasColumnType("double precision");

                    b.Property<double?>("Humidity")
                        .HasColumnType("double precision");

                    b.Property<double>("Latitude")
                        .HasColumnType("double precision");

                    b.Property<double>("Longitude")
                        .HasColumnType("double precision");

                    b.Property<double?>("Pressure")
                        .HasColumnType("double precision");

                    b.Property<double?>("SeaSurfaceTemp")
                        .HasColumnType("double precision");

                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("timestamp with time zone");

                    b.Property<double?>("Track")
                        .HasColumnType("double precision");

                    b.Property<int>("UASTypeId")
                        .HasColumnType("integer");

                    b.Property<string>("UasRaw")
                        .HasColumnType("text")
                        .HasColumnName("UAS_RAW");

                    b.Property<double?>("WindDirection")
                        .HasColumnType("double precision");

                    b.Property<double?>("WindSpeed")
                        .HasColumnType("double precision");

                    b.HasKey("UASDataId");

                    b.HasIndex("UASTypeId");

                    b.ToTable("UASData");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.UASManufacturer", b =>
                {
                    b.Property<int>("UASManufacturerId")
                        .HasColumnType("integer");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("text");

                    b.HasKey("UASManufacturerId");

                    b.ToTable("UASManufacturer");

                    b.HasData(
                        new
                        {
                            UASManufacturerId = 1,
                            Name = "Area I"
                        },
                        new
                        {
                            UASManufacturerId = 2,
                            Name = "Black Swift"
                        },
                        new
                        {
                            UASManufacturerId = 3,
                            Name = "Barron Associates"
                        });
                });

            modelBuilder.Entity("DorraFen.Core.Entities.UASType", b =>
                {
                    b.Property<int>("UASTypeId")
                        .HasColumnType("integer");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("text");

                    b.Property<int>("UASManufacturerId")
                        .HasColumnType("integer");

                    b.HasKey("UASTypeId");

                    b.HasIndex("UASManufacturerId");

                    b.ToTable("UASType");

                    b.HasData(
                        new
                        {
                            UASTypeId = 1,
                            Name = "Altius",
                            UASManufacturerId = 1
                        },
                        new
                        {
                            UASTypeId = 2,
                            Name = "S0",
                            UASManufacturerId = 2
                        },
                        new
                        {
                            UASTypeId = 3,
                            Name = "Wingsonde",
                            UASManufacturerId = 3
                        });
                });

            modelBuilder.Entity("DorraFen.Core.Entities.fdlog", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityAlwaysColumn(b.Property<int>("Id"));

                    b.Property<string>("Currentdata")
                        .HasColumnType("text")
                        .HasColumnName("currentdata");

                    b.Property<DateTime>("Dtimestamp")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("dtimestamp");

                    b.Property<string>("Eventcomments")
                        .HasColumnType("text")
                        .HasColumnName("eventcomments");

                    b.Property<string>("Flightid")
                        .HasColumnType("text")
                        .HasColumnName("flightid");

                    b.Property<int?>("Logtypelookupid")
                        .HasColumnType("integer")
                        .HasColumnName("logtypelookupid");

                    b.HasKey("Id");

                    b.ToTable("fdlog");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.ssadashboard", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityAlwaysColumn(b.Property<int>("Id"));

                    b.Property<int?>("Cloudphysics")
                        .HasColumnType("integer")
                        .HasColumnName("cloudphysics");

                    b.Property<DateTime>("Dtimestamp")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("dtimestamp");

                    b.Property<string>("Errordetails")
                        .HasColumnType("text")
                        .HasColumnName("errordetails");

                    b.Property<string>("Flightid")
                        .HasColumnType("text")
                        .HasColumnName("flightid");

                    b.Property<int?>("Ierror")
                        .HasColumnType("integer")
                        .HasColumnName("ierror");

                    b.Property<int?>("Instrument1553and429")
                        .HasColumnType("integer")
                        .HasColumnName("instrument1553and429");

                    b.Property<int?>("Instrumentexpectedrange")
                        .HasColumnType("integer")
                        .HasColumnName("instrumentexpectedrange");

                    b.Property<int?>("Instrumentportserver")
                        .HasColumnType("integer")
                        .HasColumnName("instrumentportserver");

                    b.Property<int?>("Iwarnings")
                        .HasColumnType("integer")
                        .HasColumnName("iwarnings");

                    b.Property<int?>("Netmanaxbt")
                        .HasColumnType("integer")
                        .HasColumnName("netmanaxbt");

                    b.Property<int?>("Netmanfrd")
                        .HasColumnType("integer")
                        .HasColumnName("netmanfrd");

                    b.Property<int?>("Netmanhdobs")
                        .HasColumnType("integer")
                        .HasColumnName("netmanhdobs");

                    b.Property<int?>("Netmanheartbeat")
                        .HasColumnType("integer")
                        .HasColumnName("netmanheartbeat");

                    b.Property<int?>("Netmantag")
                        .HasColumnType("integer")
                        .HasColumnName("netmantag");

                    b.Property<int?>("Netmantdr")
                        .HasColumnType("integer")
                        .HasColumnName("netmantdr");

                    b.Property<int?>("Satcomstatus")
                        .HasColumnType("integer")
                        .HasColumnName("satcomstatus");

                    b.Property<int?>("Serverconnectivity")
                        .HasColumnType("integer")
                        .HasColumnName("serverconnectivity");

                    b.Property<int?>("Sfmrpercentavalid")
                        .HasColumnType("integer")
                        .HasColumnName("sfmrpercentavalid");

                    b.Property<int?>("Sfmrwsrrreasonable")
                        .HasColumnType("integer")
                        .HasColumnName("sfmrwsrrreasonable");

                    b.Property<int?>("Sfmrwsrrringested")
                        .HasColumnType("integer")
                        .HasColumnName("sfmrwsrrringested");

                    b.Property<int?>("Tdranalysisfilestoground")
                        .HasColumnType("integer")
                        .HasColumnName("tdranalysisfilestoground");

                    b.Property<int?>("Tdrfileshrdtonetman")
                        .HasColumnType("integer")
                        .HasColumnName("tdrfileshrdtonetman");

                    b.Property<int?>("Tdrfilesmininfo")
                        .HasColumnType("integer")
                        .HasColumnName("tdrfilesmininfo");

                    b.Property<int?>("Tdrfilesrsync")
                        .HasColumnType("integer")
                        .HasColumnName("tdrfilesrsync");

                    b.Property<int?>("Tdrhbavailable")
                        .HasColumnType("integer")
                        .HasColumnName("tdrhbavailable");

                    b.Property<int?>("Tdrsweeping")
                        .HasColumnType("integer")
                        .HasColumnName("tdrsweeping");

                    b.Property<int?>("ircerrorstoground")
                        .HasColumnType("integer")
                        .HasColumnName("ircerrorstoground");

                    b.Property<int?>("ircerrorstonws")
                        .HasColumnType("integer")
                        .HasColumnName("ircerrorstonws");

                    b.HasKey("Id");

                    b.ToTable("ssadashboard");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.ssahelp", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityAlwaysColumn(b.Property<int>("Id"));

                    b.Property<int?>("Dbid")
                        .HasColumnType("integer")
                        .HasColumnName("dbid");

                    b.Property<string>("Helpdetails")
                        .HasColumnType("text")
                        .HasColumnName("helpdetails");

                    b.HasKey("Id");

                    b.ToTable("ssahelp");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.ssalog", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityAlwaysColumn(b.Property<int>("Id"));

                    b.Property<string>("Currentdata")
                        .HasColumnType("text")
                        .HasColumnName("currentdata");

                    b.Property<DateTime>("Dtimestamp")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("dtimestamp");

                    b.Property<string>("Eventcomments")
                        .HasColumnType("text")
                        .HasColumnName("eventcomments");

                    b.Property<string>("Flightid")
                        .HasColumnType("text")
                        .HasColumnName("flightid");

                    b.HasKey("Id");

                    b.ToTable("ssalog");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.AircraftData", b =>
                {
                    b.HasOne("DorraFen.Core.Entities.Aircraft", "Aircraft")
                        .WithMany("AircraftDatas")
                        .HasForeignKey("TailNumber")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Aircraft");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.HighDensityObservation", b =>
                {
                    b.HasOne("DorraFen.Core.Entities.HDOBMessage", "HDOBMessage")
                        .WithMany("HighDensityObservations")
                        .HasForeignKey("HDOBMessageId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("HDOBMessage");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Iwgconfig", b =>
                {
                    b.HasOne("DorraFen.Core.Entities.Iwgconversionlookup", "Iwgconversionlookup")
                        .WithMany("Iwgconfigs")
                        .HasForeignKey("Iwgconversionlookupid")
                        .OnDelete(DeleteBehavior.Cascade)
                        .HasConstraintName("fk_iwgconfig_iwgconversionlookup_id");

                    b.Navigation("Iwgconversionlookup");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Typedmarker", b =>
                {
                    b.HasOne("DorraFen.Core.Entities.Typedmarkerlookup", "Typedmarkerlookup")
                        .WithMany("Typedmarkers")
                        .HasForeignKey("Typedmarkerlookupid")
                        .OnDelete(DeleteBehavior.Cascade)
                        .HasConstraintName("fk_typedmarker_typedmarkerlookup_id");

                    b.Navigation("Typedmarkerlookup");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.UASData", b =>
                {
                    b.HasOne("DorraFen.Core.Entities.UASType", "Type")
                        .WithMany("Data")
                        .HasForeignKey("UASTypeId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Type");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.UASType", b =>
                {
                    b.HasOne("DorraFen.Core.Entities.UASManufacturer", "Manufacturer")
                        .WithMany("UASTypes")
                        .HasForeignKey("UASManufacturerId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Manufacturer");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Aircraft", b =>
                {
                    b.Navigation("AircraftDatas");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.HDOBMessage", b =>
                {
                    b.Navigation("HighDensityObservations");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Iwgconversionlookup", b =>
                {
                    b.Navigation("Iwgconfigs");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Typedmarkerlookup", b =>
                {
                    b.Navigation("Typedmarkers");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.UASManufacturer", b =>
                {
                    b.Navigation("UASTypes");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.UASType", b =>
                {
                    b.Navigation("Data");
                });
#pragma warning restore 612, 618
        }
    }
}
