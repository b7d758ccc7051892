/*
 * Schema migration that renames two ssalog columns, adds nullable columns to ssadashboard and
 * UASData, and creates four ssadashboard tables with identity keys. Down undoes Up exactly, step
 * by step in reverse order: it drops the new tables, then the new columns, then restores the old
 * column names. Every added column is nullable, so existing rows simply get NULL and no default
 * values are needed. None of the four new tables has a foreign key, so they can be created and
 * dropped in any order.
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
    /// Brings ssalog, ssadashboard and UASData in line with their entities and creates the
    /// dashboard group, address list, status and detail tables.
    /// </summary>
    [DbContext(typeof(AOContext))]
    [Migration("20250501000000_AlignSSAAndUASWithModel")]
    public class AlignSSAAndUASWithModel : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Renaming keeps the existing ssalog data under the new names, where dropping and
            // adding columns would lose it.
            migrationBuilder.RenameColumn(name: "errordetails", table: "ssalog", newName: "eventcomments");
            migrationBuilder.RenameColumn(name: "field", table: "ssalog", newName: "currentdata");

            // Three nullable integer counters on ssadashboard; rows that already exist read NULL
            // until something writes them.
            migrationBuilder.AddColumn<int>(name: "iwarnings", table: "ssadashboard", type: "integer", nullable: true);
            migrationBuilder.AddColumn<int>(name: "ircerrorstoground", table: "ssadashboard", type: "integer", nullable: true);
            migrationBuilder.AddColumn<int>(name: "ircerrorstonws", table: "ssadashboard", type: "integer", nullable: true);

            // UASData keeps mixed-case names such as LaserAlt, which raw SQL must double-quote for
            // PostgreSQL, while flightid is lowercase like the AircraftData column of the same
            // name.
            migrationBuilder.AddColumn<string>(name: "flightid", table: "UASData", type: "text", nullable: true);
            migrationBuilder.AddColumn<double>(name: "LaserAlt", table: "UASData", type: "double precision", nullable: true);
            migrationBuilder.AddColumn<int>(name: "RadioSignal", table: "UASData", type: "integer", nullable: true);
            migrationBuilder.AddColumn<int>(name: "LastComms", table: "UASData", type: "integer", nullable: true);

            // These tables use identity by default, unlike the identity always keys of the
            // InitialCreate lookup tables, so an insert may supply its own id and the database
            // numbers the rest.
            migrationBuilder.CreateTable(
                name: "ssadashboardgroup",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    groupname = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_ssadashboardgroup", x => x.id));

            // Program's ping job reads the rows whose isenabled is 1 and passes each ipaddr to
            // PingTimeAverage, so any other value, NULL included, leaves an address out.
            migrationBuilder.CreateTable(
                name: "ssadashboardiplist",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    ipname = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false),
                    ipaddr = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false),
                    isenabled = table.Column<int>(type: "integer", nullable: true)
                },
                constraints: table => table.PrimaryKey("PK_ssadashboardiplist", x => x.id));

            // dbgroup and dbsort are plain integers with no foreign key to ssadashboardgroup, so
            // the database doesn't check that a group id exists.
            migrationBuilder.CreateTable(
                name: "ssadashboardstatus",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    dbname = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false),
                    dbgroup = table.Column<int>(type: "integer", nullable: true),
                    dbsort = table.Column<int>(type: "integer", nullable: true),
                    isenabled = table.Column<int>(type: "integer", nullable: true),
                    iswarning = table.Column<int>(type: "integer", nullable: true)
                },
                constraints: table => table.PrimaryKey("PK_ssadashboardstatus", x => x.id));

            // Only dtimestamp is required here; dbid has no foreign key to ssadashboardstatus, so
            // a details row can name a status id that doesn't exist.
            migrationBuilder.CreateTable(
                name: "ssadashboarddetails",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    dbid = table.Column<int>(type: "integer", nullable: true),
                    dtimestamp = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    istatus = table.Column<int>(type: "integer", nullable: true),
                    errordetails = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table => table.PrimaryKey("PK_ssadashboarddetails", x => x.id));
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the tables and columns discards every row and value written to them since
            // Up ran.
            migrationBuilder.DropTable(name: "ssadashboarddetails");
            migrationBuilder.DropTable(name: "ssadashboardstatus");
            migrationBuilder.DropTable(name: "ssadashboardiplist");
            migrationBuilder.DropTable(name: "ssadashboardgroup");
            migrationBuilder.DropColumn(name: "LastComms", table: "UASData");
            migrationBuilder.DropColumn(name: "RadioSignal", table: "UASData");
            migrationBuilder.DropColumn(name: "LaserAlt", table: "UASData");
            migrationBuilder.DropColumn(name: "flightid", table: "UASData");
            migrationBuilder.DropColumn(name: "ircerrorstonws", table: "ssadashboard");
            migrationBuilder.DropColumn(name: "ircerrorstoground", table: "ssadashboard");
            migrationBuilder.DropColumn(name: "iwarnings", table: "ssadashboard");
            // The renames come last and in the opposite order from Up, so field and errordetails
            // come back holding their data.
            migrationBuilder.RenameColumn(name: "currentdata", table: "ssalog", newName: "field");
            migrationBuilder.RenameColumn(name: "eventcomments", table: "ssalog", newName: "errordetails");
        }
    }
}
