using System.Data.Entity;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity Framework context over the tables whose rows BusinessLogic.VesselInsurance-VesselNameAppn.cs looks up by key through their _FK
    /// procedures (db.X.SqlQuery), on the DefaultConnection database.
    /// </summary>
    public class BusinessLogicDb : DbContext
    {
        public BusinessLogicDb() : base(Utils.GetDataSource())
        {
        }

        public DbSet<VesselNameAppnProcessingAction> VesselNameAppnProcessingAction { get; set; }

        public DbSet<VesselNameAppnAttachment> VesselNameAppnAttachment { get; set; }
    }

    public partial class BusinessLogic
    {
        private BusinessLogicDb _db;

        /// <summary>The context that BusinessLogic's lookups query (BusinessLogic.VesselInsurance-VesselNameAppn.cs), made on first use.</summary>
        private BusinessLogicDb db => _db ?? (_db = new BusinessLogicDb());
    }

    /// <summary>A name and a value as texts (BusinessLogic.VesselInsurance-VesselNameAppn.cs: a looked-up row's description and key).</summary>
    public class NameValuePairStrings
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
