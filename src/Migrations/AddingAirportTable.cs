/*
 * Defines an Entity Framework Core migration for the AOContext model that adds an Airport table.
 * Up creates the table with ten columns, and Down drops it again.
 */
using DorraFen.Core.Data;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace DorraFen.Core.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AOContext))]
    [Migration("20221115120000_AddingAirportTable")]
    public partial class AddingAirportTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Column types are given as database type names such as character varying and double
            // precision. Each maxLength must match its varchar length. AirportId has no
            // value-generation annotation, so it is created as a plain integer. IATA may be null,
            // but ICAO is required.
            migrationBuilder.CreateTable(
                name: "Airport",
                columns: table => new
                {
                    AirportId = table.Column<int>(type: "integer", nullable: false),
                    Name = table.Column<string>(type: "character varying(500)", maxLength: 500, nullable: false),
                    City = table.Column<string>(type: "character varying(500)", maxLength: 500, nullable: false),
                    CountryName = table.Column<string>(type: "character varying(500)", maxLength: 500, nullable: false),
                    IATA = table.Column<string>(type: "character varying(10)", maxLength: 10, nullable: true),
                    ICAO = table.Column<string>(type: "character varying(10)", maxLength: 10, nullable: false),
                    TimeZoneOffset = table.Column<double>(type: "double precision", nullable: true),
                    Altitude = table.Column<int>(type: "integer", nullable: false),
                    Latitude = table.Column<double>(type: "double precision", nullable: false),
                    Longitude = table.Column<double>(type: "double precision", nullable: false)
                },
                constraints: table =>
                {
                    // The key covers AirportId only. No index or unique constraint is placed on
                    // IATA or ICAO, so duplicate codes are allowed.
                    table.PrimaryKey("PK_Airport", x => x.AirportId);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // This removes the whole table along with every stored row, which fully undoes Up.
            migrationBuilder.DropTable(
                name: "Airport");
        }
    }
}
