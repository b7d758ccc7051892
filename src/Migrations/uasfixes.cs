/*
 * Changes two columns of the UASData table in a PostgreSQL database and records the full entity
 * model that AOContext has once that change is applied. Up turns FlightTimeMs from double
 * precision into integer and BatteryRemaining from integer into nullable double precision, and
 * Down turns both back. Each method alters the two columns independently, so their order inside a
 * method does not matter. BuildTargetModel touches no database. It describes every entity in two
 * passes: first columns, keys, indexes and seed rows, then the relationships and navigations that
 * join them. Its UASData block has to match what Up leaves behind.
 */
using System;
using DorraFen.Core.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace DorraFen.Core.Migrations
{
    /// <summary>
    /// DbContext ties this migration to AOContext, so it is applied only for that context. The id
    /// string in Migration sets this step's place among the others, because migrations run in the
    /// sort order of their ids. A database that has applied the step keeps this id in its
    /// migrations history table, so renaming the id makes the step look new there and run a second
    /// time.
    /// </summary>
    [DbContext(typeof(AOContext))]
    [Migration("20240217022325_uasfixes")]
    public class uasfixes : Migration
    {
        /// <summary>
        /// Runs both column changes as ALTER COLUMN ... TYPE statements against the live table,
        /// converting the values already stored in every row rather than dropping and re-adding the
        /// columns.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Going from double precision to integer keeps no fractional part of a stored value,
            // so 1500.7 milliseconds no longer survives as written. Any stored value outside the
            // integer range of -2,147,483,648 to 2,147,483,647 makes the statement fail and stops
            // the migration. Read as milliseconds, that ceiling is about 24.8 days, since
            // 2,147,483,647 / 86,400,000 ≈ 24.86. The column stays NOT NULL on both sides, so no
            // NULL has to be converted.
            migrationBuilder.AlterColumn<int>(
                name: "FlightTimeMs",
                table: "UASData",
                type: "integer",
                nullable: false,
                oldClrType: typeof(double),
                oldType: "double precision");

            // Going from integer to double precision is exact for every value, because double
            // precision holds whole numbers exactly up to 2^53. A stored 87 therefore reads back
            // as 87.0. The column stays nullable, so rows with NULL keep NULL.
            migrationBuilder.AlterColumn<double>(
                name: "BatteryRemaining",
                table: "UASData",
                type: "double precision",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "integer",
                oldNullable: true);
        }

        /// <summary>
        /// Undoes Up one column at a time with the reverse conversions. It loses data only when
        /// values that integer cannot hold have been written after Up ran.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Integer to double precision is exact for every value, so this conversion never
            // changes or rejects a stored flight time.
            migrationBuilder.AlterColumn<double>(
                name: "FlightTimeMs",
                table: "UASData",
                type: "double precision",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "integer");

            // Double precision back to integer drops fractions, so a stored 72.5 cannot come back
            // as 72.5. A value beyond the integer range stops the rollback with an error. NULL
            // rows stay NULL because the column remains nullable.
            migrationBuilder.AlterColumn<int>(
                name: "BatteryRemaining",
                table: "UASData",
                type: "integer",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "double precision",
                oldNullable: true);
        }

        /// <summary>
        /// Builds, in code, the model that AOContext has after Up has run. It lists every entity,
        /// column type, key, index, seed row and relationship. It only describes the model and
        /// issues no SQL.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // MaxIdentifierLength 63 matches PostgreSQL's limit on identifier length, so names
            // that Entity Framework builds for keys, indexes and constraints are shortened to fit
            // that limit.
            modelBuilder
                .HasAnnotation("ProductVersion", "7.0.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // Sets the model-wide default so that integer keys generated on add become GENERATED
            // BY DEFAULT AS IDENTITY columns. Such columns also accept an explicit id on insert.
            // An explicit id does not advance the identity sequence, so a later generated id can
            // collide with it. Entities that call UseIdentityAlwaysColumn below override this
            // default for their own key.
            NpgsqlModelBuilderExtensions.UseIdentityByDefaultColumns(modelBuilder);

            // The key is a text tail number that the application supplies. Nothing generates it,
            // so inserting an aircraft that has no tail number or repeats an existing one is
            // rejected by the primary key.
            modelBuilder.Entity("DorraFen.Core.Entities.Aircraft", b =>
                {
                    b.Property<string>("TailNumber")
                        .HasColumnType("text");

                    b.HasKey("TailNumber");

                    b.ToTable("Aircraft");

                    // Seed rows are inserted by migrations as part of the schema. When this list
                    // changes, a later migration adds, updates or deletes the matching rows.
                    // Because the key is not generated, each seed row must carry its key value
                    // explicitly.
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

            // Rows belong to an Aircraft through TailNumber; that relationship is declared in the
            // second pass further down.
            modelBuilder.Entity("DorraFen.Core.Entities.AircraftData", b =>
                {
                    b.Property<int>("AircraftDataId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    // Repeats the model-wide by-default identity for this key, so ids come from
                    // the database unless an insert supplies one.
                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("AircraftDataId"));

                    // Because nullable reference types are disabled, a string property maps to a
                    // nullable column unless IsRequired is present. IsRequired makes this column
                    // NOT NULL.
                    b.Property<string>("IWG_RAW")
                        .IsRequired()
                        .HasColumnType("text");

                    b.Property<double>("Latitude")
                        .HasColumnType("double precision");

                    b.Property<double>("Longitude")
                        .HasColumnType("double precision");

                    // The nullable type double? is what makes this column accept NULL, while
                    // Latitude and Longitude above are NOT NULL doubles.
                    b.Property<double?>("SOG")
                        .HasColumnType("double precision");

                    // Holds the same text value as an Aircraft key and is the foreign key of the
                    // required relationship declared below. An AircraftData row therefore cannot
                    // exist without a matching Aircraft.
                    b.Property<string>("TailNumber")
                        .IsRequired()
                        .HasColumnType("text");

                    // A timestamp with time zone column stores an absolute instant, which
                    // PostgreSQL keeps in UTC.
                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("timestamp with time zone");

                    // This property keeps its lower-case name as the column name, while the other
                    // columns here keep their mixed-case names. Npgsql quotes identifiers, so
                    // hand-written SQL must quote "TailNumber" and the other mixed-case names
                    // exactly as they appear.
                    b.Property<string>("flightid")
                        .IsRequired()
                        .HasColumnType("text");

                    b.HasKey("AircraftDataId");

                    // The index on the foreign key column lets the database find an aircraft's
                    // data rows without a full scan, including during cascade deletes.
                    b.HasIndex("TailNumber");

                    // Gives queries that filter or sort by Timestamp an index to use instead of
                    // scanning the whole table.
                    b.HasIndex("Timestamp");

                    b.ToTable("AircraftData");
                });

            // AirportId has no ValueGeneratedOnAdd and no identity, so every insert must supply
            // the id itself. A duplicate id is rejected by the primary key.
            modelBuilder.Entity("DorraFen.Core.Entities.Airport", b =>
                {
                    b.Property<int>("AirportId")
                        .HasColumnType("integer");

                    b.Property<int>("Altitude")
                        .HasColumnType("integer");

                    // A character varying(500) column makes PostgreSQL reject any insert or update
                    // whose value is longer than 500 characters. The same rule applies at lengths
                    // 10 and 100 elsewhere in this model.
                    b.Property<string>("City")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("character varying(500)");

                    b.Property<string>("CountryName")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("character varying(500)");

                    // IATA is nullable, unlike ICAO below, which is required, so an airport may be
                    // stored without an IATA code but not without an ICAO code.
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

                    // Nullable, so an airport with no known offset stores NULL rather than zero.
                    b.Property<double?>("TimeZoneOffset")
                        .HasColumnType("double precision");

                    b.HasKey("AirportId");

                    b.ToTable("Airport");
                });

            // Parent row for HighDensityObservation, which points back to it through
            // HDOBMessageId. Deleting a message cascades to its observations.
            modelBuilder.Entity("DorraFen.Core.Entities.HDOBMessage", b =>
                {
                    b.Property<int>("HDOBMessageId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("HDOBMessageId"));

                    b.Property<string>("MissionId")
                        .IsRequired()
                        .HasColumnType("text");

                    // A plain NOT NULL integer. No uniqueness rule is declared on it, alone or
                    // together with MissionId.
                    b.Property<int>("ObservationNumber")
                        .HasColumnType("integer");

                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("timestamp with time zone");

                    b.HasKey("HDOBMessageId");

                    b.ToTable("HDOBMessage");
                });

            // Each observation row must reference an existing HDOBMessage. Every measurement
            // column is a NOT NULL integer, so a missing reading cannot be stored as NULL.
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

                    // The foreign key of the required relationship to HDOBMessage declared below.
                    b.Property<int>("HDOBMessageId")
                        .HasColumnType("integer");

                    b.Property<int>("Height")
                        .HasColumnType("integer");

                    // Latitude and Longitude use real, which is single precision and keeps only
                    // about seven significant digits. For example, 25.1234567 is stored as roughly
                    // 25.12346, unlike the double precision positions of other entities.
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

                    // Indexes the foreign key so that loading a message's observations, and
                    // cascade deletes, can use an index instead of scanning.
                    b.HasIndex("HDOBMessageId");

                    b.ToTable("HighDensityObservation");
                });

            // This entity and the lookup and dashboard entities that follow map every property to
            // an explicit lower-case column name and use lower-case table names. Plain SQL can
            // therefore name these columns without quotes.
            modelBuilder.Entity("DorraFen.Core.Entities.Iwgconfig", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    // GENERATED ALWAYS AS IDENTITY makes PostgreSQL reject an insert that supplies
                    // its own id unless the statement uses OVERRIDING SYSTEM VALUE.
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

                    // The nullable foreign key of the optional relationship to
                    // Iwgconversionlookup. NULL means the row has no lookup.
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

                    // The index on the nullable foreign key supports joins to the lookup and the
                    // cascade delete declared below.
                    b.HasIndex("Iwgconversionlookupid");

                    b.ToTable("iwgconfig");
                });

            // Parent of Iwgconfig rows through Iwgconversionlookupid. It has an always-identity
            // key, so ids come only from the database.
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

            // Dbid is a plain nullable integer. This model declares no relationship or index on
            // it, so the database does not check it against any other table.
            modelBuilder.Entity("DorraFen.Core.Entities.Ssadashboarddetail", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    // Uses by-default identity, unlike the always-identity keys of several
                    // neighbouring tables, so explicit ids are accepted on insert.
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

            // Holds only a required group name of at most 100 characters. Nothing in this model
            // makes the name unique.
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

            // Ipaddr and Ipname are both required and capped at 100 characters, while the
            // ssapingservers table below stores the same kinds of values as unbounded nullable
            // text.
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

            // Every column except the key and Dtimestamp is nullable, so a row can carry only a
            // timestamp.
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

            // Dbgroup is a nullable integer with no relationship declared to ssadashboardgroup, so
            // the database does not enforce that it names an existing group.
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

            // The key is always-identity, so inserts must leave Id to the database. Ipaddr and
            // Ipname are nullable text with no length limit.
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

            // SystemLog is the only entity in this model that declares no key. Its columns are
            // described, but no primary key is set on the table.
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

            // Typedmarkerlookupid links a marker optionally to a Typedmarkerlookup. Its positions
            // are NOT NULL doubles, and its name is required.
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

                    // The nullable foreign key of the optional relationship declared below. A
                    // marker with NULL here is not tied to any lookup and is unaffected by lookup
                    // deletes.
                    b.Property<int?>("Typedmarkerlookupid")
                        .HasColumnType("integer")
                        .HasColumnName("typedmarkerlookupid");

                    b.HasKey("Id");

                    b.HasIndex("Typedmarkerlookupid");

                    b.ToTable("typedmarker");
                });

            // Parent of Typedmarker rows. It has an always-identity key and a required name of at
            // most 500 characters.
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

            // This block must agree with the result of Up. If the two drift apart, the next model
            // comparison sees a difference and produces another change for the same columns.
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

                    // Now double? and double precision, matching the conversion in Up. Nullable,
                    // so a reading without battery data stores NULL.
                    b.Property<double?>("BatteryRemaining")
                        .HasColumnType("double precision");

                    // A NOT NULL integer, left unchanged by this migration. Unlike the new
                    // FlightTimeMs, it was already integer beforehand.
                    b.Property<int>("FlightTimeMinutesRemaining")
                        .HasColumnType("integer");

                    // Now int and integer, matching Up, and still NOT NULL, so every row must
                    // carry a whole number of milliseconds within the integer range.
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

                    // The foreign key of the required relationship to UASType. It must hold the
                    // key of an existing type, such as 1, 2 or 3 from the seed rows.
                    b.Property<int>("UASTypeId")
                        .HasColumnType("integer");

                    // The property name UasRaw maps to a column named UAS_RAW, so hand-written SQL
                    // must use that quoted column name.
                    b.Property<string>("UasRaw")
                        .HasColumnType("text")
                        .HasColumnName("UAS_RAW");

                    b.Property<double?>("WindDirection")
                        .HasColumnType("double precision");

                    b.Property<double?>("WindSpeed")
                        .HasColumnType("double precision");

                    b.HasKey("UASDataId");

                    // Indexes the foreign key, which speeds up loading a type's data rows and the
                    // cascade delete from UASType.
                    b.HasIndex("UASTypeId");

                    b.ToTable("UASData");
                });

            // UASManufacturerId is not generated, so every new manufacturer must be inserted with
            // an explicit id that differs from the seeded ones.
            modelBuilder.Entity("DorraFen.Core.Entities.UASManufacturer", b =>
                {
                    b.Property<int>("UASManufacturerId")
                        .HasColumnType("integer");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("text");

                    b.HasKey("UASManufacturerId");

                    b.ToTable("UASManufacturer");

                    // Seeds three manufacturers with ids 1, 2 and 3. The UASType seed rows below
                    // point at these ids, so changing or removing one of them means updating those
                    // rows as well.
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

            // UASTypeId is supplied by the application, as for manufacturers, and
            // UASManufacturerId ties each type to exactly one manufacturer.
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

                    // Each seed type points at a seeded manufacturer one to one: type 1 to
                    // manufacturer 1, 2 to 2, 3 to 3. A seed row naming a manufacturer id that is
                    // not seeded is rejected by the foreign key declared below.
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

            // Holds free-form log rows with a flight id, a timestamp and text fields. Only the key
            // and the timestamp are NOT NULL.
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

                    b.ToTable("fdlog");
                });

            // Every status column is a nullable integer, so a dashboard row can be written with
            // any subset of its checks filled in and the rest NULL. Only Id and Dtimestamp are
            // required.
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

            // Dbid is a plain nullable integer with no declared relationship, as in
            // ssadashboarddetails, so it is not checked against another table.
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

            // Has the same four columns, with the same types and names, as fdlog, but is mapped to
            // its own separate table.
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

            // Second pass: calling Entity again with a name already declared configures that same
            // entity. Relationships are added only here, after every entity type exists, so each
            // HasOne names a type that is already in the model.
            modelBuilder.Entity("DorraFen.Core.Entities.AircraftData", b =>
                {
                    // A required relationship with cascade delete: deleting an Aircraft makes the
                    // database delete every AircraftData row that has its TailNumber.
                    b.HasOne("DorraFen.Core.Entities.Aircraft", "Aircraft")
                        .WithMany("AircraftDatas")
                        .HasForeignKey("TailNumber")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Marks Aircraft as the reference navigation on the dependent side. The
                    // matching collection on Aircraft is declared at the end of the method.
                    b.Navigation("Aircraft");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.HighDensityObservation", b =>
                {
                    // A required relationship with cascade delete: removing an HDOBMessage removes
                    // all of its HighDensityObservation rows in the same statement.
                    b.HasOne("DorraFen.Core.Entities.HDOBMessage", "HDOBMessage")
                        .WithMany("HighDensityObservations")
                        .HasForeignKey("HDOBMessageId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("HDOBMessage");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Iwgconfig", b =>
                {
                    // An optional relationship, since it has no IsRequired and a nullable key, but
                    // it still cascades. Deleting a lookup deletes the Iwgconfig rows that
                    // reference it, while rows holding NULL stay untouched. The constraint name is
                    // fixed here instead of being derived.
                    b.HasOne("DorraFen.Core.Entities.Iwgconversionlookup", "Iwgconversionlookup")
                        .WithMany("Iwgconfigs")
                        .HasForeignKey("Iwgconversionlookupid")
                        .OnDelete(DeleteBehavior.Cascade)
                        .HasConstraintName("fk_iwgconfig_iwgconversionlookup_id");

                    b.Navigation("Iwgconversionlookup");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Typedmarker", b =>
                {
                    // Follows the same pattern as Iwgconfig: optional, cascading, with a fixed
                    // constraint name. Deleting a Typedmarkerlookup deletes only the markers whose
                    // Typedmarkerlookupid equals its id.
                    b.HasOne("DorraFen.Core.Entities.Typedmarkerlookup", "Typedmarkerlookup")
                        .WithMany("Typedmarkers")
                        .HasForeignKey("Typedmarkerlookupid")
                        .OnDelete(DeleteBehavior.Cascade)
                        .HasConstraintName("fk_typedmarker_typedmarkerlookup_id");

                    b.Navigation("Typedmarkerlookup");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.UASData", b =>
                {
                    // Deleting a UASType cascades to every UASData row with that UASTypeId.
                    b.HasOne("DorraFen.Core.Entities.UASType", "Type")
                        .WithMany("Data")
                        .HasForeignKey("UASTypeId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Type");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.UASType", b =>
                {
                    // Together with the relationship above, this forms a two-level cascade.
                    // Deleting manufacturer 2 deletes type 2, and that in turn deletes every
                    // UASData row whose UASTypeId is 2.
                    b.HasOne("DorraFen.Core.Entities.UASManufacturer", "Manufacturer")
                        .WithMany("UASTypes")
                        .HasForeignKey("UASManufacturerId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Manufacturer");
                });

            // These final blocks declare the collection side of each relationship above, so both
            // navigations of every pair are present in the model.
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

            // Data is the collection of UASData rows for a type, the inverse of the Type
            // navigation declared on UASData.
            modelBuilder.Entity("DorraFen.Core.Entities.UASType", b =>
                {
                    b.Navigation("Data");
                });
        }
    }
}
