/*
 * Entity Framework Core applies this PostgreSQL schema step. Up adds nullable integer and string
 * columns to iwgconfig, typedmarker and fdlog, switches the identity mode of
 * iwgconversionlookup.id, and creates the iwgunitslookup table. Down reverses each of these steps:
 * it drops the new table, then the added columns, and restores the old identity mode.
 * BuildTargetModel in the partial class records the model as it stands after Up. Every added
 * column is nullable, so existing rows need no default value and read NULL.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace DorraFen.Core.Migrations
{
    /// <inheritdoc />
    public partial class screen800 : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is nullable, existing iwgconfig rows stay valid with NULL here,
            // which matches the int? scrn800watch property in the target model.
            migrationBuilder.AddColumn<int>(
                name: "scrn800watch",
                table: "iwgconfig",
                type: "integer",
                nullable: true);

            // This and the next two calls add typedmarker columns as nullable integers, so every
            // existing marker reads NULL for each one until a value is written.
            migrationBuilder.AddColumn<int>(
                name: "emergencypoint",
                table: "typedmarker",
                type: "integer",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "suggestedpoint",
                table: "typedmarker",
                type: "integer",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "waypoint",
                table: "typedmarker",
                type: "integer",
                nullable: true);

            // Only the value-generation strategy changes here, and the column stays integer NOT
            // NULL. Under BY DEFAULT, an insert that supplies its own id is accepted, whereas
            // ALWAYS rejects it unless the insert overrides. This matches
            // UseIdentityByDefaultColumn in the target model.
            migrationBuilder.AlterColumn<int>(
                name: "id",
                table: "iwgconversionlookup",
                type: "integer",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "integer")
                .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                .OldAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityAlwaysColumn);

            migrationBuilder.AddColumn<int>(
                name: "iwgdecimalplaces",
                table: "iwgconfig",
                type: "integer",
                nullable: true);

            // No foreign key or index is created for this column, and the target model maps it as
            // int? with no relationship to iwgunitslookup.
            migrationBuilder.AddColumn<int>(
                name: "iwgunitslookupid",
                table: "iwgconfig",
                type: "integer",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "scrn640col",
                table: "iwgconfig",
                type: "integer",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "scrn640isvisible",
                table: "iwgconfig",
                type: "integer",
                nullable: true);

            // The type and maxLength both say 100, which keeps the column and the EF model in
            // agreement. PostgreSQL rejects longer values.
            migrationBuilder.AddColumn<string>(
                name: "scrn640label",
                table: "iwgconfig",
                type: "character varying(100)",
                maxLength: 100,
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "scrn640row",
                table: "iwgconfig",
                type: "integer",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "scrn800col",
                table: "iwgconfig",
                type: "integer",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "scrn800label",
                table: "iwgconfig",
                type: "character varying(100)",
                maxLength: 100,
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "scrn800row",
                table: "iwgconfig",
                type: "integer",
                nullable: true);

            // This lookup id is added as a bare nullable integer, and no constraint ties it to
            // another table.
            migrationBuilder.AddColumn<int>(
                name: "logtypelookupid",
                table: "fdlog",
                type: "integer",
                nullable: true);

            // In the new table, ids are BY DEFAULT identities, name is required and holds up to
            // 500 characters, and description is optional unbounded text.
            migrationBuilder.CreateTable(
                name: "iwgunitslookup",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    name = table.Column<string>(type: "character varying(500)", maxLength: 500, nullable: false),
                    description = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    // The key name follows the PK_<table> pattern, and dropping the table in Down
                    // removes the key with it.
                    table.PrimaryKey("PK_iwgunitslookup", x => x.id);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // None of the relationships in the target model references iwgunitslookup, so dropping
            // it first does not conflict with the column drops that follow.
            migrationBuilder.DropTable(
                name: "iwgunitslookup");

            // Each DropColumn in Down discards any values written to that column since Up ran.
            migrationBuilder.DropColumn(
                name: "scrn800watch",
                table: "iwgconfig");

            migrationBuilder.DropColumn(
                name: "emergencypoint",
                table: "typedmarker");

            migrationBuilder.DropColumn(
                name: "suggestedpoint",
                table: "typedmarker");

            migrationBuilder.DropColumn(
                name: "waypoint",
                table: "typedmarker");

            migrationBuilder.DropColumn(
                name: "iwgdecimalplaces",
                table: "iwgconfig");

            migrationBuilder.DropColumn(
                name: "iwgunitslookupid",
                table: "iwgconfig");

            migrationBuilder.DropColumn(
                name: "scrn640col",
                table: "iwgconfig");

            migrationBuilder.DropColumn(
                name: "scrn640isvisible",
                table: "iwgconfig");

            migrationBuilder.DropColumn(
                name: "scrn640label",
                table: "iwgconfig");

            migrationBuilder.DropColumn(
                name: "scrn640row",
                table: "iwgconfig");

            migrationBuilder.DropColumn(
                name: "scrn800col",
                table: "iwgconfig");

            migrationBuilder.DropColumn(
                name: "scrn800label",
                table: "iwgconfig");

            migrationBuilder.DropColumn(
                name: "scrn800row",
                table: "iwgconfig");

            migrationBuilder.DropColumn(
                name: "logtypelookupid",
                table: "fdlog");

            // This mirrors the Up step with Annotation and OldAnnotation swapped, which returns id
            // to GENERATED ALWAYS.
            migrationBuilder.AlterColumn<int>(
                name: "id",
                table: "iwgconversionlookup",
                type: "integer",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "integer")
                .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityAlwaysColumn)
                .OldAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);
        }
    }
}
