/*
 * Entity Framework context exposing the places, users and Events sets; it reads the connection
 * string named Database1Entities from configuration.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.ComponentModel.DataAnnotations.Schema;

namespace MvcApplication1.Models
{
    public class Database1Entities : DbContext
    {
        public Database1Entities()
            : base("name=Database1Entities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Refuses Code First model building, so the model must come from the connection
            // string's mapping metadata.
            throw new UnintentionalCodeFirstException();
        }

        public DbSet<place> places { get; set; }
        public DbSet<user> users { get; set; }
        public DbSet<Event> Events { get; set; }
    }
}
