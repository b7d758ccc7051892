/*
 * Adds one table, ssapingservers, to the PostgreSQL schema of the AOContext model, as an EF Core
 * migration. Up creates the table and its primary key, and Down drops it again. BuildTargetModel
 * records the whole model as it stands once this migration is applied, which EF Core's migration
 * tooling reads as this migration's target model; it issues no SQL of its own. EF Core orders
 * migrations by the identifier in the Migration attribute, whose leading digits sort it after
 * earlier migrations, so Up runs after every migration with a smaller identifier and Down runs
 * before theirs when rolling back.
 */
using System;
using DorraFen.Core.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace DorraFen.Core.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AOContext))]
    [Migration("20231124173702_ssapingserver")]
    public partial class ssapingserver : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Creates the ping results table. id is an identity ALWAYS column, as the model
            // declares, so PostgreSQL generates every id. Every column except id and dtimestamp
            // allows null, so a row may carry nothing but its timestamp. dtimestamp is timestamp with time zone. Npgsql writes DateTime
            // values of Kind Utc into it and throws for Local or Unspecified values unless its
            // legacy timestamp behaviour is switched on.
            migrationBuilder.CreateTable(
                name: "ssapingservers",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityAlwaysColumn),
                    ipaddr = table.Column<string>(type: "text", nullable: true),
                    ipname = table.Column<string>(type: "text", nullable: true),
                    rndtripavg = table.Column<int>(type: "integer", nullable: true),
                    ipstatus = table.Column<int>(type: "integer", nullable: true),
                    ipstatusdetails = table.Column<string>(type: "text", nullable: true),
                    goodpings = table.Column<int>(type: "integer", nullable: true),
                    dtimestamp = table.Column<DateTime>(type: "timestamp with time zone", nullable: false)
                },
                constraints: table =>
                {
                    // The constraint name follows EF Core's PK_ plus table name convention, and
                    // BuildTargetModel declares the same key on the Ssapingserver entity's Id
                    // property. Because id is generated ALWAYS, PostgreSQL rejects an INSERT that
                    // supplies an id value unless the statement says OVERRIDING SYSTEM VALUE.
                    // Hand-written SQL, imports and seed scripts must therefore leave id out.
                    table.PrimaryKey("PK_ssapingservers", x => x.id);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back removes the table and every ping row in it, together with its key and
            // identity sequence, and nothing is copied aside first. No relationship in the target
            // model points at ssapingservers, so no foreign key blocks the drop.
            migrationBuilder.DropTable(
                name: "ssapingservers");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // ProductVersion records which EF Core release produced this metadata.
            // MaxIdentifierLength 63 is PostgreSQL's identifier limit, and EF Core shortens
            // generated names for keys, indexes and constraints that would run past it, so a long
            // table name joined to a long column name still gives a valid name.
            modelBuilder
                .HasAnnotation("ProductVersion", "7.0.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // Sets the model-wide default so that integer keys generated on add become GENERATED
            // BY DEFAULT AS IDENTITY columns. Eight entities override this with identity ALWAYS:
            // Iwgconfig, Iwgconversionlookup, Ssapingserver, Typedmarker, Typedmarkerlookup,
            // fdlog, ssadashboard and ssalog. BY DEFAULT accepts an explicit id on insert, while
            // ALWAYS rejects one.
            NpgsqlModelBuilderExtensions.UseIdentityByDefaultColumns(modelBuilder);

            // Aircraft is keyed by its string TailNumber, which has no value generation. Every row
            // must therefore be inserted with a tail number supplied by the caller, and a second
            // row with the same tail number fails on the primary key.
            modelBuilder.Entity("DorraFen.Core.Entities.Aircraft", b =>
                {
                    b.Property<string>("TailNumber")
                        .HasColumnType("text");

                    b.HasKey("TailNumber");

                    // Passing a null schema leaves the table in the connection's default schema
                    // rather than naming one.
                    b.ToTable("Aircraft", (string)null);

                    // HasData makes these three rows part of the model. Editing, adding or
                    // removing one makes the next generated migration emit the matching INSERT,
                    // UPDATE or DELETE. Because AircraftData rows reference tail numbers with
                    // cascade delete, removing a seeded aircraft would also delete every
                    // AircraftData row that carries its tail number.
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

            // Each AircraftData row belongs to one Aircraft through TailNumber. The relationship
            // itself is declared in the later block for this entity, after all entities exist.
            modelBuilder.Entity("DorraFen.Core.Entities.AircraftData", b =>
                {
                    // With ValueGeneratedOnAdd and identity BY DEFAULT, PostgreSQL fills
                    // AircraftDataId when an insert omits it but still accepts an explicit value.
                    // An explicit value does not advance the sequence. For example, if the
                    // sequence has issued 3 and a row is inserted with id 5, the next generated
                    // ids are 4 and then 5, and that second one fails on the primary key.
                    b.Property<int>("AircraftDataId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    // Sets BY DEFAULT at property level as well, and a property-level strategy
                    // takes precedence over the model-wide default, so this key keeps its strategy
                    // even if the default on the model changes.
                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("AircraftDataId"));

                    // IsRequired on a string makes the column NOT NULL. Only null is rejected: an
                    // empty string is stored without complaint.
                    b.Property<string>("IWG_RAW")
                        .IsRequired()
                        .HasColumnType("text");

                    // Latitude and Longitude are non-nullable doubles, so their columns are NOT
                    // NULL. A CLR object whose coordinates were never set carries 0.0, and that is
                    // what gets stored.
                    b.Property<double>("Latitude")
                        .HasColumnType("double precision");

                    b.Property<double>("Longitude")
                        .HasColumnType("double precision");

                    // SOG is double?, so unlike the coordinates its column allows null and an
                    // absent value stays null instead of becoming 0.
                    b.Property<double?>("SOG")
                        .HasColumnType("double precision");

                    // TailNumber is both required and the foreign key to Aircraft. A value such as
                    // N42RF matches a seeded aircraft and is accepted. A tail number with no
                    // Aircraft row fails the foreign key on insert.
                    b.Property<string>("TailNumber")
                        .IsRequired()
                        .HasColumnType("text");

                    // DateTime is non-nullable here, so the column is NOT NULL.
                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("timestamp with time zone");

                    b.Property<string>("flightid")
                        .IsRequired()
                        .HasColumnType("text");

                    b.HasKey("AircraftDataId");

                    // This index on the foreign-key column lets PostgreSQL find an aircraft's rows
                    // without a full scan, which also helps the cascade delete declared below.
                    b.HasIndex("TailNumber");

                    // Gives PostgreSQL an index it can use for range filters or ORDER BY on
                    // Timestamp.
                    b.HasIndex("Timestamp");

                    b.ToTable("AircraftData", (string)null);
                });

            // AirportId has neither ValueGeneratedOnAdd nor an identity annotation, so the
            // database generates nothing for it and every insert must supply the id.
            modelBuilder.Entity("DorraFen.Core.Entities.Airport", b =>
                {
                    b.Property<int>("AirportId")
                        .HasColumnType("integer");

                    b.Property<int>("Altitude")
                        .HasColumnType("integer");

                    // HasMaxLength(500) becomes character varying(500). PostgreSQL raises an error
                    // for a longer value rather than truncating it, and IsRequired adds NOT NULL.
                    b.Property<string>("City")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("character varying(500)");

                    b.Property<string>("CountryName")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("character varying(500)");

                    // IATA is the only code column left nullable; ICAO below is required. An
                    // airport can therefore be stored without an IATA code but not without an ICAO
                    // code, and either code is capped at 10 characters.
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

                    // TimeZoneOffset is double? and its column allows null, so an airport without
                    // a known offset stores null rather than 0.
                    b.Property<double?>("TimeZoneOffset")
                        .HasColumnType("double precision");

                    b.HasKey("AirportId");

                    b.ToTable("Airport", (string)null);
                });

            // HDOBMessage is the parent of HighDensityObservation; each observation points back to
            // one message through HDOBMessageId. The key is BY DEFAULT identity like
            // AircraftData's.
            modelBuilder.Entity("DorraFen.Core.Entities.HDOBMessage", b =>
                {
                    b.Property<int>("HDOBMessageId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("HDOBMessageId"));

                    // MissionId is a required text column, so it is NOT NULL but has no length
                    // limit.
                    b.Property<string>("MissionId")
                        .IsRequired()
                        .HasColumnType("text");

                    // ObservationNumber is a non-nullable int, so a message always stores a
                    // number, and 0 when the CLR value was never set.
                    b.Property<int>("ObservationNumber")
                        .HasColumnType("integer");

                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("timestamp with time zone");

                    b.HasKey("HDOBMessageId");

                    b.ToTable("HDOBMessage", (string)null);
                });

            // Every measurement on HighDensityObservation is a non-nullable int or float. A
            // missing reading can't be stored as null; it arrives as whatever value the CLR object
            // held, which is 0 by default.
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

                    // HDOBMessageId is the required foreign key to HDOBMessage, declared in the
                    // relationship block below. An observation whose id names no existing message
                    // fails on insert.
                    b.Property<int>("HDOBMessageId")
                        .HasColumnType("integer");

                    b.Property<int>("Height")
                        .HasColumnType("integer");

                    // Latitude and Longitude here are float mapped to real, single precision with
                    // about 7 significant digits. The other tables in this model store coordinates
                    // as double precision.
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

                    // Indexes the foreign-key column so the observations of one message can be
                    // found, and cascaded, without scanning the table.
                    b.HasIndex("HDOBMessageId");

                    b.ToTable("HighDensityObservation", (string)null);
                });

            // Unlike the entities above, Iwgconfig maps each property to an explicit lowercase
            // column name and a lowercase table name. PostgreSQL folds unquoted identifiers to
            // lowercase, so these names can be written unquoted in hand-written SQL, while a
            // mixed-case name such as AircraftData must be double-quoted.
            modelBuilder.Entity("DorraFen.Core.Entities.Iwgconfig", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    // Overrides the model-wide default with identity ALWAYS, so inserts must leave
                    // id out unless they use OVERRIDING SYSTEM VALUE.
                    NpgsqlPropertyBuilderExtensions.UseIdentityAlwaysColumn(b.Property<int>("Id"));

                    b.Property<int?>("Aampsindex")
                        .HasColumnType("integer")
                        .HasColumnName("aampsindex");

                    // Aampsname, Abbr, Display and Sourceid are the required strings on this
                    // entity, with caps of 500, 10, 100 and 10 characters. Every other column here
                    // allows null.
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

                    // A nullable int foreign key makes the link to Iwgconversionlookup optional. A
                    // row with null here has no lookup, and the foreign key is checked only when a
                    // value is present.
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

                    // These properties keep lowercase CLR names, unlike the Pascal-case ones
                    // above, and still map through HasColumnName to the same-named columns.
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

                    // Indexes the optional foreign-key column; rows whose value is null are stored
                    // in the index too.
                    b.HasIndex("Iwgconversionlookupid");

                    b.ToTable("iwgconfig", (string)null);
                });

            // Iwgconversionlookup is the parent side of Iwgconfig's optional foreign key. Deleting
            // a lookup row cascades to the Iwgconfig rows that reference it.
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

            // Ssadashboarddetail and the three entities after it use identity BY DEFAULT keys,
            // even though they follow the lowercase column naming of the ALWAYS entities.
            modelBuilder.Entity("DorraFen.Core.Entities.Ssadashboarddetail", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

                    // Dbid is a plain nullable int. No relationship in this model ties it to
                    // another table, so PostgreSQL doesn't check that the value points at
                    // anything.
                    b.Property<int?>("Dbid")
                        .HasColumnType("integer")
                        .HasColumnName("dbid");

                    // Dtimestamp is non-nullable while every other column here allows null, so a
                    // detail row may hold only its timestamp.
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

                    b.ToTable("ssadashboarddetails", (string)null);
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Ssadashboardgroup", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

                    // Groupname is required and capped at 100 characters, and it is the only
                    // non-key column in this table.
                    b.Property<string>("Groupname")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("groupname");

                    b.HasKey("Id");

                    b.ToTable("ssadashboardgroup", (string)null);
                });

            // Ssadashboardiplist holds Ipaddr and Ipname as required varchar(100). ssapingservers
            // holds columns of the same names as nullable text, and no foreign key links the two
            // tables.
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

                    b.ToTable("ssadashboardiplist", (string)null);
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Ssadashboardstatus", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

                    // Dbgroup is a nullable int with no relationship to ssadashboardgroup declared
                    // here, so the database doesn't enforce that the group exists.
                    b.Property<int?>("Dbgroup")
                        .HasColumnType("integer")
                        .HasColumnName("dbgroup");

                    // Dbname is required and capped at 100 characters. The Isenabled, Iswarning
                    // and Dbsort flags below are nullable ints, so a row can leave them null
                    // instead of 0.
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

                    b.ToTable("ssadashboardstatus", (string)null);
                });

            // This entry describes the table that Up creates. Column names, types, nullability and
            // the ALWAYS identity must keep matching CreateTable, or the model and the database
            // schema will disagree. The Pascal-case property names reach the lowercase columns
            // only through HasColumnName.
            modelBuilder.Entity("DorraFen.Core.Entities.Ssapingserver", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityAlwaysColumn(b.Property<int>("Id"));

                    // Dtimestamp is the only non-key column here that is NOT NULL, which matches
                    // nullable: false in Up.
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

                    // Rndtripavg is a nullable integer, so an averaged round-trip value is stored
                    // as a whole number and may be absent.
                    b.Property<int?>("Rndtripavg")
                        .HasColumnType("integer")
                        .HasColumnName("rndtripavg");

                    b.HasKey("Id");

                    b.ToTable("ssapingservers", (string)null);
                });

            // No key is declared for SystemLog in this model, unlike every other entity here.
            // Message and MessageTemplate are required, while Exception may be null.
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

            // Typedmarker points optionally at Typedmarkerlookup through Typedmarkerlookupid, with
            // the link declared below. Its coordinates are non-nullable doubles, stored as 0.0 if
            // never set.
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

                    // A nullable foreign key: null means no lookup, and a non-null value must
                    // match an existing typedmarkerlookup id.
                    b.Property<int?>("Typedmarkerlookupid")
                        .HasColumnType("integer")
                        .HasColumnName("typedmarkerlookupid");

                    b.HasKey("Id");

                    // Indexes the foreign-key column that the cascade from Typedmarkerlookup uses.
                    b.HasIndex("Typedmarkerlookupid");

                    b.ToTable("typedmarker", (string)null);
                });

            // Typedmarkerlookup is the parent of Typedmarker. Deleting a lookup row cascades to
            // every marker that references it.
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

            // UASData rows belong to one UASType through the required UASTypeId. Every measurement
            // is non-nullable, so an unset field is stored as 0.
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

                    // UASTypeId must match an existing UASType. Seeded types have ids 1 to 3, so
                    // for example 2 is accepted and 4 fails unless that type has been added.
                    b.Property<int>("UASTypeId")
                        .HasColumnType("integer");

                    b.HasKey("UASDataId");

                    b.HasIndex("UASTypeId");

                    b.ToTable("UASData", (string)null);
                });

            // UASManufacturerId has no value generation, which is why the seed rows below carry
            // explicit ids. Any later insert must choose an id not already taken by ids 1 to 3.
            modelBuilder.Entity("DorraFen.Core.Entities.UASManufacturer", b =>
                {
                    b.Property<int>("UASManufacturerId")
                        .HasColumnType("integer");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("text");

                    b.HasKey("UASManufacturerId");

                    b.ToTable("UASManufacturer", (string)null);

                    // These three manufacturers are model data, so changing one here produces
                    // UPDATE, INSERT or DELETE operations in the next generated migration.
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

            // UASType sits between UASManufacturer and UASData: it points up to a manufacturer and
            // down to data rows. Its key is also supplied rather than generated.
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

                    // Each seeded type names a manufacturer id of 1, 2 or 3, all of which are
                    // seeded above, so the required foreign key holds for the seed rows.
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

            // fdlog and ssalog have the same columns and ALWAYS identity but are separate tables,
            // so a row written to one is not visible in the other.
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

                    // Dtimestamp is the only NOT NULL column besides id. Currentdata,
                    // Eventcomments and Flightid may all be null.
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

            // Apart from the key and Dtimestamp, every column of ssadashboard allows null. The
            // status columns are nullable ints and the two text columns are unbounded, so a row
            // can hold null for any value it lacks.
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

                    // Dtimestamp is the one required value, so each dashboard row always records
                    // when it was written.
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

                    b.HasKey("Id");

                    b.ToTable("ssadashboard", (string)null);
                });

            // ssalog repeats fdlog's shape column for column in its own table, with an ALWAYS
            // identity key.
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

                    b.ToTable("ssalog", (string)null);
                });

            // The relationships are configured here, after every entity above has been declared,
            // so both ends of each foreign key already exist in the model.
            modelBuilder.Entity("DorraFen.Core.Entities.AircraftData", b =>
                {
                    // Required and cascading: deleting an Aircraft row makes PostgreSQL delete
                    // every AircraftData row with that TailNumber.
                    b.HasOne("DorraFen.Core.Entities.Aircraft", "Aircraft")
                        .WithMany("AircraftDatas")
                        .HasForeignKey("TailNumber")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Aircraft");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.HighDensityObservation", b =>
                {
                    // Deleting an HDOBMessage deletes all of its HighDensityObservation rows
                    // through the cascade, and IsRequired keeps HDOBMessageId NOT NULL.
                    b.HasOne("DorraFen.Core.Entities.HDOBMessage", "HDOBMessage")
                        .WithMany("HighDensityObservations")
                        .HasForeignKey("HDOBMessageId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("HDOBMessage");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Iwgconfig", b =>
                {
                    // This relationship has no IsRequired, so it is optional. The cascade removes
                    // only the rows that point at the deleted lookup, and rows with null are
                    // untouched. The constraint name is given explicitly rather than left to
                    // convention.
                    b.HasOne("DorraFen.Core.Entities.Iwgconversionlookup", "Iwgconversionlookup")
                        .WithMany("Iwgconfigs")
                        .HasForeignKey("Iwgconversionlookupid")
                        .OnDelete(DeleteBehavior.Cascade)
                        .HasConstraintName("fk_iwgconfig_iwgconversionlookup_id");

                    b.Navigation("Iwgconversionlookup");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Typedmarker", b =>
                {
                    // Same pattern as Iwgconfig: an optional, cascading link with an explicitly
                    // named constraint.
                    b.HasOne("DorraFen.Core.Entities.Typedmarkerlookup", "Typedmarkerlookup")
                        .WithMany("Typedmarkers")
                        .HasForeignKey("Typedmarkerlookupid")
                        .OnDelete(DeleteBehavior.Cascade)
                        .HasConstraintName("fk_typedmarker_typedmarkerlookup_id");

                    b.Navigation("Typedmarkerlookup");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.UASData", b =>
                {
                    // Deleting a UASType deletes all UASData rows of that type.
                    b.HasOne("DorraFen.Core.Entities.UASType", "Type")
                        .WithMany("Data")
                        .HasForeignKey("UASTypeId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Type");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.UASType", b =>
                {
                    // Cascades chain. Deleting manufacturer 1 deletes type 1, the seeded Altius
                    // row that names it, and that delete in turn removes every UASData row with
                    // UASTypeId 1.
                    b.HasOne("DorraFen.Core.Entities.UASManufacturer", "Manufacturer")
                        .WithMany("UASTypes")
                        .HasForeignKey("UASManufacturerId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Manufacturer");
                });

            // These blocks declare the collection side of each relationship above, so both ends
            // can be navigated in code.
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
