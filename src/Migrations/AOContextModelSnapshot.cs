/*
 * Holds the database model that EF Core compares with the current AOContext model when a new
 * migration is added, and the difference between the two becomes that migration's operations.
 * BuildModel registers entities by their full type names as strings. It first declares their
 * columns, keys, indexes, tables and seed rows. A second pass declares the relationships between
 * them, and a third declares the navigations on the principal side. The column types and identity
 * settings target PostgreSQL through the Npgsql provider, so the model has to stay in step with
 * the entity classes and the context configuration.
 */
using System;
using DorraFen.Core.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
#pragma warning disable 219, 612, 618
#nullable disable

namespace DorraFen.Core.Migrations
{
    [DbContext(typeof(AOContext))]
    partial class AOContextModelSnapshot : ModelSnapshot
    {
        /// <summary>
        /// Replays the recorded model step by step. Because entities are named by string rather
        /// than by CLR type, later calls such as the relationship pass can reopen an entity
        /// declared earlier and add to its configuration instead of creating a second one.
        /// </summary>
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
            // PostgreSQL cuts identifiers at 63 characters, and this annotation lets EF Core
            // shorten long derived names, such as index or constraint names, itself. Without it,
            // two long names that differ only after character 63 could collide once the database
            // truncates them. ProductVersion records which EF Core release last wrote this model.
            modelBuilder
                .HasAnnotation("ProductVersion", "10.0.1")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // Sets the model-wide default for integer keys marked ValueGeneratedOnAdd to GENERATED
            // BY DEFAULT AS IDENTITY. The database fills the key when an insert omits it, but
            // still accepts an explicit value. Some entities below override this with
            // UseIdentityAlwaysColumn.
            NpgsqlModelBuilderExtensions.UseIdentityByDefaultColumns(modelBuilder);

            // The table of aircraft keyed by tail number. It is the principal for AircraftData
            // through the TailNumber foreign key declared in the relationship pass, so telemetry
            // rows can only name aircraft that exist here.
            modelBuilder.Entity("DorraFen.Core.Entities.Aircraft", b =>
                {
                    // A string key with no ValueGeneratedOnAdd gets no database default, so every
                    // insert must supply TailNumber, and a repeated value fails the primary key.
                    b.Property<string>("TailNumber")
                        .HasColumnType("text");

                    // Because the key is a plain text column, matching against
                    // AircraftData.TailNumber is an exact, case-sensitive string comparison under
                    // PostgreSQL's usual deterministic collations. A lower-case spelling of an
                    // existing tail number therefore counts as a different aircraft.
                    b.HasKey("TailNumber");

                    // A null schema leaves the table in the connection's default schema. EF Core
                    // quotes identifiers for PostgreSQL, so mixed-case names such as Aircraft must
                    // be double-quoted in hand-written SQL. Unquoted, PostgreSQL folds them to
                    // lower case and finds no table.
                    b.ToTable("Aircraft", (string)null);

                    // Seed rows become part of the model. Adding, removing or changing one of
                    // these anonymous objects makes the next migration emit matching insert,
                    // delete or update statements, keyed on TailNumber. These rows let
                    // AircraftData reference the listed aircraft without a separate insert step.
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

            // Time-stamped telemetry rows for an aircraft. Each row must reference an existing
            // Aircraft through TailNumber, and it is deleted with that aircraft through the
            // cascade declared in the relationship pass.
            modelBuilder.Entity("DorraFen.Core.Entities.AircraftData", b =>
                {
                    b.Property<int>("AircraftDataId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    // Repeats the by-default identity strategy explicitly for this key, so the
                    // database assigns AircraftDataId on insert when it is omitted but still
                    // accepts an explicit value.
                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("AircraftDataId"));

                    // IWG_RAW is required and typed text, so PostgreSQL imposes no length limit.
                    // An insert with a null value is refused by the NOT NULL constraint.
                    b.Property<string>("IWG_RAW")
                        .IsRequired()
                        .HasColumnType("text");

                    // Latitude and Longitude are non-nullable doubles. A row saved without setting
                    // them stores 0, not NULL, so a missing position cannot be told apart from a
                    // real point at 0 degrees.
                    b.Property<double>("Latitude")
                        .HasColumnType("double precision");

                    b.Property<double>("Longitude")
                        .HasColumnType("double precision");

                    // SOG, gforce, winddirection and windspeed are nullable doubles. NULL here
                    // means no value was supplied, which stays distinct from a measured 0.
                    b.Property<double?>("SOG")
                        .HasColumnType("double precision");

                    // Required and also the foreign key to Aircraft. An insert whose TailNumber
                    // matches no Aircraft row fails the foreign key constraint rather than
                    // creating the aircraft.
                    b.Property<string>("TailNumber")
                        .IsRequired()
                        .HasColumnType("text");

                    // Npgsql maps this DateTime to timestamp with time zone and, by default,
                    // expects DateTime values with Kind Utc when writing. Values read back are
                    // also UTC.
                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("timestamp with time zone");

                    // flightid is required in this table but nullable in UASData, so code that
                    // copies flight identifiers between the two must supply a value before saving
                    // here.
                    b.Property<string>("flightid")
                        .IsRequired()
                        .HasColumnType("text");

                    b.Property<double?>("gforce")
                        .HasColumnType("double precision");

                    b.Property<double?>("winddirection")
                        .HasColumnType("double precision");

                    b.Property<double?>("windspeed")
                        .HasColumnType("double precision");

                    // AircraftDataId is the only key. Nothing in this model makes TailNumber plus
                    // Timestamp unique, so two rows for the same aircraft and instant are both
                    // accepted.
                    b.HasKey("AircraftDataId");

                    // A btree index on the foreign key lets lookups by tail number, and the
                    // cascade delete from Aircraft, find matching rows without scanning the whole
                    // table.
                    b.HasIndex("TailNumber");

                    // The Timestamp index serves range filters and ordering on time. It covers
                    // Timestamp alone, so a query that filters on tail number and time can use
                    // only one of the two indexes at a time.
                    b.HasIndex("Timestamp");

                    b.ToTable("AircraftData", (string)null);
                });

            // Reference data for airports with no relationship to any other entity in this model.
            // Its key is supplied by the caller rather than produced by the database.
            modelBuilder.Entity("DorraFen.Core.Entities.Airport", b =>
                {
                    // AirportId has no ValueGeneratedOnAdd and no identity call, so the database
                    // does not generate it. Each insert must carry its own id, and a duplicate
                    // fails the primary key.
                    b.Property<int>("AirportId")
                        .HasColumnType("integer");

                    b.Property<int>("Altitude")
                        .HasColumnType("integer");

                    // HasMaxLength(500) together with character varying(500) means PostgreSQL
                    // rejects a longer value with an error when the row is written. EF Core does
                    // not trim such strings before saving.
                    b.Property<string>("City")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("character varying(500)");

                    b.Property<string>("CountryName")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("character varying(500)");

                    // IATA may be NULL while ICAO is required, and both are capped at 10
                    // characters, so an airport can be stored with an ICAO code alone.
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

                    // TimeZoneOffset is a nullable double, so a fractional offset such as 5.5 fits
                    // where an integer column would lose the half, and NULL records that no offset
                    // is known.
                    b.Property<double?>("TimeZoneOffset")
                        .HasColumnType("double precision");

                    b.HasKey("AirportId");

                    b.ToTable("Airport", (string)null);
                });

            // A message header that owns HighDensityObservation rows through HDOBMessageId.
            // Deleting one deletes its observations through the cascade in the relationship pass.
            modelBuilder.Entity("DorraFen.Core.Entities.HDOBMessage", b =>
                {
                    b.Property<int>("HDOBMessageId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    // By-default identity: HDOBMessageId is filled by the database when omitted,
                    // which lets observations be added under a new message and saved together,
                    // with EF Core propagating the generated key.
                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("HDOBMessageId"));

                    // MissionId is required text and ObservationNumber a non-nullable integer. No
                    // unique index covers the pair, so the database accepts two messages with the
                    // same mission and observation number.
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

            // One observation row per reading within an HDOBMessage. It must belong to an existing
            // message through the required HDOBMessageId foreign key.
            modelBuilder.Entity("DorraFen.Core.Entities.HighDensityObservation", b =>
                {
                    b.Property<int>("HighDensityObservationId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("HighDensityObservationId"));

                    // The measurement columns here are non-nullable integers. A missing reading
                    // cannot be stored as NULL, so it arrives as 0 or as whatever value the
                    // writing code chooses.
                    b.Property<int>("AirPressure")
                        .HasColumnType("integer");

                    b.Property<int>("AirTemperature")
                        .HasColumnType("integer");

                    b.Property<int>("DewPointTemperature")
                        .HasColumnType("integer");

                    // Required foreign key to HDOBMessage. An observation cannot be saved without
                    // a parent message, and it disappears when that message is deleted.
                    b.Property<int>("HDOBMessageId")
                        .HasColumnType("integer");

                    b.Property<int>("Height")
                        .HasColumnType("integer");

                    // Latitude and Longitude use real, which is single precision, unlike the
                    // double precision positions in AircraftData, Airport and UASData. At 25
                    // degrees, neighbouring real values are 2^-19, about 0.0000019 degrees or
                    // roughly 0.2 m, apart, so finer positions are rounded when stored.
                    b.Property<float>("Latitude")
                        .HasColumnType("real");

                    b.Property<float>("Longitude")
                        .HasColumnType("real");

                    b.Property<int>("MaxSurfaceWindSpeedSFMR")
                        .HasColumnType("integer");

                    b.Property<int>("MaxWindSpeed")
                        .HasColumnType("integer");

                    // MetQC and PositionQC are plain non-nullable integers with no check
                    // constraint, so the database accepts any integer value the code writes.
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

                    // Indexes the foreign key so fetching the observations of one message, and the
                    // cascade delete from HDOBMessage, avoid a full table scan.
                    b.HasIndex("HDOBMessageId");

                    b.ToTable("HighDensityObservation", (string)null);
                });

            // Maps to the lower-case table iwgconfig, and every property is given a lower-case
            // column name. Hand-written SQL can therefore use these names unquoted, unlike the
            // mixed-case tables above.
            modelBuilder.Entity("DorraFen.Core.Entities.Iwgconfig", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    // GENERATED ALWAYS AS IDENTITY: PostgreSQL refuses an insert that supplies id
                    // unless the statement uses OVERRIDING SYSTEM VALUE. Seeding or copying rows
                    // with fixed ids into this table therefore needs that clause.
                    NpgsqlPropertyBuilderExtensions.UseIdentityAlwaysColumn(b.Property<int>("Id"));

                    // Most settings in this table are nullable integers, so an unset flag is
                    // stored as NULL rather than 0, and readers must handle both.
                    b.Property<int?>("Aampsindex")
                        .HasColumnType("integer")
                        .HasColumnName("aampsindex");

                    // Aampsname, Abbr, Display and Sourceid are the required strings here, each
                    // with its own varchar cap of 500, 10, 100 and 10 characters. Exceeding a cap
                    // makes the insert or update fail.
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

                    // Iwgconversionlookupid is the optional foreign key to Iwgconversionlookup
                    // declared in the relationship pass. NULL means the row has no conversion
                    // entry.
                    b.Property<int?>("Iwgconversionlookupid")
                        .HasColumnType("integer")
                        .HasColumnName("iwgconversionlookupid");

                    b.Property<int?>("Iwgdecimalplaces")
                        .HasColumnType("integer")
                        .HasColumnName("iwgdecimalplaces");

                    // Iwgunitslookupid has no relationship declared in this model, so the database
                    // holds it as an ordinary integer and does not check it against the
                    // iwgunitslookup table.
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

                    // Property names here mix capitalised and lower-case forms, but HasColumnName
                    // pins each column name explicitly, so renaming a C# property changes only the
                    // property mapping, not the column.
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

                    // Two parallel groups of columns, prefixed scrn640 and scrn800, hold separate
                    // row, column, label and visibility values. Changing one group leaves the
                    // other untouched, and scrn800 has an extra watch column.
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

                    // Indexes the conversion foreign key so joins from Iwgconversionlookup, and
                    // the cascade delete from it, do not scan the whole table.
                    b.HasIndex("Iwgconversionlookupid");

                    b.ToTable("iwgconfig", (string)null);
                });

            // Lookup rows that Iwgconfig references through Iwgconversionlookupid. Its key uses
            // by-default identity, while Iwgconfig's uses always-identity, so explicit ids can be
            // inserted here but not there without an override.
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

                    b.ToTable("iwgconversionlookup", (string)null);
                });

            // A units lookup with the same shape as Iwgconversionlookup. No relationship points at
            // it in this model, so deleting a row here has no effect on iwgconfig.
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

                    b.ToTable("iwgunitslookup", (string)null);
                });

            // Status rows with a nullable Dbid integer and a required timestamp. No foreign key is
            // declared for Dbid, so the database does not check it against another table.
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

                    b.ToTable("ssadashboarddetails", (string)null);
                });

            // A single required group name per row, capped at 100 characters.
            // Ssadashboardstatus.Dbgroup is not declared as a foreign key to this table.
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

            // Named addresses with a nullable enable flag. Both Ipaddr and Ipname are required and
            // limited to 100 characters, so a longer address string is rejected on save.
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

            // Uses always-identity, so inserts must leave id to the database. Dtimestamp is
            // required, while the detail, source and status columns may be NULL.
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

            // Dbname is required (up to 100 characters), and the group, sort, enable and warning
            // values are nullable integers with no foreign keys or check constraints.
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

            // Results per address with always-identity keys. Unlike Ssadashboardiplist, Ipaddr and
            // Ipname here are unbounded nullable text, so values copied from that table always
            // fit, but the reverse copy can fail its length check.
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

                    // Rndtripavg and Goodpings are integers, so any fractional average computed in
                    // code is truncated or rounded before it reaches this column.
                    b.Property<int?>("Rndtripavg")
                        .HasColumnType("integer")
                        .HasColumnName("rndtripavg");

                    b.HasKey("Id");

                    b.ToTable("ssapingservers", (string)null);
                });

            // A log table that declares no key in this model and uses no identity column. Message
            // and MessageTemplate are required, while Exception may be NULL.
            modelBuilder.Entity("DorraFen.Core.Entities.SystemLog", b =>
                {
                    b.Property<string>("Exception")
                        .HasColumnType("text");

                    // Level is stored as a plain integer. Any mapping from a log level type to
                    // this number happens in code outside the database, which applies no range
                    // check.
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

            // Named map points with double precision coordinates. Each can optionally point at a
            // Typedmarkerlookup row and is removed when that lookup row is deleted.
            modelBuilder.Entity("DorraFen.Core.Entities.Typedmarker", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    // Always-identity key: explicit ids are refused on insert unless the statement
                    // overrides the system value.
                    NpgsqlPropertyBuilderExtensions.UseIdentityAlwaysColumn(b.Property<int>("Id"));

                    b.Property<string>("Description")
                        .HasMaxLength(500)
                        .HasColumnType("character varying(500)")
                        .HasColumnName("description");

                    // Emergencypoint, Ifavorite, Isequence, Suggestedpoint and waypoint are
                    // nullable integers with no constraints, so NULL and 0 are both possible
                    // stored states.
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

                    // Optional foreign key to Typedmarkerlookup. NULL leaves the marker without a
                    // type, and the index on this column is declared just below.
                    b.Property<int?>("Typedmarkerlookupid")
                        .HasColumnType("integer")
                        .HasColumnName("typedmarkerlookupid");

                    b.Property<int?>("waypoint")
                        .HasColumnType("integer")
                        .HasColumnName("waypoint");

                    b.HasKey("Id");

                    b.HasIndex("Typedmarkerlookupid");

                    b.ToTable("typedmarker", (string)null);
                });

            // Principal for Typedmarker, with a required name of up to 500 characters and an
            // always-identity key.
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

            // Telemetry rows for an unmanned aircraft type. UASTypeId is a required foreign key to
            // UASType, so each row must name one of the types in that table, such as the seeded
            // ids 1 to 3.
            modelBuilder.Entity("DorraFen.Core.Entities.UASData", b =>
                {
                    b.Property<int>("UASDataId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    // By-default identity: UASDataId is assigned by the database when omitted.
                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("UASDataId"));

                    b.Property<double?>("AirSpeedInd")
                        .HasColumnType("double precision");

                    b.Property<double?>("AirSpeedTrue")
                        .HasColumnType("double precision");

                    b.Property<double?>("AirTemp")
                        .HasColumnType("double precision");

                    // Altitude, Heading, Latitude and Longitude are non-nullable doubles, while
                    // most other sensor values are nullable. An unset heading or position is
                    // stored as 0, not as NULL.
                    b.Property<double>("Altitude")
                        .HasColumnType("double precision");

                    b.Property<double?>("BatteryRemaining")
                        .HasColumnType("double precision");

                    b.Property<int>("FlightTimeMinutesRemaining")
                        .HasColumnType("integer");

                    // FlightTimeMs is a 32-bit integer, so its largest value, 2,147,483,647 ms, is
                    // about 24.8 days. A millisecond count beyond that cannot be stored in this
                    // column.
                    b.Property<int>("FlightTimeMs")
                        .HasColumnType("integer");

                    b.Property<double?>("GroundSpeed")
                        .HasColumnType("double precision");

                    b.Property<double>("Heading")
                        .HasColumnType("double precision");

                    b.Property<double?>("Humidity")
                        .HasColumnType("double precision");

                    b.Property<double?>("LaserAlt")
                        .HasColumnType("double precision");

                    b.Property<int?>("LastComms")
                        .HasColumnType("integer");

                    b.Property<double>("Latitude")
                        .HasColumnType("double precision");

                    b.Property<double>("Longitude")
                        .HasColumnType("double precision");

                    b.Property<double?>("Pressure")
                        .HasColumnType("double precision");

                    b.Property<int?>("RadioSignal")
                        .HasColumnType("integer");

                    b.Property<double?>("SeaSurfaceTemp")
                        .HasColumnType("double precision");

                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("timestamp with time zone");

                    b.Property<double?>("Track")
                        .HasColumnType("double precision");

                    b.Property<int>("UASTypeId")
                        .HasColumnType("integer");

                    // The property UasRaw is mapped to the column UAS_RAW. Since the name is upper
                    // case and EF Core quotes it, hand-written SQL must write "UAS_RAW" with
                    // double quotes, or PostgreSQL looks for uas_raw.
                    b.Property<string>("UasRaw")
                        .HasColumnType("text")
                        .HasColumnName("UAS_RAW");

                    b.Property<double?>("WindDirection")
                        .HasColumnType("double precision");

                    b.Property<double?>("WindSpeed")
                        .HasColumnType("double precision");

                    // flightid is nullable here, unlike the required flightid in AircraftData.
                    b.Property<string>("flightid")
                        .HasColumnType("text");

                    b.HasKey("UASDataId");

                    // Indexes the type foreign key for joins from UASType and for the cascade
                    // delete that removes a type's rows.
                    b.HasIndex("UASTypeId");

                    b.ToTable("UASData", (string)null);
                });

            // Manufacturer reference data with a caller-supplied key. Rows are seeded so that the
            // UASType seed rows below have principals to reference.
            modelBuilder.Entity("DorraFen.Core.Entities.UASManufacturer", b =>
                {
                    // No ValueGeneratedOnAdd, so the ids are fixed values taken from the seed
                    // rows. Rows added later must choose an id not already used.
                    b.Property<int>("UASManufacturerId")
                        .HasColumnType("integer");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("text");

                    b.HasKey("UASManufacturerId");

                    b.ToTable("UASManufacturer", (string)null);

                    // Three seed rows with ids 1, 2 and 3. Changing a name here produces an update
                    // in the next migration, and removing a row produces a delete, which cascades
                    // to types referencing it.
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

            // Type reference data linking each UAS type to its manufacturer through a required
            // foreign key, seeded with explicit ids.
            modelBuilder.Entity("DorraFen.Core.Entities.UASType", b =>
                {
                    b.Property<int>("UASTypeId")
                        .HasColumnType("integer");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("text");

                    // Required foreign key to UASManufacturer. A type cannot exist without its
                    // manufacturer, and it is deleted along with it.
                    b.Property<int>("UASManufacturerId")
                        .HasColumnType("integer");

                    b.HasKey("UASTypeId");

                    b.HasIndex("UASManufacturerId");

                    b.ToTable("UASType", (string)null);

                    // Each seed type references a seeded manufacturer id: type 1 to manufacturer
                    // 1, type 2 to 2 and type 3 to 3. A seed UASManufacturerId with no matching
                    // manufacturer seed would make the migration's insert fail the foreign key.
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

            // Log entries with an always-identity key, a required timestamp and optional text
            // fields for flight, data and comments.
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

                    // Logtypelookupid is a nullable integer with no relationship declared in this
                    // model, so the database does not validate it.
                    b.Property<int?>("Logtypelookupid")
                        .HasColumnType("integer")
                        .HasColumnName("logtypelookupid");

                    b.HasKey("Id");

                    b.ToTable("fdlog", (string)null);
                });

            // A wide status table made of nullable integer columns plus a timestamp, flight id and
            // error text. No indexes or foreign keys are declared on it.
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

                    // Dtimestamp is the only required column besides the always-identity id, so a
                    // row can be saved with every status column NULL.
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

                    // irc1 to irc8 are eight separate nullable integer columns rather than a child
                    // table. Adding a ninth would need a new column and a migration.
                    b.Property<int?>("irc1")
                        .HasColumnType("integer")
                        .HasColumnName("irc1");

                    b.Property<int?>("irc2")
                        .HasColumnType("integer")
                        .HasColumnName("irc2");

                    b.Property<int?>("irc3")
                        .HasColumnType("integer")
                        .HasColumnName("irc3");

                    b.Property<int?>("irc4")
                        .HasColumnType("integer")
                        .HasColumnName("irc4");

                    b.Property<int?>("irc5")
                        .HasColumnType("integer")
                        .HasColumnName("irc5");

                    b.Property<int?>("irc6")
                        .HasColumnType("integer")
                        .HasColumnName("irc6");

                    b.Property<int?>("irc7")
                        .HasColumnType("integer")
                        .HasColumnName("irc7");

                    b.Property<int?>("irc8")
                        .HasColumnType("integer")
                        .HasColumnName("irc8");

                    b.Property<int?>("ircerrorstoground")
                        .HasColumnType("integer")
                        .HasColumnName("ircerrorstoground");

                    b.Property<int?>("ircerrorstonws")
                        .HasColumnType("integer")
                        .HasColumnName("ircerrorstonws");

                    b.Property<int?>("irctdralert")
                        .HasColumnType("integer")
                        .HasColumnName("irctdralert");

                    b.HasKey("Id");

                    b.ToTable("ssadashboard", (string)null);
                });

            // Help text rows keyed by an always-identity id. Dbid is nullable and has no foreign
            // key declared.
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

            // The same shape as fdlog without the Logtypelookupid column.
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

            // The relationship pass reopens entities already declared above. It must come after
            // them because each foreign key refers to properties and keys that have to exist in
            // the model first.
            modelBuilder.Entity("DorraFen.Core.Entities.AircraftData", b =>
                {
                    // A required relationship whose database constraint is ON DELETE CASCADE.
                    // Deleting an Aircraft row removes every AircraftData row with its TailNumber,
                    // and EF Core also deletes tracked dependents when the principal is removed in
                    // code.
                    b.HasOne("DorraFen.Core.Entities.Aircraft", "Aircraft")
                        .WithMany("AircraftDatas")
                        .HasForeignKey("TailNumber")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Records the navigation property name on AircraftData. It must match a
                    // property on the entity class, or the next migration or model build reports a
                    // mismatch.
                    b.Navigation("Aircraft");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.HighDensityObservation", b =>
                {
                    // Required and cascading: deleting an HDOBMessage removes all its
                    // HighDensityObservation rows in the same statement at the database level.
                    b.HasOne("DorraFen.Core.Entities.HDOBMessage", "HDOBMessage")
                        .WithMany("HighDensityObservations")
                        .HasForeignKey("HDOBMessageId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("HDOBMessage");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Iwgconfig", b =>
                {
                    // An optional relationship, since no IsRequired appears and the key is
                    // nullable, but still with cascade delete. Removing a conversion lookup row
                    // deletes the iwgconfig rows that reference it, while rows with a NULL key are
                    // unaffected.
                    b.HasOne("DorraFen.Core.Entities.Iwgconversionlookup", "Iwgconversionlookup")
                        .WithMany("Iwgconfigs")
                        .HasForeignKey("Iwgconversionlookupid")
                        .OnDelete(DeleteBehavior.Cascade)
                        .HasConstraintName("fk_iwgconfig_iwgconversionlookup_id");

                    b.Navigation("Iwgconversionlookup");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Typedmarker", b =>
                {
                    // Optional, cascading relationship: markers pointing at a deleted lookup row
                    // are deleted with it, and markers with a NULL lookup id stay.
                    b.HasOne("DorraFen.Core.Entities.Typedmarkerlookup", "Typedmarkerlookup")
                        .WithMany("Typedmarkers")
                        .HasForeignKey("Typedmarkerlookupid")
                        .OnDelete(DeleteBehavior.Cascade)
                        .HasConstraintName("fk_typedmarker_typedmarkerlookup_id");

                    b.Navigation("Typedmarkerlookup");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.UASData", b =>
                {
                    // Required and cascading from UASType to UASData. Together with the
                    // manufacturer relationship below, this forms a two-level chain: deleting
                    // manufacturer 2 removes type 2 and then every UASData row with UASTypeId 2.
                    b.HasOne("DorraFen.Core.Entities.UASType", "Type")
                        .WithMany("Data")
                        .HasForeignKey("UASTypeId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Type");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.UASType", b =>
                {
                    // Required and cascading from UASManufacturer to UASType, the upper link of
                    // that chain. Deleting a seed row in a later migration therefore also removes
                    // types and telemetry under it.
                    b.HasOne("DorraFen.Core.Entities.UASManufacturer", "Manufacturer")
                        .WithMany("UASTypes")
                        .HasForeignKey("UASManufacturerId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Manufacturer");
                });

            // The final pass records the collection navigations on the principal side, pairing
            // each with the reference navigation declared above, for example
            // Aircraft.AircraftDatas with AircraftData.Aircraft.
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

            // UASTypes on UASManufacturer pairs with UASType.Manufacturer, and Data on UASType
            // pairs with UASData.Type. Renaming either side in code without updating the model
            // changes the next migration.
            modelBuilder.Entity("DorraFen.Core.Entities.UASManufacturer", b =>
                {
                    b.Navigation("UASTypes");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.UASType", b =>
                {
                    b.Navigation("Data");
                });
        }
    }
}
