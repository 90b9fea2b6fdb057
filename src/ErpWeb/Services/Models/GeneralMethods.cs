using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>Checks shared by the BusinessLogic hooks (BusinessLogic.MissingItemReportAttachmentType-NoncorporateIdentification.cs).</summary>
    public static class GeneralMethods
    {
        /// <summary>
        /// Whether another row of tableName (one whose EntryID is not id) holds description in descriptionColumn.
        /// </summary>
        public static async Task<bool> DoesDescriptionExist(string description, int id, string tableName, string descriptionColumn)
        {
            string sql = "SELECT TOP 1 1 FROM [dbo].[" + tableName + "] WHERE [" + descriptionColumn + "] = @Description AND [EntryID] <> @EntryID";
            using (SqlDataReader reader = await Utils.V(sql, new SqlParameter("@Description", (object)description ?? DBNull.Value), new SqlParameter("@EntryID", id)))
            {
                return reader.HasRows;
            }
        }
    }
}
