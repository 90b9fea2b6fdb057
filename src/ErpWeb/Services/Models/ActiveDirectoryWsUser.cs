using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A row of tbActiveDirectoryWsUser: the (encrypted) user name and password that the web-service clients log in with.
    /// </summary>
    public partial class ActiveDirectoryWsUser
    {
        public int EntryID { get; set; }
        public string ADUser { get; set; }
        public string ADPwd { get; set; }

        /// <summary>
        /// The row whose EntryID is entryID, or null when there is none.
        /// </summary>
        public static ActiveDirectoryWsUser GetOne(int entryID)
        {
            using (SqlConnection connection = Utils.NewConnection())
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand("SELECT EntryID, ADUser, ADPwd FROM tbActiveDirectoryWsUser WHERE EntryID=@EntryID", connection))
                {
                    command.Parameters.AddWithValue("@EntryID", entryID);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (!reader.Read())
                            return null;
                        return new ActiveDirectoryWsUser
                        {
                            EntryID = Utils.GetDBInt32(reader["EntryID"], 0),
                            ADUser = Utils.GetDBString(reader["ADUser"], ""),
                            ADPwd = Utils.GetDBString(reader["ADPwd"], "")
                        };
                    }
                }
            }
        }
    }
}
