using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace DorraFen.Core.Migrations
{
    /// <inheritdoc />
    public partial class AddingAirportTable : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverting drops the Airport table, and every airport record in it is lost
            // permanently.
            migrationBuilder.DropTable(
                name: "Airport");
        }
    }
}
