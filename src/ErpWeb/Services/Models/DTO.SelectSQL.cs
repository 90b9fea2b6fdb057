namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// The SELECT of all rows of the table of a model (tb + model name), without the deleted rows unless includeDeleted.
        /// </summary>
        public static string SelectSQL(string modelName, bool includeDeleted)
        {
            return "SELECT * FROM [dbo].[tb" + modelName + "]" + (includeDeleted ? "" : " WHERE IsDeleted = 0");
        }
    }
}
