/*
 * EF Core context exposing the SysParams table; each construction calls EnsureCreated, so the
 * schema exists before any query runs.
 */
using Microsoft.EntityFrameworkCore;

namespace GALREVAN.Dictionary.Entities
{
    public class DictionaryDbContext : DbContext
    {
        public DictionaryDbContext(DbContextOptions<DictionaryDbContext> options) : base(options)
        {
            Database.EnsureCreated();
        }

        public DbSet<SysParam> SysParams { get; set; }
    }
}
