/*
 * Maps the KVKK entity sets to tables and the two view types to database views only, then adds
 * indexes from IndexKey attributes. For each entity type, every property's IndexKey attributes are
 * gathered. Attributes that share an IndexName become one index over all their properties.
 */
using System.Reflection;
using GalbeLor.KVKK.Model.Entities;
using GalbeLor.KVKK.Model.ViewModel;
using Microsoft.EntityFrameworkCore;

namespace GalbeLor.KVKK
{
    /// <summary>
    /// Registers the KVKK entities and the two read-only views (created by KVKK/Sql/Views.sql), and
    /// makes one index per IndexKey name.
    /// </summary>
    public class KvkkDbContext : DbContext
    {
        public KvkkDbContext(DbContextOptions<KvkkDbContext> options) : base(options)
        {
        }

        public DbSet<BelgeTip> BelgeTip { get; set; }
        public DbSet<KvkkKisiOnay> KvkkKisiOnay { get; set; }
        public DbSet<KvkkMaster> KvkkMaster { get; set; }
        public DbSet<KvkkOnayDurum> KvkkOnayDurum { get; set; }
        public DbSet<KvkkTanim> KvkkTanim { get; set; }
        public DbSet<Ornek> Ornek { get; set; }
        public DbSet<SozlesmeMaster> SozlesmeMaster { get; set; }
        public DbSet<SozlesmeTanim> SozlesmeTanim { get; set; }
        public DbSet<VwKVKKOnayDurum> VwKVKKOnayDurum { get; set; }
        public DbSet<VwKVKKSozlesmeTanim> VwKVKKSozlesmeTanim { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // ToTable(null) leaves these types without a table, so EnsureCreated does not create
            // one; they read only from views that the SQL script must supply.
            modelBuilder.Entity<VwKVKKOnayDurum>().ToTable((string)null).ToView("VwKVKKOnayDurum");
            modelBuilder.Entity<VwKVKKSozlesmeTanim>().ToTable((string)null).ToView("VwKVKKSozlesmeTanim");

            // The entity list is copied before the loop so the model is not enumerated while
            // indexes are added to it.
            foreach (var entityType in modelBuilder.Model.GetEntityTypes().ToList())
            {
                var keys = entityType.ClrType.GetProperties()
                    .SelectMany(p => p.GetCustomAttributes<IndexKeyAttribute>().Select(a => (Property: p.Name, Key: a)));
                // Columns follow each attribute's Order, and one IsUnique in the group makes the
                // whole index unique; for KvkkTanim this yields the unique "Başlık" index over
                // Baslik, FirmaId, IsletmeId.
                foreach (var index in keys.GroupBy(k => k.Key.IndexName))
                {
                    modelBuilder.Entity(entityType.ClrType)
                        .HasIndex(index.OrderBy(k => k.Key.Order).Select(k => k.Property).ToArray(), index.Key)
                        .IsUnique(index.Any(k => k.Key.IsUnique));
                }
            }
        }
    }
}
