/*
 * Up adds an Aircraft lookup table keyed by tail number, seeds it, then indexes
 * AircraftData.TailNumber and links it to Aircraft with a foreign key. Down reverses these steps.
 * The order matters because of the foreign key.
 */
using DorraFen.Core.Data;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace DorraFen.Core.Migrations
{
    [DbContext(typeof(AOContext))]
    [Migration("20220512130758_AddingAircraftLookup")]
    public partial class AddingAircraftLookup : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "Aircraft",
                columns: table => new
                {
                    TailNumber = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    // Tail numbers are unique, so seeding a duplicate value would fail.
                    table.PrimaryKey("PK_Aircraft", x => x.TailNumber);
                });

            // Rows are seeded before the foreign key is added, because adding it checks existing
            // AircraftData rows against Aircraft.
            migrationBuilder.InsertData(
                table: "Aircraft",
                column: "TailNumber",
                columnType: "text",
                values: new object[]
                {
                    "N42RF",
                    "N43RF",
                    "N49RF"
                });

            migrationBuilder.CreateIndex(
                name: "IX_AircraftData_TailNumber",
                table: "AircraftData",
                column: "TailNumber");

            // Cascade means deleting an Aircraft row also deletes its AircraftData rows.
            migrationBuilder.AddForeignKey(
                name: "FK_AircraftData_Aircraft_TailNumber",
                table: "AircraftData",
                column: "TailNumber",
                principalTable: "Aircraft",
                principalColumn: "TailNumber",
                onDelete: ReferentialAction.Cascade,
                onUpdate: ReferentialAction.NoAction);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The key is dropped first, because Aircraft cannot be dropped while AircraftData
            // still references it.
            migrationBuilder.DropForeignKey(
                name: "FK_AircraftData_Aircraft_TailNumber",
                table: "AircraftData");

            migrationBuilder.DropTable(
                name: "Aircraft");

            // The index lives on AircraftData, so it can be dropped after Aircraft is gone.
            migrationBuilder.DropIndex(
                name: "IX_AircraftData_TailNumber",
                table: "AircraftData");
        }
    }
}
