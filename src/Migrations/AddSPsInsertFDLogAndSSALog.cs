/*
 * Adds two PostgreSQL stored procedures to the database, each of which attaches a comment row to
 * the newest flight recorded for an aircraft, and records the full entity model as it stands after
 * that change. Up sends one SQL script that creates or replaces both procedures, and Down drops
 * them again, so the two methods must agree on procedure names and argument types. The procedures
 * read the AircraftData table and write to the ssalog or fdlog table, and the column names they
 * use are the ones fixed in BuildTargetModel. BuildTargetModel changes nothing in the database
 * itself; the EF Core migrations tooling uses it as the model state once this migration has been
 * applied.
 */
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
    /// <summary>
    /// These attributes bind the migration to the AOContext model and give it its migration ID. EF
    /// Core orders migrations by this ID and records it in the migrations history table once Up
    /// succeeds, so the ID must stay unchanged after the migration has run anywhere.
    /// </summary>
    [DbContext(typeof(AOContext))]
    [Migration("20230616192501_AddSPsInsertFDLogAndSSALog")]
    public class AddSPsInsertFDLogAndSSALog : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
			// The two procedures differ only in the table they write to and the success text they
			// return. Each sets returnvalue to 'ERROR', then takes the flightid of the
			// AircraftData row with the latest Timestamp for the given tail number, and inserts
			// only when that id is non-empty. With no matching row, _sflightid stays NULL,
			// length(NULL) is NULL, the IF is false and the caller gets 'ERROR'. A row whose
			// flightid is '' gives length 0 and the same result. Doubled quotes in the C# string
			// reach SQL as quoted names, so "TailNumber" matches the mixed-case column while the
			// unquoted parameter tailnumber folds to lowercase and stays distinct.
			string sp_insertlog_ssa = @"

				
				CREATE OR REPLACE PROCEDURE public.spinsertlogssa(
					IN tailnumber text,
					IN commentsstring text,
					OUT returnvalue text)
				LANGUAGE 'plpgsql'
				AS $BODY$

					DECLARE
						_sflightid text;
						_timeCurrent timestamp with time zone; 
					BEGIN

						returnvalue = 'ERROR';

	
						_timeCurrent = NOW();

						-- ********************************************************************
						-- Find flightid
						-- ********************************************************************	
							SELECT flightid INTO _sflightid FROM ""AircraftData"" WHERE ""TailNumber"" = tailnumber ORDER BY ""Timestamp"" DESC LIMIT 1;
	

						-- ********************************************************************
						-- Insert New Log
						-- ********************************************************************	
							IF length(_sflightid) > 0 THEN
								INSERT INTO public.ssalog (flightid,dtimestamp,eventcomments) VALUES (_sflightid,_timeCurrent,commentsstring);
								returnvalue = 'SSALog Inserted';
							END IF;


					END;

				
				$BODY$;
				ALTER PROCEDURE public.spinsertlogssa(text, text, text)
					OWNER TO dorrafen;
	
	

				CREATE OR REPLACE PROCEDURE public.spinsertlogfd(
					IN tailnumber text,
					IN commentsstring text,
					OUT returnvalue text)
				LANGUAGE 'plpgsql'
				AS $BODY$

					DECLARE
						_sflightid text;
						_timeCurrent timestamp with time zone; 
					BEGIN

						returnvalue = 'ERROR';

						_timeCurrent = NOW();

	
						-- ********************************************************************
						-- Find flightid
						-- ********************************************************************	
							SELECT flightid INTO _sflightid FROM ""AircraftData"" WHERE ""TailNumber"" = tailnumber ORDER BY ""Timestamp"" DESC LIMIT 1;
	

						-- ********************************************************************
						-- Insert New Log
						-- ********************************************************************	
							IF length(_sflightid) > 0 THEN
								INSERT INTO public.fdlog (flightid,dtimestamp,eventcomments) VALUES (_sflightid,_timeCurrent,commentsstring);
								returnvalue = 'FDLog Inserted';
							END IF;


					END;

				
				$BODY$;
				ALTER PROCEDURE public.spinsertlogfd(text, text, text)
					OWNER TO dorrafen;


            ";

			// Both procedures go to the server in a single Sql operation. CREATE OR REPLACE lets
			// the script run again over existing procedures that have the same signature. ALTER
			// PROCEDURE ... OWNER needs the named role to exist on the server, or the statement
			// fails. The INSERTs leave out id because the ssalog and fdlog id columns are
			// identity-always in the model below, and such columns reject explicit values. NOW()
			// returns the start time of the current transaction, so two calls made inside one
			// transaction stamp their log rows with the same dtimestamp.
			migrationBuilder.Sql(sp_insertlog_ssa);
		}

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
			// Undoes Up by dropping both procedures, naming each with the same argument-type list
			// used in the ALTER PROCEDURE statements of Up. IF EXISTS lets Down succeed even when
			// a procedure is already gone. The ssalog and fdlog tables and any rows the procedures
			// wrote stay in place, because this migration does not create those tables.
			string sp_deletelog_ssa = @"

                DROP PROCEDURE IF EXISTS public.spinsertlogssa(text, text, text);
				DROP PROCEDURE IF EXISTS public.spinsertlogfd(text, text, text);

            ";

			// Runs both DROP statements as one operation, mirroring the single Sql call in Up.
			migrationBuilder.Sql(sp_deletelog_ssa);
		}

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // An identifier length of 63 matches PostgreSQL's limit on identifier length. EF Core
            // shortens any generated key, index or constraint name that would run longer than
            // this.
            modelBuilder
                .HasAnnotation("ProductVersion", "7.0.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // Sets identity-by-default as the model-wide strategy for generated integer keys. Such
            // a column fills in a value when an insert omits it but still accepts an explicit one.
            // Entities below that call UseIdentityAlwaysColumn override this for their own key.
            NpgsqlModelBuilderExtensions.UseIdentityByDefaultColumns(modelBuilder);

            // Aircraft is keyed by its tail number as text, with no generated value. AircraftData
            // rows point at it through the same string, so the tail number passed to the
            // procedures is a value from this key.
            modelBuilder.Entity("DorraFen.Core.Entities.Aircraft", b =>
                {
                    b.Property<string>("TailNumber")
                        .HasColumnType("text");

                    b.HasKey("TailNumber");

                    b.ToTable("Aircraft");

                    // Seeds three aircraft rows identified only by tail number. When seed data
                    // differs between model snapshots, migrations add, change or remove rows to
                    // match.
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

            // AircraftData holds one row per received reading, with a generated integer key. It is
            // the only table the two stored procedures read.
            modelBuilder.Entity("DorraFen.Core.Entities.AircraftData", b =>
                {
                    b.Property<int>("AircraftDataId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    // This key uses the by-default identity strategy, so an insert may omit
                    // AircraftDataId or supply its own value.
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

                    // The property name is lowercase and has no HasColumnName, so the column is
                    // named flightid. The procedures can therefore use it unquoted, while
                    // TailNumber and Timestamp need double quotes. It is required, so a row cannot
                    // hold NULL here, but it can hold an empty string, which the procedures handle
                    // like a missing row.
                    b.Property<string>("flightid")
                        .IsRequired()
                        .HasColumnType("text");

                    b.HasKey("AircraftDataId");

                    // These indexes match the lookup in both procedures: filter on TailNumber,
                    // then take the row with the highest Timestamp. When two rows for one tail
                    // number share the latest Timestamp, LIMIT 1 returns either of them.
                    b.HasIndex("TailNumber");

                    b.HasIndex("Timestamp");

                    b.ToTable("AircraftData");
                });

            // Airport has no ValueGeneratedOnAdd on its key, so every insert must supply
            // AirportId. The HasMaxLength values match the character varying sizes, so a longer
            // City, CountryName, Name, IATA or ICAO value is rejected. Only IATA and
            // TimeZoneOffset may be NULL.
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

            // HDOBMessage is the parent of HighDensityObservation rows through HDOBMessageId,
            // which has a generated identity key. MissionId is required text, and
            // ObservationNumber is a plain integer with no uniqueness rule in this model.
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

            // Each HighDensityObservation belongs to one HDOBMessage through the indexed
            // HDOBMessageId column. Every measured field is a non-nullable integer, so a missing
            // reading must be stored as some integer value rather than NULL.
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

                    // Latitude and Longitude here use real, which is single precision and keeps
                    // about seven significant digits. The other entities in this model store
                    // coordinates as double precision.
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

            // Iwgconfig maps each property to an explicit lowercase column name, so raw SQL can
            // refer to these columns without quotes. Aampsname, Abbr, Display and Sourceid are
            // required and length-limited. Every integer field apart from the key is nullable.
            modelBuilder.Entity("DorraFen.Core.Entities.Iwgconfig", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    // Identity-always means the database supplies every id. An INSERT that names
                    // the id column is rejected unless it uses OVERRIDING SYSTEM VALUE, so seed or
                    // import code must leave the column out.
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

                    // Iwgconversionlookupid is nullable, so an Iwgconfig row may exist without a
                    // conversion lookup. The index on it supports the foreign key defined near the
                    // end of the model.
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

                    b.ToTable("iwgconfig");
                });

            // Iwgconversionlookup is the parent side of the optional Iwgconfig link. Its key is
            // identity-always and Name is required, up to 500 characters.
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

                    b.ToTable("iwgconversionlookup");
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

            // Typedmarker has the same layout conventions as Iwgconfig: lowercase column names, an
            // identity-always id, and an optional, indexed link to a lookup table through
            // Typedmarkerlookupid.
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

                    b.ToTable("typedmarker");
                });

            // Typedmarkerlookup holds only a required name. Typedmarker rows refer to it by its
            // identity-always id.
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

            // Each UASData row records one reading for a UAS type and refers to UASType through
            // the indexed, required UASTypeId. FlightTimeMinutesRemaining is an integer while
            // FlightTimeMs is a double.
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

                    b.ToTable("UASData");
                });

            // UASManufacturer keys are not generated, so the seed rows below can fix ids 1 to 3.
            // UASType rows refer to those ids.
            modelBuilder.Entity("DorraFen.Core.Entities.UASManufacturer", b =>
                {
                    b.Property<int>("UASManufacturerId")
                        .HasColumnType("integer");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("text");

                    b.HasKey("UASManufacturerId");

                    b.ToTable("UASManufacturer");

                    // Seeds three manufacturers with fixed ids. The UASType seed refers to these
                    // ids, so changing one of them here without changing it there breaks the
                    // foreign key.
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

            // UASType keys are also supplied explicitly rather than generated. Each type belongs
            // to exactly one manufacturer through the indexed UASManufacturerId.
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

                    // Each seeded type points at the manufacturer that has the same id. For
                    // example, type 2 refers to manufacturer 2. A UASManufacturerId that names no
                    // seeded manufacturer would be rejected by the foreign key.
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

            // fdlog is the table spinsertlogfd writes to. The procedure fills flightid, dtimestamp
            // and eventcomments and leaves currentdata NULL. Flightid is nullable here, but rows
            // written by the procedure always carry a non-empty value.
            modelBuilder.Entity("DorraFen.Core.Entities.fdlog", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    // Identity-always is why the procedure INSERTs list only flightid, dtimestamp
                    // and eventcomments. Naming id would make the INSERT fail.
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

                    b.ToTable("fdlog");
                });

            // Apart from the id and dtimestamp, every ssadashboard column is nullable, so a row
            // can be written with any subset of the status values set. Like the log tables,
            // ssadashboard uses explicit lowercase column names.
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

                    b.ToTable("ssadashboard");
                });

            // ssalog has the same shape as fdlog and is the target of spinsertlogssa. PL/pgSQL
            // resolves table and column names when a procedure runs, not when it is created, so
            // renaming a column here without changing the procedure body makes only later calls
            // fail.
            modelBuilder.Entity("DorraFen.Core.Entities.ssalog", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    // As with fdlog, the database assigns every id, and the procedure must leave
                    // id out of its INSERT.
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

            // AircraftData rows require an existing Aircraft, and deleting that aircraft cascades
            // to them. For example, deleting the row for one tail number removes all of its
            // readings, after which both procedures return 'ERROR' for that tail number.
            modelBuilder.Entity("DorraFen.Core.Entities.AircraftData", b =>
                {
                    b.HasOne("DorraFen.Core.Entities.Aircraft", "Aircraft")
                        .WithMany("AircraftDatas")
                        .HasForeignKey("TailNumber")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Aircraft");
                });

            // Deleting an HDOBMessage deletes every HighDensityObservation that refers to it. An
            // observation cannot be stored without a parent message.
            modelBuilder.Entity("DorraFen.Core.Entities.HighDensityObservation", b =>
                {
                    b.HasOne("DorraFen.Core.Entities.HDOBMessage", "HDOBMessage")
                        .WithMany("HighDensityObservations")
                        .HasForeignKey("HDOBMessageId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("HDOBMessage");
                });

            // This relationship has no IsRequired, matching the nullable foreign key. Rows with a
            // NULL link are left alone when a lookup is deleted, while rows that point at the
            // deleted lookup are removed. The constraint name is fixed, so it does not depend on
            // EF Core's naming convention.
            modelBuilder.Entity("DorraFen.Core.Entities.Iwgconfig", b =>
                {
                    b.HasOne("DorraFen.Core.Entities.Iwgconversionlookup", "Iwgconversionlookup")
                        .WithMany("Iwgconfigs")
                        .HasForeignKey("Iwgconversionlookupid")
                        .OnDelete(DeleteBehavior.Cascade)
                        .HasConstraintName("fk_iwgconfig_iwgconversionlookup_id");

                    b.Navigation("Iwgconversionlookup");
                });

            // Works the same way as the Iwgconfig link: the link is optional, dependent rows are
            // deleted along with their lookup, and the constraint has an explicit name.
            modelBuilder.Entity("DorraFen.Core.Entities.Typedmarker", b =>
                {
                    b.HasOne("DorraFen.Core.Entities.Typedmarkerlookup", "Typedmarkerlookup")
                        .WithMany("Typedmarkers")
                        .HasForeignKey("Typedmarkerlookupid")
                        .OnDelete(DeleteBehavior.Cascade)
                        .HasConstraintName("fk_typedmarker_typedmarkerlookup_id");

                    b.Navigation("Typedmarkerlookup");
                });

            // Deleting a UASType deletes all UASData rows recorded for it. Together with the next
            // relationship this forms a cascade chain from manufacturer down to readings.
            modelBuilder.Entity("DorraFen.Core.Entities.UASData", b =>
                {
                    b.HasOne("DorraFen.Core.Entities.UASType", "Type")
                        .WithMany("Data")
                        .HasForeignKey("UASTypeId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Type");
                });

            // Deleting a manufacturer removes its types and, through the previous relationship,
            // their data. For example, deleting manufacturer 3 removes type 3 and every UASData
            // row that has UASTypeId 3.
            modelBuilder.Entity("DorraFen.Core.Entities.UASType", b =>
                {
                    b.HasOne("DorraFen.Core.Entities.UASManufacturer", "Manufacturer")
                        .WithMany("UASTypes")
                        .HasForeignKey("UASManufacturerId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Manufacturer");
                });

            // This entry and the ones after it declare the collection side of each relationship
            // above, so each parent entity exposes its dependents through the named navigation.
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
                    // Completes the UASType side of the manufacturer, type and data chain,
                    // exposing a type's readings through Data.
                    b.Navigation("Data");
                });
#pragma warning restore 612, 618
        }
    }
}
