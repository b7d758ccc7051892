/*
 * Defines an Entity Framework Core migration for a PostgreSQL database that adds three tables. Two
 * of them, ssadashboardirc and ssahelp, are small records keyed by an identity id, and the third,
 * UASData, holds time-stamped position and measurement rows tied to a UASType row by a cascading
 * foreign key. Up creates the three tables and an index on UASData's foreign key column, and Down
 * drops the same three tables and nothing else. BuildTargetModel runs no SQL: it describes the
 * whole entity model as it stands once this migration is applied, including earlier tables, seed
 * rows and relationships. Up requires the UASType table to exist already, because UASData's
 * foreign key points at it.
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
    /// <inheritdoc />
    [DbContext(typeof(AOContext))]
    [Migration("20240215170741_ssahelp")]
    public class ssahelp : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The id column is a GENERATED ALWAYS identity, so PostgreSQL assigns every id and
            // rejects an insert that supplies its own id unless the statement explicitly overrides
            // the system value. This matches UseIdentityAlwaysColumn on the Ssadashboardirc entity
            // in the target model below. Only dtimestamp is NOT NULL; istatus, ircdetails and
            // ircsource may be left null.
            migrationBuilder.CreateTable(
                name: "ssadashboardirc",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityAlwaysColumn),
                    dtimestamp = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    istatus = table.Column<int>(type: "integer", nullable: true),
                    ircdetails = table.Column<string>(type: "text", nullable: true),
                    ircsource = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    // Primary key on the identity id. Dropping the table in Down removes this
                    // constraint along with it.
                    table.PrimaryKey("PK_ssadashboardirc", x => x.id);
                });

            // Holds a nullable dbid and nullable helpdetails text, keyed by an always-generated
            // identity id. dbid is a plain integer with no foreign key, so the database does not
            // check that its value matches a row in any other table.
            migrationBuilder.CreateTable(
                name: "ssahelp",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityAlwaysColumn),
                    dbid = table.Column<int>(type: "integer", nullable: true),
                    helpdetails = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    // The constraint name follows the PK_ plus table name pattern that every table
                    // in this migration uses.
                    table.PrimaryKey("PK_ssahelp", x => x.id);
                });

            // Unlike the two tables above, UASDataId is a BY DEFAULT identity. PostgreSQL fills it
            // when an insert omits it but also accepts an explicit value, and an explicit value
            // does not advance the identity sequence, so a later generated id can collide with one
            // inserted by hand. Position, altitude, heading, the two flight time fields and
            // UASTypeId are NOT NULL, and the other measurement columns are nullable, so a row can
            // be written without them. The UasRaw entry creates a column named UAS_RAW; because
            // that name is upper case, raw SQL must quote it.
            migrationBuilder.CreateTable(
                name: "UASData",
                columns: table => new
                {
                    UASDataId = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    FlightTimeMinutesRemaining = table.Column<int>(type: "integer", nullable: false),
                    Timestamp = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    Latitude = table.Column<double>(type: "double precision", nullable: false),
                    Longitude = table.Column<double>(type: "double precision", nullable: false),
                    Altitude = table.Column<double>(type: "double precision", nullable: false),
                    UASTypeId = table.Column<int>(type: "integer", nullable: false),
                    Heading = table.Column<double>(type: "double precision", nullable: false),
                    FlightTimeMs = table.Column<double>(type: "double precision", nullable: false),
                    BatteryRemaining = table.Column<int>(type: "integer", nullable: true),
                    AirSpeedInd = table.Column<double>(type: "double precision", nullable: true),
                    AirSpeedTrue = table.Column<double>(type: "double precision", nullable: true),
                    AirTemp = table.Column<double>(type: "double precision", nullable: true),
                    Humidity = table.Column<double>(type: "double precision", nullable: true),
                    Pressure = table.Column<double>(type: "double precision", nullable: true),
                    GroundSpeed = table.Column<double>(type: "double precision", nullable: true),
                    Track = table.Column<double>(type: "double precision", nullable: true),
                    SeaSurfaceTemp = table.Column<double>(type: "double precision", nullable: true),
                    WindSpeed = table.Column<double>(type: "double precision", nullable: true),
                    WindDirection = table.Column<double>(type: "double precision", nullable: true),
                    UasRaw = table.Column<string>(name: "UAS_RAW", type: "text", nullable: true)
                },
                constraints: table =>
                {
                    // Primary key on the identity column UASDataId.
                    table.PrimaryKey("PK_UASData", x => x.UASDataId);
                    // Every UASData row must name an existing UASType row, and deleting a UASType
                    // row deletes all its UASData rows through ON DELETE CASCADE. UASType is not
                    // created in Up, so that table has to exist before this migration runs, or
                    // creating the constraint fails.
                    table.ForeignKey(
                        name: "FK_UASData_UASType_UASTypeId",
                        column: x => x.UASTypeId,
                        principalTable: "UASType",
                        principalColumn: "UASTypeId",
                        onDelete: ReferentialAction.Cascade);
                });

            // PostgreSQL does not index a foreign key column on its own. This index serves lookups
            // of data rows by type, and it also serves the cascade from UASType, which has to find
            // every child row whose UASTypeId matches the deleted key.
            migrationBuilder.CreateIndex(
                name: "IX_UASData_UASTypeId",
                table: "UASData",
                column: "UASTypeId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Drops the tables Up created, and with them all their rows. None of the three
            // references another of them, so their drop order does not matter. UASData's primary
            // key, foreign key and index go with its table, while the UASType table it pointed at
            // remains.
            migrationBuilder.DropTable(
                name: "ssadashboardirc");

            migrationBuilder.DropTable(
                name: "ssahelp");

            migrationBuilder.DropTable(
                name: "UASData");
        }

        /// <summary>
        /// Builds in memory the complete model after this migration, not only the three tables Up
        /// adds. Entities are named by full type name strings and properties by name, so the
        /// description stands on its own. The ssadashboardirc, ssahelp and UASData entries below
        /// state the same columns, types, nullability and identity strategies that Up creates, and
        /// the two have to stay in agreement.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // A MaxIdentifierLength of 63 matches PostgreSQL's limit on identifier length. EF Core
            // shortens generated names, such as constraint and index names, that would exceed it.
            modelBuilder
                .HasAnnotation("ProductVersion", "7.0.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // Makes identity BY DEFAULT the model-wide strategy for integer keys that generate
            // values on add. Entities that call UseIdentityAlwaysColumn on their key below
            // override this for that key only.
            NpgsqlModelBuilderExtensions.UseIdentityByDefaultColumns(modelBuilder);

            // Keyed by the text TailNumber with no value generation, so each row's key has to come
            // from the inserting code or from seed data.
            modelBuilder.Entity("DorraFen.Core.Entities.Aircraft", b =>
                {
                    b.Property<string>("TailNumber")
                        .HasColumnType("text");

                    b.HasKey("TailNumber");

                    // Passing a null schema gives no explicit schema, so the table lives in the
                    // model's default schema. Every entity in this method does the same.
                    b.ToTable("Aircraft", (string)null);

                    // Seed rows are part of the model and are compared by key between models. If
                    // an entry here is changed or removed, EF Core produces an update or a delete
                    // for that row in a later migration. Up in this migration inserts none of
                    // these rows.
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

            // The key is a BY DEFAULT identity. IWG_RAW, TailNumber and flightid are NOT NULL
            // text, and SOG is the only nullable value.
            modelBuilder.Entity("DorraFen.Core.Entities.AircraftData", b =>
                {
                    b.Property<int>("AircraftDataId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("AircraftDataId"));

                    // IsRequired makes the column NOT NULL, so saving a row with a null IWG_RAW
                    // fails in the database.
                    b.Property<string>("IWG_RAW")
                        .IsRequired()
                        .HasColumnType("text");

                    b.Property<double>("Latitude")
                        .HasColumnType("double precision");

                    b.Property<double>("Longitude")
                        .HasColumnType("double precision");

                    b.Property<double?>("SOG")
                        .HasColumnType("double precision");

                    // TailNumber is also the required foreign key to Aircraft declared in the
                    // relationship section further down.
                    b.Property<string>("TailNumber")
                        .IsRequired()
                        .HasColumnType("text");

                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("timestamp with time zone");

                    b.Property<string>("flightid")
                        .IsRequired()
                        .HasColumnType("text");

                    b.HasKey("AircraftDataId");

                    // Indexes on TailNumber and Timestamp support filtering data rows by aircraft
                    // and by time. The TailNumber index also serves the cascade delete from
                    // Aircraft.
                    b.HasIndex("TailNumber");

                    b.HasIndex("Timestamp");

                    b.ToTable("AircraftData", (string)null);
                });

            // AirportId has neither ValueGeneratedOnAdd nor an identity call, so EF Core does not
            // expect the database to supply it, and every insert must set it. The length-limited
            // string columns are varchar(n), and PostgreSQL rejects a value longer than n, apart
            // from trailing spaces, rather than truncating it.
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

                    // IATA is the one code column left nullable. ICAO below must always be set.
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

                    // TimeZoneOffset is a nullable double precision value, so fractional offsets
                    // can be stored and it may be absent.
                    b.Property<double?>("TimeZoneOffset")
                        .HasColumnType("double precision");

                    b.HasKey("AirportId");

                    b.ToTable("Airport", (string)null);
                });

            // Parent of HighDensityObservation rows through HDOBMessageId. MissionId is required
            // text, and ObservationNumber and Timestamp are NOT NULL value columns.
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

            // All measurement columns are NOT NULL integers, so a reading that is missing has to
            // be stored as some integer rather than as null. Latitude and Longitude are real
            // (single precision, roughly seven significant digits), unlike the double precision
            // coordinates elsewhere in the model, so a value such as 25.123456 may not come back
            // exactly as written.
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

                    // HDOBMessageId is the required foreign key to HDOBMessage declared in the
                    // relationship section.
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

                    // The index on HDOBMessageId serves joins from a message to its observations
                    // and the cascade that deletes them with their message.
                    b.HasIndex("HDOBMessageId");

                    b.ToTable("HighDensityObservation", (string)null);
                });

            // Properties are mapped to lowercase column names with HasColumnName, so SQL uses
            // those names while code uses the property names. The key is a GENERATED ALWAYS
            // identity, so inserts must leave id to the database.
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

                    // Aampsname, Abbr, Display and Sourceid are required varchar columns; a null
                    // or an over-length value fails on save.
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

                    // Isvisible, Sortorder, iwgrequiredcol, iwgtype and the scrn800 columns are
                    // nullable integers with no check constraint, so the database accepts any
                    // integer or null in them.
                    b.Property<int?>("Isvisible")
                        .HasColumnType("integer")
                        .HasColumnName("isvisible");

                    // Nullable foreign key to iwgconversionlookup. A null leaves the row unlinked,
                    // and the constraint name is set explicitly in the relationship section.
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

                    // lastobservedvalue is a nullable string limited to 100 characters, so
                    // PostgreSQL rejects a longer value when the row is saved.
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

                    // The index on Iwgconversionlookupid serves joins to the lookup and the
                    // cascade delete from it.
                    b.HasIndex("Iwgconversionlookupid");

                    b.ToTable("iwgconfig", (string)null);
                });

            // Principal of Iwgconfig rows. Because that relationship cascades, deleting a lookup
            // row also deletes every Iwgconfig row whose Iwgconversionlookupid points at it.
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

            // This table uses a BY DEFAULT identity, while ssadashboardirc uses ALWAYS. Code that
            // inserts rows with explicit ids therefore works for this table but is refused for
            // ssadashboardirc.
            modelBuilder.Entity("DorraFen.Core.Entities.Ssadashboarddetail", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

                    // Dbid is a nullable integer with no foreign key, so any value is stored
                    // unchecked.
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

                    b.ToTable("ssadashboarddetails", (string)null);
                });

            // A single required Groupname of up to 100 characters. No unique index is declared, so
            // two rows may share a name.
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

                    b.ToTable("ssadashboardgroup", (string)null);
                });

            // Ipaddr and Ipname are required varchar(100), and Isenabled is a nullable integer. No
            // unique index is declared, so the same address can appear in more than one row.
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

            // Describes the table Up creates, column for column: an ALWAYS identity id, a NOT NULL
            // dtimestamp, and nullable istatus, ircdetails and ircsource.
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

                    b.ToTable("ssadashboardirc", (string)null);
                });

            // Dbname is required varchar(100), and the other fields are nullable integers. No
            // foreign key is declared on Dbgroup, so the database accepts any integer there,
            // whether or not a ssadashboardgroup row has that id.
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

                    b.ToTable("ssadashboardstatus", (string)null);
                });

            // ToTable maps this entity to the plural table name ssapingservers. Apart from the key
            // and Dtimestamp, every field is nullable. Ipaddr and Ipname here are unbounded text,
            // unlike the varchar(100) columns of the same names in ssadashboardiplist.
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

                    b.ToTable("ssapingservers", (string)null);
                });

            // No key is configured for this entity, and none of its properties generates values.
            // Message and MessageTemplate are NOT NULL, Level is a NOT NULL integer, and Exception
            // may be null.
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

            // Name is required and Description optional, both varchar(500). Typedmarkerlookupid is
            // a nullable foreign key to typedmarkerlookup, and the key is a GENERATED ALWAYS
            // identity.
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

                    // The index on Typedmarkerlookupid serves joins to the lookup and the cascade
                    // delete from it.
                    b.HasIndex("Typedmarkerlookupid");

                    b.ToTable("typedmarker", (string)null);
                });

            // Principal of Typedmarker rows. Deleting a lookup row deletes every marker that
            // references it, through the cascade declared below.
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

            // Matches what Up creates: the BY DEFAULT identity key, the same NOT NULL and nullable
            // columns, and the index on UASTypeId. Properties here are listed alphabetically, so
            // their order says nothing about the column order Up used.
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

                    b.Property<int?>("BatteryRemaining")
                        .HasColumnType("integer");

                    b.Property<int>("FlightTimeMinutesRemaining")
                        .HasColumnType("integer");

                    b.Property<double>("FlightTimeMs")
                        .HasColumnType("double precision");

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

                    // HasColumnName maps the UasRaw property to the UAS_RAW column that Up created
                    // under that exact name.
                    b.Property<string>("UasRaw")
                        .HasColumnType("text")
                        .HasColumnName("UAS_RAW");

                    b.Property<double?>("WindDirection")
                        .HasColumnType("double precision");

                    b.Property<double?>("WindSpeed")
                        .HasColumnType("double precision");

                    b.HasKey("UASDataId");

                    b.HasIndex("UASTypeId");

                    b.ToTable("UASData", (string)null);
                });

            // UASManufacturerId is not generated, and the seed rows use ids 1 to 3. A manufacturer
            // inserted by code needs an id not already in use, or the insert fails on the primary
            // key.
            modelBuilder.Entity("DorraFen.Core.Entities.UASManufacturer", b =>
                {
                    b.Property<int>("UASManufacturerId")
                        .HasColumnType("integer");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("text");

                    b.HasKey("UASManufacturerId");

                    b.ToTable("UASManufacturer", (string)null);

                    // Seeded manufacturers are the principal rows that the UASType seed rows below
                    // refer to by id.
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

            // UASTypeId is not generated, and the seed rows use ids 1 to 3. UASManufacturerId is
            // NOT NULL and indexed for the required relationship declared below.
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

                    // Each seeded type points at the manufacturer with the same id: type 1 at
                    // manufacturer 1, type 2 at 2, and type 3 at 3. Because the relationship is
                    // required, each UASManufacturerId here must match a seeded manufacturer key.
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

            // Has the same four columns as ssalog further down (currentdata, dtimestamp,
            // eventcomments, flightid) but in a separate table. Only dtimestamp is NOT NULL.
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

            // Besides the key and dtimestamp, every status column is a nullable integer, and
            // errordetails and flightid are nullable text. The model sets no range for the
            // integers, so the database accepts any value or null.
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

                    b.ToTable("ssadashboard", (string)null);
                });

            // Describes the ssahelp table Up creates, with an ALWAYS identity id, a nullable
            // unconstrained Dbid and nullable Helpdetails text.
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

                    b.ToTable("ssahelp", (string)null);
                });

            // Same shape as fdlog above, with an ALWAYS identity key and only Dtimestamp NOT NULL.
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

            // Relationships are declared after every entity, so both ends already exist in the
            // model when they are linked. Each AircraftData row needs an existing Aircraft,
            // matched by the string TailNumber, and deleting an Aircraft deletes all its data
            // rows.
            modelBuilder.Entity("DorraFen.Core.Entities.AircraftData", b =>
                {
                    b.HasOne("DorraFen.Core.Entities.Aircraft", "Aircraft")
                        .WithMany("AircraftDatas")
                        .HasForeignKey("TailNumber")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Marks Aircraft as the reference navigation on AircraftData for this
                    // relationship; it adds no column.
                    b.Navigation("Aircraft");
                });

            // Required relationship: every observation belongs to one message, and deleting the
            // message deletes its observations.
            modelBuilder.Entity("DorraFen.Core.Entities.HighDensityObservation", b =>
                {
                    b.HasOne("DorraFen.Core.Entities.HDOBMessage", "HDOBMessage")
                        .WithMany("HighDensityObservations")
                        .HasForeignKey("HDOBMessageId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("HDOBMessage");
                });

            // Not marked IsRequired, which matches the nullable Iwgconversionlookupid, so a config
            // row may have no lookup. The cascade still applies to rows that do reference one.
            // HasConstraintName fixes the constraint name in place of the FK_ name EF Core would
            // otherwise build.
            modelBuilder.Entity("DorraFen.Core.Entities.Iwgconfig", b =>
                {
                    b.HasOne("DorraFen.Core.Entities.Iwgconversionlookup", "Iwgconversionlookup")
                        .WithMany("Iwgconfigs")
                        .HasForeignKey("Iwgconversionlookupid")
                        .OnDelete(DeleteBehavior.Cascade)
                        .HasConstraintName("fk_iwgconfig_iwgconversionlookup_id");

                    b.Navigation("Iwgconversionlookup");
                });

            // Same optional, cascading pattern as Iwgconfig, with an explicitly named constraint.
            // Markers with a null Typedmarkerlookupid are unaffected when lookup rows are deleted.
            modelBuilder.Entity("DorraFen.Core.Entities.Typedmarker", b =>
                {
                    b.HasOne("DorraFen.Core.Entities.Typedmarkerlookup", "Typedmarkerlookup")
                        .WithMany("Typedmarkers")
                        .HasForeignKey("Typedmarkerlookupid")
                        .OnDelete(DeleteBehavior.Cascade)
                        .HasConstraintName("fk_typedmarker_typedmarkerlookup_id");

                    b.Navigation("Typedmarkerlookup");
                });

            // This is the relationship behind the FK_UASData_UASType_UASTypeId constraint Up
            // creates. The navigation is named Type on UASData and Data on UASType.
            modelBuilder.Entity("DorraFen.Core.Entities.UASData", b =>
                {
                    b.HasOne("DorraFen.Core.Entities.UASType", "Type")
                        .WithMany("Data")
                        .HasForeignKey("UASTypeId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Type");
                });

            // Forms a chain with the UASData relationship above. Deleting a manufacturer deletes
            // its types, and each of those deletions in turn deletes that type's UASData rows.
            modelBuilder.Entity("DorraFen.Core.Entities.UASType", b =>
                {
                    b.HasOne("DorraFen.Core.Entities.UASManufacturer", "Manufacturer")
                        .WithMany("UASTypes")
                        .HasForeignKey("UASManufacturerId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Manufacturer");
                });

            // Collection navigations on the principal side are the inverse of each WithMany above.
            // They configure navigation only and add no columns.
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

            // Data is the inverse of the Type navigation on UASData, and it lets a type's
            // telemetry rows be loaded from the UASType entity.
            modelBuilder.Entity("DorraFen.Core.Entities.UASType", b =>
                {
                    b.Navigation("Data");
                });
#pragma warning restore 612, 618
        }
    }
}
