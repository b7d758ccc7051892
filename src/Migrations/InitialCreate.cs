/*
 * Creates the base PostgreSQL schema: aircraft positions with IWG_RAW text, HDOB messages and
 * their observations, a system log, UAS manufacturers and types, the IWG header configuration with
 * its conversion lookup, and typed markers with their kinds. Up creates each principal table
 * before any table whose foreign key points at it, and seeds lookup rows with raw SQL once their
 * tables exist; Down drops the same ten tables in exactly the reverse order. All four foreign keys
 * cascade on delete, so removing a parent row removes its children. Mixed-case names stay as
 * written, which PostgreSQL keeps only for quoted identifiers.
 */
using System;
using DorraFen.Core.Data;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace DorraFen.Core.Migrations
{
    /// <summary>
    /// The tables the later migrations build on, in the form they had before those migrations
    /// changed them, with the lookup rows the program needs.
    /// </summary>
    [DbContext(typeof(AOContext))]
    [Migration("20220501000000_InitialCreate")]
    public class InitialCreate : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Every AircraftData column except flightid is NOT NULL, so a row needs a tail number,
            // time, position and IWG_RAW text; Program drops IWG lines whose parsed TailNumber is
            // null before they reach the store.
            migrationBuilder.CreateTable(
                name: "AircraftData",
                columns: table => new
                {
                    AircraftDataId = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    TailNumber = table.Column<string>(type: "text", nullable: false),
                    flightid = table.Column<string>(type: "text", nullable: true),
                    Timestamp = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    Latitude = table.Column<double>(type: "double precision", nullable: false),
                    Longitude = table.Column<double>(type: "double precision", nullable: false),
                    IWG_RAW = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    // AircraftDataId is identity by default: the database numbers rows itself, yet
                    // an insert may still supply an explicit id.
                    table.PrimaryKey("PK_AircraftData", x => x.AircraftDataId);
                });

            // Timestamp gets its own index, so filtering or deleting rows by a time range can use
            // the index instead of scanning the whole table.
            migrationBuilder.CreateIndex(
                name: "IX_AircraftData_Timestamp",
                table: "AircraftData",
                column: "Timestamp");

            // HDOBMessage is the parent of HighDensityObservation; each message carries its time,
            // a required MissionId and an ObservationNumber.
            migrationBuilder.CreateTable(
                name: "HDOBMessage",
                columns: table => new
                {
                    HDOBMessageId = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Timestamp = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    MissionId = table.Column<string>(type: "text", nullable: false),
                    ObservationNumber = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_HDOBMessage", x => x.HDOBMessageId);
                });

            // Observation positions are real (single precision, about seven significant digits),
            // unlike the double precision positions of AircraftData and typedmarker: near latitude
            // 25 neighbouring float values are about 0.000002 apart, so 25.123456 and 25.123457
            // may read back alike. All measurement columns are NOT NULL integers, so a missing
            // reading has to be written as some integer.
            migrationBuilder.CreateTable(
                name: "HighDensityObservation",
                columns: table => new
                {
                    HighDensityObservationId = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    HDOBMessageId = table.Column<int>(type: "integer", nullable: false),
                    Timestamp = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    Latitude = table.Column<float>(type: "real", nullable: false),
                    Longitude = table.Column<float>(type: "real", nullable: false),
                    AirPressure = table.Column<int>(type: "integer", nullable: false),
                    Height = table.Column<int>(type: "integer", nullable: false),
                    SurfacePressure = table.Column<int>(type: "integer", nullable: false),
                    AirTemperature = table.Column<int>(type: "integer", nullable: false),
                    DewPointTemperature = table.Column<int>(type: "integer", nullable: false),
                    WindSpeed = table.Column<int>(type: "integer", nullable: false),
                    WindDirection = table.Column<int>(type: "integer", nullable: false),
                    MaxWindSpeed = table.Column<int>(type: "integer", nullable: false),
                    MaxSurfaceWindSpeedSFMR = table.Column<int>(type: "integer", nullable: false),
                    RainRateSFMR = table.Column<int>(type: "integer", nullable: false),
                    PositionQC = table.Column<int>(type: "integer", nullable: false),
                    MetQC = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_HighDensityObservation", x => x.HighDensityObservationId);
                    // Deleting an HDOBMessage row deletes its observations with it, so a message
                    // and its observations are always removed together.
                    table.ForeignKey(
                        name: "FK_HighDensityObservation_HDOBMessage_HDOBMessageId",
                        column: x => x.HDOBMessageId,
                        principalTable: "HDOBMessage",
                        principalColumn: "HDOBMessageId",
                        onDelete: ReferentialAction.Cascade);
                });

            // PostgreSQL doesn't index foreign key columns by itself; this index lets loading a
            // message's observations and the cascading delete find child rows quickly.
            migrationBuilder.CreateIndex(
                name: "IX_HighDensityObservation_HDOBMessageId",
                table: "HighDensityObservation",
                column: "HDOBMessageId");

            // SystemLog is created with no primary key, so identical rows may coexist and no
            // single row can be updated or deleted by key; its columns hold a log event's message,
            // template, integer level, time and optional exception text.
            migrationBuilder.CreateTable(
                name: "SystemLog",
                columns: table => new
                {
                    Message = table.Column<string>(type: "text", nullable: false),
                    MessageTemplate = table.Column<string>(type: "text", nullable: false),
                    Level = table.Column<int>(type: "integer", nullable: false),
                    Timestamp = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    Exception = table.Column<string>(type: "text", nullable: true)
                });

            // UASManufacturer and UASType ids carry no identity annotation, so the database
            // generates none and every insert, the seed rows included, must supply the id.
            migrationBuilder.CreateTable(
                name: "UASManufacturer",
                columns: table => new
                {
                    UASManufacturerId = table.Column<int>(type: "integer", nullable: false),
                    Name = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UASManufacturer", x => x.UASManufacturerId);
                });

            migrationBuilder.CreateTable(
                name: "UASType",
                columns: table => new
                {
                    UASTypeId = table.Column<int>(type: "integer", nullable: false),
                    Name = table.Column<string>(type: "text", nullable: false),
                    UASManufacturerId = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UASType", x => x.UASTypeId);
                    // Deleting a manufacturer cascades to every UASType that references it.
                    table.ForeignKey(
                        name: "FK_UASType_UASManufacturer_UASManufacturerId",
                        column: x => x.UASManufacturerId,
                        principalTable: "UASManufacturer",
                        principalColumn: "UASManufacturerId",
                        onDelete: ReferentialAction.Cascade);
                });

            // Indexes the foreign key column for joins and cascading deletes.
            migrationBuilder.CreateIndex(
                name: "IX_UASType_UASManufacturerId",
                table: "UASType",
                column: "UASManufacturerId");

            // Manufacturers go in before types because each type's UASManufacturerId must already
            // exist for the foreign key to accept it. Type ids 1, 2 and 3 pair Altius with Area I,
            // S0 with Black Swift and Wingsonde with Barron Associates, the same ids as the AreaI,
            // BlackSwift and Barron members of the UASTypes and UAS enums. Table and column names
            // are double-quoted so PostgreSQL keeps their case.
            migrationBuilder.Sql(@"
                INSERT INTO ""UASManufacturer"" (""UASManufacturerId"", ""Name"") VALUES (1, 'Area I'), (2, 'Black Swift'), (3, 'Barron Associates');
                INSERT INTO ""UASType"" (""UASTypeId"", ""Name"", ""UASManufacturerId"") VALUES (1, 'Altius', 1), (2, 'S0', 2), (3, 'Wingsonde', 3);
            ");

            // The IWG and marker tables use identity always, unlike the tables above: PostgreSQL
            // rejects an insert that supplies id unless it says OVERRIDING SYSTEM VALUE, so the
            // seed inserts below give only names and let the database number the rows.
            migrationBuilder.CreateTable(
                name: "iwgconversionlookup",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityAlwaysColumn),
                    name = table.Column<string>(type: "character varying(500)", maxLength: 500, nullable: false),
                    description = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_iwgconversionlookup", x => x.id);
                });

            // Abbreviations and source ids are filled from whole header names by
            // spmanageiwgheader and BlackSwiftIWGConfig, so they take the name's length.
            migrationBuilder.CreateTable(
                name: "iwgconfig",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityAlwaysColumn),
                    iwgtype = table.Column<int>(type: "integer", nullable: true),
                    iwgrequiredcol = table.Column<int>(type: "integer", nullable: true),
                    aampsname = table.Column<string>(type: "character varying(500)", maxLength: 500, nullable: true),
                    aampsindex = table.Column<int>(type: "integer", nullable: true),
                    display = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                    abbr = table.Column<string>(type: "character varying(500)", maxLength: 500, nullable: true),
                    sourceid = table.Column<string>(type: "character varying(500)", maxLength: 500, nullable: true),
                    isvisible = table.Column<int>(type: "integer", nullable: true),
                    sortorder = table.Column<int>(type: "integer", nullable: true),
                    scrn800isvisible = table.Column<int>(type: "integer", nullable: true),
                    description = table.Column<string>(type: "text", nullable: true),
                    iwgconversionlookupid = table.Column<int>(type: "integer", nullable: true),
                    lastobservedvalue = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_iwgconfig", x => x.id);
                    // iwgconversionlookupid is nullable, so a config row may have no conversion at
                    // all; deleting a conversion row deletes every iwgconfig row filed under it.
                    table.ForeignKey(
                        name: "fk_iwgconfig_iwgconversionlookup_id",
                        column: x => x.iwgconversionlookupid,
                        principalTable: "iwgconversionlookup",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Indexes the conversion foreign key of iwgconfig.
            migrationBuilder.CreateIndex(
                name: "IX_iwgconfig_iwgconversionlookupid",
                table: "iwgconfig",
                column: "iwgconversionlookupid");

            // Marker kinds are required names of up to 500 characters; typedmarker rows point at
            // them.
            migrationBuilder.CreateTable(
                name: "typedmarkerlookup",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityAlwaysColumn),
                    name = table.Column<string>(type: "character varying(500)", maxLength: 500, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_typedmarkerlookup", x => x.id);
                });

            // A marker needs a name and a position in double precision; its kind, ifavorite and
            // isequence are nullable integers, so a marker can exist without a kind.
            migrationBuilder.CreateTable(
                name: "typedmarker",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityAlwaysColumn),
                    name = table.Column<string>(type: "character varying(500)", maxLength: 500, nullable: false),
                    description = table.Column<string>(type: "character varying(500)", maxLength: 500, nullable: true),
                    latitude = table.Column<double>(type: "double precision", nullable: false),
                    longitude = table.Column<double>(type: "double precision", nullable: false),
                    typedmarkerlookupid = table.Column<int>(type: "integer", nullable: true),
                    ifavorite = table.Column<int>(type: "integer", nullable: true),
                    isequence = table.Column<int>(type: "integer", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_typedmarker", x => x.id);
                    // Deleting a marker kind deletes all markers of that kind.
                    table.ForeignKey(
                        name: "fk_typedmarker_typedmarkerlookup_id",
                        column: x => x.typedmarkerlookupid,
                        principalTable: "typedmarkerlookup",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Indexes typedmarkerlookupid for lookups by kind.
            migrationBuilder.CreateIndex(
                name: "IX_typedmarker_typedmarkerlookupid",
                table: "typedmarker",
                column: "typedmarkerlookupid");

            // The identity columns number these rows 1, 2, 3, ...: spmanageiwgheader files new
            // items under conversion 1, and the marker kinds are read by these ids.
            migrationBuilder.Sql(@"
                INSERT INTO public.iwgconversionlookup (name, description) VALUES ('None', 'Value shown as received');
                INSERT INTO public.typedmarkerlookup (name) VALUES ('Drops'), ('Waypoints'), ('Landmarks'), ('Divert Points');
            ");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Children are dropped before their parents: typedmarker before typedmarkerlookup,
            // iwgconfig before iwgconversionlookup, UASType before UASManufacturer and
            // HighDensityObservation before HDOBMessage. PostgreSQL refuses to drop a table that a
            // foreign key still references, so swapping any pair would make Down fail.
            migrationBuilder.DropTable(name: "typedmarker");
            migrationBuilder.DropTable(name: "typedmarkerlookup");
            migrationBuilder.DropTable(name: "iwgconfig");
            migrationBuilder.DropTable(name: "iwgconversionlookup");
            migrationBuilder.DropTable(name: "UASType");
            migrationBuilder.DropTable(name: "UASManufacturer");
            // SystemLog and AircraftData have no foreign keys in either direction, so their place
            // in this order doesn't matter.
            migrationBuilder.DropTable(name: "SystemLog");
            migrationBuilder.DropTable(name: "HighDensityObservation");
            migrationBuilder.DropTable(name: "HDOBMessage");
            migrationBuilder.DropTable(name: "AircraftData");
        }
    }
}
