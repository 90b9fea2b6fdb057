using System.Globalization;

namespace ErpWeb.Services.Models
{
    /// <summary>SQL texts of the table classes, which the callers complete with a value (CRUD.VehicleAttachmentType.cs, CRUD.WeddingAttachmentType-WeddingWitness.cs).</summary>
    public static partial class Queries
    {
        public const string VehicleAttachmentTypeByEntryID = "SELECT * FROM tbVehicleAttachmentType WHERE EntryID = ";
        public const string VehicleAttachmentTypeSearch = "SELECT * FROM tbVehicleAttachmentType WHERE VehicleAttachmentTypeName = ";

        /// <summary>The delete of the row of the table with the EntryID.</summary>
        public static string D(string tableName, int entryID)
        {
            return "DELETE FROM " + tableName + " WHERE EntryID = " + entryID.ToString(CultureInfo.InvariantCulture);
        }
    }
}
