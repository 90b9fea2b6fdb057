using System.Data.Entity;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity Framework context over the tables whose rows PlayList, PickupProduct and ChatUserAttachmentType read as their children.
    /// </summary>
    public class ErpDb : DbContext
    {
        public ErpDb()
        {
        }

        public ErpDb(string nameOrConnectionString) : base(nameOrConnectionString)
        {
        }

        public DbSet<VideoPlayList> VideoPlayListPlayListFKs { get; set; }
    }
}
