using System;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// Whether the role the application runs under (Sessions.ACLRoleID) may do action (Read, ReadAll, Insert, Update,
        /// Delete, Execute) on the object named objectName: its row of tbObjectRole for the object of tbObjects with that
        /// ObjectName has the Can&lt;action&gt; flag set (CaseRulingAttachmentType.cs).
        /// </summary>
        public static bool HasPermission(string objectName, string action)
        {
            string column;
            switch (action)
            {
                case "Read": column = "CanRead"; break;
                case "ReadAll": column = "CanReadAll"; break;
                case "Insert": column = "CanInsert"; break;
                case "Update": column = "CanUpdate"; break;
                case "Delete": column = "CanDelete"; break;
                case "Execute": column = "CanExecute"; break;
                default: throw new ArgumentException("Unknown action: " + action, "action");
            }
            using (SqlConnection connection = NewConnection())
            using (SqlCommand command = new SqlCommand("SELECT COUNT(*) FROM [dbo].[tbObjectRole] r INNER JOIN [dbo].[tbObjects] o ON o.[EntryID] = r.[ObjectsFK]"
                + " WHERE r.[ACLRoleFK] = @ACLRoleFK AND o.[ObjectName] = @ObjectName AND r.[IsDeleted] = 0 AND r.[" + column + "] = 1", connection))
            {
                command.Parameters.AddWithValue("@ACLRoleFK", Sessions.ACLRoleID);
                command.Parameters.AddWithValue("@ObjectName", (object)objectName ?? DBNull.Value);
                connection.Open();
                return Convert.ToInt32(command.ExecuteScalar(), CultureInfo.InvariantCulture) > 0;
            }
        }

        /// <summary>
        /// The start of the SELECT of the rows of a model, before its table (CaseRulingAttachmentType.cs adds the table
        /// and its WHERE clause).
        /// </summary>
        public static string DynamicSql(string modelName)
        {
            return "SELECT * FROM ";
        }
    }
}
