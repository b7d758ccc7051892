using DorraFen.Core.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using System;

#pragma warning disable 219, 612, 618
#nullable disable

namespace DorraFen.Core.Migrations
{
    [DbContext(typeof(AOContext))]
    [Migration("20230313195800_BlackSwiftIWGConfig")]
    public class BlackSwiftIWGConfig : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            string sqlIns = @"

                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,1,'DateTime','DateTime. UTC. Rng:' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,2,'Lat','Plat Latitude.degree_N (dec). Rng:-90 to 90' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,3,'Lon','Plat Longitude.degree_E (dec). Rng:-180 to 179.9' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,4,'ALTref','GPS Altitude  Mean Sea Level (MSL). m. ' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,5,'WGS_84_Alt','WGS 84 Geoid Altitude. m. Rng:' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,6,'Press_Alt','Pressure Altitude. feet. Rng:' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,7,'Radar_Alt','Radar Altimeter Altitude. feet. Rng:0 or grtr' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,8,'Grnd_Spd','Ground Speed. m/s. Rng:' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,9,'True_Airspeed','True Airspeed. m/s. Rng:' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,10,'Indicated_Airspeed','Indicated Airspeed. knots. ' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,11,'Mach_Number','Aircraft Mach Number. . Rng:' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,12,'Vert_Velocity','Aircraft Vertical Velocity. m/s. ' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,13,'THDGref','True Heading. degrees_true. Rng:0 to 359.9' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,14,'Track','Track Angle. degrees_true. Rng:0 to 359.9' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,15,'Drift','Drift Angle. degrees. Rng:' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,16,'Pitch','Pitch. degrees. Rng:-90 to 90 [1]' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,17,'Roll','Roll. degrees. Rng:-90 to 90 [2]' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,18,'Side_slip','Side Slip Angle. degrees. Rng:' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,19,'Angle_of_Attack','AngleofAttack.degrees.Rng:-90 to 90' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,20,'Ambient_Temp','AmbientTemp. degrees_C. Rng:' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,21,'Dew_Point','Dew Point. degrees_C. Rng:' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,22,'Total_Temp','Total Temperature. degrees_C. Rng:' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,23,'Static_Press','Static Pressure. mbar. Rng:' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,24,'Dynamic_Press','Dynamic Press(ttl minus static). mbar.' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,25,'Cabin_Pressure','Cabin Pressure / Altitude. mbar. ' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,26,'Wind_Speed','Wind Speed. m/s. Rng:Zero or greater' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,27,'Wind_Dir','Wind Direction. degrees_true. Rng:0 359.9' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,28,'Vert_Wind_Spd','Vertical Wind Speed. m/s. Rng:[3]' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,29,'Solar_Zenith','Solar Zenith Angle. degrees. Rng:' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,30,'Sun_Elev_AC','Sun Elevation from Aircraft. degrees.' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,31,'Sun_Az_Grd','SunAzimuthGround.deg_true.Rng:0 359.9' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,32,'Sun_Az_AC','SunAzimuthAircraft.deg_true.Rng:0 359.9' );

                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,33,'BlackSwiftFLID','BlackSwiftFLID' );
                insert into public.iwgconfig (iwgtype,aampsindex,aampsname,description) VALUES (2,34,'BSMISSIONID','BSMISSIONID' );


                UPDATE public.iwgconfig SET display=aampsname,abbr=aampsname,sourceid=aampsname WHERE iwgtype=2;

            ;";
            migrationBuilder.Sql(sqlIns);
        }
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            string sqlDel = @"DELETE FROM public.iwgconfig WHERE iwgtype = 2;";

            migrationBuilder.Sql(sqlDel);
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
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
