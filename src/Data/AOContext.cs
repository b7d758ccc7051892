/*
 * Entity Framework Core context for a PostgreSQL database through Npgsql, exposing one DbSet per
 * table. OnModelCreating fixes how keys are produced, seeds lookup rows, and declares two
 * cascading foreign keys; OnConfiguring supplies a named connection only when the caller's options
 * have not already configured a provider. The parameterless constructor therefore depends on that
 * fallback, while the options constructor lets the host inject its own connection. Seed data
 * declared here becomes part of migrations, so editing it changes the rows those migrations insert
 * or remove.
 */
using Microsoft.EntityFrameworkCore;
using DorraFen.Core.Entities;
namespace DorraFen.Core.Data
{
    public class AOContext : DbContext
    {

        /// <summary>
        /// The sets are virtual so a subclass, such as a test double, can override them.
        /// </summary>
        public virtual DbSet<Aircraft> Aircrafts { get; set; }
        public virtual DbSet<AircraftData> AircraftDatas { get; set; }
        public virtual DbSet<Airport> Airports { get; set; }      
        public virtual DbSet<HDOBMessage> HDOBMessages { get; set; }
        public virtual DbSet<HighDensityObservation> HighDensityObservations { get; set; }  
        public virtual DbSet<SystemLog> SystemLogs { get; set; }
        public virtual DbSet<UASData> UASDatas { get; set; }
        public virtual DbSet<UASManufacturer> UASManufacturers { get; set; }
        public virtual DbSet<UASType> UASTypes { get; set; }

        public virtual DbSet<Typedmarker> Typedmarkers { get; set; }
        public virtual DbSet<Typedmarkerlookup> Typedmarkerlookups { get; set; }

        public virtual DbSet<Iwgconfig> Iwgconfigs { get; set; }
        public virtual DbSet<Iwgconversionlookup> Iwgconversionlookups { get; set; }
        public virtual DbSet<Iwgunitslookup> Iwgunitslookups { get; set; }

        //satLinks
        public virtual DbSet<fdlog> Fdlogs { get; set; }

        //ssa
        public virtual DbSet<ssalog> ssalogs { get; set; }

        //ssaDashboard
        public virtual DbSet<ssadashboard> Ssadashboards { get; set; }
        public virtual DbSet<Ssadashboarddetail> Ssadashboarddetails { get; set; }
        public virtual DbSet<Ssadashboardgroup> Ssadashboardgroups { get; set; }
        public virtual DbSet<Ssadashboardiplist> Ssadashboardiplists { get; set; }
        public virtual DbSet<Ssadashboardstatus> Ssadashboardstatuses { get; set; }
        public virtual DbSet<Ssapingserver> Ssapingservers { get; set; }
        public virtual DbSet<Ssadashboardirc> Ssadashboardircs { get; set; }
        public virtual DbSet<ssahelp> ssahelp { get; set; }







        /// <summary>
        /// No options are passed here, so the provider and connection come from the fallback in
        /// OnConfiguring.
        /// </summary>
        public AOContext()
        {
        }

        /// <summary>
        /// When these options already configure a provider, OnConfiguring skips its fallback and
        /// this connection is used.
        /// </summary>
        public AOContext(DbContextOptions<AOContext> options)
            : base(options)
        {
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {

            modelBuilder.Entity<Aircraft>(entity =>
            {
                // The database never generates TailNumber, so each new Aircraft must carry its own
                // value.
                entity.Property(e => e.TailNumber).ValueGeneratedNever();

                // Three aircraft are seeded by tail number; HasData requires each seeded row to
                // carry its key value, which is why the key is not database-generated.
                entity.HasData(
                        new Aircraft
                        {
                            TailNumber="N42RF",
                        },
                        new Aircraft
                        {
                            TailNumber = "N43RF",
                        },
                        new Aircraft
                        {
                            TailNumber = "N49RF"
                        }
                    );


            });

            // Adds a non-unique database index on Timestamp; rows sharing a timestamp are still
            // allowed.
            modelBuilder.Entity<AircraftData>()
                .HasIndex(b => b.Timestamp);

 

            // Keyless: EF Core can query SystemLog rows but never tracks them, so SaveChanges
            // cannot insert, update or delete them.
            modelBuilder.Entity<SystemLog>().HasNoKey();

            modelBuilder.Entity<UASManufacturer>(entity =>
            {
                entity.Property(e => e.UASManufacturerId).ValueGeneratedNever();

                entity.HasData(
                        new UASType
                        {
                            UASManufacturerId = 1,Name ="Area I"
                          
                        },
                        new UASType
                        {
                            UASManufacturerId = 2, Name = "Black Swift"
                        },
                        new UASType
                        {
                            UASManufacturerId = 3, Name = "Barron Associates"
                        }
                    );


            });

            modelBuilder.Entity<UASType>(entity =>
            {
                // Type ids come from the seed data, not the database; each seeded type points at
                // the manufacturer id of the same number, 1 to 3.
                entity.Property(e => e.UASTypeId).ValueGeneratedNever();

                entity.HasData(
                    new UASType
                    {
                        UASTypeId=1,
                        UASManufacturerId=1,
                        Name="Altius"
                    },
                    new UASType
                    {
                        UASTypeId = 2,
                        UASManufacturerId = 2,
                        Name = "S0"
                    },
                    new UASType
                    {
                        UASTypeId = 3,
                        UASManufacturerId = 3,
                        Name = "Wingsonde"
                    }
                    );
            });



            modelBuilder.Entity<Airport>(entity =>
            {
                // Airport ids are assigned by the application, never by the database.
                entity.Property(e => e.AirportId).ValueGeneratedNever();
            });

            modelBuilder.Entity<Typedmarker>(entity =>
            {
                // Npgsql maps this to GENERATED ALWAYS AS IDENTITY, so PostgreSQL assigns Id and
                // rejects an explicit value on a normal insert; leave Id unset on new rows.
                entity.Property(e => e.Id).UseIdentityAlwaysColumn();
                // Deleting a Typedmarkerlookup also deletes every Typedmarker that references it;
                // the database constraint gets the name given here.
                entity.HasOne(d => d.Typedmarkerlookup)
                    .WithMany(p => p.Typedmarkers)
                    .HasForeignKey(d => d.Typedmarkerlookupid)
                    .OnDelete(DeleteBehavior.Cascade)
                    .HasConstraintName("fk_typedmarker_typedmarkerlookup_id");
            });


            modelBuilder.Entity<Typedmarkerlookup>(entity =>
            {
                entity.Property(e => e.Id).UseIdentityAlwaysColumn();

            });

            modelBuilder.Entity<Iwgconfig>(entity =>
            {
                entity.Property(e => e.Id).UseIdentityAlwaysColumn();

                // Same cascade rule: removing an Iwgconversionlookup deletes its Iwgconfig rows.
                entity.HasOne(d => d.Iwgconversionlookup).WithMany(p => p.Iwgconfigs).HasForeignKey(d => d.Iwgconversionlookupid).OnDelete(DeleteBehavior.Cascade).HasConstraintName("fk_iwgconfig_iwgconversionlookup_id");

            });

            //satLinks
            modelBuilder.Entity<fdlog>(entity =>
            {
                // fdlog and ssalog use the same always-identity Id, so inserts must not set Id.
                entity.Property(e => e.Id).UseIdentityAlwaysColumn();


            });

            modelBuilder.Entity<ssalog>(entity =>
            {
                entity.Property(e => e.Id).UseIdentityAlwaysColumn();


            });



        //ssaDash
        modelBuilder.Entity<ssadashboard>(entity =>
            {
                // Of the dashboard-related sets, only ssadashboard, Ssapingserver, Ssadashboardirc
                // and ssahelp get an always-identity Id; the rest keep EF Core's default key
                // conventions.
                entity.Property(e => e.Id).UseIdentityAlwaysColumn();
            });

            modelBuilder.Entity<Ssapingserver>(entity =>
            {
                entity.Property(e => e.Id).UseIdentityAlwaysColumn();
            });

            modelBuilder.Entity<Ssadashboardirc>(entity =>
            {
                entity.Property(e => e.Id).UseIdentityAlwaysColumn();
            });

            modelBuilder.Entity<ssahelp>(entity =>
            {
                entity.Property(e => e.Id).UseIdentityAlwaysColumn();
            });
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // IsConfigured is true when constructor options already chose a provider, so a
            // host-supplied connection wins; on the fallback path the named connection string must
            // exist in the application's configuration, otherwise EF Core throws once the context
            // needs its connection.
            if (!optionsBuilder.IsConfigured)
            {
                // "Name=DorraFen" is resolved from the application's configured connection strings,
                // not used as a literal connection string.
                optionsBuilder.UseNpgsql("Name=DorraFen");
            }
        }
    }

}
