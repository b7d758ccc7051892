/*
 * Adds nine nullable integer columns, irc1 through irc8 and irctdralert, to the PostgreSQL table
 * ssadashboard, and removes them again on rollback. EF Core runs Up when the database is migrated
 * forward past this migration and Down when it is reverted below it. The identifier in the
 * Migration attribute fixes this migration's place in that order and is the key EF Core records in
 * its migrations history table. BuildTargetModel describes the whole AOContext model as it stands
 * after Up, with every table, key, index, relationship and seed row. It only builds metadata and
 * issues no SQL of its own.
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
    [Migration("20250411154259_Screen800FDLog")]
    public class Screen800FDLog : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each added column is nullable and has no default, so existing rows get NULL and
            // PostgreSQL can add the column without rewriting the table. Code reading these values
            // must handle null, which matches the int? properties declared for ssadashboard in
            // BuildTargetModel.
            migrationBuilder.AddColumn<int>(
                name: "irc1",
                table: "ssadashboard",
                type: "integer",
                nullable: true);

            // Each AddColumn becomes its own ALTER TABLE statement. EF Core runs a migration's
            // commands in a transaction by default, and PostgreSQL allows DDL inside transactions,
            // so a failure partway through normally leaves none of the nine columns behind.
            migrationBuilder.AddColumn<int>(
                name: "irc2",
                table: "ssadashboard",
                type: "integer",
                nullable: true);

            // These column names must match the HasColumnName values in the ssadashboard block of
            // BuildTargetModel exactly. If they differ, the snapshot and the real table disagree,
            // and the next generated migration will try to reconcile them.
            migrationBuilder.AddColumn<int>(
                name: "irc3",
                table: "ssadashboard",
                type: "integer",
                nullable: true);

            // The type string integer is PostgreSQL's 32-bit integer. It holds exactly the range
            // of the C# int used by the model, from -2,147,483,648 to 2,147,483,647.
            migrationBuilder.AddColumn<int>(
                name: "irc4",
                table: "ssadashboard",
                type: "integer",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "irc5",
                table: "ssadashboard",
                type: "integer",
                nullable: true);

            // Adding a column that already exists fails with a PostgreSQL duplicate-column error,
            // so Up cannot succeed twice against the same table. The migrations history table is
            // what normally keeps it from running again.
            migrationBuilder.AddColumn<int>(
                name: "irc6",
                table: "ssadashboard",
                type: "integer",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "irc7",
                table: "ssadashboard",
                type: "integer",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "irc8",
                table: "ssadashboard",
                type: "integer",
                nullable: true);

            // irctdralert follows the same nullable-integer pattern as irc1 to irc8. It is the
            // last of the nine columns Up adds and the last one Down removes.
            migrationBuilder.AddColumn<int>(
                name: "irctdralert",
                table: "ssadashboard",
                type: "integer",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down reverses Up by dropping the same nine columns, and any values stored in them
            // are lost. Reverting and then reapplying leaves NULL in every row for all nine.
            migrationBuilder.DropColumn(
                name: "irc1",
                table: "ssadashboard");

            // The nine columns do not depend on each other, and the target model has no index on
            // them, so the drop order does not matter. It simply mirrors the add order in Up.
            migrationBuilder.DropColumn(
                name: "irc2",
                table: "ssadashboard");

            migrationBuilder.DropColumn(
                name: "irc3",
                table: "ssadashboard");

            migrationBuilder.DropColumn(
                name: "irc4",
                table: "ssadashboard");

            migrationBuilder.DropColumn(
                name: "irc5",
                table: "ssadashboard");

            migrationBuilder.DropColumn(
                name: "irc6",
                table: "ssadashboard");

            migrationBuilder.DropColumn(
                name: "irc7",
                table: "ssadashboard");

            migrationBuilder.DropColumn(
                name: "irc8",
                table: "ssadashboard");

            // If any of these columns has been renamed or removed outside migrations, its
            // DropColumn fails and Down stops there. Under the default migration transaction, the
            // drops that already ran are rolled back with it.
            migrationBuilder.DropColumn(
                name: "irctdralert",
                table: "ssadashboard");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // ProductVersion records the EF Core version that generated this model.
            // MaxIdentifierLength 63 matches PostgreSQL's identifier limit of 63 bytes, so EF Core
            // shortens any generated key, index or constraint name that would be longer.
            modelBuilder
                .HasAnnotation("ProductVersion", "7.0.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // Sets the model-wide default: integer keys generated on add become identity columns
            // created as GENERATED BY DEFAULT, which lets an INSERT supply its own id. Entities
            // that call UseIdentityAlwaysColumn below override this default for their own key.
            NpgsqlModelBuilderExtensions.UseIdentityByDefaultColumns(modelBuilder);

            // Aircraft is keyed by the text TailNumber, so no id is generated. The key comes from
            // the application or from seed data, and AircraftData refers to an aircraft by that
            // same string.
            modelBuilder.Entity("DorraFen.Core.Entities.Aircraft", b =>
                {
                    b.Property<string>("TailNumber")
                        .HasColumnType("text");

                    b.HasKey("TailNumber");

                    // Table names in this model mix PascalCase and lowercase. EF Core quotes every
                    // identifier, but PostgreSQL folds unquoted names to lowercase, so PascalCase
                    // tables such as Aircraft must be written in double quotes in raw SQL.
                    b.ToTable("Aircraft");

                    // HasData seed rows are part of the model: migrations insert them, and
                    // changing or removing one here makes the next generated migration update or
                    // delete that row. These three rows are the only Aircraft rows the model
                    // itself provides.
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

            // AircraftData uses an integer key that is generated on add, so callers leave
            // AircraftDataId unset and the database assigns it on insert.
            modelBuilder.Entity("DorraFen.Core.Entities.AircraftData", b =>
                {
                    b.Property<int>("AircraftDataId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    // Sets this key to GENERATED BY DEFAULT explicitly, which is the same as the
                    // model default, so an insert may still pass its own AircraftDataId.
                    // PostgreSQL does not advance the identity sequence for explicit values, so a
                    // later generated id can collide with one that was supplied by hand.
                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("AircraftDataId"));

                    // IWG_RAW, TailNumber and flightid are required text, so they map to NOT NULL
                    // columns and the database rejects a null on save. None of them has a length
                    // limit.
                    b.Property<string>("IWG_RAW")
                        .IsRequired()
                        .HasColumnType("text");

                    // Latitude and Longitude are non-nullable doubles, so a missing position
                    // cannot be stored as NULL. An entity saved without setting them stores 0, the
                    // C# default for double.
                    b.Property<double>("Latitude")
                        .HasColumnType("double precision");

                    b.Property<double>("Longitude")
                        .HasColumnType("double precision");

                    // SOG, gforce, winddirection and windspeed are double? and map to nullable
                    // double precision columns, so an absent reading is stored as NULL rather than
                    // as zero.
                    b.Property<double?>("SOG")
                        .HasColumnType("double precision");

                    b.Property<string>("TailNumber")
                        .IsRequired()
                        .HasColumnType("text");

                    // Timestamp maps to timestamp with time zone, which PostgreSQL stores
                    // internally as an instant in UTC.
                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("timestamp with time zone");

                    b.Property<string>("flightid")
                        .IsRequired()
                        .HasColumnType("text");

                    b.Property<double?>("gforce")
                        .HasColumnType("double precision");

                    b.Property<double?>("winddirection")
                        .HasColumnType("double precision");

                    b.Property<double?>("windspeed")
                        .HasColumnType("double precision");

                    b.HasKey("AircraftDataId");

                    // These are two separate single-column indexes. The TailNumber index also
                    // backs the foreign key to Aircraft, and the Timestamp index supports range
                    // filters on time. Neither acts as a composite index for a query that filters
                    // on both columns together.
                    b.HasIndex("TailNumber");

                    b.HasIndex("Timestamp");

                    b.ToTable("AircraftData");
                });

            // AirportId has no ValueGeneratedOnAdd, so it is not an identity column and every
            // inserted Airport must carry its own id. For example, two new airports both left at
            // the default id 0 break the primary key on the second insert.
            modelBuilder.Entity("DorraFen.Core.Entities.Airport", b =>
                {
                    b.Property<int>("AirportId")
                        .HasColumnType("integer");

                    b.Property<int>("Altitude")
                        .HasColumnType("integer");

                    // City, CountryName and Name are required and limited to 500 characters. With
                    // character varying(500), PostgreSQL rejects a longer value with an error
                    // rather than truncating it.
                    b.Property<string>("City")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("character varying(500)");

                    b.Property<string>("CountryName")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("character varying(500)");

                    // IATA is optional while ICAO is required, and both are capped at 10
                    // characters. An airport can therefore be stored without the first code but
                    // never without the second.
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

                    // TimeZoneOffset is a nullable double, so an unknown offset is stored as NULL
                    // and a fractional value such as 5.5 can be stored without loss.
                    b.Property<double?>("TimeZoneOffset")
                        .HasColumnType("double precision");

                    b.HasKey("AirportId");

                    b.ToTable("Airport");
                });

            // HDOBMessage is the parent of HighDensityObservation. Deleting a message removes its
            // observations through the cascade configured in the relationship section below.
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

            // HighDensityObservation stores every reading as a non-nullable integer, so no reading
            // can be NULL. A value the writer does not have must still be saved as some integer.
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

                    // HDOBMessageId is the required foreign key to HDOBMessage. As a plain int it
                    // defaults to 0, which fails the foreign key check unless a message with id 0
                    // exists.
                    b.Property<int>("HDOBMessageId")
                        .HasColumnType("integer");

                    b.Property<int>("Height")
                        .HasColumnType("integer");

                    // real is a 4-byte floating-point type with about 7 significant digits. A
                    // coordinate such as 25.123456 may read back slightly changed, unlike the
                    // double precision positions used by the other entities in this model.
                    b.Property<float>("Latitude")
                        .HasColumnType("real");

                    b.Property<float>("Longitude")
                        .HasColumnType("real");

                    b.Property<int>("MaxSurfaceWindSpeedSFMR")
                        .HasColumnType("integer");

                    b.Property<int>("MaxWindSpeed")
                        .HasColumnType("integer");

                    // MetQC, PositionQC and the other integer readings have no check constraint,
                    // so the database accepts any int value in them.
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

                    // Indexes the foreign key column. EF Core creates one for each foreign key by
                    // convention, so joins from HDOBMessage and the cascade delete do not scan the
                    // whole table.
                    b.HasIndex("HDOBMessageId");

                    b.ToTable("HighDensityObservation");
                });

            // Iwgconfig maps to the lowercase table iwgconfig, and HasColumnName gives every
            // property a lowercase column name, so raw SQL can use these names without quotes.
            modelBuilder.Entity("DorraFen.Core.Entities.Iwgconfig", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    // GENERATED ALWAYS identity: PostgreSQL rejects an INSERT that supplies id
                    // unless it uses OVERRIDING SYSTEM VALUE. Seeding or copying rows with fixed
                    // ids needs that clause.
                    NpgsqlPropertyBuilderExtensions.UseIdentityAlwaysColumn(b.Property<int>("Id"));

                    // Isvisible and the other int? settings are nullable integers rather than
                    // booleans, so the database accepts NULL or any integer in them.
                    b.Property<int?>("Aampsindex")
                        .HasColumnType("integer")
                        .HasColumnName("aampsindex");

                    // Aampsname, Abbr, Display and Sourceid are required, with caps of 500, 10,
                    // 100 and 10 characters. A value over its cap makes the insert or update fail
                    // in PostgreSQL.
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

                    // Iwgconversionlookupid is the optional foreign key to iwgconversionlookup
                    // configured in the relationship section. A NULL value means no lookup row is
                    // linked.
                    b.Property<int?>("Iwgconversionlookupid")
                        .HasColumnType("integer")
                        .HasColumnName("iwgconversionlookupid");

                    b.Property<int?>("Iwgdecimalplaces")
                        .HasColumnType("integer")
                        .HasColumnName("iwgdecimalplaces");

                    // Unlike Iwgconversionlookupid, this column has no relationship declared in
                    // this model. It is a plain nullable integer with no foreign key constraint
                    // behind it.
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

                    // lastobservedvalue is optional text capped at 100 characters, so a longer
                    // value is rejected by the database.
                    b.Property<string>("lastobservedvalue")
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("lastobservedvalue");

                    // The scrn640 and scrn800 groups carry the same four columns: row, col,
                    // isvisible and label, and scrn800 also has scrn800watch. All of them are
                    // nullable, so either group can be left empty independently of the other.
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

                    // Indexes the foreign key column, so finding configs by conversion lookup and
                    // the cascade delete from iwgconversionlookup both use an index.
                    b.HasIndex("Iwgconversionlookupid");

                    b.ToTable("iwgconfig");
                });

            // Iwgconversionlookup and Iwgunitslookup have the same shape: a by-default identity
            // id, a required name of up to 500 characters, and an unbounded optional description.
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

            // Dbid is a nullable integer with no relationship declared in this model, so no
            // constraint ties it to another table.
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

                    // Dtimestamp is a non-nullable DateTime, so an unset value is stored as
                    // DateTime.MinValue rather than as NULL.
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

            // Groupname is required and at most 100 characters. No unique index is declared, so
            // duplicate group names are accepted.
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

            // Ipaddr and Ipname are required strings capped at 100 characters. No index or
            // uniqueness is declared, so the same Ipaddr value can appear in several rows.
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

            // Ssadashboardirc uses a GENERATED ALWAYS id, as Ssapingserver does.
            // Ssadashboarddetail, Ssadashboardgroup, Ssadashboardiplist and Ssadashboardstatus use
            // by-default identity instead.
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

            // Dbname is the only required column here, and Dbgroup, Dbsort, Isenabled and
            // Iswarning are nullable integers. Sorting by Dbsort must account for NULL rows, which
            // PostgreSQL places last in ascending order. Dbgroup has no relationship to
            // ssadashboardgroup declared in this model.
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

            // Rndtripavg and Goodpings are nullable integer columns, so any fractional average
            // must be rounded or truncated before it is saved.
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

                    // Here Ipaddr and Ipname are unbounded, optional text, unlike the required
                    // 100-character columns of the same names in ssadashboardiplist. Copying
                    // values from this table into that one can fail its length limit or its NOT
                    // NULL rule.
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

            // SystemLog declares no key, so EF Core treats it as keyless. It can be queried, but
            // its rows cannot be inserted, updated or deleted through change tracking and
            // SaveChanges.
            modelBuilder.Entity("DorraFen.Core.Entities.SystemLog", b =>
                {
                    b.Property<string>("Exception")
                        .HasColumnType("text");

                    // Level is a non-nullable integer, and Message and MessageTemplate are
                    // required, so a row with a null message is rejected. Exception is the only
                    // optional column.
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

            // Typedmarker rows reference an optional typedmarkerlookup through
            // Typedmarkerlookupid. Deleting a lookup row cascades to every marker that points to
            // it.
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

                    // Emergencypoint, Ifavorite, Isequence, Suggestedpoint and waypoint are
                    // nullable integers rather than booleans or enums, so the database accepts any
                    // integer or NULL in them.
                    b.Property<int?>("Emergencypoint")
                        .HasColumnType("integer")
                        .HasColumnName("emergencypoint");

                    b.Property<int?>("Ifavorite")
                        .HasColumnType("integer")
                        .HasColumnName("ifavorite");

                    b.Property<int?>("Isequence")
                        .HasColumnType("integer")
                        .HasColumnName("isequence");

                    // Latitude and Longitude are non-nullable doubles, so a marker row cannot
                    // store NULL coordinates.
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

            // Typedmarkerlookup is the parent table for Typedmarker. Its name is required and
            // limited to 500 characters, with no uniqueness declared.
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

            // Each UASData row must point to an existing UASType through the required UASTypeId.
            // Seed data supplies types 1, 2 and 3.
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

                    // Altitude, Heading, Latitude, Longitude, FlightTimeMs and
                    // FlightTimeMinutesRemaining are non-nullable. Only the nullable readings can
                    // record a missing value as NULL; the others store 0 when left unset.
                    b.Property<double>("Altitude")
                        .HasColumnType("double precision");

                    b.Property<double?>("BatteryRemaining")
                        .HasColumnType("double precision");

                    b.Property<int>("FlightTimeMinutesRemaining")
                        .HasColumnType("integer");

                    // FlightTimeMs is a 32-bit integer column, so the largest value it can hold is
                    // 2,147,483,647.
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

                    // HasColumnName maps the UasRaw property to the column UAS_RAW. LINQ queries
                    // use UasRaw, while raw SQL must use the quoted upper-case name "UAS_RAW".
                    b.Property<string>("UasRaw")
                        .HasColumnType("text")
                        .HasColumnName("UAS_RAW");

                    b.Property<double?>("WindDirection")
                        .HasColumnType("double precision");

                    b.Property<double?>("WindSpeed")
                        .HasColumnType("double precision");

                    b.HasKey("UASDataId");

                    // Indexes the required foreign key to UASType. EF Core creates this index by
                    // convention for joins and for the cascade when a UASType is deleted.
                    b.HasIndex("UASTypeId");

                    b.ToTable("UASData");
                });

            // UASManufacturerId has no ValueGeneratedOnAdd, so ids are assigned explicitly. The
            // three seed rows take 1 to 3, and a manufacturer inserted by the application must use
            // an id that is not already taken.
            modelBuilder.Entity("DorraFen.Core.Entities.UASManufacturer", b =>
                {
                    b.Property<int>("UASManufacturerId")
                        .HasColumnType("integer");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("text");

                    b.HasKey("UASManufacturerId");

                    b.ToTable("UASManufacturer");

                    // Seed rows are matched by key when the next migration is generated. Editing a
                    // Name here produces an UPDATE for that id, while changing an id produces a
                    // delete of the old row plus an insert of the new one.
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

            // UASType is keyed by an explicitly assigned UASTypeId and points to its manufacturer
            // through the required UASManufacturerId.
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

                    // Each seeded type names a seeded manufacturer: type 1 to manufacturer 1, type
                    // 2 to 2 and type 3 to 3, so the foreign key holds. EF Core orders the seed
                    // inserts so that manufacturers are written before the types that refer to
                    // them.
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

            // fdlog and ssalog share four data columns: Currentdata, Dtimestamp, Eventcomments and
            // Flightid. fdlog also has Logtypelookupid, a nullable integer with no relationship
            // declared in this model.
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

            // ssadashboard is the table Up changes. This block shows its shape after Up, with irc1
            // to irc8 and irctdralert present alongside the other status columns.
            modelBuilder.Entity("DorraFen.Core.Entities.ssadashboard", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityAlwaysColumn(b.Property<int>("Id"));

                    // Apart from the key, Dtimestamp and the two text columns, every column is a
                    // nullable integer, so a row can be saved with any subset of the status values
                    // left unset.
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

                    // These nine properties are the columns Up adds. Their nullable int type
                    // matches nullable: true in AddColumn; if the two differed, the next generated
                    // migration would contain an AlterColumn for them.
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

                    // ircerrorstoground and ircerrorstonws are not touched by Up or Down, so
                    // reverting this migration leaves them in place.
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

                    b.ToTable("ssadashboard");
                });

            // ssahelp links help text to a Dbid through a plain nullable integer. No relationship
            // to a dashboard table is declared, and nothing prevents several rows from sharing one
            // Dbid.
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

            // ssalog has the same columns as fdlog except Logtypelookupid, and it also uses a
            // GENERATED ALWAYS id.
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

            // Relationships are declared in a second pass, after every entity has been defined,
            // because each one refers to other types by name. Calling Entity again with the same
            // name adds to that entity's existing configuration rather than creating a new entity.
            modelBuilder.Entity("DorraFen.Core.Entities.AircraftData", b =>
                {
                    // This is a required relationship with cascade delete. Removing an Aircraft
                    // row deletes all of its AircraftData rows in the database, and an
                    // AircraftData row cannot be saved without a matching TailNumber.
                    b.HasOne("DorraFen.Core.Entities.Aircraft", "Aircraft")
                        .WithMany("AircraftDatas")
                        .HasForeignKey("TailNumber")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Registers Aircraft as the reference navigation on AircraftData. The matching
                    // AircraftDatas collection on Aircraft is registered in the group of
                    // Navigation blocks at the end of this model.
                    b.Navigation("Aircraft");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.HighDensityObservation", b =>
                {
                    // Deleting an HDOBMessage cascades to every HighDensityObservation that
                    // carries its HDOBMessageId. The relationship is required, so an observation
                    // cannot be saved without a parent message.
                    b.HasOne("DorraFen.Core.Entities.HDOBMessage", "HDOBMessage")
                        .WithMany("HighDensityObservations")
                        .HasForeignKey("HDOBMessageId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("HDOBMessage");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Iwgconfig", b =>
                {
                    // With no IsRequired, this relationship is optional and Iwgconversionlookupid
                    // may be NULL. OnDelete is still Cascade, so deleting a conversion lookup
                    // deletes every iwgconfig row that references it rather than setting the
                    // column to NULL. HasConstraintName fixes the foreign key name in the database
                    // instead of using the name EF Core would derive.
                    b.HasOne("DorraFen.Core.Entities.Iwgconversionlookup", "Iwgconversionlookup")
                        .WithMany("Iwgconfigs")
                        .HasForeignKey("Iwgconversionlookupid")
                        .OnDelete(DeleteBehavior.Cascade)
                        .HasConstraintName("fk_iwgconfig_iwgconversionlookup_id");

                    b.Navigation("Iwgconversionlookup");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.Typedmarker", b =>
                {
                    // This follows the iwgconfig pattern: an optional, explicitly named foreign
                    // key with cascade delete. Removing a typedmarkerlookup row removes its
                    // markers, and markers whose Typedmarkerlookupid is NULL are unaffected.
                    b.HasOne("DorraFen.Core.Entities.Typedmarkerlookup", "Typedmarkerlookup")
                        .WithMany("Typedmarkers")
                        .HasForeignKey("Typedmarkerlookupid")
                        .OnDelete(DeleteBehavior.Cascade)
                        .HasConstraintName("fk_typedmarker_typedmarkerlookup_id");

                    b.Navigation("Typedmarkerlookup");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.UASData", b =>
                {
                    // The navigation on UASData is named Type and the inverse collection on
                    // UASType is named Data, so code must use these names rather than the entity
                    // names.
                    b.HasOne("DorraFen.Core.Entities.UASType", "Type")
                        .WithMany("Data")
                        .HasForeignKey("UASTypeId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Type");
                });

            modelBuilder.Entity("DorraFen.Core.Entities.UASType", b =>
                {
                    // Together with the UASData relationship, this forms a cascade chain. For
                    // example, deleting manufacturer 1 deletes type 1, and that in turn deletes
                    // every UASData row whose UASTypeId is 1.
                    b.HasOne("DorraFen.Core.Entities.UASManufacturer", "Manufacturer")
                        .WithMany("UASTypes")
                        .HasForeignKey("UASManufacturerId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Manufacturer");
                });

            // These final blocks register the collection side of each relationship above, so EF
            // Core knows which property on the principal holds its dependents. Each navigation
            // name here must match the corresponding WithMany call.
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
                    // UASType is configured a third time here. Its Data collection is the inverse
                    // of the Type navigation declared on UASData.
                    b.Navigation("Data");
                });
#pragma warning restore 612, 618
        }
    }
}
