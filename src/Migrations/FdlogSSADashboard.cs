using System;
using DorraFen.Core.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace DorraFen.Core.Migrations
{
    [DbContext(typeof(AOContext))]
    [Migration("20230601172705_FdlogSSADashboard")]
    public class FdlogSSADashboard : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "fdlog",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityAlwaysColumn),
                    flightid = table.Column<string>(type: "text", nullable: true),
                    dtimestamp = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    currentdata = table.Column<string>(type: "text", nullable: true),
                    eventcomments = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_fdlog", x => x.id);
                });

            migrationBuilder.CreateTable(
                name: "ssalog",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityAlwaysColumn),
                    flightid = table.Column<string>(type: "text", nullable: true),
                    dtimestamp = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    errordetails = table.Column<string>(type: "text", nullable: true),
                    field = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ssalog", x => x.id);
                });

            migrationBuilder.CreateTable(
                name: "ssadashboard",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityAlwaysColumn),
                    flightid = table.Column<string>(type: "text", nullable: true),
                    dtimestamp = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    ierror = table.Column<int>(type: "integer", nullable: true),
                    tdrsweeping = table.Column<int>(type: "integer", nullable: true),
                    errordetails = table.Column<string>(type: "text", nullable: true),
                    tdrfilesmininfo = table.Column<int>(type: "integer", nullable: true),
                    tdranalysisfilestoground = table.Column<int>(type: "integer", nullable: true),
                    tdrfileshrdtonetman = table.Column<int>(type: "integer", nullable: true),
                    tdrfilesrsync = table.Column<int>(type: "integer", nullable: true),
                    netmantdr = table.Column<int>(type: "integer", nullable: true),
                    tdrhbavailable = table.Column<int>(type: "integer", nullable: true),
                    netmanaxbt = table.Column<int>(type: "integer", nullable: true),
                    netmantag = table.Column<int>(type: "integer", nullable: true),
                    netmanfrd = table.Column<int>(type: "integer", nullable: true),
                    netmanhdobs = table.Column<int>(type: "integer", nullable: true),
                    netmanheartbeat = table.Column<int>(type: "integer", nullable: true),
                    instrumentexpectedrange = table.Column<int>(type: "integer", nullable: true),
                    instrumentportserver = table.Column<int>(type: "integer", nullable: true),
                    instrument1553and429 = table.Column<int>(type: "integer", nullable: true),
                    cloudphysics = table.Column<int>(type: "integer", nullable: true),
                    satcomstatus = table.Column<int>(type: "integer", nullable: true),
                    serverconnectivity = table.Column<int>(type: "integer", nullable: true),
                    sfmrpercentavalid = table.Column<int>(type: "integer", nullable: true),
                    sfmrwsrrringested = table.Column<int>(type: "integer", nullable: true),
                    sfmrwsrrreasonable = table.Column<int>(type: "integer", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ssadashboard", x => x.id);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "fdlog");

            migrationBuilder.DropTable(
                name: "ssalog");

            migrationBuilder.DropTable(
                name: "ssadashboard");
        }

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

                    b.ToTable("Aircraft", (string)null);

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

                    b.ToTable("AircraftData", (string)null);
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

                    b.ToTable("Airport", (string)null);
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

                    b.ToTable("HDOBMessage", (string)null);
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

                    b.ToTable("HighDensityObservation", (string)null);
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

                    b.Property<int?>("scrn800isvisible")
                        .HasColumnType("integer")
                        .HasColumnName("scrn800isvisible");

                    b.Property<int?>("scrn800sortorder")
                        .HasColumnType("integer")
                        .HasColumnName("scrn800sortorder");

                    b.HasKey("Id");

                    b.HasIndex("Iwgconversionlookupid");

                    b.ToTable("iwgconfig", (string)null);
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Iwgconversionlookup", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityAlwaysColumn(b.Property<int>("Id"));

                    b.Property<string>("Description")
                        .HasColumnType("text")
                        .HasColumnName("description");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("character varying(500)")
                        .HasColumnName("name");

                    b.HasKey("Id");

                    b.ToTable("iwgconversionlookup", (string)null);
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

                    b.ToTable("SystemLog", (string)null);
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

                    b.Property<int?>("Typedmarkerlookupid")
                        .HasColumnType("integer")
                        .HasColumnName("typedmarkerlookupid");

                    b.HasKey("Id");

                    b.HasIndex("Typedmarkerlookupid");

                    b.ToTable("typedmarker", (string)null);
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

                    b.ToTable("typedmarkerlookup", (string)null);
                });

            modelBuilder.Entity("DorraFen.Core.Entities.UASData", b =>
                {
                    b.Property<int>("UASDataId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("UASDataId"));

                    b.Property<double>("Altitude")
                        .HasColumnType("double precision");

                    b.Property<int>("FlightTimeMinutesRemaining")
                        .HasColumnType("integer");

                    b.Property<double>("FlightTimeMs")
                        .HasColumnType("double precision");

                    b.Property<double>("Heading")
                        .HasColumnType("double precision");

                    b.Property<double>("Latitude")
                        .HasColumnType("double precision");

                    b.Property<double>("Longitude")
                        .HasColumnType("double precision");

                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("timestamp with time zone");

                    b.Property<int>("UASTypeId")
                        .HasColumnType("integer");

                    b.HasKey("UASDataId");

                    b.HasIndex("UASTypeId");

                    b.ToTable("UASData", (string)null);
                });

            modelBuilder.Entity("DorraFen.Core.Entities.UASManufacturer", b =>
                {
                    b.Property<int>("UASManufacturerId")
                        .HasColumnType("integer");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("text");

                    b.HasKey("UASManufacturerId");

                    b.ToTable("UASManufacturer", (string)null);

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

                    b.ToTable("UASType", (string)null);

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

                    b.HasKey("Id");

                    b.ToTable("fdlog", (string)null);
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

                    b.HasKey("Id");

                    b.ToTable("ssadashboard", (string)null);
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
