using DorraFen.Core.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

namespace DorraFen.Core.Migrations
{
    [DbContext(typeof(AOContext))]
    [Migration("20220512161826_AddingSOGBackIntoAircraftData")]
    public partial class AddingSOGBackIntoAircraftData : Migration
    {
        public AddingSOGBackIntoAircraftData()
        {
        }
    }
}
